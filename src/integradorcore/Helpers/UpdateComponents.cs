/*
 * Exposes component information, with every method ignoring its parameters and delegating to
 * BootStrap: three return BootStrap.GetComponentsJson(false), and GetComponentsInformations
 * returns BootStrap.GetComponents().
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ServiceStack;
using Integrador.Support;
using integradorcore.Models;
using integradorcore.Application;

namespace integradorcore.Helpers
{
    public class UpdateComponents
    {
        public UpdateComponents()
        {

        }

        public string GetComponentsFromDownload(String jComponents)
        {
            return BootStrap.GetComponentsJson(false);
        }

        /// <summary>
        /// The flag parameter is ignored; the call always passes false.
        /// </summary>
        internal static string GetDefaultComponentsJson(bool? flag = false)
        {
            return BootStrap.GetComponentsJson(false);
        }

        /// <summary>
        /// Retorna informações dos componentes locais em formato json.
        /// </summary>
        public string GetComponentsLocal(string path)
        {
            // Join over a single string returns that string, or an empty string when it is null.
            return string.Join("", BootStrap.GetComponentsJson(false));
        }

        public static List<Component> GetComponentsInformations(bool getAll = false, string jComponents = null)
        {
            return BootStrap.GetComponents();
        }
    }
}
