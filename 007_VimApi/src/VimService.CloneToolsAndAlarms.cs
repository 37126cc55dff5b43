/*
 * Exposes a group of remote SOAP operations on a VimService client as ordinary C# methods. The
 * operations clone virtual machines, switch between template and machine, unregister machines,
 * manage guest tools, acquire an MKS ticket, set screen resolution, defragment disks, and remove
 * or reconfigure alarms. Each operation comes in three calling styles that all funnel into the
 * SoapHttpClientProtocol base class: a blocking call through Invoke, a Begin/End pair through
 * BeginInvoke and EndInvoke, and an event-based Async overload through InvokeAsync. The Async
 * overloads share state with a per-operation SendOrPostCallback field that is created on first
 * use. Completion reaches callers through a private On...OperationCompleted handler, which raises
 * the matching public Completed event.
 */
namespace VimApi {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The empty first argument sends an empty SOAPAction. Literal use with Wrapped parameters
        /// means the arguments travel as child elements of a wrapper element named after the
        /// operation, in the urn:vim25 namespace. The return attribute tells the serializer to read
        /// the reply value from an element called returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CloneVM(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            // Invoke finds this class's method metadata by the string "CloneVM" and serializes the
            // array by position against that method's parameters. The order _this, folder, name,
            // spec must therefore match the signature exactly. The call blocks until the reply
            // arrives, and a SOAP fault surfaces as an exception instead of a return value.
            object[] results = this.Invoke("CloneVM", new object[] {
                        _this,
                        folder,
                        name,
                        spec});
            // The response holds a single out value, the returnval element, so the deserialized
            // reference is always at index 0 of the results array.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This starts the same request without blocking and returns at once. The callback runs
        /// when the reply arrives, and asyncState comes back as the AsyncState of the returned
        /// IAsyncResult, so one callback can serve several calls.
        /// </summary>
        public System.IAsyncResult BeginCloneVM(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloneVM", new object[] {
                        _this,
                        folder,
                        name,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// This must receive the IAsyncResult that BeginCloneVM returned. It blocks if the reply
        /// has not arrived yet, and any fault raised by the request is rethrown here, not inside
        /// Begin.
        /// </summary>
        public ManagedObjectReference EndCloneVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// The shorter overload passes a null userState. The completion event can then not tell
        /// this call apart from others started the same way.
        /// </summary>
        public void CloneVMAsync(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            this.CloneVMAsync(_this, folder, name, spec, null);
        }
        
        public void CloneVMAsync(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, object userState) {
            // The delegate is built once and cached in the field, so later calls reuse it instead
            // of allocating a new callback each time.
            if ((this.CloneVMOperationCompleted == null)) {
                this.CloneVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloneVMOperationCompleted);
            }
            // InvokeAsync returns immediately. The base class posts the completion through the
            // synchronization context captured at this call, so in a UI application the handler
            // below runs on the thread that started the call.
            this.InvokeAsync("CloneVM", new object[] {
                        _this,
                        folder,
                        name,
                        spec}, this.CloneVMOperationCompleted, userState);
        }
        
