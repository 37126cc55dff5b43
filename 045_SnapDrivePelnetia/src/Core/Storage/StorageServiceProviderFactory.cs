/*
 * Builds one instance of each of ten storage service providers when the class is first used, and
 * hands out those same instances through read-only static properties. Callers never construct
 * providers themselves; every request for a provider returns the object created at initialization,
 * so the whole process shares a single instance per service.
 */
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Network;
using SnapDrive.Resources;

namespace SnapDrive.Pelnetia.Core.Storage
{
   public static class StorageServiceProviderFactory
   {
      private const string unitySectionName = "unity";

      /// <summary>
      /// Each field is assigned once, in the static constructor, and is read only through its
      /// matching property; with no setters, the instances are never replaced.
      /// </summary>
      private static SDSnapshotManagement snapshotMgmtServiceProvider;
      private static SDCIFSServerManagement cifsServerMgmtServiceProvider;
      private static SDVolumeManagement volumeMgmtServiceProvider;
      private static SDNetworkInterfacesManagement networkMgmtServiceProvider;
      private static SDCIFSShadowCopyManagement cifsShadowCopyManagementProvider;
      private static SDSnapMirrorManagement snapMirrorManagementProvider;
      private static SDVserverManagement vserverManagementProvider;
      private static SDEmsAutoSupportManagement emsManagementProvider;
      private static SDLicenseManagement licenseManagementServiceProvider;
      private static SDVolumeSplitManagement volumeSplitServiceProvider;


      /// <summary>
      /// Every caller receives the same object, so any state a provider keeps is shared by all code
      /// that uses it.
      /// </summary>
      public static SDSnapshotManagement SnapshotMgmtServiceProvider
      {
         get
         {
            return snapshotMgmtServiceProvider;
         }
      }

      public static SDCIFSServerManagement CIFSServerMgmtServiceProvider
      {
         get { return cifsServerMgmtServiceProvider; }
      }

      public static SDVolumeManagement VolumeManagementServiceProvider
      {
         get { return volumeMgmtServiceProvider; }
      }

      public static SDNetworkInterfacesManagement NetworkInterfacesManagementServiceProvider
      {
         get { return networkMgmtServiceProvider; }
      }

      public static SDCIFSShadowCopyManagement CIFSShadowCopyManagementServiceProvider
      {
         get { return cifsShadowCopyManagementProvider; }
      }

      public static SDSnapMirrorManagement SnapMirrorManagementServiceProvider
      {
         get { return snapMirrorManagementProvider; }
      }

      public static SDVserverManagement VserverManagementServiceProvider
      {
         get { return vserverManagementProvider; }
      }

      public static SDEmsAutoSupportManagement EmsAsupManagementServiceProvider
      {
         get { return emsManagementProvider; }
      }

      public static SDLicenseManagement LicenseManagementServiceProvider
      {
         get { return licenseManagementServiceProvider; }
      }

      public static SDVolumeSplitManagement VolumeSplitServiceProvider
      {
         get { return volumeSplitServiceProvider; }
      }

      /// <summary>
      /// Runs once, before the first access to any member of this class. If any provider
      /// constructor throws, type initialization fails and every later access to this class throws
      /// a TypeInitializationException, not just access to that one provider.
      /// </summary>
      static StorageServiceProviderFactory()
      {
         // Providers are created in this order, and a failure stops the ones after it from being
         // built.
         snapshotMgmtServiceProvider = new SnapshotManagementServiceProvider();
         cifsServerMgmtServiceProvider = new CIFSServerManagementServiceProvider();
         volumeMgmtServiceProvider = new VolumeManagementServiceProvider();
         networkMgmtServiceProvider = new NetworkInterfacesManagementServiceProvider();
         cifsShadowCopyManagementProvider = new CIFSShadowCopyMgmntServiceProvider();
         snapMirrorManagementProvider = new SnapMirrorManager();
         vserverManagementProvider = new VserverManagementServiceProvider();
         emsManagementProvider = new EmsAutosupportServiceProvider();
         licenseManagementServiceProvider = new LicenseManagementServiceProvider();
         volumeSplitServiceProvider = new VolumeSplitServiceProvider();
      }
   }
}
