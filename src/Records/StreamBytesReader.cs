namespace Records
{
    internal static class StreamBytesReader
    {
        /// <summary>
        /// The resource stream's bytes as they are; an empty array when there is no resource.
        /// </summary>
        internal static byte[] Read(long length, System.IO.Stream stream)
        {
            if (stream == null)
            {
                return new byte[0];
            }
            System.IO.MemoryStream buffer = new System.IO.MemoryStream();
            stream.CopyTo(buffer);
            return buffer.ToArray();
        }
    }
}
