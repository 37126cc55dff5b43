namespace VimApi {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.3038")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="VimBinding", Namespace="urn:vim25")]
    [System.Xml.Serialization.XmlSerializerAssemblyAttribute(AssemblyName="VimService2005.XmlSerializers")]
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <remarks/>
        public VimService() {
            this.Url = "https://localhost/sdk/vimService";
        }
        /// <remarks/>
        public event DestroyPropertyFilterCompletedEventHandler DestroyPropertyFilterCompleted;
        /// <remarks/>
        public event CreateFilterCompletedEventHandler CreateFilterCompleted;
        /// <remarks/>
        public event RetrievePropertiesCompletedEventHandler RetrievePropertiesCompleted;
        /// <remarks/>
        public event CheckForUpdatesCompletedEventHandler CheckForUpdatesCompleted;
        /// <remarks/>
        public event WaitForUpdatesCompletedEventHandler WaitForUpdatesCompleted;
        /// <remarks/>
        public event CancelWaitForUpdatesCompletedEventHandler CancelWaitForUpdatesCompleted;
        /// <remarks/>
        public event AddAuthorizationRoleCompletedEventHandler AddAuthorizationRoleCompleted;
        /// <remarks/>
        public event RemoveAuthorizationRoleCompletedEventHandler RemoveAuthorizationRoleCompleted;
        /// <remarks/>
        public event UpdateAuthorizationRoleCompletedEventHandler UpdateAuthorizationRoleCompleted;
        /// <remarks/>
        public event MergePermissionsCompletedEventHandler MergePermissionsCompleted;
        /// <remarks/>
        public event RetrieveRolePermissionsCompletedEventHandler RetrieveRolePermissionsCompleted;
        /// <remarks/>
        public event RetrieveEntityPermissionsCompletedEventHandler RetrieveEntityPermissionsCompleted;
        /// <remarks/>
        public event RetrieveAllPermissionsCompletedEventHandler RetrieveAllPermissionsCompleted;
        /// <remarks/>
        public event SetEntityPermissionsCompletedEventHandler SetEntityPermissionsCompleted;
        /// <remarks/>
        public event ResetEntityPermissionsCompletedEventHandler ResetEntityPermissionsCompleted;
        /// <remarks/>
        public event RemoveEntityPermissionCompletedEventHandler RemoveEntityPermissionCompleted;
        /// <remarks/>
        public event ReconfigureClusterCompletedEventHandler ReconfigureClusterCompleted;
        /// <remarks/>
        public event ReconfigureCluster_TaskCompletedEventHandler ReconfigureCluster_TaskCompleted;
        /// <remarks/>
        public event ApplyRecommendationCompletedEventHandler ApplyRecommendationCompleted;
        /// <remarks/>
        public event RecommendHostsForVmCompletedEventHandler RecommendHostsForVmCompleted;
        /// <remarks/>
        public event AddHostCompletedEventHandler AddHostCompleted;
        /// <remarks/>
        public event AddHost_TaskCompletedEventHandler AddHost_TaskCompleted;
        /// <remarks/>
        public event MoveIntoCompletedEventHandler MoveIntoCompleted;
        /// <remarks/>
        public event MoveInto_TaskCompletedEventHandler MoveInto_TaskCompleted;
        /// <remarks/>
        public event MoveHostIntoCompletedEventHandler MoveHostIntoCompleted;
        /// <remarks/>
        public event MoveHostInto_TaskCompletedEventHandler MoveHostInto_TaskCompleted;
        /// <remarks/>
        public event RefreshRecommendationCompletedEventHandler RefreshRecommendationCompleted;
        /// <remarks/>
        public event ReconfigureComputeResourceCompletedEventHandler ReconfigureComputeResourceCompleted;
        /// <remarks/>
        public event ReconfigureComputeResource_TaskCompletedEventHandler ReconfigureComputeResource_TaskCompleted;
        /// <remarks/>
        public event AddCustomFieldDefCompletedEventHandler AddCustomFieldDefCompleted;
        /// <remarks/>
        public event RemoveCustomFieldDefCompletedEventHandler RemoveCustomFieldDefCompleted;
        /// <remarks/>
        public event RenameCustomFieldDefCompletedEventHandler RenameCustomFieldDefCompleted;
        /// <remarks/>
        public event SetFieldCompletedEventHandler SetFieldCompleted;
        /// <remarks/>
        public event DoesCustomizationSpecExistCompletedEventHandler DoesCustomizationSpecExistCompleted;
        /// <remarks/>
        public event GetCustomizationSpecCompletedEventHandler GetCustomizationSpecCompleted;
        /// <remarks/>
        public event CreateCustomizationSpecCompletedEventHandler CreateCustomizationSpecCompleted;
        /// <remarks/>
        public event OverwriteCustomizationSpecCompletedEventHandler OverwriteCustomizationSpecCompleted;
        /// <remarks/>
        public event DeleteCustomizationSpecCompletedEventHandler DeleteCustomizationSpecCompleted;
        /// <remarks/>
        public event DuplicateCustomizationSpecCompletedEventHandler DuplicateCustomizationSpecCompleted;
        /// <remarks/>
        public event RenameCustomizationSpecCompletedEventHandler RenameCustomizationSpecCompleted;
        /// <remarks/>
        public event CustomizationSpecItemToXmlCompletedEventHandler CustomizationSpecItemToXmlCompleted;
        /// <remarks/>
        public event XmlToCustomizationSpecItemCompletedEventHandler XmlToCustomizationSpecItemCompleted;
        /// <remarks/>
        public event CheckCustomizationResourcesCompletedEventHandler CheckCustomizationResourcesCompleted;
        /// <remarks/>
        public event QueryConnectionInfoCompletedEventHandler QueryConnectionInfoCompleted;
        /// <remarks/>
        public event PowerOnMultiVMCompletedEventHandler PowerOnMultiVMCompleted;
        /// <remarks/>
        public event PowerOnMultiVM_TaskCompletedEventHandler PowerOnMultiVM_TaskCompleted;
        /// <remarks/>
        public event RenameDatastoreCompletedEventHandler RenameDatastoreCompleted;
        /// <remarks/>
        public event RefreshDatastoreCompletedEventHandler RefreshDatastoreCompleted;
        /// <remarks/>
        public event DestroyDatastoreCompletedEventHandler DestroyDatastoreCompleted;
        /// <remarks/>
        public event QueryDescriptionsCompletedEventHandler QueryDescriptionsCompleted;
        /// <remarks/>
        public event BrowseDiagnosticLogCompletedEventHandler BrowseDiagnosticLogCompleted;
        /// <remarks/>
        public event GenerateLogBundlesCompletedEventHandler GenerateLogBundlesCompleted;
        /// <remarks/>
        public event GenerateLogBundles_TaskCompletedEventHandler GenerateLogBundles_TaskCompleted;
        /// <remarks/>
        public event QueryConfigOptionDescriptorCompletedEventHandler QueryConfigOptionDescriptorCompleted;
        /// <remarks/>
        public event QueryConfigOptionCompletedEventHandler QueryConfigOptionCompleted;
        /// <remarks/>
        public event QueryConfigTargetCompletedEventHandler QueryConfigTargetCompleted;
        /// <remarks/>
        public event setCustomValueCompletedEventHandler setCustomValueCompleted;
        /// <remarks/>
        public event UnregisterExtensionCompletedEventHandler UnregisterExtensionCompleted;
        /// <remarks/>
        public event FindExtensionCompletedEventHandler FindExtensionCompleted;
        /// <remarks/>
        public event RegisterExtensionCompletedEventHandler RegisterExtensionCompleted;
        /// <remarks/>
        public event UpdateExtensionCompletedEventHandler UpdateExtensionCompleted;
        /// <remarks/>
        public event GetPublicKeyCompletedEventHandler GetPublicKeyCompleted;
        /// <remarks/>
        public event SetPublicKeyCompletedEventHandler SetPublicKeyCompleted;
        /// <remarks/>
        public event MoveDatastoreFileCompletedEventHandler MoveDatastoreFileCompleted;
        /// <remarks/>
        public event MoveDatastoreFile_TaskCompletedEventHandler MoveDatastoreFile_TaskCompleted;
        /// <remarks/>
        public event CopyDatastoreFileCompletedEventHandler CopyDatastoreFileCompleted;
        /// <remarks/>
        public event CopyDatastoreFile_TaskCompletedEventHandler CopyDatastoreFile_TaskCompleted;
        /// <remarks/>
        public event DeleteDatastoreFileCompletedEventHandler DeleteDatastoreFileCompleted;
        /// <remarks/>
        public event DeleteDatastoreFile_TaskCompletedEventHandler DeleteDatastoreFile_TaskCompleted;
        /// <remarks/>
        public event MakeDirectoryCompletedEventHandler MakeDirectoryCompleted;
        /// <remarks/>
        public event CreateFolderCompletedEventHandler CreateFolderCompleted;
        /// <remarks/>
        public event MoveIntoFolderCompletedEventHandler MoveIntoFolderCompleted;
    }
}
