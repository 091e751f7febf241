/*
 * Dispatches a call by name: Invoke reads a method name from a dynamic member of its input, finds
 * the first type in the executing assembly with a public method of that name, instantiates it and
 * runs InvokeContext.Execute on the thread pool. Binder call sites are built on first use and then
 * reused. Any failure comes back as an object with an Exception property rather than being thrown.
 */
using System;
using System.Reflection;
using System.Threading.Tasks;
using System.Runtime.ExceptionServices;
using Integrador.Support;

namespace integradorcore {
	public partial class Startup {
		/// <summary>
		/// Dynamic binder call sites shared by all Startup instances; each field stays null until
		/// Invoke first needs it.
		/// </summary>
		private static class CallSiteCache {
			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> getMemberSite;

			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string>> convertSite;

			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>> invokeSite;

			public static System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object[]>> arraySite;
		}

		private sealed partial class InvokeContext {
			public System.Reflection.MethodInfo method;

			public object target;

			public integradorcore.Startup.InputContext input;
		}

		private sealed class InputContext {
			public object value;
		}

		public Startup() {
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		public async Task<object> Invoke(object input) {
			integradorcore.Startup.InputContext inputContext = new integradorcore.Startup.InputContext();
			inputContext.value = input;
			try {
				integradorcore.Startup.InvokeContext context = new integradorcore.Startup.InvokeContext();
				context.input = inputContext;
				if (CallSiteCache.convertSite == null) {
					CallSiteCache.convertSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, string>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(string), typeof(integradorcore.Startup)));
				}
				if (CallSiteCache.getMemberSite == null) {
					CallSiteCache.getMemberSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.None, StringTable.Get(4238), typeof(integradorcore.Startup), new Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[]{
						Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.None, (string)null)}));
				}
				// Reads the member through dynamic binding, then explicitly converts it to string;
				// if the input lacks that member, a binder exception is raised and caught below.
				string methodName = CallSiteCache.convertSite.Target(CallSiteCache.convertSite, CallSiteCache.getMemberSite.Target(CallSiteCache.getMemberSite, context.input.value));
				System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
				System.Type targetType = null;
				// Matching is exact, case-sensitive and includes inherited public methods, so a
				// name such as ToString stops at the first type listed; a null name matches
				// nothing.
				for (int index = 0; index < assembly.GetTypes().Length; index++) {
					System.Type type = assembly.GetTypes()[index];
					foreach (System.Reflection.MethodInfo candidate in type.GetMethods()) {
						if (candidate.Name.Equals(methodName)) {
							targetType = type;
							break;
						}
					}
					if (targetType != null) {
						break;
					}
				}
				if (targetType == null) {
					throw new System.Exception(string.Format(StringTable.Get(4259), methodName));
				}
				// If the matched type has overloads of this name, GetMethod throws an ambiguity
				// exception, which ends up in the returned object.
				context.method = targetType.GetMethod(methodName);
				// Requires a public parameterless constructor on the matched type.
				context.target = System.Activator.CreateInstance(targetType);
				return await System.Threading.Tasks.Task.Run<object>(new System.Func<object>(context.Execute));
			} catch (System.Exception exception) {
				// Every exception, including the not-found one above, is returned wrapped in an
				// anonymous object, so the returned task does not fault.
				return new { Exception = exception };
			}
		}
	}
}
