#!/usr/bin/env bash
# Makes the certificate of the MF-e stand-in (HTTPS on 127.0.0.1:9015) for Mono's HttpListener and
# trusts it for this user, so the integrator's own check (no policy errors) accepts it. Runs once.
# Mono matches an IP host against the DNS names of the certificate, so 127.0.0.1 is one of them.
set -euo pipefail
D=${XDG_CONFIG_HOME:-$HOME/.config}/.mono/httplistener
[ -f "$D/9015.cer" ] && [ -f "$D/9015.pvk" ] && exit 0
mkdir -p "$D"
T=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -keyout "$T/key.pem" -out "$T/cert.pem" -days 3650 -subj "/CN=127.0.0.1" -addext "subjectAltName=IP:127.0.0.1,DNS:127.0.0.1,DNS:localhost" 2>/dev/null
openssl x509 -in "$T/cert.pem" -outform DER -out "$D/9015.cer"
openssl rsa -in "$T/key.pem" -outform PVK -pvk-none -out "$D/9015.pvk" 2>/dev/null
cert-sync --user "$T/cert.pem" >/dev/null
rm -rf "$T"
