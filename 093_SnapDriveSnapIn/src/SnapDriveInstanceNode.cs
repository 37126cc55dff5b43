/*
 * Represents one managed SnapDrive server in the console tree, and builds its actions, view and
 * child nodes once the server answers. The constructor shows the server name with a connecting
 * suffix, starts progress reporting and launches Initialize on a new thread. Initialize queries
 * the server and then adds either the full or the reduced action set. Every method that touches
 * console objects checks InvokeRequired first and, if needed, re-invokes itself on the snap-in
 * thread. The bInitialized flag set by Initialize decides both which action set is added and
 * whether AddChildNodes creates children.
 */
using System;
using System.Windows.Forms;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;
using SDManagedResources;
using DevExpress.XtraEditors;
using DevExpress.LookAndFeel;
namespace SnapDriveSnapIn
{
	//SnapDrive ISCSI Instance Node
	[NodeType(IdString="{D1D4618F-A796-459a-B10D-72D390DE1090}", Description="SnapDrive InstanceNode")]
	public class SnapDriveInstanceNode: SnapDriveGenericNode
	{
		public AsyncStatus m_AsyncStatus;
		/// <summary>
		/// Set once the user confirms the evaluation-license notice with OK, so CheckLicenseInfo
		/// shows that notice no more after an OK on this node.
		/// </summary>
		private bool bCheckedForExpiration = false;
		/// <summary>
		/// Written on the worker thread in Initialize and read by AddChildNodes on the snap-in
		/// thread. It is true only after every step in Initialize's try block completes.
		/// </summary>
		private bool bInitialized = false;
		private SnapDriveDiskRootNode snapDriveDiskRootNode;
		private iSCSIConnectionsNode nodeISCSIManagement;
		/// <summary>
		/// Progress reporter started in the constructor. Initialize advances it through steps 0 to
		/// 2, and PopulateServerData completes it.
		/// </summary>
		public CustomStatus status = new CustomStatus();
		public SnapDriveInstanceNode(SDManagedInterfaces.SnapDriveServer svr):base(svr)
		{
			//Help
			
			string helpTopic = string.Format("{0}::/{1}", HelpConstants.GetHelpPathName(),HelpConstants.IDS_MAIN_TOPIC);
			HelpTopic = helpTopic;
			ImageIndex = 89;
			SelectedImageIndex = 89;
			// The connecting suffix stays until PopulateServerData renames the node, which happens
			// only when the node has a parent.
			DisplayName= svr.ServerName+"(Connecting...)";
			status.Start(this);
			status.Title = "Status:";
			// Initialize runs on its own thread so the constructor returns without waiting on the
			// server. The node can therefore be shown before its actions and children exist.
			System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(Initialize));
			t.Start();
		}

