using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using System.Text;

using Microsoft.ManagementConsole;
using Microsoft.Win32;
using System.Security.Principal;
using SDManagedInterfaces;
using SDManagedResources;
using System.Security.AccessControl;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.UserSkins;
using DevExpress;

namespace SnapDriveSnapIn
{
    // Makes use of the SnapInSettings custom attribute to tag the SnapIn with the information that the SnapInInstaller uses 
    [SnapInSettings("{53F6DC77-5482-4326-A261-66A068A4490D}", //Gui id for the snapin  -- do NOT use the same GUID as the control and extension GUID is different
        DisplayName="SnapDrive", // Name of the snapln as it is displayed in the Add/Remove SnapIn dialog
        Description = "Contoso Storage - SnapDrive Management SnapIn")]  // Description of what the snapin does as it displayed in the Add/Remove SnapIn dialog

    // This attribute tells the MMC framework what node types we extend so it knows where it can be added in the
    // Add/Remove SnapIn dialog
    // Node types
    [ExtendsNodeType("{F15BB83B-D382-4a5e-B5E9-CC4A9CFD2FF9}")]		// Storage
    [PublishesNodeType("{D1D4618F-A796-459a-B10D-72D390DE1090}")]	// needed for Computer Management
    [ExtendsNodeType("{476E644A-AAFF-11D0-B944-00C04FD8D5B0}")]		// Computer Management
    /// <summary>
    ///  This class is the main start up point of the snapin, where it does snapin
    ///  initialization. 
    /// </summary>
    public class SnapDriveExtensionSnapIn : NamespaceExtension
    {
        private const string machineNameClipboardFormatId = "MMC_SNAPIN_MACHINE_NAME";
        private ScopeNode   extensionRootNode;

        /// <summary>
        /// The machine-name item must be requested here, before initialization, for
        /// GetMMCMachineName to find it later.
        /// </summary>
        public SnapDriveExtensionSnapIn()
        {
            // register the extension to get information from parent
            // this will only work on the Computer Management snapin
            PrimaryNode.SharedData.Add(new SharedDataItem(machineNameClipboardFormatId));
        }

        /// <summary>
        /// OnInitalize is the first function in the snapin that gets called. We load up the rootnode and update our image
        /// lister with the images used by the sub child view controls.
        /// </summary>
        protected override void OnInitialize()
        {
			// Open Log to log information
			String strOpenLogStatus = String.Format( "SnapDriveSnapIn.log" );
			// The log is opened first because the steps that follow write to it.
			LogUtility objOpenLog = LogUtility.GetUniqueInstance( strOpenLogStatus );
			
			SkinManager.EnableFormSkins();
			BonusSkins.Register();

			// Initialize the Res Loader after setting the log file...
			String resFileName = "SDManagedResources.SnapDriveResource";
			SDResourceAccessor resource = SDResourceAccessor.GetUniqueInstance(resFileName);

			Color maskColor = Color.FromArgb(0,128,128);
			Bitmap snapInImage = SDResourceAccessor.GetBitmap("vda_16");

			// Pixels of this teal color in the strips are drawn as transparent.
			SmallImages.TransparentColor = maskColor;
			SmallImages.AddStrip(snapInImage);
			
			// This strip is added after the first one, so its images come after it in the image
			// list.
			snapInImage = SDResourceAccessor.GetBitmap("mmciconlist_16");
		
			SmallImages.AddStrip(snapInImage);

			UserLookAndFeel.Default.SkinName = "iMaginary";

			// The uuid of the registered snapin to which this snapin will be extending extensions
			LogUtility.WriteLog("The GUID type of the primary snapin is " + PrimaryNode.NodeType.ToString());
				
			bool bCMSnapin = false;
		
			Guid cmSnapinUUID  = new Guid("{476E644A-AAFF-11D0-B944-00C04FD8D5B0}");
			// The host's machine name is read only when the primary node is Computer Management;
			// under other parents the root node gets no name.
			if(PrimaryNode.NodeType.CompareTo(cmSnapinUUID)==0)
			{
				bCMSnapin = true;	// We are the Computer Management snapin
				LogUtility.WriteLog("The primary snapin is Computer Management");
			}
			else
			{
				LogUtility.WriteLog("The primary snapin is not Computer Managment");
			}

			string myComputerName;

			if ( bCMSnapin )
			{
				myComputerName = "";
				myComputerName = GetMMCMachineName();
				// A missing or empty name falls back to the node's parameterless constructor.
				if (myComputerName != null && myComputerName != string.Empty)
				{
					extensionRootNode = new SnapDriveRootNode(myComputerName);
				}
				else
				{
					extensionRootNode= new SnapDriveRootNode();
				}
			}
			else
			{
				extensionRootNode = new SnapDriveRootNode();
			}

            // The root node is added in every case, so the branch always appears under the primary
            // node.
            PrimaryNode.Children.Add(extensionRootNode);

			// Prime the pump for StorageSystemManager.
			StorageSystemManager objStorageSystemManagerInstance = StorageSystemManager.GetUniqueInstance();
		}

