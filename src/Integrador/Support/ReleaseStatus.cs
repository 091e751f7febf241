/*
 * Carries a message, a date-time and two release values, all as settable plain strings.
 */
namespace Integrador.Support
{
    class ReleaseStatus
    {
        public string message
        {
            get;
            set;
        }

        public string datahora { get; set; }
        public string releaseIntegrador { get; set; }
        public string releaseComponentes { get; set; }
    }
}
