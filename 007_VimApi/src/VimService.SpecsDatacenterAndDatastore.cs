/*
 * Client-side SOAP proxy calls for the urn:vim25 service, covering customization specifications,
 * host connection queries, multi-VM power-on, datastore rename, refresh and destroy, and
 * diagnostic log reading. Each remote operation is exposed four ways: a blocking call through
 * Invoke, a Begin/End pair for the IAsyncResult pattern, and a pair of event-based Async overloads
 * whose completion reaches a private On...Completed handler that raises a public event. Every
 * variant gives the base protocol an operation name string and an ordered object array, and the
 * base class turns these into a wrapped, literal SOAP body. Every request carries the
 * ManagedObjectReference _this as its first element. The SendOrPostCallback fields are filled on
 * first event-based use and reused afterwards.
 */
namespace VimApi {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The empty action string leaves the SOAPAction header without a specific action. Wrapped
        /// puts the arguments inside an element named after the operation in urn:vim25, and Literal
        /// writes them in their XML schema shape rather than with SOAP encoding.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DuplicateCustomizationSpec(ManagedObjectReference _this, string name, string newName) {
            // Invoke blocks until the response arrives. A server fault surfaces here as a
            // SoapException, and because the operation returns nothing, the result array is
            // ignored.
            this.Invoke("DuplicateCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName});
        }
        
