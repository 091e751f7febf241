/*
 * Calls the chosen method on its target, with arguments read at run time from the Parameters
 * member of input.value. It binds through two call sites held in CallSiteCache, each created on
 * first use and then reused.
 */
namespace integradorcore {
	public partial class Startup {
		private sealed partial class InvokeContext {
			/// <summary>
			/// Runs the found method on its target with the input's Parameters as the arguments.
			/// </summary>
			public object Execute() {
				// Reads the member named Parameters; if input.value has none, binding throws at
				// run time.
				if (CallSiteCache.invokeSite == null) {
					CallSiteCache.invokeSite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.GetMember(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.None, "Parameters", typeof(integradorcore.Startup), new Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo[]{
						Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfo.Create(Microsoft.CSharp.RuntimeBinder.CSharpArgumentInfoFlags.None, (string)null)}));
				}
				if (CallSiteCache.arraySite == null) {
					CallSiteCache.arraySite = System.Runtime.CompilerServices.CallSite<System.Func<System.Runtime.CompilerServices.CallSite, object, object[]>>.Create(Microsoft.CSharp.RuntimeBinder.Binder.Convert(Microsoft.CSharp.RuntimeBinder.CSharpBinderFlags.ConvertExplicit, typeof(object[]), typeof(integradorcore.Startup)));
				}
				// The member's value is cast explicitly to object[] and becomes the argument list,
				// so its length and order must match the invoked method's parameters.
				object[] parameters = CallSiteCache.arraySite.Target(CallSiteCache.arraySite, CallSiteCache.invokeSite.Target(CallSiteCache.invokeSite, this.input.value));
				return this.method.Invoke(this.target, parameters);
			}
		}
	}
}
