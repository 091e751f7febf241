using Integrador.Support;
using integradorcore.Models;
using Newtonsoft.Json;
using ServiceStack;
using ServiceStack.Text;
using System;
using System.Collections.Generic;
using System.Linq;

namespace integradorcore.Helpers
{
    public class VirtualStore
    {
        public VirtualStore()
        {
        }
        public static List<string> GetComponentTags()
        {
            // Base URL from settings plus this machine's identifier. Every call sends the token as
            // the Authorization header.
            var url = Settings.AppSettings(Statics.Key.VirtualStore_Url) + "/" + GetComputerInfo.GetUniqueIdentifier() + "/component/";

            return (List<string>)(url.GetJsonFromUrl(req => req.Headers.Add("Authorization", Statics.Key.token)).FromJson<List<string>>());
        }
        public static string GetVirtualStoreComponent(int idComp, string type = "")
        {
            // Contains is called on type, so a null type throws. For idComp 5 with
            // "addVersioning", the URL ends in /component/5?addVersioning=1.
            var url = Settings.AppSettings(Statics.Key.VirtualStore_Url) + "/" + GetComputerInfo.GetUniqueIdentifier() + "/component/" + idComp + (type.Contains("addVersioning") ? "?addVersioning=1" : "");


            var response = url.GetJsonFromUrl(req => req.Headers.Add("Authorization", Statics.Key.token));


            return response;
        }

        public static string GetVirtualStoreComponents(string tag = null)
        {
            // A null tag adds nothing, which gives the same URL as GetComponentTags, but this
            // returns the raw reply.
            var url = Settings.AppSettings(Statics.Key.VirtualStore_Url) + "/" + GetComputerInfo.GetUniqueIdentifier() + "/component/" + tag;
            var response = url.GetJsonFromUrl(req => req.Headers.Add("Authorization", Statics.Key.token));

            return response;
        }
        public static string GetComponentIcon(int idComp, string type = "")
        {
            try
            {
                var url = Settings.AppSettings(Statics.Key.VirtualStore_Url) + "/" + GetComputerInfo.GetUniqueIdentifier() + "/component/" + idComp + (type.Contains("addVersioning") ? "?addVersioning=1" : "");


                var response = url.GetStringFromUrl("sd-pdv-icon", req => req.Headers.Add("Authorization", Statics.Key.token));

                if (!string.IsNullOrEmpty(response))
                    if (response.Contains("\"icon\""))
                        return response.TrimStart('"').TrimEnd('"');

                // Any failure returns "icon.png", including a null type, a network error or a
                // reply lacking "icon".
                throw new Exception("Error to get icon");
            }
            catch { return "icon.png"; }

        }
    }
}
