/*
 * Sends SOAP requests in the urn:vim25 namespace for scheduled-task, inventory-view, list-view,
 * container-view and snapshot-revert operations, each taking a _this reference as its first
 * parameter. Every operation comes in up to three calling styles that share one wire description:
 * a blocking method whose SoapDocumentMethod attribute defines the message, a Begin/End pair built
 * on IAsyncResult, and an event-based Async method that reports through a Completed event. All
 * styles name the operation by the same string, and the base SoapHttpClientProtocol uses it to
 * find the attributed method, so each argument array must follow that method's parameter order.
 * For the event style, a per-operation SendOrPostCallback field is created on first use and then
 * reused. A private handler turns the library's InvokeCompletedEventArgs into the event's own
 * arguments.
 */
namespace VimApi {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Document/literal with wrapped parameters: the request body is one RunScheduledTask
        /// element in urn:vim25 holding a _this child, and the response is read in the same
        /// namespace. The Begin and Async variants below carry no attribute; they reuse this
        /// description by passing the same operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RunScheduledTask(ManagedObjectReference _this) {
            // Invoke blocks until the response arrives or the client's Timeout elapses. A SOAP
            // fault from the server surfaces here as a SoapException, and because the method
            // returns void, whatever Invoke returns is ignored.
            this.Invoke("RunScheduledTask", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Starts the same request without blocking. If a callback is given, it runs when the call
        /// finishes, and asyncState comes back through the returned IAsyncResult's AsyncState.
        /// </summary>
        public System.IAsyncResult BeginRunScheduledTask(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RunScheduledTask", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Needs the IAsyncResult from BeginRunScheduledTask. It waits if the call is still running
        /// and rethrows any fault, so a caller that never calls it never sees a failure.
        /// </summary>
        public void EndRunScheduledTask(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null userState, so handlers of RunScheduledTaskCompleted see UserState
        /// as null.
        /// </summary>
        public void RunScheduledTaskAsync(ManagedObjectReference _this) {
            this.RunScheduledTaskAsync(_this, null);
        }
        
        /// <summary>
        /// Returns at once and later raises RunScheduledTaskCompleted through the synchronization
        /// context that InvokeAsync captures, such as a UI thread.
        /// </summary>
        public void RunScheduledTaskAsync(ManagedObjectReference _this, object userState) {
            // The delegate is built on the first event-based call and reused by every later call
            // on this instance, so repeated calls allocate no new delegate.
            if ((this.RunScheduledTaskOperationCompleted == null)) {
                this.RunScheduledTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRunScheduledTaskOperationCompleted);
            }
            // userState comes back in the completion arguments and is also the key that
            // CancelAsync takes to cancel this particular pending call.
            this.InvokeAsync("RunScheduledTask", new object[] {
                        _this}, this.RunScheduledTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous call finishes; arg is the InvokeCompletedEventArgs that the
        /// base class passes to the callback.
        /// </summary>
        private void OnRunScheduledTaskOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, Error included, so a handler must be
            // attached before RunScheduledTaskAsync is called if failures are to be noticed.
            if ((this.RunScheduledTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The operation returns nothing, so plain AsyncCompletedEventArgs carry only the
                // error, the cancelled flag and the userState; invokeArgs.Results is not passed
                // on.
                this.RunScheduledTaskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The returnval element in the response holds the created reference and becomes results[0]
        /// below. The request wraps _this, entity and spec in that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec) {
            // The array order must match this method's parameter order, because serialization
            // pairs the values with parameters by position; putting spec before entity would
            // mis-serialize or fail.
            object[] results = this.Invoke("CreateScheduledTask", new object[] {
                        _this,
                        entity,
                        spec});
            // The single return value sits at index 0. Casting a null entry gives null instead of
            // throwing, so callers may receive null.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Sends the three arguments in the same order as the blocking call. The returned
        /// IAsyncResult is the only handle for later collecting the new reference.
        /// </summary>
        public System.IAsyncResult BeginCreateScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateScheduledTask", new object[] {
                        _this,
                        entity,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke deserializes the response with the CreateScheduledTask description, so the
        /// element at index 0 has the blocking method's return type.
        /// </summary>
        public ManagedObjectReference EndCreateScheduledTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec) {
            this.CreateScheduledTaskAsync(_this, entity, spec, null);
        }
        
        /// <summary>
        /// Like the other operations, the callback field stays null until the first event-based
        /// CreateScheduledTask call fills it.
        /// </summary>
        public void CreateScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference entity, ScheduledTaskSpec spec, object userState) {
            if ((this.CreateScheduledTaskOperationCompleted == null)) {
                this.CreateScheduledTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateScheduledTaskOperationCompleted);
            }
            // Uses the same argument order as the blocking method. The created reference does not
            // come back from this call but arrives later through CreateScheduledTaskCompleted.
            this.InvokeAsync("CreateScheduledTask", new object[] {
                        _this,
                        entity,
                        spec}, this.CreateScheduledTaskOperationCompleted, userState);
        }
        
        private void OnCreateScheduledTaskOperationCompleted(object arg) {
            if ((this.CreateScheduledTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments receive the whole Results array along with Error. The error
                // is forwarded instead of thrown here, so a handler should check it before using
                // the result.
                this.CreateScheduledTaskCompleted(this, new CreateScheduledTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The result is an array: returnval may appear repeatedly in the response, and all of its
        /// occurrences are collected into results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] RetrieveEntityScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity) {
            // Sends _this and one entity reference. Unlike the folder operations further down,
            // entity here is a single object, not an array.
            object[] results = this.Invoke("RetrieveEntityScheduledTask", new object[] {
                        _this,
                        entity});
            // A null entry casts to null, so code that iterates the returned array needs a null
            // check first.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <summary>
        /// Non-blocking start of the same request. The array of references is only obtained by
        /// passing the returned IAsyncResult to EndRetrieveEntityScheduledTask.
        /// </summary>
        public System.IAsyncResult BeginRetrieveEntityScheduledTask(ManagedObjectReference _this, ManagedObjectReference entity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveEntityScheduledTask", new object[] {
                        _this,
                        entity}, callback, asyncState);
        }
        
        /// <summary>
        /// If called before the response is in, this waits for it, then returns the same array
        /// shape as the blocking call.
        /// </summary>
        public ManagedObjectReference[] EndRetrieveEntityScheduledTask(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        public void RetrieveEntityScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference entity) {
            this.RetrieveEntityScheduledTaskAsync(_this, entity, null);
        }
        
        /// <summary>
        /// Event-based variant; the array is delivered through
        /// RetrieveEntityScheduledTaskCompleted, not returned.
        /// </summary>
        public void RetrieveEntityScheduledTaskAsync(ManagedObjectReference _this, ManagedObjectReference entity, object userState) {
            if ((this.RetrieveEntityScheduledTaskOperationCompleted == null)) {
                this.RetrieveEntityScheduledTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveEntityScheduledTaskOperationCompleted);
            }
            this.InvokeAsync("RetrieveEntityScheduledTask", new object[] {
                        _this,
                        entity}, this.RetrieveEntityScheduledTaskOperationCompleted, userState);
        }
        
        private void OnRetrieveEntityScheduledTaskOperationCompleted(object arg) {
            if ((this.RetrieveEntityScheduledTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passing invokeArgs.Results gives the typed arguments the deserialized array,
                // together with the error, the cancellation flag and the state.
                this.RetrieveEntityScheduledTaskCompleted(this, new RetrieveEntityScheduledTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The XmlElement attribute on the entity array flattens it: each item is written as its
        /// own entity element directly inside the request wrapper, with no enclosing array element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] OpenInventoryViewFolder(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("entity")] ManagedObjectReference[] entity) {
            // An empty or null entity array adds no entity elements, so the request then carries
            // _this alone.
            object[] results = this.Invoke("OpenInventoryViewFolder", new object[] {
                        _this,
                        entity});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <summary>
        /// entity has no XML attribute here, yet it is still flattened, because serialization
        /// follows the attributes of the blocking method with the same operation name.
        /// </summary>
        public System.IAsyncResult BeginOpenInventoryViewFolder(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OpenInventoryViewFolder", new object[] {
                        _this,
                        entity}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the flattened returnval elements as one array, the same as
        /// OpenInventoryViewFolder does.
        /// </summary>
        public ManagedObjectReference[] EndOpenInventoryViewFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        public void OpenInventoryViewFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            this.OpenInventoryViewFolderAsync(_this, entity, null);
        }
        
        public void OpenInventoryViewFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] entity, object userState) {
            if ((this.OpenInventoryViewFolderOperationCompleted == null)) {
                this.OpenInventoryViewFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOpenInventoryViewFolderOperationCompleted);
            }
            // The result reaches OpenInventoryViewFolderCompleted, not the caller; userState tells
            // concurrent calls apart in the handler.
            this.InvokeAsync("OpenInventoryViewFolder", new object[] {
                        _this,
                        entity}, this.OpenInventoryViewFolderOperationCompleted, userState);
        }
        
        private void OnOpenInventoryViewFolderOperationCompleted(object arg) {
            if ((this.OpenInventoryViewFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are copied across unchanged, so a cancelled call still
                // raises the event and reports Cancelled as true.
                this.OpenInventoryViewFolderCompleted(this, new OpenInventoryViewFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The message has the same shape as OpenInventoryViewFolder; only the operation name
        /// differs, so code copied between the two must have its name string changed as well.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] CloseInventoryViewFolder(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("entity")] ManagedObjectReference[] entity) {
            // The literal operation name must equal this method's name, or the base class cannot
            // find the method description it serializes against.
            object[] results = this.Invoke("CloseInventoryViewFolder", new object[] {
                        _this,
                        entity});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <summary>
        /// Starts the close request; callback and asyncState behave as in the other Begin methods.
        /// </summary>
        public System.IAsyncResult BeginCloseInventoryViewFolder(ManagedObjectReference _this, ManagedObjectReference[] entity, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloseInventoryViewFolder", new object[] {
                        _this,
                        entity}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the array of references; passing an IAsyncResult from a different Begin method
        /// does not belong here.
        /// </summary>
        public ManagedObjectReference[] EndCloseInventoryViewFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        public void CloseInventoryViewFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] entity) {
            this.CloseInventoryViewFolderAsync(_this, entity, null);
        }
        
        public void CloseInventoryViewFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] entity, object userState) {
            // Each operation has its own callback field; sharing one with OpenInventoryViewFolder
            // would send completions to the wrong handler and event.
            if ((this.CloseInventoryViewFolderOperationCompleted == null)) {
                this.CloseInventoryViewFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloseInventoryViewFolderOperationCompleted);
            }
            this.InvokeAsync("CloseInventoryViewFolder", new object[] {
                        _this,
                        entity}, this.CloseInventoryViewFolderOperationCompleted, userState);
        }
        
        private void OnCloseInventoryViewFolderOperationCompleted(object arg) {
            if ((this.CloseInventoryViewFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results are wrapped in CloseInventoryViewFolderCompletedEventArgs, which is
                // distinct from the open operation's arguments type.
                this.CloseInventoryViewFolderCompleted(this, new CloseInventoryViewFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two flattened arrays: every add item becomes an add element and then every remove item a
        /// remove element, in that order inside the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ModifyListView(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("add")] ManagedObjectReference[] add, [System.Xml.Serialization.XmlElementAttribute("remove")] ManagedObjectReference[] remove) {
            // Either array may be empty or null; no elements are written for that one while the
            // other is still sent.
            object[] results = this.Invoke("ModifyListView", new object[] {
                        _this,
                        add,
                        remove});
            // The response array is cast as a whole; a null entry becomes a null array.
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <summary>
        /// add and remove have the same type, so swapping them compiles, but each list is then sent
        /// under the other element name.
        /// </summary>
        public System.IAsyncResult BeginModifyListView(ManagedObjectReference _this, ManagedObjectReference[] add, ManagedObjectReference[] remove, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ModifyListView", new object[] {
                        _this,
                        add,
                        remove}, callback, asyncState);
        }
        
        public ManagedObjectReference[] EndModifyListView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        public void ModifyListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] add, ManagedObjectReference[] remove) {
            this.ModifyListViewAsync(_this, add, remove, null);
        }
        
        /// <summary>
        /// The callback field is filled once, then every ModifyListView event call reuses it.
        /// </summary>
        public void ModifyListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] add, ManagedObjectReference[] remove, object userState) {
            if ((this.ModifyListViewOperationCompleted == null)) {
                this.ModifyListViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModifyListViewOperationCompleted);
            }
            // Keeps the order _this, add, remove so that it matches the blocking method's
            // parameters.
            this.InvokeAsync("ModifyListView", new object[] {
                        _this,
                        add,
                        remove}, this.ModifyListViewOperationCompleted, userState);
        }
        
