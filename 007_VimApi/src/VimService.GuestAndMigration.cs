/*
 * Wraps fourteen SOAP operations that each act on a managed object reference passed as _this,
 * exposing them as members of the partial VimService client proxy. Each operation can be called
 * three ways: a blocking method through Invoke, a Begin/End pair through BeginInvoke and
 * EndInvoke, and a pair of Async overloads that lazily create a per-operation SendOrPostCallback
 * field and raise a matching Completed event. All three paths pass the same operation name string
 * and the same ordered argument array, so the blocking method's signature and attributes fix the
 * request format for every path. Operations whose names end in _Task return the reference read
 * from the response, and the others return nothing.
 */
namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Document/literal wrapped style: the request body is one element named after the
        /// operation in the urn:vim25 namespace, holding one child per parameter in declaration
        /// order. BeginInvoke and InvokeAsync find this same metadata by the operation name string,
        /// so the string passed to them must match this method's name exactly or the call fails
        /// before anything is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference SuspendVM_Task(ManagedObjectReference _this) {
            // Invoke serializes _this, posts the request and blocks until the response is parsed.
            // A SOAP fault from the server surfaces here as a SoapException rather than as a
            // return value.
            object[] results = this.Invoke("SuspendVM_Task", new object[] {
                        _this});
            // results holds the response values in order, and the element named returnval lands in
            // slot 0. If that element is missing, the slot is null and the cast passes null
            // through to the caller.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Returns at once with an IAsyncResult. asyncState comes back unchanged as its AsyncState,
        /// and callback, when not null, runs once the response has arrived.
        /// </summary>
        public System.IAsyncResult BeginSuspendVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SuspendVM_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Takes the IAsyncResult returned by BeginSuspendVM_Task on this same proxy. EndInvoke
        /// waits if the call is still running and rethrows any fault or transport error here, so
        /// failures on the Begin path show up only when End is called.
        /// </summary>
        public ManagedObjectReference EndSuspendVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Forwards a null userState, so a handler cannot tell apart two completions started
        /// through this overload by their UserState.
        /// </summary>
        public void SuspendVM_TaskAsync(ManagedObjectReference _this) {
            this.SuspendVM_TaskAsync(_this, null);
        }
        
        public void SuspendVM_TaskAsync(ManagedObjectReference _this, object userState) {
            // Builds the callback delegate on first use and caches it in the field, so later calls
            // reuse the same delegate. InvokeAsync posts this delegate when the call finishes.
            if ((this.SuspendVM_TaskOperationCompleted == null)) {
                this.SuspendVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSuspendVM_TaskOperationCompleted);
            }
            // InvokeAsync returns without waiting. Completion is posted through the callback to
            // the synchronization context that was current when this call began, so under a UI
            // context the handler runs on that thread.
            this.InvokeAsync("SuspendVM_Task", new object[] {
                        _this}, this.SuspendVM_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the finished call as InvokeCompletedEventArgs and re-raises it as
        /// SuspendVM_TaskCompleted, copying the raw Results array, Error, Cancelled and UserState
        /// into the typed event args.
        /// </summary>
        private void OnSuspendVM_TaskOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, Error included, so a failure from
            // SuspendVM_TaskAsync goes unnoticed unless a handler is attached before the call
            // completes.
            if ((this.SuspendVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SuspendVM_TaskCompleted(this, new SuspendVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Carries no returnval attribute and returns void, so the response gives the caller no
        /// value. The only outcomes are a normal return or an exception thrown from Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetVM(ManagedObjectReference _this) {
            // The array Invoke returns is ignored here. Success means only that no exception was
            // thrown.
            this.Invoke("ResetVM", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Sends the same single-argument request as ResetVM, but asynchronously. The operation
        /// name string must stay identical to the blocking method's name, because the request
        /// layout is looked up by that name.
        /// </summary>
        public System.IAsyncResult BeginResetVM(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetVM", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Called for its side effect alone: EndInvoke rethrows any failure of the call started by
        /// BeginResetVM, so skipping End hides errors and leaves them unobserved.
        /// </summary>
        public void EndResetVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ResetVMAsync(ManagedObjectReference _this) {
            this.ResetVMAsync(_this, null);
        }
        
        public void ResetVMAsync(ManagedObjectReference _this, object userState) {
            // Each operation caches its own callback field. ResetVM completions therefore never
            // reach the ResetVM_Task handler, even though both requests carry the same single
            // argument.
            if ((this.ResetVMOperationCompleted == null)) {
                this.ResetVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetVMOperationCompleted);
            }
            this.InvokeAsync("ResetVM", new object[] {
                        _this}, this.ResetVMOperationCompleted, userState);
        }
        
        private void OnResetVMOperationCompleted(object arg) {
            if ((this.ResetVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no result to carry, the plain AsyncCompletedEventArgs is used. A handler
                // learns of success only from Error being null and Cancelled being false.
                this.ResetVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Differs from ResetVM only in the operation name and in reading the returnval element.
        /// Choosing between the two decides whether the caller gets a reference back from the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ResetVM_Task(ManagedObjectReference _this) {
            object[] results = this.Invoke("ResetVM_Task", new object[] {
                        _this});
            // Slot 0 is the only value read. Any further response values would be ignored by this
            // cast.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginResetVM_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetVM_Task", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginResetVM_Task. A failed call throws here instead of returning, so the
        /// cast runs only on a successful response.
        /// </summary>
        public ManagedObjectReference EndResetVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void ResetVM_TaskAsync(ManagedObjectReference _this) {
            this.ResetVM_TaskAsync(_this, null);
        }
        
        /// <summary>
        /// Passes the same one-element array as the blocking ResetVM_Task, keeping the request
        /// identical across the three calling paths.
        /// </summary>
        public void ResetVM_TaskAsync(ManagedObjectReference _this, object userState) {
            if ((this.ResetVM_TaskOperationCompleted == null)) {
                this.ResetVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetVM_TaskOperationCompleted);
            }
            this.InvokeAsync("ResetVM_Task", new object[] {
                        _this}, this.ResetVM_TaskOperationCompleted, userState);
        }
        
        private void OnResetVM_TaskOperationCompleted(object arg) {
            if ((this.ResetVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // ResetVM_TaskCompletedEventArgs receives the whole Results array, not just slot
                // 0, so any unpacking of the returned reference happens inside that args type.
                this.ResetVM_TaskCompleted(this, new ResetVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// ShutdownGuest, RebootGuest and StandbyGuest below share one shape: a single _this
        /// argument, no return value, and AsyncCompletedEventArgs on completion. They differ only
        /// in the operation name string, which must stay the same across all entry points of each.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ShutdownGuest(ManagedObjectReference _this) {
            // A normal return means the server answered without a fault. Nothing else about the
            // outcome comes back.
            this.Invoke("ShutdownGuest", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginShutdownGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ShutdownGuest", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndShutdownGuest(System.IAsyncResult asyncResult) {
            // Rethrows whatever went wrong in the call started by BeginShutdownGuest.
            this.EndInvoke(asyncResult);
        }
        
        public void ShutdownGuestAsync(ManagedObjectReference _this) {
            this.ShutdownGuestAsync(_this, null);
        }
        
        public void ShutdownGuestAsync(ManagedObjectReference _this, object userState) {
            if ((this.ShutdownGuestOperationCompleted == null)) {
                // Created lazily, so a proxy that never uses the event-based path for this
                // operation never allocates the delegate.
                this.ShutdownGuestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnShutdownGuestOperationCompleted);
            }
            this.InvokeAsync("ShutdownGuest", new object[] {
                        _this}, this.ShutdownGuestOperationCompleted, userState);
        }
        
        private void OnShutdownGuestOperationCompleted(object arg) {
            if ((this.ShutdownGuestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only Error, Cancelled and UserState are forwarded, since there is no result.
                this.ShutdownGuestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RebootGuest(ManagedObjectReference _this) {
            // Same request shape as ShutdownGuest, under a different operation name.
            this.Invoke("RebootGuest", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginRebootGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RebootGuest", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndRebootGuest(System.IAsyncResult asyncResult) {
            // EndInvoke must be called once per BeginRebootGuest result for its error to surface.
            this.EndInvoke(asyncResult);
        }
        
        public void RebootGuestAsync(ManagedObjectReference _this) {
            this.RebootGuestAsync(_this, null);
        }
        
        public void RebootGuestAsync(ManagedObjectReference _this, object userState) {
            if ((this.RebootGuestOperationCompleted == null)) {
                this.RebootGuestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRebootGuestOperationCompleted);
            }
            // userState travels with the call and returns as UserState in the event args, which
            // lets a handler match completions to the calls that caused them.
            this.InvokeAsync("RebootGuest", new object[] {
                        _this}, this.RebootGuestOperationCompleted, userState);
        }
        
        private void OnRebootGuestOperationCompleted(object arg) {
            if ((this.RebootGuestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Skipped entirely when no handler is attached, in which case any Error is lost.
                this.RebootGuestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void StandbyGuest(ManagedObjectReference _this) {
            // The third operation of this single-argument, void shape.
            this.Invoke("StandbyGuest", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginStandbyGuest(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("StandbyGuest", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndStandbyGuest(System.IAsyncResult asyncResult) {
            // Surfaces the outcome of BeginStandbyGuest. It returns normally only when the call
            // succeeded.
            this.EndInvoke(asyncResult);
        }
        
        public void StandbyGuestAsync(ManagedObjectReference _this) {
            this.StandbyGuestAsync(_this, null);
        }
        
        public void StandbyGuestAsync(ManagedObjectReference _this, object userState) {
            if ((this.StandbyGuestOperationCompleted == null)) {
                this.StandbyGuestOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStandbyGuestOperationCompleted);
            }
            // The array holds only _this, matching the blocking StandbyGuest signature position
            // for position.
            this.InvokeAsync("StandbyGuest", new object[] {
                        _this}, this.StandbyGuestOperationCompleted, userState);
        }
        
        private void OnStandbyGuestOperationCompleted(object arg) {
            if ((this.StandbyGuestCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AsyncCompletedEventArgs again, because StandbyGuest yields no value.
                this.StandbyGuestCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends three children in this order: _this, questionId, answerChoice. The wrapped
        /// serializer maps array positions to the blocking method's parameters by position.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void AnswerVM(ManagedObjectReference _this, string questionId, string answerChoice) {
            // The array order must match the parameter list. Swapping questionId and answerChoice
            // here would send each string under the other's element name, and no type check would
            // catch it because both are strings.
            this.Invoke("AnswerVM", new object[] {
                        _this,
                        questionId,
                        answerChoice});
        }
        
        public System.IAsyncResult BeginAnswerVM(ManagedObjectReference _this, string questionId, string answerChoice, System.AsyncCallback callback, object asyncState) {
            // Keeps the same three-element order as AnswerVM. The Begin path relies on the
            // blocking method's metadata for element names.
            return this.BeginInvoke("AnswerVM", new object[] {
                        _this,
                        questionId,
                        answerChoice}, callback, asyncState);
        }
        
        public void EndAnswerVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void AnswerVMAsync(ManagedObjectReference _this, string questionId, string answerChoice) {
            // Forwards all three request values unchanged and adds a null userState.
            this.AnswerVMAsync(_this, questionId, answerChoice, null);
        }
        
        public void AnswerVMAsync(ManagedObjectReference _this, string questionId, string answerChoice, object userState) {
            if ((this.AnswerVMOperationCompleted == null)) {
                this.AnswerVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnswerVMOperationCompleted);
            }
            // The same three values in the same order, with the cached callback and userState
            // added after the array rather than inside it.
            this.InvokeAsync("AnswerVM", new object[] {
                        _this,
                        questionId,
                        answerChoice}, this.AnswerVMOperationCompleted, userState);
        }
        
        private void OnAnswerVMOperationCompleted(object arg) {
            if ((this.AnswerVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only completion, since the operation returns nothing.
                this.AnswerVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The spec parameter is serialized as the spec child element. The declared type
        /// CustomizationSpec decides how the object is written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CustomizeVM(ManagedObjectReference _this, CustomizationSpec spec) {
            // Returns nothing, so errors in the spec show only as an exception from Invoke.
            this.Invoke("CustomizeVM", new object[] {
                        _this,
                        spec});
        }
        
        public System.IAsyncResult BeginCustomizeVM(ManagedObjectReference _this, CustomizationSpec spec, System.AsyncCallback callback, object asyncState) {
            // Two-element array: _this first, spec second, as in CustomizeVM.
            return this.BeginInvoke("CustomizeVM", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public void EndCustomizeVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CustomizeVMAsync(ManagedObjectReference _this, CustomizationSpec spec) {
            // Forwards both values and a null userState.
            this.CustomizeVMAsync(_this, spec, null);
        }
        
        public void CustomizeVMAsync(ManagedObjectReference _this, CustomizationSpec spec, object userState) {
            if ((this.CustomizeVMOperationCompleted == null)) {
                this.CustomizeVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomizeVMOperationCompleted);
            }
            // Uses the CustomizeVM callback field, kept separate from the CustomizeVM_Task field
            // below.
            this.InvokeAsync("CustomizeVM", new object[] {
                        _this,
                        spec}, this.CustomizeVMOperationCompleted, userState);
        }
        
        private void OnCustomizeVMOperationCompleted(object arg) {
            if ((this.CustomizeVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion args, with no result slot.
                this.CustomizeVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same two parameters as CustomizeVM, but the response's returnval is read and returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec) {
            // The blocking call waits only until the server answers this request. What the
            // returned reference denotes is up to the caller.
            object[] results = this.Invoke("CustomizeVM_Task", new object[] {
                        _this,
                        spec});
            // Null if the response carried no returnval element.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCustomizeVM_Task(ManagedObjectReference _this, CustomizationSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CustomizeVM_Task", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public ManagedObjectReference EndCustomizeVM_Task(System.IAsyncResult asyncResult) {
            // Throws on failure before the cast is reached.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CustomizeVM_TaskAsync(ManagedObjectReference _this, CustomizationSpec spec) {
            this.CustomizeVM_TaskAsync(_this, spec, null);
        }
        
        public void CustomizeVM_TaskAsync(ManagedObjectReference _this, CustomizationSpec spec, object userState) {
            // A separate cached callback keeps CustomizeVM_Task completions apart from CustomizeVM
            // ones.
            if ((this.CustomizeVM_TaskOperationCompleted == null)) {
                this.CustomizeVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomizeVM_TaskOperationCompleted);
            }
            this.InvokeAsync("CustomizeVM_Task", new object[] {
                        _this,
                        spec}, this.CustomizeVM_TaskOperationCompleted, userState);
        }
        
        private void OnCustomizeVM_TaskOperationCompleted(object arg) {
            if ((this.CustomizeVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CustomizeVM_TaskCompletedEventArgs receives the raw Results array along with the
                // error and cancel state.
                this.CustomizeVM_TaskCompleted(this, new CustomizeVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same arguments as CustomizeVM, under its own operation name, and it returns nothing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec) {
            // The only signal this call gives is whether Invoke throws. A normal return means the
            // server sent no fault for this spec.
            this.Invoke("CheckCustomizationSpec", new object[] {
                        _this,
                        spec});
        }
        
        public System.IAsyncResult BeginCheckCustomizationSpec(ManagedObjectReference _this, CustomizationSpec spec, System.AsyncCallback callback, object asyncState) {
            // Asynchronous form of the same two-argument request.
            return this.BeginInvoke("CheckCustomizationSpec", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public void EndCheckCustomizationSpec(System.IAsyncResult asyncResult) {
            // Rethrows the fault that the blocking form would have thrown directly.
            this.EndInvoke(asyncResult);
        }
        
        public void CheckCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpec spec) {
            this.CheckCustomizationSpecAsync(_this, spec, null);
        }
        
        public void CheckCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpec spec, object userState) {
            if ((this.CheckCustomizationSpecOperationCompleted == null)) {
                this.CheckCustomizationSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCustomizationSpecOperationCompleted);
            }
            // Posts completion through its own cached callback to the captured context.
            this.InvokeAsync("CheckCustomizationSpec", new object[] {
                        _this,
                        spec}, this.CheckCustomizationSpecOperationCompleted, userState);
        }
        
        private void OnCheckCustomizationSpecOperationCompleted(object arg) {
            if ((this.CheckCustomizationSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers should check Error, because a failing check arrives there rather than
                // as an exception.
                this.CheckCustomizationSpecCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// stateSpecified is marked XmlIgnore and follows the xSpecified naming rule, so it is
        /// never sent itself. Instead it decides whether state is written: with false, no state
        /// element is sent whatever state holds, and with true, state is sent. priority has no such
        /// flag, so it is always sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MigrateVM(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified) {
            // The array is _this, pool, host, priority, state, stateSpecified, mirroring the
            // signature. stateSpecified must stay in the slot matching its parameter, or the
            // serializer would pair it with the wrong member.
            this.Invoke("MigrateVM", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified});
        }
        
        public System.IAsyncResult BeginMigrateVM(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, bool stateSpecified, System.AsyncCallback callback, object asyncState) {
            // This overload's stateSpecified has no XmlIgnore, but the request layout comes from
            // the MigrateVM metadata found by name. The flag therefore still only controls whether
            // state is sent.
            return this.BeginInvoke("MigrateVM", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified}, callback, asyncState);
        }
        
        public void EndMigrateVM(System.IAsyncResult asyncResult) {
            // Completes BeginMigrateVM and rethrows any failure.
            this.EndInvoke(asyncResult);
        }
        
        public void MigrateVMAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, bool stateSpecified) {
            // Forwards all six request values in order and adds a null userState.
            this.MigrateVMAsync(_this, pool, host, priority, state, stateSpecified, null);
        }
        
        public void MigrateVMAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, bool stateSpecified, object userState) {
            if ((this.MigrateVMOperationCompleted == null)) {
                this.MigrateVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMigrateVMOperationCompleted);
            }
            // The six values are passed in the same order as in the blocking call. Reordering pool
            // and host here would swap them on the wire, since both are ManagedObjectReference.
            this.InvokeAsync("MigrateVM", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified}, this.MigrateVMOperationCompleted, userState);
        }
        
        private void OnMigrateVMOperationCompleted(object arg) {
            if ((this.MigrateVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // MigrateVM returns nothing, so only completion state is reported.
                this.MigrateVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same parameters as MigrateVM, including the stateSpecified rule for state, and
        /// additionally returns the reference read from returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified) {
            // Example: passing stateSpecified as false sends _this, pool, host and priority only,
            // and the server's returnval comes back in slot 0.
            object[] results = this.Invoke("MigrateVM_Task", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified});
            // Null when the response lacks returnval.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginMigrateVM_Task(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, bool stateSpecified, System.AsyncCallback callback, object asyncState) {
            // Same six-value array as MigrateVM_Task, resolved through that method's metadata.
            return this.BeginInvoke("MigrateVM_Task", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified}, callback, asyncState);
        }
        
        public ManagedObjectReference EndMigrateVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Reached only if EndInvoke did not throw.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void MigrateVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, bool stateSpecified) {
            // Forwards every request value and adds a null userState.
            this.MigrateVM_TaskAsync(_this, pool, host, priority, state, stateSpecified, null);
        }
        
        public void MigrateVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, VirtualMachineMovePriority priority, VirtualMachinePowerState state, bool stateSpecified, object userState) {
            if ((this.MigrateVM_TaskOperationCompleted == null)) {
                this.MigrateVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMigrateVM_TaskOperationCompleted);
            }
            // Uses the MigrateVM_Task callback field, separate from the MigrateVM one.
            this.InvokeAsync("MigrateVM_Task", new object[] {
                        _this,
                        pool,
                        host,
                        priority,
                        state,
                        stateSpecified}, this.MigrateVM_TaskOperationCompleted, userState);
        }
        
        private void OnMigrateVM_TaskOperationCompleted(object arg) {
            if ((this.MigrateVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the full Results array to MigrateVM_TaskCompletedEventArgs.
                this.MigrateVM_TaskCompleted(this, new MigrateVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends _this and a VirtualMachineRelocateSpec as the spec element, with no return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RelocateVM(ManagedObjectReference _this, VirtualMachineRelocateSpec spec) {
            // Any outcome other than a normal return comes back as an exception from Invoke.
            this.Invoke("RelocateVM", new object[] {
                        _this,
                        spec});
        }
        
        public System.IAsyncResult BeginRelocateVM(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, System.AsyncCallback callback, object asyncState) {
            // The Begin form of the same two-argument request.
            return this.BeginInvoke("RelocateVM", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public void EndRelocateVM(System.IAsyncResult asyncResult) {
            // Rethrows failures from BeginRelocateVM.
            this.EndInvoke(asyncResult);
        }
        
        public void RelocateVMAsync(ManagedObjectReference _this, VirtualMachineRelocateSpec spec) {
            // Forwards with a null userState.
            this.RelocateVMAsync(_this, spec, null);
        }
        
        public void RelocateVMAsync(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, object userState) {
            if ((this.RelocateVMOperationCompleted == null)) {
                this.RelocateVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRelocateVMOperationCompleted);
            }
            // Posts completion through the RelocateVM callback field.
            this.InvokeAsync("RelocateVM", new object[] {
                        _this,
                        spec}, this.RelocateVMOperationCompleted, userState);
        }
        
        private void OnRelocateVMOperationCompleted(object arg) {
            if ((this.RelocateVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Reports only completion state, since RelocateVM returns nothing.
                this.RelocateVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same parameters as RelocateVM, but returns the reference from returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec) {
            // Blocks until the response is parsed. A fault throws before anything is returned.
            object[] results = this.Invoke("RelocateVM_Task", new object[] {
                        _this,
                        spec});
            // The returned reference is slot 0 of the parsed response, or null if it was absent.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginRelocateVM_Task(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RelocateVM_Task", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        public ManagedObjectReference EndRelocateVM_Task(System.IAsyncResult asyncResult) {
            // Throws on failure, otherwise casts slot 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void RelocateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineRelocateSpec spec) {
            this.RelocateVM_TaskAsync(_this, spec, null);
        }
        
        public void RelocateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineRelocateSpec spec, object userState) {
            // Separate cached callback from RelocateVM, so the two events never cross.
            if ((this.RelocateVM_TaskOperationCompleted == null)) {
                this.RelocateVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRelocateVM_TaskOperationCompleted);
            }
            this.InvokeAsync("RelocateVM_Task", new object[] {
                        _this,
                        spec}, this.RelocateVM_TaskOperationCompleted, userState);
        }
        
        private void OnRelocateVM_TaskOperationCompleted(object arg) {
            if ((this.RelocateVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // RelocateVM_TaskCompletedEventArgs receives the whole Results array. With no
                // subscriber attached, the result and any error are discarded.
                this.RelocateVM_TaskCompleted(this, new RelocateVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
