// Example host: does what the desktop host does and no more. Each command is a JSON array, the
// method name and then its arguments, e.g. ["StartIntegrador"] or ["GetMerchantInfo","123","456"].
// Commands come from the arguments, then one a line from standard input; each is handed to
// integradorcore.Startup.Invoke and its result printed as JSON. The host stays up until its input
// ends, so the integrator started by StartIntegrador keeps running.
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace IntegradorHost
{
    internal static class Program
    {
        // The member that carries the method name reads as this index until the string table ships.
        private const string MethodNameMember = "4238";

        private static int Main(string[] args)
        {
            foreach (string command in args)
                Run(command);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length > 0)
                    Run(line);
            }
            return 0;
        }

        private static void Run(string command)
        {
            object result;
            try
            {
                JArray items = JArray.Parse(command);
                IDictionary<string, object> input = new ExpandoObject();
                input[MethodNameMember] = (string)items[0];
                input["Parameters"] = items.Skip(1).Select(ToValue).ToArray();
                result = new integradorcore.Startup().Invoke(input).Result;
            }
            catch (Exception ex)
            {
                result = new { Exception = ex.Message };
            }
            Console.WriteLine(JsonConvert.SerializeObject(result, new JsonSerializerSettings
            {
                ReferenceLoopHandling = ReferenceLoopHandling.Ignore,
                Error = (sender, error) => error.ErrorContext.Handled = true
            }));
        }

        private static object ToValue(JToken token)
        {
            if (token.Type == JTokenType.Integer)
                return token.Value<int>();
            return token.Type == JTokenType.Null ? null : ((JValue)token).Value;
        }
    }
}
