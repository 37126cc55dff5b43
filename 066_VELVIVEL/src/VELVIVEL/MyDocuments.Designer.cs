using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices;
using Microsoft.VisualBasic.MyServices.Internal;


namespace VELVIVEL
{
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    [EditorBrowsable(EditorBrowsableState.Never)]
    internal sealed class LegacyComputer : Microsoft.VisualBasic.Devices.Computer
    {
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DebuggerHidden()]
        public LegacyComputer()
        {
        }
    }

    [HideModuleName()]
    [StandardModule()]
    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal sealed class MyInstanceProvider
    {
        private readonly static ContextInstance<LegacyComputer> computerInstance = new ContextInstance<LegacyComputer>();
        private readonly static ContextInstance<MyForms> formsInstance = new ContextInstance<MyForms>();
        private readonly static ContextInstance<Microsoft.VisualBasic.ApplicationServices.User> userInstance = new ContextInstance<Microsoft.VisualBasic.ApplicationServices.User>();
        private readonly static ContextInstance<MyWebServices> webServicesInstance = new ContextInstance<MyWebServices>();

        [DebuggerHidden()]
        internal static LegacyComputer GetComputer()
        {
            return computerInstance.GetInstance();
        }

        [DebuggerHidden()]
        internal static MyForms GetForms()
        {
            return formsInstance.GetInstance();
        }

        [DebuggerHidden()]
        internal static Microsoft.VisualBasic.ApplicationServices.User GetUser()
        {
            return userInstance.GetInstance();
        }

        [DebuggerHidden()]
        internal static MyWebServices GetWebServices()
        {
            return webServicesInstance.GetInstance();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class ContextInstance<T0> where T0 : new()
        {
            private readonly ContextValue<T0> value;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public ContextInstance()
            {
                value = new ContextValue<T0>();
            }

            [DebuggerHidden()]
            internal T0 GetInstance()
            {
                var Value = value.Value;
                if (Value is null)
                {
                    Value = new T0();
                    value.Value = Value;
                }
                return Value;
            }
        }
        
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class MyWebServices
        {
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyWebServices()
            {
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override string ToString()
            {
                return base.ToString();
            }
        }
    }
}
