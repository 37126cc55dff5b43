/*
 * Client-side SOAP calls to a vim25 endpoint for group membership, memory reservations and host
 * network settings such as DNS, IP routes, virtual switches and port groups. Each remote operation
 * has four entry points: a blocking call through Invoke, a Begin/End pair over IAsyncResult, and
 * two event-based Async overloads that report through a matching Completed event. Every form
 * passes the operation name as a string and the arguments as an object array in parameter order.
 * The SoapHttpClientProtocol base serializes these as a literal, wrapped request in the urn:vim25
 * namespace, with the target managed object reference as the first element. The event-based forms
 * share per-operation callback fields on the instance, created on first use. UpdateNetworkConfig
 * is the one operation here that hands a value back; the others report only error, cancellation
 * and user state.
 */
namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute gives this call an empty SOAPAction header and a literal body wrapped in a
        /// RemoveGroup element in urn:vim25. Invoke looks this metadata up by the name string, so
        /// the string must keep matching the method name, or the call fails. The call blocks until
        /// the reply arrives, throws on a SOAP fault and returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveGroup(ManagedObjectReference _this, string groupName) {
            // Arguments are serialized in array order, so _this becomes the first child element
            // and groupName the second; reordering the array changes the request body.
            this.Invoke("RemoveGroup", new object[] {
                        _this,
                        groupName});
        }
        
        /// <summary>
        /// Sends the same request without blocking; callback runs when the reply is in, and
        /// asyncState comes back on the returned IAsyncResult.AsyncState.
        /// </summary>
        public System.IAsyncResult BeginRemoveGroup(ManagedObjectReference _this, string groupName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveGroup", new object[] {
                        _this,
                        groupName}, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginRemoveGroup. It waits if the call is still running and
        /// rethrows any fault the call produced, so errors in the Begin/End style surface here, not
        /// in Begin.
        /// </summary>
        public void EndRemoveGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null user state, so a handler cannot tell such calls apart by their
        /// state object.
        /// </summary>
        public void RemoveGroupAsync(ManagedObjectReference _this, string groupName) {
            this.RemoveGroupAsync(_this, groupName, null);
        }
        
        /// <summary>
        /// The delegate is built on the first event-based RemoveGroup call and stored on the
        /// instance, so every later call reuses it and all completions go through
        /// OnRemoveGroupOperationCompleted.
        /// </summary>
        public void RemoveGroupAsync(ManagedObjectReference _this, string groupName, object userState) {
            if ((this.RemoveGroupOperationCompleted == null)) {
                this.RemoveGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveGroupOperationCompleted);
            }
            // The base class captures the caller's synchronization context here and posts the
            // completion back through it, so a handler subscribed from a UI thread runs on that
            // thread.
            this.InvokeAsync("RemoveGroup", new object[] {
                        _this,
                        groupName}, this.RemoveGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished event-based call with the base class's InvokeCompletedEventArgs
        /// boxed as object. If nobody subscribed to RemoveGroupCompleted, the outcome, including
        /// any error, is dropped without trace.
        /// </summary>
        private void OnRemoveGroupOperationCompleted(object arg) {
            if ((this.RemoveGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, cancellation flag and user state are copied into a plain
                // AsyncCompletedEventArgs, because the operation has no result to expose.
                this.RemoveGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the target reference plus two strings as separate user and group elements, in that
        /// order. For example, AssignUserToGroup(r, "u1", "g1") gives the array {r, "u1", "g1"}.
        /// Swapping the two strings still builds a valid request, but for the other name, so no
        /// local error catches the mix-up.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AssignUserToGroup(ManagedObjectReference _this, string user, string group) {
            this.Invoke("AssignUserToGroup", new object[] {
                        _this,
                        user,
                        group});
        }
        
        /// <summary>
        /// The three operation arguments are packed exactly as in the blocking form; only the
        /// trailing callback and state are added for the IAsyncResult pattern.
        /// </summary>
        public System.IAsyncResult BeginAssignUserToGroup(ManagedObjectReference _this, string user, string group, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AssignUserToGroup", new object[] {
                        _this,
                        user,
                        group}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke returns a results array that is ignored here because the operation has no
        /// return value; a fault is still thrown from this call.
        /// </summary>
        public void EndAssignUserToGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Convenience overload that starts the call with no user state.
        /// </summary>
        public void AssignUserToGroupAsync(ManagedObjectReference _this, string user, string group) {
            this.AssignUserToGroupAsync(_this, user, group, null);
        }

        /// <summary>
        /// The base HttpWebClientProtocol tracks pending event-based calls by userState, and
        /// CancelAsync(userState) cancels the one holding that object. A state object should
        /// therefore stay unique among calls pending at the same time.
        /// </summary>
        public void AssignUserToGroupAsync(ManagedObjectReference _this, string user, string group, object userState) {
            if ((this.AssignUserToGroupOperationCompleted == null)) {
                this.AssignUserToGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssignUserToGroupOperationCompleted);
            }
            // The completion delegate field is passed in, not a new delegate per call, so the same
            // callback instance serves every pending AssignUserToGroup call.
            this.InvokeAsync("AssignUserToGroup", new object[] {
                        _this,
                        user,
                        group}, this.AssignUserToGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Unpacks the completion data and raises AssignUserToGroupCompleted only when a handler
        /// exists. A failed call then shows up as a non-null Error on the event args, not as a
        /// thrown exception.
        /// </summary>
        private void OnAssignUserToGroupOperationCompleted(object arg) {
            if ((this.AssignUserToGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passing invokeArgs.UserState through lets a handler match this completion to the
                // userState given to AssignUserToGroupAsync.
                this.AssignUserToGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Mirrors AssignUserToGroup, with the same argument order and element names; only the
        /// operation name string differs, and that string alone selects the server-side action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnassignUserFromGroup(ManagedObjectReference _this, string user, string group) {
            this.Invoke("UnassignUserFromGroup", new object[] {
                        _this,
                        user,
                        group});
        }
        
        /// <summary>
        /// Argument order here must stay user, then group, so the request matches what
        /// UnassignUserFromGroup sends.
        /// </summary>
        public System.IAsyncResult BeginUnassignUserFromGroup(ManagedObjectReference _this, string user, string group, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnassignUserFromGroup", new object[] {
                        _this,
                        user,
                        group}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the Begin call, blocking if needed; an exception here means the server
        /// rejected or failed the removal.
        /// </summary>
        public void EndUnassignUserFromGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the event-based call with a null state object.
        /// </summary>
        public void UnassignUserFromGroupAsync(ManagedObjectReference _this, string user, string group) {
            this.UnassignUserFromGroupAsync(_this, user, group, null);
        }
        
        /// <summary>
        /// The check-then-create on the field means the delegate is allocated only the first time;
        /// later calls skip straight to InvokeAsync.
        /// </summary>
        public void UnassignUserFromGroupAsync(ManagedObjectReference _this, string user, string group, object userState) {
            if ((this.UnassignUserFromGroupOperationCompleted == null)) {
                this.UnassignUserFromGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnassignUserFromGroupOperationCompleted);
            }
            // Returns at once; the result is reported later only through
            // UnassignUserFromGroupCompleted.
            this.InvokeAsync("UnassignUserFromGroup", new object[] {
                        _this,
                        user,
                        group}, this.UnassignUserFromGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for every event-based UnassignUserFromGroup call on this instance;
        /// arg is always the base class's InvokeCompletedEventArgs, so the cast holds.
        /// </summary>
        private void OnUnassignUserFromGroupOperationCompleted(object arg) {
            if ((this.UnassignUserFromGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancelled is true when the call was stopped through CancelAsync with its user
                // state; Error then carries no server fault from that call.
                this.UnassignUserFromGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The long is boxed into the argument array and written as its decimal text in a cfgBytes
        /// element, with no unit conversion. For example, 268435456 is sent as "268435456". The
        /// range check, if any, happens on the server, and a rejection comes back as a thrown SOAP
        /// fault.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReconfigureServiceConsoleReservation(ManagedObjectReference _this, long cfgBytes) {
            this.Invoke("ReconfigureServiceConsoleReservation", new object[] {
                        _this,
                        cfgBytes});
        }
        
        /// <summary>
        /// Takes the same single numeric argument as the blocking form, ahead of the callback and
        /// state.
        /// </summary>
        public System.IAsyncResult BeginReconfigureServiceConsoleReservation(ManagedObjectReference _this, long cfgBytes, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureServiceConsoleReservation", new object[] {
                        _this,
                        cfgBytes}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the reservation call; nothing comes back but possible exceptions.
        /// </summary>
        public void EndReconfigureServiceConsoleReservation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the event-based call without a state object.
        /// </summary>
        public void ReconfigureServiceConsoleReservationAsync(ManagedObjectReference _this, long cfgBytes) {
            this.ReconfigureServiceConsoleReservationAsync(_this, cfgBytes, null);
        }
        
        /// <summary>
        /// The lazily created delegate lives in
        /// ReconfigureServiceConsoleReservationOperationCompleted and is shared by all pending
        /// calls of this operation.
        /// </summary>
        public void ReconfigureServiceConsoleReservationAsync(ManagedObjectReference _this, long cfgBytes, object userState) {
            if ((this.ReconfigureServiceConsoleReservationOperationCompleted == null)) {
                this.ReconfigureServiceConsoleReservationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureServiceConsoleReservationOperationCompleted);
            }
            // The cfgBytes value is captured in the array at this moment, so changing the caller's
            // variable afterwards does not affect the request.
            this.InvokeAsync("ReconfigureServiceConsoleReservation", new object[] {
                        _this,
                        cfgBytes}, this.ReconfigureServiceConsoleReservationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReconfigureServiceConsoleReservationCompleted on the captured context. It does
        /// nothing when no handler is attached.
        /// </summary>
        private void OnReconfigureServiceConsoleReservationOperationCompleted(object arg) {
            if ((this.ReconfigureServiceConsoleReservationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards only status fields; callers needing confirmation must inspect Error and
                // Cancelled.
                this.ReconfigureServiceConsoleReservationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The spec object is serialized by XmlSerializer into a spec element, following the
        /// attributes on the VirtualMachineMemoryReservationSpec type. The blocking call returns
        /// only after the server replies.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReconfigureVirtualMachineReservation(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec) {
            this.Invoke("ReconfigureVirtualMachineReservation", new object[] {
                        _this,
                        spec});
        }
        
        /// <summary>
        /// The spec reference is placed into the argument array; serialization happens when the
        /// request is written, so the spec should not be changed until the call has been sent.
        /// </summary>
        public System.IAsyncResult BeginReconfigureVirtualMachineReservation(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureVirtualMachineReservation", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for and finishes the Begin call; any server fault is rethrown here.
        /// </summary>
        public void EndReconfigureVirtualMachineReservation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Overload with a null user state.
        /// </summary>
        public void ReconfigureVirtualMachineReservationAsync(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec) {
            this.ReconfigureVirtualMachineReservationAsync(_this, spec, null);
        }
        
        /// <summary>
        /// Ensures the completion delegate exists before InvokeAsync needs it; without this step
        /// the base class would be given a null callback and no event could be raised.
        /// </summary>
        public void ReconfigureVirtualMachineReservationAsync(ManagedObjectReference _this, VirtualMachineMemoryReservationSpec spec, object userState) {
            if ((this.ReconfigureVirtualMachineReservationOperationCompleted == null)) {
                this.ReconfigureVirtualMachineReservationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureVirtualMachineReservationOperationCompleted);
            }
            this.InvokeAsync("ReconfigureVirtualMachineReservation", new object[] {
                        _this,
                        spec}, this.ReconfigureVirtualMachineReservationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's completion data into the public
        /// ReconfigureVirtualMachineReservationCompleted event.
        /// </summary>
        private void OnReconfigureVirtualMachineReservationOperationCompleted(object arg) {
            if ((this.ReconfigureVirtualMachineReservationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No Results are forwarded, since the operation is void.
                this.ReconfigureVirtualMachineReservationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The returnval attribute names the response element that is deserialized into the first
        /// slot of the results array. changeMode travels as a plain string with no local check of
        /// its value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostNetworkConfigResult UpdateNetworkConfig(ManagedObjectReference _this, HostNetworkConfig config, string changeMode) {
            // Unlike the void operations, the array returned by Invoke is kept because it carries
            // the deserialized reply.
            object[] results = this.Invoke("UpdateNetworkConfig", new object[] {
                        _this,
                        config,
                        changeMode});
            // results[0] holds the returnval content; the cast throws InvalidCastException if it
            // is not a HostNetworkConfigResult.
            return ((HostNetworkConfigResult)(results[0]));
        }
        
        /// <summary>
        /// Starts the update without blocking; the HostNetworkConfigResult is only available later
        /// from EndUpdateNetworkConfig.
        /// </summary>
        public System.IAsyncResult BeginUpdateNetworkConfig(ManagedObjectReference _this, HostNetworkConfig config, string changeMode, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateNetworkConfig", new object[] {
                        _this,
                        config,
                        changeMode}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the result the same way as the blocking form, taking the first element of the
        /// array that EndInvoke returns; faults are thrown before the cast is reached.
        /// </summary>
        public HostNetworkConfigResult EndUpdateNetworkConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HostNetworkConfigResult)(results[0]));
        }
        
        /// <summary>
        /// Starts the event-based update with no state object.
        /// </summary>
        public void UpdateNetworkConfigAsync(ManagedObjectReference _this, HostNetworkConfig config, string changeMode) {
            this.UpdateNetworkConfigAsync(_this, config, changeMode, null);
        }
        
        /// <summary>
        /// Shares one lazily built delegate across all pending UpdateNetworkConfig calls on this
        /// instance.
        /// </summary>
        public void UpdateNetworkConfigAsync(ManagedObjectReference _this, HostNetworkConfig config, string changeMode, object userState) {
            if ((this.UpdateNetworkConfigOperationCompleted == null)) {
                this.UpdateNetworkConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateNetworkConfigOperationCompleted);
            }
            // The three arguments keep the same order as in the blocking and Begin forms, so all
            // three paths send identical requests.
            this.InvokeAsync("UpdateNetworkConfig", new object[] {
                        _this,
                        config,
                        changeMode}, this.UpdateNetworkConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Handles completion for the one operation here with a return value, so it has to carry
        /// Results along to the event.
        /// </summary>
        private void OnUpdateNetworkConfigOperationCompleted(object arg) {
            if ((this.UpdateNetworkConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // invokeArgs.Results is handed to UpdateNetworkConfigCompletedEventArgs, which is
                // where a handler finds the returned configuration result; the other operations
                // use AsyncCompletedEventArgs and drop Results.
                this.UpdateNetworkConfigCompleted(this, new UpdateNetworkConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a HostDnsConfig in a config element and waits for the reply; a fault becomes an
        /// exception, and success returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDnsConfig(ManagedObjectReference _this, HostDnsConfig config) {
            this.Invoke("UpdateDnsConfig", new object[] {
                        _this,
                        config});
        }
        
        /// <summary>
        /// Begins the DNS update; pair it with EndUpdateDnsConfig using the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginUpdateDnsConfig(ManagedObjectReference _this, HostDnsConfig config, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateDnsConfig", new object[] {
                        _this,
                        config}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the DNS update and surfaces any fault.
        /// </summary>
        public void EndUpdateDnsConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the event-based DNS update with a null state object.
        /// </summary>
        public void UpdateDnsConfigAsync(ManagedObjectReference _this, HostDnsConfig config) {
            this.UpdateDnsConfigAsync(_this, config, null);
        }
        
        /// <summary>
        /// Uses the UpdateDnsConfigOperationCompleted field, created once and reused, as the single
        /// completion path.
        /// </summary>
        public void UpdateDnsConfigAsync(ManagedObjectReference _this, HostDnsConfig config, object userState) {
            if ((this.UpdateDnsConfigOperationCompleted == null)) {
                this.UpdateDnsConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDnsConfigOperationCompleted);
            }
            // Completion is later posted to the caller's synchronization context, not run on the
            // worker that received the reply.
            this.InvokeAsync("UpdateDnsConfig", new object[] {
                        _this,
                        config}, this.UpdateDnsConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateDnsConfigCompleted only when a handler is attached.
        /// </summary>
        private void OnUpdateDnsConfigOperationCompleted(object arg) {
            if ((this.UpdateDnsConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The handler learns of failure only through Error, because no exception
                // propagates from the event-based path.
                this.UpdateDnsConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Applies a HostIpRouteConfig; UpdateConsoleIpRouteConfig takes the same type, so the
        /// operation name string alone decides which routing is changed on the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config) {
            this.Invoke("UpdateIpRouteConfig", new object[] {
                        _this,
                        config});
        }
        
        /// <summary>
        /// Begin form of the route update; the argument array matches the blocking call.
        /// </summary>
        public System.IAsyncResult BeginUpdateIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateIpRouteConfig", new object[] {
                        _this,
                        config}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the route update to finish and rethrows faults.
        /// </summary>
        public void EndUpdateIpRouteConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-state overload of the event-based route update.
        /// </summary>
        public void UpdateIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config) {
            this.UpdateIpRouteConfigAsync(_this, config, null);
        }
        
        /// <summary>
        /// Creates the completion delegate on first use and keeps it on the instance.
        /// </summary>
        public void UpdateIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config, object userState) {
            if ((this.UpdateIpRouteConfigOperationCompleted == null)) {
                this.UpdateIpRouteConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateIpRouteConfigOperationCompleted);
            }
            // Sends the route update under the name "UpdateIpRouteConfig"; pointing it at the
            // console variant would mean changing only this string.
            this.InvokeAsync("UpdateIpRouteConfig", new object[] {
                        _this,
                        config}, this.UpdateIpRouteConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion to UpdateIpRouteConfigCompleted subscribers, if any.
        /// </summary>
        private void OnUpdateIpRouteConfigOperationCompleted(object arg) {
            if ((this.UpdateIpRouteConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event args, since no route data is returned.
                this.UpdateIpRouteConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same argument shape as UpdateIpRouteConfig but a separate server operation, chosen by
        /// the "UpdateConsoleIpRouteConfig" name string passed to Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateConsoleIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config) {
            this.Invoke("UpdateConsoleIpRouteConfig", new object[] {
                        _this,
                        config});
        }
        
        /// <summary>
        /// Begin form for the console route update.
        /// </summary>
        public System.IAsyncResult BeginUpdateConsoleIpRouteConfig(ManagedObjectReference _this, HostIpRouteConfig config, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateConsoleIpRouteConfig", new object[] {
                        _this,
                        config}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the console route update; any fault is thrown here.
        /// </summary>
        public void EndUpdateConsoleIpRouteConfig(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the event-based console route update with no state object.
        /// </summary>
        public void UpdateConsoleIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config) {
            this.UpdateConsoleIpRouteConfigAsync(_this, config, null);
        }
        
        /// <summary>
        /// Has its own delegate field, separate from UpdateIpRouteConfig, so completions of the two
        /// route operations are never confused.
        /// </summary>
        public void UpdateConsoleIpRouteConfigAsync(ManagedObjectReference _this, HostIpRouteConfig config, object userState) {
            if ((this.UpdateConsoleIpRouteConfigOperationCompleted == null)) {
                this.UpdateConsoleIpRouteConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateConsoleIpRouteConfigOperationCompleted);
            }
            // Posts the request and returns; UpdateConsoleIpRouteConfigCompleted reports the
            // outcome.
            this.InvokeAsync("UpdateConsoleIpRouteConfig", new object[] {
                        _this,
                        config}, this.UpdateConsoleIpRouteConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches completion of the console route update to subscribers.
        /// </summary>
        private void OnUpdateConsoleIpRouteConfigOperationCompleted(object arg) {
            if ((this.UpdateConsoleIpRouteConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState are the only data the event carries.
                this.UpdateConsoleIpRouteConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The switch name and HostVirtualSwitchSpec are sent as separate elements, name first;
        /// UpdateVirtualSwitch has the identical shape, so the name string passed to Invoke is what
        /// makes this a create, not a change.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) {
            this.Invoke("AddVirtualSwitch", new object[] {
                        _this,
                        vswitchName,
                        spec});
        }
        
        /// <summary>
        /// Begin form for adding a virtual switch, with arguments in the same order as the blocking
        /// call.
        /// </summary>
        public System.IAsyncResult BeginAddVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddVirtualSwitch", new object[] {
                        _this,
                        vswitchName,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the add; an exception here means the switch was not created as requested.
        /// </summary>
        public void EndAddVirtualSwitch(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the event-based add with a null state object.
        /// </summary>
        public void AddVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) {
            this.AddVirtualSwitchAsync(_this, vswitchName, spec, null);
        }
        
        /// <summary>
        /// Reuses one completion delegate for every pending AddVirtualSwitch call on this instance.
        /// </summary>
        public void AddVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec, object userState) {
            if ((this.AddVirtualSwitchOperationCompleted == null)) {
                this.AddVirtualSwitchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddVirtualSwitchOperationCompleted);
            }
            // Hands the arguments, delegate and user state to the base class, which runs the
            // request in the background.
            this.InvokeAsync("AddVirtualSwitch", new object[] {
                        _this,
                        vswitchName,
                        spec}, this.AddVirtualSwitchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddVirtualSwitchCompleted once per finished call, provided a handler is attached.
        /// </summary>
        private void OnAddVirtualSwitchOperationCompleted(object arg) {
            if ((this.AddVirtualSwitchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only status is passed on; the new switch is not described in the event.
                this.AddVirtualSwitchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes a virtual switch identified only by its name string; no spec is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveVirtualSwitch(ManagedObjectReference _this, string vswitchName) {
            this.Invoke("RemoveVirtualSwitch", new object[] {
                        _this,
                        vswitchName});
        }
        
        /// <summary>
        /// Begin form for removing a virtual switch.
        /// </summary>
        public System.IAsyncResult BeginRemoveVirtualSwitch(ManagedObjectReference _this, string vswitchName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveVirtualSwitch", new object[] {
                        _this,
                        vswitchName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the removal and rethrows any fault.
        /// </summary>
        public void EndRemoveVirtualSwitch(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-state overload of the event-based removal.
        /// </summary>
        public void RemoveVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName) {
            this.RemoveVirtualSwitchAsync(_this, vswitchName, null);
        }
        
        /// <summary>
        /// Creates the RemoveVirtualSwitch completion delegate once and keeps it for later calls.
        /// </summary>
        public void RemoveVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, object userState) {
            if ((this.RemoveVirtualSwitchOperationCompleted == null)) {
                this.RemoveVirtualSwitchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveVirtualSwitchOperationCompleted);
            }
            // The name is the only payload beside _this; an empty or unknown name is sent as-is
            // and judged by the server.
            this.InvokeAsync("RemoveVirtualSwitch", new object[] {
                        _this,
                        vswitchName}, this.RemoveVirtualSwitchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routes completion of the removal to RemoveVirtualSwitchCompleted subscribers.
        /// </summary>
        private void OnRemoveVirtualSwitchOperationCompleted(object arg) {
            if ((this.RemoveVirtualSwitchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result to return, the event reports status fields only.
                this.RemoveVirtualSwitchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Changes an existing switch: vswitchName picks the switch and spec carries the new
        /// settings, in the same element order as AddVirtualSwitch.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) {
            this.Invoke("UpdateVirtualSwitch", new object[] {
                        _this,
                        vswitchName,
                        spec});
        }
        
        /// <summary>
        /// Begin form for updating a virtual switch.
        /// </summary>
        public System.IAsyncResult BeginUpdateVirtualSwitch(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateVirtualSwitch", new object[] {
                        _this,
                        vswitchName,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the switch update; faults are rethrown here.
        /// </summary>
        public void EndUpdateVirtualSwitch(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the event-based update with no state object.
        /// </summary>
        public void UpdateVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec) {
            this.UpdateVirtualSwitchAsync(_this, vswitchName, spec, null);
        }
        
        /// <summary>
        /// Shares one lazily created delegate across all pending UpdateVirtualSwitch calls.
        /// </summary>
        public void UpdateVirtualSwitchAsync(ManagedObjectReference _this, string vswitchName, HostVirtualSwitchSpec spec, object userState) {
            if ((this.UpdateVirtualSwitchOperationCompleted == null)) {
                this.UpdateVirtualSwitchOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateVirtualSwitchOperationCompleted);
            }
            // Returns immediately; the outcome arrives through UpdateVirtualSwitchCompleted.
            this.InvokeAsync("UpdateVirtualSwitch", new object[] {
                        _this,
                        vswitchName,
                        spec}, this.UpdateVirtualSwitchOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for switch updates; it does nothing when nobody has subscribed.
        /// </summary>
        private void OnUpdateVirtualSwitchOperationCompleted(object arg) {
            if ((this.UpdateVirtualSwitchCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards error, cancellation and state unchanged from the base class.
                this.UpdateVirtualSwitchCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Creates a port group from a HostPortGroupSpec alone. Unlike the switch calls, no
        /// separate name argument is sent, so anything identifying the group or its switch must be
        /// inside the spec.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AddPortGroup(ManagedObjectReference _this, HostPortGroupSpec portgrp) {
            this.Invoke("AddPortGroup", new object[] {
                        _this,
                        portgrp});
        }
        
        /// <summary>
        /// Begin form for adding a port group.
        /// </summary>
        public System.IAsyncResult BeginAddPortGroup(ManagedObjectReference _this, HostPortGroupSpec portgrp, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddPortGroup", new object[] {
                        _this,
                        portgrp}, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the add and surfaces any server fault.
        /// </summary>
        public void EndAddPortGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Starts the event-based add with a null state object.
        /// </summary>
        public void AddPortGroupAsync(ManagedObjectReference _this, HostPortGroupSpec portgrp) {
            this.AddPortGroupAsync(_this, portgrp, null);
        }
        
        /// <summary>
        /// Builds the AddPortGroup completion delegate on first use and reuses it.
        /// </summary>
        public void AddPortGroupAsync(ManagedObjectReference _this, HostPortGroupSpec portgrp, object userState) {
            if ((this.AddPortGroupOperationCompleted == null)) {
                this.AddPortGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddPortGroupOperationCompleted);
            }
            // Passes the spec reference to the base class for background serialization and
            // sending.
            this.InvokeAsync("AddPortGroup", new object[] {
                        _this,
                        portgrp}, this.AddPortGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AddPortGroupCompleted for each finished call when a handler is attached.
        /// </summary>
        private void OnAddPortGroupOperationCompleted(object arg) {
            if ((this.AddPortGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only arguments, since the operation returns nothing.
                this.AddPortGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes a port group by its name string alone.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemovePortGroup(ManagedObjectReference _this, string pgName) {
            this.Invoke("RemovePortGroup", new object[] {
                        _this,
                        pgName});
        }
        
        /// <summary>
        /// Begin form for removing a port group.
        /// </summary>
        public System.IAsyncResult BeginRemovePortGroup(ManagedObjectReference _this, string pgName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemovePortGroup", new object[] {
                        _this,
                        pgName}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the removal to finish and rethrows faults.
        /// </summary>
        public void EndRemovePortGroup(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Null-state overload of the event-based removal.
        /// </summary>
        public void RemovePortGroupAsync(ManagedObjectReference _this, string pgName) {
            this.RemovePortGroupAsync(_this, pgName, null);
        }
        
        /// <summary>
        /// Creates the RemovePortGroup completion delegate once per instance.
        /// </summary>
        public void RemovePortGroupAsync(ManagedObjectReference _this, string pgName, object userState) {
            if ((this.RemovePortGroupOperationCompleted == null)) {
                this.RemovePortGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemovePortGroupOperationCompleted);
            }
            // Sends only the target reference and the port group name.
            this.InvokeAsync("RemovePortGroup", new object[] {
                        _this,
                        pgName}, this.RemovePortGroupOperationCompleted, userState);
        }
        
        /// <summary>
        /// Dispatches completion of the port group removal to subscribers, if any.
        /// </summary>
        private void OnRemovePortGroupOperationCompleted(object arg) {
            if ((this.RemovePortGroupCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error carries any failure; there is no result to read.
                this.RemovePortGroupCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
