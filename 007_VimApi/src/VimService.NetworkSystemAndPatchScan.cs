/*
 * Client-side calls for a set of SOAP operations in the urn:vim25 namespace, covering port groups,
 * physical and virtual NICs, network refresh and patch scans. Each operation is offered in three
 * styles: a blocking method, a Begin/End pair, and two event-based Async overloads that feed a
 * private completion relay. Every style names the operation by string and passes its arguments as
 * an object array in the blocking method's parameter order. The base SoapHttpClientProtocol uses
 * that name to find the blocking method's SOAP and XML attributes, and uses them to build the
 * request and read the reply. The Async paths share callback fields that are created lazily, one
 * per operation, and report back through completion events.
 */
namespace VimApi {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;


    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePortGroup(ManagedObjectReference _this, string pgName, HostPortGroupSpec portgrp) {
            // Invoke sends the request and blocks until the reply arrives; a SOAP fault comes back
            // as an exception. The returned array is ignored because this operation has no return
            // value. The string must match this method's name exactly, because the base class
            // finds the serialization metadata by that name.
            this.Invoke("UpdatePortGroup", new object[] {
                        _this,
                        pgName,
                        portgrp});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePortGroup(ManagedObjectReference _this, string pgName, HostPortGroupSpec portgrp, System.AsyncCallback callback, object asyncState) {
            // BeginInvoke sends the same request without blocking and returns the IAsyncResult
            // that must later be passed to EndUpdatePortGroup. The callback runs when the reply is
            // in, and asyncState is carried on the returned result.
            return this.BeginInvoke("UpdatePortGroup", new object[] {
                        _this,
                        pgName,
                        portgrp}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdatePortGroup(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the call is still running and rethrows any failure from it, so a
            // Begin caller learns about a failed update only by calling this.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdatePortGroupAsync(ManagedObjectReference _this, string pgName, HostPortGroupSpec portgrp) {
            // Passes null as userState, so the completion event reports null UserState; otherwise
            // it behaves the same as the four-argument overload.
            this.UpdatePortGroupAsync(_this, pgName, portgrp, null);
        }
        
        /// <remarks/>
        public void UpdatePortGroupAsync(ManagedObjectReference _this, string pgName, HostPortGroupSpec portgrp, object userState) {
            // The relay delegate is built on the first call and cached in the field, so later
            // calls reuse the same instance and the field is never null by the time InvokeAsync
            // receives it.
            if ((this.UpdatePortGroupOperationCompleted == null)) {
                this.UpdatePortGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePortGroupOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and later posts the
            // completion to the cached callback on that context, along with the userState given
            // here.
            this.InvokeAsync("UpdatePortGroup", new object[] {
                        _this,
                        pgName,
                        portgrp}, this.UpdatePortGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the InvokeCompletedEventArgs, boxed as object, that the base class posts, and
        /// turns it into the public event's argument type.
        /// </summary>
        private void OnUpdatePortGroupOperationCompleted(object arg) {
            // When nothing is subscribed, the completion, including any error, is dropped and not
            // recorded anywhere.
            if ((this.UpdatePortGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are passed on; Results is discarded because
                // this operation returns nothing, so the plain AsyncCompletedEventArgs is enough.
                this.UpdatePortGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdatePhysicalNicLinkSpeed(ManagedObjectReference _this, string device, PhysicalNicLinkInfo linkSpeed) {
            // The values are sent in the order _this, device, linkSpeed, because Invoke matches
            // array slots to the blocking method's parameters by position; swapping two slots
            // would serialize a value under the wrong element.
            this.Invoke("UpdatePhysicalNicLinkSpeed", new object[] {
                        _this,
                        device,
                        linkSpeed});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdatePhysicalNicLinkSpeed(ManagedObjectReference _this, string device, PhysicalNicLinkInfo linkSpeed, System.AsyncCallback callback, object asyncState) {
            // Same request as the blocking call, started without blocking; the result must go to
            // EndUpdatePhysicalNicLinkSpeed.
            return this.BeginInvoke("UpdatePhysicalNicLinkSpeed", new object[] {
                        _this,
                        device,
                        linkSpeed}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdatePhysicalNicLinkSpeed(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the started call; there is no value to return.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdatePhysicalNicLinkSpeedAsync(ManagedObjectReference _this, string device, PhysicalNicLinkInfo linkSpeed) {
            // Shorthand that passes a null userState to the full overload.
            this.UpdatePhysicalNicLinkSpeedAsync(_this, device, linkSpeed, null);
        }
        
        /// <remarks/>
        public void UpdatePhysicalNicLinkSpeedAsync(ManagedObjectReference _this, string device, PhysicalNicLinkInfo linkSpeed, object userState) {
            // Creates the relay delegate once and reuses it for every later call of this
            // operation.
            if ((this.UpdatePhysicalNicLinkSpeedOperationCompleted == null)) {
                this.UpdatePhysicalNicLinkSpeedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePhysicalNicLinkSpeedOperationCompleted);
            }
            // The reply is posted to the cached relay on the captured context, carrying this
            // userState.
            this.InvokeAsync("UpdatePhysicalNicLinkSpeed", new object[] {
                        _this,
                        device,
                        linkSpeed}, this.UpdatePhysicalNicLinkSpeedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for the link-speed update; it forwards status only, because the operation has no
        /// result.
        /// </summary>
        private void OnUpdatePhysicalNicLinkSpeedOperationCompleted(object arg) {
            if ((this.UpdatePhysicalNicLinkSpeedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is dropped here as well, so subscribers see just the error, the
                // cancelled flag and their own state object.
                this.UpdatePhysicalNicLinkSpeedCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public PhysicalNicHintInfo[] QueryNetworkHint(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("device")] string[] device) {
            // Because of the XmlElement attribute on the parameter, each entry of device becomes
            // its own sibling "device" element rather than being wrapped in a container element.
            // For example, an array of two names produces two device elements.
            object[] results = this.Invoke("QueryNetworkHint", new object[] {
                        _this,
                        device});
            // The reply's returnval content is placed in slot 0 of the result array and cast to
            // the hint array. A null in that slot passes through the cast as null.
            return ((PhysicalNicHintInfo[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryNetworkHint(ManagedObjectReference _this, string[] device, System.AsyncCallback callback, object asyncState) {
            // Starts the hint query without blocking; the array argument is serialized the same
            // way as in the blocking call.
            return this.BeginInvoke("QueryNetworkHint", new object[] {
                        _this,
                        device}, callback, asyncState);
        }
        
        /// <remarks/>
        public PhysicalNicHintInfo[] EndQueryNetworkHint(System.IAsyncResult asyncResult) {
            // EndInvoke returns the result array in the same shape as Invoke, so slot 0 again
            // holds the hints; any fault is rethrown here instead.
            object[] results = this.EndInvoke(asyncResult);
            return ((PhysicalNicHintInfo[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryNetworkHintAsync(ManagedObjectReference _this, string[] device) {
            // Forwards with a null userState.
            this.QueryNetworkHintAsync(_this, device, null);
        }
        
        /// <remarks/>
        public void QueryNetworkHintAsync(ManagedObjectReference _this, string[] device, object userState) {
            // Creates the relay delegate lazily and then reuses it on every later hint query.
            if ((this.QueryNetworkHintOperationCompleted == null)) {
                this.QueryNetworkHintOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryNetworkHintOperationCompleted);
            }
            // Only _this and device go into the array, matching the two parameters of the blocking
            // method.
            this.InvokeAsync("QueryNetworkHint", new object[] {
                        _this,
                        device}, this.QueryNetworkHintOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for the hint query. Unlike the update relays, it keeps the reply data.
        /// </summary>
        private void OnQueryNetworkHintOperationCompleted(object arg) {
            if ((this.QueryNetworkHintCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The full Results array is handed to QueryNetworkHintCompletedEventArgs. Its
                // Result property reads slot 0 only after RaiseExceptionIfNecessary, so reading
                // Result after a failed or cancelled call throws instead of returning stale data.
                this.QueryNetworkHintCompleted(this, new QueryNetworkHintCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string AddVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic) {
            // Sends portgroup and nic in parameter order and waits for the reply.
            object[] results = this.Invoke("AddVirtualNic", new object[] {
                        _this,
                        portgroup,
                        nic});
            // Slot 0 holds the string carried in the reply's returnval element.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of AddVirtualNic; pair it with EndAddVirtualNic to get the
            // returned string.
            return this.BeginInvoke("AddVirtualNic", new object[] {
                        _this,
                        portgroup,
                        nic}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndAddVirtualNic(System.IAsyncResult asyncResult) {
            // Waits for completion if needed, rethrows any fault, and then returns the same slot-0
            // string as the blocking form.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddVirtualNicAsync(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic) {
            // Forwards with a null userState.
            this.AddVirtualNicAsync(_this, portgroup, nic, null);
        }
        
        /// <remarks/>
        public void AddVirtualNicAsync(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic, object userState) {
            // Builds the relay delegate on first use only.
            if ((this.AddVirtualNicOperationCompleted == null)) {
                this.AddVirtualNicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddVirtualNicOperationCompleted);
            }
            // The reply is posted to the cached relay on the captured context.
            this.InvokeAsync("AddVirtualNic", new object[] {
                        _this,
                        portgroup,
                        nic}, this.AddVirtualNicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for AddVirtualNic; it keeps Results so that the string can reach subscribers.
        /// </summary>
        private void OnAddVirtualNicOperationCompleted(object arg) {
            if ((this.AddVirtualNicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AddVirtualNicCompletedEventArgs reads the string from slot 0 of Results in its
                // Result property, and throws there first if the call failed or was cancelled.
                this.AddVirtualNicCompleted(this, new AddVirtualNicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveVirtualNic(ManagedObjectReference _this, string device) {
            // Sends only _this and device; the reply's result array is ignored because nothing is
            // returned.
            this.Invoke("RemoveVirtualNic", new object[] {
                        _this,
                        device});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveVirtualNic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of RemoveVirtualNic; EndRemoveVirtualNic completes it.
            return this.BeginInvoke("RemoveVirtualNic", new object[] {
                        _this,
                        device}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemoveVirtualNic(System.IAsyncResult asyncResult) {
            // Exists only to wait for the call and surface its fault; it returns no value.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RemoveVirtualNicAsync(ManagedObjectReference _this, string device) {
            // Forwards with a null userState.
            this.RemoveVirtualNicAsync(_this, device, null);
        }
        
        /// <remarks/>
        public void RemoveVirtualNicAsync(ManagedObjectReference _this, string device, object userState) {
            // Caches the relay delegate the first time an async removal is made.
            if ((this.RemoveVirtualNicOperationCompleted == null)) {
                this.RemoveVirtualNicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveVirtualNicOperationCompleted);
            }
            // Same two-slot array as the blocking call, plus the cached relay and userState.
            this.InvokeAsync("RemoveVirtualNic", new object[] {
                        _this,
                        device}, this.RemoveVirtualNicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for removal; it reports status only.
        /// </summary>
        private void OnRemoveVirtualNicOperationCompleted(object arg) {
            if ((this.RemoveVirtualNicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A failure shows up solely as Error on these args, and Results is not kept
                // because the operation has none.
                this.RemoveVirtualNicCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic) {
            // Sends device and nic in that order; it takes the same argument types as
            // AddVirtualNic but a device string in place of portgroup.
            this.Invoke("UpdateVirtualNic", new object[] {
                        _this,
                        device,
                        nic});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; finish with EndUpdateVirtualNic.
            return this.BeginInvoke("UpdateVirtualNic", new object[] {
                        _this,
                        device,
                        nic}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateVirtualNic(System.IAsyncResult asyncResult) {
            // Waits for the call and rethrows any fault; there is no result.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdateVirtualNicAsync(ManagedObjectReference _this, string device, HostVirtualNicSpec nic) {
            // Forwards with a null userState.
            this.UpdateVirtualNicAsync(_this, device, nic, null);
        }
        
        /// <remarks/>
        public void UpdateVirtualNicAsync(ManagedObjectReference _this, string device, HostVirtualNicSpec nic, object userState) {
            // Builds the relay delegate on the first async update and reuses it afterwards.
            if ((this.UpdateVirtualNicOperationCompleted == null)) {
                this.UpdateVirtualNicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVirtualNicOperationCompleted);
            }
            // The completion comes back on the captured context, carrying this userState.
            this.InvokeAsync("UpdateVirtualNic", new object[] {
                        _this,
                        device,
                        nic}, this.UpdateVirtualNicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for UpdateVirtualNic, reporting status only.
        /// </summary>
        private void OnUpdateVirtualNicOperationCompleted(object arg) {
            if ((this.UpdateVirtualNicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is dropped, as in the other operations that return nothing.
                this.UpdateVirtualNicCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string AddServiceConsoleVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic) {
            // Has the same parameter shape as AddVirtualNic but sends a different operation name.
            // Because the name string selects the metadata, copying the wrong string here would
            // send the other operation.
            object[] results = this.Invoke("AddServiceConsoleVirtualNic", new object[] {
                        _this,
                        portgroup,
                        nic});
            // Slot 0 holds the returned string.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAddServiceConsoleVirtualNic(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndAddServiceConsoleVirtualNic returns the string.
            return this.BeginInvoke("AddServiceConsoleVirtualNic", new object[] {
                        _this,
                        portgroup,
                        nic}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndAddServiceConsoleVirtualNic(System.IAsyncResult asyncResult) {
            // Waits for the call, rethrows any fault, and then returns the slot-0 string.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AddServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic) {
            // Forwards with a null userState.
            this.AddServiceConsoleVirtualNicAsync(_this, portgroup, nic, null);
        }
        
        /// <remarks/>
        public void AddServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string portgroup, HostVirtualNicSpec nic, object userState) {
            // Lazily creates and caches this operation's relay delegate.
            if ((this.AddServiceConsoleVirtualNicOperationCompleted == null)) {
                this.AddServiceConsoleVirtualNicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddServiceConsoleVirtualNicOperationCompleted);
            }
            // The completion is posted to the cached relay on the captured context.
            this.InvokeAsync("AddServiceConsoleVirtualNic", new object[] {
                        _this,
                        portgroup,
                        nic}, this.AddServiceConsoleVirtualNicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay that keeps Results, because this operation returns a string.
        /// </summary>
        private void OnAddServiceConsoleVirtualNicOperationCompleted(object arg) {
            if ((this.AddServiceConsoleVirtualNicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args read slot 0 in Result and throw first if the call failed or was
                // cancelled.
                this.AddServiceConsoleVirtualNicCompleted(this, new AddServiceConsoleVirtualNicCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveServiceConsoleVirtualNic(ManagedObjectReference _this, string device) {
            // Removal that sends only device; the reply carries nothing that is used.
            this.Invoke("RemoveServiceConsoleVirtualNic", new object[] {
                        _this,
                        device});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemoveServiceConsoleVirtualNic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndRemoveServiceConsoleVirtualNic finishes it.
            return this.BeginInvoke("RemoveServiceConsoleVirtualNic", new object[] {
                        _this,
                        device}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRemoveServiceConsoleVirtualNic(System.IAsyncResult asyncResult) {
            // Rethrows any fault from the call; it returns nothing.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RemoveServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device) {
            // Forwards with a null userState.
            this.RemoveServiceConsoleVirtualNicAsync(_this, device, null);
        }
        
        /// <remarks/>
        public void RemoveServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device, object userState) {
            // Creates the relay delegate once and reuses it afterwards.
            if ((this.RemoveServiceConsoleVirtualNicOperationCompleted == null)) {
                this.RemoveServiceConsoleVirtualNicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveServiceConsoleVirtualNicOperationCompleted);
            }
            // Two-slot argument array, the cached relay and userState.
            this.InvokeAsync("RemoveServiceConsoleVirtualNic", new object[] {
                        _this,
                        device}, this.RemoveServiceConsoleVirtualNicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay reporting status only.
        /// </summary>
        private void OnRemoveServiceConsoleVirtualNicOperationCompleted(object arg) {
            if ((this.RemoveServiceConsoleVirtualNicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, the cancelled flag and the caller's state are passed on.
                this.RemoveServiceConsoleVirtualNicCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateServiceConsoleVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic) {
            // Sends device and nic in parameter order; there is no return value.
            this.Invoke("UpdateServiceConsoleVirtualNic", new object[] {
                        _this,
                        device,
                        nic});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateServiceConsoleVirtualNic(ManagedObjectReference _this, string device, HostVirtualNicSpec nic, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; finish with EndUpdateServiceConsoleVirtualNic.
            return this.BeginInvoke("UpdateServiceConsoleVirtualNic", new object[] {
                        _this,
                        device,
                        nic}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateServiceConsoleVirtualNic(System.IAsyncResult asyncResult) {
            // Waits for the call and rethrows any fault.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdateServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device, HostVirtualNicSpec nic) {
            // Forwards with a null userState.
            this.UpdateServiceConsoleVirtualNicAsync(_this, device, nic, null);
        }
        
        /// <remarks/>
        public void UpdateServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device, HostVirtualNicSpec nic, object userState) {
            // Builds the relay delegate only when the field is still empty.
            if ((this.UpdateServiceConsoleVirtualNicOperationCompleted == null)) {
                this.UpdateServiceConsoleVirtualNicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateServiceConsoleVirtualNicOperationCompleted);
            }
            // The completion is posted later on the captured context.
            this.InvokeAsync("UpdateServiceConsoleVirtualNic", new object[] {
                        _this,
                        device,
                        nic}, this.UpdateServiceConsoleVirtualNicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay for this update, reporting status only.
        /// </summary>
        private void OnUpdateServiceConsoleVirtualNicOperationCompleted(object arg) {
            if ((this.UpdateServiceConsoleVirtualNicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is dropped because the operation returns nothing.
                this.UpdateServiceConsoleVirtualNicCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RestartServiceConsoleVirtualNic(ManagedObjectReference _this, string device) {
            // Sends only device alongside _this.
            this.Invoke("RestartServiceConsoleVirtualNic", new object[] {
                        _this,
                        device});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRestartServiceConsoleVirtualNic(ManagedObjectReference _this, string device, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndRestartServiceConsoleVirtualNic completes it.
            return this.BeginInvoke("RestartServiceConsoleVirtualNic", new object[] {
                        _this,
                        device}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRestartServiceConsoleVirtualNic(System.IAsyncResult asyncResult) {
            // Waits for the call and surfaces any fault.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RestartServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device) {
            // Forwards with a null userState.
            this.RestartServiceConsoleVirtualNicAsync(_this, device, null);
        }
        
        /// <remarks/>
        public void RestartServiceConsoleVirtualNicAsync(ManagedObjectReference _this, string device, object userState) {
            // Caches the relay delegate on first use.
            if ((this.RestartServiceConsoleVirtualNicOperationCompleted == null)) {
                this.RestartServiceConsoleVirtualNicOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRestartServiceConsoleVirtualNicOperationCompleted);
            }
            // The completion is posted to the cached relay with this userState.
            this.InvokeAsync("RestartServiceConsoleVirtualNic", new object[] {
                        _this,
                        device}, this.RestartServiceConsoleVirtualNicOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay reporting status only.
        /// </summary>
        private void OnRestartServiceConsoleVirtualNicOperationCompleted(object arg) {
            if ((this.RestartServiceConsoleVirtualNicCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result data is forwarded.
                this.RestartServiceConsoleVirtualNicCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshNetworkSystem(ManagedObjectReference _this) {
            // The argument array has a single slot because the operation takes only _this.
            this.Invoke("RefreshNetworkSystem", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRefreshNetworkSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start with the same one-slot array.
            return this.BeginInvoke("RefreshNetworkSystem", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndRefreshNetworkSystem(System.IAsyncResult asyncResult) {
            // Waits for the call and rethrows any fault.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void RefreshNetworkSystemAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.RefreshNetworkSystemAsync(_this, null);
        }
        
        /// <remarks/>
        public void RefreshNetworkSystemAsync(ManagedObjectReference _this, object userState) {
            // Lazily creates the relay delegate for the refresh operation.
            if ((this.RefreshNetworkSystemOperationCompleted == null)) {
                this.RefreshNetworkSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshNetworkSystemOperationCompleted);
            }
            // The completion later arrives on the captured context.
            this.InvokeAsync("RefreshNetworkSystem", new object[] {
                        _this}, this.RefreshNetworkSystemOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay reporting status only.
        /// </summary>
        private void OnRefreshNetworkSystemOperationCompleted(object arg) {
            if ((this.RefreshNetworkSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, the cancelled flag and userState reach subscribers.
                this.RefreshNetworkSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostPatchManagerStatus[] ScanHostPatch(ManagedObjectReference _this, HostPatchManagerLocator repository, [System.Xml.Serialization.XmlElementAttribute("updateID")] string[] updateID) {
            // Sends repository and updateID in parameter order; each updateID entry becomes its
            // own "updateID" element because of the parameter's XmlElement attribute.
            object[] results = this.Invoke("ScanHostPatch", new object[] {
                        _this,
                        repository,
                        updateID});
            // Slot 0 holds the returnval content as a HostPatchManagerStatus array; a null in that
            // slot passes through the cast as null.
            return ((HostPatchManagerStatus[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginScanHostPatch(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndScanHostPatch returns the status array.
            return this.BeginInvoke("ScanHostPatch", new object[] {
                        _this,
                        repository,
                        updateID}, callback, asyncState);
        }
        
        /// <remarks/>
        public HostPatchManagerStatus[] EndScanHostPatch(System.IAsyncResult asyncResult) {
            // Waits for the call, rethrows any fault, and returns the status array from slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((HostPatchManagerStatus[])(results[0]));
        }
        
        /// <remarks/>
        public void ScanHostPatchAsync(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID) {
            // Forwards with a null userState.
            this.ScanHostPatchAsync(_this, repository, updateID, null);
        }
        
        /// <remarks/>
        public void ScanHostPatchAsync(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID, object userState) {
            // Builds the relay delegate once for scan calls.
            if ((this.ScanHostPatchOperationCompleted == null)) {
                this.ScanHostPatchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScanHostPatchOperationCompleted);
            }
            // Three-slot array in the same order as the blocking method.
            this.InvokeAsync("ScanHostPatch", new object[] {
                        _this,
                        repository,
                        updateID}, this.ScanHostPatchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay that keeps Results, because the scan returns statuses.
        /// </summary>
        private void OnScanHostPatchOperationCompleted(object arg) {
            if ((this.ScanHostPatchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ScanHostPatchCompletedEventArgs reads the status array from slot 0 in Result and
                // throws there first if the call failed or was cancelled.
                this.ScanHostPatchCompleted(this, new ScanHostPatchCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ScanHostPatch_Task(ManagedObjectReference _this, HostPatchManagerLocator repository, [System.Xml.Serialization.XmlElementAttribute("updateID")] string[] updateID) {
            // Takes the same arguments as ScanHostPatch but sends a separate operation, and gets
            // back a ManagedObjectReference rather than statuses.
            object[] results = this.Invoke("ScanHostPatch_Task", new object[] {
                        _this,
                        repository,
                        updateID});
            // The reference's type comes from an XML attribute and its Value from the element
            // text, as set up on ManagedObjectReference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginScanHostPatch_Task(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start; EndScanHostPatch_Task returns the reference.
            return this.BeginInvoke("ScanHostPatch_Task", new object[] {
                        _this,
                        repository,
                        updateID}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndScanHostPatch_Task(System.IAsyncResult asyncResult) {
            // Waits for the call, rethrows any fault, and returns the reference from slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void ScanHostPatch_TaskAsync(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID) {
            // Forwards with a null userState.
            this.ScanHostPatch_TaskAsync(_this, repository, updateID, null);
        }
        
        /// <remarks/>
        public void ScanHostPatch_TaskAsync(ManagedObjectReference _this, HostPatchManagerLocator repository, string[] updateID, object userState) {
            // Creates and caches this operation's relay delegate, which is kept separate from
            // ScanHostPatch's.
            if ((this.ScanHostPatch_TaskOperationCompleted == null)) {
                this.ScanHostPatch_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScanHostPatch_TaskOperationCompleted);
            }
            // The completion is posted to the cached relay with this userState.
            this.InvokeAsync("ScanHostPatch_Task", new object[] {
                        _this,
                        repository,
                        updateID}, this.ScanHostPatch_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Relay that keeps Results so that the reference reaches subscribers.
        /// </summary>
        private void OnScanHostPatch_TaskOperationCompleted(object arg) {
            if ((this.ScanHostPatch_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ScanHostPatch_TaskCompletedEventArgs reads slot 0 in Result and throws there
                // first if the call failed or was cancelled.
                this.ScanHostPatch_TaskCompleted(this, new ScanHostPatch_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
