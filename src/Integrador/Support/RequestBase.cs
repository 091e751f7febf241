using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace Integrador.Support
{
    /// <summary>
    /// Base of every request a document processor reads.
    /// </summary>
    public class RequestBase
    {
        /// <summary>
        /// Reads the Nome/Valor pairs under Parametros, keyed by the upper-case name, and sets each
        /// property whose upper-case name is one of them. The first pair of a name wins.
        /// </summary>
        internal Dictionary<string, string> ReadParameters(XDocument document)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            foreach (var parameter in document.Descendants(MessageTags.ParametersTag).Elements())
            {
                string name = ((string)parameter.Element(MessageTags.NameTag))?.ToUpper();
                if (name != null && !parameters.ContainsKey(name))
                    parameters.Add(name, (string)parameter.Element(MessageTags.ValueTag));
            }

            foreach (var property in GetType().GetProperties().Where(p => p.CanWrite))
            {
                if (parameters.TryGetValue(property.Name.ToUpper(), out string value))
                    property.SetValue(this, Convert.ChangeType(value, property.PropertyType, CultureInfo.InvariantCulture));
            }
            return parameters;
        }
    }
}
