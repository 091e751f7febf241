using System.Globalization;

namespace Integrador.Support
{
    /// <summary>
    /// No string table ships with this source: each lookup returns the index it is given, as
    /// invariant digits.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int index)
        {
            return index.ToString(CultureInfo.InvariantCulture);
        }
    }
}
