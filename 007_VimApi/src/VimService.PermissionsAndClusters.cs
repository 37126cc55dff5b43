/*
 * Client-side SOAP stubs for permission and cluster operations in the urn:vim25 namespace. Each
 * operation is offered as a blocking call, a Begin/End pair and, for most, a pair of ...Async
 * overloads. Every form packs its arguments into an object array in parameter order and passes it,
 * with the operation name, to the SoapHttpClientProtocol base, which serializes the request using
 * the attributes on the synchronous method of that name. Operations that return data unpack
 * results[0]; void ones discard the reply. The Async forms create one completion callback per
 * operation on first use and raise the matching Completed event only if it has subscribers.
 */
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.Web.Services;
using System.ComponentModel;
using System.Xml.Schema;
using System.Xml;
using VimApi;
namespace VimApi {
public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    /// <remarks/>
    public System.IAsyncResult BeginRetrieveEntityPermissions(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, bool inherited, System.AsyncCallback callback, object asyncState) {
        // Starts the call without blocking. The base class looks up the RetrieveEntityPermissions
        // method by this name to get its SOAP settings, so the string must match that method
        // exactly. The three arguments must also stay in its parameter order: _this, entity,
        // inherited.
        return this.BeginInvoke("RetrieveEntityPermissions", new object[] {
                    _this,
                    entity,
                    inherited}, callback, asyncState);
    }
    
    /// <remarks/>
    public VimApi.Permission[] EndRetrieveEntityPermissions(System.IAsyncResult asyncResult) {
        // EndInvoke blocks until the reply arrives. If the server returned a fault or the
        // transport failed, it throws here rather than in Begin, so callers must wrap End calls,
        // not Begin calls.
        object[] results = this.EndInvoke(asyncResult);
        // The array element named returnval deserializes into slot 0. A null there passes through
        // the cast unchanged, so callers should be ready for a null array.
        return ((VimApi.Permission[])(results[0]));
    }
    
