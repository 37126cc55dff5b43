/*
 * Declares the virtual server management service as a single shared WCF object with reentrant
 * concurrency. Under this mode it handles one call at a time, but may accept a new incoming call
 * while one of its own outgoing calls is pending. GetUniqueInstance hands out that shared object.
 */
using System;
using System.ServiceModel;
using SDHostVDiskAPI;
using LUNServices;
using SnapDriveFramework.Exceptions;

namespace SDWCFService 
{
	// The Service implements all interfaces.
	[System.Serializable]
	[System.ServiceModel.ServiceBehaviorAttribute
		(Namespace="SnapDrive.VirtualServerManagementService",
		ConcurrencyMode=System.ServiceModel.ConcurrencyMode.Reentrant,
		InstanceContextMode=System.ServiceModel.InstanceContextMode.Single
		)]
	public partial class VirtualServerManagementService : SDManagedInterfaces.IVirtualServerManagementService, SDManagedInterfaces.IVirtualServerManagementService_v11
	{
		private static VirtualServerManagementService theVirtualServerManagementService;
		/// <summary>
		/// Creates the instance only while the static field is null, so every later call returns
		/// the first object built.
		/// </summary>
		public static VirtualServerManagementService GetUniqueInstance()
		{
			if (theVirtualServerManagementService == null)
			{
				theVirtualServerManagementService = new VirtualServerManagementService();
			}
			return (theVirtualServerManagementService);
		}	
	}
}
