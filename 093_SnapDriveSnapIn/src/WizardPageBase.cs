/*
 * Base control for one wizard page, turning the owning wizard's Next, Back and Finish clicks into
 * page-level events for subscribers or derived pages. AttachWizard subscribes to the wizard's
 * buttons and DetachWizard removes them. Next raises ValidateStep and moves on only if no handler
 * set Cancel, while Back moves without validation; both raise KillActive before the wizard moves.
 * The remaining properties only store images, a font and a layout value for other code to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
namespace SnapDriveSnapIn
{
	public class WizardPageBase: DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// Protected so derived pages can read it directly; it starts as PageLayOut.None until
		/// LayOut is set.
		/// </summary>
		protected PageLayOut       pageLayout=PageLayOut.None;
		private System.ComponentModel.Container components = null;

        public event EventHandler SetActive;
        public event EventHandler KillActive;
        public event CancelEventHandler ValidateStep;

        /// <summary>
        /// Backs the Wizard property. It stays null with the parameterless constructor, and then
        /// AttachWizard and DetachWizard throw NullReferenceException.
        /// </summary>
        private WizardFormBase  ParentWizard=null;
        private System.Drawing.Image topLogo=null;
        private System.Drawing.Image sideBarLogo = null;
        private System.Drawing.Image sideBarImage = null;

		private System.Drawing.Font labelFont;
        /// <summary>
        /// Raises SetActive through the overridable OnSetActive, so a derived page can add work
        /// when it becomes the current step.
        /// </summary>
        public void ShowStep()
        {
            OnSetActive();  
        }
        /// <summary>
        /// KillActive fires before MoveNext, so handlers see the page leaving while it is still
        /// current. The button path always passes an empty step name.
        /// </summary>
        protected virtual void OnNext(string szStepName)
        {
			OnKillActive();
            Wizard.MoveNext(szStepName);        
        }

        protected virtual void OnPrevious(string szStepName)
        {
			OnKillActive(); 
			Wizard.MovePrevious(szStepName);      
        }

        /// <summary>
        /// Finish only raises ValidateStep with a fresh CancelEventArgs; handlers decide what
        /// completing the wizard means.
        /// </summary>
        protected virtual void OnFinish()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidateStep(e);      
        }

        protected virtual void OnSetActive()
        {
            EventArgs e = new EventArgs();
            if (SetActive != null)
                SetActive(this, e);
        }
        protected virtual void OnKillActive()
        {
            EventArgs e = new EventArgs();
            if (KillActive != null)
                KillActive(this, e);
        }

        protected virtual void OnValidateStep(System.ComponentModel.CancelEventArgs e)
        {
            if (ValidateStep != null)
                ValidateStep(this, e);        
        }

	 
        /// <summary>
        /// The wizard is stored before InitializeComponent. Setting CausesValidation to false stops
        /// focus changes onto this page from raising Validating on the control losing focus, so
        /// page checks run through ValidateStep.
        /// </summary>
        public WizardPageBase(WizardFormBase wizard)
        {
            Wizard = wizard;
            InitializeComponent();
			this.CausesValidation = false;
        }


		
		public WizardPageBase() 
		{
            InitializeComponent();	 
		}



        /// <summary>
        /// Calling this twice without DetachWizard subscribes each handler twice, so one click
        /// would validate and move twice.
        /// </summary>
        public void AttachWizard()
        {
			Wizard.NextClicked += new EventHandler(Wizard_OnNextClicked);
			Wizard.BackClicked += new EventHandler(Wizard_OnBackClicked);
			Wizard.FinishClicked += new EventHandler(Wizard_OnFinishClicked);
        }
        /// <summary>
        /// Removing newly created delegates works because delegate equality compares target and
        /// method, matching the ones added in AttachWizard.
        /// </summary>
        public void DetachWizard()
        {
			Wizard.NextClicked -= new EventHandler(Wizard_OnNextClicked);
			Wizard.BackClicked -= new EventHandler(Wizard_OnBackClicked);
			Wizard.FinishClicked -= new EventHandler(Wizard_OnFinishClicked);
        }

		/// <summary>
		/// Validation gates moving forward: if any ValidateStep handler sets Cancel to true, OnNext
		/// is skipped and the page stays current.
		/// </summary>
		private void Wizard_OnNextClicked(object o, EventArgs e) 
		{
			CancelEventArgs c = new CancelEventArgs();
			OnValidateStep(c);
			if (!c.Cancel)
			{
				OnNext("");
			}
		}
		/// <summary>
		/// Back skips ValidateStep, so leaving backward works even when the page's input is
		/// invalid.
		/// </summary>
		private void Wizard_OnBackClicked(object o, EventArgs e) 
		{
			OnPrevious("");
		}
		private void Wizard_OnFinishClicked(object o, EventArgs e) 
		{
            OnFinish();
		}

		public Font LabelFont
		{
			set 
			{
				labelFont = value;
			}
			get 
			{
				return labelFont;
			}
		}

		public WizardFormBase Wizard 
		{
			set 
			{
				ParentWizard = value;
			}
			get 
			{
				return ParentWizard;
			}
		}

		public PageLayOut LayOut 
		{
			set 
			{
				pageLayout = value;
			}
			get 
			{
				return pageLayout;
			}
		}



		[Description("Sets the SideBarImage")]
		[Category("Wizard Step")]
		[Browsable(true), DefaultValue(null)] 
		public Image SideBarImage
		{
			set 
			{
				sideBarImage = value;
			}
			get 
			{
				return sideBarImage;
			}
		}

		[Browsable(true), DefaultValue(null)]     
        [Category("Wizard Step")]
        [Description("Sets the SideBarLogo")] 
        public Image SideBarLogo
		{
			set 
			{
				sideBarLogo = value;
			}
			get 
			{
				return sideBarLogo;
			}
		}
        [Category("Wizard Step")]
        [Browsable(true), DefaultValue(null)] 
        [Description("Sets the SideBarLogo")] 
        public Image TopLogo
		{
			set 
			{
				topLogo = value;
			}
			get 
			{
				return topLogo;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// WizardPageBase
			// 
			this.SuspendLayout();
			this.CausesValidation = false;

			this.ForeColor = System.Drawing.SystemColors.WindowText;
			this.Name = "WizardPageBase";
			this.Size = new System.Drawing.Size(448, 312);

			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WizardPageBase_KeyDown);
			this.ResumeLayout(false);

		}
		#endregion
		

		/// <summary>
		/// Enter pressed on the page runs the same validate-then-advance path as the Next button.
		/// </summary>
		private void WizardPageBase_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// The null check makes Enter do nothing on a page whose wizard has not been set.
			if (Wizard != null && e.KeyCode == System.Windows.Forms.Keys.Enter)
				Wizard_OnNextClicked(sender, new System.EventArgs());
		}
	}//End of class

}
