/*
 * Builds JSON views of components from the shared Registry.Collection or from a supplied JSON
 * list, and asks a server for component updates. GetComponentsInformations posts id and version
 * pairs to DefaultSettings.Url, deserializes the reply and hands it to LinkValidatorRules, which
 * links parameters to the parameters their validator rules name. The string-returning methods
 * catch exceptions and return text built from Global.UPDATER_ERROR instead of throwing, so a
 * caller receives either JSON or that error text. Instances hold no state; every method reads the
 * same registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RestSharp;
using integradorcore.Commands;
using integradorcore.Helpers;
using integradorcore.Models;
using integradorcore.Views;
using ServiceStack.Text;

namespace integradorcore.Application
{
    public class UpdateComponents
    {
        public UpdateComponents() { }

        /// <summary>
        ///     Recupere les information de mise à jour depuis un télécharger
        /// </summary>
        /// <param name="jComponents"></param>
        /// <returns></returns>
        public string GetComponentsFromDownload(string jComponents)
        {
            try
            {
                // Either source is filtered the same way: only components whose Options is null or
                // empty are kept, so a component with any Options text is left out of the result.
                var components = string.IsNullOrEmpty(jComponents)
                    ? Registry.Collection.Where(a => string.IsNullOrEmpty(a.Options) == true).ToList()
                    : ServiceStack.Text.JsonSerializer.DeserializeFromString<List<Component>>(jComponents)
                        .Where(a => string.IsNullOrEmpty(a.Options) == true).ToList();

                return components.ToJson();
            }
            catch (Exception e)
            {
                // The two placeholders take the short exception text and the developer detail; a
                // null detail becomes an empty string so the message still formats.
                var message = Global.UPDATER_ERROR + "\n{0}\n{1}";
                var ex = MessageFromDebugger.GetShortException(e);
                var dev = MessageFromDebugger.GetDevException(e) ?? string.Empty;
                return string.Format(message, ex, dev);
            }
        }

        /// <summary>
        ///     Récupérer seulement les composants sans les valeurs
        /// </summary>
        /// <returns></returns>
        public static string GetComponents()
        {
            try
            {
                var components = Registry.Collection;
                // A null registry yields an empty string rather than the JSON for an empty list,
                // so callers can tell "no registry" from "no components".
                return components == null ? string.Empty : components.ToJson();
            }
            catch (Exception e)
            {
                var innerException = MessageFromDebugger.GetDevException(e) ?? string.Empty;
                return string.Format(Global.UPDATER_ERROR + "\n{0}\n{1}", MessageFromDebugger.GetShortException(e), innerException);
            }
        }

        /// <summary>
        ///     Récupérer dans les fichiers locals
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public string GetComponentsLocal(string path)
        {
            string locaSN = "";
            string[] updt = { Environment.NewLine };
            // Joining a one-element array returns that element unchanged, so the result is
            // Environment.NewLine whatever the separator is.
            return string.Join(locaSN, updt);

        }


        /// <summary>
        ///     Mets à jour les composants depuis le serveur
        /// </summary>
        /// <param name="jComponents"></param>
        /// <param name="getAll"> Récupérer tous les composants seulement les valeurs spécifiés </param>
        /// <returns></returns>
        public static List<Component> GetComponentsInformations(bool getAll = false, string jComponents = null)
        {
            var client = new RestClient(DefaultSettings.Url);
            var request = new RestRequest(Method.POST);
            request.RequestFormat = DataFormat.Json;
            request.AddHeader("headers", "Content-Type: application/json");
            request.AddHeader("text/json", "");

            // A true getAll overrides any jComponents given, so the whole registry is sent.
            if (getAll == false && !string.IsNullOrEmpty(jComponents))
            {
                // With getAll false, a JSON list in jComponents names the components. Without one,
                // the local registry is sent, as in GetComponentsFromDownload.
                var components = ServiceStack.Text.JsonSerializer.DeserializeFromString<List<Component>>(jComponents)
                    .Select(c => new Tuple<int, string>(c.ComponentIDToInt, c.VersionNumber)).ToList();
                request.AddJsonBody(components);
            }
            else
            {
                var components = Registry.Collection
                    .Select(c => new Tuple<int, string>(c.ComponentIDToInt, c.VersionNumber)).ToList();
                request.AddJsonBody(components);
            }

            var response = client.Execute(request);
            // An empty body (server unreachable or failing) gives no updates.
            var updates = ServiceStack.Text.JsonSerializer.DeserializeFromString<List<Component>>(response.Content) ?? new List<Component>();

            // The deserialized components arrive with only ValidatorRule ids set, so the Rule
            // links are filled in here before the list is returned.
            return LinkValidatorRules(updates);
        }

        /// <summary>
        /// Mutates the given components in place and returns the same list object.
        /// </summary>
        private static List<Component> LinkValidatorRules(List<Component> updates)
        {
            foreach (var update in updates)
            {
                var methods = update.Methods;
                foreach (var method in methods)
                {
                    var parameters = method.Parameters;
                    var validatorRule = parameters.Where(a => a.ValidatorRule.HasValue);
                    foreach (var validator in validatorRule)
                    {
                        // Matching is only within the same method's parameters: a parameter with
                        // ValidatorRule 5 gets the parameter whose ParameterID is 5, or null when
                        // that method has none.
                        validator.Rule = parameters.FirstOrDefault(a => a.ParameterID == validator.ValidatorRule);
                    }
                }
            }
            return updates;
        }
    }
}
