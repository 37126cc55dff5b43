/*
 * Sends RPC-style SOAP requests through the SoapHttpClientProtocol base class, and offers each
 * remote operation in three forms: a blocking call through Invoke, a Begin/End pair through
 * BeginInvoke and EndInvoke, and an event-based Async form through InvokeAsync. Every form packs
 * the arguments into an object array in SOAP parameter order, under an operation name string that
 * must match the SOAP message name. The reply is an object array: index 0 holds the return value,
 * or the first out value when the method returns nothing, and later out values follow. The Async
 * forms create one SendOrPostCallback per operation on first use and store it in a field. That
 * callback raises the matching Completed event with typed arguments.
 */
namespace dradaria.agent.UpdateClient.ServerHealActions {
#pragma warning disable 1591

    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public event RemoteExecutionTaskListCompletedEventHandler RemoteExecutionTaskListCompleted;

        /// <remarks/>
        public event RemoteExecutionTaskSubmitCompletedEventHandler RemoteExecutionTaskSubmitCompleted;

        /// <remarks/>
        public event ManagementTaskListCompletedEventHandler ManagementTaskListCompleted;

        /// <remarks/>
        public event AssetDiscoSimplifiedInfoSubmitCompletedEventHandler AssetDiscoSimplifiedInfoSubmitCompleted;

        /// <remarks/>
        public event GetTaskStateStatusPriorityCompletedEventHandler GetTaskStateStatusPriorityCompleted;

        /// <remarks/>
        public event ApplianceRestartedCompletedEventHandler ApplianceRestartedCompleted;

        /// <remarks/>
        public event QuarantinedItemsSubmitCompletedEventHandler QuarantinedItemsSubmitCompleted;

        /// <remarks/>
        public event ComponentStatusUpdateCompletedEventHandler ComponentStatusUpdateCompleted;

        /// <remarks/>
        public event CheckAssetJobOrTaskValidityCompletedEventHandler CheckAssetJobOrTaskValidityCompleted;

        /// <remarks/>
        public event KeepAliveCompletedEventHandler KeepAliveCompleted;

