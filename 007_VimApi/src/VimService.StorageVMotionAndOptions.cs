/*
 * Sends fourteen operations of the urn:vim25 SOAP service through the base SoapHttpClientProtocol.
 * They cover iSCSI send and static targets, multipath paths and LUN policy, a storage refresh, IP
 * configuration, vnic selection, option query and update, and scheduled task removal and
 * reconfiguration. Every operation comes in three forms: a blocking method that carries the SOAP
 * attributes, a Begin/End pair, and an event-based Async pair with a private completion handler.
 * The Begin and Async forms pass only the operation name and an argument array, so the wire format
 * is taken from the blocking method of that name. For the same reason, each argument array must
 * follow that method's parameter order. Each event-based operation has its own lazily created
 * callback field and reports through its own Completed event.
 */
namespace VimApi {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Document/literal wrapped style: the request body is one RemoveInternetScsiSendTargets
        /// element in urn:vim25 whose children are the parameters in declared order, and the reply
        /// is read from the matching response element in the same namespace. The Begin and Async
        /// variants below pass only the name string, so they reuse this method's attribute and
        /// parameter metadata. Renaming this method or reordering its parameters therefore changes
        /// what those variants send, and the compiler will not catch the mismatch.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, [System.Xml.Serialization.XmlElementAttribute("targets")] HostInternetScsiHbaSendTarget[] targets) {
            // Invoke blocks the calling thread until the server answers; a SOAP fault surfaces
            // here as a SoapException and a transport failure as a WebException. Because targets
            // carries XmlElement("targets"), the array is written as repeated sibling targets
            // elements with no wrapper, so three targets give three elements. The argument array
            // must list _this, iScsiHbaDevice and targets in that order.
            object[] results = this.Invoke("RemoveInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets});
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once; callback runs when the
        /// exchange finishes, and asyncState comes back as the returned IAsyncResult's AsyncState.
        /// A Begin call's outcome, including any failure, is only observed by passing its
        /// IAsyncResult to the matching End method.
        /// </summary>
        public System.IAsyncResult BeginRemoveInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits if the call is still in flight and rethrows any fault or transport error
        /// from it, so failures of a Begin call appear here rather than at Begin. It must receive
        /// the IAsyncResult from BeginRemoveInternetScsiSendTargets and not from another
        /// operation's Begin.
        /// </summary>
        public void EndRemoveInternetScsiSendTargets(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null userState, so the Completed event reports UserState as null and this call
        /// cannot be singled out by CancelAsync.
        /// </summary>
        public void RemoveInternetScsiSendTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets) {
            this.RemoveInternetScsiSendTargetsAsync(_this, iScsiHbaDevice, targets, null);
        }
        
        public void RemoveInternetScsiSendTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, object userState) {
            // The SendOrPostCallback is built on first use and cached in the field, so later calls
            // reuse one delegate bound to OnRemoveInternetScsiSendTargetsOperationCompleted
            // instead of creating a new one per call.
            if ((this.RemoveInternetScsiSendTargetsOperationCompleted == null)) {
                this.RemoveInternetScsiSendTargetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveInternetScsiSendTargetsOperationCompleted);
            }
            // InvokeAsync returns immediately and later runs the cached callback through the
            // SynchronizationContext that was current at this point, so a call started on a UI
            // thread completes on that thread. A non-null userState also identifies the pending
            // call for CancelAsync, so calls that are pending at the same time need distinct state
            // objects.
            this.InvokeAsync("RemoveInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, this.RemoveInternetScsiSendTargetsOperationCompleted, userState);
        }
        
