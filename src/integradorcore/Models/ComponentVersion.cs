namespace integradorcore.Models
{
    /// <summary>
    /// Plain holder that keeps every value as text, including date, size and version check. Nothing
    /// here parses or validates them, and each stays null until set.
    /// </summary>
    public class ComponentVersion
    {
        public ComponentVersion() { }
        string _componente;

        public string componente
        {
            get { return _componente; }
            set { _componente = value; }
        }
        string _componenteDLL;

        public string componenteDLL
        {
            get { return _componenteDLL; }
            set { _componenteDLL = value; }
        }

        /// <summary>
        /// Spelled verison, so code that binds by member name must use this exact spelling.
        /// </summary>
        string _verison;

        public string verison
        {
            get { return _verison; }
            set { _verison = value; }
        }
        string _date;

        public string date
        {
            get { return _date; }
            set { _date = value; }
        }
        string _tamanhoDLL;

        public string tamanhoDLL
        {
            get { return _tamanhoDLL; }
            set { _tamanhoDLL = value; }
        }
        string _exception;
        public string exception
        {
            get { return _exception; }
            set { _exception = value; }
        }
        string _checkVersion;

        public string checkVersion
        {
            get { return _checkVersion; }
            set { _checkVersion = value; }
        }
    }
}
