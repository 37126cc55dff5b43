/*
 * Exposes a group of urn:vim25 SOAP operations as methods of the VimService client proxy. Each
 * operation comes in three calling styles built on the inherited SoapHttpClientProtocol machinery.
 * The blocking method hands its arguments to Invoke, which serializes them, posts the request and
 * waits for the reply. The Begin/End pair wraps the same call in the IAsyncResult pattern. The
 * Async overloads use the event-based pattern, sharing one lazily created SendOrPostCallback field
 * per operation and raising a Completed event when the reply arrives. Every operation here returns
 * nothing, so a caller learns only of success or of a fault, and all three styles name the
 * operation by a string that must match the attributed blocking method.
 */
namespace VimApi {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Invoke finds this method by the name string it is given and reads this attribute, so the
        /// request goes out as a literal, wrapped element named RescanVmfs in the urn:vim25
        /// namespace with _this as its only child. The call blocks until the reply arrives, and a
        /// SOAP fault surfaces as a thrown SoapException rather than a return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RescanVmfs(ManagedObjectReference _this) {
            // Invoke pairs array entries with the attributed method's parameters by position, so
            // this array must keep the parameter order of the method above.
            this.Invoke("RescanVmfs", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Sends the same request without blocking and returns the handle that EndRescanVmfs needs;
        /// callback, if given, runs once the reply is in, and asyncState rides along on the
        /// returned handle.
        /// </summary>
        public System.IAsyncResult BeginRescanVmfs(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RescanVmfs", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the handle from BeginRescanVmfs. It waits if the reply has not arrived yet
        /// and rethrows any fault or transport error from the call, so a caller that never calls it
        /// never sees a failure.
        /// </summary>
        public void EndRescanVmfs(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Shorthand for the overload below with no user state to match against in the completion
        /// event.
        /// </summary>
        public void RescanVmfsAsync(ManagedObjectReference _this) {
            this.RescanVmfsAsync(_this, null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the Completed event arguments, which lets one handler
        /// tell several outstanding calls apart; it is also the key that the base class CancelAsync
        /// takes.
        /// </summary>
        public void RescanVmfsAsync(ManagedObjectReference _this, object userState) {
            // The delegate is built on first use and then kept in the field, so every later call
            // reuses one callback instead of allocating a new one.
            if ((this.RescanVmfsOperationCompleted == null)) {
                this.RescanVmfsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRescanVmfsOperationCompleted);
            }
            // InvokeAsync returns at once. When the reply or an error arrives, the stored callback
            // is posted through the synchronization context captured at this call, so in a UI
            // application the handler runs on the thread that started the call.
            this.InvokeAsync("RescanVmfs", new object[] {
                        _this}, this.RescanVmfsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion arguments from the base class and forwards them to
        /// RescanVmfsCompleted; when nobody has subscribed, the outcome, including any error, is
        /// silently dropped.
        /// </summary>
        private void OnRescanVmfsOperationCompleted(object arg) {
            if ((this.RescanVmfsCompleted != null)) {
                // The cast holds because InvokeAsync always hands this argument type to the
                // callback it was given.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation has no return value, so only Error, Cancelled and UserState are
                // passed on; an error is reported through the event rather than thrown.
                this.RescanVmfsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Request body for a call with three arguments: the wrapped AttachVmfsExtent element holds
        /// _this, vmfsPath and extent as three children, in the order the parameters are declared
        /// here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AttachVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent) {
            // The slot order _this, vmfsPath, extent must match the parameter list above, or
            // values land in the wrong request elements.
            this.Invoke("AttachVmfsExtent", new object[] {
                        _this,
                        vmfsPath,
                        extent});
        }
        
        /// <summary>
        /// Non-blocking form of AttachVmfsExtent; it builds the same three-slot array, and the
        /// returned handle must later be passed to EndAttachVmfsExtent.
        /// </summary>
        public System.IAsyncResult BeginAttachVmfsExtent(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AttachVmfsExtent", new object[] {
                        _this,
                        vmfsPath,
                        extent}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the call begun by BeginAttachVmfsExtent, blocking if needed and rethrowing any
        /// fault; there is no result to return.
        /// </summary>
        public void EndAttachVmfsExtent(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Delegates with a null user state, so the Completed event cannot tell this call from
        /// other calls made with no state.
        /// </summary>
        public void AttachVmfsExtentAsync(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent) {
            this.AttachVmfsExtentAsync(_this, vmfsPath, extent, null);
        }
        
        public void AttachVmfsExtentAsync(ManagedObjectReference _this, string vmfsPath, HostScsiDiskPartition extent, object userState) {
            // Lazy one-time creation of the shared completion delegate for this operation.
            if ((this.AttachVmfsExtentOperationCompleted == null)) {
                this.AttachVmfsExtentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAttachVmfsExtentOperationCompleted);
            }
            // Same three-argument array as the blocking call; the completion is delivered through
            // OnAttachVmfsExtentOperationCompleted.
            this.InvokeAsync("AttachVmfsExtent", new object[] {
                        _this,
                        vmfsPath,
                        extent}, this.AttachVmfsExtentOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AttachVmfsExtentCompleted only when a handler is attached; otherwise the
        /// completion, including any error, is discarded.
        /// </summary>
        private void OnAttachVmfsExtentOperationCompleted(object arg) {
            if ((this.AttachVmfsExtentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error stays null on success; a handler must check it, because a failed call does
                // not throw here.
                this.AttachVmfsExtentCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpgradeVmfs carries two children, _this and vmfsPath, in that order; it
        /// blocks and throws SoapException on a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpgradeVmfs(ManagedObjectReference _this, string vmfsPath) {
            // Two-slot argument array matching the two parameters of this method by position.
            this.Invoke("UpgradeVmfs", new object[] {
                        _this,
                        vmfsPath});
        }
        
        /// <summary>
        /// Non-blocking start of UpgradeVmfs; pair it with EndUpgradeVmfs using the returned
        /// handle.
        /// </summary>
        public System.IAsyncResult BeginUpgradeVmfs(ManagedObjectReference _this, string vmfsPath, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeVmfs", new object[] {
                        _this,
                        vmfsPath}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the call from BeginUpgradeVmfs and surfaces any error as an exception.
        /// </summary>
        public void EndUpgradeVmfs(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with no user state to the overload below.
        /// </summary>
        public void UpgradeVmfsAsync(ManagedObjectReference _this, string vmfsPath) {
            this.UpgradeVmfsAsync(_this, vmfsPath, null);
        }
        
        public void UpgradeVmfsAsync(ManagedObjectReference _this, string vmfsPath, object userState) {
            // Built once and reused for every later UpgradeVmfsAsync call.
            if ((this.UpgradeVmfsOperationCompleted == null)) {
                this.UpgradeVmfsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpgradeVmfsOperationCompleted);
            }
            // Returns immediately; OnUpgradeVmfsOperationCompleted runs on the captured context
            // when the reply is in.
            this.InvokeAsync("UpgradeVmfs", new object[] {
                        _this,
                        vmfsPath}, this.UpgradeVmfsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Adapts the base completion arguments to AsyncCompletedEventArgs, since this operation
        /// has nothing to return.
        /// </summary>
        private void OnUpgradeVmfsOperationCompleted(object arg) {
            if ((this.UpgradeVmfsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Both errors and cancellation reach subscribers only through these event
                // arguments.
                this.UpgradeVmfsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpgradeVmLayout with _this as its single child; it blocks until the
        /// reply and throws on a fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpgradeVmLayout(ManagedObjectReference _this) {
            // One-element argument array, the same shape as the RescanVmfs call.
            this.Invoke("UpgradeVmLayout", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Begins UpgradeVmLayout asynchronously; the handle returned must go to
        /// EndUpgradeVmLayout.
        /// </summary>
        public System.IAsyncResult BeginUpgradeVmLayout(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeVmLayout", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginUpgradeVmLayout finishes and rethrows any failure
        /// from it.
        /// </summary>
        public void EndUpgradeVmLayout(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Convenience overload passing a null user state.
        /// </summary>
        public void UpgradeVmLayoutAsync(ManagedObjectReference _this) {
            this.UpgradeVmLayoutAsync(_this, null);
        }
        
        public void UpgradeVmLayoutAsync(ManagedObjectReference _this, object userState) {
            // The field starts null and is filled on the first asynchronous call, after which the
            // same delegate is reused.
            if ((this.UpgradeVmLayoutOperationCompleted == null)) {
                this.UpgradeVmLayoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpgradeVmLayoutOperationCompleted);
            }
            // Queues the request and returns; completion goes to
            // OnUpgradeVmLayoutOperationCompleted.
            this.InvokeAsync("UpgradeVmLayout", new object[] {
                        _this}, this.UpgradeVmLayoutOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome only when UpgradeVmLayoutCompleted has a subscriber.
        /// </summary>
        private void OnUpgradeVmLayoutOperationCompleted(object arg) {
            if ((this.UpgradeVmLayoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Maps the base arguments field by field, with no result payload because the
                // operation returns nothing.
                this.UpgradeVmLayoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request RescanHba with children _this and hbaDevice; a fault from the service
        /// arrives as a thrown SoapException.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RescanHba(ManagedObjectReference _this, string hbaDevice) {
            // hbaDevice sits in the second slot, matching its position in the parameter list.
            this.Invoke("RescanHba", new object[] {
                        _this,
                        hbaDevice});
        }
        
        /// <summary>
        /// Non-blocking RescanHba; callback and asyncState are handed to the base class unchanged.
        /// </summary>
        public System.IAsyncResult BeginRescanHba(ManagedObjectReference _this, string hbaDevice, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RescanHba", new object[] {
                        _this,
                        hbaDevice}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call begun by BeginRescanHba and rethrows any error recorded for it.
        /// </summary>
        public void EndRescanHba(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Overload without user state; it delegates to the four-argument form below.
        /// </summary>
        public void RescanHbaAsync(ManagedObjectReference _this, string hbaDevice) {
            this.RescanHbaAsync(_this, hbaDevice, null);
        }
        
        public void RescanHbaAsync(ManagedObjectReference _this, string hbaDevice, object userState) {
            // Lazy creation of the shared RescanHba completion callback.
            if ((this.RescanHbaOperationCompleted == null)) {
                this.RescanHbaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRescanHbaOperationCompleted);
            }
            // Same two-slot array as the blocking form, posted without waiting.
            this.InvokeAsync("RescanHba", new object[] {
                        _this,
                        hbaDevice}, this.RescanHbaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RescanHbaCompleted if anyone listens; otherwise the completion is ignored.
        /// </summary>
        private void OnRescanHbaOperationCompleted(object arg) {
            if ((this.RescanHbaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed rescan shows up as a non-null Error here instead of an exception.
                this.RescanHbaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request RescanAllHba with only _this as a child; it blocks and throws on a
        /// fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RescanAllHba(ManagedObjectReference _this) {
            // A single-entry array, since the operation takes no argument besides the target
            // reference.
            this.Invoke("RescanAllHba", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Starts RescanAllHba without blocking; the result handle goes to EndRescanAllHba.
        /// </summary>
        public System.IAsyncResult BeginRescanAllHba(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RescanAllHba", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and finishes the RescanAllHba call, rethrowing any error from it.
        /// </summary>
        public void EndRescanAllHba(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void RescanAllHbaAsync(ManagedObjectReference _this) {
            this.RescanAllHbaAsync(_this, null);
        }
        
        public void RescanAllHbaAsync(ManagedObjectReference _this, object userState) {
            // The delegate is created once per proxy instance and reused afterwards.
            if ((this.RescanAllHbaOperationCompleted == null)) {
                this.RescanAllHbaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRescanAllHbaOperationCompleted);
            }
            // Returns at once; OnRescanAllHbaOperationCompleted handles the reply.
            this.InvokeAsync("RescanAllHba", new object[] {
                        _this}, this.RescanAllHbaOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing unless RescanAllHbaCompleted has a handler.
        /// </summary>
        private void OnRescanAllHbaOperationCompleted(object arg) {
            if ((this.RescanAllHbaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies error, cancellation flag and user state into the standard event argument
                // type.
                this.RescanAllHbaCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpdateSoftwareInternetScsiEnabled with children _this and enabled; the
        /// bool is written in XML boolean form, so passing true sends the text true.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateSoftwareInternetScsiEnabled(ManagedObjectReference _this, bool enabled) {
            // enabled is boxed into the object array; the serializer unboxes it by matching the
            // bool parameter at the same position.
            this.Invoke("UpdateSoftwareInternetScsiEnabled", new object[] {
                        _this,
                        enabled});
        }
        
        /// <summary>
        /// Non-blocking form; the boxed flag travels in the second slot just as in the blocking
        /// call.
        /// </summary>
        public System.IAsyncResult BeginUpdateSoftwareInternetScsiEnabled(ManagedObjectReference _this, bool enabled, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateSoftwareInternetScsiEnabled", new object[] {
                        _this,
                        enabled}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the asynchronous update and rethrows any fault from it.
        /// </summary>
        public void EndUpdateSoftwareInternetScsiEnabled(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Overload with no user state, forwarding to the full version.
        /// </summary>
        public void UpdateSoftwareInternetScsiEnabledAsync(ManagedObjectReference _this, bool enabled) {
            this.UpdateSoftwareInternetScsiEnabledAsync(_this, enabled, null);
        }
        
        public void UpdateSoftwareInternetScsiEnabledAsync(ManagedObjectReference _this, bool enabled, object userState) {
            // Shared completion delegate, created on the first asynchronous call.
            if ((this.UpdateSoftwareInternetScsiEnabledOperationCompleted == null)) {
                this.UpdateSoftwareInternetScsiEnabledOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateSoftwareInternetScsiEnabledOperationCompleted);
            }
            // Queues the update and returns before the service replies.
            this.InvokeAsync("UpdateSoftwareInternetScsiEnabled", new object[] {
                        _this,
                        enabled}, this.UpdateSoftwareInternetScsiEnabledOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards to UpdateSoftwareInternetScsiEnabledCompleted only if a subscriber exists.
        /// </summary>
        private void OnUpdateSoftwareInternetScsiEnabledOperationCompleted(object arg) {
            if ((this.UpdateSoftwareInternetScsiEnabledCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is carried over because the operation returns nothing; only status
                // fields are passed on.
                this.UpdateSoftwareInternetScsiEnabledCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpdateInternetScsiDiscoveryProperties with three children: _this, the
        /// device string and the discovery properties object, serialized in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInternetScsiDiscoveryProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties) {
            // The properties object is placed in the third slot; swapping it with the device
            // string would pair each value with the wrong parameter.
            this.Invoke("UpdateInternetScsiDiscoveryProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        discoveryProperties});
        }
        
        /// <summary>
        /// Begins the discovery-properties update without blocking; end it with
        /// EndUpdateInternetScsiDiscoveryProperties.
        /// </summary>
        public System.IAsyncResult BeginUpdateInternetScsiDiscoveryProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInternetScsiDiscoveryProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        discoveryProperties}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the asynchronous update ends and rethrows any error from it.
        /// </summary>
        public void EndUpdateInternetScsiDiscoveryProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null user state shorthand for the overload below.
        /// </summary>
        public void UpdateInternetScsiDiscoveryPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties) {
            this.UpdateInternetScsiDiscoveryPropertiesAsync(_this, iScsiHbaDevice, discoveryProperties, null);
        }
        
        public void UpdateInternetScsiDiscoveryPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaDiscoveryProperties discoveryProperties, object userState) {
            // The callback field is filled lazily and kept for later calls.
            if ((this.UpdateInternetScsiDiscoveryPropertiesOperationCompleted == null)) {
                this.UpdateInternetScsiDiscoveryPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInternetScsiDiscoveryPropertiesOperationCompleted);
            }
            // Three-slot array identical in order to the blocking call, posted asynchronously.
            this.InvokeAsync("UpdateInternetScsiDiscoveryProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        discoveryProperties}, this.UpdateInternetScsiDiscoveryPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the Completed event only when a handler is attached.
        /// </summary>
        private void OnUpdateInternetScsiDiscoveryPropertiesOperationCompleted(object arg) {
            if ((this.UpdateInternetScsiDiscoveryPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors reach the handler in the Error property rather than as exceptions.
                this.UpdateInternetScsiDiscoveryPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpdateInternetScsiAuthenticationProperties with _this, the device string
        /// and the authentication properties object as three ordered children.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInternetScsiAuthenticationProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties) {
            // Argument order matches the parameter list above, which Invoke relies on when
            // serializing.
            this.Invoke("UpdateInternetScsiAuthenticationProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        authenticationProperties});
        }
        
        /// <summary>
        /// Non-blocking version; the returned handle must be passed to
        /// EndUpdateInternetScsiAuthenticationProperties.
        /// </summary>
        public System.IAsyncResult BeginUpdateInternetScsiAuthenticationProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInternetScsiAuthenticationProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        authenticationProperties}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the asynchronous call and surfaces any failure as an exception.
        /// </summary>
        public void EndUpdateInternetScsiAuthenticationProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void UpdateInternetScsiAuthenticationPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties) {
            this.UpdateInternetScsiAuthenticationPropertiesAsync(_this, iScsiHbaDevice, authenticationProperties, null);
        }
        
        public void UpdateInternetScsiAuthenticationPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaAuthenticationProperties authenticationProperties, object userState) {
            // Created on first use and then shared by every later asynchronous call of this
            // operation.
            if ((this.UpdateInternetScsiAuthenticationPropertiesOperationCompleted == null)) {
                this.UpdateInternetScsiAuthenticationPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInternetScsiAuthenticationPropertiesOperationCompleted);
            }
            // Posts the request and returns; completion is handled by
            // OnUpdateInternetScsiAuthenticationPropertiesOperationCompleted.
            this.InvokeAsync("UpdateInternetScsiAuthenticationProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        authenticationProperties}, this.UpdateInternetScsiAuthenticationPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Skips all work when no handler is subscribed, so an error would go unseen.
        /// </summary>
        private void OnUpdateInternetScsiAuthenticationPropertiesOperationCompleted(object arg) {
            if ((this.UpdateInternetScsiAuthenticationPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status information is forwarded, since the operation has no return value.
                this.UpdateInternetScsiAuthenticationPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpdateInternetScsiIPProperties with _this, the device string and the IP
        /// properties object, in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInternetScsiIPProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties) {
            // The three array slots line up with the three parameters by position.
            this.Invoke("UpdateInternetScsiIPProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        ipProperties});
        }
        
        /// <summary>
        /// Begins the IP-properties update without blocking.
        /// </summary>
        public System.IAsyncResult BeginUpdateInternetScsiIPProperties(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInternetScsiIPProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        ipProperties}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call started by BeginUpdateInternetScsiIPProperties, rethrowing any fault.
        /// </summary>
        public void EndUpdateInternetScsiIPProperties(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Delegates to the full overload with no user state.
        /// </summary>
        public void UpdateInternetScsiIPPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties) {
            this.UpdateInternetScsiIPPropertiesAsync(_this, iScsiHbaDevice, ipProperties, null);
        }
        
        public void UpdateInternetScsiIPPropertiesAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaIPProperties ipProperties, object userState) {
            // One delegate per proxy, created lazily on the first call.
            if ((this.UpdateInternetScsiIPPropertiesOperationCompleted == null)) {
                this.UpdateInternetScsiIPPropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInternetScsiIPPropertiesOperationCompleted);
            }
            // Queues the request; OnUpdateInternetScsiIPPropertiesOperationCompleted runs when it
            // finishes.
            this.InvokeAsync("UpdateInternetScsiIPProperties", new object[] {
                        _this,
                        iScsiHbaDevice,
                        ipProperties}, this.UpdateInternetScsiIPPropertiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards only if UpdateInternetScsiIPPropertiesCompleted has a listener.
        /// </summary>
        private void OnUpdateInternetScsiIPPropertiesOperationCompleted(object arg) {
            if ((this.UpdateInternetScsiIPPropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are copied as received from the base class.
                this.UpdateInternetScsiIPPropertiesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpdateInternetScsiName with three children: _this, then the two strings
        /// in declared order, device first and name second.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInternetScsiName(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName) {
            // Both values are strings, so the compiler would not catch them being swapped; order
            // here must follow the parameter list.
            this.Invoke("UpdateInternetScsiName", new object[] {
                        _this,
                        iScsiHbaDevice,
                        iScsiName});
        }
        
        /// <summary>
        /// Non-blocking rename; the two strings keep the same slot order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginUpdateInternetScsiName(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInternetScsiName", new object[] {
                        _this,
                        iScsiHbaDevice,
                        iScsiName}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the rename call and rethrows any error from the service.
        /// </summary>
        public void EndUpdateInternetScsiName(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null user state overload.
        /// </summary>
        public void UpdateInternetScsiNameAsync(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName) {
            this.UpdateInternetScsiNameAsync(_this, iScsiHbaDevice, iScsiName, null);
        }
        
        public void UpdateInternetScsiNameAsync(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiName, object userState) {
            // The completion delegate is created once and then reused.
            if ((this.UpdateInternetScsiNameOperationCompleted == null)) {
                this.UpdateInternetScsiNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInternetScsiNameOperationCompleted);
            }
            // Posts the rename request without waiting for the reply.
            this.InvokeAsync("UpdateInternetScsiName", new object[] {
                        _this,
                        iScsiHbaDevice,
                        iScsiName}, this.UpdateInternetScsiNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateInternetScsiNameCompleted only when a subscriber exists.
        /// </summary>
        private void OnUpdateInternetScsiNameOperationCompleted(object arg) {
            if ((this.UpdateInternetScsiNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failed rename is reported through Error, not thrown.
                this.UpdateInternetScsiNameCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped request UpdateInternetScsiAlias with _this, the device string and the alias
        /// string as ordered children.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateInternetScsiAlias(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias) {
            // As with the name update, two string slots follow each other, so their order must
            // match the parameters exactly.
            this.Invoke("UpdateInternetScsiAlias", new object[] {
                        _this,
                        iScsiHbaDevice,
                        iScsiAlias});
        }
        
        /// <summary>
        /// Begins the alias update without blocking.
        /// </summary>
        public System.IAsyncResult BeginUpdateInternetScsiAlias(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateInternetScsiAlias", new object[] {
                        _this,
                        iScsiHbaDevice,
                        iScsiAlias}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the alias update and rethrows any fault from it.
        /// </summary>
        public void EndUpdateInternetScsiAlias(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void UpdateInternetScsiAliasAsync(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias) {
            this.UpdateInternetScsiAliasAsync(_this, iScsiHbaDevice, iScsiAlias, null);
        }
        
        public void UpdateInternetScsiAliasAsync(ManagedObjectReference _this, string iScsiHbaDevice, string iScsiAlias, object userState) {
            // Lazy one-time setup of the completion callback.
            if ((this.UpdateInternetScsiAliasOperationCompleted == null)) {
                this.UpdateInternetScsiAliasOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateInternetScsiAliasOperationCompleted);
            }
            // Queues the alias update and returns at once.
            this.InvokeAsync("UpdateInternetScsiAlias", new object[] {
                        _this,
                        iScsiHbaDevice,
                        iScsiAlias}, this.UpdateInternetScsiAliasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing if no handler is attached to UpdateInternetScsiAliasCompleted.
        /// </summary>
        private void OnUpdateInternetScsiAliasOperationCompleted(object arg) {
            if ((this.UpdateInternetScsiAliasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status fields are passed on, since there is no result.
                this.UpdateInternetScsiAliasCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The XmlElement attribute makes each array item its own targets element directly under
        /// the AddInternetScsiSendTargets wrapper, with no enclosing array element; two targets
        /// produce two sibling targets elements after the device string.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, [System.Xml.Serialization.XmlElementAttribute("targets")] HostInternetScsiHbaSendTarget[] targets) {
            // The whole array goes in one slot; the serializer expands it into repeated elements
            // using the attribute on the parameter above.
            this.Invoke("AddInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets});
        }
        
        /// <summary>
        /// This overload lacks the XmlElement attribute, but it invokes by the same name, so
        /// serialization follows the attributed blocking method and still produces repeated targets
        /// elements.
        /// </summary>
        public System.IAsyncResult BeginAddInternetScsiSendTargets(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the add-targets call and rethrows any fault reported for it.
        /// </summary>
        public void EndAddInternetScsiSendTargets(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Delegates with a null user state; the targets array is passed through unchanged.
        /// </summary>
        public void AddInternetScsiSendTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets) {
            this.AddInternetScsiSendTargetsAsync(_this, iScsiHbaDevice, targets, null);
        }
        
        public void AddInternetScsiSendTargetsAsync(ManagedObjectReference _this, string iScsiHbaDevice, HostInternetScsiHbaSendTarget[] targets, object userState) {
            // The callback is created on first use and shared by later calls.
            if ((this.AddInternetScsiSendTargetsOperationCompleted == null)) {
                this.AddInternetScsiSendTargetsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddInternetScsiSendTargetsOperationCompleted);
            }
            // Also serialized through the attributed blocking method's metadata, so the array is
            // expanded the same way as a synchronous call.
            this.InvokeAsync("AddInternetScsiSendTargets", new object[] {
                        _this,
                        iScsiHbaDevice,
                        targets}, this.AddInternetScsiSendTargetsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddInternetScsiSendTargetsCompleted only when a handler is subscribed.
        /// </summary>
        private void OnAddInternetScsiSendTargetsOperationCompleted(object arg) {
            if ((this.AddInternetScsiSendTargetsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Errors from the add reach the handler through Error rather than as a thrown
                // exception.
                this.AddInternetScsiSendTargetsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
