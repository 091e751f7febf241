namespace integradorcore.Models
{
    /// <summary>
    /// Holds a single ComponentVersion, not a collection, alongside the taxpayer and software-house
    /// CNPJ values.
    /// </summary>
    public class ComponentVersionList
    {
        string _cnpjContribuinte;

        public string cnpjContribuinte
        {
            get { return _cnpjContribuinte; }
            set { _cnpjContribuinte = value; }
        }
        string _cnpjSoftwareHouse;

        public string cnpjSoftwareHouse
        {
            get { return _cnpjSoftwareHouse; }
            set { _cnpjSoftwareHouse = value; }
        }

        string _inegradorKey;

        public string inegradorKey
        {
            get { return _inegradorKey; }
            set { _inegradorKey = value; }
        }

        private string _date;
        public string date
        {
            get { return _date; }
            set { _date = value; }
        }
        private bool _exist;
        /// <summary>
        /// Defaults to false, and componente defaults to null, so a fresh instance reads as not
        /// existing and has no component.
        /// </summary>
        public bool exist
        {
            get { return _exist; }
            set { _exist = value; }
        }
        private ComponentVersion _componente;
        public ComponentVersion componente
        {
            get { return _componente; }
            set { _componente = value; }
        }
    }
}
