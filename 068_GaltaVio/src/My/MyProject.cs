// The VB "My" application framework of GaltaVio: the start (startup form Form1),
// My.Application.Info and the default form instances My.Forms.dlgLogin/AboutBox1/iExplorer.
using System;
using System.Windows.Forms;

namespace GaltaVio.My
{
    internal class MyApplication
    {
        private Microsoft.VisualBasic.ApplicationServices.AssemblyInfo m_Info;

        internal Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info
        {
            get { return m_Info ?? (m_Info = new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(typeof(MyApplication).Assembly)); }
        }

        [STAThread]
        internal static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new Form1());
        }
    }

    internal class MyForms
    {
        private dlgLogin m_dlgLogin;
        private AboutBox1 m_AboutBox1;
        private iExplorer m_iExplorer;

        // like VB's default instances: a disposed form is created again on the next use
        public dlgLogin dlgLogin
        {
            get { return (m_dlgLogin == null || m_dlgLogin.IsDisposed) ? (m_dlgLogin = new dlgLogin()) : m_dlgLogin; }
        }

        public AboutBox1 AboutBox1
        {
            get { return (m_AboutBox1 == null || m_AboutBox1.IsDisposed) ? (m_AboutBox1 = new AboutBox1()) : m_AboutBox1; }
        }

        public iExplorer iExplorer
        {
            get { return (m_iExplorer == null || m_iExplorer.IsDisposed) ? (m_iExplorer = new iExplorer()) : m_iExplorer; }
        }
    }

    internal static class MyProject
    {
        private static readonly MyApplication m_Application = new MyApplication();
        private static readonly MyForms m_Forms = new MyForms();

        internal static MyApplication Application
        {
            get { return m_Application; }
        }

        internal static MyForms Forms
        {
            get { return m_Forms; }
        }
    }
}
