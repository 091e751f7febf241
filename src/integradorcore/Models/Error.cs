/*
 * Mutable Code and Message pair, both null until assigned.
 */
namespace integradorcore.Models
{
    public class Error
    {
        public Error() { }

        public string Code { get; set; }
        public string Message { get; set; }
    }
}
