/*
 * Exposes remote SOAP operations in the urn:vim25 namespace as methods of a web-service client
 * proxy, covering sessions, locale, task creation and reporting, task history paging, user and
 * group lookup, and virtual disk creation. Most operations come in three calling styles that share
 * one wire format: a blocking call through Invoke, a Begin/End pair built on IAsyncResult, and an
 * event-based XxxAsync call whose completion is routed through a private OnXxxOperationCompleted
 * method to a public XxxCompleted event. Arguments are packed positionally into an object array,
 * and a reply value is read from the first slot of the returned array and cast. Each event-based
 * operation lazily creates one SendOrPostCallback field per proxy instance and reuses it on later
 * calls.
 */
namespace VimApi {
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The attribute sends an empty SOAPAction and uses literal, wrapped document style, so the
        /// arguments become child elements of an element named after the operation in the urn:vim25
        /// namespace. The Begin and event-based variants pass the same operation name and are
        /// described by these attributes, so the name strings must stay identical.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public SessionManagerLocalTicket AcquireLocalTicket(ManagedObjectReference _this, string userName) {
            // The array order must match this method's parameter order, because the serializer
            // pairs values with parameters by position: _this first, then userName.
            object[] results = this.Invoke("AcquireLocalTicket", new object[] {
                        _this,
                        userName});
            // Invoke returns only after the reply is parsed and throws if the call fails, so
            // reaching this line means slot 0 holds the value read from the returnval element.
            return ((SessionManagerLocalTicket)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking; the returned IAsyncResult must later be handed
        /// to EndAcquireLocalTicket to get the ticket or the error.
        /// </summary>
        public System.IAsyncResult BeginAcquireLocalTicket(ManagedObjectReference _this, string userName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AcquireLocalTicket", new object[] {
                        _this,
                        userName}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits for completion if needed and rethrows any failure from the call, so the
        /// cast below only runs on a successful reply.
        /// </summary>
        public SessionManagerLocalTicket EndAcquireLocalTicket(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SessionManagerLocalTicket)(results[0]));
        }

        /// <summary>
        /// Convenience overload that passes a null userState, so completion event arguments for
        /// this call carry null as their UserState.
        /// </summary>
        public void AcquireLocalTicketAsync(ManagedObjectReference _this, string userName) {
            this.AcquireLocalTicketAsync(_this, userName, null);
        }

        /// <summary>
        /// The completion callback is created only on the first event-based call and kept in a
        /// field, so every later call on this proxy reuses one delegate bound to this instance.
        /// </summary>
        public void AcquireLocalTicketAsync(ManagedObjectReference _this, string userName, object userState) {
            if ((this.AcquireLocalTicketOperationCompleted == null)) {
                this.AcquireLocalTicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcquireLocalTicketOperationCompleted);
            }
            // InvokeAsync returns at once; when the reply arrives the stored callback runs with an
            // InvokeCompletedEventArgs, posted through the synchronization context captured at
            // call time.
            this.InvokeAsync("AcquireLocalTicket", new object[] {
                        _this,
                        userName}, this.AcquireLocalTicketOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the generic completion data into the typed event for this operation; when no
        /// handler is attached, the result and any error are dropped without notice.
        /// </summary>
        private void OnAcquireLocalTicketOperationCompleted(object arg) {
            if ((this.AcquireLocalTicketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied across unchanged, so handlers
                // must check Error and Cancelled before reading the ticket from the typed
                // arguments.
                this.AcquireLocalTicketCompleted(this, new AcquireLocalTicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The XmlElement attribute on the array writes each string as its own sessionId element
        /// with no wrapping array element; for example, a two-item array becomes two sibling
        /// sessionId elements after _this.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void TerminateSession(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("sessionId")] string[] sessionId) {
            // No return value is declared, so the result array from Invoke is ignored; a failure
            // still surfaces as an exception thrown from this call.
            this.Invoke("TerminateSession", new object[] {
                        _this,
                        sessionId});
        }
        
        /// <summary>
        /// Same request as TerminateSession but non-blocking; the array is serialized with the
        /// element mapping declared on the synchronous method.
        /// </summary>
        public System.IAsyncResult BeginTerminateSession(ManagedObjectReference _this, string[] sessionId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TerminateSession", new object[] {
                        _this,
                        sessionId}, callback, asyncState);
        }
        
        /// <summary>
        /// Needed even though nothing is returned: EndInvoke is where a failed termination request
        /// rethrows its error.
        /// </summary>
        public void EndTerminateSession(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Delegates to the userState overload with null, matching the pattern of every other
        /// event-based shortcut in this class.
        /// </summary>
        public void TerminateSessionAsync(ManagedObjectReference _this, string[] sessionId) {
            this.TerminateSessionAsync(_this, sessionId, null);
        }

        public void TerminateSessionAsync(ManagedObjectReference _this, string[] sessionId, object userState) {
            // Lazily creates and caches the completion delegate for this operation, in the same
            // way as the other event-based methods.
            if ((this.TerminateSessionOperationCompleted == null)) {
                this.TerminateSessionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTerminateSessionOperationCompleted);
            }
            this.InvokeAsync("TerminateSession", new object[] {
                        _this,
                        sessionId}, this.TerminateSessionOperationCompleted, userState);
        }
        
        /// <summary>
        /// A void operation has no Results to forward, so the plain AsyncCompletedEventArgs carries
        /// only the error, cancellation flag and user state.
        /// </summary>
        private void OnTerminateSessionOperationCompleted(object arg) {
            if ((this.TerminateSessionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TerminateSessionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the locale string verbatim as the second argument; no local validation is done, so
        /// any string, including null, is handed to the serializer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetLocale(ManagedObjectReference _this, string locale) {
            this.Invoke("SetLocale", new object[] {
                        _this,
                        locale});
        }
        
        /// <summary>
        /// Non-blocking form of SetLocale; pair it with EndSetLocale to observe the outcome.
        /// </summary>
        public System.IAsyncResult BeginSetLocale(ManagedObjectReference _this, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetLocale", new object[] {
                        _this,
                        locale}, callback, asyncState);
        }
        
        /// <summary>
        /// Rethrows any failure of the locale change; no value comes back on success.
        /// </summary>
        public void EndSetLocale(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void SetLocaleAsync(ManagedObjectReference _this, string locale) {
            this.SetLocaleAsync(_this, locale, null);
        }

        /// <summary>
        /// Shares the caching pattern: the delegate in SetLocaleOperationCompleted is built once
        /// and then reused.
        /// </summary>
        public void SetLocaleAsync(ManagedObjectReference _this, string locale, object userState) {
            if ((this.SetLocaleOperationCompleted == null)) {
                this.SetLocaleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetLocaleOperationCompleted);
            }
            this.InvokeAsync("SetLocale", new object[] {
                        _this,
                        locale}, this.SetLocaleOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SetLocaleCompleted only when a handler is attached; the event arguments contain
        /// no payload beyond status and user state.
        /// </summary>
        private void OnSetLocaleOperationCompleted(object arg) {
            if ((this.SetLocaleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetLocaleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Carries three arguments in order, with userName before locale, and reads the reply from
        /// the returnval element into a UserSession.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UserSession ImpersonateUser(ManagedObjectReference _this, string userName, string locale) {
            object[] results = this.Invoke("ImpersonateUser", new object[] {
                        _this,
                        userName,
                        locale});
            // A cast to a reference type lets a null slot pass through as null, so callers receive
            // null rather than an exception if the reply carried no value.
            return ((UserSession)(results[0]));
        }
        
        /// <summary>
        /// The argument order in this array must match the synchronous ImpersonateUser, since both
        /// are serialized against the same parameter list.
        /// </summary>
        public System.IAsyncResult BeginImpersonateUser(ManagedObjectReference _this, string userName, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ImpersonateUser", new object[] {
                        _this,
                        userName,
                        locale}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts slot 0 of the completed call to UserSession after EndInvoke has rethrown any
        /// error.
        /// </summary>
        public UserSession EndImpersonateUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserSession)(results[0]));
        }

        public void ImpersonateUserAsync(ManagedObjectReference _this, string userName, string locale) {
            this.ImpersonateUserAsync(_this, userName, locale, null);
        }

        /// <summary>
        /// Uses its own cached callback field, so completions of this operation never reach another
        /// operation's event.
        /// </summary>
        public void ImpersonateUserAsync(ManagedObjectReference _this, string userName, string locale, object userState) {
            if ((this.ImpersonateUserOperationCompleted == null)) {
                this.ImpersonateUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImpersonateUserOperationCompleted);
            }
            this.InvokeAsync("ImpersonateUser", new object[] {
                        _this,
                        userName,
                        locale}, this.ImpersonateUserOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps Results in the operation-specific arguments type, from which the handler reads the
        /// session once Error is null.
        /// </summary>
        private void OnImpersonateUserOperationCompleted(object arg) {
            if ((this.ImpersonateUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImpersonateUserCompleted(this, new ImpersonateUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// sessionID comes before userName in the request, mirroring the parameter order of this
        /// method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool SessionIsActive(ManagedObjectReference _this, string sessionID, string userName) {
            object[] results = this.Invoke("SessionIsActive", new object[] {
                        _this,
                        sessionID,
                        userName});
            // This is an unboxing conversion rather than a reference cast, so slot 0 must hold a
            // boxed bool; unlike the reference-typed operations, a null here cannot pass through.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking check; the boolean answer is obtained only through EndSessionIsActive.
        /// </summary>
        public System.IAsyncResult BeginSessionIsActive(ManagedObjectReference _this, string sessionID, string userName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SessionIsActive", new object[] {
                        _this,
                        sessionID,
                        userName}, callback, asyncState);
        }
        
        /// <summary>
        /// Unboxes the reply the same way as the synchronous call, after any failure has already
        /// been rethrown.
        /// </summary>
        public bool EndSessionIsActive(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }

        public void SessionIsActiveAsync(ManagedObjectReference _this, string sessionID, string userName) {
            this.SessionIsActiveAsync(_this, sessionID, userName, null);
        }

        /// <summary>
        /// Lazily caches the completion delegate and forwards all three arguments plus the caller's
        /// state object.
        /// </summary>
        public void SessionIsActiveAsync(ManagedObjectReference _this, string sessionID, string userName, object userState) {
            if ((this.SessionIsActiveOperationCompleted == null)) {
                this.SessionIsActiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSessionIsActiveOperationCompleted);
            }
            this.InvokeAsync("SessionIsActive", new object[] {
                        _this,
                        sessionID,
                        userName}, this.SessionIsActiveOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results through so the handler can read the boolean from the typed arguments
        /// after checking for an error or cancellation.
        /// </summary>
        private void OnSessionIsActiveOperationCompleted(object arg) {
            if ((this.SessionIsActiveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SessionIsActiveCompleted(this, new SessionIsActiveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The only argument is the object reference, so the request body holds a single _this
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelTask(ManagedObjectReference _this) {
            this.Invoke("CancelTask", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Starts the cancellation request without blocking; completion and errors are collected
        /// with EndCancelTask.
        /// </summary>
        public System.IAsyncResult BeginCancelTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelTask", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Cancellation has no return value, but EndInvoke still has to be called to learn whether
        /// the request failed.
        /// </summary>
        public void EndCancelTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }

        public void CancelTaskAsync(ManagedObjectReference _this) {
            this.CancelTaskAsync(_this, null);
        }

        /// <summary>
        /// Creates the CancelTask completion delegate on first use, then starts the request.
        /// </summary>
        public void CancelTaskAsync(ManagedObjectReference _this, object userState) {
            if ((this.CancelTaskOperationCompleted == null)) {
                this.CancelTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelTaskOperationCompleted);
            }
            this.InvokeAsync("CancelTask", new object[] {
                        _this}, this.CancelTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports only status and user state, since there is nothing to return.
        /// </summary>
        private void OnCancelTaskOperationCompleted(object arg) {
            if ((this.CancelTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CancelTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// percentDone is boxed into the argument array as an int and sent as is; no range check
        /// happens here, so for example 150 or -1 reaches the serializer unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateProgress(ManagedObjectReference _this, int percentDone) {
            this.Invoke("UpdateProgress", new object[] {
                        _this,
                        percentDone});
        }
        
        /// <summary>
        /// Non-blocking form; the int is boxed exactly as in the synchronous call.
        /// </summary>
        public System.IAsyncResult BeginUpdateProgress(ManagedObjectReference _this, int percentDone, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateProgress", new object[] {
                        _this,
                        percentDone}, callback, asyncState);
        }
        
        public void EndUpdateProgress(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Shortcut with a null userState, so handlers cannot tell overlapping progress updates
        /// apart by state object.
        /// </summary>
        public void UpdateProgressAsync(ManagedObjectReference _this, int percentDone) {
            this.UpdateProgressAsync(_this, percentDone, null);
        }

        /// <summary>
        /// Builds the callback once per proxy instance, then sends the progress value
        /// asynchronously.
        /// </summary>
        public void UpdateProgressAsync(ManagedObjectReference _this, int percentDone, object userState) {
            if ((this.UpdateProgressOperationCompleted == null)) {
                this.UpdateProgressOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateProgressOperationCompleted);
            }
            this.InvokeAsync("UpdateProgress", new object[] {
                        _this,
                        percentDone}, this.UpdateProgressOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises UpdateProgressCompleted with status only when a handler is attached.
        /// </summary>
        private void OnUpdateProgressOperationCompleted(object arg) {
            if ((this.UpdateProgressCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateProgressCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four arguments in fixed order: target, new state, result and fault. result is typed as
        /// object, so its runtime type decides how the XML serializer writes it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetTaskState(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault) {
            this.Invoke("SetTaskState", new object[] {
                        _this,
                        state,
                        result,
                        fault});
        }
        
        /// <summary>
        /// Must keep the same four-argument order as SetTaskState, because the message layout is
        /// taken from that method's declaration.
        /// </summary>
        public System.IAsyncResult BeginSetTaskState(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetTaskState", new object[] {
                        _this,
                        state,
                        result,
                        fault}, callback, asyncState);
        }
        
        /// <summary>
        /// No value is returned; this call exists to finish the operation and rethrow any failure.
        /// </summary>
        public void EndSetTaskState(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetTaskStateAsync(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault) {
            this.SetTaskStateAsync(_this, state, result, fault, null);
        }

        /// <summary>
        /// Stores the completion delegate on first use, then starts the request with all four
        /// values and the caller's state.
        /// </summary>
        public void SetTaskStateAsync(ManagedObjectReference _this, TaskInfoState state, object result, LocalizedMethodFault fault, object userState) {
            if ((this.SetTaskStateOperationCompleted == null)) {
                this.SetTaskStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTaskStateOperationCompleted);
            }
            this.InvokeAsync("SetTaskState", new object[] {
                        _this,
                        state,
                        result,
                        fault}, this.SetTaskStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome without a payload, as with the other void operations.
        /// </summary>
        private void OnSetTaskStateOperationCompleted(object arg) {
            if ((this.SetTaskStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetTaskStateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// maxCount is sent unchanged; the reply becomes a TaskInfo array read from the returnval
        /// elements, and a reply with no such elements gives null or an empty array depending on
        /// the serializer.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo[] ReadNextTasks(ManagedObjectReference _this, int maxCount) {
            object[] results = this.Invoke("ReadNextTasks", new object[] {
                        _this,
                        maxCount});
            // A reference cast, so an absent value arrives as null; callers should check for null
            // before reading Length.
            return ((TaskInfo[])(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of ReadNextTasks with the same two positional arguments.
        /// </summary>
        public System.IAsyncResult BeginReadNextTasks(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadNextTasks", new object[] {
                        _this,
                        maxCount}, callback, asyncState);
        }
        
        public TaskInfo[] EndReadNextTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskInfo[])(results[0]));
        }

        public void ReadNextTasksAsync(ManagedObjectReference _this, int maxCount) {
            this.ReadNextTasksAsync(_this, maxCount, null);
        }

        /// <summary>
        /// Uses the ReadNextTasks callback field, kept apart from the ReadPreviousTasks field so
        /// the two paging directions raise different events.
        /// </summary>
        public void ReadNextTasksAsync(ManagedObjectReference _this, int maxCount, object userState) {
            if ((this.ReadNextTasksOperationCompleted == null)) {
                this.ReadNextTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadNextTasksOperationCompleted);
            }
            this.InvokeAsync("ReadNextTasks", new object[] {
                        _this,
                        maxCount}, this.ReadNextTasksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the array to the typed arguments, where the handler reads it after checking Error
        /// and Cancelled.
        /// </summary>
        private void OnReadNextTasksOperationCompleted(object arg) {
            if ((this.ReadNextTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadNextTasksCompleted(this, new ReadNextTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same message shape as ReadNextTasks but with a different operation name; only that
        /// string and the attributes separate the two calls on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo[] ReadPreviousTasks(ManagedObjectReference _this, int maxCount) {
            object[] results = this.Invoke("ReadPreviousTasks", new object[] {
                        _this,
                        maxCount});
            return ((TaskInfo[])(results[0]));
        }
        
        public System.IAsyncResult BeginReadPreviousTasks(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReadPreviousTasks", new object[] {
                        _this,
                        maxCount}, callback, asyncState);
        }
        
        /// <summary>
        /// Casts the finished call's first result to a TaskInfo array; errors are rethrown before
        /// the cast.
        /// </summary>
        public TaskInfo[] EndReadPreviousTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskInfo[])(results[0]));
        }

        public void ReadPreviousTasksAsync(ManagedObjectReference _this, int maxCount) {
            this.ReadPreviousTasksAsync(_this, maxCount, null);
        }

        /// <summary>
        /// Caches its own completion delegate and starts the read without blocking.
        /// </summary>
        public void ReadPreviousTasksAsync(ManagedObjectReference _this, int maxCount, object userState) {
            if ((this.ReadPreviousTasksOperationCompleted == null)) {
                this.ReadPreviousTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadPreviousTasksOperationCompleted);
            }
            this.InvokeAsync("ReadPreviousTasks", new object[] {
                        _this,
                        maxCount}, this.ReadPreviousTasksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the page of tasks through the operation-specific arguments type.
        /// </summary>
        private void OnReadPreviousTasksOperationCompleted(object arg) {
            if ((this.ReadPreviousTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadPreviousTasksCompleted(this, new ReadPreviousTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the filter specification as the second element and returns the object reference
        /// read from returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateCollectorForTasks(ManagedObjectReference _this, TaskFilterSpec filter) {
            object[] results = this.Invoke("CreateCollectorForTasks", new object[] {
                        _this,
                        filter});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking creation request; the new reference comes back through
        /// EndCreateCollectorForTasks.
        /// </summary>
        public System.IAsyncResult BeginCreateCollectorForTasks(ManagedObjectReference _this, TaskFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateCollectorForTasks", new object[] {
                        _this,
                        filter}, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateCollectorForTasks(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        public void CreateCollectorForTasksAsync(ManagedObjectReference _this, TaskFilterSpec filter) {
            this.CreateCollectorForTasksAsync(_this, filter, null);
        }

        /// <summary>
        /// Lazily builds the callback, then starts the request with the filter and the caller's
        /// state.
        /// </summary>
        public void CreateCollectorForTasksAsync(ManagedObjectReference _this, TaskFilterSpec filter, object userState) {
            if ((this.CreateCollectorForTasksOperationCompleted == null)) {
                this.CreateCollectorForTasksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCollectorForTasksOperationCompleted);
            }
            this.InvokeAsync("CreateCollectorForTasks", new object[] {
                        _this,
                        filter}, this.CreateCollectorForTasksOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CreateCollectorForTasksCompleted with the reply so the handler can read the new
        /// reference.
        /// </summary>
        private void OnCreateCollectorForTasksOperationCompleted(object arg) {
            if ((this.CreateCollectorForTasksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCollectorForTasksCompleted(this, new CreateCollectorForTasksCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Five arguments in order: the target reference, the object the task concerns, the type
        /// identifier, the initiator string and the cancelable flag, which is boxed as a bool.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public TaskInfo CreateTask(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable) {
            object[] results = this.Invoke("CreateTask", new object[] {
                        _this,
                        obj,
                        taskTypeId,
                        initiatedBy,
                        cancelable});
            // Returns the TaskInfo built from the returnval element; a missing value passes
            // through as null.
            return ((TaskInfo)(results[0]));
        }
        
        /// <summary>
        /// Argument order here must match CreateTask, because the serializer reads parameters by
        /// position from that declaration.
        /// </summary>
        public System.IAsyncResult BeginCreateTask(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateTask", new object[] {
                        _this,
                        obj,
                        taskTypeId,
                        initiatedBy,
                        cancelable}, callback, asyncState);
        }
        
        public TaskInfo EndCreateTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((TaskInfo)(results[0]));
        }

        public void CreateTaskAsync(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable) {
            this.CreateTaskAsync(_this, obj, taskTypeId, initiatedBy, cancelable, null);
        }

        /// <summary>
        /// Stores the completion delegate on first use and starts the five-argument request without
        /// blocking.
        /// </summary>
        public void CreateTaskAsync(ManagedObjectReference _this, ManagedObjectReference obj, string taskTypeId, string initiatedBy, bool cancelable, object userState) {
            if ((this.CreateTaskOperationCompleted == null)) {
                this.CreateTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateTaskOperationCompleted);
            }
            this.InvokeAsync("CreateTask", new object[] {
                        _this,
                        obj,
                        taskTypeId,
                        initiatedBy,
                        cancelable}, this.CreateTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results on so the handler can read the created TaskInfo once Error is null.
        /// </summary>
        private void OnCreateTaskOperationCompleted(object arg) {
            if ((this.CreateTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateTaskCompleted(this, new CreateTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Eight positional arguments: three booleans follow four strings, so swapping any two
        /// same-typed values compiles but changes the meaning of the request. For example,
        /// exchanging findUsers and findGroups silently reverses which kinds of entries are
        /// requested.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UserSearchResult[] RetrieveUserGroups(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups) {
            object[] results = this.Invoke("RetrieveUserGroups", new object[] {
                        _this,
                        domain,
                        searchStr,
                        belongsToGroup,
                        belongsToUser,
                        exactMatch,
                        findUsers,
                        findGroups});
            // The reply is an array of search results; as with the other array returns, an absent
            // value comes back as null.
            return ((UserSearchResult[])(results[0]));
        }
        
        /// <summary>
        /// Repeats the eight-argument order of RetrieveUserGroups exactly, followed by the callback
        /// and the state object.
        /// </summary>
        public System.IAsyncResult BeginRetrieveUserGroups(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveUserGroups", new object[] {
                        _this,
                        domain,
                        searchStr,
                        belongsToGroup,
                        belongsToUser,
                        exactMatch,
                        findUsers,
                        findGroups}, callback, asyncState);
        }
        
        public UserSearchResult[] EndRetrieveUserGroups(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((UserSearchResult[])(results[0]));
        }

        public void RetrieveUserGroupsAsync(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups) {
            this.RetrieveUserGroupsAsync(_this, domain, searchStr, belongsToGroup, belongsToUser, exactMatch, findUsers, findGroups, null);
        }

        /// <summary>
        /// Caches the completion delegate, then sends all eight values along with the caller's
        /// state.
        /// </summary>
        public void RetrieveUserGroupsAsync(ManagedObjectReference _this, string domain, string searchStr, string belongsToGroup, string belongsToUser, bool exactMatch, bool findUsers, bool findGroups, object userState) {
            if ((this.RetrieveUserGroupsOperationCompleted == null)) {
                this.RetrieveUserGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveUserGroupsOperationCompleted);
            }
            this.InvokeAsync("RetrieveUserGroups", new object[] {
                        _this,
                        domain,
                        searchStr,
                        belongsToGroup,
                        belongsToUser,
                        exactMatch,
                        findUsers,
                        findGroups}, this.RetrieveUserGroupsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the search results through the typed event arguments to
        /// RetrieveUserGroupsCompleted.
        /// </summary>
        private void OnRetrieveUserGroupsOperationCompleted(object arg) {
            if ((this.RetrieveUserGroupsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveUserGroupsCompleted(this, new RetrieveUserGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends name, datacenter and spec after the target, and returns the string read from the
        /// returnval element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string CreateVirtualDisk(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec) {
            object[] results = this.Invoke("CreateVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        spec});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts CreateVirtualDisk without blocking, returning an IAsyncResult tied to the same
        /// four-argument message.
        /// </summary>
        public System.IAsyncResult BeginCreateVirtualDisk(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        spec}, callback, asyncState);
        }
    }
}
