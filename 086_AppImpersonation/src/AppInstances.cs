namespace App.Impersonation
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    internal sealed class ComputerDevice : Microsoft.VisualBasic.Devices.Computer
    {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [System.Diagnostics.DebuggerHiddenAttribute()]
        public ComputerDevice()
        {
        }
    }

    [Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    [Microsoft.VisualBasic.HideModuleName()]
    internal sealed class AppInstances
    {
        private static readonly ContextInstance<ComputerDevice> computerInstance = new ContextInstance<ComputerDevice>();
        private static readonly ContextInstance<MyApplication> applicationInstance = new ContextInstance<MyApplication>();
        private static readonly ContextInstance<Microsoft.VisualBasic.ApplicationServices.User> userInstance = new ContextInstance<Microsoft.VisualBasic.ApplicationServices.User>();
        private static readonly ContextInstance<WebServiceFactory> webServiceFactoryInstance = new ContextInstance<WebServiceFactory>();

        [System.Diagnostics.DebuggerHidden()]
        internal static ComputerDevice GetComputer()
        {
            return computerInstance.GetOrCreate();
        }

        [System.Diagnostics.DebuggerHidden()]
        internal static MyApplication GetApplication()
        {
            return applicationInstance.GetOrCreate();
        }

        [System.Diagnostics.DebuggerHidden()]
        internal static Microsoft.VisualBasic.ApplicationServices.User GetUser()
        {
            return userInstance.GetOrCreate();
        }

        [System.Diagnostics.DebuggerHidden()]
        internal static WebServiceFactory GetWebServiceFactory()
        {
            return webServiceFactoryInstance.GetOrCreate();
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [Microsoft.VisualBasic.MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class WebServiceFactory
        {
            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public WebServiceFactory()
            {
            }

            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override bool Equals(object o)
            {
                return base.Equals(System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
            }

            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            [System.Diagnostics.DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ContextInstance<T> where T : new()
        {
            private readonly Microsoft.VisualBasic.MyServices.Internal.ContextValue<T> contextValue;

            [System.Diagnostics.DebuggerHidden()]
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            public ContextInstance()
            {
                this.contextValue = new Microsoft.VisualBasic.MyServices.Internal.ContextValue<T>();
            }

            [System.Diagnostics.DebuggerHidden()]
            internal T GetOrCreate()
            {
                T objValue = this.contextValue.Value;
                if (objValue == null)
                {
                    objValue = System.Activator.CreateInstance<T>();
                    this.contextValue.Value = objValue;
                }
                return objValue;
            }
        }
    }

    [Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [Microsoft.VisualBasic.HideModuleNameAttribute()]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal sealed class SettingsAccess
    {
        internal static global::Impersonate.My.MySettings GetSettings()
        {
            return global::Impersonate.My.MySettings.Default;
        }
    }

    [Microsoft.VisualBasic.HideModuleNameAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    internal sealed class ResourceAccess
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal static System.Resources.ResourceManager GetResourceManager()
        {
            if (object.ReferenceEquals(resourceMan, null))
            {
                System.Resources.ResourceManager temp = new System.Resources.ResourceManager(StringTable.GetString(1900408592), typeof(ResourceAccess).Assembly);
                resourceMan = temp;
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