        private void OnCloneVMOperationCompleted(object arg) {
            // With no subscriber on CloneVMCompleted, the completion is discarded, including any
            // error. A caller that wants to see faults must attach a handler before calling
            // CloneVMAsync.
            if ((this.CloneVMCompleted != null)) {
                // InvokeAsync always hands this callback an InvokeCompletedEventArgs, so the cast
                // recovers the results, error, cancellation flag and user state together.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because CloneVM returns a value, the typed CloneVMCompletedEventArgs receives
                // the whole Results array. Subscribers read the returned reference from it instead
                // of from this method.
                this.CloneVMCompleted(this, new CloneVMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This uses the same SOAP binding as CloneVM but names a separate remote operation. It
        /// takes the same four arguments and again reads a single returnval element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            // The string "CloneVM_Task" selects both the remote operation and the local method
            // metadata. Renaming the C# method without changing this string, or the reverse,
            // breaks the metadata lookup.
            object[] results = this.Invoke("CloneVM_Task", new object[] {
                        _this,
                        folder,
                        name,
                        spec});
            // The result is a ManagedObjectReference taken from index 0, just as in CloneVM. The
            // cast only succeeds if the reply deserialized to that type.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This is the asynchronous start for CloneVM_Task, with arguments in the same order as the
        /// blocking call. It returns the handle that EndCloneVM_Task requires.
        /// </summary>
        public System.IAsyncResult BeginCloneVM_Task(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CloneVM_Task", new object[] {
                        _this,
                        folder,
                        name,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke returns the same results array that Invoke would have produced, so index 0
        /// again holds the returned reference.
        /// </summary>
        public ManagedObjectReference EndCloneVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This forwards with a null userState to the full overload below.
        /// </summary>
        public void CloneVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec) {
            this.CloneVM_TaskAsync(_this, folder, name, spec, null);
        }
        
        public void CloneVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference folder, string name, VirtualMachineCloneSpec spec, object userState) {
            // This lazily creates the CloneVM_Task completion delegate. It is kept separate from
            // the CloneVM one so the two operations raise their own events.
            if ((this.CloneVM_TaskOperationCompleted == null)) {
                this.CloneVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCloneVM_TaskOperationCompleted);
            }
            // Passing the cached delegate ties the reply to OnCloneVM_TaskOperationCompleted.
            // userState travels through unchanged to the event arguments.
            this.InvokeAsync("CloneVM_Task", new object[] {
                        _this,
                        folder,
                        name,
                        spec}, this.CloneVM_TaskOperationCompleted, userState);
        }
        
        private void OnCloneVM_TaskOperationCompleted(object arg) {
            // A missing subscriber means the reference returned by the server, or any error, goes
            // unseen.
            if ((this.CloneVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // CloneVM_TaskCompletedEventArgs wraps the results array. Error, Cancelled and
                // UserState are copied through so the handler can check for failure before reading
                // the result.
                this.CloneVM_TaskCompleted(this, new CloneVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation has no return attribute because it returns nothing. Success is signalled
        /// only by Invoke returning without throwing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MarkAsTemplate(ManagedObjectReference _this) {
            // The one-element array carries only the target reference. Invoke's results are
            // ignored because the reply has no returnval.
            this.Invoke("MarkAsTemplate", new object[] {
                        _this});
        }
        
        /// <summary>
        /// For a void operation the Begin method still returns an IAsyncResult, which must be
        /// passed to EndMarkAsTemplate to observe completion or a fault.
        /// </summary>
        public System.IAsyncResult BeginMarkAsTemplate(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MarkAsTemplate", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke's return value is discarded. Calling this is still the only way in the
        /// Begin/End style to learn whether the request failed.
        /// </summary>
        public void EndMarkAsTemplate(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This delegates with a null userState.
        /// </summary>
        public void MarkAsTemplateAsync(ManagedObjectReference _this) {
            this.MarkAsTemplateAsync(_this, null);
        }
        
        public void MarkAsTemplateAsync(ManagedObjectReference _this, object userState) {
            // The completion delegate is created on the first async call and reused afterwards.
            if ((this.MarkAsTemplateOperationCompleted == null)) {
                this.MarkAsTemplateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkAsTemplateOperationCompleted);
            }
            // This starts the request without blocking. The result arrives later through
            // MarkAsTemplateCompleted.
            this.InvokeAsync("MarkAsTemplate", new object[] {
                        _this}, this.MarkAsTemplateOperationCompleted, userState);
        }
        
        private void OnMarkAsTemplateOperationCompleted(object arg) {
            // The event is raised only when someone has subscribed. Otherwise the outcome,
            // including errors, is dropped.
            if ((this.MarkAsTemplateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // With no value to return, a plain AsyncCompletedEventArgs is enough. It carries
                // only the error, cancellation flag and user state, with no results array.
                this.MarkAsTemplateCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This void operation takes the machine plus two further references, pool and host. They
        /// are sent in that order as children of the wrapper element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host) {
            // The array order _this, pool, host must mirror the parameter list, because Invoke
            // maps array slots to parameters by position.
            this.Invoke("MarkAsVirtualMachine", new object[] {
                        _this,
                        pool,
                        host});
        }
        
        /// <summary>
        /// This is the asynchronous start with the same three references followed by the callback
        /// and state.
        /// </summary>
        public System.IAsyncResult BeginMarkAsVirtualMachine(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MarkAsVirtualMachine", new object[] {
                        _this,
                        pool,
                        host}, callback, asyncState);
        }
        
        /// <summary>
        /// Pass the handle returned by BeginMarkAsVirtualMachine. A server fault is rethrown here.
        /// </summary>
        public void EndMarkAsVirtualMachine(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This forwards to the full overload with a null userState.
        /// </summary>
        public void MarkAsVirtualMachineAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host) {
            this.MarkAsVirtualMachineAsync(_this, pool, host, null);
        }
        
        public void MarkAsVirtualMachineAsync(ManagedObjectReference _this, ManagedObjectReference pool, ManagedObjectReference host, object userState) {
            // The cached completion delegate is shared by every MarkAsVirtualMachineAsync call on
            // this client instance.
            if ((this.MarkAsVirtualMachineOperationCompleted == null)) {
                this.MarkAsVirtualMachineOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMarkAsVirtualMachineOperationCompleted);
            }
            // This issues the request on a background path and returns at once.
            this.InvokeAsync("MarkAsVirtualMachine", new object[] {
                        _this,
                        pool,
                        host}, this.MarkAsVirtualMachineOperationCompleted, userState);
        }
        
        private void OnMarkAsVirtualMachineOperationCompleted(object arg) {
            // A missing handler means the completion is silently lost.
            if ((this.MarkAsVirtualMachineCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // For this void operation only error, cancellation and state are reported.
                this.MarkAsVirtualMachineCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is a single-argument void operation that takes only the target reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnregisterVM(ManagedObjectReference _this) {
            // The reply carries no value, so the results of Invoke are not read.
            this.Invoke("UnregisterVM", new object[] {
                        _this});
        }
        
        /// <summary>
        /// This starts UnregisterVM asynchronously. The returned handle must later go to
        /// EndUnregisterVM.
        /// </summary>
        public System.IAsyncResult BeginUnregisterVM(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnregisterVM", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// Calling this surfaces any fault from the request. Skipping it leaves errors unobserved.
        /// </summary>
        public void EndUnregisterVM(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This uses a null userState.
        /// </summary>
        public void UnregisterVMAsync(ManagedObjectReference _this) {
            this.UnregisterVMAsync(_this, null);
        }
        
        public void UnregisterVMAsync(ManagedObjectReference _this, object userState) {
            // The delegate is built lazily so clients that never use the async style never
            // allocate it.
            if ((this.UnregisterVMOperationCompleted == null)) {
                this.UnregisterVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnregisterVMOperationCompleted);
            }
            // The completion is routed to OnUnregisterVMOperationCompleted through the cached
            // delegate.
            this.InvokeAsync("UnregisterVM", new object[] {
                        _this}, this.UnregisterVMOperationCompleted, userState);
        }
        
        private void OnUnregisterVMOperationCompleted(object arg) {
            // Nothing is raised without a subscriber.
            if ((this.UnregisterVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs are used because UnregisterVM returns nothing.
                this.UnregisterVMCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This void operation takes only the target reference, with the same binding settings as
        /// the others.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ResetGuestInformation(ManagedObjectReference _this) {
            // The result array is not used because the reply carries no value.
            this.Invoke("ResetGuestInformation", new object[] {
                        _this});
        }
        
        /// <summary>
        /// This is the asynchronous start. Pair it with EndResetGuestInformation.
        /// </summary>
        public System.IAsyncResult BeginResetGuestInformation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ResetGuestInformation", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// This rethrows any failure of the request, and its result array is discarded.
        /// </summary>
        public void EndResetGuestInformation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This forwards with a null userState.
        /// </summary>
        public void ResetGuestInformationAsync(ManagedObjectReference _this) {
            this.ResetGuestInformationAsync(_this, null);
        }
        
        public void ResetGuestInformationAsync(ManagedObjectReference _this, object userState) {
            // The completion delegate is created on first use and then reused.
            if ((this.ResetGuestInformationOperationCompleted == null)) {
                this.ResetGuestInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetGuestInformationOperationCompleted);
            }
            // The call returns immediately, and the result arrives via
            // ResetGuestInformationCompleted.
            this.InvokeAsync("ResetGuestInformation", new object[] {
                        _this}, this.ResetGuestInformationOperationCompleted, userState);
        }
        
        private void OnResetGuestInformationOperationCompleted(object arg) {
            // Without subscribers the completion and any error are dropped.
            if ((this.ResetGuestInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only error, cancellation and state are passed on for this void operation.
                this.ResetGuestInformationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This void operation takes only the target reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MountToolsInstaller(ManagedObjectReference _this) {
            // The reply has no return element, so nothing is read from Invoke's results.
            this.Invoke("MountToolsInstaller", new object[] {
                        _this});
        }
        
        /// <summary>
        /// This is the asynchronous start for MountToolsInstaller.
        /// </summary>
        public System.IAsyncResult BeginMountToolsInstaller(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MountToolsInstaller", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// The handle must come from BeginMountToolsInstaller. Faults surface here.
        /// </summary>
        public void EndMountToolsInstaller(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This delegates with a null userState.
        /// </summary>
        public void MountToolsInstallerAsync(ManagedObjectReference _this) {
            this.MountToolsInstallerAsync(_this, null);
        }
        
        public void MountToolsInstallerAsync(ManagedObjectReference _this, object userState) {
            // This is the lazy one-time creation of the completion delegate.
            if ((this.MountToolsInstallerOperationCompleted == null)) {
                this.MountToolsInstallerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMountToolsInstallerOperationCompleted);
            }
            // The request runs without blocking the caller.
            this.InvokeAsync("MountToolsInstaller", new object[] {
                        _this}, this.MountToolsInstallerOperationCompleted, userState);
        }
        
        private void OnMountToolsInstallerOperationCompleted(object arg) {
            // No subscriber means no notification, not even of an error.
            if ((this.MountToolsInstallerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The void result is reported through plain AsyncCompletedEventArgs.
                this.MountToolsInstallerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This is the counterpart operation to MountToolsInstaller, with the same shape: one
        /// reference in, nothing returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UnmountToolsInstaller(ManagedObjectReference _this) {
            // The single argument is the target reference, and the empty reply is ignored.
            this.Invoke("UnmountToolsInstaller", new object[] {
                        _this});
        }
        
        /// <summary>
        /// This is the asynchronous start for UnmountToolsInstaller.
        /// </summary>
        public System.IAsyncResult BeginUnmountToolsInstaller(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UnmountToolsInstaller", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// This completes the call and rethrows any fault.
        /// </summary>
        public void EndUnmountToolsInstaller(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This forwards with a null userState.
        /// </summary>
        public void UnmountToolsInstallerAsync(ManagedObjectReference _this) {
            this.UnmountToolsInstallerAsync(_this, null);
        }
        
        public void UnmountToolsInstallerAsync(ManagedObjectReference _this, object userState) {
            // This caches the completion delegate on first use.
            if ((this.UnmountToolsInstallerOperationCompleted == null)) {
                this.UnmountToolsInstallerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnmountToolsInstallerOperationCompleted);
            }
            // The call returns at once, and completion is posted back through the captured
            // context.
            this.InvokeAsync("UnmountToolsInstaller", new object[] {
                        _this}, this.UnmountToolsInstallerOperationCompleted, userState);
        }
        
        private void OnUnmountToolsInstallerOperationCompleted(object arg) {
            // The event is raised only when handlers are attached.
            if ((this.UnmountToolsInstallerCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is carried because the operation is void.
                this.UnmountToolsInstallerCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Besides the target, this void operation sends a free-form installerOptions string as a
        /// second child element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpgradeTools(ManagedObjectReference _this, string installerOptions) {
            // The order _this then installerOptions must match the signature for positional
            // serialization.
            this.Invoke("UpgradeTools", new object[] {
                        _this,
                        installerOptions});
        }
        
        /// <summary>
        /// This is the asynchronous start with the same two arguments.
        /// </summary>
        public System.IAsyncResult BeginUpgradeTools(ManagedObjectReference _this, string installerOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeTools", new object[] {
                        _this,
                        installerOptions}, callback, asyncState);
        }
        
        /// <summary>
        /// This surfaces any fault from UpgradeTools.
        /// </summary>
        public void EndUpgradeTools(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This passes a null userState to the full overload.
        /// </summary>
        public void UpgradeToolsAsync(ManagedObjectReference _this, string installerOptions) {
            this.UpgradeToolsAsync(_this, installerOptions, null);
        }
        
        public void UpgradeToolsAsync(ManagedObjectReference _this, string installerOptions, object userState) {
            // The completion delegate is created once per client instance.
            if ((this.UpgradeToolsOperationCompleted == null)) {
                this.UpgradeToolsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpgradeToolsOperationCompleted);
            }
            // This sends both arguments without blocking.
            this.InvokeAsync("UpgradeTools", new object[] {
                        _this,
                        installerOptions}, this.UpgradeToolsOperationCompleted, userState);
        }
        
        private void OnUpgradeToolsOperationCompleted(object arg) {
            // A missing subscriber discards the outcome.
            if ((this.UpgradeToolsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain AsyncCompletedEventArgs are used since nothing is returned.
                this.UpgradeToolsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Unlike UpgradeTools, this variant declares a returnval element and hands back a
        /// ManagedObjectReference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference UpgradeTools_Task(ManagedObjectReference _this, string installerOptions) {
            // The string "UpgradeTools_Task" must match this method's name for the metadata
            // lookup. The arguments are the same as UpgradeTools.
            object[] results = this.Invoke("UpgradeTools_Task", new object[] {
                        _this,
                        installerOptions});
            // The single returned reference is read from index 0.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This is the asynchronous start. EndUpgradeTools_Task later yields the reference.
        /// </summary>
        public System.IAsyncResult BeginUpgradeTools_Task(ManagedObjectReference _this, string installerOptions, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpgradeTools_Task", new object[] {
                        _this,
                        installerOptions}, callback, asyncState);
        }
        
        /// <summary>
        /// EndInvoke gives the same results array as the blocking call, so index 0 holds the
        /// reference.
        /// </summary>
        public ManagedObjectReference EndUpgradeTools_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This forwards with a null userState.
        /// </summary>
        public void UpgradeTools_TaskAsync(ManagedObjectReference _this, string installerOptions) {
            this.UpgradeTools_TaskAsync(_this, installerOptions, null);
        }
        
        public void UpgradeTools_TaskAsync(ManagedObjectReference _this, string installerOptions, object userState) {
            // This is the lazy creation of the delegate for this operation alone.
            if ((this.UpgradeTools_TaskOperationCompleted == null)) {
                this.UpgradeTools_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpgradeTools_TaskOperationCompleted);
            }
            // Completion is routed to OnUpgradeTools_TaskOperationCompleted with userState
            // preserved.
            this.InvokeAsync("UpgradeTools_Task", new object[] {
                        _this,
                        installerOptions}, this.UpgradeTools_TaskOperationCompleted, userState);
        }
        
        private void OnUpgradeTools_TaskOperationCompleted(object arg) {
            // Without a subscriber the returned reference is never seen.
            if ((this.UpgradeTools_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args receive the Results array so the handler can read the
                // returned reference after checking Error.
                this.UpgradeTools_TaskCompleted(this, new UpgradeTools_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This returns a VirtualMachineMksTicket object, not a reference, deserialized from the
        /// returnval element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public VirtualMachineMksTicket AcquireMksTicket(ManagedObjectReference _this) {
            // Only the target reference is sent.
            object[] results = this.Invoke("AcquireMksTicket", new object[] {
                        _this});
            // The cast assumes the single reply element deserialized to VirtualMachineMksTicket.
            return ((VirtualMachineMksTicket)(results[0]));
        }
        
        /// <summary>
        /// This is the asynchronous start for AcquireMksTicket.
        /// </summary>
        public System.IAsyncResult BeginAcquireMksTicket(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AcquireMksTicket", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// This returns the ticket from index 0 of the completed call's results and rethrows any
        /// fault.
        /// </summary>
        public VirtualMachineMksTicket EndAcquireMksTicket(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((VirtualMachineMksTicket)(results[0]));
        }
        
        /// <summary>
        /// This delegates with a null userState.
        /// </summary>
        public void AcquireMksTicketAsync(ManagedObjectReference _this) {
            this.AcquireMksTicketAsync(_this, null);
        }
        
        public void AcquireMksTicketAsync(ManagedObjectReference _this, object userState) {
            // The completion delegate is created once and reused.
            if ((this.AcquireMksTicketOperationCompleted == null)) {
                this.AcquireMksTicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcquireMksTicketOperationCompleted);
            }
            // The request runs without blocking, and the ticket is delivered through
            // AcquireMksTicketCompleted.
            this.InvokeAsync("AcquireMksTicket", new object[] {
                        _this}, this.AcquireMksTicketOperationCompleted, userState);
        }
        
        private void OnAcquireMksTicketOperationCompleted(object arg) {
            // No subscriber means the ticket and any error are discarded.
            if ((this.AcquireMksTicketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // AcquireMksTicketCompletedEventArgs receives the Results array so the handler can
                // reach the ticket.
                this.AcquireMksTicketCompleted(this, new AcquireMksTicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This void operation takes two integers after the target. A call such as
        /// SetScreenResolution(vm, 1024, 768) builds the array {vm, 1024, 768}, which is sent as
        /// width then height.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetScreenResolution(ManagedObjectReference _this, int width, int height) {
            // The integers are boxed into the object array. Swapping their order here would send
            // the width as the height.
            this.Invoke("SetScreenResolution", new object[] {
                        _this,
                        width,
                        height});
        }
        
        /// <summary>
        /// This is the asynchronous start with the same three arguments in the same order.
        /// </summary>
        public System.IAsyncResult BeginSetScreenResolution(ManagedObjectReference _this, int width, int height, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetScreenResolution", new object[] {
                        _this,
                        width,
                        height}, callback, asyncState);
        }
        
        /// <summary>
        /// This surfaces any fault from the request.
        /// </summary>
        public void EndSetScreenResolution(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This forwards with a null userState.
        /// </summary>
        public void SetScreenResolutionAsync(ManagedObjectReference _this, int width, int height) {
            this.SetScreenResolutionAsync(_this, width, height, null);
        }
        
        public void SetScreenResolutionAsync(ManagedObjectReference _this, int width, int height, object userState) {
            // This caches the completion delegate on first use.
            if ((this.SetScreenResolutionOperationCompleted == null)) {
                this.SetScreenResolutionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetScreenResolutionOperationCompleted);
            }
            // The call returns immediately, and completion is posted back later.
            this.InvokeAsync("SetScreenResolution", new object[] {
                        _this,
                        width,
                        height}, this.SetScreenResolutionOperationCompleted, userState);
        }
        
        private void OnSetScreenResolutionOperationCompleted(object arg) {
            // The event fires only when subscribed.
            if ((this.SetScreenResolutionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The void operation reports only error, cancellation and state.
                this.SetScreenResolutionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This void operation takes only the target reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DefragmentAllDisks(ManagedObjectReference _this) {
            // The reply carries no value, so the results are not read.
            this.Invoke("DefragmentAllDisks", new object[] {
                        _this});
        }
        
        /// <summary>
        /// This is the asynchronous start for DefragmentAllDisks.
        /// </summary>
        public System.IAsyncResult BeginDefragmentAllDisks(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DefragmentAllDisks", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// This completes the call and rethrows any fault.
        /// </summary>
        public void EndDefragmentAllDisks(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This delegates with a null userState.
        /// </summary>
        public void DefragmentAllDisksAsync(ManagedObjectReference _this) {
            this.DefragmentAllDisksAsync(_this, null);
        }
        
        public void DefragmentAllDisksAsync(ManagedObjectReference _this, object userState) {
            // This is the lazy one-time creation of the completion delegate.
            if ((this.DefragmentAllDisksOperationCompleted == null)) {
                this.DefragmentAllDisksOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDefragmentAllDisksOperationCompleted);
            }
            // The request runs without blocking, and the outcome arrives via
            // DefragmentAllDisksCompleted.
            this.InvokeAsync("DefragmentAllDisks", new object[] {
                        _this}, this.DefragmentAllDisksOperationCompleted, userState);
        }
        
        private void OnDefragmentAllDisksOperationCompleted(object arg) {
            // Without subscribers the outcome is lost.
            if ((this.DefragmentAllDisksCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Plain completion args are used because nothing is returned.
                this.DefragmentAllDisksCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This void operation takes the target reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveAlarm(ManagedObjectReference _this) {
            // Only the reference is sent, and the empty reply is ignored.
            this.Invoke("RemoveAlarm", new object[] {
                        _this});
        }
        
        /// <summary>
        /// This is the asynchronous start for RemoveAlarm.
        /// </summary>
        public System.IAsyncResult BeginRemoveAlarm(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveAlarm", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// This rethrows any fault from the request.
        /// </summary>
        public void EndRemoveAlarm(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This forwards with a null userState.
        /// </summary>
        public void RemoveAlarmAsync(ManagedObjectReference _this) {
            this.RemoveAlarmAsync(_this, null);
        }
        
        public void RemoveAlarmAsync(ManagedObjectReference _this, object userState) {
            // The completion delegate is created once per client.
            if ((this.RemoveAlarmOperationCompleted == null)) {
                this.RemoveAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAlarmOperationCompleted);
            }
            // This returns at once, and RemoveAlarmCompleted reports the outcome.
            this.InvokeAsync("RemoveAlarm", new object[] {
                        _this}, this.RemoveAlarmOperationCompleted, userState);
        }
        
        private void OnRemoveAlarmOperationCompleted(object arg) {
            // The event is raised only for attached handlers.
            if ((this.RemoveAlarmCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The void operation reports only error, cancellation and state.
                this.RemoveAlarmCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This void operation sends the target plus an AlarmSpec, which is serialized as a nested
        /// element after the reference.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec) {
            // The order _this then spec must match the parameters for positional mapping.
            this.Invoke("ReconfigureAlarm", new object[] {
                        _this,
                        spec});
        }
        
        /// <summary>
        /// This is the asynchronous start with the same two arguments.
        /// </summary>
        public System.IAsyncResult BeginReconfigureAlarm(ManagedObjectReference _this, AlarmSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureAlarm", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }
        
        /// <summary>
        /// This completes the call and surfaces any fault.
        /// </summary>
        public void EndReconfigureAlarm(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This forwards with a null userState.
        /// </summary>
        public void ReconfigureAlarmAsync(ManagedObjectReference _this, AlarmSpec spec) {
            this.ReconfigureAlarmAsync(_this, spec, null);
        }
        
        public void ReconfigureAlarmAsync(ManagedObjectReference _this, AlarmSpec spec, object userState) {
            // This lazily creates and caches the completion delegate, which wraps
            // OnReconfigureAlarmOperationCompleted.
            if ((this.ReconfigureAlarmOperationCompleted == null)) {
                this.ReconfigureAlarmOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureAlarmOperationCompleted);
            }
            // This sends the reference and spec without blocking. The cached delegate routes the
            // reply, and userState is carried through to the completion arguments.
            this.InvokeAsync("ReconfigureAlarm", new object[] {
                        _this,
                        spec}, this.ReconfigureAlarmOperationCompleted, userState);
        }
    }
}
