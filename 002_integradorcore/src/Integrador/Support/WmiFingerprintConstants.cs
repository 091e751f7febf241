using GizminNetworks;
using System;
using System.Management;
using System.Security.Cryptography;

namespace Integrador.Support
{
    /// <summary>
    /// Holds the exact WMI class and property names used to build a machine fingerprint. They must
    /// match Windows spelling exactly, or the queries find nothing.
    /// </summary>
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
        /// Shared by the whole process, because the field is static.
        /// </summary>
        private static SHA256 hashAlgorithm = new SHA256Managed();

        /// <summary>
        /// The private constructor means this type is never instantiated from outside the class.
        /// </summary>
        private WmiFingerprintConstants()
        {
        }
    }
}