        private void OnRemoveInternetScsiSendTargetsOperationCompleted(object arg) {
            // With no subscriber, the outcome is dropped, including any error. A caller using the
            // event pattern must therefore attach a handler before the call completes.
            if ((this.RemoveInternetScsiSendTargetsCompleted != null)) {
                // The base class hands this callback an InvokeCompletedEventArgs, which carries
                // the results, error, cancellation flag and user state of the finished call.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation declares no return value, so only Error, Cancelled and UserState
                // are forwarded in a plain AsyncCompletedEventArgs. The sender is this VimService
                // instance. Handlers learn of success only through a null Error.
                this.RemoveInternetScsiSendTargetsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Uses the same wrapped literal layout as the send-target calls. Here the targets array
        /// holds HostInternetScsiHbaStaticTarget items, and RemoveInternetScsiStaticTargets below
        /// uses the same argument shape.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, [System.Xml.Serialization.XmlElementAttribute("targets")] HostInternetScsiHbaStaticTarget[] targets) {
            // No return value is read, so success is signaled only by the call returning without
            // an exception.
            object[] results = this.Invoke("AddInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets});
        }
        
        /// <summary>
        /// This pair names the operation by string, so it shares Invoke's serialization metadata. A
        /// string that matches no attributed method of this class fails only at run time.
        /// </summary>
        public System.IAsyncResult BeginAddInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, callback, asyncState);
        }
        
        /// <summary>
        /// When called from inside the Begin callback, the exchange has already finished, so this
        /// returns the outcome without waiting.
        /// </summary>
        public void EndAddInternetScsiStaticTargets(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void AddInternetScsiStaticTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets) {
            // Delegates with a null userState to the overload below, which does the work.
            this.AddInternetScsiStaticTargetsAsync(_this, iScsiHbaDevice, targets, null);
        }
        
