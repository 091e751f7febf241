namespace Records
{
    internal static class ArrayFactory
    {
        internal static object[] vd(int length)
        {
            return new object[length];
        }
    }
}
