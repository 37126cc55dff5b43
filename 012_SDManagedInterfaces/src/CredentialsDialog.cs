using System;
using System.Drawing;
using System.Windows.Forms;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Asks for the user name and password of a server (called by SnapDriveServer and WCFClientChannelBase,
    /// held by no file). A WinForms prompt; the caller reads Name and Password after OK and reports through Confirm
    /// whether they worked.
    /// </summary>
    public class CredentialsDialog
    {
        public CredentialsDialog(string target)
        {
            Target = target;
        }

        public string Target { get; }
        public bool AlwaysDisplay { get; set; }
        public bool SaveDisplayed { get; set; }
        public bool SaveChecked { get; set; }
        public bool Persist { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }

        /// <summary>Whether the last credentials were confirmed to work (Confirm(true)).</summary>
        public bool Confirmed { get; private set; }

        public DialogResult Show()
        {
            return Show(Name);
        }

        public DialogResult Show(string name)
        {
            using (Form form = new Form())
            {
                form.Text = "Connect to " + Target;
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.ClientSize = new Size(300, 130);
                TextBox user = new TextBox { Text = name ?? "", Bounds = new Rectangle(100, 12, 185, 20) };
                TextBox password = new TextBox { UseSystemPasswordChar = true, Bounds = new Rectangle(100, 42, 185, 20) };
                CheckBox save = new CheckBox { Text = "Remember my password", Checked = SaveChecked, Visible = SaveDisplayed, Bounds = new Rectangle(100, 68, 185, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(130, 98, 75, 23) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(210, 98, 75, 23) };
                form.Controls.AddRange(new Control[] {
                    new Label { Text = "User name:", Bounds = new Rectangle(10, 15, 85, 20) }, user,
                    new Label { Text = "Password:", Bounds = new Rectangle(10, 45, 85, 20) }, password, save, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                DialogResult result = form.ShowDialog();
                if (result == DialogResult.OK)
                {
                    Name = user.Text;
                    Password = password.Text;
                    SaveChecked = save.Checked;
                }
                return result;
            }
        }

        public void Confirm(bool value)
        {
            Confirmed = value;
        }
    }
}
