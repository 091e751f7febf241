namespace Records
{
    internal static class MessageFormatter
    {
        internal static string um(System.IFormatProvider provider, string format, object[] values)
        {
            return string.Format(provider, format, values);
        }
    }
}
