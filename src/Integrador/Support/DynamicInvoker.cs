/*
 * Finds, by method name, a type in the executing assembly and runs the named method on it through
 * ClassMethodCaller on a thread-pool task. Any failure, including a name that matches no method,
 * comes back as an "ERRO:" string rather than as an exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using integradorcore.Application;

namespace Integrador.Support
{
    internal class DynamicInvoker
    {
        public async Task<object> Invoke(dynamic input)
        {
            var typeFinded = default(Type);

            try
            {
                object result = new object();
                // input must expose Function and Parameters members; a missing member or an
                // incompatible value throws here and is turned into the error string by the catch
                // below.
                string FunctionClassName = (string)input.Function;
                object[] FunctionParameters = (object[])input.Parameters;

                Assembly a = Assembly.GetExecutingAssembly();
                // The first type in GetTypes order with a matching public method wins. GetMethods
                // includes inherited public members, so the match is by name only, with no check
                // on parameters.
                foreach (var t in a.GetTypes())
                {
                    List<MethodInfo> methods = new List<MethodInfo>();
                    foreach (var m in t.GetMethods())
                    {
                        methods.Add(m);
                    }

                    bool teste = false;
                    for (int i = 0; i < methods.Count; i++)
                    {
                        if (methods[i].Name.Equals(FunctionClassName))
                        {
                            teste = true;
                            break;
                        }
                    }

                    if (teste)
                    {
                        typeFinded = t;
                        break;
                    }
                }


                if (typeFinded == null)
                {
                    throw new System.Exception(String.Format("Method not found for call - {0}", FunctionClassName));
                }

                await Task.Run(()=> {
                    
                    result = new ClassMethodCaller().CallMethod(typeFinded, "HandleMessage", FunctionClassName,
                       FunctionParameters);
                });
                    
                return result;

            }
            catch (Exception ex)
            {
                // Only the message of the immediate inner exception is added; deeper causes are
                // not reported.
                return string.Format("ERRO: {0}. Max inner: {1}",ex.Message,ex.InnerException==null?"":ex.InnerException.Message);
            }
            
        }
    }
}
