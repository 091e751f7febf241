/*
 * protobuf-net contract carrying a file's Name, Size and raw bytes.
 */
using ProtoBuf;

namespace integradorcore.Models
{
    [ProtoContract]
    public class FilesDownload
    {
        public FilesDownload() { }

        /// <summary>
        /// Field numbers 1 to 3 define the wire format, so renumbering breaks reading already
        /// serialized data.
        /// </summary>
        [ProtoMember(1)]
        public string Name { get; set; }
        [ProtoMember(2)]
        public long Size { get; set; }
        [ProtoMember(3)]
        public byte[] fileBytes { get; set; }
    }
}