        /// <summary>
        /// Each client factory is shut down after the base shutdown; these calls are independent
        /// and their order carries no meaning.
        /// </summary>
        protected override void OnShutdown(AsyncStatus status)
        {
            base.OnShutdown(status);

            #region Shutdown all the factories
            LUNProvisioningClientFactory.ShutDownFactory();
            iGroupManagementClientFactory.ShutDownFactory();
            TransportProtocolClientFactory.ShutDownFactory();
            SnapVaultClientFactory.ShutDownFactory();
            SnapShotClientFactory.ShutDownFactory();
            IISCSIFabricServiceFactory.ShutDownFactory();
            PathManagementClientFactory.ShutDownFactory();
            #endregion
        }


        /// <summary>
        /// The data is UTF-16 text ending in a NUL. Text that starts with a NUL or has none at all
        /// counts as empty, and the node is then shown as "localhost". For example, "SRV1\0" gives
        /// "SRV1".
        /// </summary>
        private void SetDisplayName( ScopeNode scopeNode, SharedDataItem sharedDataItem )
        {
            string scopeName = Encoding.Unicode.GetString( sharedDataItem.GetData() );
            if ( scopeName.IndexOf( '\0' ) <= 0 )
            {
                scopeName = string.Empty;
            }
            else
            {
                scopeName = scopeName.Substring( 0, scopeName.IndexOf( '\0' ) );
            }

            if ( scopeName == string.Empty )
            {
                scopeNode.DisplayName = "localhost";
            }
            else
            {
                scopeNode.DisplayName = scopeName;
            }
        }

		/// <summary>
		/// Returns the name up to the first NUL. It returns an empty string when the item is
		/// missing, the text has no NUL, or the text starts with one. Exceptions are logged and
		/// swallowed, so the caller only ever gets a string.
		/// </summary>
		private string GetMMCMachineName()
		{
			string strComputerName = "";
			LogUtility.WriteLog( "GetMMCMachineName called" );

			try
			{
				SharedDataItem machineName = base.PrimaryNode.SharedData.GetItem(machineNameClipboardFormatId);
				if(machineName != null)
				{
					strComputerName = Encoding.Unicode.GetString(machineName.GetData());
					if( strComputerName.IndexOf('\0') <= 0 )
					{
						strComputerName = string.Empty;
					}
					else
					{
						strComputerName = strComputerName.Substring ( 0, strComputerName.IndexOf('\0') );
					}
				}	


			}
			catch( Exception e )
			{
				LogUtility.WriteLog( "GetMMCMachine thrown an exception reason = " + e.Message );
			}
			finally
			{
				LogUtility.WriteLog( "GetMMCMachineName returned and machine name = " + strComputerName );
			}

			return strComputerName;
				
		}

        /// <summary>
        /// Left empty, so later changes to the shared machine name do not rename or rebuild the
        /// root node.
        /// </summary>
        protected override void OnSharedDataChanged(SharedDataItem sharedDataItem)
        {
        }
    }
}
