/*
 * Passes the index unchanged to StringTable.Get.
 */
namespace Integrador.Support
{
    internal static class StringResolver
    {
        internal static string Get(int index)
        {
            return StringTable.Get(index);
        }
    }
}
