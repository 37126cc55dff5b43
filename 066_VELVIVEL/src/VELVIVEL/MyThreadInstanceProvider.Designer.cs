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
    [HideModuleName()]
    [StandardModule()]
    [GeneratedCode("MyTemplate", "10.0.0.0")]
    internal sealed class MyThreadInstanceProvider
    {
        private static readonly ThreadInstance<MyComputer> computerInstance = new ThreadInstance<MyComputer>();
        private static readonly ThreadInstance<MyApplication> applicationInstance = new ThreadInstance<MyApplication>();
        private static readonly ThreadInstance<Microsoft.VisualBasic.ApplicationServices.User> userInstance = new ThreadInstance<Microsoft.VisualBasic.ApplicationServices.User>();
        private static readonly ThreadInstance<ThreadWebServices> webServicesInstance = new ThreadInstance<ThreadWebServices>();

        [DebuggerHidden()]
        internal static MyComputer GetComputer()
        {
            return computerInstance.GetInstance();
        }

        [DebuggerHidden()]
        internal static MyApplication GetApplication()
        {
            return applicationInstance.GetInstance();
        }

        [DebuggerHidden()]
        internal static Microsoft.VisualBasic.ApplicationServices.User GetUser()
        {
            return userInstance.GetInstance();
        }

        [DebuggerHidden()]
        internal static ThreadWebServices GetWebServices()
        {
            return webServicesInstance.GetInstance();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class ThreadWebServices
        {

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public ThreadWebServices()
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

        [EditorBrowsable(EditorBrowsableState.Never)]
        [ComVisible(false)]
        internal sealed class ThreadInstance<T0> where T0 : new()
        {
            [ThreadStatic()]
            private static T0 instance;

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public ThreadInstance()
            {
            }

            [DebuggerHidden()]
            internal T0 GetInstance()
            {
                if (instance is null)
                {
                    instance = new T0();
                }
                return instance;
            }
        }
    }
}