        /// <remarks/>
        public event ApplianceActionUpdateCompletedEventHandler ApplianceActionUpdateCompleted;

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Actions")]
        public string[] MaintActionGet(int ApplianceID) {
            // Blocks until the server answers. Invoke serializes the single ApplianceID argument
            // and throws if the request fails or the server returns a SOAP fault, so no partial
            // result is ever returned.
            object[] results = this.Invoke("MaintActionGet", new object[] {
                        ApplianceID});
            // The reply's only value sits at index 0. A null element casts to a null array without
            // throwing, while an element of another type throws InvalidCastException.
            return ((string[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginMaintActionGet(int ApplianceID, System.AsyncCallback callback, object asyncState) {
            // Returns at once. The caller later passes the returned IAsyncResult to
            // EndMaintActionGet to get the actions. callback runs when the reply arrives, and
            // asyncState comes back through IAsyncResult.AsyncState.
            return this.BeginInvoke("MaintActionGet", new object[] {
                        ApplianceID}, callback, asyncState);
        }

        /// <remarks/>
        public string[] EndMaintActionGet(System.IAsyncResult asyncResult) {
            // EndInvoke waits for the request started by BeginMaintActionGet if it is still
            // running, and rethrows any failure here rather than in the callback.
            object[] results = this.EndInvoke(asyncResult);
            return ((string[])(results[0]));
        }

        /// <remarks/>
        public void MaintActionGetAsync(int ApplianceID) {
            // Passes a null userState, so an event handler cannot tell overlapping calls made
            // through this overload apart by their state.
            this.MaintActionGetAsync(ApplianceID, null);
        }

        /// <remarks/>
        public void MaintActionGetAsync(int ApplianceID, object userState) {
            // The delegate is built only on the first Async call and reused afterwards. The null
            // check stops every later call from allocating a new one.
            if ((this.MaintActionGetOperationCompleted == null)) {
                this.MaintActionGetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMaintActionGetOperationCompleted);
            }
            // InvokeAsync returns without waiting. When the request ends, the stored callback
            // receives an InvokeCompletedEventArgs carrying the results, the error, the
            // cancellation flag and the userState given here.
            this.InvokeAsync("MaintActionGet", new object[] {
                        ApplianceID}, this.MaintActionGetOperationCompleted, userState);
        }

        private void OnMaintActionGetOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, including any error, because nothing
            // else observes it.
            if ((this.MaintActionGetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the typed arguments, so
                // handlers read the outcome without handling the raw InvokeCompletedEventArgs.
                this.MaintActionGetCompleted(this, new MaintActionGetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void EventDataSubmit(int SessionID, T_EventData[] dataArray) {
            // The operation has no return value or out parameters, so the reply array is ignored.
            // Success shows only as the absence of an exception.
            this.Invoke("EventDataSubmit", new object[] {
                        SessionID,
                        dataArray});
        }

        /// <remarks/>
        public System.IAsyncResult BeginEventDataSubmit(int SessionID, T_EventData[] dataArray, System.AsyncCallback callback, object asyncState) {
            // The two arguments must stay in this order. Swapping them in the array would misalign
            // them with the SOAP parameters SessionID and dataArray.
            return this.BeginInvoke("EventDataSubmit", new object[] {
                        SessionID,
                        dataArray}, callback, asyncState);
        }

        /// <remarks/>
        public void EndEventDataSubmit(System.IAsyncResult asyncResult) {
            // Only finishes the request and surfaces its error; there is no value to read back.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void EventDataSubmitAsync(int SessionID, T_EventData[] dataArray) {
            this.EventDataSubmitAsync(SessionID, dataArray, null);
        }

        /// <remarks/>
        public void EventDataSubmitAsync(int SessionID, T_EventData[] dataArray, object userState) {
            if ((this.EventDataSubmitOperationCompleted == null)) {
                this.EventDataSubmitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEventDataSubmitOperationCompleted);
            }
            // The same argument order as the blocking form is required here, since all three forms
            // name the same SOAP operation.
            this.InvokeAsync("EventDataSubmit", new object[] {
                        SessionID,
                        dataArray}, this.EventDataSubmitOperationCompleted, userState);
        }

        private void OnEventDataSubmitOperationCompleted(object arg) {
            if ((this.EventDataSubmitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because the operation returns nothing, plain AsyncCompletedEventArgs is used and
                // invokeArgs.Results is not passed on.
                this.EventDataSubmitCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int ActionModuleCount(int SessionID) {
            // Sends only the session identifier; the count comes back as the operation's return
            // value.
            object[] results = this.Invoke("ActionModuleCount", new object[] {
                        SessionID});
            // Unboxes the count at index 0. A null element would raise NullReferenceException,
            // because it cannot unbox to int, and a value of another type raises
            // InvalidCastException.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginActionModuleCount(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ActionModuleCount", new object[] {
                        SessionID}, callback, asyncState);
        }

        /// <remarks/>
        public int EndActionModuleCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Uses the same index and unboxing as the blocking form, so a changed reply layout has
            // to be handled in both places.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void ActionModuleCountAsync(int SessionID) {
            this.ActionModuleCountAsync(SessionID, null);
        }

        /// <remarks/>
        public void ActionModuleCountAsync(int SessionID, object userState) {
            if ((this.ActionModuleCountOperationCompleted == null)) {
                this.ActionModuleCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActionModuleCountOperationCompleted);
            }
            // The count reaches handlers only inside the Results array that the completion method
            // passes on.
            this.InvokeAsync("ActionModuleCount", new object[] {
                        SessionID}, this.ActionModuleCountOperationCompleted, userState);
        }

        private void OnActionModuleCountOperationCompleted(object arg) {
            if ((this.ActionModuleCountCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActionModuleCountCompleted(this, new ActionModuleCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("ActionModuleArray")]
        public T_ActionModule[] ActionModuleList(int SessionID, out int Count) {
            // Only SessionID goes into the request array. Count is an out parameter filled from
            // the reply, not something the caller sends.
            object[] results = this.Invoke("ActionModuleList", new object[] {
                        SessionID});
            // Count is at index 1 because index 0 holds the returned array. For example, a reply
            // of [modules, 3] sets Count to 3 and returns modules. The code does not compare Count
            // with the array's length.
            Count = ((int)(results[1]));
            return ((T_ActionModule[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginActionModuleList(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ActionModuleList", new object[] {
                        SessionID}, callback, asyncState);
        }

        /// <remarks/>
        public T_ActionModule[] EndActionModuleList(System.IAsyncResult asyncResult, out int Count) {
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[1]));
            // Keeps the same layout as ActionModuleList: the array at index 0 and Count at index
            // 1.
            return ((T_ActionModule[])(results[0]));
        }

        /// <remarks/>
        public void ActionModuleListAsync(int SessionID) {
            this.ActionModuleListAsync(SessionID, null);
        }

        /// <remarks/>
        public void ActionModuleListAsync(int SessionID, object userState) {
            if ((this.ActionModuleListOperationCompleted == null)) {
                this.ActionModuleListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActionModuleListOperationCompleted);
            }
            // The event-based form has no out parameter. Both the array and Count reach handlers
            // only through the Results passed on in the completion method below.
            this.InvokeAsync("ActionModuleList", new object[] {
                        SessionID}, this.ActionModuleListOperationCompleted, userState);
        }

        private void OnActionModuleListOperationCompleted(object arg) {
            if ((this.ActionModuleListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActionModuleListCompleted(this, new ActionModuleListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Update")]
        public T_Update ActionModuleUpdate(int SessionID, string ActionType) {
            // ActionType is sent as a string after SessionID. The server's single T_Update value
            // is read back from index 0.
            object[] results = this.Invoke("ActionModuleUpdate", new object[] {
                        SessionID,
                        ActionType});
            return ((T_Update)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginActionModuleUpdate(int SessionID, string ActionType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ActionModuleUpdate", new object[] {
                        SessionID,
                        ActionType}, callback, asyncState);
        }

        /// <remarks/>
        public T_Update EndActionModuleUpdate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Casts the same index 0 as the blocking form. A null element yields a null T_Update
            // instead of an exception.
            return ((T_Update)(results[0]));
        }

        /// <remarks/>
        public void ActionModuleUpdateAsync(int SessionID, string ActionType) {
            this.ActionModuleUpdateAsync(SessionID, ActionType, null);
        }

        /// <remarks/>
        public void ActionModuleUpdateAsync(int SessionID, string ActionType, object userState) {
            if ((this.ActionModuleUpdateOperationCompleted == null)) {
                this.ActionModuleUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActionModuleUpdateOperationCompleted);
            }
            // The userState given here is returned unchanged in the event arguments, which is the
            // only way a handler can match a reply to its request.
            this.InvokeAsync("ActionModuleUpdate", new object[] {
                        SessionID,
                        ActionType}, this.ActionModuleUpdateOperationCompleted, userState);
        }

        private void OnActionModuleUpdateOperationCompleted(object arg) {
            if ((this.ActionModuleUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActionModuleUpdateCompleted(this, new ActionModuleUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("CustomerID")]
        public int AgentInstallerCheck(string PType, string PValue) {
            // This overload goes out under the message name AgentInstallerCheck with two string
            // arguments. The int-and-string overload below uses a different message name.
            object[] results = this.Invoke("AgentInstallerCheck", new object[] {
                        PType,
                        PValue});
            // The integer at index 0 is returned as is. No value is treated specially here, so any
            // meaning of zero or negative results is left to callers.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginAgentInstallerCheck(string PType, string PValue, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AgentInstallerCheck", new object[] {
                        PType,
                        PValue}, callback, asyncState);
        }

        /// <remarks/>
        public int EndAgentInstallerCheck(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void AgentInstallerCheckAsync(string PType, string PValue) {
            this.AgentInstallerCheckAsync(PType, PValue, null);
        }

        /// <remarks/>
        public void AgentInstallerCheckAsync(string PType, string PValue, object userState) {
            if ((this.AgentInstallerCheckOperationCompleted == null)) {
                this.AgentInstallerCheckOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAgentInstallerCheckOperationCompleted);
            }
            // PType and PValue are placed in the same order as in the blocking and Begin forms.
            this.InvokeAsync("AgentInstallerCheck", new object[] {
                        PType,
                        PValue}, this.AgentInstallerCheckOperationCompleted, userState);
        }

        private void OnAgentInstallerCheckOperationCompleted(object arg) {
            if ((this.AgentInstallerCheckCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AgentInstallerCheckCompleted(this, new AgentInstallerCheckCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [System.Web.Services.WebMethodAttribute(MessageName="AgentInstallerCheck1")]
        [return: System.Xml.Serialization.SoapElementAttribute("CustomerID")]
        public int AgentInstallerCheck(int customerID, string customerName) {
            // The name AgentInstallerCheck1 must equal the MessageName in the attribute above. The
            // two C# overloads share a name, but their SOAP operations must not, so this string is
            // what tells the server which one was called.
            object[] results = this.Invoke("AgentInstallerCheck1", new object[] {
                        customerID,
                        customerName});
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginAgentInstallerCheck1(int customerID, string customerName, System.AsyncCallback callback, object asyncState) {
            // The suffix keeps these methods, their callback field and their event apart from the
            // string-parameter operation. Pairing BeginAgentInstallerCheck1 with
            // EndAgentInstallerCheck, or the reverse, would mix the two operations.
            return this.BeginInvoke("AgentInstallerCheck1", new object[] {
                        customerID,
                        customerName}, callback, asyncState);
        }

        /// <remarks/>
        public int EndAgentInstallerCheck1(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes index 0 the same way as the string overload, with the same
            // NullReferenceException on a null element.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void AgentInstallerCheck1Async(int customerID, string customerName) {
            this.AgentInstallerCheck1Async(customerID, customerName, null);
        }

        /// <remarks/>
        public void AgentInstallerCheck1Async(int customerID, string customerName, object userState) {
            if ((this.AgentInstallerCheck1OperationCompleted == null)) {
                this.AgentInstallerCheck1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnAgentInstallerCheck1OperationCompleted);
            }
            // Uses the suffixed operation name, matching the blocking form, so all three forms of
            // this overload reach the same SOAP operation.
            this.InvokeAsync("AgentInstallerCheck1", new object[] {
                        customerID,
                        customerName}, this.AgentInstallerCheck1OperationCompleted, userState);
        }

        private void OnAgentInstallerCheck1OperationCompleted(object arg) {
            if ((this.AgentInstallerCheck1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AgentInstallerCheck1Completed(this, new AgentInstallerCheck1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ApplianceConfig(int SessionID, out T_Appliance Appliance, out T_ConfigValue[] Options) {
            // The operation returns nothing, so both out values come from the reply: Appliance at
            // index 0 and Options at index 1. This differs from ActionModuleList, where index 0 is
            // the return value.
            object[] results = this.Invoke("ApplianceConfig", new object[] {
                        SessionID});
            Appliance = ((T_Appliance)(results[0]));
            // Options is cast as a whole array. A null element leaves Options null rather than
            // empty, so callers must check before iterating.
            Options = ((T_ConfigValue[])(results[1]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginApplianceConfig(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplianceConfig", new object[] {
                        SessionID}, callback, asyncState);
        }

        /// <remarks/>
        public void EndApplianceConfig(System.IAsyncResult asyncResult, out T_Appliance Appliance, out T_ConfigValue[] Options) {
            object[] results = this.EndInvoke(asyncResult);
            Appliance = ((T_Appliance)(results[0]));
            // The same two indexes as the blocking form. Both forms must change together if the
            // operation gains a return value.
            Options = ((T_ConfigValue[])(results[1]));
        }

        /// <remarks/>
        public void ApplianceConfigAsync(int SessionID) {
            this.ApplianceConfigAsync(SessionID, null);
        }

        /// <remarks/>
        public void ApplianceConfigAsync(int SessionID, object userState) {
            // Unlike the other operations, the OnApplianceConfigOperationCompleted handler is not
            // in this file but in ServerMMSService.ApplianceAndAssetDiscovery.cs.
            if ((this.ApplianceConfigOperationCompleted == null)) {
                this.ApplianceConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceConfigOperationCompleted);
            }
            // Appliance and Options reach an event handler only through the Results array. Their
            // out parameters exist only on the blocking and End forms.
            this.InvokeAsync("ApplianceConfig", new object[] {
                        SessionID}, this.ApplianceConfigOperationCompleted, userState);
        }
    }
#pragma warning restore 1591
}
