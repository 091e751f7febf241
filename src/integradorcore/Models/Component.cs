namespace integradorcore.Models
{
    /// <summary>
    /// A component as the host lists it. Options is empty for a standard component.
    /// </summary>
    public class Component
    {
        public int ComponentIDToInt { get; set; }
        public string VersionNumber { get; set; }
        public string Options { get; set; }
    }
}
