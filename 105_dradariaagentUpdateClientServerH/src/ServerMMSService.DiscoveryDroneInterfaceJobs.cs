/*
 * Sends discovery-job, discovery-module, interface-job and drone-configuration calls to a remote
 * SOAP service through the SoapHttpClientProtocol base, and unpacks the replies. Each operation
 * comes in three forms: a blocking call through Invoke, a Begin/End pair over IAsyncResult, and an
 * event-based Async overload. The Async form routes completion through a SendOrPostCallback,
 * created on first use, to a private On...Completed handler that raises a completed event. Every
 * form passes the operation name and a positional argument array to the base class. Replies come
 * back as an object array: index 0 holds the return value, or the first out parameter when the
 * method is void, and later indexes hold the out parameters in declaration order.
 */
namespace dradaria.agent.UpdateClient.ServerHealActions {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts AssetDiscoJobSubmit2 without blocking and returns the IAsyncResult that must
        /// later be passed to EndAssetDiscoJobSubmit2. The base class serializes the array by
        /// position, so the six values must stay in the operation's declared order. Swapping
        /// SessionID and ApplianceID, both ints, would still compile but would send each value in
        /// the other's slot. The optional callback runs when the reply arrives, and asyncState
        /// comes back unchanged on the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginAssetDiscoJobSubmit2(int SessionID, int ApplianceID, int JobID, bool JobComplete, string ErrorMessage, T_DeviceAssetDisco[] Asset, System.AsyncCallback callback, object asyncState) {
            // The base class uses the operation name string to look up this method's SOAP
            // metadata, so it must match the proxy method's name exactly.
            return base.BeginInvoke("AssetDiscoJobSubmit2", new object[] {
                        SessionID,
                        ApplianceID,
                        JobID,
                        JobComplete,
                        ErrorMessage,
                        Asset}, callback, asyncState);
        }
        
        /// <summary>
        /// Completes a call started by BeginAssetDiscoJobSubmit2 and waits for the reply if it has
        /// not arrived yet. EndInvoke rethrows whatever ended the call, such as a SoapException for
        /// a server fault, so the out parameters are only assigned on success. The reply holds the
        /// bool return at index 0, then InvalidJob at 1 and Msg at 2.
        /// </summary>
        public bool EndAssetDiscoJobSubmit2(System.IAsyncResult asyncResult, out bool InvalidJob, out string Msg) {
            object[] results = this.EndInvoke(asyncResult);
            // Both bool reads are unboxing casts, so each slot must hold a boxed bool; the string
            // cast for Msg passes a null straight through.
            InvalidJob = ((bool)(results[1]));
            Msg = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState. The base class keys pending event-based calls by their
        /// userState, so this proxy instance can have only one null-state call outstanding;
        /// starting a second before the first completes makes InvokeAsync throw.
        /// </summary>
        public void AssetDiscoJobSubmit2Async(int SessionID, int ApplianceID, int JobID, bool JobComplete, string ErrorMessage, T_DeviceAssetDisco[] Asset) {
            this.AssetDiscoJobSubmit2Async(SessionID, ApplianceID, JobID, JobComplete, ErrorMessage, Asset, null);
        }
        
        /// <summary>
        /// Returns at once and reports the outcome through AssetDiscoJobSubmit2CompletedEvent
        /// instead of a return value. Give each overlapping call its own userState: the base class
        /// uses it to key the pending call, and it comes back in the event arguments so a handler
        /// can tell calls apart.
        /// </summary>
        public void AssetDiscoJobSubmit2Async(int SessionID, int ApplianceID, int JobID, bool JobComplete, string ErrorMessage, T_DeviceAssetDisco[] Asset, object userState) {
            // The completion delegate is built on first use and kept in the field, so later calls
            // reuse one delegate bound to OnAssetDiscoJobSubmit2OperationCompleted instead of
            // allocating a new one each time.
            if ((this.AssetDiscoJobSubmit2OperationCompleted == null)) {
                this.AssetDiscoJobSubmit2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDiscoJobSubmit2OperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context when the call starts and
            // posts the completion delegate to it. In a UI application, the completed event is
            // therefore raised on the thread that started the call.
            this.InvokeAsync("AssetDiscoJobSubmit2", new object[] {
                        SessionID,
                        ApplianceID,
                        JobID,
                        JobComplete,
                        ErrorMessage,
                        Asset}, this.AssetDiscoJobSubmit2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the call finishes, whether it succeeded, failed or was
        /// cancelled. The argument is the base class's InvokeCompletedEventArgs; its raw Results
        /// array, Error, Cancelled flag and UserState are copied into the operation's typed event
        /// arguments. With no subscriber attached, the outcome, including any error, is dropped
        /// without notice.
        /// </summary>
        private void OnAssetDiscoJobSubmit2OperationCompleted(object arg) {
            if ((this.AssetDiscoJobSubmit2CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AssetDiscoJobSubmit2CompletedEvent(this, new AssetDiscoJobSubmit2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// RPC-style SOAP binding with fixed request and response namespaces. The return attribute
        /// makes the proxy read the reply value from an element named Count, so that name and both
        /// namespaces must stay in step with the service's message format.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int DiscoveryJobCount(int SessionID, bool ChangedOnly) {
            // Blocks the calling thread until the reply arrives or the proxy's Timeout elapses. A
            // server fault surfaces as SoapException and a transport failure as WebException.
            // ChangedOnly is sent as given; which jobs it selects is decided by the service.
            object[] results = this.Invoke("DiscoveryJobCount", new object[] {
                        SessionID,
                        ChangedOnly});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of DiscoveryJobCount. Calling EndDiscoveryJobCount with the returned
        /// IAsyncResult is the only way this path surfaces a failure.
        /// </summary>
        public System.IAsyncResult BeginDiscoveryJobCount(int SessionID, bool ChangedOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DiscoveryJobCount", new object[] {
                        SessionID,
                        ChangedOnly}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same slot-0 count that the blocking DiscoveryJobCount returns, after any
        /// wait for the pending call.
        /// </summary>
        public int EndDiscoveryJobCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Uses a null userState, so the one-outstanding-null-state-call limit applies.
        /// </summary>
        public void DiscoveryJobCountAsync(int SessionID, bool ChangedOnly) {
            this.DiscoveryJobCountAsync(SessionID, ChangedOnly, null);
        }
        
        /// <summary>
        /// The count is delivered through DiscoveryJobCountCompletedEvent; the delegate field is
        /// filled on the first asynchronous call and reused afterwards.
        /// </summary>
        public void DiscoveryJobCountAsync(int SessionID, bool ChangedOnly, object userState) {
            if ((this.DiscoveryJobCountOperationCompleted == null)) {
                this.DiscoveryJobCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscoveryJobCountOperationCompleted);
            }
            this.InvokeAsync("DiscoveryJobCount", new object[] {
                        SessionID,
                        ChangedOnly}, this.DiscoveryJobCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base completion record in DiscoveryJobCountCompletedEventArgs, which receives
        /// the raw Results array with the count at index 0. Nothing happens when no handler is
        /// attached.
        /// </summary>
        private void OnDiscoveryJobCountOperationCompleted(object arg) {
            if ((this.DiscoveryJobCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscoveryJobCountCompletedEvent(this, new DiscoveryJobCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation whose reply carries only out values: index 0 is the
        /// T_DiscoveryJobConfig array and index 1 is Count, with no return value ahead of them.
        /// Offset and Limit go to the service unchecked, so negative or oversized values are the
        /// server's to accept or reject.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void DiscoveryJobList(int SessionID, int Offset, int Limit, out T_DiscoveryJobConfig[] DiscoveryJobConfigs, out int Count) {
            // Only the three inputs are sent; out parameters are never part of the request array.
            object[] results = this.Invoke("DiscoveryJobList", new object[] {
                        SessionID,
                        Offset,
                        Limit});
            DiscoveryJobConfigs = ((T_DiscoveryJobConfig[])(results[0]));
            // Count is read from its own reply slot, independently of the length of the array read
            // just above.
            Count = ((int)(results[1]));
        }
        
        /// <summary>
        /// Non-blocking start of DiscoveryJobList. EndDiscoveryJobList turns the result into the
        /// page and Count.
        /// </summary>
        public System.IAsyncResult BeginDiscoveryJobList(int SessionID, int Offset, int Limit, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DiscoveryJobList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the same two-slot layout as the blocking call. Because the method is void, both
        /// values leave through out parameters.
        /// </summary>
        public void EndDiscoveryJobList(System.IAsyncResult asyncResult, out T_DiscoveryJobConfig[] DiscoveryJobConfigs, out int Count) {
            object[] results = this.EndInvoke(asyncResult);
            DiscoveryJobConfigs = ((T_DiscoveryJobConfig[])(results[0]));
            Count = ((int)(results[1]));
        }
        
        /// <summary>
        /// Shortcut for DiscoveryJobListAsync that passes a null userState.
        /// </summary>
        public void DiscoveryJobListAsync(int SessionID, int Offset, int Limit) {
            this.DiscoveryJobListAsync(SessionID, Offset, Limit, null);
        }
        
        /// <summary>
        /// Starts the paged listing without blocking. DiscoveryJobListCompletedEvent fires, through
        /// the cached delegate, once the reply is in.
        /// </summary>
        public void DiscoveryJobListAsync(int SessionID, int Offset, int Limit, object userState) {
            if ((this.DiscoveryJobListOperationCompleted == null)) {
                this.DiscoveryJobListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscoveryJobListOperationCompleted);
            }
            this.InvokeAsync("DiscoveryJobList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, this.DiscoveryJobListOperationCompleted, userState);
        }
        
        /// <summary>
        /// DiscoveryJobListCompletedEventArgs receives the raw Results array, so the page and Count
        /// sit at the same positions 0 and 1 that EndDiscoveryJobList reads.
        /// </summary>
        private void OnDiscoveryJobListOperationCompleted(object arg) {
            if ((this.DiscoveryJobListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscoveryJobListCompletedEvent(this, new DiscoveryJobListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Submits a T_Data array for the session, with JobComplete sent as given. The method is
        /// void, so the reply slots map straight onto the outs: Msg at 0, InvalidDiscoJobList at 1
        /// and MalformedDiscoJobList at 2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void DiscoveryJobSubmit(int SessionID, bool JobComplete, T_Data[] DataArray, out string Msg, out int[] InvalidDiscoJobList, out int[] MalformedDiscoJobList) {
            // DataArray goes whole as one parameter in a single request; the proxy does no
            // batching or size splitting.
            object[] results = this.Invoke("DiscoveryJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        DataArray});
            Msg = ((string)(results[0]));
            // The array slots use reference casts, so a null slot yields a null array rather than
            // an exception; check for null before iterating either list.
            InvalidDiscoJobList = ((int[])(results[1]));
            MalformedDiscoJobList = ((int[])(results[2]));
        }
        
        /// <summary>
        /// Starts DiscoveryJobSubmit asynchronously with the same positional arguments; finish it
        /// with EndDiscoveryJobSubmit.
        /// </summary>
        public System.IAsyncResult BeginDiscoveryJobSubmit(int SessionID, bool JobComplete, T_Data[] DataArray, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DiscoveryJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        DataArray}, callback, asyncState);
        }
        
        /// <summary>
        /// Same three-slot unpacking as DiscoveryJobSubmit. EndInvoke rethrows a fault before any
        /// out parameter is set.
        /// </summary>
        public void EndDiscoveryJobSubmit(System.IAsyncResult asyncResult, out string Msg, out int[] InvalidDiscoJobList, out int[] MalformedDiscoJobList) {
            object[] results = this.EndInvoke(asyncResult);
            Msg = ((string)(results[0]));
            InvalidDiscoJobList = ((int[])(results[1]));
            MalformedDiscoJobList = ((int[])(results[2]));
        }
        
        public void DiscoveryJobSubmitAsync(int SessionID, bool JobComplete, T_Data[] DataArray) {
            this.DiscoveryJobSubmitAsync(SessionID, JobComplete, DataArray, null);
        }
        
        /// <summary>
        /// Event-based submission. The three out values arrive inside the Results array carried by
        /// DiscoveryJobSubmitCompletedEventArgs, not as out parameters.
        /// </summary>
        public void DiscoveryJobSubmitAsync(int SessionID, bool JobComplete, T_Data[] DataArray, object userState) {
            if ((this.DiscoveryJobSubmitOperationCompleted == null)) {
                this.DiscoveryJobSubmitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscoveryJobSubmitOperationCompleted);
            }
            this.InvokeAsync("DiscoveryJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        DataArray}, this.DiscoveryJobSubmitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds DiscoveryJobSubmitCompletedEventArgs from the completion record only when a
        /// handler is subscribed.
        /// </summary>
        private void OnDiscoveryJobSubmitOperationCompleted(object arg) {
            if ((this.DiscoveryJobSubmitCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscoveryJobSubmitCompletedEvent(this, new DiscoveryJobSubmitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Counts the session's discovery modules, reading the value from the reply element named
        /// Count. SessionID is the only input.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int DiscoveryModuleCount(int SessionID) {
            // A one-element argument array still has to be an array, because the base class always
            // takes parameters positionally.
            object[] results = this.Invoke("DiscoveryModuleCount", new object[] {
                        SessionID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DiscoveryModuleCount; asyncState can be read back from the returned
        /// IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginDiscoveryModuleCount(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DiscoveryModuleCount", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits on the pending call if needed, then unboxes the count from slot 0.
        /// </summary>
        public int EndDiscoveryModuleCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void DiscoveryModuleCountAsync(int SessionID) {
            this.DiscoveryModuleCountAsync(SessionID, null);
        }
        
        /// <summary>
        /// Event-based count request, reported through DiscoveryModuleCountCompletedEvent.
        /// </summary>
        public void DiscoveryModuleCountAsync(int SessionID, object userState) {
            if ((this.DiscoveryModuleCountOperationCompleted == null)) {
                this.DiscoveryModuleCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscoveryModuleCountOperationCompleted);
            }
            this.InvokeAsync("DiscoveryModuleCount", new object[] {
                        SessionID}, this.DiscoveryModuleCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion, including any Error or cancellation, as
        /// DiscoveryModuleCountCompletedEventArgs.
        /// </summary>
        private void OnDiscoveryModuleCountOperationCompleted(object arg) {
            if ((this.DiscoveryModuleCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscoveryModuleCountCompletedEvent(this, new DiscoveryModuleCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Fetches the session's discovery modules as a T_Module array, read from the reply element
        /// named DiscoveryModules.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("DiscoveryModules")]
        public T_Module[] DiscoveryModuleList(int SessionID) {
            object[] results = this.Invoke("DiscoveryModuleList", new object[] {
                        SessionID});
            // A reference cast: a null reply value passes through as null, so check it before
            // enumerating.
            return ((T_Module[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of DiscoveryModuleList; pair it with EndDiscoveryModuleList.
        /// </summary>
        public System.IAsyncResult BeginDiscoveryModuleList(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DiscoveryModuleList", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the module array from slot 0 once the call has finished.
        /// </summary>
        public T_Module[] EndDiscoveryModuleList(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((T_Module[])(results[0]));
        }
        
        public void DiscoveryModuleListAsync(int SessionID) {
            this.DiscoveryModuleListAsync(SessionID, null);
        }
        
        /// <summary>
        /// Non-blocking module listing, reported through DiscoveryModuleListCompletedEvent.
        /// </summary>
        public void DiscoveryModuleListAsync(int SessionID, object userState) {
            if ((this.DiscoveryModuleListOperationCompleted == null)) {
                this.DiscoveryModuleListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscoveryModuleListOperationCompleted);
            }
            this.InvokeAsync("DiscoveryModuleList", new object[] {
                        SessionID}, this.DiscoveryModuleListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the raw Results, with the module array at index 0, to
        /// DiscoveryModuleListCompletedEventArgs.
        /// </summary>
        private void OnDiscoveryModuleListOperationCompleted(object arg) {
            if ((this.DiscoveryModuleListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscoveryModuleListCompletedEvent(this, new DiscoveryModuleListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Requests the T_Update for one discovery module within a session. The arguments go in the
        /// fixed order SessionID, then DiscoveryModuleID, and the result is read from the
        /// DiscoveryModuleUpdate reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("DiscoveryModuleUpdate")]
        public T_Update DiscoveryModuleUpdate(int SessionID, int DiscoveryModuleID) {
            object[] results = this.Invoke("DiscoveryModuleUpdate", new object[] {
                        SessionID,
                        DiscoveryModuleID});
            return ((T_Update)(results[0]));
        }
        
        /// <summary>
        /// Begin form of DiscoveryModuleUpdate, with the same argument order as the blocking call.
        /// </summary>
        public System.IAsyncResult BeginDiscoveryModuleUpdate(int SessionID, int DiscoveryModuleID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DiscoveryModuleUpdate", new object[] {
                        SessionID,
                        DiscoveryModuleID}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the T_Update from slot 0; a fault is rethrown here rather than in the Begin
        /// call.
        /// </summary>
        public T_Update EndDiscoveryModuleUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((T_Update)(results[0]));
        }
        
        public void DiscoveryModuleUpdateAsync(int SessionID, int DiscoveryModuleID) {
            this.DiscoveryModuleUpdateAsync(SessionID, DiscoveryModuleID, null);
        }
        
        /// <summary>
        /// Event-based module update request, raised as DiscoveryModuleUpdateCompletedEvent.
        /// </summary>
        public void DiscoveryModuleUpdateAsync(int SessionID, int DiscoveryModuleID, object userState) {
            if ((this.DiscoveryModuleUpdateOperationCompleted == null)) {
                this.DiscoveryModuleUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDiscoveryModuleUpdateOperationCompleted);
            }
            this.InvokeAsync("DiscoveryModuleUpdate", new object[] {
                        SessionID,
                        DiscoveryModuleID}, this.DiscoveryModuleUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DiscoveryModuleUpdateCompletedEvent only when something listens.
        /// </summary>
        private void OnDiscoveryModuleUpdateOperationCompleted(object arg) {
            if ((this.DiscoveryModuleUpdateCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DiscoveryModuleUpdateCompletedEvent(this, new DiscoveryModuleUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike the session-based calls, the drone operations are addressed by ApplianceID alone.
        /// This one returns the appliance's T_DroneConfig from the DroneConfig reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("DroneConfig")]
        public T_DroneConfig DroneGetConfig(int ApplianceID) {
            object[] results = this.Invoke("DroneGetConfig", new object[] {
                        ApplianceID});
            return ((T_DroneConfig)(results[0]));
        }
        
        /// <summary>
        /// Starts DroneGetConfig without blocking; only ApplianceID is sent.
        /// </summary>
        public System.IAsyncResult BeginDroneGetConfig(int ApplianceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DroneGetConfig", new object[] {
                        ApplianceID}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the configuration object from slot 0 after the call completes.
        /// </summary>
        public T_DroneConfig EndDroneGetConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((T_DroneConfig)(results[0]));
        }
        
        public void DroneGetConfigAsync(int ApplianceID) {
            this.DroneGetConfigAsync(ApplianceID, null);
        }
        
        /// <summary>
        /// Event-based configuration fetch, delivered through DroneGetConfigCompletedEvent.
        /// </summary>
        public void DroneGetConfigAsync(int ApplianceID, object userState) {
            if ((this.DroneGetConfigOperationCompleted == null)) {
                this.DroneGetConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDroneGetConfigOperationCompleted);
            }
            this.InvokeAsync("DroneGetConfig", new object[] {
                        ApplianceID}, this.DroneGetConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// The typed event arguments receive the raw Results, with the T_DroneConfig at index 0.
        /// </summary>
        private void OnDroneGetConfigOperationCompleted(object arg) {
            if ((this.DroneGetConfigCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DroneGetConfigCompletedEvent(this, new DroneGetConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks whether the appliance needs configuration. The bool is read from a reply element
        /// named Appliance, so that name, not the operation name, is the element the proxy expects
        /// in the response.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Appliance")]
        public bool DroneIsConfigRequired(int ApplianceID) {
            object[] results = this.Invoke("DroneIsConfigRequired", new object[] {
                        ApplianceID});
            // An unboxing cast, so slot 0 must hold a boxed bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Asynchronous form of DroneIsConfigRequired.
        /// </summary>
        public System.IAsyncResult BeginDroneIsConfigRequired(int ApplianceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DroneIsConfigRequired", new object[] {
                        ApplianceID}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the flag from slot 0 once the reply is in.
        /// </summary>
        public bool EndDroneIsConfigRequired(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DroneIsConfigRequiredAsync(int ApplianceID) {
            this.DroneIsConfigRequiredAsync(ApplianceID, null);
        }
        
        /// <summary>
        /// Event-based check, raised through DroneIsConfigRequiredCompletedEvent.
        /// </summary>
        public void DroneIsConfigRequiredAsync(int ApplianceID, object userState) {
            if ((this.DroneIsConfigRequiredOperationCompleted == null)) {
                this.DroneIsConfigRequiredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDroneIsConfigRequiredOperationCompleted);
            }
            this.InvokeAsync("DroneIsConfigRequired", new object[] {
                        ApplianceID}, this.DroneIsConfigRequiredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the completion on as DroneIsConfigRequiredCompletedEventArgs when a handler is
        /// attached.
        /// </summary>
        private void OnDroneIsConfigRequiredOperationCompleted(object arg) {
            if ((this.DroneIsConfigRequiredCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DroneIsConfigRequiredCompletedEvent(this, new DroneIsConfigRequiredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a T_DroneConfig for the appliance and returns the service's Msg string. The proxy
        /// does not interpret that string, so the outcome must be judged from its content or from
        /// an exception.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Msg")]
        public string DroneUpdate(int ApplianceID, T_DroneConfig DroneConfig) {
            object[] results = this.Invoke("DroneUpdate", new object[] {
                        ApplianceID,
                        DroneConfig});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts DroneUpdate asynchronously; the configuration object is serialized as the second
        /// positional argument.
        /// </summary>
        public System.IAsyncResult BeginDroneUpdate(int ApplianceID, T_DroneConfig DroneConfig, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DroneUpdate", new object[] {
                        ApplianceID,
                        DroneConfig}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the Msg string from slot 0 after any wait for the pending call.
        /// </summary>
        public string EndDroneUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void DroneUpdateAsync(int ApplianceID, T_DroneConfig DroneConfig) {
            this.DroneUpdateAsync(ApplianceID, DroneConfig, null);
        }
        
        /// <summary>
        /// Event-based update; the returned message arrives in the Results array of
        /// DroneUpdateCompletedEventArgs.
        /// </summary>
        public void DroneUpdateAsync(int ApplianceID, T_DroneConfig DroneConfig, object userState) {
            if ((this.DroneUpdateOperationCompleted == null)) {
                this.DroneUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDroneUpdateOperationCompleted);
            }
            this.InvokeAsync("DroneUpdate", new object[] {
                        ApplianceID,
                        DroneConfig}, this.DroneUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DroneUpdateCompletedEvent with the raw completion data.
        /// </summary>
        private void OnDroneUpdateOperationCompleted(object arg) {
            if ((this.DroneUpdateCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DroneUpdateCompletedEvent(this, new DroneUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Counts the session's interface jobs, reading the value from the Count reply element.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int InterfaceJobCount(int SessionID) {
            object[] results = this.Invoke("InterfaceJobCount", new object[] {
                        SessionID});
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin form of InterfaceJobCount, sending only SessionID.
        /// </summary>
        public System.IAsyncResult BeginInterfaceJobCount(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InterfaceJobCount", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the count from slot 0 after the call finishes.
        /// </summary>
        public int EndInterfaceJobCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void InterfaceJobCountAsync(int SessionID) {
            this.InterfaceJobCountAsync(SessionID, null);
        }
        
        /// <summary>
        /// Event-based count, reported through InterfaceJobCountCompletedEvent.
        /// </summary>
        public void InterfaceJobCountAsync(int SessionID, object userState) {
            if ((this.InterfaceJobCountOperationCompleted == null)) {
                this.InterfaceJobCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInterfaceJobCountOperationCompleted);
            }
            this.InvokeAsync("InterfaceJobCount", new object[] {
                        SessionID}, this.InterfaceJobCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion as InterfaceJobCountCompletedEventArgs when subscribed.
        /// </summary>
        private void OnInterfaceJobCountOperationCompleted(object arg) {
            if ((this.InterfaceJobCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InterfaceJobCountCompletedEvent(this, new InterfaceJobCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Paged interface-job listing. The T_InterfaceJob array is the return value at index 0,
        /// and Count is the out value at index 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("InterfaceJob")]
        public T_InterfaceJob[] InterfaceJobList(int SessionID, int Offset, int Limit, out int Count) {
            object[] results = this.Invoke("InterfaceJobList", new object[] {
                        SessionID,
                        Offset,
                        Limit});
            // C# requires every out parameter to be assigned before the method returns. Reading
            // slot 1 first keeps the return a single expression.
            Count = ((int)(results[1]));
            return ((T_InterfaceJob[])(results[0]));
        }
        
        /// <summary>
        /// Asynchronous paged listing; finish it with EndInterfaceJobList, which yields Count as an
        /// out parameter.
        /// </summary>
        public System.IAsyncResult BeginInterfaceJobList(int SessionID, int Offset, int Limit, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InterfaceJobList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, callback, asyncState);
        }
        
        /// <summary>
        /// Same layout as the blocking call: jobs at 0, Count at 1.
        /// </summary>
        public T_InterfaceJob[] EndInterfaceJobList(System.IAsyncResult asyncResult, out int Count) {
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[1]));
            return ((T_InterfaceJob[])(results[0]));
        }
        
        public void InterfaceJobListAsync(int SessionID, int Offset, int Limit) {
            this.InterfaceJobListAsync(SessionID, Offset, Limit, null);
        }
        
        /// <summary>
        /// Event-based paged listing, reported through InterfaceJobListCompletedEvent.
        /// </summary>
        public void InterfaceJobListAsync(int SessionID, int Offset, int Limit, object userState) {
            if ((this.InterfaceJobListOperationCompleted == null)) {
                this.InterfaceJobListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInterfaceJobListOperationCompleted);
            }
            this.InvokeAsync("InterfaceJobList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, this.InterfaceJobListOperationCompleted, userState);
        }
        
        /// <summary>
        /// The typed event arguments get the raw Results, with jobs at 0 and Count at 1.
        /// </summary>
        private void OnInterfaceJobListOperationCompleted(object arg) {
            if ((this.InterfaceJobListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InterfaceJobListCompletedEvent(this, new InterfaceJobListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Overload of InterfaceJobList without Offset and Limit. MessageName gives it the distinct
        /// wire name InterfaceJobList1, and the string passed to Invoke must use that name so the
        /// base class finds this overload's metadata rather than the paged one's.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="InterfaceJobList1")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("InterfaceJob")]
        public T_InterfaceJob[] InterfaceJobList(int SessionID, out int Count) {
            object[] results = this.Invoke("InterfaceJobList1", new object[] {
                        SessionID});
            Count = ((int)(results[1]));
            return ((T_InterfaceJob[])(results[0]));
        }
        
        /// <summary>
        /// The Begin, End and Async members carry the 1 suffix so they match the InterfaceJobList1
        /// message name.
        /// </summary>
        public System.IAsyncResult BeginInterfaceJobList1(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InterfaceJobList1", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Same reply layout as the paged overload: jobs at 0, Count at 1.
        /// </summary>
        public T_InterfaceJob[] EndInterfaceJobList1(System.IAsyncResult asyncResult, out int Count) {
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[1]));
            return ((T_InterfaceJob[])(results[0]));
        }
        
        public void InterfaceJobList1Async(int SessionID) {
            this.InterfaceJobList1Async(SessionID, null);
        }
        
        /// <summary>
        /// Event-based unpaged listing, reported through InterfaceJobList1CompletedEvent, which is
        /// separate from the paged overload's event.
        /// </summary>
        public void InterfaceJobList1Async(int SessionID, object userState) {
            if ((this.InterfaceJobList1OperationCompleted == null)) {
                this.InterfaceJobList1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnInterfaceJobList1OperationCompleted);
            }
            this.InvokeAsync("InterfaceJobList1", new object[] {
                        SessionID}, this.InterfaceJobList1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises InterfaceJobList1CompletedEvent only when a handler is attached.
        /// </summary>
        private void OnInterfaceJobList1OperationCompleted(object arg) {
            if ((this.InterfaceJobList1CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InterfaceJobList1CompletedEvent(this, new InterfaceJobList1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Submits interface data and gets three values back: the InvalidTaskList int array as the
        /// return value at index 0, then MalformedTaskList at 1 and Msg at 2. This order differs
        /// from DiscoveryJobSubmit, where the message comes first, so code shared between the two
        /// submit paths must not assume a common layout.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("InvalidTaskList")]
        public int[] InterfaceJobSubmit(int SessionID, bool JobComplete, T_InterfaceData[] InterfaceData, out int[] MalformedTaskList, out string Msg) {
            object[] results = this.Invoke("InterfaceJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        InterfaceData});
            MalformedTaskList = ((int[])(results[1]));
            Msg = ((string)(results[2]));
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// Starts InterfaceJobSubmit asynchronously with the same positional arguments as the
        /// blocking call.
        /// </summary>
        public System.IAsyncResult BeginInterfaceJobSubmit(int SessionID, bool JobComplete, T_InterfaceData[] InterfaceData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InterfaceJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        InterfaceData}, callback, asyncState);
        }
        
        /// <summary>
        /// Unpacks the same three slots as InterfaceJobSubmit; EndInvoke rethrows a fault before
        /// any out value is set.
        /// </summary>
        public int[] EndInterfaceJobSubmit(System.IAsyncResult asyncResult, out int[] MalformedTaskList, out string Msg) {
            object[] results = this.EndInvoke(asyncResult);
            MalformedTaskList = ((int[])(results[1]));
            Msg = ((string)(results[2]));
            return ((int[])(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState to the four-argument overload.
        /// </summary>
        public void InterfaceJobSubmitAsync(int SessionID, bool JobComplete, T_InterfaceData[] InterfaceData) {
            this.InterfaceJobSubmitAsync(SessionID, JobComplete, InterfaceData, null);
        }
    }
}