        public void AddInternetScsiStaticTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, object userState) {
            // Each operation keeps its own callback field, so this one is created independently of
            // the fields used by the other operations.
            if ((this.AddInternetScsiStaticTargetsOperationCompleted == null)) {
                this.AddInternetScsiStaticTargetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddInternetScsiStaticTargetsOperationCompleted);
            }
            // The argument order _this, iScsiHbaDevice, targets must match the blocking method's
            // parameters, because the array is serialized against that signature.
            this.InvokeAsync("AddInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, this.AddInternetScsiStaticTargetsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the captured context once the request ends, whether it succeeded, raised a
        /// fault, or was cancelled through CancelAsync.
        /// </summary>
        private void OnAddInternetScsiStaticTargetsOperationCompleted(object arg) {
            if ((this.AddInternetScsiStaticTargetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A cancelled call arrives here with Cancelled set, so handlers should check that
                // flag along with Error before treating the targets as added.
                this.AddInternetScsiStaticTargetsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as AddInternetScsiStaticTargets; only the operation name written into the
        /// request element differs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, [System.Xml.Serialization.XmlElementAttribute("targets")] HostInternetScsiHbaStaticTarget[] targets) {
            // A server fault is thrown here as a SoapException; otherwise the method returns with
            // nothing to report.
            object[] results = this.Invoke("RemoveInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets});
        }
        
        public System.IAsyncResult BeginRemoveInternetScsiStaticTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, System.AsyncCallback callback, object asyncState) {
            // The asyncState object is not sent to the server; it only travels with the
            // IAsyncResult for the caller's own use.
            return this.BeginInvoke("RemoveInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, callback, asyncState);
        }
        
        public void EndRemoveInternetScsiStaticTargets(System.IAsyncResult asyncResult) {
            // Rethrows here any fault raised by a removal started with
            // BeginRemoveInternetScsiStaticTargets.
            this.EndInvoke(asyncResult);
        }
        
        public void RemoveInternetScsiStaticTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets) {
            this.RemoveInternetScsiStaticTargetsAsync(_this, iScsiHbaDevice, targets, null);
        }
        
        public void RemoveInternetScsiStaticTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaStaticTarget[] targets, object userState) {
            if ((this.RemoveInternetScsiStaticTargetsOperationCompleted == null)) {
                this.RemoveInternetScsiStaticTargetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveInternetScsiStaticTargetsOperationCompleted);
            }
            // Completion is reported only through RemoveInternetScsiStaticTargetsCompleted, never
            // through the add operation's event.
            this.InvokeAsync("RemoveInternetScsiStaticTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, this.RemoveInternetScsiStaticTargetsOperationCompleted, userState);
        }
        
        private void OnRemoveInternetScsiStaticTargetsOperationCompleted(object arg) {
            if ((this.RemoveInternetScsiStaticTargetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event arguments do not include the targets that were sent, so a handler that
                // needs them must recover them from UserState.
                this.RemoveInternetScsiStaticTargetsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a two-part request: the managed object reference and the path name string, as
        /// child elements in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void EnableMultipathPath(ManagedObjectReference _this, string pathName) {
            // Blocks until the reply arrives and throws on a fault; the path name is passed
            // through unchanged with no local checks.
            object[] results = this.Invoke("EnableMultipathPath", new object[] {
                        _this,
                        pathName});
        }
        
        public System.IAsyncResult BeginEnableMultipathPath(ManagedObjectReference _this, string pathName, System.AsyncCallback callback, object asyncState) {
            // Argument order _this, pathName mirrors the blocking method's parameters.
            return this.BeginInvoke("EnableMultipathPath", new object[] {
                        _this,
                        pathName}, callback, asyncState);
        }
        
        public void EndEnableMultipathPath(System.IAsyncResult asyncResult) {
            // Surfaces any fault from the asynchronous enable call here.
            this.EndInvoke(asyncResult);
        }
        
        public void EnableMultipathPathAsync(ManagedObjectReference _this, string pathName) {
            this.EnableMultipathPathAsync(_this, pathName, null);
        }
        
        /// <summary>
        /// Its callback field and Completed event are separate from DisableMultipathPath's, so a
        /// handler attached to one is never raised for the other.
        /// </summary>
        public void EnableMultipathPathAsync(ManagedObjectReference _this, string pathName, object userState) {
            if ((this.EnableMultipathPathOperationCompleted == null)) {
                this.EnableMultipathPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableMultipathPathOperationCompleted);
            }
            this.InvokeAsync("EnableMultipathPath", new object[] {
                        _this,
                        pathName}, this.EnableMultipathPathOperationCompleted, userState);
        }
        
        private void OnEnableMultipathPathOperationCompleted(object arg) {
            if ((this.EnableMultipathPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState reach the handler; pathName is not echoed
                // back.
                this.EnableMultipathPathCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as EnableMultipathPath, with _this and pathName as children of a
        /// DisableMultipathPath element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DisableMultipathPath(ManagedObjectReference _this, string pathName) {
            // A fault from the server is thrown as a SoapException; a normal return means the
            // server accepted the request.
            object[] results = this.Invoke("DisableMultipathPath", new object[] {
                        _this,
                        pathName});
        }
        
        public System.IAsyncResult BeginDisableMultipathPath(ManagedObjectReference _this, string pathName, System.AsyncCallback callback, object asyncState) {
            // Returns at once; completion must be collected with EndDisableMultipathPath.
            return this.BeginInvoke("DisableMultipathPath", new object[] {
                        _this,
                        pathName}, callback, asyncState);
        }
        
        public void EndDisableMultipathPath(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DisableMultipathPathAsync(ManagedObjectReference _this, string pathName) {
            this.DisableMultipathPathAsync(_this, pathName, null);
        }
        
        public void DisableMultipathPathAsync(ManagedObjectReference _this, string pathName, object userState) {
            // The delegate is created only when this field is still null and is then reused for
            // every later DisableMultipathPathAsync call on this instance.
            if ((this.DisableMultipathPathOperationCompleted == null)) {
                this.DisableMultipathPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisableMultipathPathOperationCompleted);
            }
            this.InvokeAsync("DisableMultipathPath", new object[] {
                        _this,
                        pathName}, this.DisableMultipathPathOperationCompleted, userState);
        }
        
        private void OnDisableMultipathPathOperationCompleted(object arg) {
            if ((this.DisableMultipathPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed call reaches the handler with Error set rather than as a thrown
                // exception.
                this.DisableMultipathPathCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Three-part request: _this, the lunId string and a HostMultipathInfoLogicalUnitPolicy
        /// object, serialized as child elements in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy) {
            // The policy object is serialized by XmlSerializer from its public members at call
            // time, so changes made to it after this line are not sent.
            object[] results = this.Invoke("SetMultipathLunPolicy", new object[] {
                        _this,
                        lunId,
                        policy});
        }
        
        public System.IAsyncResult BeginSetMultipathLunPolicy(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy, System.AsyncCallback callback, object asyncState) {
            // The same three arguments in the same order, so the asynchronous request matches the
            // blocking one.
            return this.BeginInvoke("SetMultipathLunPolicy", new object[] {
                        _this,
                        lunId,
                        policy}, callback, asyncState);
        }
        
        public void EndSetMultipathLunPolicy(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetMultipathLunPolicyAsync(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy) {
            this.SetMultipathLunPolicyAsync(_this, lunId, policy, null);
        }
        
        /// <summary>
        /// userState is passed through untouched and returned in the event's UserState, which helps
        /// tell several pending policy changes apart.
        /// </summary>
        public void SetMultipathLunPolicyAsync(ManagedObjectReference _this, string lunId, HostMultipathInfoLogicalUnitPolicy policy, object userState) {
            if ((this.SetMultipathLunPolicyOperationCompleted == null)) {
                this.SetMultipathLunPolicyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetMultipathLunPolicyOperationCompleted);
            }
            this.InvokeAsync("SetMultipathLunPolicy", new object[] {
                        _this,
                        lunId,
                        policy}, this.SetMultipathLunPolicyOperationCompleted, userState);
        }
        
        private void OnSetMultipathLunPolicyOperationCompleted(object arg) {
            if ((this.SetMultipathLunPolicyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result payload is forwarded because the operation returns nothing.
                this.SetMultipathLunPolicyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A single-argument request: only the managed object reference is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshStorageSystem(ManagedObjectReference _this) {
            // The one-element array still must match the parameter list, which here is just _this.
            object[] results = this.Invoke("RefreshStorageSystem", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginRefreshStorageSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RefreshStorageSystem", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndRefreshStorageSystem(System.IAsyncResult asyncResult) {
            // Rethrows any fault from a refresh started with BeginRefreshStorageSystem.
            this.EndInvoke(asyncResult);
        }
        
        public void RefreshStorageSystemAsync(ManagedObjectReference _this) {
            this.RefreshStorageSystemAsync(_this, null);
        }
        
        public void RefreshStorageSystemAsync(ManagedObjectReference _this, object userState) {
            if ((this.RefreshStorageSystemOperationCompleted == null)) {
                this.RefreshStorageSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshStorageSystemOperationCompleted);
            }
            // Completion for this request comes through RefreshStorageSystemCompleted.
            this.InvokeAsync("RefreshStorageSystem", new object[] {
                        _this}, this.RefreshStorageSystemOperationCompleted, userState);
        }
        
        private void OnRefreshStorageSystemOperationCompleted(object arg) {
            if ((this.RefreshStorageSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshStorageSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends _this and a HostIpConfig object as the two children of an UpdateIpConfig element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateIpConfig(ManagedObjectReference _this, HostIpConfig ipConfig) {
            // The HostIpConfig argument is serialized at call time. A fault comes back as a
            // SoapException and leaves no result to inspect.
            object[] results = this.Invoke("UpdateIpConfig", new object[] {
                        _this,
                        ipConfig});
        }
        
        public System.IAsyncResult BeginUpdateIpConfig(ManagedObjectReference _this, HostIpConfig ipConfig, System.AsyncCallback callback, object asyncState) {
            // The same two arguments as the blocking method, in the same order.
            return this.BeginInvoke("UpdateIpConfig", new object[] {
                        _this,
                        ipConfig}, callback, asyncState);
        }
        
        public void EndUpdateIpConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateIpConfigAsync(ManagedObjectReference _this, HostIpConfig ipConfig) {
            this.UpdateIpConfigAsync(_this, ipConfig, null);
        }
        
        /// <summary>
        /// A null ipConfig is passed on to the serializer as is; nothing here checks the arguments.
        /// </summary>
        public void UpdateIpConfigAsync(ManagedObjectReference _this, HostIpConfig ipConfig, object userState) {
            if ((this.UpdateIpConfigOperationCompleted == null)) {
                this.UpdateIpConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIpConfigOperationCompleted);
            }
            this.InvokeAsync("UpdateIpConfig", new object[] {
                        _this,
                        ipConfig}, this.UpdateIpConfigOperationCompleted, userState);
        }
        
        private void OnUpdateIpConfigOperationCompleted(object arg) {
            if ((this.UpdateIpConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive only the error, cancellation flag and user state.
                this.UpdateIpConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends _this and a device string to the SelectVnic operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SelectVnic(ManagedObjectReference _this, string device) {
            // Blocks until the server replies; a fault surfaces as an exception here.
            object[] results = this.Invoke("SelectVnic", new object[] {
                        _this,
                        device});
        }
        
        public System.IAsyncResult BeginSelectVnic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
            // The device string travels in the same position as in the blocking call.
            return this.BeginInvoke("SelectVnic", new object[] {
                        _this,
                        device}, callback, asyncState);
        }
        
        public void EndSelectVnic(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SelectVnicAsync(ManagedObjectReference _this, string device) {
            this.SelectVnicAsync(_this, device, null);
        }
        
        public void SelectVnicAsync(ManagedObjectReference _this, string device, object userState) {
            // Uses its own cached callback, separate from DeselectVnic's.
            if ((this.SelectVnicOperationCompleted == null)) {
                this.SelectVnicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectVnicOperationCompleted);
            }
            this.InvokeAsync("SelectVnic", new object[] {
                        _this,
                        device}, this.SelectVnicOperationCompleted, userState);
        }
        
        private void OnSelectVnicOperationCompleted(object arg) {
            if ((this.SelectVnicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Nothing is returned, so only completion status reaches handlers.
                this.SelectVnicCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only _this; unlike SelectVnic there is no device argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeselectVnic(ManagedObjectReference _this) {
            // Single-element argument array, matching the one declared parameter.
            object[] results = this.Invoke("DeselectVnic", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginDeselectVnic(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeselectVnic", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndDeselectVnic(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeselectVnicAsync(ManagedObjectReference _this) {
            this.DeselectVnicAsync(_this, null);
        }
        
        public void DeselectVnicAsync(ManagedObjectReference _this, object userState) {
            if ((this.DeselectVnicOperationCompleted == null)) {
                this.DeselectVnicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeselectVnicOperationCompleted);
            }
            // Completion is reported through DeselectVnicCompleted on the captured context.
            this.InvokeAsync("DeselectVnic", new object[] {
                        _this}, this.DeselectVnicOperationCompleted, userState);
        }
        
        private void OnDeselectVnicOperationCompleted(object arg) {
            if ((this.DeselectVnicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeselectVnicCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute names the response child returnval; its repeated elements are
        /// collected into the OptionValue array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public OptionValue[] QueryOptions(ManagedObjectReference _this, string name) {
            // Sends _this and the name string, then reads the deserialized response parts.
            object[] results = this.Invoke("QueryOptions", new object[] {
                        _this,
                        name});
            // Invoke returns the response parts in order, so index 0 holds the returnval array,
            // cast back to its declared type.
            return ((OptionValue[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryOptions(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryOptions", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        /// <summary>
        /// Unlike the void operations, End here unpacks a result from the response.
        /// </summary>
        public OptionValue[] EndQueryOptions(System.IAsyncResult asyncResult) {
            // EndInvoke returns the same parts array that Invoke would. A fault is rethrown before
            // the cast, so the cast runs only on a successful reply.
            object[] results = this.EndInvoke(asyncResult);
            return ((OptionValue[])(results[0]));
        }
        
        public void QueryOptionsAsync(ManagedObjectReference _this, string name) {
            this.QueryOptionsAsync(_this, name, null);
        }
        
        public void QueryOptionsAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.QueryOptionsOperationCompleted == null)) {
                this.QueryOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryOptionsOperationCompleted);
            }
            // Argument order _this, name must match the blocking QueryOptions signature.
            this.InvokeAsync("QueryOptions", new object[] {
                        _this,
                        name}, this.QueryOptionsOperationCompleted, userState);
        }
        
        private void OnQueryOptionsOperationCompleted(object arg) {
            if ((this.QueryOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The response parts are forwarded into QueryOptionsCompletedEventArgs so handlers
                // can read the returned options; they should check Error and Cancelled first.
                this.QueryOptionsCompleted(this, new QueryOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The changedValue array carries XmlElement("changedValue"), so it is flattened into
        /// repeated changedValue elements with no wrapper, one per OptionValue.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateOptions(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("changedValue")] OptionValue[] changedValue) {
            // Blocks until the reply; success is signaled only by the absence of an exception.
            object[] results = this.Invoke("UpdateOptions", new object[] {
                        _this,
                        changedValue});
        }
        
        public System.IAsyncResult BeginUpdateOptions(ManagedObjectReference _this, OptionValue[] changedValue, System.AsyncCallback callback, object asyncState) {
            // The argument array must keep changedValue second, after _this, to match the blocking
            // method.
            return this.BeginInvoke("UpdateOptions", new object[] {
                        _this,
                        changedValue}, callback, asyncState);
        }
        
        public void EndUpdateOptions(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateOptionsAsync(ManagedObjectReference _this, OptionValue[] changedValue) {
            this.UpdateOptionsAsync(_this, changedValue, null);
        }
        
        public void UpdateOptionsAsync(ManagedObjectReference _this, OptionValue[] changedValue, object userState) {
            if ((this.UpdateOptionsOperationCompleted == null)) {
                this.UpdateOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateOptionsOperationCompleted);
            }
            this.InvokeAsync("UpdateOptions", new object[] {
                        _this,
                        changedValue}, this.UpdateOptionsOperationCompleted, userState);
        }
        
        private void OnUpdateOptionsOperationCompleted(object arg) {
            if ((this.UpdateOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers learn only whether the update failed or was cancelled; the changed
                // values are not echoed back.
                this.UpdateOptionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends only the managed object reference to the RemoveScheduledTask operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveScheduledTask(ManagedObjectReference _this) {
            // A fault comes back as a SoapException; otherwise the method returns with nothing
            // further.
            object[] results = this.Invoke("RemoveScheduledTask", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginRemoveScheduledTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveScheduledTask", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndRemoveScheduledTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RemoveScheduledTaskAsync(ManagedObjectReference _this) {
            this.RemoveScheduledTaskAsync(_this, null);
        }
        
        public void RemoveScheduledTaskAsync(ManagedObjectReference _this, object userState) {
            // The callback field for this operation is created once and reused by later calls on
            // the same instance.
            if ((this.RemoveScheduledTaskOperationCompleted == null)) {
                this.RemoveScheduledTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveScheduledTaskOperationCompleted);
            }
            this.InvokeAsync("RemoveScheduledTask", new object[] {
                        _this}, this.RemoveScheduledTaskOperationCompleted, userState);
        }
        
        private void OnRemoveScheduledTaskOperationCompleted(object arg) {
            if ((this.RemoveScheduledTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive no payload, only the completion status and user state.
                this.RemoveScheduledTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends _this and a ScheduledTaskSpec as the two children of a ReconfigureScheduledTask
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec) {
            // The spec is serialized at call time, so later edits to the same object are not sent
            // with this request.
            object[] results = this.Invoke("ReconfigureScheduledTask", new object[] {
                        _this,
                        spec});
        }
        
        public System.IAsyncResult BeginReconfigureScheduledTask(ManagedObjectReference _this, ScheduledTaskSpec spec, System.AsyncCallback callback, object asyncState) {
            // The same two arguments, in the same order, as the blocking method.
            return this.BeginInvoke("ReconfigureScheduledTask", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public void EndReconfigureScheduledTask(System.IAsyncResult asyncResult) {
            // Rethrows any fault from a reconfiguration started with
            // BeginReconfigureScheduledTask.
            this.EndInvoke(asyncResult);
        }
        
        public void ReconfigureScheduledTaskAsync(ManagedObjectReference _this, ScheduledTaskSpec spec) {
            this.ReconfigureScheduledTaskAsync(_this, spec, null);
        }
        
        public void ReconfigureScheduledTaskAsync(ManagedObjectReference _this, ScheduledTaskSpec spec, object userState) {
            if ((this.ReconfigureScheduledTaskOperationCompleted == null)) {
                this.ReconfigureScheduledTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureScheduledTaskOperationCompleted);
            }
            // InvokeAsync returns at once; the result arrives through
            // ReconfigureScheduledTaskCompleted.
            this.InvokeAsync("ReconfigureScheduledTask", new object[] {
                        _this,
                        spec}, this.ReconfigureScheduledTaskOperationCompleted, userState);
        }
        
        private void OnReconfigureScheduledTaskOperationCompleted(object arg) {
            if ((this.ReconfigureScheduledTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other void operations here, only Error, Cancelled and UserState are
                // forwarded.
                this.ReconfigureScheduledTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
