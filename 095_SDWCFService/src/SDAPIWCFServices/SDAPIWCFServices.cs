/*
 * Declares WCF service classes for the discovery, provisioning, snapshot, dataset and admin
 * contracts. Each is marked to run as one shared object that WCF may call from several threads at
 * once. Each class keeps a static field meant for its own instance, but only the dataset service
 * exposes GetUniqueInstance to create it lazily. The snapshot service turns integer result codes
 * into ESDAPIErrors values through SDConvertToSdApiErrors.
 */
using System;
using System.ServiceModel;



using System.Security;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

using Microsoft.Win32;

using System.ServiceModel.Security;

using System.Net.Security;

using SDRpcServer;
using SDWCFService;

using SDManagedServices;
using LUNServices;

using SDAPIWCFInterfaces;

namespace SDAPIWCFServices
{
	/// <summary>
	/// InstanceContextMode.Single with ConcurrencyMode.Multiple sends every request to the same
	/// object and lets requests run in parallel, so instance fields such as m_sdDiscovery are
	/// shared by all concurrent callers.
	/// </summary>
	[System.Serializable]
	[ServiceBehavior(Name = "SDAPIWCFServices.SDAPIDiscoveryService", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
	public class SDAPIDiscoveryService : SDAPIWCFInterfaces.SDDiscovery_10.SDDiscovery_v10
	{
		private static SDAPIDiscoveryService theSDAPIDiscoveryService;
		
		/// <summary>
		/// Raw unmanaged pointer that starts null; the garbage collector does not track or free
		/// what it points to.
		/// </summary>
		unsafe private CSDHostDiscovery* m_sdDiscovery = null;
	}
	
	[System.Serializable]
	[ServiceBehavior(Name = "SDAPIWCFServices.SDAPIProvisionService", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
	public class SDAPIProvisionService : SDAPIWCFInterfaces.SDProvision_10.SDProvision_v10
	{
		private static SDAPIProvisionService theSDAPIProvisionService;
	}

	[System.Serializable]
	[ServiceBehavior(Name = "SDAPIWCFServices.SDAPISnapshotService", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
	public class SDAPISnapshotService : SDAPIWCFInterfaces.SDSnapshot_10.SDSnapshot_v10, SDAPIWCFInterfaces.SDSnapshot_11.SDSnapshot_v1_1
	{
		private static SDAPISnapshotService theSDAPISnapshotService;
		/// <summary>
		/// A few listed codes collapse to permission, duplicate-dataset or partial-restore errors,
		/// and zero becomes success. Any other value is cast through unchanged, so the result's
		/// numeric value equals hr. For example, hr = -1073478975 returns
		/// ESDAPI_E_SNAP_PARTIAL_RESTORE, while an unlisted code returns (ESDAPIErrors)hr.
		/// </summary>
		private ESDAPIErrors SDConvertToSdApiErrors(int hr)
		{
			ESDAPIErrors lHR = ESDAPIErrors.ESDAPI_SUCCESS;
			switch(hr)
			{	
				// Three distinct codes share one backup-delete permission result, and case order
				// does not matter because switch labels are unique.
				case (int)(-1073479047):
				case (int)(-1073478979):
				case (int)(-1073479103):
					lHR = ESDAPIErrors.ESDAPI_E_SNAP_CHK_SEC_PERM_BACKUP_DELETE;
					break;
				case (int)(-1073479102):
					lHR = ESDAPIErrors.ESDAPI_E_SNAP_CHK_SEC_PERM_BACKUP_RESTORE;
					break;
				// These three codes all report a duplicate dataset.
				case (int)(-1073478978):
				case (int)(-1073478974): 
				case (int)(-1073478908):  
					lHR = ESDAPIErrors.ESDAPI_E_SNAP_VALIDATE_DUP_DATASET;
					break;
				case (int)(-1073478975):  
					lHR = ESDAPIErrors.ESDAPI_E_SNAP_PARTIAL_RESTORE;
					break;
				case (int)(0):
					lHR = ESDAPIErrors.ESDAPI_SUCCESS;
					break;
				// Casting an int to an enum never throws in C#, so an unknown code comes back as
				// an enum value that may have no named member.
				default:
					lHR = (ESDAPIErrors)hr;
					break;
			}

			return lHR;
        }
        private static int IsDisableAccessCheck = 0;
	}

	[System.Serializable]
	[ServiceBehavior(Namespace = "SDAPIWCFServices.SDAPIDatasetService", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
	public class SDAPIDatasetService : SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10, SDAPIWCFInterfaces.SDDataset_11.SDDataset_v1_1, SDAPIWCFInterfaces.SDDataset_12.SDDataset_v1_2
	{
		private static SDAPIDatasetService theDataSetService;
		/// <summary>
		/// Builds the dataset service on the first call while the static field is null, and returns
		/// that same object on every later call.
		/// </summary>
		public static SDAPIDatasetService GetUniqueInstance()
		{
			if(theDataSetService == null)
			{
				theDataSetService = new SDAPIDatasetService();
			}
			return(theDataSetService);
		}

        private static int IsDisableAccessCheck = 0;
	}

	[System.Serializable]
	[ServiceBehavior(Name = "SDAPIWCFInterfaces.SDAPIAdminService", ConcurrencyMode = ConcurrencyMode.Multiple, InstanceContextMode = InstanceContextMode.Single)]
	public class SDAPIAdminService : SDAPIWCFInterfaces.SDAdmin_10.SDAdmin_v10, SDAPIWCFInterfaces.SDAdmin_10.SDAdmin
	{
		private static SDAPIAdminService theSDAPIAdminServicee;
		private static int IsDisableAccessCheck = 0;
	}
}