    /// <remarks/>
    public void RetrieveEntityPermissionsAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, bool inherited) {
        // Convenience overload that passes a null userState. Completion handlers then cannot tell
        // two overlapping calls of this operation apart by their state object.
        this.RetrieveEntityPermissionsAsync(_this, entity, inherited, null);
    }
    
    /// <remarks/>
    public void RetrieveEntityPermissionsAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, bool inherited, object userState) {
        // The delegate is built only on the first async call and reused for every later one. Each
        // operation keeps its own cached callback, so handlers for different operations never mix.
        if ((this.RetrieveEntityPermissionsOperationCompleted == null)) {
            this.RetrieveEntityPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveEntityPermissionsOperationCompleted);
        }
        // InvokeAsync returns at once. When the reply or error arrives, it posts the cached
        // callback through the synchronization context captured at the time of this call, so a UI
        // caller receives the completion on its own thread.
        this.InvokeAsync("RetrieveEntityPermissions", new object[] {
                    _this,
                    entity,
                    inherited}, this.RetrieveEntityPermissionsOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs after every event-based RetrieveEntityPermissions call finishes, whether it succeeded,
    /// failed or was cancelled.
    /// </summary>
    private void OnRetrieveEntityPermissionsOperationCompleted(object arg) {
        // With no subscribers the reply is dropped silently, including any error, so an unobserved
        // failure leaves no trace.
        if ((this.RetrieveEntityPermissionsCompleted != null)) {
            // The base class always hands this callback an InvokeCompletedEventArgs, so the cast
            // is the only unpacking needed.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState are copied into a typed args object. Its
            // construction also carries the results array, so a subscriber can read the returned
            // permissions through it.
            this.RetrieveEntityPermissionsCompleted(this, new RetrieveEntityPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public VimApi.Permission[] RetrieveAllPermissions(VimApi.ManagedObjectReference _this) {
        // Blocks the calling thread for the full round trip. The only argument is the target
        // object, wrapped in a RetrieveAllPermissions element because of the Wrapped parameter
        // style.
        object[] results = this.Invoke("RetrieveAllPermissions", new object[] {
                    _this});
        // Same unpacking as EndRetrieveAllPermissions. Keep the two in step if the return type
        // ever changes.
        return ((VimApi.Permission[])(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRetrieveAllPermissions(VimApi.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        // RetrieveAllPermissions takes only the target reference, so the argument array has a
        // single element.
        return this.BeginInvoke("RetrieveAllPermissions", new object[] {
                    _this}, callback, asyncState);
    }
    
    /// <remarks/>
    public VimApi.Permission[] EndRetrieveAllPermissions(System.IAsyncResult asyncResult) {
        // EndInvoke should be called once per IAsyncResult from the matching Begin call. Passing a
        // result from another operation's Begin would make the cast below fail.
        object[] results = this.EndInvoke(asyncResult);
        return ((VimApi.Permission[])(results[0]));
    }
    
    /// <remarks/>
    public void RetrieveAllPermissionsAsync(VimApi.ManagedObjectReference _this) {
        // Passes a null userState to the full overload below.
        this.RetrieveAllPermissionsAsync(_this, null);
    }
    
    /// <remarks/>
    public void RetrieveAllPermissionsAsync(VimApi.ManagedObjectReference _this, object userState) {
        // Same first-use creation as the other operations, but in this operation's own field.
        if ((this.RetrieveAllPermissionsOperationCompleted == null)) {
            this.RetrieveAllPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveAllPermissionsOperationCompleted);
        }
        // Event-based counterpart of RetrieveAllPermissions. Errors surface in the event args'
        // Error property, not as exceptions thrown from this method.
        this.InvokeAsync("RetrieveAllPermissions", new object[] {
                    _this}, this.RetrieveAllPermissionsOperationCompleted, userState);
    }
    
    /// <summary>
    /// Routes completion of RetrieveAllPermissions to its public event; the pattern matches
    /// OnRetrieveEntityPermissionsOperationCompleted.
    /// </summary>
    private void OnRetrieveAllPermissionsOperationCompleted(object arg) {
        if ((this.RetrieveAllPermissionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The Results array is forwarded so the typed args can expose the Permission array
            // from slot 0.
            this.RetrieveAllPermissionsCompleted(this, new RetrieveAllPermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void SetEntityPermissions(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, [System.Xml.Serialization.XmlElementAttribute("permission")] VimApi.Permission[] permission) {
        // Void operation, so the reply carries no value and the returned array is ignored. A
        // server fault still surfaces here as an exception thrown by Invoke.
        this.Invoke("SetEntityPermissions", new object[] {
                    _this,
                    entity,
                    permission});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginSetEntityPermissions(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, VimApi.Permission[] permission, System.AsyncCallback callback, object asyncState) {
        // Argument order must mirror SetEntityPermissions: _this, entity, permission. The
        // serializer maps array slots to parameters by position, not by name.
        return this.BeginInvoke("SetEntityPermissions", new object[] {
                    _this,
                    entity,
                    permission}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndSetEntityPermissions(System.IAsyncResult asyncResult) {
        // Used only to wait for completion and rethrow any fault, since there is no result to
        // return.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void SetEntityPermissionsAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, VimApi.Permission[] permission) {
        // Null userState overload for SetEntityPermissions.
        this.SetEntityPermissionsAsync(_this, entity, permission, null);
    }
    
    /// <remarks/>
    public void SetEntityPermissionsAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, VimApi.Permission[] permission, object userState) {
        // The cached callback for SetEntityPermissions is separate from the one used by
        // ResetEntityPermissions, even though their arguments look alike.
        if ((this.SetEntityPermissionsOperationCompleted == null)) {
            this.SetEntityPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetEntityPermissionsOperationCompleted);
        }
        // Same three-element array as the blocking call. The permission array is serialized as
        // repeated permission elements because of the XmlElement attribute on
        // SetEntityPermissions.
        this.InvokeAsync("SetEntityPermissions", new object[] {
                    _this,
                    entity,
                    permission}, this.SetEntityPermissionsOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for the void SetEntityPermissions call.
    /// </summary>
    private void OnSetEntityPermissionsOperationCompleted(object arg) {
        if ((this.SetEntityPermissionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // A plain AsyncCompletedEventArgs is enough here, because the operation returns
            // nothing. Results is not forwarded.
            this.SetEntityPermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void ResetEntityPermissions(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, [System.Xml.Serialization.XmlElementAttribute("permission")] VimApi.Permission[] permission) {
        // Same wire shape as SetEntityPermissions but under a different operation name. Swapping
        // the names would silently call the other server operation with identical arguments.
        this.Invoke("ResetEntityPermissions", new object[] {
                    _this,
                    entity,
                    permission});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginResetEntityPermissions(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, VimApi.Permission[] permission, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors ResetEntityPermissions: _this, entity, permission.
        return this.BeginInvoke("ResetEntityPermissions", new object[] {
                    _this,
                    entity,
                    permission}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndResetEntityPermissions(System.IAsyncResult asyncResult) {
        // Waits for completion and rethrows any fault from the reset call.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void ResetEntityPermissionsAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, VimApi.Permission[] permission) {
        // Null userState overload for ResetEntityPermissions.
        this.ResetEntityPermissionsAsync(_this, entity, permission, null);
    }
    
    /// <remarks/>
    public void ResetEntityPermissionsAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, VimApi.Permission[] permission, object userState) {
        // First-use creation of the ResetEntityPermissions completion callback.
        if ((this.ResetEntityPermissionsOperationCompleted == null)) {
            this.ResetEntityPermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetEntityPermissionsOperationCompleted);
        }
        this.InvokeAsync("ResetEntityPermissions", new object[] {
                    _this,
                    entity,
                    permission}, this.ResetEntityPermissionsOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for the void ResetEntityPermissions call.
    /// </summary>
    private void OnResetEntityPermissionsOperationCompleted(object arg) {
        if ((this.ResetEntityPermissionsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // No Results are forwarded, because there is no return value to expose.
            this.ResetEntityPermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void RemoveEntityPermission(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, string user, bool isGroup) {
        // Sends four elements in order: _this, entity, user, isGroup. isGroup travels as an XML
        // boolean, so a user and a group with the same name are sent as different requests.
        this.Invoke("RemoveEntityPermission", new object[] {
                    _this,
                    entity,
                    user,
                    isGroup});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRemoveEntityPermission(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, string user, bool isGroup, System.AsyncCallback callback, object asyncState) {
        // The user string and the isGroup flag must keep their positions, because the serializer
        // reads the array positionally.
        return this.BeginInvoke("RemoveEntityPermission", new object[] {
                    _this,
                    entity,
                    user,
                    isGroup}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndRemoveEntityPermission(System.IAsyncResult asyncResult) {
        // Rethrows any fault from RemoveEntityPermission; otherwise it only confirms completion.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void RemoveEntityPermissionAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, string user, bool isGroup) {
        // Null userState overload for RemoveEntityPermission.
        this.RemoveEntityPermissionAsync(_this, entity, user, isGroup, null);
    }
    
    /// <remarks/>
    public void RemoveEntityPermissionAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference entity, string user, bool isGroup, object userState) {
        // First-use creation of the RemoveEntityPermission completion callback.
        if ((this.RemoveEntityPermissionOperationCompleted == null)) {
            this.RemoveEntityPermissionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveEntityPermissionOperationCompleted);
        }
        this.InvokeAsync("RemoveEntityPermission", new object[] {
                    _this,
                    entity,
                    user,
                    isGroup}, this.RemoveEntityPermissionOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for RemoveEntityPermission; like the other void operations, it forwards
    /// only status fields.
    /// </summary>
    private void OnRemoveEntityPermissionOperationCompleted(object arg) {
        if ((this.RemoveEntityPermissionCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Subscribers should check Error and Cancelled, since these args carry no result to
            // inspect.
            this.RemoveEntityPermissionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void ReconfigureCluster(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify) {
        // Blocking, void form. It sends the spec and the modify flag and returns only once the
        // server answers or faults.
        this.Invoke("ReconfigureCluster", new object[] {
                    _this,
                    spec,
                    modify});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginReconfigureCluster(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
        // Same three arguments as ReconfigureCluster, in the same order.
        return this.BeginInvoke("ReconfigureCluster", new object[] {
                    _this,
                    spec,
                    modify}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndReconfigureCluster(System.IAsyncResult asyncResult) {
        // Rethrows any fault from ReconfigureCluster.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void ReconfigureClusterAsync(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify) {
        // Null userState overload for ReconfigureCluster.
        this.ReconfigureClusterAsync(_this, spec, modify, null);
    }
    
    /// <remarks/>
    public void ReconfigureClusterAsync(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify, object userState) {
        // First-use creation of the ReconfigureCluster completion callback, distinct from the
        // _Task variant's field.
        if ((this.ReconfigureClusterOperationCompleted == null)) {
            this.ReconfigureClusterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureClusterOperationCompleted);
        }
        this.InvokeAsync("ReconfigureCluster", new object[] {
                    _this,
                    spec,
                    modify}, this.ReconfigureClusterOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for the void ReconfigureCluster call.
    /// </summary>
    private void OnReconfigureClusterOperationCompleted(object arg) {
        if ((this.ReconfigureClusterCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ReconfigureClusterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public VimApi.ManagedObjectReference ReconfigureCluster_Task(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify) {
        // Takes the same inputs as ReconfigureCluster but uses a separate operation name. The
        // reply carries a returnval element instead of nothing.
        object[] results = this.Invoke("ReconfigureCluster_Task", new object[] {
                    _this,
                    spec,
                    modify});
        // The returned reference comes from slot 0. Without a returnval it arrives as null, since
        // casting null to a reference type succeeds.
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginReconfigureCluster_Task(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors ReconfigureCluster_Task: _this, spec, modify.
        return this.BeginInvoke("ReconfigureCluster_Task", new object[] {
                    _this,
                    spec,
                    modify}, callback, asyncState);
    }
    
    /// <remarks/>
    public VimApi.ManagedObjectReference EndReconfigureCluster_Task(System.IAsyncResult asyncResult) {
        // Unpacks the same returnval slot as the blocking ReconfigureCluster_Task.
        object[] results = this.EndInvoke(asyncResult);
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void ReconfigureCluster_TaskAsync(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify) {
        // Null userState overload for ReconfigureCluster_Task.
        this.ReconfigureCluster_TaskAsync(_this, spec, modify, null);
    }
    
    /// <remarks/>
    public void ReconfigureCluster_TaskAsync(VimApi.ManagedObjectReference _this, VimApi.ClusterConfigSpec spec, bool modify, object userState) {
        // First-use creation of the ReconfigureCluster_Task completion callback.
        if ((this.ReconfigureCluster_TaskOperationCompleted == null)) {
            this.ReconfigureCluster_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureCluster_TaskOperationCompleted);
        }
        this.InvokeAsync("ReconfigureCluster_Task", new object[] {
                    _this,
                    spec,
                    modify}, this.ReconfigureCluster_TaskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for ReconfigureCluster_Task.
    /// </summary>
    private void OnReconfigureCluster_TaskOperationCompleted(object arg) {
        if ((this.ReconfigureCluster_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results are forwarded here, unlike for ReconfigureCluster, because this variant
            // returns a reference that subscribers need.
            this.ReconfigureCluster_TaskCompleted(this, new ReconfigureCluster_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void ApplyRecommendation(VimApi.ManagedObjectReference _this, string key) {
        // Sends the target and a key string as the two wrapped elements. The key is passed through
        // unchanged and not checked locally.
        this.Invoke("ApplyRecommendation", new object[] {
                    _this,
                    key});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginApplyRecommendation(VimApi.ManagedObjectReference _this, string key, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors ApplyRecommendation: _this, key.
        return this.BeginInvoke("ApplyRecommendation", new object[] {
                    _this,
                    key}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndApplyRecommendation(System.IAsyncResult asyncResult) {
        // Rethrows any fault from ApplyRecommendation.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void ApplyRecommendationAsync(VimApi.ManagedObjectReference _this, string key) {
        this.ApplyRecommendationAsync(_this, key, null);
    }
    
    /// <remarks/>
    public void ApplyRecommendationAsync(VimApi.ManagedObjectReference _this, string key, object userState) {
        // First-use creation of the ApplyRecommendation completion callback.
        if ((this.ApplyRecommendationOperationCompleted == null)) {
            this.ApplyRecommendationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplyRecommendationOperationCompleted);
        }
        this.InvokeAsync("ApplyRecommendation", new object[] {
                    _this,
                    key}, this.ApplyRecommendationOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for ApplyRecommendation. Only status fields are forwarded, since the
    /// operation is void.
    /// </summary>
    private void OnApplyRecommendationOperationCompleted(object arg) {
        if ((this.ApplyRecommendationCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ApplyRecommendationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public VimApi.ClusterHostRecommendation[] RecommendHostsForVm(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference vm, VimApi.ManagedObjectReference pool) {
        // Three references are sent in order: _this, vm, pool. The reply is a list of host
        // recommendations under returnval.
        object[] results = this.Invoke("RecommendHostsForVm", new object[] {
                    _this,
                    vm,
                    pool});
        // The repeated returnval elements deserialize into one array in slot 0. A null here passes
        // through to the caller.
        return ((VimApi.ClusterHostRecommendation[])(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRecommendHostsForVm(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference vm, VimApi.ManagedObjectReference pool, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors RecommendHostsForVm: _this, vm, pool.
        return this.BeginInvoke("RecommendHostsForVm", new object[] {
                    _this,
                    vm,
                    pool}, callback, asyncState);
    }
    
    /// <remarks/>
    public VimApi.ClusterHostRecommendation[] EndRecommendHostsForVm(System.IAsyncResult asyncResult) {
        // Same unpacking as the blocking RecommendHostsForVm.
        object[] results = this.EndInvoke(asyncResult);
        return ((VimApi.ClusterHostRecommendation[])(results[0]));
    }
    
    /// <remarks/>
    public void RecommendHostsForVmAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference vm, VimApi.ManagedObjectReference pool) {
        this.RecommendHostsForVmAsync(_this, vm, pool, null);
    }
    
    /// <remarks/>
    public void RecommendHostsForVmAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference vm, VimApi.ManagedObjectReference pool, object userState) {
        // First-use creation of the RecommendHostsForVm completion callback.
        if ((this.RecommendHostsForVmOperationCompleted == null)) {
            this.RecommendHostsForVmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecommendHostsForVmOperationCompleted);
        }
        this.InvokeAsync("RecommendHostsForVm", new object[] {
                    _this,
                    vm,
                    pool}, this.RecommendHostsForVmOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for RecommendHostsForVm. It forwards Results so subscribers can read the
    /// recommendations.
    /// </summary>
    private void OnRecommendHostsForVmOperationCompleted(object arg) {
        if ((this.RecommendHostsForVmCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RecommendHostsForVmCompleted(this, new RecommendHostsForVmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public VimApi.ManagedObjectReference AddHost(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool) {
        // Four arguments in order: _this, spec, asConnected, resourcePool. The reply's returnval
        // reference is returned.
        object[] results = this.Invoke("AddHost", new object[] {
                    _this,
                    spec,
                    asConnected,
                    resourcePool});
        // Slot 0 holds the deserialized returnval. An absent element gives null.
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAddHost(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool, System.AsyncCallback callback, object asyncState) {
        // Same four-element array as AddHost, so the positional mapping stays intact.
        return this.BeginInvoke("AddHost", new object[] {
                    _this,
                    spec,
                    asConnected,
                    resourcePool}, callback, asyncState);
    }
    
    /// <remarks/>
    public VimApi.ManagedObjectReference EndAddHost(System.IAsyncResult asyncResult) {
        // Unpacks the reference returned by AddHost, or rethrows its fault.
        object[] results = this.EndInvoke(asyncResult);
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void AddHostAsync(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool) {
        this.AddHostAsync(_this, spec, asConnected, resourcePool, null);
    }
    
    /// <remarks/>
    public void AddHostAsync(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool, object userState) {
        // First-use creation of the AddHost completion callback, separate from AddHost_Task's
        // field.
        if ((this.AddHostOperationCompleted == null)) {
            this.AddHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddHostOperationCompleted);
        }
        this.InvokeAsync("AddHost", new object[] {
                    _this,
                    spec,
                    asConnected,
                    resourcePool}, this.AddHostOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for AddHost.
    /// </summary>
    private void OnAddHostOperationCompleted(object arg) {
        if ((this.AddHostCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results are forwarded because AddHost returns a reference.
            this.AddHostCompleted(this, new AddHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public VimApi.ManagedObjectReference AddHost_Task(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool) {
        // Same inputs and return shape as AddHost, but under the AddHost_Task operation name.
        object[] results = this.Invoke("AddHost_Task", new object[] {
                    _this,
                    spec,
                    asConnected,
                    resourcePool});
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAddHost_Task(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors AddHost_Task: _this, spec, asConnected, resourcePool.
        return this.BeginInvoke("AddHost_Task", new object[] {
                    _this,
                    spec,
                    asConnected,
                    resourcePool}, callback, asyncState);
    }
    
    /// <remarks/>
    public VimApi.ManagedObjectReference EndAddHost_Task(System.IAsyncResult asyncResult) {
        // Unpacks the reference returned by AddHost_Task.
        object[] results = this.EndInvoke(asyncResult);
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void AddHost_TaskAsync(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool) {
        this.AddHost_TaskAsync(_this, spec, asConnected, resourcePool, null);
    }
    
    /// <remarks/>
    public void AddHost_TaskAsync(VimApi.ManagedObjectReference _this, VimApi.HostConnectSpec spec, bool asConnected, VimApi.ManagedObjectReference resourcePool, object userState) {
        // First-use creation of the AddHost_Task completion callback.
        if ((this.AddHost_TaskOperationCompleted == null)) {
            this.AddHost_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddHost_TaskOperationCompleted);
        }
        this.InvokeAsync("AddHost_Task", new object[] {
                    _this,
                    spec,
                    asConnected,
                    resourcePool}, this.AddHost_TaskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for AddHost_Task; it forwards Results like the AddHost handler.
    /// </summary>
    private void OnAddHost_TaskOperationCompleted(object arg) {
        if ((this.AddHost_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.AddHost_TaskCompleted(this, new AddHost_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void MoveInto(VimApi.ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("host")] VimApi.ManagedObjectReference[] host) {
        // The host array is sent as repeated host elements with no wrapper element, because of the
        // XmlElement attribute on the parameter.
        this.Invoke("MoveInto", new object[] {
                    _this,
                    host});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMoveInto(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors MoveInto: _this, host.
        return this.BeginInvoke("MoveInto", new object[] {
                    _this,
                    host}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndMoveInto(System.IAsyncResult asyncResult) {
        // Rethrows any fault from MoveInto.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void MoveIntoAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] host) {
        this.MoveIntoAsync(_this, host, null);
    }
    
    /// <remarks/>
    public void MoveIntoAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] host, object userState) {
        // First-use creation of the MoveInto completion callback.
        if ((this.MoveIntoOperationCompleted == null)) {
            this.MoveIntoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveIntoOperationCompleted);
        }
        this.InvokeAsync("MoveInto", new object[] {
                    _this,
                    host}, this.MoveIntoOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for the void MoveInto call.
    /// </summary>
    private void OnMoveIntoOperationCompleted(object arg) {
        if ((this.MoveIntoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Only status fields are forwarded, since MoveInto returns nothing.
            this.MoveIntoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public VimApi.ManagedObjectReference MoveInto_Task(VimApi.ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("host")] VimApi.ManagedObjectReference[] host) {
        // Same host array encoding as MoveInto, but this operation's reply has a returnval
        // reference.
        object[] results = this.Invoke("MoveInto_Task", new object[] {
                    _this,
                    host});
        // A missing returnval reaches the caller as null.
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMoveInto_Task(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] host, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors MoveInto_Task: _this, host.
        return this.BeginInvoke("MoveInto_Task", new object[] {
                    _this,
                    host}, callback, asyncState);
    }
    
    /// <remarks/>
    public VimApi.ManagedObjectReference EndMoveInto_Task(System.IAsyncResult asyncResult) {
        // Unpacks the reference returned by MoveInto_Task.
        object[] results = this.EndInvoke(asyncResult);
        return ((VimApi.ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void MoveInto_TaskAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] host) {
        this.MoveInto_TaskAsync(_this, host, null);
    }
    
    /// <remarks/>
    public void MoveInto_TaskAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] host, object userState) {
        // First-use creation of the MoveInto_Task completion callback.
        if ((this.MoveInto_TaskOperationCompleted == null)) {
            this.MoveInto_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveInto_TaskOperationCompleted);
        }
        this.InvokeAsync("MoveInto_Task", new object[] {
                    _this,
                    host}, this.MoveInto_TaskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Completion handler for MoveInto_Task. Results are forwarded because the operation returns a
    /// reference.
    /// </summary>
    private void OnMoveInto_TaskOperationCompleted(object arg) {
        if ((this.MoveInto_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.MoveInto_TaskCompleted(this, new MoveInto_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void MoveHostInto(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference host, VimApi.ManagedObjectReference resourcePool) {
        // Moves one host rather than an array. Three single references are sent in order: _this,
        // host, resourcePool.
        this.Invoke("MoveHostInto", new object[] {
                    _this,
                    host,
                    resourcePool});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginMoveHostInto(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference host, VimApi.ManagedObjectReference resourcePool, System.AsyncCallback callback, object asyncState) {
        // Argument array mirrors MoveHostInto: _this, host, resourcePool.
        return this.BeginInvoke("MoveHostInto", new object[] {
                    _this,
                    host,
                    resourcePool}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndMoveHostInto(System.IAsyncResult asyncResult) {
        // Blocks until MoveHostInto completes and rethrows any fault. There is no value to return.
        this.EndInvoke(asyncResult);
    }
}
}
