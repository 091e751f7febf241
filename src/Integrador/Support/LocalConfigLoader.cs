/*
 * Builds the configuration path from the directory returned by
 * RestGateway2.GetIntegradorFilePath(null) and a file name taken from StringTable, then runs bym
 * when an instance is created. Any exception is logged through ErrorLogger.akn and rethrown, so a
 * failed load never yields an object.
 */
using Integrador.Support;
using integradorcore.InternalComponents.Http;
using integradorcore.InternalComponents.VFPe;
using integradorcore.InternalComponents.VFPe.Models;
using integradorcore.InternalComponents.VFPe.Validations;
using integradorcore.Properties;
using Newtonsoft.Json;
using RestSharp;
using System;
using System.IO;

namespace Integrador.Support
{
    partial class LocalConfigLoader
    {
        /// <summary>
        /// This can read configFilePath even though it is declared further down, because static
        /// fields are initialized before any instance field initializer runs.
        /// </summary>
        private readonly String formattedConfigPath = String.Format(StringTable.Get(25255), configFilePath);

        internal LocalConfigLoader()
        {
            try
            {
                bym();

            }
            catch (Exception e)
            {

                ErrorLogger.akn(e.Message, StringTable.Get(12814), StringTable.Get(12814));
                throw;
            }
        }
        static readonly string configFilePath = Path.Combine(RestGateway2.GetIntegradorFilePath(null), StringTable.Get(14854));
    }
}
