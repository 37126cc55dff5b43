using Microsoft.VisualBasic;
using Microsoft.VisualBasic.ApplicationServices;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.VisualBasic.MyServices.Internal;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace CustomSensors.Network
{
    [StandardModule]
    [GeneratedCode("MyTemplate", "11.0.0.0")]
    [HideModuleName]
    internal sealed class MyInstances
    {
        private readonly static MyInstances.ContextInstance<ComputerDevices> formProvider = new MyInstances.ContextInstance<ComputerDevices>();

        private readonly static MyInstances.ContextInstance<ApplicationHost> applicationProvider = new MyInstances.ContextInstance<ApplicationHost>();

        private readonly static MyInstances.ContextInstance<User> userProvider = new MyInstances.ContextInstance<User>();

        private readonly static MyInstances.ContextInstance<MyInstances.WebServiceInstances> webServicesProvider = new MyInstances.ContextInstance<MyInstances.WebServiceInstances>();

        [DebuggerHidden]
        internal static ComputerDevices GetForm()
        {
            return MyInstances.formProvider.GetInstance();
        }

        [DebuggerHidden]
        internal static ApplicationHost GetApplication()
        {
            return MyInstances.applicationProvider.GetInstance();
        }

        [DebuggerHidden]
        internal static User GetUser()
        {
            return MyInstances.userProvider.GetInstance();
        }

        [DebuggerHidden]
        internal static MyInstances.WebServiceInstances GetWebServices()
        {
            return MyInstances.webServicesProvider.GetInstance();
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [MyGroupCollection("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class WebServiceInstances
        {
            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public WebServiceInstances()
            {
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public override bool Equals(object o)
            {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            internal Type GetOwnType()
            {
                return typeof(MyInstances.WebServiceInstances);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden]
            public override string ToString()
            {
                return base.ToString();
            }

            [DebuggerHidden]
            private static T Create__Instance__<T>(T instance) where T : new()
            {
                T result;
                if (instance == null)
                {
                    result = Activator.CreateInstance<T>();
                }
                else
                {
                    result = instance;
                }
                return result;
            }

            [DebuggerHidden]
            private void Dispose__Instance__<T>(ref T instance)
            {
                instance = default(T);
            }
        }

        [ComVisible(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class ContextInstance<T0> where T0 : new()
        {
            private readonly ContextValue<T0> value;

            [DebuggerHidden]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public ContextInstance()
            {
                this.value = new ContextValue<T0>();
            }

            [DebuggerHidden]
            internal T0 GetInstance()
            {
                T0 t0 = this.value.Value;
                if (t0 == null)
                {
                    t0 = Activator.CreateInstance<T0>();
                    this.value.Value = t0;
                }
                return t0;
            }
        }
    }
}
