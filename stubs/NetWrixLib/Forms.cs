// Replacement for the vendor's common library (not served): the window pieces 101_part uses
// (a separator line, a credentials prompt, and a progress window that runs a long task).
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace NetWrixLib
{
    /// <summary>A horizontal separator line.</summary>
    public class HLine : Control
    {
        public HLine()
        {
            Height = 2;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            ControlPaint.DrawBorder3D(e.Graphics, 0, 0, Width, 2, Border3DStyle.Etched, Border3DSide.Top);
        }
    }

    /// <summary>Asks for the account a scheduled task runs under.</summary>
    public class CredentialForm : Form
    {
        public TextBox ctrlUserName = new TextBox();
        public TextBox ctrlPasswd = new TextBox();
        private readonly Label bottomLabel = new Label();

        public CredentialForm(string caption, string prompt)
        {
            Text = caption;
            ClientSize = new Size(320, 150);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Label promptLabel = new Label { Text = prompt, Location = new Point(10, 10), Size = new Size(300, 20) };
            ctrlUserName.Location = new Point(10, 35);
            ctrlUserName.Width = 300;
            ctrlUserName.Text = Environment.UserName;
            ctrlPasswd.Location = new Point(10, 65);
            ctrlPasswd.Width = 300;
            ctrlPasswd.UseSystemPasswordChar = true;
            bottomLabel.Location = new Point(10, 92);
            bottomLabel.Size = new Size(200, 20);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(150, 115) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 115) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { promptLabel, ctrlUserName, ctrlPasswd, bottomLabel, ok, cancel });
        }

        public bool BtmLabel
        {
            get { return bottomLabel.Visible; }
            set { bottomLabel.Visible = value; }
        }
    }

    public interface ILongTask
    {
        void RunTask();
        void CancelTask();
    }

    /// <summary>
    /// A progress window: Do shows it while the task runs on a worker thread and closes it when
    /// the task calls Complete; Cancel asks the task to stop.
    /// </summary>
    public class ProgressBarF : Form
    {
        public static ProgressBarStyle pbs = ProgressBarStyle.Blocks;
        public bool syncShowProgress;
        private readonly ProgressBar bar = new ProgressBar();
        private readonly Label status = new Label();
        private ILongTask task;

        public ProgressBarF()
        {
            Text = string.Empty;
            ClientSize = new Size(400, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            status.SetBounds(10, 8, 380, 20);
            bar.SetBounds(10, 30, 380, 20);
            bar.Style = pbs;
            Button cancel = new Button { Text = "Cancel", Location = new Point(315, 58) };
            cancel.Click += delegate { if (task != null) task.CancelTask(); };
            Controls.AddRange(new Control[] { status, bar, cancel });
        }

        public int max
        {
            get { return bar.Maximum; }
            set { Invoke(delegate { bar.Maximum = value; }); }
        }

        public void ShowProgress(string text)
        {
            Invoke(delegate { status.Text = text; });
        }

        public void ShowProgressAdd(int step)
        {
            Invoke(delegate { bar.Value = Math.Min(bar.Maximum, bar.Value + step); });
        }

        public void Complete()
        {
            Invoke(delegate { bar.Value = bar.Maximum; Close(); });
        }

        public void Do(ILongTask longTask)
        {
            task = longTask;
            Shown += delegate { new Thread(delegate () { task.RunTask(); }) { IsBackground = true }.Start(); };
            ShowDialog();
        }

        private void Invoke(MethodInvoker action)
        {
            if (!IsHandleCreated)
                action();
            else if (syncShowProgress)
                base.Invoke(action);
            else
                BeginInvoke(action);
        }
    }
}
