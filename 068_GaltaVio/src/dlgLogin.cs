using System.Drawing;
using System.Windows.Forms;

namespace GaltaVio
{
    /// <summary>Login dialog: server, user, password and port (Form1.MenuItemLogin_Click).</summary>
    public class dlgLogin : Form
    {
        public ComboBox cmbServername = new ComboBox();
        public TextBox dfUsername = new TextBox();
        public TextBox dfPassword = new TextBox();
        public TextBox dfPort = new TextBox();
        private Button OK_Button = new Button();
        private Button Cancel_Button = new Button();

        public dlgLogin()
        {
            Text = "Login";
            ClientSize = new Size(300, 230);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            int y = 10;
            foreach (Control c in new Control[] { cmbServername, dfUsername, dfPassword, dfPort })
            {
                string[] names = { "Servername:", "Username:", "Password:", "Port:" };
                Controls.Add(new Label { Text = names[(y - 10) / 45], Location = new Point(12, y), AutoSize = true });
                c.Location = new Point(15, y + 16);
                c.Width = 260;
                Controls.Add(c);
                y += 45;
            }
            dfPassword.UseSystemPasswordChar = true;
            OK_Button.Text = "OK";
            OK_Button.DialogResult = DialogResult.OK;
            OK_Button.Location = new Point(120, 195);
            Cancel_Button.Text = "Cancel";
            Cancel_Button.DialogResult = DialogResult.Cancel;
            Cancel_Button.Location = new Point(200, 195);
            Controls.Add(OK_Button);
            Controls.Add(Cancel_Button);
            AcceptButton = OK_Button;
            CancelButton = Cancel_Button;
        }
    }

    /// <summary>About box: product, version, company and copyright of the assembly.</summary>
    public class AboutBox1 : Form
    {
        public AboutBox1()
        {
            Microsoft.VisualBasic.ApplicationServices.AssemblyInfo info = My.MyProject.Application.Info;
            Text = "About " + info.Title;
            ClientSize = new Size(320, 120);
            Controls.Add(new Label { Text = info.ProductName + "\r\nVersion " + info.Version + "\r\n" + info.CompanyName + "\r\n" + info.Copyright, Location = new Point(12, 12), Size = new Size(296, 70) });
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(233, 88) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }

    /// <summary>Browser window for the vendor links and the readme (Form1).</summary>
    public class iExplorer : Form
    {
        public WebBrowser WebBrowser1 = new WebBrowser();

        public iExplorer()
        {
            Text = "Browser";
            ClientSize = new Size(800, 600);
            WebBrowser1.Dock = DockStyle.Fill;
            Controls.Add(WebBrowser1);
        }
    }
}
