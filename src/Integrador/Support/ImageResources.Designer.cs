namespace Integrador.Support {
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), System.Diagnostics.DebuggerNonUserCode]
	internal class ImageResources {
		private static System.Resources.ResourceManager resourceManager;

		private static System.Globalization.CultureInfo resourceCulture;

		internal ImageResources() {
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceManager, (object)null)) {
					System.Resources.ResourceManager manager = new System.Resources.ResourceManager(StringTable.Get(4350), typeof(ImageResources).Assembly);
					resourceManager = manager;
				}
				return resourceManager;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}

		internal static System.Drawing.Bitmap logo {
			get {
				object resource = ResourceManager.GetObject(StringTable.Get(4359), resourceCulture);
				return (System.Drawing.Bitmap)resource;
			}
		}
	}
}
