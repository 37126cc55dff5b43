/*
 * Client-side SOAP calls for alarms, events, host auto-start and boot devices, sent in the
 * urn:vim25 namespace through the SoapHttpClientProtocol base class. Each remote operation has up
 * to four entry points that share one wire format. The blocking method calls Invoke. The Begin/End
 * pair uses BeginInvoke and EndInvoke. The event-based XAsync overloads call InvokeAsync and hand
 * it a cached SendOrPostCallback field. The base class runs that callback when the call ends, and
 * a private OnXOperationCompleted method turns it into the public XCompleted event. An EndX call
 * must get the IAsyncResult returned by the matching BeginX.
 */
namespace VimApi

{
#pragma warning disable 1591

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback that raises ReconfigureAlarmCompleted. It builds a plain
        /// AsyncCompletedEventArgs holding only Error, Cancelled and UserState, so handlers get no
        /// result data. If no handler is attached, nothing is raised, and any error from the call
        /// goes unseen.
        /// </summary>
        private void OnReconfigureAlarmOperationCompleted(object arg) {
            if ((this.ReconfigureAlarmCompleted != null)) {
                // The base class posts an InvokeCompletedEventArgs to this callback as a plain
                // object, so the cast recovers Error, Cancelled and UserState from it.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReconfigureAlarmCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec) {
            // The base class uses the name "CreateAlarm" to find this method's SOAP attributes. It
            // then writes a wrapped request element of that name whose children follow this
            // array's order, so the string must match the method name and the array order must
            // match the parameter list. A SOAP fault from the server comes back as a thrown
            // exception.
            object[] results = this.Invoke("CreateAlarm", new object[] {
                        _this,
                        entity,
                        spec});
            // The response element marked "returnval" comes back as the first and only entry of
            // the results array. Casting a null entry gives a null reference; an entry of another
            // type throws InvalidCastException.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateAlarm(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec, System.AsyncCallback callback, object asyncState) {
            // The same "CreateAlarm" name makes the base class reuse the SOAP metadata of the
            // blocking method. The call returns at once with an IAsyncResult, and callback runs
            // with asyncState when the response arrives.
            return this.BeginInvoke("CreateAlarm", new object[] {
                        _this,
                        entity,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateAlarm(System.IAsyncResult asyncResult) {
            // If the call has not finished, EndInvoke blocks until it does, then returns the
            // deserialized outputs or rethrows the failure. The asyncResult must come from
            // BeginCreateAlarm, since the cast below expects that operation's return type.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void CreateAlarmAsync(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec) {
            // This overload passes a null userState, so the Completed event's UserState is null.
            // Handlers then cannot tell apart two overlapping CreateAlarmAsync calls.
            this.CreateAlarmAsync(_this, entity, spec, null);
        }
        
        /// <remarks/>
        public void CreateAlarmAsync(ManagedObjectReference _this, ManagedObjectReference entity, AlarmSpec spec, object userState) {
            // The delegate is built on the first async call and kept in the field. Later calls
            // reuse the same callback object instead of making a new one each time.
            if ((this.CreateAlarmOperationCompleted == null)) {
                this.CreateAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateAlarmOperationCompleted);
            }
            // InvokeAsync returns without waiting. When the call ends, the base class posts
            // CreateAlarmOperationCompleted through the synchronization context that was current
            // at this call, for example a UI thread, with userState passed back unchanged.
            this.InvokeAsync("CreateAlarm", new object[] {
                        _this,
                        entity,
                        spec}, this.CreateAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback run by the base class after CreateAlarmAsync completes. It forwards the outcome
        /// to CreateAlarmCompleted, the only way event-based callers get the result or the error.
        /// </summary>
        private void OnCreateAlarmOperationCompleted(object arg) {
            // With no subscriber, the returned reference and any error are dropped without notice.
            if ((this.CreateAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, this passes invokeArgs.Results along, so the typed
                // event args can expose the returned ManagedObjectReference next to Error,
                // Cancelled and UserState.
                this.CreateAlarmCompleted(this, new CreateAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] GetAlarm(ManagedObjectReference _this, ManagedObjectReference entity) {
            // Sends a wrapped GetAlarm request with the two references in parameter order, _this
            // first, then entity.
            object[] results = this.Invoke("GetAlarm", new object[] {
                        _this,
                        entity});
            // The whole returnval payload is deserialized as one ManagedObjectReference array and
            // returned as is. No copy or filtering happens here.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAlarm(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            // Starts the same GetAlarm exchange without blocking. The caller keeps the
            // IAsyncResult for EndGetAlarm.
            return this.BeginInvoke("GetAlarm", new object[] {
                        _this,
                        entity}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference[] EndGetAlarm(System.IAsyncResult asyncResult) {
            // EndInvoke waits if needed and rethrows a failed call's exception here, not in
            // BeginGetAlarm.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAlarmAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            // Delegates to the userState overload with null, so completion cannot be matched to a
            // specific call by state.
            this.GetAlarmAsync(_this, entity, null);
        }
        
        /// <remarks/>
        public void GetAlarmAsync(ManagedObjectReference _this, ManagedObjectReference entity, object userState) {
            // Lazy, one-time creation of the completion delegate shared by all GetAlarmAsync calls
            // on this instance.
            if ((this.GetAlarmOperationCompleted == null)) {
                this.GetAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlarmOperationCompleted);
            }
            // Queues the request and returns. Completion arrives later through
            // OnGetAlarmOperationCompleted with the given userState.
            this.InvokeAsync("GetAlarm", new object[] {
                        _this,
                        entity}, this.GetAlarmOperationCompleted, userState);
        }
        
        /// <summary>
        /// Turns the base class's completion data into GetAlarmCompletedEventArgs, keeping the
        /// Results array so handlers can read the returned references.
        /// </summary>
        private void OnGetAlarmOperationCompleted(object arg) {
            // Raising the event only when a handler exists avoids a NullReferenceException on an
            // empty event.
            if ((this.GetAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes this proxy as sender, so one handler can serve several proxy instances.
                this.GetAlarmCompleted(this, new GetAlarmCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public AlarmState[] GetAlarmState(ManagedObjectReference _this, ManagedObjectReference entity) {
            // Same two-argument shape as GetAlarm, but the returnval element is read as an array
            // of AlarmState objects.
            object[] results = this.Invoke("GetAlarmState", new object[] {
                        _this,
                        entity});
            // A response with no returnval entries may deserialize to null rather than an empty
            // array, so callers should allow for both.
            return ((AlarmState[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetAlarmState(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            // Async start of GetAlarmState. The request body is identical to the blocking form
            // because the same method name selects the same metadata.
            return this.BeginInvoke("GetAlarmState", new object[] {
                        _this,
                        entity}, callback, asyncState);
        }
        
        /// <remarks/>
        public AlarmState[] EndGetAlarmState(System.IAsyncResult asyncResult) {
            // Finishes the call started by BeginGetAlarmState and casts its single output to
            // AlarmState[].
            object[] results = this.EndInvoke(asyncResult);
            return ((AlarmState[])(results[0]));
        }
        
        /// <remarks/>
        public void GetAlarmStateAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            // Convenience overload with a null userState.
            this.GetAlarmStateAsync(_this, entity, null);
        }
        
        /// <remarks/>
        public void GetAlarmStateAsync(ManagedObjectReference _this, ManagedObjectReference entity, object userState) {
            // The callback field is filled once, then reused by every later GetAlarmStateAsync
            // call.
            if ((this.GetAlarmStateOperationCompleted == null)) {
                this.GetAlarmStateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAlarmStateOperationCompleted);
            }
            // Event-based start. The outcome surfaces only through GetAlarmStateCompleted.
            this.InvokeAsync("GetAlarmState", new object[] {
                        _this,
                        entity}, this.GetAlarmStateOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the posted InvokeCompletedEventArgs into the public GetAlarmStateCompleted
        /// event.
        /// </summary>
        private void OnGetAlarmStateOperationCompleted(object arg) {
            if ((this.GetAlarmStateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is forwarded so handlers can read the AlarmState array alongside Error
                // and Cancelled.
                this.GetAlarmStateCompleted(this, new GetAlarmStateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Event[] ReadNextEvents(ManagedObjectReference _this, int maxCount) {
            // maxCount is boxed into the array and written as an XML integer. The proxy does no
            // range check, so zero, negative or very large values are sent exactly as given.
            object[] results = this.Invoke("ReadNextEvents", new object[] {
                        _this,
                        maxCount});
            // Returns the batch of events in the response. The number of events is whatever the
            // server returned; no local trimming to maxCount takes place.
            return ((Event[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReadNextEvents(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of ReadNextEvents with the same two arguments in the same order.
            return this.BeginInvoke("ReadNextEvents", new object[] {
                        _this,
                        maxCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public Event[] EndReadNextEvents(System.IAsyncResult asyncResult) {
            // Completes the pending ReadNextEvents call and casts its returnval to Event[].
            object[] results = this.EndInvoke(asyncResult);
            return ((Event[])(results[0]));
        }
        
        /// <remarks/>
        public void ReadNextEventsAsync(ManagedObjectReference _this, int maxCount) {
            // Uses a null userState for the event-based call.
            this.ReadNextEventsAsync(_this, maxCount, null);
        }
        
        /// <remarks/>
        public void ReadNextEventsAsync(ManagedObjectReference _this, int maxCount, object userState) {
            // Creates the ReadNextEvents completion delegate only once per proxy instance.
            if ((this.ReadNextEventsOperationCompleted == null)) {
                this.ReadNextEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadNextEventsOperationCompleted);
            }
            // Sends the request in the background. The Event[] result reaches callers only through
            // ReadNextEventsCompleted.
            this.InvokeAsync("ReadNextEvents", new object[] {
                        _this,
                        maxCount}, this.ReadNextEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion hook for ReadNextEventsAsync that forwards Results, Error, Cancelled and
        /// UserState.
        /// </summary>
        private void OnReadNextEventsOperationCompleted(object arg) {
            if ((this.ReadNextEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ReadNextEventsCompletedEventArgs receives the raw Results array, from which
                // handlers get the event batch.
                this.ReadNextEventsCompleted(this, new ReadNextEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Event[] ReadPreviousEvents(ManagedObjectReference _this, int maxCount) {
            // Same request shape as ReadNextEvents, differing only in the operation name written
            // into the wrapped request element.
            object[] results = this.Invoke("ReadPreviousEvents", new object[] {
                        _this,
                        maxCount});
            // The returned events are cast directly from the first output slot, just as in
            // ReadNextEvents.
            return ((Event[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReadPreviousEvents(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
            // Async start of ReadPreviousEvents. Keep the IAsyncResult for EndReadPreviousEvents.
            return this.BeginInvoke("ReadPreviousEvents", new object[] {
                        _this,
                        maxCount}, callback, asyncState);
        }
        
        /// <remarks/>
        public Event[] EndReadPreviousEvents(System.IAsyncResult asyncResult) {
            // Waits for and unpacks the ReadPreviousEvents response, rethrowing any failure from
            // the call.
            object[] results = this.EndInvoke(asyncResult);
            return ((Event[])(results[0]));
        }
        
        /// <remarks/>
        public void ReadPreviousEventsAsync(ManagedObjectReference _this, int maxCount) {
            // Overload without state, forwarding a null userState.
            this.ReadPreviousEventsAsync(_this, maxCount, null);
        }
        
        /// <remarks/>
        public void ReadPreviousEventsAsync(ManagedObjectReference _this, int maxCount, object userState) {
            // One-time lazy creation of the ReadPreviousEvents completion callback.
            if ((this.ReadPreviousEventsOperationCompleted == null)) {
                this.ReadPreviousEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReadPreviousEventsOperationCompleted);
            }
            // Queues the ReadPreviousEvents request and returns immediately.
            this.InvokeAsync("ReadPreviousEvents", new object[] {
                        _this,
                        maxCount}, this.ReadPreviousEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ReadPreviousEventsCompleted, carrying the Results array, when a handler is
        /// attached.
        /// </summary>
        private void OnReadPreviousEventsOperationCompleted(object arg) {
            if ((this.ReadPreviousEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReadPreviousEventsCompleted(this, new ReadPreviousEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateCollectorForEvents(ManagedObjectReference _this, EventFilterSpec filter) {
            // The filter object is serialized as the second child of the wrapped request. Its
            // contents go out exactly as set, with no validation in this proxy.
            object[] results = this.Invoke("CreateCollectorForEvents", new object[] {
                        _this,
                        filter});
            // The single returned reference is the result of CreateCollectorForEvents; later calls
            // such as ReadNextEvents take a reference as their _this argument.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginCreateCollectorForEvents(ManagedObjectReference _this, EventFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            // Begin form of CreateCollectorForEvents. Its callback fires when the reference is
            // available from EndCreateCollectorForEvents.
            return this.BeginInvoke("CreateCollectorForEvents", new object[] {
                        _this,
                        filter}, callback, asyncState);
        }
        
        /// <remarks/>
        public ManagedObjectReference EndCreateCollectorForEvents(System.IAsyncResult asyncResult) {
            // Completes the call and returns the reference from the first output slot.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <remarks/>
        public void CreateCollectorForEventsAsync(ManagedObjectReference _this, EventFilterSpec filter) {
            // Null userState variant of the event-based call.
            this.CreateCollectorForEventsAsync(_this, filter, null);
        }
        
        /// <remarks/>
        public void CreateCollectorForEventsAsync(ManagedObjectReference _this, EventFilterSpec filter, object userState) {
            // Caches the completion delegate on first use.
            if ((this.CreateCollectorForEventsOperationCompleted == null)) {
                this.CreateCollectorForEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCollectorForEventsOperationCompleted);
            }
            // Starts the request without blocking. The reference arrives in
            // CreateCollectorForEventsCompleted.
            this.InvokeAsync("CreateCollectorForEvents", new object[] {
                        _this,
                        filter}, this.CreateCollectorForEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards completion, including Results, to CreateCollectorForEventsCompleted.
        /// </summary>
        private void OnCreateCollectorForEventsOperationCompleted(object arg) {
            if ((this.CreateCollectorForEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCollectorForEventsCompleted(this, new CreateCollectorForEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogUserEvent(ManagedObjectReference _this, ManagedObjectReference entity, string msg) {
            // No return element is declared for LogUserEvent, so the outputs of Invoke are
            // ignored. The call still blocks until the server answers and throws if it returns a
            // fault.
            this.Invoke("LogUserEvent", new object[] {
                        _this,
                        entity,
                        msg});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginLogUserEvent(ManagedObjectReference _this, ManagedObjectReference entity, string msg, System.AsyncCallback callback, object asyncState) {
            // Async start of LogUserEvent with entity and msg in parameter order.
            return this.BeginInvoke("LogUserEvent", new object[] {
                        _this,
                        entity,
                        msg}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndLogUserEvent(System.IAsyncResult asyncResult) {
            // Called only to end the exchange and surface errors. A caller that skips
            // EndLogUserEvent never sees a failure from the call.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void LogUserEventAsync(ManagedObjectReference _this, ManagedObjectReference entity, string msg) {
            // Starts LogUserEvent with a null userState.
            this.LogUserEventAsync(_this, entity, msg, null);
        }
        
        /// <remarks/>
        public void LogUserEventAsync(ManagedObjectReference _this, ManagedObjectReference entity, string msg, object userState) {
            // Lazily creates the LogUserEvent completion delegate.
            if ((this.LogUserEventOperationCompleted == null)) {
                this.LogUserEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogUserEventOperationCompleted);
            }
            // Event-based start. Success or failure is reported only through
            // LogUserEventCompleted.
            this.InvokeAsync("LogUserEvent", new object[] {
                        _this,
                        entity,
                        msg}, this.LogUserEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Because LogUserEvent returns nothing, the event uses plain AsyncCompletedEventArgs with
        /// no Results.
        /// </summary>
        private void OnLogUserEventOperationCompleted(object arg) {
            // With no subscriber, an error from the async call is dropped silently.
            if ((this.LogUserEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogUserEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Event[] QueryEvents(ManagedObjectReference _this, EventFilterSpec filter) {
            // Sends the filter in one round trip and returns the matching events directly as the
            // response, with no collector reference involved.
            object[] results = this.Invoke("QueryEvents", new object[] {
                        _this,
                        filter});
            // The returnval payload is cast to Event[]. An unexpected type would throw
            // InvalidCastException here.
            return ((Event[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryEvents(ManagedObjectReference _this, EventFilterSpec filter, System.AsyncCallback callback, object asyncState) {
            // Async start of QueryEvents with the same filter serialization.
            return this.BeginInvoke("QueryEvents", new object[] {
                        _this,
                        filter}, callback, asyncState);
        }
        
        /// <remarks/>
        public Event[] EndQueryEvents(System.IAsyncResult asyncResult) {
            // Completes QueryEvents and returns its events, rethrowing any call failure.
            object[] results = this.EndInvoke(asyncResult);
            return ((Event[])(results[0]));
        }
        
        /// <remarks/>
        public void QueryEventsAsync(ManagedObjectReference _this, EventFilterSpec filter) {
            // Null userState overload of QueryEventsAsync.
            this.QueryEventsAsync(_this, filter, null);
        }
        
        /// <remarks/>
        public void QueryEventsAsync(ManagedObjectReference _this, EventFilterSpec filter, object userState) {
            // Caches the QueryEvents completion delegate after the first use.
            if ((this.QueryEventsOperationCompleted == null)) {
                this.QueryEventsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryEventsOperationCompleted);
            }
            // Starts the query in the background. Results arrive through QueryEventsCompleted.
            this.InvokeAsync("QueryEvents", new object[] {
                        _this,
                        filter}, this.QueryEventsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises QueryEventsCompleted with Results so handlers can read the event array.
        /// </summary>
        private void OnQueryEventsOperationCompleted(object arg) {
            if ((this.QueryEventsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryEventsCompleted(this, new QueryEventsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void PostEvent(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo) {
            // eventToPost and taskInfo are serialized in that order after _this. The call has no
            // return value, so only a thrown exception signals failure.
            this.Invoke("PostEvent", new object[] {
                        _this,
                        eventToPost,
                        taskInfo});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginPostEvent(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo, System.AsyncCallback callback, object asyncState) {
            // Non-blocking PostEvent with the same three arguments.
            return this.BeginInvoke("PostEvent", new object[] {
                        _this,
                        eventToPost,
                        taskInfo}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndPostEvent(System.IAsyncResult asyncResult) {
            // Ends PostEvent and rethrows any error. Nothing is returned.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void PostEventAsync(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo) {
            // Starts PostEvent with a null userState.
            this.PostEventAsync(_this, eventToPost, taskInfo, null);
        }
        
        /// <remarks/>
        public void PostEventAsync(ManagedObjectReference _this, Event eventToPost, TaskInfo taskInfo, object userState) {
            // One-time creation of the PostEvent completion delegate.
            if ((this.PostEventOperationCompleted == null)) {
                this.PostEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPostEventOperationCompleted);
            }
            // Queues the PostEvent request. Completion is reported through PostEventCompleted.
            this.InvokeAsync("PostEvent", new object[] {
                        _this,
                        eventToPost,
                        taskInfo}, this.PostEventOperationCompleted, userState);
        }
        
        /// <summary>
        /// Void operation, so the completion args hold only Error, Cancelled and UserState.
        /// </summary>
        private void OnPostEventOperationCompleted(object arg) {
            if ((this.PostEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PostEventCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec) {
            // The HostAutoStartManagerConfig is sent as the single payload after _this. No return
            // value is read.
            this.Invoke("ReconfigureAutostart", new object[] {
                        _this,
                        spec});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginReconfigureAutostart(ManagedObjectReference _this, HostAutoStartManagerConfig spec, System.AsyncCallback callback, object asyncState) {
            // Begin form of ReconfigureAutostart.
            return this.BeginInvoke("ReconfigureAutostart", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndReconfigureAutostart(System.IAsyncResult asyncResult) {
            // Finishes ReconfigureAutostart so any error is raised here.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void ReconfigureAutostartAsync(ManagedObjectReference _this, HostAutoStartManagerConfig spec) {
            // Null userState overload.
            this.ReconfigureAutostartAsync(_this, spec, null);
        }
        
        /// <remarks/>
        public void ReconfigureAutostartAsync(ManagedObjectReference _this, HostAutoStartManagerConfig spec, object userState) {
            // Creates the ReconfigureAutostart callback once and reuses it.
            if ((this.ReconfigureAutostartOperationCompleted == null)) {
                this.ReconfigureAutostartOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureAutostartOperationCompleted);
            }
            // Starts ReconfigureAutostart without blocking.
            this.InvokeAsync("ReconfigureAutostart", new object[] {
                        _this,
                        spec}, this.ReconfigureAutostartOperationCompleted, userState);
        }
        
        /// <summary>
        /// Reports ReconfigureAutostart completion without Results, since the operation returns
        /// nothing.
        /// </summary>
        private void OnReconfigureAutostartOperationCompleted(object arg) {
            if ((this.ReconfigureAutostartCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReconfigureAutostartCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AutoStartPowerOn(ManagedObjectReference _this) {
            // The request carries only _this, a one-element array that still has to match the
            // single-parameter signature.
            this.Invoke("AutoStartPowerOn", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAutoStartPowerOn(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Async start of AutoStartPowerOn with just the target reference.
            return this.BeginInvoke("AutoStartPowerOn", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAutoStartPowerOn(System.IAsyncResult asyncResult) {
            // Ends AutoStartPowerOn and surfaces any failure.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AutoStartPowerOnAsync(ManagedObjectReference _this) {
            // Null userState overload of AutoStartPowerOnAsync.
            this.AutoStartPowerOnAsync(_this, null);
        }
        
        /// <remarks/>
        public void AutoStartPowerOnAsync(ManagedObjectReference _this, object userState) {
            // Lazily creates the AutoStartPowerOn completion delegate.
            if ((this.AutoStartPowerOnOperationCompleted == null)) {
                this.AutoStartPowerOnOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoStartPowerOnOperationCompleted);
            }
            // Queues AutoStartPowerOn. The outcome arrives only through AutoStartPowerOnCompleted.
            this.InvokeAsync("AutoStartPowerOn", new object[] {
                        _this}, this.AutoStartPowerOnOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards AutoStartPowerOn completion as plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnAutoStartPowerOnOperationCompleted(object arg) {
            if ((this.AutoStartPowerOnCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutoStartPowerOnCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AutoStartPowerOff(ManagedObjectReference _this) {
            // Same single-argument shape as AutoStartPowerOn, differing only in the operation
            // name.
            this.Invoke("AutoStartPowerOff", new object[] {
                        _this});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginAutoStartPowerOff(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Begin form of AutoStartPowerOff.
            return this.BeginInvoke("AutoStartPowerOff", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndAutoStartPowerOff(System.IAsyncResult asyncResult) {
            // Ends AutoStartPowerOff and rethrows any error.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void AutoStartPowerOffAsync(ManagedObjectReference _this) {
            // Starts AutoStartPowerOff with a null userState.
            this.AutoStartPowerOffAsync(_this, null);
        }
        
        /// <remarks/>
        public void AutoStartPowerOffAsync(ManagedObjectReference _this, object userState) {
            // One-time creation of the AutoStartPowerOff callback.
            if ((this.AutoStartPowerOffOperationCompleted == null)) {
                this.AutoStartPowerOffOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAutoStartPowerOffOperationCompleted);
            }
            // Sends AutoStartPowerOff in the background.
            this.InvokeAsync("AutoStartPowerOff", new object[] {
                        _this}, this.AutoStartPowerOffOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises AutoStartPowerOffCompleted without Results.
        /// </summary>
        private void OnAutoStartPowerOffOperationCompleted(object arg) {
            if ((this.AutoStartPowerOffCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AutoStartPowerOffCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostBootDeviceInfo QueryBootDevices(ManagedObjectReference _this) {
            // Only _this is sent. The response's returnval is read as a single HostBootDeviceInfo
            // object, not an array.
            object[] results = this.Invoke("QueryBootDevices", new object[] {
                        _this});
            // A missing returnval gives null here, so callers must check before using the boot
            // device info.
            return ((HostBootDeviceInfo)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginQueryBootDevices(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Async start of QueryBootDevices.
            return this.BeginInvoke("QueryBootDevices", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <remarks/>
        public HostBootDeviceInfo EndQueryBootDevices(System.IAsyncResult asyncResult) {
            // Completes QueryBootDevices and casts the single output to HostBootDeviceInfo.
            object[] results = this.EndInvoke(asyncResult);
            return ((HostBootDeviceInfo)(results[0]));
        }
        
        /// <remarks/>
        public void QueryBootDevicesAsync(ManagedObjectReference _this) {
            // Null userState overload.
            this.QueryBootDevicesAsync(_this, null);
        }
        
        /// <remarks/>
        public void QueryBootDevicesAsync(ManagedObjectReference _this, object userState) {
            // Caches the QueryBootDevices completion delegate.
            if ((this.QueryBootDevicesOperationCompleted == null)) {
                this.QueryBootDevicesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryBootDevicesOperationCompleted);
            }
            // Starts QueryBootDevices without blocking. The info arrives through
            // QueryBootDevicesCompleted.
            this.InvokeAsync("QueryBootDevices", new object[] {
                        _this}, this.QueryBootDevicesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes Results on so QueryBootDevicesCompletedEventArgs can expose the returned info.
        /// </summary>
        private void OnQueryBootDevicesOperationCompleted(object arg) {
            if ((this.QueryBootDevicesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryBootDevicesCompleted(this, new QueryBootDevicesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateBootDevice(ManagedObjectReference _this, string key) {
            // The key string is sent as given after _this, with no local check of its value.
            this.Invoke("UpdateBootDevice", new object[] {
                        _this,
                        key});
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginUpdateBootDevice(ManagedObjectReference _this, string key, System.AsyncCallback callback, object asyncState) {
            // Begin form of UpdateBootDevice.
            return this.BeginInvoke("UpdateBootDevice", new object[] {
                        _this,
                        key}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndUpdateBootDevice(System.IAsyncResult asyncResult) {
            // Ends UpdateBootDevice. Nothing is returned, but failures are rethrown.
            this.EndInvoke(asyncResult);
        }
        
        /// <remarks/>
        public void UpdateBootDeviceAsync(ManagedObjectReference _this, string key) {
            // Starts UpdateBootDevice with a null userState.
            this.UpdateBootDeviceAsync(_this, key, null);
        }
        
        /// <remarks/>
        public void UpdateBootDeviceAsync(ManagedObjectReference _this, string key, object userState) {
            // Creates the UpdateBootDevice callback on first use.
            if ((this.UpdateBootDeviceOperationCompleted == null)) {
                this.UpdateBootDeviceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateBootDeviceOperationCompleted);
            }
            // Queues UpdateBootDevice. Completion is reported through UpdateBootDeviceCompleted.
            this.InvokeAsync("UpdateBootDevice", new object[] {
                        _this,
                        key}, this.UpdateBootDeviceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion hook in this set. Like the other void operations, it raises the event
        /// with Error, Cancelled and UserState only.
        /// </summary>
        private void OnUpdateBootDeviceOperationCompleted(object arg) {
            if ((this.UpdateBootDeviceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateBootDeviceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
    
#pragma warning restore 1591
}
