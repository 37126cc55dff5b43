/*
 * Calls remote SOAP operations through a SoapHttpClientProtocol proxy. The operations cover
 * opening and closing a session, checking which configuration needs reloading, counting, listing,
 * acknowledging and submitting tasks, and counting and listing remote-execution tasks. Most
 * operations come in up to three forms: a blocking call built on Invoke, a Begin/End pair built on
 * BeginInvoke and EndInvoke, and an event-based XxxAsync call built on InvokeAsync that reports
 * through a private completion handler and a public completed event. Every form sends its
 * arguments as an object array in parameter order and reads the reply from an object array, with
 * the return value first and out values after it. The operation name string in each call selects
 * the serialization metadata, so it has to match the MessageName or method name on the attributed
 * synchronous method.
 */
namespace dradaria.agent.UpdateClient.ServerHealActions {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts SessionHello1 without blocking and returns the IAsyncResult that EndSessionHello1
        /// needs. The callback runs once the reply or an error arrives, and asyncState comes back
        /// through IAsyncResult.AsyncState. The six values are sent by position, so their order
        /// here must match the order the message declares.
        /// </summary>
        public System.IAsyncResult BeginSessionHello1(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID, string TimeZoneID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SessionHello1", new object[] {
                        Version,
                        ApplianceVersion,
                        Agent_OSID,
                        Agent_OS,
                        ApplianceID,
                        TimeZoneID}, callback, asyncState);
        }

        /// <summary>
        /// Must receive the IAsyncResult returned by BeginSessionHello1. EndInvoke blocks if the
        /// call has not finished yet, and it rethrows any SOAP fault or transport error raised
        /// during the call instead of returning a result.
        /// </summary>
        public void EndSessionHello1(System.IAsyncResult asyncResult, out int SessionID) {
            object[] results = this.EndInvoke(asyncResult);
            // The session id is the only reply value, so it sits in slot 0. Unboxing to int throws
            // NullReferenceException if that slot holds null.
            SessionID = ((int)(results[0]));
        }
        
        /// <summary>
        /// Shorthand that passes a null userState. The result is delivered only through
        /// SessionHello1CompletedEvent, never as a return value.
        /// </summary>
        public void SessionHello1Async(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID, string TimeZoneID) {
            this.SessionHello1Async(Version, ApplianceVersion, Agent_OSID, Agent_OS, ApplianceID, TimeZoneID, null);
        }
        
        /// <summary>
        /// userState is handed back as the event's UserState, and CancelAsync uses it to pick out
        /// this call. Give each overlapping call its own userState object so that its completion
        /// can be matched to its request.
        /// </summary>
        public void SessionHello1Async(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID, string TimeZoneID, object userState) {
            // The completion delegate is created on first use and cached, so later calls of this
            // operation reuse the same delegate instead of allocating a new one.
            if ((this.SessionHello1OperationCompleted == null)) {
                this.SessionHello1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSessionHello1OperationCompleted);
            }
            // InvokeAsync returns at once. When the call ends, the cached delegate is posted
            // through the synchronization context captured at call time, so a call made on a UI
            // thread finishes on that thread.
            this.InvokeAsync("SessionHello1", new object[] {
                        Version,
                        ApplianceVersion,
                        Agent_OSID,
                        Agent_OS,
                        ApplianceID,
                        TimeZoneID}, this.SessionHello1OperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is the InvokeCompletedEventArgs built by InvokeAsync. It is repacked into a
        /// SessionHello1-specific args type so that subscribers can read a typed SessionID.
        /// </summary>
        private void OnSessionHello1OperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is dropped. A failure is not
            // thrown here: it reaches subscribers through the Error property, and a cancelled call
            // is flagged by Cancelled.
            if ((this.SessionHello1CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SessionHello1CompletedEvent(this, new SessionHello1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The C# method is named SessionHello, but the wire message is SessionHello2. Invoke,
        /// BeginSessionHello2 and SessionHello2Async all pass the message name, and renaming either
        /// one without the other breaks the lookup.
        /// </summary>
        [System.Web.Services.WebMethodAttribute(MessageName="SessionHello2")]
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void SessionHello(int ApplianceID, string Version, string ApplianceVersion, out int SessionID) {
            // The arguments must stay in this method's parameter order, ApplianceID first, because
            // Invoke matches the array to the declared parameters by position.
            object[] results = this.Invoke("SessionHello2", new object[] {
                        ApplianceID,
                        Version,
                        ApplianceVersion});
            // The method returns void, so its single out value, the session id, takes slot 0.
            SessionID = ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of SessionHello2. It sends only the appliance id and two version strings,
        /// while SessionHello1 also sends OS and time zone details.
        /// </summary>
        public System.IAsyncResult BeginSessionHello2(int ApplianceID, string Version, string ApplianceVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SessionHello2", new object[] {
                        ApplianceID,
                        Version,
                        ApplianceVersion}, callback, asyncState);
        }
        
        /// <summary>
        /// Pair only with BeginSessionHello2. An IAsyncResult from another operation would be read
        /// with the wrong reply layout.
        /// </summary>
        public void EndSessionHello2(System.IAsyncResult asyncResult, out int SessionID) {
            object[] results = this.EndInvoke(asyncResult);
            SessionID = ((int)(results[0]));
        }
        
        public void SessionHello2Async(int ApplianceID, string Version, string ApplianceVersion) {
            this.SessionHello2Async(ApplianceID, Version, ApplianceVersion, null);
        }
        
        /// <summary>
        /// Same lazy delegate caching as the other Async methods, but with its own field, so
        /// completions of SessionHello1 and SessionHello2 never share a handler.
        /// </summary>
        public void SessionHello2Async(int ApplianceID, string Version, string ApplianceVersion, object userState) {
            if ((this.SessionHello2OperationCompleted == null)) {
                this.SessionHello2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSessionHello2OperationCompleted);
            }
            this.InvokeAsync("SessionHello2", new object[] {
                        ApplianceID,
                        Version,
                        ApplianceVersion}, this.SessionHello2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and raises SessionHello2CompletedEvent with the reply
        /// array, error, cancel flag and user state unchanged.
        /// </summary>
        private void OnSessionHello2OperationCompleted(object arg) {
            if ((this.SessionHello2CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SessionHello2CompletedEvent(this, new SessionHello2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Ends the session given by SessionID. Shutdown is sent as a plain bool, and the server's
        /// text answer comes back in Msg.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void SessionQuit(int SessionID, bool Shutdown, out string Msg) {
            // A server-side failure surfaces here as a thrown exception, so no Msg value is
            // assigned on that path.
            object[] results = this.Invoke("SessionQuit", new object[] {
                        SessionID,
                        Shutdown});
            // A reference cast, not an unbox: a null slot gives a null Msg instead of an
            // exception.
            Msg = ((string)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of SessionQuit. Keep the returned IAsyncResult, because
        /// EndSessionQuit is the only way to collect Msg or see a failure.
        /// </summary>
        public System.IAsyncResult BeginSessionQuit(int SessionID, bool Shutdown, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SessionQuit", new object[] {
                        SessionID,
                        Shutdown}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the same single-slot reply as the blocking SessionQuit.
        /// </summary>
        public void EndSessionQuit(System.IAsyncResult asyncResult, out string Msg) {
            object[] results = this.EndInvoke(asyncResult);
            Msg = ((string)(results[0]));
        }
        
        /// <summary>
        /// Null userState variant. The outcome is reported only by SessionQuitCompletedEvent.
        /// </summary>
        public void SessionQuitAsync(int SessionID, bool Shutdown) {
            this.SessionQuitAsync(SessionID, Shutdown, null);
        }
        
        /// <summary>
        /// Caches its own completion delegate the first time, then starts the call without waiting.
        /// </summary>
        public void SessionQuitAsync(int SessionID, bool Shutdown, object userState) {
            if ((this.SessionQuitOperationCompleted == null)) {
                this.SessionQuitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSessionQuitOperationCompleted);
            }
            this.InvokeAsync("SessionQuit", new object[] {
                        SessionID,
                        Shutdown}, this.SessionQuitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the SessionQuit outcome to SessionQuitCompletedEvent when at least one handler
        /// is attached.
        /// </summary>
        private void OnSessionQuitOperationCompleted(object arg) {
            if ((this.SessionQuitCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SessionQuitCompletedEvent(this, new SessionQuitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Asks which configuration areas the session must refresh. The reply is ten booleans, one
        /// per out parameter, and nothing else.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void SystemIsConfigRequired(int SessionID, out bool Appliance, out bool ScanModule, out bool ScanTask, out bool Reload, out bool Job, out bool ActionModule, out bool ActionTask, out bool DiscoveryModule, out bool DiscoveryJob, out bool RemoteExecutionTask) {
            // Only SessionID is sent. The ten flags are all produced by the server.
            object[] results = this.Invoke("SystemIsConfigRequired", new object[] {
                        SessionID});
            // Slots 0 to 9 map one-to-one onto the out parameters in declaration order, for
            // example slot 3 is Reload and slot 9 is RemoteExecutionTask. Inserting a flag means
            // shifting every later index, and a null slot throws when unboxed to bool.
            Appliance = ((bool)(results[0]));
            ScanModule = ((bool)(results[1]));
            ScanTask = ((bool)(results[2]));
            Reload = ((bool)(results[3]));
            Job = ((bool)(results[4]));
            ActionModule = ((bool)(results[5]));
            ActionTask = ((bool)(results[6]));
            DiscoveryModule = ((bool)(results[7]));
            DiscoveryJob = ((bool)(results[8]));
            RemoteExecutionTask = ((bool)(results[9]));
        }
        
        /// <summary>
        /// Non-blocking start for the configuration check. The flags are read later by
        /// EndSystemIsConfigRequired.
        /// </summary>
        public System.IAsyncResult BeginSystemIsConfigRequired(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SystemIsConfigRequired", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same ten-slot layout as the blocking version. Any change to the flag order has
        /// to be made in both places.
        /// </summary>
        public void EndSystemIsConfigRequired(System.IAsyncResult asyncResult, out bool Appliance, out bool ScanModule, out bool ScanTask, out bool Reload, out bool Job, out bool ActionModule, out bool ActionTask, out bool DiscoveryModule, out bool DiscoveryJob, out bool RemoteExecutionTask) {
            object[] results = this.EndInvoke(asyncResult);
            Appliance = ((bool)(results[0]));
            ScanModule = ((bool)(results[1]));
            ScanTask = ((bool)(results[2]));
            Reload = ((bool)(results[3]));
            Job = ((bool)(results[4]));
            ActionModule = ((bool)(results[5]));
            ActionTask = ((bool)(results[6]));
            DiscoveryModule = ((bool)(results[7]));
            DiscoveryJob = ((bool)(results[8]));
            RemoteExecutionTask = ((bool)(results[9]));
        }
        
        /// <summary>
        /// Null userState shorthand. The flags arrive through SystemIsConfigRequiredCompletedEvent.
        /// </summary>
        public void SystemIsConfigRequiredAsync(int SessionID) {
            this.SystemIsConfigRequiredAsync(SessionID, null);
        }
        
        /// <summary>
        /// Caches the completion delegate once, then queues the call with SessionID as the only
        /// argument.
        /// </summary>
        public void SystemIsConfigRequiredAsync(int SessionID, object userState) {
            if ((this.SystemIsConfigRequiredOperationCompleted == null)) {
                this.SystemIsConfigRequiredOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSystemIsConfigRequiredOperationCompleted);
            }
            this.InvokeAsync("SystemIsConfigRequired", new object[] {
                        SessionID}, this.SystemIsConfigRequiredOperationCompleted, userState);
        }
        
        /// <summary>
        /// Subscribers receive the raw reply array inside the typed args and read the ten flags
        /// from it.
        /// </summary>
        private void OnSystemIsConfigRequiredOperationCompleted(object arg) {
            if ((this.SystemIsConfigRequiredCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SystemIsConfigRequiredCompletedEvent(this, new SystemIsConfigRequiredCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return value is serialized under the element name Values instead of the default
        /// return element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Values")]
        public T_KeyValuePair[] ApplianceCheckConfig(int SessionID) {
            object[] results = this.Invoke("ApplianceCheckConfig", new object[] {
                        SessionID});
            // An array cast passes null through, so a null slot yields a null array rather than an
            // empty one. Callers should test for null before iterating.
            return ((T_KeyValuePair[])(results[0]));
        }
        
        /// <summary>
        /// Begin half of ApplianceCheckConfig. EndApplianceCheckConfig returns the key/value array
        /// directly rather than through an out parameter.
        /// </summary>
        public System.IAsyncResult BeginApplianceCheckConfig(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplianceCheckConfig", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// The array is the return value, so it is in slot 0, just as in the blocking form.
        /// </summary>
        public T_KeyValuePair[] EndApplianceCheckConfig(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((T_KeyValuePair[])(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand for the event-based key/value check.
        /// </summary>
        public void ApplianceCheckConfigAsync(int SessionID) {
            this.ApplianceCheckConfigAsync(SessionID, null);
        }
        
        /// <summary>
        /// Uses a completion field separate from ApplianceCheckConfig2, so the two checks can run
        /// side by side.
        /// </summary>
        public void ApplianceCheckConfigAsync(int SessionID, object userState) {
            if ((this.ApplianceCheckConfigOperationCompleted == null)) {
                this.ApplianceCheckConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceCheckConfigOperationCompleted);
            }
            this.InvokeAsync("ApplianceCheckConfig", new object[] {
                        SessionID}, this.ApplianceCheckConfigOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ApplianceCheckConfigCompletedEvent carrying the reply array, error and cancel
        /// flag.
        /// </summary>
        private void OnApplianceCheckConfigOperationCompleted(object arg) {
            if ((this.ApplianceCheckConfigCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplianceCheckConfigCompletedEvent(this, new ApplianceCheckConfigCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A second form of the configuration check that returns T_CheckConfig records instead of
        /// key/value pairs, also under the element name Values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Values")]
        public T_CheckConfig[] ApplianceCheckConfig2(int SessionID) {
            object[] results = this.Invoke("ApplianceCheckConfig2", new object[] {
                        SessionID});
            // As with ApplianceCheckConfig, a null slot gives a null array, not an empty one.
            return ((T_CheckConfig[])(results[0]));
        }
        
        public System.IAsyncResult BeginApplianceCheckConfig2(int SessionID, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplianceCheckConfig2", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <summary>
        /// Must pair with BeginApplianceCheckConfig2, because the cast expects T_CheckConfig
        /// elements.
        /// </summary>
        public T_CheckConfig[] EndApplianceCheckConfig2(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((T_CheckConfig[])(results[0]));
        }
        
        public void ApplianceCheckConfig2Async(int SessionID) {
            this.ApplianceCheckConfig2Async(SessionID, null);
        }
        
        /// <summary>
        /// Lazily creates and caches the completion delegate, then queues the call.
        /// </summary>
        public void ApplianceCheckConfig2Async(int SessionID, object userState) {
            if ((this.ApplianceCheckConfig2OperationCompleted == null)) {
                this.ApplianceCheckConfig2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnApplianceCheckConfig2OperationCompleted);
            }
            this.InvokeAsync("ApplianceCheckConfig2", new object[] {
                        SessionID}, this.ApplianceCheckConfig2OperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to ApplianceCheckConfig2CompletedEvent only if it has subscribers.
        /// </summary>
        private void OnApplianceCheckConfig2OperationCompleted(object arg) {
            if ((this.ApplianceCheckConfig2CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ApplianceCheckConfig2CompletedEvent(this, new ApplianceCheckConfig2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a batch of T_Acknowledge records for the session. The reply holds a message and an
        /// int array named InvalidTasks.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void TaskAcknowledge(int SessionID, T_Acknowledge[] Acknowledge, out string Msg, out int[] InvalidTasks) {
            // The batch is sent as a single array argument. A null or empty array is passed
            // through to the server unchanged.
            object[] results = this.Invoke("TaskAcknowledge", new object[] {
                        SessionID,
                        Acknowledge});
            // Msg comes from slot 0 and InvalidTasks from slot 1, following the order of the out
            // parameters.
            Msg = ((string)(results[0]));
            InvalidTasks = ((int[])(results[1]));
        }
        
        /// <summary>
        /// Non-blocking start of TaskAcknowledge. The array must not be changed until the call has
        /// finished, since it is serialized as part of the call.
        /// </summary>
        public System.IAsyncResult BeginTaskAcknowledge(int SessionID, T_Acknowledge[] Acknowledge, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TaskAcknowledge", new object[] {
                        SessionID,
                        Acknowledge}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads back the same two-slot reply as the blocking form.
        /// </summary>
        public void EndTaskAcknowledge(System.IAsyncResult asyncResult, out string Msg, out int[] InvalidTasks) {
            object[] results = this.EndInvoke(asyncResult);
            Msg = ((string)(results[0]));
            InvalidTasks = ((int[])(results[1]));
        }
        
        public void TaskAcknowledgeAsync(int SessionID, T_Acknowledge[] Acknowledge) {
            this.TaskAcknowledgeAsync(SessionID, Acknowledge, null);
        }
        
        /// <summary>
        /// Caches the TaskAcknowledge completion delegate on first use, then starts the call.
        /// </summary>
        public void TaskAcknowledgeAsync(int SessionID, T_Acknowledge[] Acknowledge, object userState) {
            if ((this.TaskAcknowledgeOperationCompleted == null)) {
                this.TaskAcknowledgeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaskAcknowledgeOperationCompleted);
            }
            this.InvokeAsync("TaskAcknowledge", new object[] {
                        SessionID,
                        Acknowledge}, this.TaskAcknowledgeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands Msg and InvalidTasks to subscribers through the reply array in the event args.
        /// </summary>
        private void OnTaskAcknowledgeOperationCompleted(object arg) {
            if ((this.TaskAcknowledgeCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaskAcknowledgeCompletedEvent(this, new TaskAcknowledgeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends SessionID and the ChangedOnly flag and receives a single count.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void TaskCount(int SessionID, bool ChangedOnly, out int Count) {
            object[] results = this.Invoke("TaskCount", new object[] {
                        SessionID,
                        ChangedOnly});
            // The count is the only out value, so it is in slot 0. A null slot throws on unboxing.
            Count = ((int)(results[0]));
        }
        
        /// <summary>
        /// Begin half of TaskCount. EndTaskCount unboxes the same slot.
        /// </summary>
        public System.IAsyncResult BeginTaskCount(int SessionID, bool ChangedOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TaskCount", new object[] {
                        SessionID,
                        ChangedOnly}, callback, asyncState);
        }
        
        public void EndTaskCount(System.IAsyncResult asyncResult, out int Count) {
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[0]));
        }
        
        /// <summary>
        /// Null userState shorthand for TaskCount.
        /// </summary>
        public void TaskCountAsync(int SessionID, bool ChangedOnly) {
            this.TaskCountAsync(SessionID, ChangedOnly, null);
        }
        
        /// <summary>
        /// Caches the TaskCount completion delegate once, then starts the call.
        /// </summary>
        public void TaskCountAsync(int SessionID, bool ChangedOnly, object userState) {
            if ((this.TaskCountOperationCompleted == null)) {
                this.TaskCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaskCountOperationCompleted);
            }
            this.InvokeAsync("TaskCount", new object[] {
                        SessionID,
                        ChangedOnly}, this.TaskCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TaskCountCompletedEvent with the raw reply and status.
        /// </summary>
        private void OnTaskCountOperationCompleted(object arg) {
            if ((this.TaskCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaskCountCompletedEvent(this, new TaskCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Offset and Limit are sent unchecked, so zero or negative values reach the server as
        /// given. Count and the page come back as two out values.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void TaskList(int SessionID, int Offset, int Limit, bool ChangedOnly, out int Count, out T_TaskConfig[] TaskConfig) {
            // The four arguments are sent in declaration order: SessionID, Offset, Limit,
            // ChangedOnly.
            object[] results = this.Invoke("TaskList", new object[] {
                        SessionID,
                        Offset,
                        Limit,
                        ChangedOnly});
            // Count is in slot 0 and the T_TaskConfig page in slot 1. This is the reverse of
            // RemoteExecutionTaskList, where the page is the return value and comes first.
            Count = ((int)(results[0]));
            TaskConfig = ((T_TaskConfig[])(results[1]));
        }
        
        /// <summary>
        /// Non-blocking start of TaskList with the same four positional arguments.
        /// </summary>
        public System.IAsyncResult BeginTaskList(int SessionID, int Offset, int Limit, bool ChangedOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TaskList", new object[] {
                        SessionID,
                        Offset,
                        Limit,
                        ChangedOnly}, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same two-slot layout as the blocking TaskList.
        /// </summary>
        public void EndTaskList(System.IAsyncResult asyncResult, out int Count, out T_TaskConfig[] TaskConfig) {
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[0]));
            TaskConfig = ((T_TaskConfig[])(results[1]));
        }
        
        public void TaskListAsync(int SessionID, int Offset, int Limit, bool ChangedOnly) {
            this.TaskListAsync(SessionID, Offset, Limit, ChangedOnly, null);
        }
        
        /// <summary>
        /// Caches the TaskList completion delegate, then queues the paged request.
        /// </summary>
        public void TaskListAsync(int SessionID, int Offset, int Limit, bool ChangedOnly, object userState) {
            if ((this.TaskListOperationCompleted == null)) {
                this.TaskListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaskListOperationCompleted);
            }
            this.InvokeAsync("TaskList", new object[] {
                        SessionID,
                        Offset,
                        Limit,
                        ChangedOnly}, this.TaskListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TaskListCompletedEvent. Subscribers find Count and the page in the reply array.
        /// </summary>
        private void OnTaskListOperationCompleted(object arg) {
            if ((this.TaskListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaskListCompletedEvent(this, new TaskListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same arguments and has the same reply shape as TaskList, but the page elements
        /// are T_TaskConfig2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void TaskListWithThreshold(int SessionID, int Offset, int Limit, bool ChangedOnly, out int Count, out T_TaskConfig2[] TaskConfig) {
            // The operation name must be TaskListWithThreshold. Using TaskList would select
            // metadata with the other element type.
            object[] results = this.Invoke("TaskListWithThreshold", new object[] {
                        SessionID,
                        Offset,
                        Limit,
                        ChangedOnly});
            Count = ((int)(results[0]));
            // The cast requires T_TaskConfig2 elements. A null slot yields a null array.
            TaskConfig = ((T_TaskConfig2[])(results[1]));
        }
        
        /// <summary>
        /// Begin half of TaskListWithThreshold. Pair it only with EndTaskListWithThreshold.
        /// </summary>
        public System.IAsyncResult BeginTaskListWithThreshold(int SessionID, int Offset, int Limit, bool ChangedOnly, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TaskListWithThreshold", new object[] {
                        SessionID,
                        Offset,
                        Limit,
                        ChangedOnly}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads Count from slot 0 and the T_TaskConfig2 page from slot 1.
        /// </summary>
        public void EndTaskListWithThreshold(System.IAsyncResult asyncResult, out int Count, out T_TaskConfig2[] TaskConfig) {
            object[] results = this.EndInvoke(asyncResult);
            Count = ((int)(results[0]));
            TaskConfig = ((T_TaskConfig2[])(results[1]));
        }
        
        public void TaskListWithThresholdAsync(int SessionID, int Offset, int Limit, bool ChangedOnly) {
            this.TaskListWithThresholdAsync(SessionID, Offset, Limit, ChangedOnly, null);
        }
        
        /// <summary>
        /// Has its own cached completion field, separate from TaskList.
        /// </summary>
        public void TaskListWithThresholdAsync(int SessionID, int Offset, int Limit, bool ChangedOnly, object userState) {
            if ((this.TaskListWithThresholdOperationCompleted == null)) {
                this.TaskListWithThresholdOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaskListWithThresholdOperationCompleted);
            }
            this.InvokeAsync("TaskListWithThreshold", new object[] {
                        SessionID,
                        Offset,
                        Limit,
                        ChangedOnly}, this.TaskListWithThresholdOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to TaskListWithThresholdCompletedEvent when it has subscribers.
        /// </summary>
        private void OnTaskListWithThresholdOperationCompleted(object arg) {
            if ((this.TaskListWithThresholdCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaskListWithThresholdCompletedEvent(this, new TaskListWithThresholdCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Submits a batch of T_Data records. The reply has three slots: Msg at 0, InvalidTasks at
        /// 1 and MalformedTasks at 2.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void TaskSubmit(int SessionID, T_Data[] DataArray, out string Msg, out int[] InvalidTasks, out int[] MalformedTasks) {
            // The wire name is the plain method name TaskSubmit, which tells this overload apart
            // from the one sent as TaskSubmit1.
            object[] results = this.Invoke("TaskSubmit", new object[] {
                        SessionID,
                        DataArray});
            Msg = ((string)(results[0]));
            InvalidTasks = ((int[])(results[1]));
            MalformedTasks = ((int[])(results[2]));
        }
        
        /// <summary>
        /// Non-blocking start for the T_Data form of TaskSubmit.
        /// </summary>
        public System.IAsyncResult BeginTaskSubmit(int SessionID, T_Data[] DataArray, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TaskSubmit", new object[] {
                        SessionID,
                        DataArray}, callback, asyncState);
        }
        
        /// <summary>
        /// Reads the same three-slot reply as the blocking T_Data form.
        /// </summary>
        public void EndTaskSubmit(System.IAsyncResult asyncResult, out string Msg, out int[] InvalidTasks, out int[] MalformedTasks) {
            object[] results = this.EndInvoke(asyncResult);
            Msg = ((string)(results[0]));
            InvalidTasks = ((int[])(results[1]));
            MalformedTasks = ((int[])(results[2]));
        }
        
        public void TaskSubmitAsync(int SessionID, T_Data[] DataArray) {
            this.TaskSubmitAsync(SessionID, DataArray, null);
        }
        
        /// <summary>
        /// Caches the TaskSubmit completion delegate once, then queues the call.
        /// </summary>
        public void TaskSubmitAsync(int SessionID, T_Data[] DataArray, object userState) {
            if ((this.TaskSubmitOperationCompleted == null)) {
                this.TaskSubmitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaskSubmitOperationCompleted);
            }
            this.InvokeAsync("TaskSubmit", new object[] {
                        SessionID,
                        DataArray}, this.TaskSubmitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TaskSubmitCompletedEvent. Only the T_Data form reports here, and the
        /// T_DataWithState form uses TaskSubmit1CompletedEvent.
        /// </summary>
        private void OnTaskSubmitOperationCompleted(object arg) {
            if ((this.TaskSubmitCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaskSubmitCompletedEvent(this, new TaskSubmitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This TaskSubmit overload takes T_DataWithState and goes over the wire as TaskSubmit1.
        /// That distinct message name lets two methods share the C# name, and its helpers are named
        /// TaskSubmit1.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [System.Web.Services.WebMethodAttribute(MessageName="TaskSubmit1")]
        public void TaskSubmit(int SessionID, T_DataWithState[] DataArray, out string Msg, out int[] InvalidTasks, out int[] MalformedTasks) {
            // Must pass TaskSubmit1. Passing TaskSubmit would select the metadata of the T_Data
            // overload.
            object[] results = this.Invoke("TaskSubmit1", new object[] {
                        SessionID,
                        DataArray});
            // Uses the same three-slot reply layout as the T_Data form.
            Msg = ((string)(results[0]));
            InvalidTasks = ((int[])(results[1]));
            MalformedTasks = ((int[])(results[2]));
        }
        
        /// <summary>
        /// Begin half for the T_DataWithState submission.
        /// </summary>
        public System.IAsyncResult BeginTaskSubmit1(int SessionID, T_DataWithState[] DataArray, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TaskSubmit1", new object[] {
                        SessionID,
                        DataArray}, callback, asyncState);
        }
        
        /// <summary>
        /// Pair only with BeginTaskSubmit1. The reply layout matches that of EndTaskSubmit.
        /// </summary>
        public void EndTaskSubmit1(System.IAsyncResult asyncResult, out string Msg, out int[] InvalidTasks, out int[] MalformedTasks) {
            object[] results = this.EndInvoke(asyncResult);
            Msg = ((string)(results[0]));
            InvalidTasks = ((int[])(results[1]));
            MalformedTasks = ((int[])(results[2]));
        }
        
        public void TaskSubmit1Async(int SessionID, T_DataWithState[] DataArray) {
            this.TaskSubmit1Async(SessionID, DataArray, null);
        }
        
        /// <summary>
        /// Caches its own completion delegate, separate from the T_Data submission.
        /// </summary>
        public void TaskSubmit1Async(int SessionID, T_DataWithState[] DataArray, object userState) {
            if ((this.TaskSubmit1OperationCompleted == null)) {
                this.TaskSubmit1OperationCompleted = new System.Threading.SendOrPostCallback(this.OnTaskSubmit1OperationCompleted);
            }
            this.InvokeAsync("TaskSubmit1", new object[] {
                        SessionID,
                        DataArray}, this.TaskSubmit1OperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises TaskSubmit1CompletedEvent with the three-slot reply in the args.
        /// </summary>
        private void OnTaskSubmit1OperationCompleted(object arg) {
            if ((this.TaskSubmit1CompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TaskSubmit1CompletedEvent(this, new TaskSubmit1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the count directly, under the element name Count, instead of through an out
        /// parameter. IsStartUp is forwarded unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int RemoteExecutionTaskCount(int SessionID, bool IsStartUp) {
            object[] results = this.Invoke("RemoteExecutionTaskCount", new object[] {
                        SessionID,
                        IsStartUp});
            // The return value is always slot 0. A null slot throws when unboxed to int.
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start. EndRemoteExecutionTaskCount returns the int directly.
        /// </summary>
        public System.IAsyncResult BeginRemoteExecutionTaskCount(int SessionID, bool IsStartUp, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoteExecutionTaskCount", new object[] {
                        SessionID,
                        IsStartUp}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginRemoteExecutionTaskCount, and it rethrows any
        /// failure from the call.
        /// </summary>
        public int EndRemoteExecutionTaskCount(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        public void RemoteExecutionTaskCountAsync(int SessionID, bool IsStartUp) {
            this.RemoteExecutionTaskCountAsync(SessionID, IsStartUp, null);
        }
        
        /// <summary>
        /// Caches the completion delegate on first use, then queues the count request.
        /// </summary>
        public void RemoteExecutionTaskCountAsync(int SessionID, bool IsStartUp, object userState) {
            if ((this.RemoteExecutionTaskCountOperationCompleted == null)) {
                this.RemoteExecutionTaskCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoteExecutionTaskCountOperationCompleted);
            }
            this.InvokeAsync("RemoteExecutionTaskCount", new object[] {
                        SessionID,
                        IsStartUp}, this.RemoteExecutionTaskCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RemoteExecutionTaskCountCompletedEvent with the reply array and status.
        /// </summary>
        private void OnRemoteExecutionTaskCountOperationCompleted(object arg) {
            if ((this.RemoteExecutionTaskCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoteExecutionTaskCountCompletedEvent(this, new RemoteExecutionTaskCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns the page of T_RemoteExecutionTask under the element name RemoteExecutionTasks
        /// and reports the total through Count. Offset, Limit and IsStartUp are sent as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("RemoteExecutionTasks")]
        public T_RemoteExecutionTask[] RemoteExecutionTaskList(int SessionID, int Offset, int Limit, bool IsStartUp, out int Count) {
            // The arguments are sent in the order SessionID, Offset, Limit, IsStartUp, matching
            // the parameter list.
            object[] results = this.Invoke("RemoteExecutionTaskList", new object[] {
                        SessionID,
                        Offset,
                        Limit,
                        IsStartUp});
            // The return value is in slot 0 and the out values follow it, so Count is read from
            // slot 1 even though the page is returned after it. Reading Count first is harmless
            // because the reply array is already complete.
            Count = ((int)(results[1]));
            return ((T_RemoteExecutionTask[])(results[0]));
        }
    }
}
