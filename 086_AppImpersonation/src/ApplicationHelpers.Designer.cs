namespace App.Impersonation
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.ApplicationServices;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [HideModuleName, GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class ApplicationHelpers
    {
        private static readonly PerThreadInstance<ComputerHost> computerInstance = new PerThreadInstance<ComputerHost>();
        private static readonly PerThreadInstance<ConsoleHost> consoleAppInstance = new PerThreadInstance<ConsoleHost>();
        private static readonly PerThreadInstance<User> userInstance = new PerThreadInstance<User>();
        private static readonly PerThreadInstance<WebServiceGroup> groupsInstance = new PerThreadInstance<WebServiceGroup>();
        [DebuggerHidden]
        internal static ComputerHost GetComputer()
        {
            return computerInstance.GetInstance();
        }
        [DebuggerHidden]
        internal static ConsoleHost GetConsoleApp()
        {
            return consoleAppInstance.GetInstance();
        }
        [DebuggerHidden]
        internal static User GetUser()
        {
            return userInstance.GetInstance();
        }
        [DebuggerHidden]
        internal static WebServiceGroup GetGroups()
        {
            return groupsInstance.GetInstance();
        }

        [ComVisible(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class PerThreadInstance<T0> where T0: new()
        {
            [ThreadStatic]
            private static T0 instance;

            [DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
            public PerThreadInstance()
            {
            }

            [DebuggerHidden]
            internal T0 GetInstance()
            {
                if (instance == null)
                {
                    instance = Activator.CreateInstance<T0>();
                }
                return instance;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class WebServiceGroup
        {
            [DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
            public WebServiceGroup()
            {
            }

            [DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object a)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(a));
            }
            [EditorBrowsable(EditorBrowsableState.Never), DebuggerHidden]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
            [DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
            public override string ToString()
            {
                return base.ToString();
            }
        }
    }
}
