#pragma warning disable 1591

namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Starts the request and returns at once with an IAsyncResult. The base class finds the
        /// SOAP metadata through the operation name string, and it serializes the array by
        /// position, so the seven values must keep the order of the blocking method's parameters.
        /// The callback, if given, runs when the response arrives; the caller must still pass the
        /// IAsyncResult to EndMoveDatastoreFile_Task to get the reference or see a failure.
        /// </summary>
        public System.IAsyncResult BeginMoveDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveDatastoreFile_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits until the call finishes if it has not already, and rethrows any SOAP
        /// fault or transport error here rather than in the Begin call.
        /// </summary>
        public ManagedObjectReference EndMoveDatastoreFile_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Slot 0 holds the deserialized returnval element; the cast expects that element to
            // have been read as a ManagedObjectReference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so a MoveDatastoreFile_TaskCompleted handler sees null as
        /// UserState and cannot tell overlapping calls made through this overload apart.
        /// </summary>
        public void MoveDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified) {
            this.MoveDatastoreFile_TaskAsync(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force, forceSpecified, null);
        }
        
        public void MoveDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified, object userState) {
            // The completion delegate is built the first time any MoveDatastoreFile_TaskAsync call
            // is made and is then reused by every later call on this instance.
            if ((this.MoveDatastoreFile_TaskOperationCompleted == null)) {
                this.MoveDatastoreFile_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveDatastoreFile_TaskOperationCompleted);
            }
            // InvokeAsync returns immediately and later posts the outcome through the
            // SendOrPostCallback on the synchronization context captured at call time, such as a
            // UI thread. A non-null userState names the pending call, and reusing one that is
            // still pending makes the base class throw an ArgumentException.
            this.InvokeAsync("MoveDatastoreFile_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified}, this.MoveDatastoreFile_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context once the call ends. When no handler is attached to
        /// MoveDatastoreFile_TaskCompleted, the outcome is discarded, including any Error, so
        /// nothing reports a failed async call.
        /// </summary>
        private void OnMoveDatastoreFile_TaskOperationCompleted(object arg) {
            if ((this.MoveDatastoreFile_TaskCompleted != null)) {
                // The cast holds because the argument InvokeAsync posts to this callback is an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive the whole Results array together with Error,
                // Cancelled and UserState, so a handler can take the returned reference from them.
                this.MoveDatastoreFile_TaskCompleted(this, new MoveDatastoreFile_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Document/literal wrapped binding: the request is one element named after the operation
        /// in the urn:vim25 namespace, with a child element per parameter. Because of XmlIgnore,
        /// forceSpecified is never sent itself. Under the XmlSerializer Specified convention it
        /// decides whether force is written: with force = true and forceSpecified = false the
        /// request carries no force element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CopyDatastoreFile(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, [System.Xml.Serialization.XmlIgnoreAttribute()] bool forceSpecified) {
            // Blocks the calling thread until the response arrives. The operation returns nothing,
            // so the result array from Invoke is dropped, and a SOAP fault surfaces as an
            // exception thrown from this call.
            this.Invoke("CopyDatastoreFile", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified});
        }
        
        /// <summary>
        /// Uses the same name and argument order as the blocking CopyDatastoreFile. Completion is
        /// reported through the callback, and EndCopyDatastoreFile must be called on the returned
        /// IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginCopyDatastoreFile(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyDatastoreFile", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Nothing is returned, but the EndInvoke call is still needed: it waits for the call to
        /// finish and is where a SOAP fault or transport error is rethrown.
        /// </summary>
        public void EndCopyDatastoreFile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Forwards with a null userState, so the completion event reports null as UserState.
        /// </summary>
        public void CopyDatastoreFileAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified) {
            this.CopyDatastoreFileAsync(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force, forceSpecified, null);
        }
        
        public void CopyDatastoreFileAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified, object userState) {
            // The delegate is created once for this instance and then shared by every
            // CopyDatastoreFileAsync call.
            if ((this.CopyDatastoreFileOperationCompleted == null)) {
                this.CopyDatastoreFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyDatastoreFileOperationCompleted);
            }
            // Returns without waiting. The outcome arrives through
            // OnCopyDatastoreFileOperationCompleted on the synchronization context captured here,
            // and a non-null userState must not match one that is still pending.
            this.InvokeAsync("CopyDatastoreFile", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified}, this.CopyDatastoreFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CopyDatastoreFileCompleted only when a handler is attached. Otherwise the result
        /// and any error are dropped.
        /// </summary>
        private void OnCopyDatastoreFileOperationCompleted(object arg) {
            if ((this.CopyDatastoreFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CopyDatastoreFile returns nothing, so plain AsyncCompletedEventArgs are used and
                // the Results array is not passed on. The handler gets only Error, Cancelled and
                // UserState.
                this.CopyDatastoreFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wrapped literal binding and force/forceSpecified handling as CopyDatastoreFile, but
        /// this operation returns a value read from the response child element named returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, [System.Xml.Serialization.XmlIgnoreAttribute()] bool forceSpecified) {
            // Blocks until the response is parsed. A fault is thrown from Invoke before the result
            // slot is read.
            object[] results = this.Invoke("CopyDatastoreFile_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified});
            // Slot 0 is the returnval element, cast to the reference type this method returns.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Starts CopyDatastoreFile_Task without blocking. The seven values go in the same order as
        /// the blocking method's parameters, and the reference is collected with
        /// EndCopyDatastoreFile_Task.
        /// </summary>
        public System.IAsyncResult BeginCopyDatastoreFile_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyDatastoreFile_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the call if it is still running, rethrows any failure, then reads the same
        /// slot 0 the blocking form returns.
        /// </summary>
        public ManagedObjectReference EndCopyDatastoreFile_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that supplies a null userState.
        /// </summary>
        public void CopyDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified) {
            this.CopyDatastoreFile_TaskAsync(_this, sourceName, sourceDatacenter, destinationName, destinationDatacenter, force, forceSpecified, null);
        }
        
        public void CopyDatastoreFile_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destinationName, ManagedObjectReference destinationDatacenter, bool force, bool forceSpecified, object userState) {
            // Lazily builds the shared completion delegate, so repeated async calls do not
            // allocate a new one.
            if ((this.CopyDatastoreFile_TaskOperationCompleted == null)) {
                this.CopyDatastoreFile_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyDatastoreFile_TaskOperationCompleted);
            }
            // Queues the call and returns. The result is posted back through
            // OnCopyDatastoreFile_TaskOperationCompleted on the context that was current when this
            // method ran.
            this.InvokeAsync("CopyDatastoreFile_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destinationName,
                        destinationDatacenter,
                        force,
                        forceSpecified}, this.CopyDatastoreFile_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context. Without a CopyDatastoreFile_TaskCompleted handler, the
        /// returned reference or error is lost.
        /// </summary>
        private void OnCopyDatastoreFile_TaskOperationCompleted(object arg) {
            if ((this.CopyDatastoreFile_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array goes to the typed args, from which a handler reads the
                // returned reference, along with Error, Cancelled and UserState.
                this.CopyDatastoreFile_TaskCompleted(this, new CopyDatastoreFile_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only three wrapped parameters and no Specified flag, so both references and the name are
        /// written whenever they are non-null. A null reference argument is left out of the request
        /// under XmlSerializer's default non-nullable element mapping.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteDatastoreFile(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            // Synchronous and void: the call waits for the reply, and a fault is thrown from
            // Invoke.
            this.Invoke("DeleteDatastoreFile", new object[] {
                        _this,
                        name,
                        datacenter});
        }
        
        /// <summary>
        /// Begins the three-argument DeleteDatastoreFile request. EndDeleteDatastoreFile must be
        /// called to finish it and observe errors.
        /// </summary>
        public System.IAsyncResult BeginDeleteDatastoreFile(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDatastoreFile", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion and rethrows a failure. There is no result to read.
        /// </summary>
        public void EndDeleteDatastoreFile(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteDatastoreFileAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            // Supplies a null userState to the full overload.
            this.DeleteDatastoreFileAsync(_this, name, datacenter, null);
        }
        
        public void DeleteDatastoreFileAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, object userState) {
            // One delegate per instance, created on first use and reused afterwards.
            if ((this.DeleteDatastoreFileOperationCompleted == null)) {
                this.DeleteDatastoreFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDatastoreFileOperationCompleted);
            }
            // Non-blocking event-based form. The outcome arrives through
            // DeleteDatastoreFileCompleted on the captured synchronization context.
            this.InvokeAsync("DeleteDatastoreFile", new object[] {
                        _this,
                        name,
                        datacenter}, this.DeleteDatastoreFileOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome only when a handler is attached.
        /// </summary>
        private void OnDeleteDatastoreFileOperationCompleted(object arg) {
            if ((this.DeleteDatastoreFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so AsyncCompletedEventArgs carry only Error, Cancelled and
                // UserState.
                this.DeleteDatastoreFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same three parameters as DeleteDatastoreFile, but the response carries a returnval
        /// element that this method returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference DeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            // Blocks until the reply arrives, and any fault is raised before the return value is
            // read.
            object[] results = this.Invoke("DeleteDatastoreFile_Task", new object[] {
                        _this,
                        name,
                        datacenter});
            // returnval is at index 0 of the deserialized results.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begins DeleteDatastoreFile_Task with the same argument order as the blocking form. Pair
        /// it with EndDeleteDatastoreFile_Task.
        /// </summary>
        public System.IAsyncResult BeginDeleteDatastoreFile_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteDatastoreFile_Task", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion, rethrows any failure, and casts slot 0 to the returned reference.
        /// </summary>
        public ManagedObjectReference EndDeleteDatastoreFile_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void DeleteDatastoreFile_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            // Null userState overload.
            this.DeleteDatastoreFile_TaskAsync(_this, name, datacenter, null);
        }
        
        public void DeleteDatastoreFile_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, object userState) {
            // Builds the completion delegate on the first async call only.
            if ((this.DeleteDatastoreFile_TaskOperationCompleted == null)) {
                this.DeleteDatastoreFile_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteDatastoreFile_TaskOperationCompleted);
            }
            // Queues the call. The outcome returns through
            // OnDeleteDatastoreFile_TaskOperationCompleted on the captured context.
            this.InvokeAsync("DeleteDatastoreFile_Task", new object[] {
                        _this,
                        name,
                        datacenter}, this.DeleteDatastoreFile_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DeleteDatastoreFile_TaskCompleted only if a handler is attached. Otherwise the
        /// returned reference and any error are discarded.
        /// </summary>
        private void OnDeleteDatastoreFile_TaskOperationCompleted(object arg) {
            if ((this.DeleteDatastoreFile_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the Results array on so a handler can read the returned reference from
                // the typed args.
                this.DeleteDatastoreFile_TaskCompleted(this, new DeleteDatastoreFile_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlIgnore keeps createParentDirectoriesSpecified off the wire. By the Specified
        /// convention it controls whether createParentDirectories is written: for example, (true,
        /// false) sends no createParentDirectories element, while (false, true) sends it as false.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories, [System.Xml.Serialization.XmlIgnoreAttribute()] bool createParentDirectoriesSpecified) {
            // Blocking and void. The five values follow the parameter order, including the
            // Specified flag, which the serializer consumes and does not send.
            this.Invoke("MakeDirectory", new object[] {
                        _this,
                        name,
                        datacenter,
                        createParentDirectories,
                        createParentDirectoriesSpecified});
        }
        
        /// <summary>
        /// Begins MakeDirectory with the same five arguments in the same order. EndMakeDirectory
        /// completes it.
        /// </summary>
        public System.IAsyncResult BeginMakeDirectory(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories, bool createParentDirectoriesSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MakeDirectory", new object[] {
                        _this,
                        name,
                        datacenter,
                        createParentDirectories,
                        createParentDirectoriesSpecified}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for the result and rethrows any fault. Nothing is returned.
        /// </summary>
        public void EndMakeDirectory(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void MakeDirectoryAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories, bool createParentDirectoriesSpecified) {
            // Forwards with a null userState.
            this.MakeDirectoryAsync(_this, name, datacenter, createParentDirectories, createParentDirectoriesSpecified, null);
        }
        
        public void MakeDirectoryAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, bool createParentDirectories, bool createParentDirectoriesSpecified, object userState) {
            // The completion delegate is created once and kept for later MakeDirectoryAsync calls
            // on this instance.
            if ((this.MakeDirectoryOperationCompleted == null)) {
                this.MakeDirectoryOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMakeDirectoryOperationCompleted);
            }
            // Returns at once. MakeDirectoryCompleted later reports success, error or cancellation
            // on the captured synchronization context.
            this.InvokeAsync("MakeDirectory", new object[] {
                        _this,
                        name,
                        datacenter,
                        createParentDirectories,
                        createParentDirectoriesSpecified}, this.MakeDirectoryOperationCompleted, userState);
        }
        
        /// <summary>
        /// No handler means the outcome, including a failure, is silently dropped.
        /// </summary>
        private void OnMakeDirectoryOperationCompleted(object arg) {
            if ((this.MakeDirectoryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Void operation, so the Results array is not forwarded.
                this.MakeDirectoryCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends just the target reference and the name, and returns the returnval element of the
        /// response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateFolder(ManagedObjectReference _this, string name) {
            // Blocking call. A fault is thrown from Invoke, so the cast below only runs on
            // success.
            object[] results = this.Invoke("CreateFolder", new object[] {
                        _this,
                        name});
            // Slot 0 is the returned reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begins CreateFolder. EndCreateFolder yields the same reference the blocking form
        /// returns.
        /// </summary>
        public System.IAsyncResult BeginCreateFolder(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateFolder", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits for the call and rethrows any failure, then slot 0 is cast to the
        /// reference.
        /// </summary>
        public ManagedObjectReference EndCreateFolder(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateFolderAsync(ManagedObjectReference _this, string name) {
            // Supplies a null userState.
            this.CreateFolderAsync(_this, name, null);
        }
        
        public void CreateFolderAsync(ManagedObjectReference _this, string name, object userState) {
            // Lazily creates and caches the completion delegate.
            if ((this.CreateFolderOperationCompleted == null)) {
                this.CreateFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFolderOperationCompleted);
            }
            // Queues the call. CreateFolderCompleted carries the result back on the captured
            // context.
            this.InvokeAsync("CreateFolder", new object[] {
                        _this,
                        name}, this.CreateFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and does nothing when no handler is attached.
        /// </summary>
        private void OnCreateFolderOperationCompleted(object arg) {
            if ((this.CreateFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array goes to the typed args so a handler can read the reference.
                this.CreateFolderCompleted(this, new CreateFolderCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlElement("list") writes the array as repeated sibling list elements with no wrapping
        /// array element. For example, three references become three list elements, and an empty or
        /// null array writes none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MoveIntoFolder(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("list")] ManagedObjectReference[] list) {
            // Blocking and void. The array is passed as a single slot of the argument array, and
            // the serializer expands it.
            this.Invoke("MoveIntoFolder", new object[] {
                        _this,
                        list});
        }
        
        /// <summary>
        /// Begins MoveIntoFolder. The serialization of the list follows the attributes on the
        /// blocking method of that name.
        /// </summary>
        public System.IAsyncResult BeginMoveIntoFolder(ManagedObjectReference _this, ManagedObjectReference[] list, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveIntoFolder", new object[] {
                        _this,
                        list}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits for completion and rethrows any fault.
        /// </summary>
        public void EndMoveIntoFolder(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void MoveIntoFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] list) {
            // Null userState overload.
            this.MoveIntoFolderAsync(_this, list, null);
        }
        
        public void MoveIntoFolderAsync(ManagedObjectReference _this, ManagedObjectReference[] list, object userState) {
            // One completion delegate per instance, created on first use.
            if ((this.MoveIntoFolderOperationCompleted == null)) {
                this.MoveIntoFolderOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveIntoFolderOperationCompleted);
            }
            // Non-blocking. MoveIntoFolderCompleted reports the outcome on the captured
            // synchronization context.
            this.InvokeAsync("MoveIntoFolder", new object[] {
                        _this,
                        list}, this.MoveIntoFolderOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards only when MoveIntoFolderCompleted has a handler.
        /// </summary>
        private void OnMoveIntoFolderOperationCompleted(object arg) {
            if ((this.MoveIntoFolderCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result to pass on, so AsyncCompletedEventArgs are used.
                this.MoveIntoFolderCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same repeated list encoding as MoveIntoFolder, but this operation returns a returnval
        /// element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MoveIntoFolder_Task(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("list")] ManagedObjectReference[] list) {
            // Blocks until the response is parsed, and faults are thrown from Invoke.
            object[] results = this.Invoke("MoveIntoFolder_Task", new object[] {
                        _this,
                        list});
            // Slot 0 is returnval.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begins MoveIntoFolder_Task. EndMoveIntoFolder_Task returns the reference.
        /// </summary>
        public System.IAsyncResult BeginMoveIntoFolder_Task(ManagedObjectReference _this, ManagedObjectReference[] list, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveIntoFolder_Task", new object[] {
                        _this,
                        list}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits, rethrows any failure, then reads slot 0.
        /// </summary>
        public ManagedObjectReference EndMoveIntoFolder_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void MoveIntoFolder_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] list) {
            // Supplies a null userState.
            this.MoveIntoFolder_TaskAsync(_this, list, null);
        }
        
        public void MoveIntoFolder_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] list, object userState) {
            // Creates the completion delegate only on the first async call.
            if ((this.MoveIntoFolder_TaskOperationCompleted == null)) {
                this.MoveIntoFolder_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveIntoFolder_TaskOperationCompleted);
            }
            // Queues the call. The outcome is posted back through
            // OnMoveIntoFolder_TaskOperationCompleted.
            this.InvokeAsync("MoveIntoFolder_Task", new object[] {
                        _this,
                        list}, this.MoveIntoFolder_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// No handler means the returned reference or error is dropped.
        /// </summary>
        private void OnMoveIntoFolder_TaskOperationCompleted(object arg) {
            if ((this.MoveIntoFolder_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes the Results array so the typed args can expose the reference.
                this.MoveIntoFolder_TaskCompleted(this, new MoveIntoFolder_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four wrapped parameters. config is a complex type that XmlSerializer writes as nested
        /// elements. pool and host follow it, and a null pool or host leaves that element out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateVM(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            // Blocking. The order _this, config, pool, host must match the parameters, because the
            // base class maps the values by position.
            object[] results = this.Invoke("CreateVM", new object[] {
                        _this,
                        config,
                        pool,
                        host});
            // Slot 0 is the returnval reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begins CreateVM with the same argument order. EndCreateVM collects the result.
        /// </summary>
        public System.IAsyncResult BeginCreateVM(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateVM", new object[] {
                        _this,
                        config,
                        pool,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits if needed, rethrows any failure, and returns slot 0 as a reference.
        /// </summary>
        public ManagedObjectReference EndCreateVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateVMAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            // Forwards with a null userState.
            this.CreateVMAsync(_this, config, pool, host, null);
        }
        
        public void CreateVMAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host, object userState) {
            // The completion delegate is cached after the first call.
            if ((this.CreateVMOperationCompleted == null)) {
                this.CreateVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateVMOperationCompleted);
            }
            // Queues the call. CreateVMCompleted later reports the outcome on the captured
            // context.
            this.InvokeAsync("CreateVM", new object[] {
                        _this,
                        config,
                        pool,
                        host}, this.CreateVMOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the event only when a handler is attached.
        /// </summary>
        private void OnCreateVMOperationCompleted(object arg) {
            if ((this.CreateVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args receive the Results array, so a handler can read the reference
                // returned by the operation.
                this.CreateVMCompleted(this, new CreateVMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same four parameters and returnval response element as CreateVM, sent under the
        /// CreateVM_Task operation name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            // Blocks until the reply arrives. A fault is thrown from Invoke.
            object[] results = this.Invoke("CreateVM_Task", new object[] {
                        _this,
                        config,
                        pool,
                        host});
            // Slot 0 is the returned reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begins CreateVM_Task. Finish it with EndCreateVM_Task.
        /// </summary>
        public System.IAsyncResult BeginCreateVM_Task(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateVM_Task", new object[] {
                        _this,
                        config,
                        pool,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// Waits, rethrows any failure, and casts slot 0.
        /// </summary>
        public ManagedObjectReference EndCreateVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void CreateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host) {
            // Supplies a null userState.
            this.CreateVM_TaskAsync(_this, config, pool, host, null);
        }
        
        public void CreateVM_TaskAsync(ManagedObjectReference _this, VirtualMachineConfigSpec config, ManagedObjectReference pool, ManagedObjectReference host, object userState) {
            // Lazily creates the shared completion delegate.
            if ((this.CreateVM_TaskOperationCompleted == null)) {
                this.CreateVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateVM_TaskOperationCompleted);
            }
            // Queues the call. The result is posted back through OnCreateVM_TaskOperationCompleted
            // on the captured context.
            this.InvokeAsync("CreateVM_Task", new object[] {
                        _this,
                        config,
                        pool,
                        host}, this.CreateVM_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Does nothing when CreateVM_TaskCompleted has no handler, so errors go unreported.
        /// </summary>
        private void OnCreateVM_TaskOperationCompleted(object arg) {
            if ((this.CreateVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards the Results array so a handler can read the returned reference.
                this.CreateVM_TaskCompleted(this, new CreateVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// asTemplate is a plain bool with no Specified partner, so it is always written, false
        /// included. path and name are strings, and a null pool or host is left out of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference RegisterVM(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
            // Blocking call. The six values keep the parameter order, because the base class
            // serializes them by position.
            object[] results = this.Invoke("RegisterVM", new object[] {
                        _this,
                        path,
                        name,
                        asTemplate,
                        pool,
                        host});
            // Slot 0 is the returnval reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begins RegisterVM with the same six arguments in the same order. EndRegisterVM collects
        /// the reference.
        /// </summary>
        public System.IAsyncResult BeginRegisterVM(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RegisterVM", new object[] {
                        _this,
                        path,
                        name,
                        asTemplate,
                        pool,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke waits for completion and rethrows a fault before slot 0 is read.
        /// </summary>
        public ManagedObjectReference EndRegisterVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void RegisterVMAsync(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
            // Forwards to the overload that takes a userState, passing null, so
            // RegisterVMCompleted reports null as UserState for calls made this way.
            this.RegisterVMAsync(_this, path, name, asTemplate, pool, host, null);
        }
    }
}

#pragma warning restore 1591
