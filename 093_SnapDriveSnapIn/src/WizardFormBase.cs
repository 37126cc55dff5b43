using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using SDManagedInterfaces;

namespace SnapDriveSnapIn
{
    /// <summary>
    /// A wizard window: a title band at the top, the current step in the middle and Back, Next
    /// (Finish on the last step) and Cancel at the bottom. Steps are added in order; each step
    /// moves on by name or to the one after it. Finish closes the wizard with OK.
    /// </summary>
    public class WizardFormBase : XtraForm
    {
        public event EventHandler NextClicked;
        public event EventHandler BackClicked;
        public event EventHandler FinishClicked;

        public SnapDriveServer sdServer;

        /// <summary>The side bar picture of the first and last steps.</summary>
        public static Image DefaultSideBarImage
        {
            get { return SDManagedResources.SDResourceAccessor.GetBitmap("wizard_sidebar"); }
        }

        protected LayoutControl layoutControl1;
        protected LayoutControlGroup layoutControlGroup1;
        protected LayoutControlGroup layoutControlGroup2;
        protected LayoutControlGroup layoutControlGroup3;
        protected LayoutControlItem layoutControlItem1;
        protected LayoutControlItem layoutControlItem2;
        protected LayoutControlItem layoutControlItem3;
        protected LayoutControlItem layoutControlItem5;
        protected PanelControl TopPanel;
        protected LabelControl TopLabel;
        protected LabelControl TopSubLabel;
        protected PictureEdit TopLogo;
        protected PanelControl panelControl2;
        protected SplitContainer splitContainer1;
        protected Panel SideBarPanel;
        protected PanelControl StepPanel;
        protected PanelControl BottomPanel;
        public SimpleButton btnBack;
        public SimpleButton btnNext;
        public SimpleButton btnCancel;

        private readonly List<KeyValuePair<string, WizardPageBase>> steps = new List<KeyValuePair<string, WizardPageBase>>();
        private readonly Stack<int> history = new Stack<int>();
        private int current = -1;

        public WizardFormBase()
        {
            layoutControl1 = new LayoutControl();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlGroup2 = new LayoutControlGroup();
            layoutControlGroup3 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            TopPanel = new PanelControl();
            TopLabel = new LabelControl();
            TopSubLabel = new LabelControl();
            TopLogo = new PictureEdit();
            panelControl2 = new PanelControl();
            splitContainer1 = new SplitContainer();
            SideBarPanel = new Panel();
            StepPanel = new PanelControl();
            BottomPanel = new PanelControl();
            btnBack = new SimpleButton();
            btnNext = new SimpleButton();
            btnCancel = new SimpleButton();

            TopLabel.Font = new Font(Font, FontStyle.Bold);
            TopPanel.Controls.Add(TopLogo);
            TopPanel.Controls.Add(TopSubLabel);
            TopPanel.Controls.Add(TopLabel);
            StepPanel.Dock = DockStyle.Fill;
            SideBarPanel.Dock = DockStyle.Fill;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(SideBarPanel);
            splitContainer1.Panel2.Controls.Add(StepPanel);
            panelControl2.Controls.Add(splitContainer1);
            btnBack.Text = "< &Back";
            btnNext.Text = "&Next >";
            btnCancel.Text = "Cancel";
            btnBack.Size = btnNext.Size = btnCancel.Size = new Size(75, 23);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnBack.Click += delegate { OnBackClicked(EventArgs.Empty); };
            btnNext.Click += delegate
            {
                if (current == steps.Count - 1)
                    OnFinishClicked(EventArgs.Empty);
                else
                    OnNextClicked(EventArgs.Empty);
            };
            BottomPanel.Controls.Add(btnBack);
            BottomPanel.Controls.Add(btnNext);
            BottomPanel.Controls.Add(btnCancel);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Controls.Add(TopPanel);
            layoutControl1.Controls.Add(panelControl2);
            layoutControl1.Controls.Add(BottomPanel);
            Controls.Add(layoutControl1);
            CancelButton = btnCancel;
            ClientSize = new Size(565, 373);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
        }

        public WizardFormBase(SnapDriveServer svr) : this()
        {
            sdServer = svr;
        }

        public SnapDriveServer SDServer
        {
            get { return sdServer; }
            set { sdServer = value; }
        }

        public string Title
        {
            get { return TopLabel.Text; }
            set { TopLabel.Text = value; }
        }

        public string SubTitle
        {
            get { return TopSubLabel.Text; }
            set { TopSubLabel.Text = value; }
        }

        public Image SideBarImage
        {
            get { return SideBarPanel.BackgroundImage; }
            set { SideBarPanel.BackgroundImage = value; }
        }

        public bool EnableNext
        {
            get { return btnNext.Enabled; }
            set { btnNext.Enabled = value; }
        }

        public bool EnableBack
        {
            get { return btnBack.Enabled; }
            set { btnBack.Enabled = value; }
        }

        /// <summary>The name of the step on show.</summary>
        public string CurrentStepName
        {
            get { return current < 0 ? null : steps[current].Key; }
        }

        public void AddStep(WizardPageBase page, string stepName)
        {
            page.Wizard = this;
            page.Dock = DockStyle.Fill;
            steps.Add(new KeyValuePair<string, WizardPageBase>(stepName, page));
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (current < 0 && steps.Count > 0)
                ShowStep(0);
        }

        /// <summary>Shows the named step, or the one after the current step when the name is empty.</summary>
        public void MoveNext(string stepName)
        {
            int index = string.IsNullOrEmpty(stepName) ? current + 1 : steps.FindIndex(s => s.Key == stepName);
            if (index < 0 || index >= steps.Count)
                return;
            history.Push(current);
            ShowStep(index);
        }

        /// <summary>Shows the named step, or the step shown before the current one when the name is empty.</summary>
        public void MovePrevious(string stepName)
        {
            int index = string.IsNullOrEmpty(stepName) ? (history.Count > 0 ? history.Pop() : current - 1) : steps.FindIndex(s => s.Key == stepName);
            if (index < 0 || index >= steps.Count)
                return;
            ShowStep(index);
        }

        private void ShowStep(int index)
        {
            if (current >= 0)
                steps[current].Value.DetachWizard();
            current = index;
            WizardPageBase page = steps[index].Value;
            StepPanel.Controls.Clear();
            StepPanel.Controls.Add(page);
            btnBack.Enabled = index > 0;
            btnNext.Enabled = true;
            btnNext.Text = index == steps.Count - 1 ? "&Finish" : "&Next >";
            page.AttachWizard();
            page.ShowStep();
        }

        protected virtual void OnNextClicked(EventArgs e)
        {
            NextClicked?.Invoke(this, e);
        }

        protected virtual void OnBackClicked(EventArgs e)
        {
            BackClicked?.Invoke(this, e);
        }

        protected virtual void OnFinishClicked(EventArgs e)
        {
            FinishClicked?.Invoke(this, e);
            if (!IsDisposed && Visible)
                DialogResult = DialogResult.OK;
        }
    }
}
