// The VB "My" application framework of IxdeLix: the start (startup form frmMain) and
// My.Application.Info, which the rendered C# files still call.
using System;
using System.Windows.Forms;

namespace IxdeLix.My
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
            System.Windows.Forms.Application.Run(new frmMain());
        }
    }

    internal static class MyProject
    {
        private static readonly MyApplication m_Application = new MyApplication();

        internal static MyApplication Application
        {
            get { return m_Application; }
        }
    }
}
