/*
 * Sends the appliance and asset-discovery operations of a SOAP RPC web service and returns their
 * typed replies, building on SoapHttpClientProtocol. A blocking method calls Invoke with the
 * operation's wire name and an object array of arguments, then unpacks the reply array by index. A
 * Begin/End pair does the same through BeginInvoke and EndInvoke. The Async overloads lazily store
 * one SendOrPostCallback per operation in a class field and call InvokeAsync; its completion
 * reaches a private On...Completed method, which wraps the InvokeCompletedEventArgs in a typed
 * args object and raises that operation's event. Overloaded C# methods are told apart on the wire
 * by their MessageName, which each matching Invoke string repeats.
 */
namespace dradaria.agent.UpdateClient.ServerHealActions {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Raises the event ApplianceConfigCompleted only when a handler is attached. Otherwise the completion is
        /// dropped silently, and any server error in it goes unseen.
        /// </summary>
        private void OnApplianceConfigOperationCompleted(object arg) {
            if ((this.ApplianceConfigCompleted != null)) {
                // arg is the InvokeCompletedEventArgs that InvokeAsync hands to the stored
                // callback, so this cast holds whenever the method is reached through that path.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState pass through unchanged, and the typed
                // args class decides how the raw Results array is read.
                this.ApplianceConfigCompleted(this, new ApplianceConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("ConfigData")]
        public T_Config[] ApplianceGetConfig(int SessionID, string[] ConfigTypes) {
            // The string must be the name the operation is published under, because Invoke uses it
            // to find this method's SOAP metadata. The array order must match the parameter order,
            // since RPC encoding writes arguments by position.
            object[] results = this.Invoke("ApplianceGetConfig", new object[] {
                        SessionID,
                        ConfigTypes});
            // With no out parameters, the reply array holds only the return value at index 0. The
            // cast throws InvalidCastException if that slot deserializes to another type.
            return ((T_Config[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginApplianceGetConfig(int SessionID, string[] ConfigTypes, System.AsyncCallback callback, object asyncState) {
            // Returns as soon as the request is started. The callback runs when it finishes, and
            // asyncState comes back on the IAsyncResult.
            return this.BeginInvoke("ApplianceGetConfig", new object[] {
                        SessionID,
                        ConfigTypes}, callback, asyncState);
        }
        
        /// <remarks/>
        public T_Config[] EndApplianceGetConfig(System.IAsyncResult asyncResult) {
            // EndInvoke waits for a call that is still running and rethrows any error the call
            // raised, so the cast below runs only on a successful reply.
            object[] results = this.EndInvoke(asyncResult);
            // A null in slot 0 passes the cast and is returned as null, not as an empty array.
            return ((T_Config[])(results[0]));
        }
        
        /// <remarks/>
        public void ApplianceGetConfigAsync(int SessionID, string[] ConfigTypes) {
            // Passing null as userState means completion handlers cannot tell this call apart from
            // others started the same way.
            this.ApplianceGetConfigAsync(SessionID, ConfigTypes, null);
        }
        
        /// <remarks/>
        public void ApplianceGetConfigAsync(int SessionID, string[] ConfigTypes, object userState) {
            // The callback is created on first use and kept in the field, so later calls reuse one
            // delegate instead of allocating a new one each time.
            if ((this.ApplianceGetConfigOperationCompleted == null)) {
                this.ApplianceGetConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceGetConfigOperationCompleted);
            }
            // InvokeAsync captures the caller's synchronization context and posts the stored
            // callback through it when the reply arrives, so the completion event is raised on
            // that context.
            this.InvokeAsync("ApplianceGetConfig", new object[] {
                        SessionID,
                        ConfigTypes}, this.ApplianceGetConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// The ApplianceGetConfig completion event is ApplianceGetConfigCompleted. When it is null, nobody is
        /// listening, and the result is discarded.
        /// </summary>
        private void OnApplianceGetConfigOperationCompleted(object arg) {
            if ((this.ApplianceGetConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The args object gets the raw reply array, with the T_Config array at index 0,
                // the same as in the blocking call.
                this.ApplianceGetConfigCompleted(this, new ApplianceGetConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("ConfigData")]
        [System.Web.Services.WebMethodAttribute(MessageName="ApplianceGetConfig1")]
        public T_Config[] ApplianceGetConfig(int SessionID, string[] ConfigTypes, T_Config[] InputParameters) {
            // ApplianceGetConfig1 matches the MessageName on this overload. Sending
            // ApplianceGetConfig here would select the two-argument message, which has no slot for
            // InputParameters.
            object[] results = this.Invoke("ApplianceGetConfig1", new object[] {
                        SessionID,
                        ConfigTypes,
                        InputParameters});
            // Index 0 is again the only reply slot, read from the ConfigData return element.
            return ((T_Config[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginApplianceGetConfig1(int SessionID, string[] ConfigTypes, T_Config[] InputParameters, System.AsyncCallback callback, object asyncState) {
            // The 1 suffix on this and the following members ties them to the three-argument
            // overload. The unsuffixed members send the two-argument message instead.
            return this.BeginInvoke("ApplianceGetConfig1", new object[] {
                        SessionID,
                        ConfigTypes,
                        InputParameters}, callback, asyncState);
        }
        
        /// <remarks/>
        public T_Config[] EndApplianceGetConfig1(System.IAsyncResult asyncResult) {
            // Rethrows any error from the call before the cast, as EndApplianceGetConfig does.
            object[] results = this.EndInvoke(asyncResult);
            return ((T_Config[])(results[0]));
        }
        
        /// <remarks/>
        public void ApplianceGetConfig1Async(int SessionID, string[] ConfigTypes, T_Config[] InputParameters) {
            this.ApplianceGetConfig1Async(SessionID, ConfigTypes, InputParameters, null);
        }
        
        /// <remarks/>
        public void ApplianceGetConfig1Async(int SessionID, string[] ConfigTypes, T_Config[] InputParameters, object userState) {
            // This overload has its own callback field and completion handler, so when both
            // overloads run at once their completions raise different events.
            if ((this.ApplianceGetConfig1OperationCompleted == null)) {
                this.ApplianceGetConfig1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceGetConfig1OperationCompleted);
            }
            this.InvokeAsync("ApplianceGetConfig1", new object[] {
                        SessionID,
                        ConfigTypes,
                        InputParameters}, this.ApplianceGetConfig1OperationCompleted, userState);
        }
        
        /// <summary>
        /// The completion for the three-argument ApplianceGetConfig overload raises ApplianceGetConfig1Completed,
        /// which is separate from ApplianceGetConfigCompleted.
        /// </summary>
        private void OnApplianceGetConfig1OperationCompleted(object arg) {
            if ((this.ApplianceGetConfig1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplianceGetConfig1Completed(this, new ApplianceGetConfig1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        public void ApplianceLogSubmit(int SessionID, string LogType, [System.Xml.Serialization.SoapElementAttribute(DataType="base64Binary")] byte[] Contents, out string Msg) {
            // Contents is sent as base64 text because of the base64Binary data type on the
            // parameter. BeginApplianceLogSubmit and the Async overloads send the same operation
            // name, so they share that encoding.
            object[] results = this.Invoke("ApplianceLogSubmit", new object[] {
                        SessionID,
                        LogType,
                        Contents});
            // For a void method the first reply slot holds the first out parameter, so Msg is read
            // from index 0, not from index 1 as in ApplianceRegistration.
            Msg = ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginApplianceLogSubmit(int SessionID, string LogType, byte[] Contents, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplianceLogSubmit", new object[] {
                        SessionID,
                        LogType,
                        Contents}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndApplianceLogSubmit(System.IAsyncResult asyncResult, out string Msg) {
            // EndInvoke rethrows a failed call's error, so Msg is set only when the call
            // succeeded.
            object[] results = this.EndInvoke(asyncResult);
            Msg = ((string)(results[0]));
        }
        
        /// <remarks/>
        public void ApplianceLogSubmitAsync(int SessionID, string LogType, byte[] Contents) {
            this.ApplianceLogSubmitAsync(SessionID, LogType, Contents, null);
        }
        
        /// <remarks/>
        public void ApplianceLogSubmitAsync(int SessionID, string LogType, byte[] Contents, object userState) {
            // The lazily created field belongs to this operation alone, so completions of other
            // operations never reach this handler.
            if ((this.ApplianceLogSubmitOperationCompleted == null)) {
                this.ApplianceLogSubmitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceLogSubmitOperationCompleted);
            }
            this.InvokeAsync("ApplianceLogSubmit", new object[] {
                        SessionID,
                        LogType,
                        Contents}, this.ApplianceLogSubmitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ApplianceLogSubmitCompleted only when a handler is attached. Its args object gets
        /// the raw reply array, with Msg at index 0.
        /// </summary>
        private void OnApplianceLogSubmitOperationCompleted(object arg) {
            if ((this.ApplianceLogSubmitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplianceLogSubmitCompleted(this, new ApplianceLogSubmitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("ApplianceID")]
        public int ApplianceRegistration(
                    [System.Xml.Serialization.SoapElementAttribute("ApplianceRegistration")] 
                    T_ApplianceRegistration ApplianceRegistration1, 
                    string TimeZone, 
                    out string Msg) {
            // No session id is sent; the request is the registration record plus the time zone
            // string. The record is written under the element name ApplianceRegistration set by
            // the attribute, so renaming the C# parameter does not change the message.
            object[] results = this.Invoke("ApplianceRegistration", new object[] {
                        ApplianceRegistration1,
                        TimeZone});
            // The reply holds the return value first and the out parameters after it, so Msg sits
            // at index 1.
            Msg = ((string)(results[1]));
            // Unboxing to int throws if the slot holds null, so no default of 0 is returned from
            // here.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginApplianceRegistration(T_ApplianceRegistration ApplianceRegistration1, string TimeZone, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplianceRegistration", new object[] {
                        ApplianceRegistration1,
                        TimeZone}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndApplianceRegistration(System.IAsyncResult asyncResult, out string Msg) {
            // Reads the same two slots as the blocking call, once EndInvoke has rethrown any
            // error.
            object[] results = this.EndInvoke(asyncResult);
            Msg = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ApplianceRegistrationAsync(T_ApplianceRegistration ApplianceRegistration1, string TimeZone) {
            this.ApplianceRegistrationAsync(ApplianceRegistration1, TimeZone, null);
        }
        
        /// <remarks/>
        public void ApplianceRegistrationAsync(T_ApplianceRegistration ApplianceRegistration1, string TimeZone, object userState) {
            if ((this.ApplianceRegistrationOperationCompleted == null)) {
                this.ApplianceRegistrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceRegistrationOperationCompleted);
            }
            this.InvokeAsync("ApplianceRegistration", new object[] {
                        ApplianceRegistration1,
                        TimeZone}, this.ApplianceRegistrationOperationCompleted, userState);
        }
        
        /// <summary>
        /// The args object receives the same two-slot array, with ApplianceID at 0 and Msg at 1.
        /// </summary>
        private void OnApplianceRegistrationOperationCompleted(object arg) {
            if ((this.ApplianceRegistrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplianceRegistrationCompleted(this, new ApplianceRegistrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Msg")]
        public string AppliancePing(int ApplianceID) {
            // Identified by ApplianceID rather than a session id; that single argument is the
            // whole request.
            object[] results = this.Invoke("AppliancePing", new object[] {
                        ApplianceID});
            // The return attribute names the reply element Msg, and it is the only slot.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAppliancePing(int ApplianceID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AppliancePing", new object[] {
                        ApplianceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndAppliancePing(System.IAsyncResult asyncResult) {
            // A null string in slot 0 passes the cast and is returned as null.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void AppliancePingAsync(int ApplianceID) {
            this.AppliancePingAsync(ApplianceID, null);
        }
        
        /// <remarks/>
        public void AppliancePingAsync(int ApplianceID, object userState) {
            // Same lazy callback setup as the other operations, kept in a field used only by the
            // ping call.
            if ((this.AppliancePingOperationCompleted == null)) {
                this.AppliancePingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAppliancePingOperationCompleted);
            }
            this.InvokeAsync("AppliancePing", new object[] {
                        ApplianceID}, this.AppliancePingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AppliancePingCompleted with the raw reply, whose only slot is the Msg string.
        /// </summary>
        private void OnAppliancePingOperationCompleted(object arg) {
            if ((this.AppliancePingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AppliancePingCompleted(this, new AppliancePingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        public void ApplianceUpgradeStatusSend(int SessionID, T_UpgradeStatusInfo Info) {
            // Nothing is read from the reply, but errors still surface, because Invoke throws when
            // the service returns a SOAP fault.
            this.Invoke("ApplianceUpgradeStatusSend", new object[] {
                        SessionID,
                        Info});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginApplianceUpgradeStatusSend(int SessionID, T_UpgradeStatusInfo Info, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplianceUpgradeStatusSend", new object[] {
                        SessionID,
                        Info}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndApplianceUpgradeStatusSend(System.IAsyncResult asyncResult) {
            // Called only to finish the request and rethrow its error; the reply array is
            // discarded.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ApplianceUpgradeStatusSendAsync(int SessionID, T_UpgradeStatusInfo Info) {
            this.ApplianceUpgradeStatusSendAsync(SessionID, Info, null);
        }
        
        /// <remarks/>
        public void ApplianceUpgradeStatusSendAsync(int SessionID, T_UpgradeStatusInfo Info, object userState) {
            if ((this.ApplianceUpgradeStatusSendOperationCompleted == null)) {
                this.ApplianceUpgradeStatusSendOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceUpgradeStatusSendOperationCompleted);
            }
            this.InvokeAsync("ApplianceUpgradeStatusSend", new object[] {
                        SessionID,
                        Info}, this.ApplianceUpgradeStatusSendOperationCompleted, userState);
        }
        
        /// <summary>
        /// No typed args class is used here, since the call returns nothing. The plain
        /// AsyncCompletedEventArgs below carries only the error, cancel flag and user state.
        /// </summary>
        private void OnApplianceUpgradeStatusSendOperationCompleted(object arg) {
            if ((this.ApplianceUpgradeStatusSendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplianceUpgradeStatusSendCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int AssetDiscoJobCount(int SessionID, int ApplianceID, bool ChangedOnly) {
            // ChangedOnly is sent as a boolean argument. The client adds no filtering of its own
            // and returns the count exactly as the service gives it.
            object[] results = this.Invoke("AssetDiscoJobCount", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly});
            // The count is the return value at slot 0, named Count by the return attribute. A null
            // slot makes the unboxing throw.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAssetDiscoJobCount(int SessionID, int ApplianceID, bool ChangedOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AssetDiscoJobCount", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndAssetDiscoJobCount(System.IAsyncResult asyncResult) {
            // Same single slot as the blocking call, read after EndInvoke has rethrown any error.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void AssetDiscoJobCountAsync(int SessionID, int ApplianceID, bool ChangedOnly) {
            this.AssetDiscoJobCountAsync(SessionID, ApplianceID, ChangedOnly, null);
        }
        
        /// <remarks/>
        public void AssetDiscoJobCountAsync(int SessionID, int ApplianceID, bool ChangedOnly, object userState) {
            if ((this.AssetDiscoJobCountOperationCompleted == null)) {
                this.AssetDiscoJobCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDiscoJobCountOperationCompleted);
            }
            this.InvokeAsync("AssetDiscoJobCount", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly}, this.AssetDiscoJobCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// This handler raises AssetDiscoJobCountCompletedEvent, whose name ends in Event, unlike
        /// the appliance handlers. Subscribe to that member to receive the count.
        /// </summary>
        private void OnAssetDiscoJobCountOperationCompleted(object arg) {
            if ((this.AssetDiscoJobCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AssetDiscoJobCountCompletedEvent(this, new AssetDiscoJobCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Job")]
        public T_MMS_AssetJob[] AssetDiscoJobList(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit, out int Count) {
            // Offset and Limit are sent unchanged, with no range check here. For example, Offset
            // 100 and Limit 50 simply send 100 and 50, and what they select is up to the service.
            object[] results = this.Invoke("AssetDiscoJobList", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly,
                        Offset,
                        Limit});
            // The job array is the return value at slot 0 and the out Count is at slot 1. Count is
            // a separate reply value, not derived from the array's length.
            Count = ((int)(results[1]));
            // A null in slot 0 is returned as null, not as an empty array.
            return ((T_MMS_AssetJob[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAssetDiscoJobList(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AssetDiscoJobList", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly,
                        Offset,
                        Limit}, callback, asyncState);
        }
        
        /// <remarks/>
        public T_MMS_AssetJob[] EndAssetDiscoJobList(System.IAsyncResult asyncResult, out int Count) {
            // Reads both reply slots in the same order as the blocking call, after EndInvoke has
            // rethrown any error.
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[1]));
            return ((T_MMS_AssetJob[])(results[0]));
        }
        
        /// <remarks/>
        public void AssetDiscoJobListAsync(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit) {
            this.AssetDiscoJobListAsync(SessionID, ApplianceID, ChangedOnly, Offset, Limit, null);
        }
        
        /// <remarks/>
        public void AssetDiscoJobListAsync(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit, object userState) {
            if ((this.AssetDiscoJobListOperationCompleted == null)) {
                this.AssetDiscoJobListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDiscoJobListOperationCompleted);
            }
            this.InvokeAsync("AssetDiscoJobList", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly,
                        Offset,
                        Limit}, this.AssetDiscoJobListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the full reply array to the args object, so it holds both the job array and the
        /// count.
        /// </summary>
        private void OnAssetDiscoJobListOperationCompleted(object arg) {
            if ((this.AssetDiscoJobListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AssetDiscoJobListCompletedEvent(this, new AssetDiscoJobListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        public void PatchSubmitTableData(int SessionID, string TableName, T_KeyValuePair[][] TableData) {
            // Each inner T_KeyValuePair array is sent as its own nested array. The client does not
            // check that the inner arrays have matching lengths or that TableName is set.
            this.Invoke("PatchSubmitTableData", new object[] {
                        SessionID,
                        TableName,
                        TableData});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPatchSubmitTableData(int SessionID, string TableName, T_KeyValuePair[][] TableData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PatchSubmitTableData", new object[] {
                        SessionID,
                        TableName,
                        TableData}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPatchSubmitTableData(System.IAsyncResult asyncResult) {
            // Completes the call and rethrows its error; there is no reply data to return.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PatchSubmitTableDataAsync(int SessionID, string TableName, T_KeyValuePair[][] TableData) {
            this.PatchSubmitTableDataAsync(SessionID, TableName, TableData, null);
        }
        
        /// <remarks/>
        public void PatchSubmitTableDataAsync(int SessionID, string TableName, T_KeyValuePair[][] TableData, object userState) {
            if ((this.PatchSubmitTableDataOperationCompleted == null)) {
                this.PatchSubmitTableDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPatchSubmitTableDataOperationCompleted);
            }
            this.InvokeAsync("PatchSubmitTableData", new object[] {
                        SessionID,
                        TableName,
                        TableData}, this.PatchSubmitTableDataOperationCompleted, userState);
        }
        
        /// <summary>
        /// As with the upgrade status call, the completion has no results, so only the error,
        /// cancel and user state reach the PatchSubmitTableDataCompleted handlers.
        /// </summary>
        private void OnPatchSubmitTableDataOperationCompleted(object arg) {
            if ((this.PatchSubmitTableDataCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PatchSubmitTableDataCompletedEvent(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Job")]
        public T_MMS_AssetJobTask[] AssetDiscoJobListNew(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit, out int Count) {
            // The wire name AssetDiscoJobListNew selects a different operation from
            // AssetDiscoJobList even though the arguments are identical. Here only the reply's
            // element type differs, T_MMS_AssetJobTask instead of T_MMS_AssetJob.
            object[] results = this.Invoke("AssetDiscoJobListNew", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly,
                        Offset,
                        Limit});
            // Same reply layout as AssetDiscoJobList: jobs at slot 0, Count at slot 1.
            Count = ((int)(results[1]));
            return ((T_MMS_AssetJobTask[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAssetDiscoJobListNew(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AssetDiscoJobListNew", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly,
                        Offset,
                        Limit}, callback, asyncState);
        }
        
        /// <remarks/>
        public T_MMS_AssetJobTask[] EndAssetDiscoJobListNew(System.IAsyncResult asyncResult, out int Count) {
            // Both reply slots are read after EndInvoke, so a failed call leaves Count unset and
            // throws.
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[1]));
            return ((T_MMS_AssetJobTask[])(results[0]));
        }
        
        /// <remarks/>
        public void AssetDiscoJobListNewAsync(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit) {
            this.AssetDiscoJobListNewAsync(SessionID, ApplianceID, ChangedOnly, Offset, Limit, null);
        }
        
        /// <remarks/>
        public void AssetDiscoJobListNewAsync(int SessionID, int ApplianceID, bool ChangedOnly, int Offset, int Limit, object userState) {
            if ((this.AssetDiscoJobListNewOperationCompleted == null)) {
                this.AssetDiscoJobListNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDiscoJobListNewOperationCompleted);
            }
            this.InvokeAsync("AssetDiscoJobListNew", new object[] {
                        SessionID,
                        ApplianceID,
                        ChangedOnly,
                        Offset,
                        Limit}, this.AssetDiscoJobListNewOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AssetDiscoJobListNewCompletedEvent, a separate event from
        /// AssetDiscoJobListCompletedEvent, so listeners of the other list call are not notified.
        /// </summary>
        private void OnAssetDiscoJobListNewOperationCompleted(object arg) {
            if ((this.AssetDiscoJobListNewCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AssetDiscoJobListNewCompletedEvent(this, new AssetDiscoJobListNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("resendList")]
        public T_AssetResendList[] AssetDiscoJobSubmit(int sessionID, string errorMessage, T_AssetData[] assetData) {
            // This form sends only the session, an error message and the asset data, with no job
            // id or completion flag. The other two overloads of this C# name add those.
            object[] results = this.Invoke("AssetDiscoJobSubmit", new object[] {
                        sessionID,
                        errorMessage,
                        assetData});
            // The resendList reply element at slot 0 is returned as the method result, unlike the
            // five-argument form, which returns it through an out parameter.
            return ((T_AssetResendList[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAssetDiscoJobSubmit(int sessionID, string errorMessage, T_AssetData[] assetData, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AssetDiscoJobSubmit", new object[] {
                        sessionID,
                        errorMessage,
                        assetData}, callback, asyncState);
        }
        
        /// <remarks/>
        public T_AssetResendList[] EndAssetDiscoJobSubmit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((T_AssetResendList[])(results[0]));
        }
        
        /// <remarks/>
        public void AssetDiscoJobSubmitAsync(int sessionID, string errorMessage, T_AssetData[] assetData) {
            this.AssetDiscoJobSubmitAsync(sessionID, errorMessage, assetData, null);
        }
        
        /// <remarks/>
        public void AssetDiscoJobSubmitAsync(int sessionID, string errorMessage, T_AssetData[] assetData, object userState) {
            if ((this.AssetDiscoJobSubmitOperationCompleted == null)) {
                this.AssetDiscoJobSubmitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDiscoJobSubmitOperationCompleted);
            }
            this.InvokeAsync("AssetDiscoJobSubmit", new object[] {
                        sessionID,
                        errorMessage,
                        assetData}, this.AssetDiscoJobSubmitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AssetDiscoJobSubmitCompletedEvent for the three-argument form only. The
        /// five-argument form has its own event and handler.
        /// </summary>
        private void OnAssetDiscoJobSubmitOperationCompleted(object arg) {
            if ((this.AssetDiscoJobSubmitCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AssetDiscoJobSubmitCompletedEvent(this, new AssetDiscoJobSubmitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [System.Web.Services.WebMethodAttribute(MessageName="AssetDiscoJobSubmit1")]
        [return: System.Xml.Serialization.SoapElementAttribute("invalidJob")]
        public bool AssetDiscoJobSubmit(int sessionID, int jobID, bool jobComplete, string errorMessage, T_AssetData[] assetData, out T_AssetResendList[] resendList) {
            // AssetDiscoJobSubmit1 is the MessageName of this overload. Three overloads share the
            // C# name, and only this string picks which message is sent.
            object[] results = this.Invoke("AssetDiscoJobSubmit1", new object[] {
                        sessionID,
                        jobID,
                        jobComplete,
                        errorMessage,
                        assetData});
            // The return value invalidJob sits at slot 0 and the out resendList at slot 1, so
            // resendList is read from index 1 although it is declared last.
            resendList = ((T_AssetResendList[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAssetDiscoJobSubmit1(int sessionID, int jobID, bool jobComplete, string errorMessage, T_AssetData[] assetData, System.AsyncCallback callback, object asyncState) {
            // Starts the same AssetDiscoJobSubmit1 message as the blocking five-argument overload,
            // so its reply has the same two slots.
            return this.BeginInvoke("AssetDiscoJobSubmit1", new object[] {
                        sessionID,
                        jobID,
                        jobComplete,
                        errorMessage,
                        assetData}, callback, asyncState);
        }
        
        /// <remarks/>
        public bool EndAssetDiscoJobSubmit1(System.IAsyncResult asyncResult, out T_AssetResendList[] resendList) {
            // EndInvoke rethrows a failed call's error, so resendList is filled only on success.
            object[] results = this.EndInvoke(asyncResult);
            resendList = ((T_AssetResendList[])(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <remarks/>
        public void AssetDiscoJobSubmit1Async(int sessionID, int jobID, bool jobComplete, string errorMessage, T_AssetData[] assetData) {
            this.AssetDiscoJobSubmit1Async(sessionID, jobID, jobComplete, errorMessage, assetData, null);
        }
        
        /// <remarks/>
        public void AssetDiscoJobSubmit1Async(int sessionID, int jobID, bool jobComplete, string errorMessage, T_AssetData[] assetData, object userState) {
            // Keeps its own callback field, separate from the three-argument form's, so each
            // form's completion reaches its own handler.
            if ((this.AssetDiscoJobSubmit1OperationCompleted == null)) {
                this.AssetDiscoJobSubmit1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAssetDiscoJobSubmit1OperationCompleted);
            }
            this.InvokeAsync("AssetDiscoJobSubmit1", new object[] {
                        sessionID,
                        jobID,
                        jobComplete,
                        errorMessage,
                        assetData}, this.AssetDiscoJobSubmit1OperationCompleted, userState);
        }
        
        /// <summary>
        /// The completion for "AssetDiscoJobSubmit1" goes through AssetDiscoJobSubmit1CompletedEvent.
        /// Its args class wraps both the bool and the resend list.
        /// </summary>
        private void OnAssetDiscoJobSubmit1OperationCompleted(object arg) {
            if ((this.AssetDiscoJobSubmit1CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AssetDiscoJobSubmit1CompletedEvent(this, new AssetDiscoJobSubmit1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute(MessageName="AssetDiscoJobSubmit2")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.provider.example/mickey", ResponseNamespace="http://www.provider.example/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("MalformedJob")]
        public bool AssetDiscoJobSubmit(int SessionID, int ApplianceID, int JobID, bool JobComplete, string ErrorMessage, T_DeviceAssetDisco[] Asset, out bool InvalidJob, out string Msg) {
            // AssetDiscoJobSubmit2 selects the overload that adds ApplianceID and takes
            // T_DeviceAssetDisco records instead of T_AssetData. Its six arguments go out in
            // declared order.
            object[] results = this.Invoke("AssetDiscoJobSubmit2", new object[] {
                        SessionID,
                        ApplianceID,
                        JobID,
                        JobComplete,
                        ErrorMessage,
                        Asset});
            // The return element MalformedJob is slot 0, and the two out values follow in declared
            // order: InvalidJob at 1 and Msg at 2.
            InvalidJob = ((bool)(results[1]));
            Msg = ((string)(results[2]));
            // Unboxing to bool throws if slot 0 is null, so a missing reply value never comes back
            // as a default false.
            return ((bool)(results[0]));
        }
    }
}
