/*
 * Declares an empty class with no members in this namespace.
 */
namespace Integrador.Support
{
    class Placeholder
    {
    }
}