		private void actionSDNotification_Triggered(object sender, ActionEventArgs e)
		{
			// Settings stays null if its constructor throws, so the finally block disposes only a
			// dialog that was created. Every dialog action below uses the same pattern.
			NotificationSettings Settings = null;
			try
			{
				Settings = new NotificationSettings(server);
				ShowDialog(Settings);
			}
			catch(Exception ex)
			{
				XtraMessageBoxEx.Show( ex.Message, GlobalConstants.SnapDriveCaption, 
					MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{
				if(Settings != null)
				{
					Settings.Dispose();
				}
			}
		}
		private void actionSDLicenses_Triggered(object sender, ActionEventArgs e)
		{
			SnapDriveLicenseForm fLic = null;
			try
			{
				fLic = new SnapDriveLicenseForm(server);
				ShowDialog(fLic);
			}
			catch(Exception ex)
			{
				XtraMessageBoxEx.Show( ex.Message, GlobalConstants.SnapDriveCaption, 
					MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{
				if(fLic != null)
				{
					fLic.Dispose();
				}
			}
		}
		private void Initialize()
		{			
			try
			{
				UserLookAndFeel.Default.SkinName = "iMaginary";
				LogUtility.WriteLog("Connecting to SnapDrive Server");
				status.ReportProgress( 0, 2, "Connecting to SnapDrive Server");
				LogUtility.WriteLog("GetServerInformation called");
				// If this call throws, the remaining steps are skipped, bInitialized stays false
				// and the reduced action set is added.
				SDResult.CheckSDResult(server.GetServerInformation(false));
				LogUtility.WriteLog("before PopulateServerData");
				status.ReportProgress( 1, 2 ,"Initializing Controls");
				PopulateServerData();
				LogUtility.WriteLog("after PopulateServerData");
				status.ReportProgress( 2, 2 ,"Connection Established");
				bInitialized = true;
				
			}
			catch(Exception ex)
			{
				System.Console.WriteLine( ex.Message );
				// Run on failure too, so the status is completed and the connecting suffix is
				// replaced even when the server did not answer.
				PopulateServerData();
			}
			finally
			{
				// Runs after both success and failure. The Add methods marshal themselves to the
				// snap-in thread, so they can be called from this worker thread.
				if(bInitialized ==true)
				{
					AddActionItems();
					AddChildNodes();
				}
				else
				{
					AddFailedActionItems();
				}
			}
		}
		//delegates can be called asynchronously.
		public delegate void AddActionItemsDelegate();
		public delegate void AddFailedActionItemsDelegate();
		public void AddFailedActionItems()
		{
			// When called from the worker thread, the method re-enters itself through Invoke and
			// returns, so the rest runs only on the snap-in thread.
			if(this.SnapIn.InvokeRequired == true)
			{
				this.SnapIn.Invoke(new AddFailedActionItemsDelegate(AddFailedActionItems),null);
				return;
			}
			LogUtility.WriteLog("AddFailedActionItems called");
			bool bLocalServer = false;
			string sLocalHost = System.Environment.MachineName;
			// Local status is decided here by a case-insensitive match of the server name against
			// this machine's name, whereas AddActionItems reads server.LocalMachine.
			if(string.Compare(server.ServerName,sLocalHost,true) == 0)
			{
				bLocalServer = true;
			}
			// In a remote console the splash screen is closed and no Remove action is offered.
			// Otherwise a non-local server gets a Remove action, and a local one closes the
			// splash.
			if(SnapDriveServerManager.GetUniqueInstance().IsRemoteMMC() == true)
			{
				SplashScreen.CloseSplash();
			}
			else
			{
				if(!bLocalServer)
				{
					Microsoft.ManagementConsole.Action actionRemoveSDServer = new Microsoft.ManagementConsole.Action("Remove SnapDrive Server","Remove SnapDrive Server");
					actionRemoveSDServer.ImageIndex = 50;
					actionRemoveSDServer.Triggered +=new Microsoft.ManagementConsole.Action.ActionEventHandler(actionUnManage_Triggered);
					ActionsPaneItems.Add(actionRemoveSDServer);
				}
				else
				{
					SplashScreen.CloseSplash();
				}
			}
			LogUtility.WriteLog("AddFailedActionItems finished");
		}
		public void AddActionItems()
		{
			if(this.SnapIn.InvokeRequired == true)
			{
				this.SnapIn.Invoke(new AddActionItemsDelegate(AddActionItems),null);
				return;
			}
			// The same remote, local and non-local split as in AddFailedActionItems, except that
			// locality comes from server.LocalMachine.
			if(SnapDriveServerManager.GetUniqueInstance().IsRemoteMMC() == true)
			{
				SplashScreen.CloseSplash();
			}
			else
			{
				if(!server.LocalMachine)
				{
					Microsoft.ManagementConsole.Action actionRemoveSDServer = new Microsoft.ManagementConsole.Action("Remove SnapDrive Server","Remove SnapDrive Server");
					actionRemoveSDServer.ImageIndex = 50;
					actionRemoveSDServer.Triggered +=new Microsoft.ManagementConsole.Action.ActionEventHandler(actionUnManage_Triggered);
					ActionsPaneItems.Add(actionRemoveSDServer);
				}
				else
				{
					SplashScreen.CloseSplash();
				}
			}
			LogUtility.WriteLog("after display name");
			// Notification, licenses, info and transport protocol actions are added for every
			// initialized server. Each handler opens a modal dialog for this node's server object.
			Microsoft.ManagementConsole.Action actionSDNotification = new Microsoft.ManagementConsole.Action(
				"Notification Settings","Notification Settings");
			actionSDNotification.ImageIndex = 47;
			ActionsPaneItems.Add(actionSDNotification);
			actionSDNotification.Triggered +=new Microsoft.ManagementConsole.Action.ActionEventHandler(actionSDNotification_Triggered);

			Microsoft.ManagementConsole.Action actionSDLic  = new Microsoft.ManagementConsole.Action(
				"SnapDrive Licenses","SnapDrive Licenses");
			actionSDLic.ImageIndex = 48;
			ActionsPaneItems.Add(actionSDLic);
			actionSDLic.Triggered +=new Microsoft.ManagementConsole.Action.ActionEventHandler(actionSDLicenses_Triggered);

			Microsoft.ManagementConsole.Action actionSDInfo  = new Microsoft.ManagementConsole.Action(
				"SnapDrive Info","SnapDrive Info");
			actionSDInfo.ImageIndex = 51;
			actionSDInfo.Triggered +=new Microsoft.ManagementConsole.Action.ActionEventHandler(actionSDInfo_Triggered);
			ActionsPaneItems.Add(actionSDInfo);
 
			Microsoft.ManagementConsole.Action actionConnectionProtocol = new Microsoft.ManagementConsole.Action(
				"Transport Protocol Settings","Transport Protocol Settings");
			actionConnectionProtocol.ImageIndex = 93;
			actionConnectionProtocol.Triggered +=new Microsoft.ManagementConsole.Action.ActionEventHandler(actionConnectionProtocol_Triggered);
			ActionsPaneItems.Add(actionConnectionProtocol);

			// The login-settings action exists only for guest operating systems. It is still shown
			// but disabled when ESXRootCredentialDialog_Enabled returns false.
			if(server.IsGuestOs == true)
			{
				Microsoft.ManagementConsole.Action actionLoginSetting = new Microsoft.ManagementConsole.Action(
					"VirtualCenter or ESX Server Login Settings","VirtualCenter or ESX Server Login Settings");
				actionLoginSetting.ImageIndex = 93;
				actionLoginSetting.Triggered += new Microsoft.ManagementConsole.Action.ActionEventHandler(actionVirtualServerManagement_Triggered);
				if(ESXRootCredentialDialog.ESXRootCredentialDialog_Enabled() == false)
				{
					actionLoginSetting.Enabled = false;
				}
				else
				{
					actionLoginSetting.Enabled = true;
				}
				ActionsPaneItems.Add(actionLoginSetting);
			}

			// The form view pairs SnapDriveInstanceView with SnapDriveInstanceCtrl. Index 0 makes
			// it the default, since it is the only description this method adds.
			FormViewDescription rootViewDescription = new FormViewDescription();
			rootViewDescription.DisplayName = server.ServerName;
			rootViewDescription.ViewType = typeof(SnapDriveInstanceView);
			rootViewDescription.ControlType = typeof(SnapDriveInstanceCtrl);
			// add the description to the list
			ViewDescriptions.Add(rootViewDescription);
			// set the location where the default view is in the list
			ViewDescriptions.DefaultIndex = 0;
			LogUtility.WriteLog("beore registry settings.");
		}
		//delegates can be called asynchronously.
		public delegate void AddChildNodesDelegate();
		public void AddChildNodes()
		{
			try
			{
				if(this.SnapIn.InvokeRequired == true)
				{
					this.SnapIn.Invoke(new AddChildNodesDelegate(AddChildNodes),null);
					return;
				}
				// The instance is registered by server name before its children are created. The
				// iSCSI node is added only when the server reports iSCSI installed and
				// CheckLicenseInfo returns true.
				if(bInitialized)
				{
					SnapDriveInstanceList.GetUniqueInstance().AddSnapDriveInstance(server.ServerName,this);
					snapDriveDiskRootNode = new SnapDriveDiskRootNode(this,server);
					this.Children.Add(snapDriveDiskRootNode);
					//Check for license Verification...
					if(server.ISCSIInstalled == true)
					{
						if(CheckLicenseInfo(M_EModuleName.ISCSI) == true)
						{
							// Add the iSCSI module
							nodeISCSIManagement = new iSCSIConnectionsNode(this,server);
							this.Children.Add(nodeISCSIManagement);
						}
					}
				}
			}
			catch(Exception ex)
			{
				//During uninstall there is chance that server will be unable to invoke the call
				SDManagedInterfaces.LogUtility.WriteLog("AddChildNodes failed reason = "+ex.Message);
			}
		}
		//delegates can be called asynchronously.
		public delegate void PopulateServerDataDelegate();
		public void PopulateServerData()
		{
			try
			{
				if(this.SnapIn.InvokeRequired == true)
				{
					this.SnapIn.Invoke(new PopulateServerDataDelegate(PopulateServerData),null);
					return;
				}
				// Parent is cast directly, so a parent of another type throws and the catch logs
				// it. With no parent, neither the refresh nor the rename happens.
				SnapDriveRootNode parent = (SnapDriveRootNode )Parent;
				if(parent != null)
				{
					parent.Refresh();
					
					status.Complete( "", true);
					// For example, a local server SRV1 is shown as "SRV1 (Local)", and a remote
					// one as just its name.
					if(server.LocalMachine)
					{
						DisplayName = server.ServerName + " (Local)";
					}
					else
					{
						DisplayName = server.ServerName;
					}
				}
			}
			catch(Exception ex)
			{
				SDManagedInterfaces.LogUtility.WriteLog("PopulateServerData failed reason = "+ex.Message);
			}
		}
		private void actionConnectionProtocol_Triggered(object sender, ActionEventArgs e)
		{
			
			//Connection Protocol Settings	
			TransportProtocolSettingsForm connectionSettings = null;
			try
			{
				connectionSettings = new TransportProtocolSettingsForm(server);
				ShowDialog(connectionSettings);
			}
			catch(Exception ex)
			{
				XtraMessageBoxEx.Show(ex.Message, GlobalConstants.SnapDriveCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{		
				if(connectionSettings != null)
				{
					connectionSettings.Dispose();
				}
			}
		}
		
		private void actionVirtualServerManagement_Triggered(object sender, ActionEventArgs e)
		{
			
			//ESX Role server login settings	
			ESXRootCredentialDialog esxRolecredentialDialog = null;
			try
			{
				esxRolecredentialDialog = new ESXRootCredentialDialog(server);
				ShowDialog(esxRolecredentialDialog);
			}
			catch(Exception ex)
			{
				XtraMessageBoxEx.Show(ex.Message, GlobalConstants.SnapDriveCaption,
					MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{		
				if(esxRolecredentialDialog != null)
				{
					esxRolecredentialDialog.Dispose();
				}
			}
		}
		
		/// <summary>
		/// The reminder dialog is considered only while the license is in evaluation and no OK has
		/// been given yet. The return value is false solely for the iSCSI module with a disabled
		/// license, and true in every other case.
		/// </summary>
		public bool CheckLicenseInfo( M_EModuleName moduleName)
		{
			if( server.Modulestatus.moduleLicenseStatus == M_EModuleLicenseStatus.M_LICENSE_EVAL &&
				bCheckedForExpiration == false)
			{
				
				bool bNotifyUser = false;
				DateTime start = new DateTime(1970, 1, 1, 0, 0, 0, 0);
				TimeSpan dayDiff = new TimeSpan(-3, 0,0,0);
				DateTime today = DateTime.Now;
				DateTime diffDate = today.Subtract(dayDiff);
				TimeSpan t2 = DateTime.Now - diffDate;
				UInt32 today1 = Convert.ToUInt32( Math.Abs( t2.TotalSeconds ));
				string sMessage = "";
				string sLicMsg = "";
				string sExpMsg = ResourceString.GetString( MessageConstants.IDS_EXPIRED_LICENSE);
				if( server.Modulestatus.moduleLicenseStatus == M_EModuleLicenseStatus.M_LICENSE_EVAL)
				{
					string sTmp = ResourceString.GetString( MessageConstants.IDS_LPSM_MODULE);
					sLicMsg += sTmp;
					// bNotifyUser becomes true when today1 is greater than the lastTimeReminded
					// value stored in the server's module status.
					if( today1 > server.Modulestatus.lastTimeReminded)
					{
						bNotifyUser = true;
					}
				}
				if( bNotifyUser == true)
				{
					LicenseNotifyForm license = new LicenseNotifyForm();
					license.Message = string.Format(sMessage, sLicMsg);
					
					DialogResult result =  license.ShowDialog();
					if(result == DialogResult.OK)
					{
						bCheckedForExpiration = true;
						// When the three-day reminder is chosen, a new module status with the
						// ISCSI module name, the current license key and today2 is sent to the
						// server through SetLicenseInformation.
						if( license.m_bRemindIn3Days == true)
						{
							SDManagedInterfaces.ModuleStatus status = new ModuleStatus();
							if( server.Modulestatus.moduleLicenseStatus == M_EModuleLicenseStatus.M_LICENSE_EVAL)
							{
								status.moduleName = M_EModuleName.ISCSI;
								status.szLicenseKey = server.Modulestatus.szLicenseKey;
							}
							UInt32 today2 = Convert.ToUInt32(Math.Abs(DateTime.Now.Second));
							status.lastTimeReminded = today2;
							SDManagedInterfaces.LUNProvisioningClientFactory.CreateInstance( server).channel.SetLicenseInformation(status);
						}
					}
					if(license != null)
					{
						license.Dispose();
					}
				}
			}
			if( moduleName == M_EModuleName.ISCSI && 
				server.Modulestatus.moduleLicenseStatus == M_EModuleLicenseStatus.M_LICENSE_DISABLED )
			{
				return false;
			}
			return true;
		}

		public override void CallbackMessage(SDOperation operation, string sMachineName, string sMessage)
		{
			
		}

		public override bool IsBusy()
		{
			return m_busy;
		}

		public override void SetOperationStatus(SDOperation operation)
		{
			
		}

		/// <summary>
		/// Busy state lives in m_busy, which SetBusy writes. All action pane items are enabled
		/// exactly when the node is not busy.
		/// </summary>
		public override void ManageActionItemState( )
		{
			foreach(Microsoft.ManagementConsole.Action action in this.ActionsPaneItems) 
			{
				action.Enabled = !this.IsBusy();
			}
		}
		public override void SetBusy( bool b)
		{
			m_busy = b;
		}
		public SnapDriveDiskRootNode SnapDriveDiskRootNode
		{
			get
			{
				return snapDriveDiskRootNode;
			}
		}
		
		public iSCSIConnectionsNode iSCSIConnectionsNode
		{
			get
			{
				return nodeISCSIManagement;
			}
		}
		private void actionUnManage_Triggered(object sender, ActionEventArgs e)
		{
			// Removal is delegated to the parent root node by server, and nothing happens when the
			// node has no parent.
			SnapDriveRootNode pRoot = (SnapDriveRootNode )Parent;
			if(pRoot != null)
			{
				pRoot.RemoveSnapDriveNode(server);
			}
		}

		private void actionSDInfo_Triggered(object sender, ActionEventArgs e)
		{
			SnapDriveAboutForm info = null;
			try
			{
				info = new SnapDriveAboutForm(server);
				ShowDialog( info );
			}
			catch( Exception ex )
			{
				XtraMessageBoxEx.Show( ex.Message, GlobalConstants.SnapDriveCaption, 
					MessageBoxButtons.OK, MessageBoxIcon.Error );
			}
			finally
			{
				if(info != null)
				{
					info.Dispose();
				}
			}
		}
		/// <summary>
		/// Exceptions from the base expansion are logged and swallowed, so a failing expand does
		/// not reach the console.
		/// </summary>
		protected override void OnExpand(AsyncStatus status)
		{
			try
			{
				base.OnExpand(status);
			}
			catch( Exception ex)
			{
				LogUtility.WriteLog( ex.Message);
			}
		}

	}
}
