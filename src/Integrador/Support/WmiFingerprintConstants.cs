/*
 * Builds a machine key from WMI hardware data. GetApplicationAccessKey queries six WMI classes in
 * a fixed order and takes chosen properties from one instance of each. It joins the six results
 * with hyphens and passes them to Hash, which returns the first half of a SHA-256 digest as eight
 * hyphen-separated groups of four hex digits. Any failure is logged and rethrown, wrapped under a
 * fixed message.
 */
using GizminNetworks;
using System;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;

namespace Integrador.Support
{
    internal sealed class WmiFingerprintConstants
    {
        private const string Separator = "-";
        private const string TrueValue = "True";
        private const string ProcessorClass = "Win32_Processor";
        private const string BiosClass = "Win32_BIOS";
        private const string DiskDriveClass = "Win32_DiskDrive";
        private const string BaseBoardClass = "Win32_BaseBoard";
        private const string VideoControllerClass = "Win32_VideoController";
        private const string NetworkAdapterConfigurationClass = "Win32_NetworkAdapterConfiguration";
        private const string MacAddressProperty = "MACAddress";
        private const string IpEnabledProperty = "IPEnabled";
        private const string NameProperty = "Name";
        private const string DriverVersionProperty = "DriverVersion";
        private const string SerialNumberProperty = "SerialNumber";
        private const string ManufacturerProperty = "Manufacturer";
        private const string ModelProperty = "Model";
        private const string MaxClockSpeedProperty = "MaxClockSpeed";
        private const string SignatureProperty = "Signature";
        private const string ProcessorIdProperty = "ProcessorId";
        private const string UniqueIdProperty = "UniqueId";
        private const string TotalHeadsProperty = "TotalHeads";
        private const string VersionProperty = "Version";
        private const string ReleaseDateProperty = "ReleaseDate";
        private const string IdentificationCodeProperty = "IdentificationCode";
        private const string SmbiosBiosVersionProperty = "SMBIOSBIOSVersion";
        private const string FingerprintErrorMessage = "Falha ao gerar Integrador Key - WindowsFingerprint";
        /// <summary>
        /// SHA256 instances do not support concurrent use from several threads, so Hash locks this
        /// single shared instance around each computation.
        /// </summary>
        private static SHA256 hashAlgorithm = new SHA256Managed();

        private WmiFingerprintConstants()
        {
        }

        /// <summary>
        /// This Windows machine's key: its processor, BIOS, disk, board, video and enabled network
        /// adapter identifiers, hashed.
        /// </summary>
        internal static string GetApplicationAccessKey()
        {
            try
            {
                // The order of classes and properties is part of the key: reordering them or any
                // change in a queried value gives a different key. A class with no matching
                // instance leaves an empty segment, as in "a-b--d-e-f".
                return Hash(string.Join(Separator,
                    Query(ProcessorClass, null, ProcessorIdProperty, NameProperty, MaxClockSpeedProperty),
                    Query(BiosClass, null, ManufacturerProperty, SmbiosBiosVersionProperty, IdentificationCodeProperty, SerialNumberProperty, ReleaseDateProperty, VersionProperty),
                    Query(DiskDriveClass, null, ModelProperty, ManufacturerProperty, SignatureProperty, TotalHeadsProperty),
                    Query(BaseBoardClass, null, ModelProperty, ManufacturerProperty, NameProperty, SerialNumberProperty),
                    Query(VideoControllerClass, null, DriverVersionProperty, NameProperty),
                    Query(NetworkAdapterConfigurationClass, IpEnabledProperty, MacAddressProperty)));
            }
            catch (Exception ex)
            {
                Logger.LogText(ex.Message, FingerprintErrorMessage, nameof(GetApplicationAccessKey), false);
                // Callers see only the fixed message; the cause stays in the inner exception.
                throw new Exception(FingerprintErrorMessage, ex);
            }
        }

        /// <summary>
        /// The given properties of the first instance of a WMI class; with a condition, of the
        /// first instance where that property is True.
        /// </summary>
        private static string Query(string wmiClass, string condition, params string[] properties)
        {
            foreach (ManagementObject item in new ManagementClass(wmiClass).GetInstances())
            {
                // Instances whose condition property is null or not "True" are skipped, so the MAC
                // address comes from the first IP-enabled adapter.
                if (condition != null && item[condition]?.ToString() != TrueValue)
                    continue;
                // Values are joined with no separator and a null one adds nothing: ProcessorId
                // "P1", Name "X" and MaxClockSpeed 3000 give "P1X3000".
                return string.Concat(properties.Select(property => item[property]?.ToString()));
            }
            return "";
        }

        /// <summary>
        /// SHA-256 of the identifiers, the first 32 hex digits in groups of four.
        /// </summary>
        internal static string Hash(string identifiers)
        {
            byte[] hash;
            lock (hashAlgorithm)
                hash = hashAlgorithm.ComputeHash(Encoding.UTF8.GetBytes(identifiers));
            // This turns "3F-A0-..." into 64 hex digits for the 32-byte digest.
            string hex = BitConverter.ToString(hash).Replace(Separator, "");
            // Only the first 32 digits are kept; group i is characters 4i to 4i+3, giving 39
            // characters in all.
            return string.Join(Separator, Enumerable.Range(0, 8).Select(i => hex.Substring(i * 4, 4)));
        }
    }
}
