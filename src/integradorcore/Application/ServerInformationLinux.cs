using System;
using System.IO;
using System.Linq;
using Integrador.Support;

namespace integradorcore.Application
{
    /// <summary>
    /// The access key of a Linux machine: its machine id, host name and processor, hashed as
    /// WmiFingerprintConstants hashes the Windows identifiers.
    /// </summary>
    internal static class ServerInformationLinux
    {
        internal static string GetApplicationAccessKey()
        {
            string machineId = File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : "";
            string processor = File.ReadLines("/proc/cpuinfo").FirstOrDefault(line => line.StartsWith("model name")) ?? "";
            return WmiFingerprintConstants.Hash(string.Join("-", machineId, Environment.MachineName, processor, Environment.ProcessorCount));
        }
    }
}
