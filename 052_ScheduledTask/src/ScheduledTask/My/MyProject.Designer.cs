namespace ScheduledTask.My {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    
    [global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0")]
    internal sealed class MyProject {

        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();
        private static readonly ThreadSafeObjectProvider<MyWebServices> m_MyWebServicesObjectProvider = new ThreadSafeObjectProvider<MyWebServices>();

        [HelpKeyword("My.Computer")]
        internal static MyComputer Computer {
            [DebuggerHidden()]
            get {
                return m_ComputerObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.Application")]
        internal static MyApplication Application {
            [DebuggerHidden()]
            get {
                return m_AppObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User {
            [DebuggerHidden()]
            get {
                return m_UserObjectProvider.GetInstance;
            }
        }

        [HelpKeyword("My.WebServices")]
        internal static MyWebServices WebServices {
            [DebuggerHidden()]
            get {
                return m_MyWebServicesObjectProvider.GetInstance;
            }
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        [global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
        internal sealed class MyWebServices {
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override bool Equals(object o) {
                return base.Equals(RuntimeHelpers.GetObjectValue(o));
            }
            
            [DebuggerHidden()]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override int GetHashCode() {
                return base.GetHashCode();
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            internal new Type GetType() {
                return typeof(MyWebServices);
            }
            
            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public override string ToString() {
                return base.ToString();
            }

            [DebuggerHidden()]
            private static T Create__Instance__<T>(T instance)
                where T : new() {
                if ((instance == null)) {
                    return new T();
                }
                else {
                    return instance;
                }
            }

            [DebuggerHidden()]
            private void Dispose__Instance__<T>(ref T instance) {
                instance = default(T);
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public MyWebServices() {
            }
        }

        [global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T>
            where T : new() {
            
            [System.ThreadStatic()]
            private static T m_ThreadStaticValue;
            
            internal T GetInstance {
                [DebuggerHidden()]
                get {
                    if ((MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue == null)) {
                        MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue = new T();
                    }
                    return MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue;
                }
            }

            [EditorBrowsable(EditorBrowsableState.Never)]
            [DebuggerHidden()]
            public ThreadSafeObjectProvider() {
            }
        }
    }
}
