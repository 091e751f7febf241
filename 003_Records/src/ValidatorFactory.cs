namespace Records
{
    internal static class ValidatorFactory
    {
        internal static TlsSettings.CertificateValidator wr()
        {
            return new TlsSettings.CertificateValidator();
        }
    }
}
