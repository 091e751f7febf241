using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace App
{
	internal sealed partial class NfceGateway
	{
		public NfceGateway()
		{
		}
	}

	
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal sealed class LocalizedResources
	{

		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		
		internal LocalizedResources()
		{
		}

		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (LocalizedResources.resourceMan == null)
				{
					LocalizedResources.resourceMan = new ResourceManager(StringTable.Get(6198), typeof(LocalizedResources).Assembly);
				}
				return LocalizedResources.resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return LocalizedResources.resourceCulture;
			}
			set
			{
				LocalizedResources.resourceCulture = value;
			}
		}

		internal static Bitmap logo
		{
			get
			{
				return (Bitmap)LocalizedResources.ResourceManager.GetObject(StringTable.Get(6209), LocalizedResources.resourceCulture);
			}
		}
	}
}
