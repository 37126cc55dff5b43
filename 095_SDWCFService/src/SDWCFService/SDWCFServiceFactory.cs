/*
 * Holds one ServiceHost field per management service plus a base address, inside a factory whose
 * private constructor lets only GetUniqueInstance create it. The first call to GetUniqueInstance
 * builds the factory, and later calls return that same object, so all callers share these host
 * fields.
 */
using System;
using System.ServiceModel;
using Microsoft.Win32;
using System.Security.Principal;

namespace SDWCFService
{
	public class SDWCFServiceFactory : SDManagedInterfaces.ISDWCFServiceFactory
	{
		private ServiceHost lunprovisioningserviceHost = null;
		private Uri baseaddress;

		private ServiceHost iGroupManagementServiceHost = null;
		private ServiceHost snapshotserviceHost = null;
		private ServiceHost iSCSIServiceHost = null;
		private ServiceHost FCPServiceHost = null;
		private ServiceHost snapvaultserviceHost = null;
		private ServiceHost pathManagementserviceHost = null;		
		private ServiceHost transportProtocolServiceHost = null;
		
		private ServiceHost virtualServerManagementServiceHost = null;
		private ServiceHost configManagementServiceHost = null;

        private ServiceHost hyperVManagementServiceHost = null;
		private ServiceHost hyperVManagement2ServiceHost = null;
		
        private static SDWCFServiceFactory uniqueInstance;
        /// <summary>
        /// Being private, the constructor blocks outside construction, and GetUniqueInstance
        /// becomes the only way to get a factory.
        /// </summary>
        private SDWCFServiceFactory() { }

		public static SDWCFServiceFactory GetUniqueInstance()
		{
			if (uniqueInstance == null)
			{
				uniqueInstance = new SDWCFServiceFactory();
			}
			return (uniqueInstance);
		}
	}
}
