using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic;

namespace EmbeddedAssemblyLoader
{
	[GeneratedCode("MyTemplate", "10.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
	internal sealed class MyComputer : Microsoft.VisualBasic.Devices.Computer
	{
		[EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
		public MyComputer() : base()
		{
		}
	}

	[GeneratedCode("MyTemplate", "10.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
	internal sealed class ConsoleApp : Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
    {
        public ConsoleApp()
        {
        }
    }

	[GeneratedCode("MyTemplate", "10.0.0.0"), StandardModule, HideModuleName]
	internal sealed class ProjectHost
    {
        private static readonly InstanceHolder<MyComputer> computerHolder = new InstanceHolder<MyComputer>();
        private static readonly InstanceHolder<ConsoleApp> consoleAppHolder = new InstanceHolder<ConsoleApp>();
        private static readonly InstanceHolder<Microsoft.VisualBasic.ApplicationServices.User> userHolder = new InstanceHolder<Microsoft.VisualBasic.ApplicationServices.User>();
        private static readonly InstanceHolder<WebServiceClients> webServicesHolder = new InstanceHolder<WebServiceClients>();

        [DebuggerHidden]
        internal static MyComputer GetComputer()
        {
            return computerHolder.GetInstance();
        }

        [DebuggerHidden]
        internal static ConsoleApp GetConsoleApp()
        {
            return consoleAppHolder.GetInstance();
        }

        [DebuggerHidden]
        internal static Microsoft.VisualBasic.ApplicationServices.User GetUser()
        {
            return userHolder.GetInstance();
        }

        [DebuggerHidden]
        internal static WebServiceClients GetWebServices()
        {
            return webServicesHolder.GetInstance();
        }

        [EditorBrowsable(EditorBrowsableState.Never), MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class WebServiceClients
        {
            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
            public WebServiceClients()
            {
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), ComVisible(false)]
        internal sealed class InstanceHolder<T0> where T0 : new()
        {
            [ThreadStatic]
            private static T0 instance;

            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
            public InstanceHolder()
            {
            }

            [DebuggerHidden]
            internal T0 GetInstance()
            {
                if (instance == null)
                {
                    instance = new T0();
                }

                return instance;
            }
        }
    }

    [StandardModule, HideModuleName, DebuggerNonUserCode]
    internal sealed class SettingsHelper
    {
        internal static FritzTraffic2XML.My.MySettings GetSettings()
        {
            return FritzTraffic2XML.My.MySettings.Default;
        }
    }
}
