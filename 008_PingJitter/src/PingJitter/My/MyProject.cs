using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace PingJitter.My
{
    [EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ConsoleApplicationBase
    {
        public MyApplication()
        {
        }
    }

    [EditorBrowsable(EditorBrowsableState.Never), GeneratedCode("MyTemplate", "8.0.0.0")]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
    {
        [DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
        public MyComputer()
        {
        }
    }

    [GeneratedCode("MyTemplate", "8.0.0.0")]
    internal static class MyProject
    {
        private static readonly ThreadSafeObjectProvider<MyComputer> m_ComputerObjectProvider = new ThreadSafeObjectProvider<MyComputer>();
        private static readonly ThreadSafeObjectProvider<MyApplication> m_AppObjectProvider = new ThreadSafeObjectProvider<MyApplication>();
        private static readonly ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();

        [HelpKeyword("My.Computer")]
        internal static MyComputer Computer
        {
            [DebuggerHidden]
            get { return m_ComputerObjectProvider.GetInstance; }
        }

        [HelpKeyword("My.Application")]
        internal static MyApplication Application
        {
            [DebuggerHidden]
            get { return m_AppObjectProvider.GetInstance; }
        }

        [HelpKeyword("My.User")]
        internal static global::Microsoft.VisualBasic.ApplicationServices.User User
        {
            [DebuggerHidden]
            get { return m_UserObjectProvider.GetInstance; }
        }

        [ComVisible(false), EditorBrowsable(EditorBrowsableState.Never)]
        internal sealed class ThreadSafeObjectProvider<T> where T : new()
        {
            [ThreadStatic]
            private static T m_ThreadStaticValue;

            internal T GetInstance
            {
                [DebuggerHidden]
                get
                {
                    if (m_ThreadStaticValue == null)
                        m_ThreadStaticValue = Activator.CreateInstance<T>();
                    return m_ThreadStaticValue;
                }
            }

            [DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
            public ThreadSafeObjectProvider()
            {
            }
        }
    }
}
