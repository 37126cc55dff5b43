namespace PingSweep
{
	[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
	[System.Diagnostics.DebuggerNonUserCode]
	[Microsoft.VisualBasic.HideModuleName]
	[Microsoft.VisualBasic.CompilerServices.StandardModule]
	internal sealed class StringResources
	{
		private static System.Resources.ResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;

		internal static System.Resources.ResourceManager GetResourceManager()
		{
			if (object.ReferenceEquals(resourceMan, null))
			{
				resourceMan = new System.Resources.ResourceManager("VELVIVEL.My.Forms", typeof(StringResources).Assembly);
			}
			return resourceMan;
		}

		internal static System.Globalization.CultureInfo GetResourceCulture()
		{
			return resourceCulture;
		}

		internal static void SetResourceCulture(System.Globalization.CultureInfo value)
		{
			resourceCulture = value;
		}
	}
}
