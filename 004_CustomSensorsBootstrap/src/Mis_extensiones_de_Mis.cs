using System.Diagnostics;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.Devices;
using EmailCount.My;
using System.Security.Permissions;

namespace CustomSensors.Bootstrap
{
    /// <summary>
    /// Contiene referencias a objetos del equipo.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "10.0.0.0")]
    internal sealed class ComputerHost
        : Computer
    {
        /// <summary>
        /// Instancia la clase.
        /// </summary>
        [DebuggerHidden()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public ComputerHost()
            : base()
        {
        }
    }

    /// <summary>
    /// Clase que contiene parámetros útiles de la ejecución actual.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [GeneratedCode("MyTemplate", "10.0.0.0")]
    internal sealed class ConsoleHost
        : ConsoleApplicationBase
    {
        /// <summary>
        /// Instancia la clase.
        /// </summary>
        public ConsoleHost()
            : base()
        {
        }
    }

    /// <summary>
    /// Controla los diferentes objetos de la ejecución actual.
    /// </summary>
    [GeneratedCode("MyTemplate", "10.0.0.0")]
    [StandardModule()]
    [HideModuleName()]
    internal sealed class AppHosts
    {
        /// <summary>
        /// Mantiene una instancia por hilo del objeto especificado
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class InstanceHolder<T>
            where T : new()
        {
            [ThreadStatic()] private static T instance;

            /// <summary>
            /// Instancia la clase.
            /// </summary>
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public InstanceHolder()
                : base()
            {
            }

            /// <summary>
            /// Devuelve la instancia de T.
            /// </summary>
            [DebuggerHidden()]
            internal T GetInstance()
            {
                if (AppHosts.InstanceHolder<T>.instance == null)
                {
                    AppHosts.InstanceHolder<T>.instance = System.Activator.CreateInstance<T>();
                }
                return AppHosts.InstanceHolder<T>.instance;
            }
        }

        private static readonly AppHosts.InstanceHolder<ComputerHost> computerHolder = new AppHosts.InstanceHolder<ComputerHost>();
        private static readonly AppHosts.InstanceHolder<ConsoleHost> consoleHolder = new AppHosts.InstanceHolder<ConsoleHost>();
        private static readonly AppHosts.InstanceHolder<Microsoft.VisualBasic.ApplicationServices.User> userHolder = new AppHosts.InstanceHolder<Microsoft.VisualBasic.ApplicationServices.User>();
        private static readonly AppHosts.InstanceHolder<WebServices> webServicesHolder = new AppHosts.InstanceHolder<WebServices>();

        /// <summary>
        /// Agrupa las instancias de los servicios web.
        /// </summary>
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class WebServices
        {
            /// <summary>
            /// Instancia la clase.
            /// </summary>
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public WebServices()
                : base()
            {
            }

            /// <summary>
            /// Devuelve un valor booleano.
            /// </summary>
            /// <param name="obj"></param>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override bool Equals(object obj)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(obj));
            }

            /// <summary>
            /// Devuelve un valor hash.
            /// </summary>
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            /// <summary>
            /// Devuelve una cadena que represente el valor actual.
            /// </summary>
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }

        [DebuggerHidden()]
        internal static ComputerHost GetComputer()
        {
            return AppHosts.computerHolder.GetInstance();
        }

        [DebuggerHidden()]
        internal static ConsoleHost GetConsoleApp()
        {
            return AppHosts.consoleHolder.GetInstance();
        }

        [DebuggerHidden()]
        internal static Microsoft.VisualBasic.ApplicationServices.User GetUser()
        {
            return AppHosts.userHolder.GetInstance();
        }

        [DebuggerHidden()]
        internal static AppHosts.WebServices GetWebServices()
        {
            return AppHosts.webServicesHolder.GetInstance();
        }
    }

    /// <summary>
    /// Referencia la configuración de la ejecución actual.
    /// </summary>
    [HideModuleName()]
    [DebuggerNonUserCode()]
    [StandardModule()]
    internal sealed class SettingsAccessor
    {
        internal static MySettings GetSettings()
        {
            return MySettings.Default;
        }
    }

}
