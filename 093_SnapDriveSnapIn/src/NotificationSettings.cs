/*
 * Shows a service's notification settings in a dialog and writes them back. The constructor
 * fetches a VDNotificationInfo record through a LUN provisioning client, and SetNotificationInfo
 * copies it into the text boxes and check boxes. OK and Send Test Email both go through
 * SaveToRegistry. It validates the SMTP server and both addresses when email is enabled, builds a
 * new record from the controls, and sends it to the service with a test flag. The email check box
 * enables or disables the email and event groups through EnableSmtpCtrl. The vdNotificationInfo
 * field is shared: the constructor fills it, and each save that passes validation replaces it.
 */
using System;
using System.Drawing;
using DevExpress.XtraNavBar;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using SDManagedInterfaces;
using System.Windows.Forms;
using SDManagedResources;
namespace SnapDriveSnapIn
{
	/// <summary>
	/// Summary description for NotificationSettings.
	/// </summary>
	public class NotificationSettings : XtraForm
	{
		/// <summary>
		/// Record last read from or built for the service; SetNotificationInfo treats null as every
		/// option switched off.
		/// </summary>
		private SDManagedInterfaces.VDNotificationInfo vdNotificationInfo;
		/// <summary>
		/// Server handle passed to LUNProvisioningClientFactory.CreateInstance; a new client is
		/// created for the load and for every save.
		/// </summary>
		private SDManagedInterfaces.SnapDriveServer server;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup4;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup3;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup1;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup5;
		private DevExpress.XtraNavBar.NavBarGroup navBarGroup6;
		private DevExpress.XtraNavBar.NavBarGroupControlContainer navBarGroupControlContainer4;
		private DevExpress.XtraEditors.CheckEdit checkEdit9;
		private DevExpress.XtraEditors.CheckEdit checkEdit8;
		private DevExpress.XtraEditors.CheckEdit checkEdit7;
		private DevExpress.XtraEditors.CheckEdit checkEdit3;
		private DevExpress.XtraEditors.CheckEdit checkEdit10;
		private DevExpress.XtraEditors.CheckEdit checkEdit11;
		private DevExpress.XtraEditors.PanelControl panelControl1;
		private DevExpress.XtraEditors.CheckEdit AutoSupportCheckEdit;
		private DevExpress.XtraEditors.CheckEdit EmailNotificationCheckBox;
		private DevExpress.XtraEditors.PanelControl panelControl2;
		private DevExpress.XtraEditors.SimpleButton ApplyBtn;
		private DevExpress.XtraEditors.SimpleButton GoButton;
		private DevExpress.XtraEditors.SimpleButton CancelBtn;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.PanelControl panelControl4;
		private DevExpress.XtraEditors.PanelControl panelControl3;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlGroup EmailSettingscontrolGroup;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlGroup EventParametersControlGroup;
		private DevExpress.XtraEditors.SimpleButton SendTestMailBtn;
		private DevExpress.XtraEditors.TextEdit EmailToTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit EmailFromTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.TextEdit SMTPServertextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.GroupControl EventTypeGroupControl;
		private DevExpress.XtraEditors.CheckEdit ErrorCheckEdit;
		private DevExpress.XtraEditors.CheckEdit WarningCheckEdit;
		private DevExpress.XtraEditors.CheckEdit InformationCheckEdit;
		private DevExpress.XtraEditors.GroupControl EventCategoryGroupControl;
		private DevExpress.XtraEditors.CheckEdit SpaceReclamationCheckEdit;
		private DevExpress.XtraEditors.CheckEdit SnapVaultCheckEdit;
		private DevExpress.XtraEditors.CheckEdit VSSSupportCheckEdit;
		private DevExpress.XtraEditors.CheckEdit iSCSIFabricCheckEdit;
		private DevExpress.XtraEditors.CheckEdit QueuedSnapShotCheckEdit;
		private DevExpress.XtraEditors.CheckEdit SpaceReservationCheckEdit;
		private DevExpress.XtraEditors.CheckEdit SnapshotCheckEdit;
		private DevExpress.XtraEditors.CheckEdit VirtualDiskCheckEdit;
		private DevExpress.XtraEditors.CheckEdit LockManagerCheckEdit;
		private DevExpress.XtraEditors.CheckEdit SnapMirrorCheckEdit;
		private DevExpress.XtraEditors.CheckEdit ServiceExecutionCheckEdit;
		private DevExpress.XtraEditors.CheckEdit GenericCheckEdit;
		private LabelControl labelControl4;
		/// <summary>
		/// Shows validation messages beside the SMTP server, From and To boxes; SaveToRegistry
		/// clears all three before it validates again.
		/// </summary>
		private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider ErrorProvider;
		/// <summary>
		/// Builds the controls, decorates them, then loads the current settings from the service
		/// through the given server.
		/// </summary>
		public NotificationSettings(SDManagedInterfaces.SnapDriveServer svr)
		{
			// Any failure here (bitmap lookup, client creation or the fetch) shows a message box
			// and leaves the form with its designer defaults; if the fetch throws,
			// SetNotificationInfo never runs.
			try
			{
				server = svr;
				// Must come first: the bitmap, caption and SetNotificationInfo steps all touch
				// controls that this call creates.
				InitializeComponent();
				// Pure white pixels in the two resource bitmaps are made transparent before they
				// replace the designer images.
				Color transparentColor = Color.FromArgb(255, 255, 255);
				Bitmap mybitmap;
				mybitmap=SDResourceAccessor.GetBitmap("event_parameters");
				mybitmap.MakeTransparent(transparentColor);
				EventParametersControlGroup.CaptionImage = mybitmap;
				mybitmap=SDResourceAccessor.GetBitmap("sendemail");
				mybitmap.MakeTransparent(transparentColor);
				SendTestMailBtn.Image = mybitmap;
				// The '&' makes 'a' the access key for this check box.
				AutoSupportCheckEdit.Properties.Caption="Use storage system &autosupport";
				LUNProvisioningServiceClient lunProvisioningClient = LUNProvisioningClientFactory.CreateInstance(server);
				// get the Notification info for the service.
				lunProvisioningClient.channel.GetNotificationInfo(out vdNotificationInfo);
				// Runs only after the fetch returns, so a null record here means the service
				// filled nothing in.
				SetNotificationInfo();
			}
			catch(Exception ex)
			{
				SDExceptionHandler sdException = new SDExceptionHandler(ex);
				XtraMessageBox.Show(ex.Message,
					GlobalConstants.SnapDriveCaption,
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
				return;
			} // catch
		}
		/// <summary>
		/// Copies every flag of the record into its check box. The three text boxes are overwritten
		/// only when the record's string is non-null and non-empty, so an empty value keeps the
		/// designer's empty text.
		/// </summary>
		private void SetNotificationInfo()
		{
			if(vdNotificationInfo != null)
			{
				if( vdNotificationInfo.wszSMTPSever != null  &&
					vdNotificationInfo.wszSMTPSever.Length>0)
				{
					SMTPServertextEdit.Text =vdNotificationInfo.wszSMTPSever;
				}
				if( vdNotificationInfo.wszFrom != null  &&
					vdNotificationInfo.wszFrom.Length>0)
				{
					EmailFromTextEdit.Text=vdNotificationInfo.wszFrom;
				}
				if( vdNotificationInfo.wszTo != null  &&
					vdNotificationInfo.wszTo.Length>0)
				{
					EmailToTextEdit.Text =vdNotificationInfo.wszTo;
				}
				//Email notification
				EmailNotificationCheckBox.Checked= vdNotificationInfo.bSend ;
				// Called directly because the CheckedChanged handler runs only when the value
				// changes; if the box was already in the loaded state, the groups would otherwise
				// keep their default enabled state.
				EnableSmtpCtrl(vdNotificationInfo.bSend);
				//auto support option
				AutoSupportCheckEdit.Checked = vdNotificationInfo.bAutoSupport;
				GenericCheckEdit.Checked = vdNotificationInfo.bGenericEventCategory;
				ServiceExecutionCheckEdit.Checked = vdNotificationInfo.bServiceExecutionStatusCategory;
				SnapMirrorCheckEdit.Checked = vdNotificationInfo.bSnapMirrorEventCategory;
				VSSSupportCheckEdit.Checked = vdNotificationInfo.bVSSSupportEventCategory;
				LockManagerCheckEdit.Checked = vdNotificationInfo.bLockManagerEventCategory;
				VirtualDiskCheckEdit.Checked = vdNotificationInfo.bVirtualDiskEventCategory;
				SnapshotCheckEdit.Checked = vdNotificationInfo.bSnapshotEventCategory;
				SnapVaultCheckEdit.Checked = vdNotificationInfo.bSnapVaultEventCategory;
				SpaceReservationCheckEdit.Checked = vdNotificationInfo.bSpaceResMonitorEventCategory;
				QueuedSnapShotCheckEdit.Checked = vdNotificationInfo.bQueuedSnapshotEventCategory;
				iSCSIFabricCheckEdit.Checked = vdNotificationInfo.biSCSIFabricEventCategory;
				SpaceReclamationCheckEdit.Checked = vdNotificationInfo.bSpaceReclamationEventCategory;

				InformationCheckEdit.Checked = vdNotificationInfo.bInfoMessages;
				ErrorCheckEdit.Checked = vdNotificationInfo.bErrorMessages;
				WarningCheckEdit.Checked = vdNotificationInfo.bWarningMessages;
			}
			else
			{
				//Email notification
				EmailNotificationCheckBox.Checked= false;
				// Disables the email and event groups explicitly for the same reason as in the
				// branch above.
				EnableSmtpCtrl(false);
				AutoSupportCheckEdit.Checked =false;
				GenericCheckEdit.Checked = false;
				ServiceExecutionCheckEdit.Checked = false;
				SnapMirrorCheckEdit.Checked = false;
				VSSSupportCheckEdit.Checked =false;
				LockManagerCheckEdit.Checked = false;
				VirtualDiskCheckEdit.Checked = false;
				SnapshotCheckEdit.Checked = false;
				SnapVaultCheckEdit.Checked = false;
				SpaceReservationCheckEdit.Checked = false;
				QueuedSnapShotCheckEdit.Checked = false;
				iSCSIFabricCheckEdit.Checked = false;
				SpaceReclamationCheckEdit.Checked = false;

				InformationCheckEdit.Checked = false;
				ErrorCheckEdit.Checked = false;
				WarningCheckEdit.Checked = false;
			}
		}

		
		/// <summary>
		/// Enables or disables both layout groups and both group controls inside them, so every
		/// address field and event option follows the email check box.
		/// </summary>
		private void EnableSmtpCtrl(bool bEnable)
		{
			EmailSettingscontrolGroup.Enabled= bEnable;
			EventParametersControlGroup.Enabled = bEnable;
			EventCategoryGroupControl.Enabled = bEnable;
			EventTypeGroupControl.Enabled = bEnable;
		}
		/// <summary>
		/// An empty server name is an error only when bSend is true. With bSend true and empty
		/// text, the method throws into its own catch, sets a critical error icon, focuses the box
		/// and returns false. With bSend false, or with any non-empty text, it clears the error and
		/// returns true. Whitespace-only text passes, because only Length is checked.
		/// </summary>
		private bool ValidateSMTPServerName(bool bSend)
		{
			bool bReturn = true;
			try
			{
				if(SMTPServertextEdit.Text .Length==0)
				{
					if(bSend)
					{
						SMTPServertextEdit.Focus();
						throw new Exception(SDResourceAccessor.GetString(MessageConstants.IDS_DLG_ERR_NOTIFY_SMTP));
					}
				}
				ErrorProvider.SetError(SMTPServertextEdit, "");
			}
			catch(Exception ex)
			{
				SDExceptionHandler sdException = new SDExceptionHandler(ex);				
				// SDExceptionHandler supplies the message shown beside the box, taken from the
				// exception thrown above.
				ErrorProvider.SetError(SMTPServertextEdit, sdException.sdResult._message,DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
				bReturn = false;
				SMTPServertextEdit.Focus();
			};
			return bReturn;
		}
		private void EmailNotificationCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			EnableSmtpCtrl(EmailNotificationCheckBox.Checked);
		}
		/// <summary>
		/// Sends the controls' settings to the service through channel.SetNotificationInfo and
		/// passes bTest through unchanged. Returns false on a validation failure, a service failure
		/// or any other exception, and true only when the call succeeds.
		/// </summary>
		private bool SaveToRegistry(bool bTest)
		{
			
			// Saved here and restored in the finally block, so the wait cursor set before the
			// service call never outlives this method.
			Cursor cur =  Cursor.Current;
			string serverName = "";
			// get fom email address
			string from = "";
			string to = "";
			bool bSend = false;
			bool bReturn = true;

			// Old error icons are cleared first so a field the user has corrected does not keep
			// its mark.
			ErrorProvider.SetError(EmailFromTextEdit, "");
			EmailFromTextEdit.Refresh();

			ErrorProvider.SetError(EmailToTextEdit, "");
			EmailToTextEdit.Refresh();

			ErrorProvider.SetError(SMTPServertextEdit,"");
			SMTPServertextEdit.Refresh();
			
			try
			{
				if(EmailNotificationCheckBox.Checked )
				{
					bSend=true;
				}

				// Checks run in the order SMTP server, From, To; the first failure returns at once
				// with that field focused. When email is disabled, none of the three is checked
				// and whatever text they hold is sent as is.
				if(ValidateSMTPServerName(bSend) == false)
				{
					return false;
				}
				serverName = SMTPServertextEdit.Text;

				string errorMessage;
				// get fom email address
				if (bSend && !this.ValidEmailAddress(EmailFromTextEdit.Text,out errorMessage))
				{
					EmailFromTextEdit.Focus();
					ErrorProvider.SetError(EmailFromTextEdit, errorMessage);
					return false;
				}
				from = EmailFromTextEdit.Text;
				if (bSend && !this.ValidEmailAddress(this.EmailToTextEdit.Text,out errorMessage))
				{
					EmailToTextEdit.Focus();
					ErrorProvider.SetError(EmailToTextEdit, errorMessage);
					return false;
				}
				// The remaining flags are read straight from their check boxes; every flag is sent
				// whether email is enabled or not.
				to = EmailToTextEdit.Text;
				//auto support
				bool bAutoSupport = false;
				if(AutoSupportCheckEdit.Checked)
				{
					bAutoSupport = true;
				}
				bool bError = false;
				if(ErrorCheckEdit.Checked )
				{
					bError = true;
				}
				bool bWarning = false;
				if(WarningCheckEdit.Checked )
				{
					bWarning = true;
				}
				bool bInformation = false;
				if(InformationCheckEdit.Checked )
				{
					bInformation = true;
				}
				// new category options
				bool bGeneric = false;
				if(GenericCheckEdit.Checked )
				{
					bGeneric = true;
				}
				bool bServiceExecution = false;
				if(ServiceExecutionCheckEdit.Checked )
				{
					bServiceExecution = true;
				}
				bool bLockManager = false;
				if(LockManagerCheckEdit.Checked )
				{
					bLockManager = true;
				}
				bool bSRM = false;
				if(SpaceReservationCheckEdit.Checked )
				{
					bSRM = true;
				}
				bool bSnapshot = false;
				if(SnapshotCheckEdit.Checked )
				{
					bSnapshot = true;
				}
				bool bVirtualDisk = false;
				if(VirtualDiskCheckEdit.Checked )
				{
					bVirtualDisk = true;
				}
				bool bQueuedSnapshot = false;
				if(QueuedSnapShotCheckEdit.Checked )
				{
					bQueuedSnapshot = true;
				}
				bool bSnapMirror = false;
				if(SnapMirrorCheckEdit.Checked )
				{
					bSnapMirror = true;
				}
				bool biSCSIFabric = false;
				if(iSCSIFabricCheckEdit.Checked )
				{
					biSCSIFabric = true;
				}
				bool bVSSSupport = false;
				if(VSSSupportCheckEdit.Checked )
				{
					bVSSSupport = true;
				}
				bool bSnapVault = false;
				if(SnapVaultCheckEdit.Checked )
				{
					bSnapVault = true;
				}
				bool bSpaceReclamation = false;
				if(SpaceReclamationCheckEdit.Checked )
				{
					bSpaceReclamation = true;
				}
				// create a new set of info.
				vdNotificationInfo = new VDNotificationInfo();
				//else it will override the old set of info, hence
				// use the new set.
				vdNotificationInfo.wszSMTPSever= serverName;
				// From this point the field holds the new record even if the service call below
				// fails.
				vdNotificationInfo.wszFrom = from;
				vdNotificationInfo.wszTo = to;
				vdNotificationInfo.bAutoSupport = bAutoSupport;
				vdNotificationInfo.bErrorMessages = bError;
				vdNotificationInfo.bWarningMessages = bWarning;
				vdNotificationInfo.bInfoMessages  = bInformation;
				vdNotificationInfo.bSend = bSend;
				vdNotificationInfo.bServiceExecutionStatusCategory =bServiceExecution;
				vdNotificationInfo.bGenericEventCategory =bGeneric;
				vdNotificationInfo.bLockManagerEventCategory =bLockManager;
				vdNotificationInfo.bSpaceResMonitorEventCategory = bSRM;
				vdNotificationInfo.bSnapshotEventCategory = bSnapshot;
				vdNotificationInfo.bVirtualDiskEventCategory = bVirtualDisk;
				vdNotificationInfo.bQueuedSnapshotEventCategory = bQueuedSnapshot;
				vdNotificationInfo.bSnapMirrorEventCategory = bSnapMirror;
				vdNotificationInfo.biSCSIFabricEventCategory = biSCSIFabric;
				vdNotificationInfo.bVSSSupportEventCategory = bVSSSupport;
				vdNotificationInfo.bSnapVaultEventCategory = bSnapVault;
				vdNotificationInfo.bSpaceReclamationEventCategory = bSpaceReclamation;

				SDExceptionHandler sdException;
				// Inner handler separates service-call failures from the outer catch, so they get
				// a message that names the operation.
				try
				{
					Cursor.Current = Cursors.WaitCursor;
					LUNProvisioningClientFactory.CreateInstance(server).channel.SetNotificationInfo(vdNotificationInfo, bTest);
				}
				catch(Exception ex)
				{
					sdException = new SDExceptionHandler(ex);
					// The test flag picks the message ID: the test-mail failure text for Send Test
					// Email, the setup failure text for OK.
					if(bTest)
					{
						XtraMessageBox.Show(MessageConstructor.ConstructErrorString(MessageConstants.IDS_DLG_ERR_NOTIFY_TEST,
							sdException.sdResult._message),
							GlobalConstants.SnapDriveCaption,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					else
					{
						XtraMessageBox.Show(MessageConstructor.ConstructErrorString(MessageConstants.IDS_DLG_ERR_NOTIFY_SETUP, 	sdException.sdResult._message),
							GlobalConstants.SnapDriveCaption,
							MessageBoxButtons.OK,
							MessageBoxIcon.Error);
					}
					// The finally block still restores the cursor on this early return.
					return false;
				} // catch
			} // try
			catch(Exception ex)
			{
				// Reached for exceptions outside the service call, such as ones raised while
				// reading controls; the form shows the raw message.
				XtraMessageBox.Show(ex.Message, GlobalConstants.SnapDriveCaption,MessageBoxButtons.OK,MessageBoxIcon.Error);
				bReturn = false;
			} // catch
			finally
			{
				Cursor.Current = cur;
			}
			return bReturn;
		}
		public bool ValidEmailAddress(string emailAddress, out string errorMessage)
		{
			if (emailAddress.Length == 0)
			{
				errorMessage = "e-mail address is required.";
				return false;
			}
			if (emailAddress.IndexOf("@") > -1)
			{
				// The search starts at the '@' itself, which is never a '.', so any dot found
				// after it gives an index greater than the '@' position.
				if (emailAddress.IndexOf(".", emailAddress.IndexOf("@")) > emailAddress.IndexOf("@"))
				{
					errorMessage = "";
					return true;
				}
			}
			errorMessage = "e-mail address must be valid e-mail address format.\n" + "For example 'someone@example.com' ";
			return false;
		}

		/// <summary>
		/// Sends the settings with the test flag set; the success message appears only if
		/// SaveToRegistry returned true.
		/// </summary>
		private void SendTestMailBtn_Click(object sender, System.EventArgs e)
		{
			if (!SaveToRegistry(true))
			{
				return;
			}
			String message=SDResourceAccessor.GetString(MessageConstants.IDS_DLG_TESTMAIL_OK);
			XtraMessageBox.Show(message, this.Text,MessageBoxButtons.OK,MessageBoxIcon.Information);
		}

		private void AutoSupportCheckEdit_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// GoButton's DialogResult is OK, so the form closes after a successful save. On failure
		/// the result is reset to None so the dialog stays open for the user to correct the fields.
		/// </summary>
		private void GoButton_Click(object sender, System.EventArgs e)
		{
			
			if (SaveToRegistry(false)) 
			{
				return;
			}
			DialogResult = DialogResult.None;
		}

		private void labelControl4_Click(object sender, EventArgs e)
		{
		
		}

		/// <summary>
		/// This button is captioned Help and opens the notification help topic. Because the form's
		/// AcceptButton is this button, pressing Enter opens help rather than saving.
		/// </summary>
		private void ApplyBtn_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this,HelpConstants.GetHelpPathName(),HelpNavigator.Topic,HelpConstants.IDS_NOTIFICATION_VLD_TOPIC);
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds the ErrorProvider, so disposing it releases that provider too.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NotificationSettings));
			this.navBarGroup4 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroup3 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroup1 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroup5 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroup6 = new DevExpress.XtraNavBar.NavBarGroup();
			this.navBarGroupControlContainer4 = new DevExpress.XtraNavBar.NavBarGroupControlContainer();
			this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit10 = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit11 = new DevExpress.XtraEditors.CheckEdit();
			this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.AutoSupportCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.EmailNotificationCheckBox = new DevExpress.XtraEditors.CheckEdit();
			this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
			this.ApplyBtn = new DevExpress.XtraEditors.SimpleButton();
			this.GoButton = new DevExpress.XtraEditors.SimpleButton();
			this.CancelBtn = new DevExpress.XtraEditors.SimpleButton();
			this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.EmailSettingscontrolGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
			this.SendTestMailBtn = new DevExpress.XtraEditors.SimpleButton();
			this.EmailToTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.EmailFromTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.SMTPServertextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.EventParametersControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
			this.EventTypeGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.ErrorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.WarningCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.InformationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.EventCategoryGroupControl = new DevExpress.XtraEditors.GroupControl();
			this.SpaceReclamationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.SnapVaultCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.VSSSupportCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.iSCSIFabricCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.QueuedSnapShotCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.SpaceReservationCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.SnapshotCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.VirtualDiskCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.LockManagerCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.SnapMirrorCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.ServiceExecutionCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.GenericCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.ErrorProvider = new DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider(this.components);
			this.navBarGroupControlContainer4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
			this.panelControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.AutoSupportCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EmailNotificationCheckBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
			this.panelControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EmailSettingscontrolGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
			this.panelControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EmailToTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EmailFromTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTPServertextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EventParametersControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
			this.panelControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.EventTypeGroupControl)).BeginInit();
			this.EventTypeGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ErrorCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WarningCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.InformationCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EventCategoryGroupControl)).BeginInit();
			this.EventCategoryGroupControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.SpaceReclamationCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapVaultCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VSSSupportCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.iSCSIFabricCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.QueuedSnapShotCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SpaceReservationCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapshotCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.VirtualDiskCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LockManagerCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapMirrorCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ServiceExecutionCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.GenericCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// navBarGroup4
			// 
			this.navBarGroup4.Caption = "";
			this.navBarGroup4.Expanded = true;
			this.navBarGroup4.GroupClientHeight = 123;
			this.navBarGroup4.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup4.Name = "navBarGroup4";
			// 
			// navBarGroup3
			// 
			this.navBarGroup3.Caption = "Event Type";
			this.navBarGroup3.Expanded = true;
			this.navBarGroup3.GroupClientHeight = 122;
			this.navBarGroup3.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup3.Name = "navBarGroup3";
			// 
			// navBarGroup1
			// 
			this.navBarGroup1.Caption = "";
			this.navBarGroup1.Expanded = true;
			this.navBarGroup1.GroupClientHeight = 123;
			this.navBarGroup1.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup1.Name = "navBarGroup1";
			// 
			// navBarGroup5
			// 
			this.navBarGroup5.Caption = "Event Type";
			this.navBarGroup5.Expanded = true;
			this.navBarGroup5.GroupClientHeight = 122;
			this.navBarGroup5.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup5.Name = "navBarGroup5";
			// 
			// navBarGroup6
			// 
			this.navBarGroup6.Caption = "";
			this.navBarGroup6.ControlContainer = this.navBarGroupControlContainer4;
			this.navBarGroup6.Expanded = true;
			this.navBarGroup6.GroupClientHeight = 114;
			this.navBarGroup6.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.ControlContainer;
			this.navBarGroup6.Name = "navBarGroup6";
			// 
			// navBarGroupControlContainer4
			// 
			this.navBarGroupControlContainer4.Controls.Add(this.checkEdit9);
			this.navBarGroupControlContainer4.Controls.Add(this.checkEdit8);
			this.navBarGroupControlContainer4.Controls.Add(this.checkEdit7);
			this.navBarGroupControlContainer4.Controls.Add(this.checkEdit3);
			this.navBarGroupControlContainer4.Controls.Add(this.checkEdit10);
			this.navBarGroupControlContainer4.Controls.Add(this.checkEdit11);
			this.navBarGroupControlContainer4.Name = "navBarGroupControlContainer4";
			this.navBarGroupControlContainer4.Size = new System.Drawing.Size(394, 111);
			this.navBarGroupControlContainer4.TabIndex = 0;
			// 
			// checkEdit9
			// 
			this.checkEdit9.Location = new System.Drawing.Point(102, 65);
			this.checkEdit9.Name = "checkEdit9";
			this.checkEdit9.Properties.Caption = "SnapShot";
			this.checkEdit9.Size = new System.Drawing.Size(97, 18);
			this.checkEdit9.TabIndex = 5;
			// 
			// checkEdit8
			// 
			this.checkEdit8.Location = new System.Drawing.Point(102, 34);
			this.checkEdit8.Name = "checkEdit8";
			this.checkEdit8.Properties.Caption = "LUN";
			this.checkEdit8.Size = new System.Drawing.Size(97, 18);
			this.checkEdit8.TabIndex = 4;
			// 
			// checkEdit7
			// 
			this.checkEdit7.Location = new System.Drawing.Point(102, 7);
			this.checkEdit7.Name = "checkEdit7";
			this.checkEdit7.Properties.Caption = "Lock Manager";
			this.checkEdit7.Size = new System.Drawing.Size(97, 18);
			this.checkEdit7.TabIndex = 3;
			// 
			// checkEdit3
			// 
			this.checkEdit3.Location = new System.Drawing.Point(12, 66);
			this.checkEdit3.Name = "checkEdit3";
			this.checkEdit3.Properties.Caption = "SnapMirror";
			this.checkEdit3.Size = new System.Drawing.Size(75, 18);
			this.checkEdit3.TabIndex = 2;
			// 
			// checkEdit10
			// 
			this.checkEdit10.Location = new System.Drawing.Point(12, 34);
			this.checkEdit10.Name = "checkEdit10";
			this.checkEdit10.Properties.Caption = "Service execution status";
			this.checkEdit10.Size = new System.Drawing.Size(75, 18);
			this.checkEdit10.TabIndex = 1;
			// 
			// checkEdit11
			// 
			this.checkEdit11.Location = new System.Drawing.Point(12, 7);
			this.checkEdit11.Name = "checkEdit11";
			this.checkEdit11.Properties.Caption = "Generic";
			this.checkEdit11.Size = new System.Drawing.Size(75, 18);
			this.checkEdit11.TabIndex = 0;
			// 
			// panelControl1
			// 
			this.panelControl1.Controls.Add(this.labelControl4);
			this.panelControl1.Controls.Add(this.AutoSupportCheckEdit);
			this.panelControl1.Controls.Add(this.EmailNotificationCheckBox);
			this.panelControl1.Location = new System.Drawing.Point(7, 7);
			this.panelControl1.Name = "panelControl1";
			this.panelControl1.Size = new System.Drawing.Size(487, 65);
			this.panelControl1.TabIndex = 0;
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl4.Appearance.Options.UseFont = true;
			this.labelControl4.Location = new System.Drawing.Point(21, 24);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(261, 13);
			this.labelControl4.TabIndex = 1;
			this.labelControl4.Text = "(Autosupport must be enabled on the storage system)";
			// 
			// AutoSupportCheckEdit
			// 
			this.AutoSupportCheckEdit.Location = new System.Drawing.Point(20, 3);
			this.AutoSupportCheckEdit.Name = "AutoSupportCheckEdit";
			this.AutoSupportCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.AutoSupportCheckEdit.Properties.Appearance.Options.UseFont = true;
			this.AutoSupportCheckEdit.Properties.Caption = "Use storage system &autosupport";
			this.AutoSupportCheckEdit.Size = new System.Drawing.Size(390, 18);
			this.AutoSupportCheckEdit.TabIndex = 0;
			this.AutoSupportCheckEdit.CheckedChanged += new System.EventHandler(this.AutoSupportCheckEdit_CheckedChanged);
			// 
			// EmailNotificationCheckBox
			// 
			this.EmailNotificationCheckBox.Location = new System.Drawing.Point(20, 39);
			this.EmailNotificationCheckBox.Name = "EmailNotificationCheckBox";
			this.EmailNotificationCheckBox.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EmailNotificationCheckBox.Properties.Appearance.Options.UseFont = true;
			this.EmailNotificationCheckBox.Properties.Caption = "&Enable SnapDrive email notification";
			this.EmailNotificationCheckBox.Size = new System.Drawing.Size(302, 18);
			this.EmailNotificationCheckBox.TabIndex = 2;
			this.EmailNotificationCheckBox.CheckedChanged += new System.EventHandler(this.EmailNotificationCheckBox_CheckedChanged);
			// 
			// panelControl2
			// 
			this.panelControl2.Controls.Add(this.ApplyBtn);
			this.panelControl2.Controls.Add(this.GoButton);
			this.panelControl2.Controls.Add(this.CancelBtn);
			this.panelControl2.Location = new System.Drawing.Point(7, 436);
			this.panelControl2.Name = "panelControl2";
			this.panelControl2.Size = new System.Drawing.Size(487, 34);
			this.panelControl2.TabIndex = 2;
			// 
			// ApplyBtn
			// 
			this.ApplyBtn.Location = new System.Drawing.Point(398, 6);
			this.ApplyBtn.Name = "ApplyBtn";
			this.ApplyBtn.Size = new System.Drawing.Size(75, 23);
			this.ApplyBtn.TabIndex = 2;
			this.ApplyBtn.Text = "Help";
			this.ApplyBtn.Click += new System.EventHandler(this.ApplyBtn_Click);
			// 
			// GoButton
			// 
			this.GoButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.GoButton.Location = new System.Drawing.Point(223, 6);
			this.GoButton.Name = "GoButton";
			this.GoButton.Size = new System.Drawing.Size(75, 23);
			this.GoButton.TabIndex = 0;
			this.GoButton.Text = "OK";
			this.GoButton.Click += new System.EventHandler(this.GoButton_Click);
			// 
			// CancelBtn
			// 
			this.CancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.CancelBtn.Location = new System.Drawing.Point(310, 6);
			this.CancelBtn.Name = "CancelBtn";
			this.CancelBtn.Size = new System.Drawing.Size(75, 23);
			this.CancelBtn.TabIndex = 1;
			this.CancelBtn.Text = "Cancel";
			// 
			// layoutControlGroup1
			// 
			this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
			this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem2,
            this.EmailSettingscontrolGroup,
            this.EventParametersControlGroup});
			this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlGroup1.Name = "layoutControlGroup1";
			this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Size = new System.Drawing.Size(500, 476);
			this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlGroup1.Text = "layoutControlGroup1";
			this.layoutControlGroup1.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.panelControl2;
			this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
			this.layoutControlItem3.Location = new System.Drawing.Point(0, 429);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem3.Size = new System.Drawing.Size(498, 45);
			this.layoutControlItem3.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem3.Text = "layoutControlItem3";
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextToControlDistance = 0;
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.panelControl1;
			this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem2.Size = new System.Drawing.Size(498, 76);
			this.layoutControlItem2.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem2.Text = "layoutControlItem2";
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextToControlDistance = 0;
			this.layoutControlItem2.TextVisible = false;
			// 
			// EmailSettingscontrolGroup
			// 
			this.EmailSettingscontrolGroup.CaptionImage = ((System.Drawing.Image)(resources.GetObject("EmailSettingscontrolGroup.CaptionImage")));
			this.EmailSettingscontrolGroup.CustomizationFormText = "Email Settings";
			this.EmailSettingscontrolGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			this.EmailSettingscontrolGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
			this.EmailSettingscontrolGroup.Location = new System.Drawing.Point(0, 76);
			this.EmailSettingscontrolGroup.Name = "EmailSettingscontrolGroup";
			this.EmailSettingscontrolGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.EmailSettingscontrolGroup.Size = new System.Drawing.Size(498, 139);
			this.EmailSettingscontrolGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.EmailSettingscontrolGroup.Text = "Email Settings";
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.panelControl3;
			this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem1.Size = new System.Drawing.Size(492, 112);
			this.layoutControlItem1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem1.Text = "layoutControlItem1";
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextToControlDistance = 0;
			this.layoutControlItem1.TextVisible = false;
			// 
			// panelControl3
			// 
			this.panelControl3.Controls.Add(this.SendTestMailBtn);
			this.panelControl3.Controls.Add(this.EmailToTextEdit);
			this.panelControl3.Controls.Add(this.labelControl3);
			this.panelControl3.Controls.Add(this.EmailFromTextEdit);
			this.panelControl3.Controls.Add(this.labelControl2);
			this.panelControl3.Controls.Add(this.SMTPServertextEdit);
			this.panelControl3.Controls.Add(this.labelControl1);
			this.panelControl3.Location = new System.Drawing.Point(10, 107);
			this.panelControl3.Name = "panelControl3";
			this.panelControl3.Size = new System.Drawing.Size(481, 101);
			this.panelControl3.TabIndex = 1;
			// 
			// SendTestMailBtn
			// 
			this.SendTestMailBtn.Image = ((System.Drawing.Image)(resources.GetObject("SendTestMailBtn.Image")));
			this.SendTestMailBtn.Location = new System.Drawing.Point(352, 73);
			this.SendTestMailBtn.Name = "SendTestMailBtn";
			this.SendTestMailBtn.Size = new System.Drawing.Size(122, 23);
			this.SendTestMailBtn.TabIndex = 6;
			this.SendTestMailBtn.Text = "Send Test &Email";
			this.SendTestMailBtn.Click += new System.EventHandler(this.SendTestMailBtn_Click);
			// 
			// EmailToTextEdit
			// 
			this.EmailToTextEdit.Location = new System.Drawing.Point(119, 75);
			this.EmailToTextEdit.Name = "EmailToTextEdit";
			this.EmailToTextEdit.Size = new System.Drawing.Size(150, 20);
			this.EmailToTextEdit.TabIndex = 5;
			// 
			// labelControl3
			// 
			this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl3.Appearance.Options.UseFont = true;
			this.labelControl3.Location = new System.Drawing.Point(31, 77);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(16, 13);
			this.labelControl3.TabIndex = 4;
			this.labelControl3.Text = "&To:";
			// 
			// EmailFromTextEdit
			// 
			this.EmailFromTextEdit.Location = new System.Drawing.Point(119, 42);
			this.EmailFromTextEdit.Name = "EmailFromTextEdit";
			this.EmailFromTextEdit.Size = new System.Drawing.Size(150, 20);
			this.EmailFromTextEdit.TabIndex = 3;
			// 
			// labelControl2
			// 
			this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl2.Appearance.Options.UseFont = true;
			this.labelControl2.Location = new System.Drawing.Point(31, 44);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(28, 13);
			this.labelControl2.TabIndex = 2;
			this.labelControl2.Text = "&From:";
			// 
			// SMTPServertextEdit
			// 
			this.SMTPServertextEdit.Location = new System.Drawing.Point(119, 10);
			this.SMTPServertextEdit.Name = "SMTPServertextEdit";
			this.SMTPServertextEdit.Size = new System.Drawing.Size(150, 20);
			this.SMTPServertextEdit.TabIndex = 1;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Location = new System.Drawing.Point(31, 14);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(67, 13);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "SMTP ser&ver: ";
			// 
			// EventParametersControlGroup
			// 
			this.EventParametersControlGroup.CaptionImage = ((System.Drawing.Image)(resources.GetObject("EventParametersControlGroup.CaptionImage")));
			this.EventParametersControlGroup.CustomizationFormText = "Event parameters";
			this.EventParametersControlGroup.ExpandButtonLocation = DevExpress.Utils.GroupElementLocation.AfterText;
			this.EventParametersControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
			this.EventParametersControlGroup.Location = new System.Drawing.Point(0, 215);
			this.EventParametersControlGroup.Name = "EventParametersControlGroup";
			this.EventParametersControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.EventParametersControlGroup.Size = new System.Drawing.Size(498, 214);
			this.EventParametersControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
			this.EventParametersControlGroup.Text = "Event Parameters";
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.panelControl4;
			this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this.layoutControlItem4.Size = new System.Drawing.Size(492, 185);
			this.layoutControlItem4.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this.layoutControlItem4.Text = "layoutControlItem4";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem4.TextToControlDistance = 0;
			this.layoutControlItem4.TextVisible = false;
			// 
			// panelControl4
			// 
			this.panelControl4.Controls.Add(this.EventTypeGroupControl);
			this.panelControl4.Controls.Add(this.EventCategoryGroupControl);
			this.panelControl4.Location = new System.Drawing.Point(10, 248);
			this.panelControl4.Name = "panelControl4";
			this.panelControl4.Size = new System.Drawing.Size(481, 174);
			this.panelControl4.TabIndex = 8;
			// 
			// EventTypeGroupControl
			// 
			this.EventTypeGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EventTypeGroupControl.AppearanceCaption.Options.UseFont = true;
			this.EventTypeGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.EventTypeGroupControl.Controls.Add(this.ErrorCheckEdit);
			this.EventTypeGroupControl.Controls.Add(this.WarningCheckEdit);
			this.EventTypeGroupControl.Controls.Add(this.InformationCheckEdit);
			this.EventTypeGroupControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.EventTypeGroupControl.Location = new System.Drawing.Point(2, 119);
			this.EventTypeGroupControl.Name = "EventTypeGroupControl";
			this.EventTypeGroupControl.Size = new System.Drawing.Size(477, 53);
			this.EventTypeGroupControl.TabIndex = 1;
			this.EventTypeGroupControl.Text = "Event Type";
			// 
			// ErrorCheckEdit
			// 
			this.ErrorCheckEdit.Location = new System.Drawing.Point(123, 28);
			this.ErrorCheckEdit.Name = "ErrorCheckEdit";
			this.ErrorCheckEdit.Properties.Caption = "Error";
			this.ErrorCheckEdit.Size = new System.Drawing.Size(55, 18);
			this.ErrorCheckEdit.TabIndex = 1;
			// 
			// WarningCheckEdit
			// 
			this.WarningCheckEdit.Location = new System.Drawing.Point(198, 28);
			this.WarningCheckEdit.Name = "WarningCheckEdit";
			this.WarningCheckEdit.Properties.Caption = "Warning";
			this.WarningCheckEdit.Size = new System.Drawing.Size(75, 18);
			this.WarningCheckEdit.TabIndex = 2;
			// 
			// InformationCheckEdit
			// 
			this.InformationCheckEdit.Location = new System.Drawing.Point(19, 28);
			this.InformationCheckEdit.Name = "InformationCheckEdit";
			this.InformationCheckEdit.Properties.Caption = "Information";
			this.InformationCheckEdit.Size = new System.Drawing.Size(98, 18);
			this.InformationCheckEdit.TabIndex = 0;
			// 
			// EventCategoryGroupControl
			// 
			this.EventCategoryGroupControl.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.EventCategoryGroupControl.AppearanceCaption.Options.UseFont = true;
			this.EventCategoryGroupControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
			this.EventCategoryGroupControl.Controls.Add(this.SpaceReclamationCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.SnapVaultCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.VSSSupportCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.iSCSIFabricCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.QueuedSnapShotCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.SpaceReservationCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.SnapshotCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.VirtualDiskCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.LockManagerCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.SnapMirrorCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.ServiceExecutionCheckEdit);
			this.EventCategoryGroupControl.Controls.Add(this.GenericCheckEdit);
			this.EventCategoryGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
			this.EventCategoryGroupControl.Location = new System.Drawing.Point(2, 2);
			this.EventCategoryGroupControl.Name = "EventCategoryGroupControl";
			this.EventCategoryGroupControl.Size = new System.Drawing.Size(477, 117);
			this.EventCategoryGroupControl.TabIndex = 0;
			this.EventCategoryGroupControl.Text = "Event Category";
			// 
			// SpaceReclamationCheckEdit
			// 
			this.SpaceReclamationCheckEdit.Location = new System.Drawing.Point(302, 94);
			this.SpaceReclamationCheckEdit.Name = "SpaceReclamationCheckEdit";
			this.SpaceReclamationCheckEdit.Properties.Caption = "Space Reclamation";
			this.SpaceReclamationCheckEdit.Size = new System.Drawing.Size(159, 18);
			this.SpaceReclamationCheckEdit.TabIndex = 11;
			// 
			// SnapVaultCheckEdit
			// 
			this.SnapVaultCheckEdit.Location = new System.Drawing.Point(181, 92);
			this.SnapVaultCheckEdit.Name = "SnapVaultCheckEdit";
			this.SnapVaultCheckEdit.Properties.Caption = "SnapVault";
			this.SnapVaultCheckEdit.Size = new System.Drawing.Size(97, 18);
			this.SnapVaultCheckEdit.TabIndex = 10;
			// 
			// VSSSupportCheckEdit
			// 
			this.VSSSupportCheckEdit.Location = new System.Drawing.Point(19, 94);
			this.VSSSupportCheckEdit.Name = "VSSSupportCheckEdit";
			this.VSSSupportCheckEdit.Properties.Caption = "VSS support";
			this.VSSSupportCheckEdit.Size = new System.Drawing.Size(159, 18);
			this.VSSSupportCheckEdit.TabIndex = 9;
			// 
			// iSCSIFabricCheckEdit
			// 
			this.iSCSIFabricCheckEdit.Location = new System.Drawing.Point(302, 71);
			this.iSCSIFabricCheckEdit.Name = "iSCSIFabricCheckEdit";
			this.iSCSIFabricCheckEdit.Properties.Caption = "iSCSI Fabric";
			this.iSCSIFabricCheckEdit.Size = new System.Drawing.Size(133, 18);
			this.iSCSIFabricCheckEdit.TabIndex = 8;
			// 
			// QueuedSnapShotCheckEdit
			// 
			this.QueuedSnapShotCheckEdit.Location = new System.Drawing.Point(302, 46);
			this.QueuedSnapShotCheckEdit.Name = "QueuedSnapShotCheckEdit";
			this.QueuedSnapShotCheckEdit.Properties.Caption = "Queued Snapshot";
			this.QueuedSnapShotCheckEdit.Size = new System.Drawing.Size(159, 18);
			this.QueuedSnapShotCheckEdit.TabIndex = 5;
			// 
			// SpaceReservationCheckEdit
			// 
			this.SpaceReservationCheckEdit.Location = new System.Drawing.Point(302, 20);
			this.SpaceReservationCheckEdit.Name = "SpaceReservationCheckEdit";
			this.SpaceReservationCheckEdit.Properties.Caption = "Space Reservation Monitor";
			this.SpaceReservationCheckEdit.Size = new System.Drawing.Size(159, 18);
			this.SpaceReservationCheckEdit.TabIndex = 2;
			// 
			// SnapshotCheckEdit
			// 
			this.SnapshotCheckEdit.Location = new System.Drawing.Point(181, 67);
			this.SnapshotCheckEdit.Name = "SnapshotCheckEdit";
			this.SnapshotCheckEdit.Properties.Caption = "SnapShot";
			this.SnapshotCheckEdit.Size = new System.Drawing.Size(97, 18);
			this.SnapshotCheckEdit.TabIndex = 7;
			// 
			// VirtualDiskCheckEdit
			// 
			this.VirtualDiskCheckEdit.Location = new System.Drawing.Point(181, 44);
			this.VirtualDiskCheckEdit.Name = "VirtualDiskCheckEdit";
			this.VirtualDiskCheckEdit.Properties.Caption = "LUN";
			this.VirtualDiskCheckEdit.Size = new System.Drawing.Size(97, 18);
			this.VirtualDiskCheckEdit.TabIndex = 4;
			// 
			// LockManagerCheckEdit
			// 
			this.LockManagerCheckEdit.Location = new System.Drawing.Point(181, 21);
			this.LockManagerCheckEdit.Name = "LockManagerCheckEdit";
			this.LockManagerCheckEdit.Properties.Caption = "Lock Manager";
			this.LockManagerCheckEdit.Size = new System.Drawing.Size(97, 18);
			this.LockManagerCheckEdit.TabIndex = 1;
			// 
			// SnapMirrorCheckEdit
			// 
			this.SnapMirrorCheckEdit.Location = new System.Drawing.Point(19, 70);
			this.SnapMirrorCheckEdit.Name = "SnapMirrorCheckEdit";
			this.SnapMirrorCheckEdit.Properties.Caption = "SnapMirror";
			this.SnapMirrorCheckEdit.Size = new System.Drawing.Size(75, 18);
			this.SnapMirrorCheckEdit.TabIndex = 6;
			// 
			// ServiceExecutionCheckEdit
			// 
			this.ServiceExecutionCheckEdit.Location = new System.Drawing.Point(19, 45);
			this.ServiceExecutionCheckEdit.Name = "ServiceExecutionCheckEdit";
			this.ServiceExecutionCheckEdit.Properties.Caption = "Service execution status";
			this.ServiceExecutionCheckEdit.Size = new System.Drawing.Size(146, 18);
			this.ServiceExecutionCheckEdit.TabIndex = 3;
			// 
			// GenericCheckEdit
			// 
			this.GenericCheckEdit.Location = new System.Drawing.Point(19, 23);
			this.GenericCheckEdit.Name = "GenericCheckEdit";
			this.GenericCheckEdit.Properties.Caption = "Generic";
			this.GenericCheckEdit.Size = new System.Drawing.Size(75, 18);
			this.GenericCheckEdit.TabIndex = 0;
			// 
			// layoutControl1
			// 
			this.layoutControl1.Controls.Add(this.panelControl2);
			this.layoutControl1.Controls.Add(this.panelControl1);
			this.layoutControl1.Controls.Add(this.panelControl3);
			this.layoutControl1.Controls.Add(this.panelControl4);
			this.layoutControl1.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.OptionsFocus.EnableAutoTabOrder = false;
			this.layoutControl1.Root = this.layoutControlGroup1;
			this.layoutControl1.Size = new System.Drawing.Size(500, 476);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// ErrorProvider
			// 
			this.ErrorProvider.ContainerControl = this;
			// 
			// NotificationSettings
			// 
			this.AcceptButton = this.ApplyBtn;
			this.CancelButton = this.CancelBtn;
			this.ClientSize = new System.Drawing.Size(500, 476);
			this.Controls.Add(this.layoutControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NotificationSettings";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Notification Settings";
			this.navBarGroupControlContainer4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit10.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit11.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
			this.panelControl1.ResumeLayout(false);
			this.panelControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.AutoSupportCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EmailNotificationCheckBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
			this.panelControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EmailSettingscontrolGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
			this.panelControl3.ResumeLayout(false);
			this.panelControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.EmailToTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EmailFromTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SMTPServertextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EventParametersControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
			this.panelControl4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.EventTypeGroupControl)).EndInit();
			this.EventTypeGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ErrorCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WarningCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.InformationCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EventCategoryGroupControl)).EndInit();
			this.EventCategoryGroupControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.SpaceReclamationCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapVaultCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VSSSupportCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.iSCSIFabricCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.QueuedSnapShotCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SpaceReservationCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapshotCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.VirtualDiskCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LockManagerCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SnapMirrorCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ServiceExecutionCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.GenericCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