        /// <summary>
        /// Starts the same request without blocking. The array order must match the synchronous
        /// signature, because the base class pairs elements with parameters by position and finds
        /// the serialization rules through the operation name string.
        /// </summary>
        public System.IAsyncResult BeginDuplicateCustomizationSpec(ManagedObjectReference _this, string name, string newName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DuplicateCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult returned by BeginDuplicateCustomizationSpec. It waits if
        /// the call is still running and rethrows any failure, so this is where errors of the Begin
        /// path are observed.
        /// </summary>
        public void EndDuplicateCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        /// <summary>
        /// Passes a null userState, so the completion event cannot tell this call apart from other
        /// pending calls by its state.
        /// </summary>
        public void DuplicateCustomizationSpecAsync(ManagedObjectReference _this, string name, string newName) {
            this.DuplicateCustomizationSpecAsync(_this, name, newName, null);
        }
        
        public void DuplicateCustomizationSpecAsync(ManagedObjectReference _this, string name, string newName, object userState) {
            // The delegate is created only while the field is null and is then cached, so later
            // calls post through the same instance instead of allocating a new one.
            if ((this.DuplicateCustomizationSpecOperationCompleted == null)) {
                this.DuplicateCustomizationSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDuplicateCustomizationSpecOperationCompleted);
            }
            // InvokeAsync returns at once. When the response arrives, the base class posts the
            // cached callback through the synchronization context captured for this operation, so
            // a UI caller gets its completion on the UI thread.
            this.InvokeAsync("DuplicateCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName}, this.DuplicateCustomizationSpecOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the event-based call finishes. If nothing subscribes to
        /// DuplicateCustomizationSpecCompleted, the outcome is dropped, including any error.
        /// </summary>
        private void OnDuplicateCustomizationSpecOperationCompleted(object arg) {
            if ((this.DuplicateCustomizationSpecCompleted != null)) {
                // The argument posted by the base class is the InvokeCompletedEventArgs it built,
                // so this cast holds for callbacks that come from InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation has no result to expose, so only the error, the cancellation
                // flag and the caller's state are forwarded in a plain AsyncCompletedEventArgs.
                this.DuplicateCustomizationSpecCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the duplicate operation. The two strings are written under the parameter
        /// names name and newName, so swapping the values in the array would swap them on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameCustomizationSpec(ManagedObjectReference _this, string name, string newName) {
            this.Invoke("RenameCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName});
        }
        
        /// <summary>
        /// A non-null callback is invoked when the request completes, and asyncState comes back as
        /// IAsyncResult.AsyncState so the caller can match the result to its call.
        /// </summary>
        public System.IAsyncResult BeginRenameCustomizationSpec(ManagedObjectReference _this, string name, string newName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName}, callback, asyncState);
        }
        
        public void EndRenameCustomizationSpec(System.IAsyncResult asyncResult) {
            // Returns nothing on success. A server fault or transport failure is thrown from here,
            // not from BeginRenameCustomizationSpec.
            this.EndInvoke(asyncResult);
        }
        
        public void RenameCustomizationSpecAsync(ManagedObjectReference _this, string name, string newName) {
            this.RenameCustomizationSpecAsync(_this, name, newName, null);
        }
        
        public void RenameCustomizationSpecAsync(ManagedObjectReference _this, string name, string newName, object userState) {
            if ((this.RenameCustomizationSpecOperationCompleted == null)) {
                this.RenameCustomizationSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameCustomizationSpecOperationCompleted);
            }
            this.InvokeAsync("RenameCustomizationSpec", new object[] {
                        _this,
                        name,
                        newName}, this.RenameCustomizationSpecOperationCompleted, userState);
        }
        
        /// <summary>
        /// Routing completion through this handler makes RenameCustomizationSpecCompleted
        /// subscribers see this client as sender and receive the userState given to the Async
        /// overload.
        /// </summary>
        private void OnRenameCustomizationSpecOperationCompleted(object arg) {
            if ((this.RenameCustomizationSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameCustomizationSpecCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The return attribute tells the deserializer to read the result from the returnval
        /// element of the wrapped response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string CustomizationSpecItemToXml(ManagedObjectReference _this, CustomizationSpecItem item) {
            // results holds the values deserialized from the response, with the return value at
            // index 0.
            object[] results = this.Invoke("CustomizationSpecItemToXml", new object[] {
                        _this,
                        item});
            // The cast matches the declared return type, so the string read from returnval is
            // handed back unchanged.
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCustomizationSpecItemToXml(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CustomizationSpecItemToXml", new object[] {
                        _this,
                        item}, callback, asyncState);
        }
        
        /// <summary>
        /// Same extraction as the blocking call, applied to the array that EndInvoke returns once
        /// the Begin call has completed.
        /// </summary>
        public string EndCustomizationSpecItemToXml(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void CustomizationSpecItemToXmlAsync(ManagedObjectReference _this, CustomizationSpecItem item) {
            this.CustomizationSpecItemToXmlAsync(_this, item, null);
        }
        
        public void CustomizationSpecItemToXmlAsync(ManagedObjectReference _this, CustomizationSpecItem item, object userState) {
            // The same lazy null check as in the other operations keeps one callback per
            // operation, shared by every event-based call of CustomizationSpecItemToXml.
            if ((this.CustomizationSpecItemToXmlOperationCompleted == null)) {
                this.CustomizationSpecItemToXmlOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCustomizationSpecItemToXmlOperationCompleted);
            }
            this.InvokeAsync("CustomizationSpecItemToXml", new object[] {
                        _this,
                        item}, this.CustomizationSpecItemToXmlOperationCompleted, userState);
        }
        
        private void OnCustomizationSpecItemToXmlOperationCompleted(object arg) {
            if ((this.CustomizationSpecItemToXmlCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, the Results array is passed on, so the typed event
                // args can give subscribers the returned string.
                this.CustomizationSpecItemToXmlCompleted(this, new CustomizationSpecItemToXmlCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// specItemXml goes out as a plain string element. XmlSerializer escapes markup characters
        /// such as &lt; and &amp;, so the XML text arrives as text content rather than as nested
        /// elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public CustomizationSpecItem XmlToCustomizationSpecItem(ManagedObjectReference _this, string specItemXml) {
            object[] results = this.Invoke("XmlToCustomizationSpecItem", new object[] {
                        _this,
                        specItemXml});
            // The returnval element has already been deserialized into a CustomizationSpecItem
            // object graph by this point; the cast only restores the static type.
            return ((CustomizationSpecItem)(results[0]));
        }
        
        public System.IAsyncResult BeginXmlToCustomizationSpecItem(ManagedObjectReference _this, string specItemXml, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("XmlToCustomizationSpecItem", new object[] {
                        _this,
                        specItemXml}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the same deserialized item as the blocking call, or rethrows the failure of the
        /// Begin call.
        /// </summary>
        public CustomizationSpecItem EndXmlToCustomizationSpecItem(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CustomizationSpecItem)(results[0]));
        }
        
        public void XmlToCustomizationSpecItemAsync(ManagedObjectReference _this, string specItemXml) {
            this.XmlToCustomizationSpecItemAsync(_this, specItemXml, null);
        }
        
        public void XmlToCustomizationSpecItemAsync(ManagedObjectReference _this, string specItemXml, object userState) {
            // Checking the field first keeps the delegate stable across repeated calls of this
            // operation.
            if ((this.XmlToCustomizationSpecItemOperationCompleted == null)) {
                this.XmlToCustomizationSpecItemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnXmlToCustomizationSpecItemOperationCompleted);
            }
            this.InvokeAsync("XmlToCustomizationSpecItem", new object[] {
                        _this,
                        specItemXml}, this.XmlToCustomizationSpecItemOperationCompleted, userState);
        }
        
        private void OnXmlToCustomizationSpecItemOperationCompleted(object arg) {
            if ((this.XmlToCustomizationSpecItemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results carries the deserialized CustomizationSpecItem to subscribers through
                // XmlToCustomizationSpecItemCompletedEventArgs.
                this.XmlToCustomizationSpecItemCompleted(this, new XmlToCustomizationSpecItemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only a request is sent and no return value is read, so the outcome of the check for
        /// guestOs can reach the caller only as a SOAP fault thrown by Invoke.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CheckCustomizationResources(ManagedObjectReference _this, string guestOs) {
            this.Invoke("CheckCustomizationResources", new object[] {
                        _this,
                        guestOs});
        }
        
        /// <summary>
        /// Takes one argument besides _this, so the array has exactly two entries in parameter
        /// order.
        /// </summary>
        public System.IAsyncResult BeginCheckCustomizationResources(ManagedObjectReference _this, string guestOs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckCustomizationResources", new object[] {
                        _this,
                        guestOs}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns normally when the server reported no fault; otherwise the fault is rethrown
        /// here.
        /// </summary>
        public void EndCheckCustomizationResources(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CheckCustomizationResourcesAsync(ManagedObjectReference _this, string guestOs) {
            this.CheckCustomizationResourcesAsync(_this, guestOs, null);
        }
        
        public void CheckCustomizationResourcesAsync(ManagedObjectReference _this, string guestOs, object userState) {
            if ((this.CheckCustomizationResourcesOperationCompleted == null)) {
                this.CheckCustomizationResourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckCustomizationResourcesOperationCompleted);
            }
            this.InvokeAsync("CheckCustomizationResources", new object[] {
                        _this,
                        guestOs}, this.CheckCustomizationResourcesOperationCompleted, userState);
        }
        
        private void OnCheckCustomizationResourcesOperationCompleted(object arg) {
            // Error on the event args is where the event-based path reports the fault that the
            // blocking call would have thrown.
            if ((this.CheckCustomizationResourcesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CheckCustomizationResourcesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Six arguments go out in declared order. port is an int without a Specified flag, so it
        /// is always written, and a value of 0 is sent as 0 rather than left out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostConnectInfo QueryConnectionInfo(ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint) {
            // This sequence must line up with the parameter list, because the base class takes
            // element names and types from the QueryConnectionInfo signature and pairs them with
            // these values by position.
            object[] results = this.Invoke("QueryConnectionInfo", new object[] {
                        _this,
                        hostname,
                        port,
                        username,
                        password,
                        sslThumbprint});
            return ((HostConnectInfo)(results[0]));
        }
        
        /// <summary>
        /// Same six values as the blocking call, followed by the callback and state, which are not
        /// serialized.
        /// </summary>
        public System.IAsyncResult BeginQueryConnectionInfo(ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryConnectionInfo", new object[] {
                        _this,
                        hostname,
                        port,
                        username,
                        password,
                        sslThumbprint}, callback, asyncState);
        }
        
        /// <summary>
        /// The first entry of the EndInvoke array is the HostConnectInfo read from returnval.
        /// </summary>
        public HostConnectInfo EndQueryConnectionInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((HostConnectInfo)(results[0]));
        }
        
        public void QueryConnectionInfoAsync(ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint) {
            // Forwards every argument unchanged and adds a null userState.
            this.QueryConnectionInfoAsync(_this, hostname, port, username, password, sslThumbprint, null);
        }
        
        public void QueryConnectionInfoAsync(ManagedObjectReference _this, string hostname, int port, string username, string password, string sslThumbprint, object userState) {
            if ((this.QueryConnectionInfoOperationCompleted == null)) {
                this.QueryConnectionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryConnectionInfoOperationCompleted);
            }
            this.InvokeAsync("QueryConnectionInfo", new object[] {
                        _this,
                        hostname,
                        port,
                        username,
                        password,
                        sslThumbprint}, this.QueryConnectionInfoOperationCompleted, userState);
        }
        
        private void OnQueryConnectionInfoOperationCompleted(object arg) {
            if ((this.QueryConnectionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // QueryConnectionInfoCompletedEventArgs receives the raw Results array, whose
                // first entry is the HostConnectInfo.
                this.QueryConnectionInfoCompleted(this, new QueryConnectionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// XmlElement("vm") on the array flattens it: each reference becomes its own sibling vm
        /// element, so three VMs produce three vm elements rather than one container with three
        /// children.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ClusterPowerOnVmResult PowerOnMultiVM(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vm")] ManagedObjectReference[] vm) {
            // With the flattened layout, an empty array produces no vm elements at all in the
            // request.
            object[] results = this.Invoke("PowerOnMultiVM", new object[] {
                        _this,
                        vm});
            // The combined power-on outcome arrives as a single ClusterPowerOnVmResult object in
            // returnval.
            return ((ClusterPowerOnVmResult)(results[0]));
        }
        
        /// <summary>
        /// The Begin and Async variants have no XmlElement attribute, but they reuse the mapping of
        /// the attributed PowerOnMultiVM method selected by the name string, so the wire format is
        /// the same.
        /// </summary>
        public System.IAsyncResult BeginPowerOnMultiVM(ManagedObjectReference _this, ManagedObjectReference[] vm, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PowerOnMultiVM", new object[] {
                        _this,
                        vm}, callback, asyncState);
        }
        
        public ClusterPowerOnVmResult EndPowerOnMultiVM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ClusterPowerOnVmResult)(results[0]));
        }
        
        public void PowerOnMultiVMAsync(ManagedObjectReference _this, ManagedObjectReference[] vm) {
            this.PowerOnMultiVMAsync(_this, vm, null);
        }
        
        public void PowerOnMultiVMAsync(ManagedObjectReference _this, ManagedObjectReference[] vm, object userState) {
            if ((this.PowerOnMultiVMOperationCompleted == null)) {
                this.PowerOnMultiVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPowerOnMultiVMOperationCompleted);
            }
            this.InvokeAsync("PowerOnMultiVM", new object[] {
                        _this,
                        vm}, this.PowerOnMultiVMOperationCompleted, userState);
        }
        
        private void OnPowerOnMultiVMOperationCompleted(object arg) {
            if ((this.PowerOnMultiVMCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Subscribers receive the ClusterPowerOnVmResult through the Results array
                // forwarded here.
                this.PowerOnMultiVMCompleted(this, new PowerOnMultiVMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same request shape as PowerOnMultiVM, but the response carries a ManagedObjectReference
        /// instead of a ClusterPowerOnVmResult, so callers get a reference to follow rather than
        /// the outcome itself.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference PowerOnMultiVM_Task(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vm")] ManagedObjectReference[] vm) {
            object[] results = this.Invoke("PowerOnMultiVM_Task", new object[] {
                        _this,
                        vm});
            // The reference returned here is separate from the _this reference that was sent.
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginPowerOnMultiVM_Task(ManagedObjectReference _this, ManagedObjectReference[] vm, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PowerOnMultiVM_Task", new object[] {
                        _this,
                        vm}, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the reference once the request has completed, or rethrows its failure.
        /// </summary>
        public ManagedObjectReference EndPowerOnMultiVM_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void PowerOnMultiVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] vm) {
            this.PowerOnMultiVM_TaskAsync(_this, vm, null);
        }
        
        public void PowerOnMultiVM_TaskAsync(ManagedObjectReference _this, ManagedObjectReference[] vm, object userState) {
            // This operation keeps its own callback field, separate from the one PowerOnMultiVM
            // uses, so the two completions raise different events.
            if ((this.PowerOnMultiVM_TaskOperationCompleted == null)) {
                this.PowerOnMultiVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPowerOnMultiVM_TaskOperationCompleted);
            }
            this.InvokeAsync("PowerOnMultiVM_Task", new object[] {
                        _this,
                        vm}, this.PowerOnMultiVM_TaskOperationCompleted, userState);
        }
        
        private void OnPowerOnMultiVM_TaskOperationCompleted(object arg) {
            if ((this.PowerOnMultiVM_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Forwards Results so subscribers of PowerOnMultiVM_TaskCompleted can read the
                // returned reference.
                this.PowerOnMultiVM_TaskCompleted(this, new PowerOnMultiVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Only newName is sent besides _this, unlike RenameCustomizationSpec, which also sends the
        /// current name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameDatastore(ManagedObjectReference _this, string newName) {
            this.Invoke("RenameDatastore", new object[] {
                        _this,
                        newName});
        }
        
        public System.IAsyncResult BeginRenameDatastore(ManagedObjectReference _this, string newName, System.AsyncCallback callback, object asyncState) {
            // Two entries, _this then newName, matching the synchronous signature.
            return this.BeginInvoke("RenameDatastore", new object[] {
                        _this,
                        newName}, callback, asyncState);
        }
        
        public void EndRenameDatastore(System.IAsyncResult asyncResult) {
            // The completion of a void call: success returns nothing, and failure is rethrown.
            this.EndInvoke(asyncResult);
        }
        
        public void RenameDatastoreAsync(ManagedObjectReference _this, string newName) {
            this.RenameDatastoreAsync(_this, newName, null);
        }
        
        public void RenameDatastoreAsync(ManagedObjectReference _this, string newName, object userState) {
            if ((this.RenameDatastoreOperationCompleted == null)) {
                this.RenameDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameDatastoreOperationCompleted);
            }
            this.InvokeAsync("RenameDatastore", new object[] {
                        _this,
                        newName}, this.RenameDatastoreOperationCompleted, userState);
        }
        
        private void OnRenameDatastoreOperationCompleted(object arg) {
            if ((this.RenameDatastoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Only the error, cancellation flag and caller state are forwarded, because the
                // operation returns no value.
                this.RenameDatastoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The wrapped request body holds only the _this element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshDatastore(ManagedObjectReference _this) {
            this.Invoke("RefreshDatastore", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginRefreshDatastore(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // A one-element array, since _this is the sole argument.
            return this.BeginInvoke("RefreshDatastore", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndRefreshDatastore(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RefreshDatastoreAsync(ManagedObjectReference _this) {
            // Passes a null userState, like every short overload in this class.
            this.RefreshDatastoreAsync(_this, null);
        }
        
        public void RefreshDatastoreAsync(ManagedObjectReference _this, object userState) {
            if ((this.RefreshDatastoreOperationCompleted == null)) {
                this.RefreshDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshDatastoreOperationCompleted);
            }
            this.InvokeAsync("RefreshDatastore", new object[] {
                        _this}, this.RefreshDatastoreOperationCompleted, userState);
        }
        
        private void OnRefreshDatastoreOperationCompleted(object arg) {
            if ((this.RefreshDatastoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Cancellation through the base class shows up here as Cancelled set to true in
                // the forwarded args.
                this.RefreshDatastoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Like RefreshDatastore, the request carries only _this, and the void result means a fault
        /// is the only failure signal.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyDatastore(ManagedObjectReference _this) {
            this.Invoke("DestroyDatastore", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginDestroyDatastore(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // The single-element array mirrors the one-argument synchronous signature.
            return this.BeginInvoke("DestroyDatastore", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndDestroyDatastore(System.IAsyncResult asyncResult) {
            // Blocks until the Begin call finishes if it has not yet, then rethrows any fault.
            this.EndInvoke(asyncResult);
        }
        
        public void DestroyDatastoreAsync(ManagedObjectReference _this) {
            this.DestroyDatastoreAsync(_this, null);
        }
        
        public void DestroyDatastoreAsync(ManagedObjectReference _this, object userState) {
            if ((this.DestroyDatastoreOperationCompleted == null)) {
                this.DestroyDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDestroyDatastoreOperationCompleted);
            }
            this.InvokeAsync("DestroyDatastore", new object[] {
                        _this}, this.DestroyDatastoreOperationCompleted, userState);
        }
        
        private void OnDestroyDatastoreOperationCompleted(object arg) {
            if ((this.DestroyDatastoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // If nothing subscribes to DestroyDatastoreCompleted, a failed destroy goes
                // unreported on the event-based path.
                this.DestroyDatastoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// host is a second ManagedObjectReference argument, written after _this in the wrapped
        /// request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public DiagnosticManagerLogDescriptor[] QueryDescriptions(ManagedObjectReference _this, ManagedObjectReference host) {
            object[] results = this.Invoke("QueryDescriptions", new object[] {
                        _this,
                        host});
            // An array return with XmlElement("returnval") is read from repeated returnval
            // elements, one DiagnosticManagerLogDescriptor per element.
            return ((DiagnosticManagerLogDescriptor[])(results[0]));
        }
        
        public System.IAsyncResult BeginQueryDescriptions(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            // Order is _this then host; swapping them would send each reference under the other's
            // element name.
            return this.BeginInvoke("QueryDescriptions", new object[] {
                        _this,
                        host}, callback, asyncState);
        }
        
        public DiagnosticManagerLogDescriptor[] EndQueryDescriptions(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Same array cast as the blocking call, applied to the completed Begin call.
            return ((DiagnosticManagerLogDescriptor[])(results[0]));
        }
        
        public void QueryDescriptionsAsync(ManagedObjectReference _this, ManagedObjectReference host) {
            this.QueryDescriptionsAsync(_this, host, null);
        }
        
        public void QueryDescriptionsAsync(ManagedObjectReference _this, ManagedObjectReference host, object userState) {
            if ((this.QueryDescriptionsOperationCompleted == null)) {
                this.QueryDescriptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDescriptionsOperationCompleted);
            }
            this.InvokeAsync("QueryDescriptions", new object[] {
                        _this,
                        host}, this.QueryDescriptionsOperationCompleted, userState);
        }
        
        private void OnQueryDescriptionsOperationCompleted(object arg) {
            if ((this.QueryDescriptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // QueryDescriptionsCompletedEventArgs receives the Results array holding the
                // descriptor array at index 0.
                this.QueryDescriptionsCompleted(this, new QueryDescriptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// startSpecified and linesSpecified are marked XmlIgnore, so they never appear in the
        /// request themselves; XmlSerializer uses them to decide whether start and lines are
        /// written.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public DiagnosticManagerLogHeader BrowseDiagnosticLog(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, [System.Xml.Serialization.XmlIgnoreAttribute()] bool startSpecified, int lines, [System.Xml.Serialization.XmlIgnoreAttribute()] bool linesSpecified) {
            // Example: start 100 with startSpecified true sends a start element of 100, while
            // startSpecified false leaves start out entirely and 100 is never sent. Each flag must
            // sit right after its value here, matching the parameter list.
            object[] results = this.Invoke("BrowseDiagnosticLog", new object[] {
                        _this,
                        host,
                        key,
                        start,
                        startSpecified,
                        lines,
                        linesSpecified});
            // The log header read from returnval is the only value returned; the flags are not
            // echoed back.
            return ((DiagnosticManagerLogHeader)(results[0]));
        }
        
        /// <summary>
        /// The Begin variant has no XmlIgnore marks, yet it serializes through the same named
        /// mapping, so the Specified flags behave the same way.
        /// </summary>
        public System.IAsyncResult BeginBrowseDiagnosticLog(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, bool startSpecified, int lines, bool linesSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("BrowseDiagnosticLog", new object[] {
                        _this,
                        host,
                        key,
                        start,
                        startSpecified,
                        lines,
                        linesSpecified}, callback, asyncState);
        }
        
        public DiagnosticManagerLogHeader EndBrowseDiagnosticLog(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Returns the header of the completed browse, or rethrows its fault.
            return ((DiagnosticManagerLogHeader)(results[0]));
        }
        
        public void BrowseDiagnosticLogAsync(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, bool startSpecified, int lines, bool linesSpecified) {
            // All seven values, including both Specified flags, pass through unchanged with a null
            // userState.
            this.BrowseDiagnosticLogAsync(_this, host, key, start, startSpecified, lines, linesSpecified, null);
        }
        
        public void BrowseDiagnosticLogAsync(ManagedObjectReference _this, ManagedObjectReference host, string key, int start, bool startSpecified, int lines, bool linesSpecified, object userState) {
            if ((this.BrowseDiagnosticLogOperationCompleted == null)) {
                this.BrowseDiagnosticLogOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBrowseDiagnosticLogOperationCompleted);
            }
            // The callback and userState follow the seven serialized values and are not part of
            // the request body.
            this.InvokeAsync("BrowseDiagnosticLog", new object[] {
                        _this,
                        host,
                        key,
                        start,
                        startSpecified,
                        lines,
                        linesSpecified}, this.BrowseDiagnosticLogOperationCompleted, userState);
        }
        
        private void OnBrowseDiagnosticLogOperationCompleted(object arg) {
            if ((this.BrowseDiagnosticLogCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on so subscribers can read the DiagnosticManagerLogHeader from
                // BrowseDiagnosticLogCompletedEventArgs.
                this.BrowseDiagnosticLogCompleted(this, new BrowseDiagnosticLogCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