        private void OnModifyListViewOperationCompleted(object arg) {
            if ((this.ModifyListViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments carry the result array from invokeArgs.Results to
                // ModifyListViewCompleted handlers.
                this.ModifyListViewCompleted(this, new ModifyListViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// obj items are flattened into repeated obj elements, and the result array comes back as
        /// repeated returnval elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference[] ResetListView(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("obj")] ManagedObjectReference[] obj) {
            // The second argument is the whole obj array, not its items, because the serializer
            // itself expands it into elements.
            object[] results = this.Invoke("ResetListView", new object[] {
                        _this,
                        obj});
            return ((ManagedObjectReference[])(results[0]));
        }
        
        /// <summary>
        /// Same flattening as the blocking call, since the attributes come from the method that
        /// shares the operation name.
        /// </summary>
        public System.IAsyncResult BeginResetListView(ManagedObjectReference _this, ManagedObjectReference[] obj, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetListView", new object[] {
                        _this,
                        obj}, callback, asyncState);
        }
        
        public ManagedObjectReference[] EndResetListView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference[])(results[0]));
        }
        
        public void ResetListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] obj) {
            this.ResetListViewAsync(_this, obj, null);
        }
        
        /// <summary>
        /// The result is delivered through ResetListViewCompleted; the call itself returns as soon
        /// as the request is queued.
        /// </summary>
        public void ResetListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] obj, object userState) {
            if ((this.ResetListViewOperationCompleted == null)) {
                this.ResetListViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetListViewOperationCompleted);
            }
            this.InvokeAsync("ResetListView", new object[] {
                        _this,
                        obj}, this.ResetListViewOperationCompleted, userState);
        }
        
        private void OnResetListViewOperationCompleted(object arg) {
            if ((this.ResetListViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error, Cancelled and UserState come from the base class's arguments; only
                // Results differs between operations of this kind.
                this.ResetListViewCompleted(this, new ResetListViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// A void operation with one view reference, so it has no returnval attribute and no
        /// response value is read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetListViewFromView(ManagedObjectReference _this, ManagedObjectReference view) {
            // Whatever Invoke returns is ignored; only an exception raised for a fault signals
            // failure.
            this.Invoke("ResetListViewFromView", new object[] {
                        _this,
                        view});
        }
        
        /// <summary>
        /// Starts the request; no value will be produced, so the IAsyncResult serves only for
        /// waiting and error checking.
        /// </summary>
        public System.IAsyncResult BeginResetListViewFromView(ManagedObjectReference _this, ManagedObjectReference view, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetListViewFromView", new object[] {
                        _this,
                        view}, callback, asyncState);
        }
        
        /// <summary>
        /// Ends the call and rethrows any fault; there is nothing to return.
        /// </summary>
        public void EndResetListViewFromView(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ResetListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view) {
            this.ResetListViewFromViewAsync(_this, view, null);
        }
        
        /// <summary>
        /// Even without a result, a handler on ResetListViewFromViewCompleted is the only place an
        /// error from this call becomes visible.
        /// </summary>
        public void ResetListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view, object userState) {
            if ((this.ResetListViewFromViewOperationCompleted == null)) {
                this.ResetListViewFromViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetListViewFromViewOperationCompleted);
            }
            this.InvokeAsync("ResetListViewFromView", new object[] {
                        _this,
                        view}, this.ResetListViewFromViewOperationCompleted, userState);
        }
        
        private void OnResetListViewFromViewOperationCompleted(object arg) {
            if ((this.ResetListViewFromViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs, as for the other void operations, since there is
                // no result to carry.
                this.ResetListViewFromViewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only _this, so the request body is the wrapper element with a single child.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyView(ManagedObjectReference _this) {
            // Blocks until the server replies; after a successful return, the reference passed as
            // _this should not be reused for view calls unless the server says otherwise.
            this.Invoke("DestroyView", new object[] {
                        _this});
        }
        
        /// <summary>
        /// Non-blocking form; EndDestroyView must later receive the returned IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginDestroyView(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DestroyView", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed and rethrows any fault from the server.
        /// </summary>
        public void EndDestroyView(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DestroyViewAsync(ManagedObjectReference _this) {
            this.DestroyViewAsync(_this, null);
        }
        
        public void DestroyViewAsync(ManagedObjectReference _this, object userState) {
            if ((this.DestroyViewOperationCompleted == null)) {
                this.DestroyViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDestroyViewOperationCompleted);
            }
            // Only _this is sent; userState is kept on the client and returned in the completion
            // arguments.
            this.InvokeAsync("DestroyView", new object[] {
                        _this}, this.DestroyViewOperationCompleted, userState);
        }
        
        private void OnDestroyViewOperationCompleted(object arg) {
            if ((this.DestroyViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event fires for success, failure and cancellation alike, and the arguments
                // tell them apart.
                this.DestroyViewCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only _this and returns a single reference read from the returnval element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateInventoryView(ManagedObjectReference _this) {
            // The array holds just one value, so the request wrapper carries only the _this child.
            object[] results = this.Invoke("CreateInventoryView", new object[] {
                        _this});
            // A single reference is at index 0; a null entry casts to null.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateInventoryView(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateInventoryView", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Gives the same single reference as the blocking call once the response has arrived.
        /// </summary>
        public ManagedObjectReference EndCreateInventoryView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateInventoryViewAsync(ManagedObjectReference _this) {
            this.CreateInventoryViewAsync(_this, null);
        }
        
        public void CreateInventoryViewAsync(ManagedObjectReference _this, object userState) {
            if ((this.CreateInventoryViewOperationCompleted == null)) {
                this.CreateInventoryViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateInventoryViewOperationCompleted);
            }
            this.InvokeAsync("CreateInventoryView", new object[] {
                        _this}, this.CreateInventoryViewOperationCompleted, userState);
        }
        
        private void OnCreateInventoryViewOperationCompleted(object arg) {
            if ((this.CreateInventoryViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CreateInventoryViewCompletedEventArgs receives Results, from which handlers read
                // the new reference after checking Error.
                this.CreateInventoryViewCompleted(this, new CreateInventoryViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// type is a flattened string array written as repeated type elements, and recursive is a
        /// bool; as a value type, recursive is always written, false included.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateContainerView(ManagedObjectReference _this, ManagedObjectReference container, [System.Xml.Serialization.XmlElementAttribute("type")] string[] type, bool recursive) {
            // Four values in the order _this, container, type, recursive, with recursive boxed
            // into the object array.
            object[] results = this.Invoke("CreateContainerView", new object[] {
                        _this,
                        container,
                        type,
                        recursive});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// The argument order matches the blocking method; callback and asyncState are appended
        /// after the operation's own parameters.
        /// </summary>
        public System.IAsyncResult BeginCreateContainerView(ManagedObjectReference _this, ManagedObjectReference container, string[] type, bool recursive, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateContainerView", new object[] {
                        _this,
                        container,
                        type,
                        recursive}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the single reference that the response's returnval element holds.
        /// </summary>
        public ManagedObjectReference EndCreateContainerView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateContainerViewAsync(ManagedObjectReference _this, ManagedObjectReference container, string[] type, bool recursive) {
            this.CreateContainerViewAsync(_this, container, type, recursive, null);
        }
        
        /// <summary>
        /// The final parameter is userState; the one-argument-shorter overload above passes null
        /// for it.
        /// </summary>
        public void CreateContainerViewAsync(ManagedObjectReference _this, ManagedObjectReference container, string[] type, bool recursive, object userState) {
            if ((this.CreateContainerViewOperationCompleted == null)) {
                this.CreateContainerViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateContainerViewOperationCompleted);
            }
            // container, type and recursive travel in the same positions as in the blocking call.
            this.InvokeAsync("CreateContainerView", new object[] {
                        _this,
                        container,
                        type,
                        recursive}, this.CreateContainerViewOperationCompleted, userState);
        }
        
        private void OnCreateContainerViewOperationCompleted(object arg) {
            if ((this.CreateContainerViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed arguments wrap Results so that handlers can read the created
                // reference.
                this.CreateContainerViewCompleted(this, new CreateContainerViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// obj flattens into repeated obj elements; the result is a single reference, not an array.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateListView(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("obj")] ManagedObjectReference[] obj) {
            // The obj array is handed over whole; an empty array sends no obj elements.
            object[] results = this.Invoke("CreateListView", new object[] {
                        _this,
                        obj});
            // Casts index 0 to a single reference, unlike ResetListView, which returns an array.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request; EndCreateListView gives back the reference.
        /// </summary>
        public System.IAsyncResult BeginCreateListView(ManagedObjectReference _this, ManagedObjectReference[] obj, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateListView", new object[] {
                        _this,
                        obj}, callback, asyncState);
        }
        
        public ManagedObjectReference EndCreateListView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] obj) {
            this.CreateListViewAsync(_this, obj, null);
        }
        
        /// <summary>
        /// On the first call this creates the delegate that later calls reuse; completion goes to
        /// CreateListViewCompleted.
        /// </summary>
        public void CreateListViewAsync(ManagedObjectReference _this, ManagedObjectReference[] obj, object userState) {
            if ((this.CreateListViewOperationCompleted == null)) {
                this.CreateListViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateListViewOperationCompleted);
            }
            this.InvokeAsync("CreateListView", new object[] {
                        _this,
                        obj}, this.CreateListViewOperationCompleted, userState);
        }
        
        private void OnCreateListViewOperationCompleted(object arg) {
            if ((this.CreateListViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The error is forwarded, not thrown, so handlers that read the result must check
                // it first.
                this.CreateListViewCompleted(this, new CreateListViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes one view reference instead of an item array and returns a single reference from
        /// returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateListViewFromView(ManagedObjectReference _this, ManagedObjectReference view) {
            // The arguments are _this and view in that order, matching the parameters.
            object[] results = this.Invoke("CreateListViewFromView", new object[] {
                        _this,
                        view});
            // A null entry gives a null reference, not an exception.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateListViewFromView(ManagedObjectReference _this, ManagedObjectReference view, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateListViewFromView", new object[] {
                        _this,
                        view}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion if needed, then returns the same single reference as the blocking
        /// call.
        /// </summary>
        public ManagedObjectReference EndCreateListViewFromView(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view) {
            this.CreateListViewFromViewAsync(_this, view, null);
        }
        
        public void CreateListViewFromViewAsync(ManagedObjectReference _this, ManagedObjectReference view, object userState) {
            if ((this.CreateListViewFromViewOperationCompleted == null)) {
                this.CreateListViewFromViewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateListViewFromViewOperationCompleted);
            }
            // The callback is specific to this operation, so completions reach only
            // CreateListViewFromViewCompleted.
            this.InvokeAsync("CreateListViewFromView", new object[] {
                        _this,
                        view}, this.CreateListViewFromViewOperationCompleted, userState);
        }
        
        private void OnCreateListViewFromViewOperationCompleted(object arg) {
            if ((this.CreateListViewFromViewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are all passed on to the typed
                // arguments.
                this.CreateListViewFromViewCompleted(this, new CreateListViewFromViewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends _this and a host reference and reads no value from the response; host is passed
        /// through without a null check here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RevertToSnapshot(ManagedObjectReference _this, ManagedObjectReference host) {
            // Blocks for the whole round trip; with no return value, success shows only as the
            // absence of an exception.
            this.Invoke("RevertToSnapshot", new object[] {
                        _this,
                        host});
        }
        
        /// <summary>
        /// Non-blocking form; the IAsyncResult must later go to EndRevertToSnapshot to learn the
        /// outcome.
        /// </summary>
        public System.IAsyncResult BeginRevertToSnapshot(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RevertToSnapshot", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if the call has not finished and rethrows any fault; a caller that skips it never
        /// sees errors from the revert.
        /// </summary>
        public void EndRevertToSnapshot(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
    }
}
