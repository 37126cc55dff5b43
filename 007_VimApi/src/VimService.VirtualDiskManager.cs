namespace VimApi {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        ///     <returns>The URI for the newly created disk.</returns>
        /// <param name="spec">Specification of the type and location of the disk to be created.</param>
        /// <param name="datacenter">Reference to the datacenter used to resolve the name parameter.</param>
        /// <param name="name">The path to the disk, in verbose form. For example, "[storage1] dir/disk.vmdk".</param>
        /// <param name="_this">A reference to the VirtualDiskManager managed object.</param>
        /// <remarks>
        ///     <para>Create a virtual disk file or set of files. </para>
        ///     <para>Inspect the disk spec before continuing with the virtual disk creation operation.  If any value is wrong or missing
        /// create a new spec before trying to create a disk.</para>
        ///     <para>If the disk file specified is non-existent, the result of this operation
        /// is a new virtual disk file or set of files.  Unless instructed otherwise, the
        /// parameters of the newly created virtual disk will be derived from the disk
        /// parameters of its parent.  When creating a virtual disk using this form,
        /// createParameters.parent must be null.  If the parent is null, then a base disk
        /// will be created.</para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Creates a virtual disk.</summary>
        /// <returns>returnval Type: xsd:string</returns>
        /// </xmlcomments>
        public string EndCreateVirtualDisk(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any SOAP fault or transport error raised by the call that
            // BeginCreateVirtualDisk started. The response holds a single returnval element, so
            // the disk URI is always at index 0.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState. Use the other overload to tell several pending
        /// calls apart when their completions arrive.
        /// </summary>
        public void CreateVirtualDiskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec) {
            this.CreateVirtualDiskAsync(_this, name, datacenter, spec, null);
        }
        
        public void CreateVirtualDiskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec, object userState) {
            // The delegate is created on first use and then reused by every later call, so
            // repeated calls do not allocate a new callback each time.
            if ((this.CreateVirtualDiskOperationCompleted == null)) {
                this.CreateVirtualDiskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateVirtualDiskOperationCompleted);
            }
            // The strings must match the SOAP operation names. The array must follow the order of
            // the method's parameters, which is also the order of the elements in the wrapped
            // request.
            this.InvokeAsync("CreateVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        spec}, this.CreateVirtualDiskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion is raised through the SendOrPostCallback, so it runs on the context captured
        /// when the call began. If no handler is attached to fq, the result and any error are
        /// dropped silently.
        /// </summary>
        private void OnCreateVirtualDiskOperationCompleted(object arg) {
            if ((this.CreateVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array is handed to the event args unchanged. A reader gets the
                // disk URI from them only when Error is null and Cancelled is false.
                this.CreateVirtualDiskCompleted(this, new CreateVirtualDiskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Literal, wrapped document style with the urn:vim25 namespace sets the request element
        /// names. Changing these attributes changes the message the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec) {
            // The _Task form returns at once with a reference to a server-side task, not to the
            // disk. The disk work may still be running, or may later fail, after this call
            // returns.
            object[] results = this.Invoke("CreateVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        spec});
            // The cast holds because the response declares a single ManagedObjectReference
            // returnval.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        spec}, callback, asyncState);
        }
        
        /// <remarks>
        ///     <para>Create a virtual disk file or set of files. </para>
        ///     <para>Inspect the disk spec before continuing with the virtual disk creation operation.  If any value is wrong or missing
        /// create a new spec before trying to create a disk.</para>
        ///     <para>If the disk file specified is non-existent, the result of this operation
        /// is a new virtual disk file or set of files.  Unless instructed otherwise, the
        /// parameters of the newly created virtual disk will be derived from the disk
        /// parameters of its parent.  When creating a virtual disk using this form,
        /// createParameters.parent must be null.  If the parent is null, then a base disk
        /// will be created.</para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Creates a virtual disk.</summary>
        /// <param name="_this">A reference to the VirtualDiskManager managed object.</param>
        /// <param name="name">The path to the disk, in verbose form. For example, "[storage1] dir/disk.vmdk".</param>
        /// <param name="datacenter">Reference to the datacenter used to resolve the name parameter.</param>
        /// <param name="spec">Specification of the type and location of the disk to be created.</param>
        /// <returns>returnval Type: tns:ManagedObjectReference</returns>
        /// </xmlcomments>
        public ManagedObjectReference EndCreateVirtualDisk_Task(System.IAsyncResult asyncResult) {
            // This returns the task reference only. The outcome of the disk creation has to be
            // read from that task.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState to the overload below.
        /// </summary>
        public void CreateVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec) {
            this.CreateVirtualDisk_TaskAsync(_this, name, datacenter, spec, null);
        }
        
        public void CreateVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, VirtualDiskSpec spec, object userState) {
            // This callback is created lazily, once, the same way as the one for
            // CreateVirtualDisk.
            if ((this.CreateVirtualDisk_TaskOperationCompleted == null)) {
                this.CreateVirtualDisk_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateVirtualDisk_TaskOperationCompleted);
            }
            this.InvokeAsync("CreateVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        spec}, this.CreateVirtualDisk_TaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// If no handler is attached to fr, the completion is ignored, and so are any error and the
        /// returned task reference.
        /// </summary>
        private void OnCreateVirtualDisk_TaskOperationCompleted(object arg) {
            if ((this.CreateVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateVirtualDisk_TaskCompleted(this, new CreateVirtualDisk_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteVirtualDisk(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            // The operation has no return value, so the results array is discarded. A server fault
            // is still thrown from Invoke.
            this.Invoke("DeleteVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter});
        }
        
        public System.IAsyncResult BeginDeleteVirtualDisk(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para>Deletes a virtual disk. </para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Deletes a virtual disk.</summary>
        /// </xmlcomments>
        public void EndDeleteVirtualDisk(System.IAsyncResult asyncResult) {
            // EndInvoke is called only to complete the call and to rethrow a fault. There is no
            // result to read.
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void DeleteVirtualDiskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            this.DeleteVirtualDiskAsync(_this, name, datacenter, null);
        }
        
        public void DeleteVirtualDiskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, object userState) {
            // The callback is created once and reused by later calls.
            if ((this.DeleteVirtualDiskOperationCompleted == null)) {
                this.DeleteVirtualDiskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteVirtualDiskOperationCompleted);
            }
            this.InvokeAsync("DeleteVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, this.DeleteVirtualDiskOperationCompleted, userState);
        }
        
        /// <summary>
        /// The event uses plain AsyncCompletedEventArgs because the operation returns nothing. Only
        /// Error, Cancelled and UserState carry information.
        /// </summary>
        private void OnDeleteVirtualDiskOperationCompleted(object arg) {
            if ((this.DeleteVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // If no handler is attached to fs, a failed delete goes unnoticed.
                this.DeleteVirtualDiskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference DeleteVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            // This returns a task reference right away. The delete has not necessarily finished
            // when the call returns.
            object[] results = this.Invoke("DeleteVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para>Deletes a virtual disk. </para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Deletes a virtual disk.</summary>
        /// </xmlcomments>
        public ManagedObjectReference EndDeleteVirtualDisk_Task(System.IAsyncResult asyncResult) {
            // The reference returned here identifies the delete task, not a confirmation that the
            // disk is gone.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void DeleteVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            this.DeleteVirtualDisk_TaskAsync(_this, name, datacenter, null);
        }
        
        public void DeleteVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, object userState) {
            // The callback is created once and reused.
            if ((this.DeleteVirtualDisk_TaskOperationCompleted == null)) {
                this.DeleteVirtualDisk_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteVirtualDisk_TaskOperationCompleted);
            }
            this.InvokeAsync("DeleteVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter}, this.DeleteVirtualDisk_TaskOperationCompleted, userState);
        }
        
        private void OnDeleteVirtualDisk_TaskOperationCompleted(object arg) {
            // Without a handler on ft, the task reference and any error are lost.
            if ((this.DeleteVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteVirtualDisk_TaskCompleted(this, new DeleteVirtualDisk_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// forceSpecified is marked XmlIgnore because it is not sent as an element of its own. With
        /// the standard XmlSerializer Specified pattern, force is written into the request only
        /// when forceSpecified is true. Otherwise the element is left out and the server applies
        /// its default.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string MoveVirtualDisk(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, [System.Xml.Serialization.XmlIgnoreAttribute()] bool forceSpecified) {
            // Both flags are kept in the array in parameter order, even though forceSpecified is
            // not serialized as an element. Dropping it or reordering the entries would misalign
            // the message.
            object[] results = this.Invoke("MoveVirtualDisk", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        force,
                        forceSpecified});
            // This returns the path of the moved disk as a single string. It is the only element
            // in the response.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Passing false for forceSpecified omits force no matter what value force holds. For
        /// example, force true with forceSpecified false sends no overwrite instruction.
        /// </summary>
        public System.IAsyncResult BeginMoveVirtualDisk(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, bool forceSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveVirtualDisk", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        force,
                        forceSpecified}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para> Moves a virtual disk file or set of files that comprise a virtual disk
        /// from one location on a datastore to another.</para>
        /// <para>If any file in the set that comprises a virtual disk is locked, then
        /// this process will fail. </para>
        /// <para>The same operation also acts as a rename operation when the source
        /// datastore in the same as the destination datastore.</para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Moves a virtual disk.</summary>
        /// <returns>returnval Type: xsd:string</returns>
        /// </xmlcomments>
        public string EndMoveVirtualDisk(System.IAsyncResult asyncResult) {
            // This rethrows a move failure, such as a locked file, that was raised after
            // BeginMoveVirtualDisk.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void MoveVirtualDiskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, bool forceSpecified) {
            this.MoveVirtualDiskAsync(_this, sourceName, sourceDatacenter, destName, destDatacenter, force, forceSpecified, null);
        }
        
        public void MoveVirtualDiskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, bool forceSpecified, object userState) {
            // The callback is created once and reused.
            if ((this.MoveVirtualDiskOperationCompleted == null)) {
                this.MoveVirtualDiskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveVirtualDiskOperationCompleted);
            }
            this.InvokeAsync("MoveVirtualDisk", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        force,
                        forceSpecified}, this.MoveVirtualDiskOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a handler on fu, the moved path and any error are discarded.
        /// </summary>
        private void OnMoveVirtualDiskOperationCompleted(object arg) {
            if ((this.MoveVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveVirtualDiskCompleted(this, new MoveVirtualDiskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MoveVirtualDisk_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, [System.Xml.Serialization.XmlIgnoreAttribute()] bool forceSpecified) {
            // This returns a task reference immediately. The move finishes, or fails, on the
            // server later. The same force and forceSpecified rule applies as for MoveVirtualDisk.
            object[] results = this.Invoke("MoveVirtualDisk_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        force,
                        forceSpecified});
            // The cast holds because the single returnval is a ManagedObjectReference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginMoveVirtualDisk_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, bool forceSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveVirtualDisk_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        force,
                        forceSpecified}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para> Moves a virtual disk file or set of files that comprise a virtual disk
        /// from one location on a datastore to another.</para>
        /// <para>If any file in the set that comprises a virtual disk is locked, then
        /// this process will fail. </para>
        /// <para>The same operation also acts as a rename operation when the source
        /// datastore in the same as the destination datastore.</para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Asynchronous version of MoveVirtualDisk.</summary>
        /// <param name="_this">A reference to the VirtualDiskManager managed object.</param>
        /// <param name="sourceName">The name of the source of the move operation.</param>
        /// <param name="sourceDatacenter">The reference to the datacenter that resolves the sourceName parameter.</param>
        /// <param name="destName">The destination of the move operation.</param>
        /// <param name="destDatacenter">The reference to the datacenter that resolves the destName parameter.</param>
        /// <param name="force">Instructs the server to overwrite the destination virtual disk if a conflict occurs.</param>
        /// <returns>returnval Type: tns:ManagedObjectReference</returns>
        /// </xmlcomments>
        public ManagedObjectReference EndMoveVirtualDisk_Task(System.IAsyncResult asyncResult) {
            // This yields the task reference only. The result of the move is read from that task.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void MoveVirtualDisk_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, bool forceSpecified) {
            this.MoveVirtualDisk_TaskAsync(_this, sourceName, sourceDatacenter, destName, destDatacenter, force, forceSpecified, null);
        }
        
        public void MoveVirtualDisk_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, bool force, bool forceSpecified, object userState) {
            // The callback is created once and reused.
            if ((this.MoveVirtualDisk_TaskOperationCompleted == null)) {
                this.MoveVirtualDisk_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveVirtualDisk_TaskOperationCompleted);
            }
            this.InvokeAsync("MoveVirtualDisk_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        force,
                        forceSpecified}, this.MoveVirtualDisk_TaskOperationCompleted, userState);
        }
        
        private void OnMoveVirtualDisk_TaskOperationCompleted(object arg) {
            // If no handler is attached to fv, the completion is ignored.
            if ((this.MoveVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveVirtualDisk_TaskCompleted(this, new MoveVirtualDisk_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// destSpec is sent between destDatacenter and force. force is only included when
        /// forceSpecified is true, as with the move operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string CopyVirtualDisk(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, [System.Xml.Serialization.XmlIgnoreAttribute()] bool forceSpecified) {
            // The array order must stay aligned with the parameter list and with the request
            // elements.
            object[] results = this.Invoke("CopyVirtualDisk", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        destSpec,
                        force,
                        forceSpecified});
            // This returns the path of the copy as the single returnval string.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCopyVirtualDisk(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, bool forceSpecified, System.AsyncCallback callback, object asyncState) {
            // The array follows the same order as the blocking call, so both forms send the same
            // message.
            return this.BeginInvoke("CopyVirtualDisk", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        destSpec,
                        force,
                        forceSpecified}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para> Copies a virtual disk file or set of files that comprise a virtual disk
        /// from one location on a datastore to another.</para>
        /// <para>If any file in the set that comprises a virtual disk is locked, then
        /// this process will fail.  </para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Copies a virtual disk.</summary>
        /// <returns>returnval Type: xsd:string</returns>
        /// </xmlcomments>
        public string EndCopyVirtualDisk(System.IAsyncResult asyncResult) {
            // This rethrows a copy fault raised after BeginCopyVirtualDisk.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void CopyVirtualDiskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, bool forceSpecified) {
            this.CopyVirtualDiskAsync(_this, sourceName, sourceDatacenter, destName, destDatacenter, destSpec, force, forceSpecified, null);
        }
        
        public void CopyVirtualDiskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, bool forceSpecified, object userState) {
            // The callback is created once and reused.
            if ((this.CopyVirtualDiskOperationCompleted == null)) {
                this.CopyVirtualDiskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyVirtualDiskOperationCompleted);
            }
            this.InvokeAsync("CopyVirtualDisk", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        destSpec,
                        force,
                        forceSpecified}, this.CopyVirtualDiskOperationCompleted, userState);
        }
        
        private void OnCopyVirtualDiskOperationCompleted(object arg) {
            // Without a handler on fw, the copied path and any error are lost.
            if ((this.CopyVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyVirtualDiskCompleted(this, new CopyVirtualDiskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CopyVirtualDisk_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, [System.Xml.Serialization.XmlIgnoreAttribute()] bool forceSpecified) {
            // This returns a task reference right away. The copy may still be running after the
            // call returns.
            object[] results = this.Invoke("CopyVirtualDisk_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        destSpec,
                        force,
                        forceSpecified});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginCopyVirtualDisk_Task(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, bool forceSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CopyVirtualDisk_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        destSpec,
                        force,
                        forceSpecified}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para> Copies a virtual disk file or set of files that comprise a virtual disk
        /// from one location on a datastore to another.</para>
        /// <para>If any file in the set that comprises a virtual disk is locked, then
        /// this process will fail.  </para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Asynchronous version of CopyVirtualDisk.</summary>
        /// <param name="_this">A reference to the VirtualDiskManager managed object.</param>
        /// <param name="sourceName">The name of the virtual disk to be to copied.</param>
        /// <param name="sourceDatacenter">The reference to the datacenter that resolves the sourceName parameter.</param>
        /// <param name="destName">The name of the destination of the copy operation.</param>
        /// <param name="destDatacenter">The reference to the datacenter that resolves the destName parameter.</param>
        /// <param name="destSpec">Specification for the resultng copy object.</param>
        /// <param name="force">Instructs the server to overwrite the destination virtual disk if a conflict occurs.</param>
        /// <returns>returnval Type: tns:ManagedObjectReference</returns>
        /// </xmlcomments>
        public ManagedObjectReference EndCopyVirtualDisk_Task(System.IAsyncResult asyncResult) {
            // The reference identifies the copy task, not the new disk.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void CopyVirtualDisk_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, bool forceSpecified) {
            this.CopyVirtualDisk_TaskAsync(_this, sourceName, sourceDatacenter, destName, destDatacenter, destSpec, force, forceSpecified, null);
        }
        
        public void CopyVirtualDisk_TaskAsync(ManagedObjectReference _this, string sourceName, ManagedObjectReference sourceDatacenter, string destName, ManagedObjectReference destDatacenter, VirtualDiskSpec destSpec, bool force, bool forceSpecified, object userState) {
            // The callback is created once and reused.
            if ((this.CopyVirtualDisk_TaskOperationCompleted == null)) {
                this.CopyVirtualDisk_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCopyVirtualDisk_TaskOperationCompleted);
            }
            this.InvokeAsync("CopyVirtualDisk_Task", new object[] {
                        _this,
                        sourceName,
                        sourceDatacenter,
                        destName,
                        destDatacenter,
                        destSpec,
                        force,
                        forceSpecified}, this.CopyVirtualDisk_TaskOperationCompleted, userState);
        }
        
        private void OnCopyVirtualDisk_TaskOperationCompleted(object arg) {
            // If no handler is attached to fx, the completion is ignored.
            if ((this.CopyVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CopyVirtualDisk_TaskCompleted(this, new CopyVirtualDisk_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// newCapacityKb is in kilobytes. For example, 10 GB is 10 * 1024 * 1024 = 10485760. It is
        /// a long, so capacities above 2 TB, the limit of an int in KB, can be sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ExtendVirtualDisk(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb) {
            // The call returns nothing. The file system inside the disk is not extended by it.
            this.Invoke("ExtendVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        newCapacityKb});
        }
        
        public System.IAsyncResult BeginExtendVirtualDisk(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, System.AsyncCallback callback, object asyncState) {
            // The argument order matches ExtendVirtualDisk, so both forms send the same message.
            return this.BeginInvoke("ExtendVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        newCapacityKb}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para> Increases the capacity of a virtual disk while preserving the data in
        /// the disk.  Any file system located on the disk must be extended separately.</para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Expands the capacity of a virtual disk.</summary>
        /// </xmlcomments>
        public void EndExtendVirtualDisk(System.IAsyncResult asyncResult) {
            // EndInvoke is called only to complete the call and to rethrow a fault.
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void ExtendVirtualDiskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb) {
            this.ExtendVirtualDiskAsync(_this, name, datacenter, newCapacityKb, null);
        }
        
        public void ExtendVirtualDiskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, object userState) {
            // The callback is created once and reused.
            if ((this.ExtendVirtualDiskOperationCompleted == null)) {
                this.ExtendVirtualDiskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExtendVirtualDiskOperationCompleted);
            }
            this.InvokeAsync("ExtendVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        newCapacityKb}, this.ExtendVirtualDiskOperationCompleted, userState);
        }
        
        /// <summary>
        /// The operation returns nothing, so the event uses plain AsyncCompletedEventArgs.
        /// </summary>
        private void OnExtendVirtualDiskOperationCompleted(object arg) {
            if ((this.ExtendVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // If no handler is attached to fy, a failed extend goes unnoticed.
                this.ExtendVirtualDiskCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ExtendVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb) {
            // This returns a task reference at once. The capacity change finishes on the server
            // later.
            object[] results = this.Invoke("ExtendVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        newCapacityKb});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginExtendVirtualDisk_Task(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ExtendVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        newCapacityKb}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para> Increases the capacity of a virtual disk while preserving the data in
        /// the disk.  Any file system located on the disk must be extended separately.</para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Expands the capacity of a virtual disk.</summary>
        /// <param name="_this">A reference to the VirtualDiskManager managed object.</param>
        /// <param name="name">Fully qualified path in datastore URI to the virtual disk.</param>
        /// <param name="datacenter">The reference to the datacenter that resolves the name parameter.</param>
        /// <param name="newCapacityKb">The new capacity of the virtual disk, in KB.</param>
        /// <returns>returnval Type: tns:ManagedObjectReference</returns>
        /// </xmlcomments>
        public ManagedObjectReference EndExtendVirtualDisk_Task(System.IAsyncResult asyncResult) {
            // This returns the task reference only. The new capacity must be checked through that
            // task or through the disk.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void ExtendVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb) {
            this.ExtendVirtualDisk_TaskAsync(_this, name, datacenter, newCapacityKb, null);
        }
        
        public void ExtendVirtualDisk_TaskAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, long newCapacityKb, object userState) {
            // The callback is created once and reused.
            if ((this.ExtendVirtualDisk_TaskOperationCompleted == null)) {
                this.ExtendVirtualDisk_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExtendVirtualDisk_TaskOperationCompleted);
            }
            this.InvokeAsync("ExtendVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        newCapacityKb}, this.ExtendVirtualDisk_TaskOperationCompleted, userState);
        }
        
        private void OnExtendVirtualDisk_TaskOperationCompleted(object arg) {
            // Without a handler on fz, the task reference and any error are discarded.
            if ((this.ExtendVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ExtendVirtualDisk_TaskCompleted(this, new ExtendVirtualDisk_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public int QueryVirtualDiskFragmentation(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            // This is a blocking query. It has no _Task form here, and the server answers with a
            // single int.
            object[] results = this.Invoke("QueryVirtualDiskFragmentation", new object[] {
                        _this,
                        name,
                        datacenter});
            // The cast to int holds because the response declares returnval as xsd:int.
            return ((int)(results[0]));
        }
        
        public System.IAsyncResult BeginQueryVirtualDiskFragmentation(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryVirtualDiskFragmentation", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }
        
        /// <remarks>
        /// <para>Queries how fragmented a virtual disk is.</para>
        /// </remarks>
        /// <xmlcomments>
        /// <summary>Returns information about the fragmentation of a virtual disk. </summary>
        /// <returns>returnval Type: xsd:int</returns>
        /// </xmlcomments>
        public int EndQueryVirtualDiskFragmentation(System.IAsyncResult asyncResult) {
            // This rethrows a fault raised after BeginQueryVirtualDiskFragmentation.
            object[] results = this.EndInvoke(asyncResult);
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// This overload passes a null userState.
        /// </summary>
        public void QueryVirtualDiskFragmentationAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter) {
            this.QueryVirtualDiskFragmentationAsync(_this, name, datacenter, null);
        }
        
        public void QueryVirtualDiskFragmentationAsync(ManagedObjectReference _this, string name, ManagedObjectReference datacenter, object userState) {
            // The callback is created once, on the first call, and reused by every later call.
            if ((this.QueryVirtualDiskFragmentationOperationCompleted == null)) {
                this.QueryVirtualDiskFragmentationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryVirtualDiskFragmentationOperationCompleted);
            }
            this.InvokeAsync("QueryVirtualDiskFragmentation", new object[] {
                        _this,
                        name,
                        datacenter}, this.QueryVirtualDiskFragmentationOperationCompleted, userState);
        }
        
    }
}
