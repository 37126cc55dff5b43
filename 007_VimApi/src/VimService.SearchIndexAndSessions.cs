/*
 * Exposes a set of SOAP operations in the urn:vim25 namespace as methods of the VimService client.
 * These are lookups that return a ManagedObjectReference, time and service-content queries,
 * migration checks, a service message update, and session login and logout. Every operation takes
 * the target object reference as _this and comes in three call styles: a blocking call through
 * Invoke, a Begin/End pair through BeginInvoke and EndInvoke, and an event-based Async pair
 * through InvokeAsync. The Async pair finishes in a private On...OperationCompleted handler that
 * raises the matching ...Completed event. Each style looks the operation up by the sync method's
 * name, so every argument array must keep that method's parameter order.
 */
namespace VimApi {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.ComponentModel;


    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sends FindByDnsName as a document/literal wrapped request. The body element is named
        /// after the operation in urn:vim25, each parameter becomes a child element named after
        /// that parameter, and the empty first argument sends an empty SOAPAction. The response's
        /// returnval element becomes the return value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByDnsName(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            // Invoke blocks until the reply arrives and throws on a SOAP fault or transport
            // failure rather than returning. The arguments are matched to this method's parameters
            // by position, so reordering this array would put values in the wrong elements.
            object[] results = this.Invoke("FindByDnsName", new object[] {
                        _this,
                        datacenter,
                        dnsName,
                        vmSearch});
            // The first slot of results holds the deserialized returnval. A null there passes
            // through the cast as a null reference.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Starts the same request without blocking and returns at once. The caller must later hand
        /// the returned IAsyncResult to EndFindByDnsName to get the reference or the error.
        /// </summary>
        public System.IAsyncResult BeginFindByDnsName(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByDnsName", new object[] {
                        _this,
                        datacenter,
                        dnsName,
                        vmSearch}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindByDnsName(System.IAsyncResult asyncResult) {
            // EndInvoke waits if the request is still running and rethrows any fault from it here,
            // not from the Begin call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, so completions of several concurrent calls made through this
        /// overload can't be told apart by their state.
        /// </summary>
        public void FindByDnsNameAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch) {
            this.FindByDnsNameAsync(_this, datacenter, dnsName, vmSearch, null);
        }
        
        public void FindByDnsNameAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string dnsName, bool vmSearch, object userState) {
            // The completion delegate is created on first use and cached in this field, so every
            // later FindByDnsNameAsync call on this instance reuses the same delegate.
            if ((this.FindByDnsNameOperationCompleted == null)) {
                this.FindByDnsNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindByDnsNameOperationCompleted);
            }
            // Returns immediately. When the request finishes, the base class calls the cached
            // callback with an InvokeCompletedEventArgs, marshalled to the synchronization context
            // that was current when the call was made.
            this.InvokeAsync("FindByDnsName", new object[] {
                        _this,
                        datacenter,
                        dnsName,
                        vmSearch}, this.FindByDnsNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after an async FindByDnsName finishes. With no subscriber on
        /// FindByDnsNameCompleted, the result and any error are discarded without notice.
        /// </summary>
        private void OnFindByDnsNameOperationCompleted(object arg) {
            if ((this.FindByDnsNameCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Failures arrive in Error and cancellation in Cancelled instead of being thrown,
                // so a handler has to check those alongside the raw Results array passed through
                // here.
                this.FindByDnsNameCompleted(this, new FindByDnsNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same wire shape as FindByDnsName, with the ip string sent as text in place of dnsName;
        /// the same datacenter and vmSearch arguments travel with it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByIp(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch) {
            // The bool vmSearch is serialized as an XML boolean element in fourth position, right
            // after ip.
            object[] results = this.Invoke("FindByIp", new object[] {
                        _this,
                        datacenter,
                        ip,
                        vmSearch});
            // Unlike the Begin and Async forms, a fault here surfaces as an exception from Invoke
            // before this cast is reached.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begin form of FindByIp. The IAsyncResult it returns is the only handle for collecting
        /// the result through EndFindByIp.
        /// </summary>
        public System.IAsyncResult BeginFindByIp(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByIp", new object[] {
                        _this,
                        datacenter,
                        ip,
                        vmSearch}, callback, asyncState);
        }
        
        public ManagedObjectReference EndFindByIp(System.IAsyncResult asyncResult) {
            // Calling EndFindByIp with an IAsyncResult from a different operation's Begin call
            // would cast the wrong result type here.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void FindByIpAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch) {
            // Convenience overload that forwards with a null userState.
            this.FindByIpAsync(_this, datacenter, ip, vmSearch, null);
        }
        
        public void FindByIpAsync(ManagedObjectReference _this, ManagedObjectReference datacenter, string ip, bool vmSearch, object userState) {
            // Lazily builds the FindByIp completion delegate once per client instance.
            if ((this.FindByIpOperationCompleted == null)) {
                this.FindByIpOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindByIpOperationCompleted);
            }
            // The same method name selects the FindByIp metadata, so the argument order must match
            // FindByIp's signature.
            this.InvokeAsync("FindByIp", new object[] {
                        _this,
                        datacenter,
                        ip,
                        vmSearch}, this.FindByIpOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the base-class completion arguments in the FindByIp-specific event args type
        /// before raising the event.
        /// </summary>
        private void OnFindByIpOperationCompleted(object arg) {
            if ((this.FindByIpCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindByIpCompleted(this, new FindByIpCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the target and a path string, so the request body carries two child elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindByInventoryPath(ManagedObjectReference _this, string inventoryPath) {
            // The inventoryPath string is sent as given; no escaping or splitting of the path
            // happens on the client side.
            object[] results = this.Invoke("FindByInventoryPath", new object[] {
                        _this,
                        inventoryPath});
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Begin form; the two-element argument array mirrors the synchronous call exactly.
        /// </summary>
        public System.IAsyncResult BeginFindByInventoryPath(ManagedObjectReference _this, string inventoryPath, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindByInventoryPath", new object[] {
                        _this,
                        inventoryPath}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the FindByInventoryPath request ends, then returns the first result or
        /// rethrows the request's failure.
        /// </summary>
        public ManagedObjectReference EndFindByInventoryPath(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Forwards with no userState.
        /// </summary>
        public void FindByInventoryPathAsync(ManagedObjectReference _this, string inventoryPath) {
            this.FindByInventoryPathAsync(_this, inventoryPath, null);
        }
        
        public void FindByInventoryPathAsync(ManagedObjectReference _this, string inventoryPath, object userState) {
            // The cached delegate is per operation, so this field only serves FindByInventoryPath
            // completions.
            if ((this.FindByInventoryPathOperationCompleted == null)) {
                this.FindByInventoryPathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindByInventoryPathOperationCompleted);
            }
            // Completion is reported through OnFindByInventoryPathOperationCompleted via the
            // cached delegate.
            this.InvokeAsync("FindByInventoryPath", new object[] {
                        _this,
                        inventoryPath}, this.FindByInventoryPathOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises FindByInventoryPathCompleted only when a handler is attached.
        /// </summary>
        private void OnFindByInventoryPathOperationCompleted(object arg) {
            if ((this.FindByInventoryPathCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindByInventoryPathCompleted(this, new FindByInventoryPathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends the parent reference as entity and the child's name as a string, after the target
        /// _this.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference FindChild(ManagedObjectReference _this, ManagedObjectReference entity, string name) {
            // The argument order is _this, entity, name, matching this method's parameters.
            object[] results = this.Invoke("FindChild", new object[] {
                        _this,
                        entity,
                        name});
            // Casts the first result back to a reference; a null returnval stays null.
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Non-blocking form of FindChild, paired with EndFindChild.
        /// </summary>
        public System.IAsyncResult BeginFindChild(ManagedObjectReference _this, ManagedObjectReference entity, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FindChild", new object[] {
                        _this,
                        entity,
                        name}, callback, asyncState);
        }
        
        /// <summary>
        /// Any fault from the FindChild request is rethrown from EndInvoke here.
        /// </summary>
        public ManagedObjectReference EndFindChild(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void FindChildAsync(ManagedObjectReference _this, ManagedObjectReference entity, string name) {
            this.FindChildAsync(_this, entity, name, null);
        }
        
        public void FindChildAsync(ManagedObjectReference _this, ManagedObjectReference entity, string name, object userState) {
            // Creates and caches the FindChild completion delegate on first use.
            if ((this.FindChildOperationCompleted == null)) {
                this.FindChildOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindChildOperationCompleted);
            }
            // Queues the FindChild request and returns without waiting.
            this.InvokeAsync("FindChild", new object[] {
                        _this,
                        entity,
                        name}, this.FindChildOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the generic completion into FindChildCompletedEventArgs for subscribers.
        /// </summary>
        private void OnFindChildOperationCompleted(object arg) {
            if ((this.FindChildCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.FindChildCompleted(this, new FindChildCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the target reference and reads back a DateTime from the returnval element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public System.DateTime CurrentTime(ManagedObjectReference _this) {
            // The argument array has a single element, the target reference.
            object[] results = this.Invoke("CurrentTime", new object[] {
                        _this});
            // DateTime is a value type, so this cast unboxes the deserialized value instead of
            // passing a reference through.
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Begin form; the single argument plus callback and state mirror the synchronous call.
        /// </summary>
        public System.IAsyncResult BeginCurrentTime(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CurrentTime", new object[] {
                        _this}, callback, asyncState);
        }
        
        /// <summary>
        /// The same unboxing cast applies to the result of the asynchronous call.
        /// </summary>
        public System.DateTime EndCurrentTime(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((System.DateTime)(results[0]));
        }
        
        public void CurrentTimeAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.CurrentTimeAsync(_this, null);
        }
        
        public void CurrentTimeAsync(ManagedObjectReference _this, object userState) {
            // Caches the CurrentTime completion delegate on first async use.
            if ((this.CurrentTimeOperationCompleted == null)) {
                this.CurrentTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCurrentTimeOperationCompleted);
            }
            // Sends CurrentTime without blocking; the completion goes to
            // OnCurrentTimeOperationCompleted.
            this.InvokeAsync("CurrentTime", new object[] {
                        _this}, this.CurrentTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises CurrentTimeCompleted with the raw results, error, cancellation flag and
        /// userState.
        /// </summary>
        private void OnCurrentTimeOperationCompleted(object arg) {
            if ((this.CurrentTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CurrentTimeCompleted(this, new CurrentTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends RetrieveServiceContent with only the target reference and returns the deserialized
        /// ServiceContent object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ServiceContent RetrieveServiceContent(ManagedObjectReference _this) {
            // Blocks until the reply is parsed into a ServiceContent.
            object[] results = this.Invoke("RetrieveServiceContent", new object[] {
                        _this});
            return ((ServiceContent)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveServiceContent(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start of RetrieveServiceContent, paired with EndRetrieveServiceContent.
            return this.BeginInvoke("RetrieveServiceContent", new object[] {
                        _this}, callback, asyncState);
        }
        
        public ServiceContent EndRetrieveServiceContent(System.IAsyncResult asyncResult) {
            // Waits for the request and rethrows its failure, if any, before the cast.
            object[] results = this.EndInvoke(asyncResult);
            return ((ServiceContent)(results[0]));
        }
        
        public void RetrieveServiceContentAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.RetrieveServiceContentAsync(_this, null);
        }
        
        public void RetrieveServiceContentAsync(ManagedObjectReference _this, object userState) {
            // The completion delegate for RetrieveServiceContent is built once and then reused.
            if ((this.RetrieveServiceContentOperationCompleted == null)) {
                this.RetrieveServiceContentOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveServiceContentOperationCompleted);
            }
            // Returns immediately; subscribers to RetrieveServiceContentCompleted receive the
            // outcome.
            this.InvokeAsync("RetrieveServiceContent", new object[] {
                        _this}, this.RetrieveServiceContentOperationCompleted, userState);
        }
        
        /// <summary>
        /// When no handler is attached, the retrieved content is discarded.
        /// </summary>
        private void OnRetrieveServiceContentOperationCompleted(object arg) {
            if ((this.RetrieveServiceContentCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveServiceContentCompleted(this, new RetrieveServiceContentCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The vm and testType arrays are marked XmlElement, so each item is sent as a repeated vm
        /// or testType element instead of being wrapped in a container element. stateSpecified
        /// carries XmlIgnore: following the XmlSerializer Specified convention, it is never sent
        /// itself, and when false the state element is left out of the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Event[] ValidateMigration(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("vm")] ManagedObjectReference[] vm, VirtualMachinePowerState state, [System.Xml.Serialization.XmlIgnoreAttribute()] bool stateSpecified, [System.Xml.Serialization.XmlElementAttribute("testType")] string[] testType, ManagedObjectReference pool, ManagedObjectReference host) {
            // stateSpecified still occupies its slot in the array because positions are matched to
            // the method's parameters, ignored or not.
            object[] results = this.Invoke("ValidateMigration", new object[] {
                        _this,
                        vm,
                        state,
                        stateSpecified,
                        testType,
                        pool,
                        host});
            // The returnval elements are gathered into an Event array.
            return ((Event[])(results[0]));
        }
        
        /// <summary>
        /// Begin form; it keeps stateSpecified in the same position as the synchronous signature.
        /// </summary>
        public System.IAsyncResult BeginValidateMigration(ManagedObjectReference _this, ManagedObjectReference[] vm, VirtualMachinePowerState state, bool stateSpecified, string[] testType, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ValidateMigration", new object[] {
                        _this,
                        vm,
                        state,
                        stateSpecified,
                        testType,
                        pool,
                        host}, callback, asyncState);
        }
        
        public Event[] EndValidateMigration(System.IAsyncResult asyncResult) {
            // Rethrows a fault from ValidateMigration and otherwise returns the events the reply
            // carried.
            object[] results = this.EndInvoke(asyncResult);
            return ((Event[])(results[0]));
        }
        
        public void ValidateMigrationAsync(ManagedObjectReference _this, ManagedObjectReference[] vm, VirtualMachinePowerState state, bool stateSpecified, string[] testType, ManagedObjectReference pool, ManagedObjectReference host) {
            // Forwards all seven arguments with a null userState.
            this.ValidateMigrationAsync(_this, vm, state, stateSpecified, testType, pool, host, null);
        }
        
        public void ValidateMigrationAsync(ManagedObjectReference _this, ManagedObjectReference[] vm, VirtualMachinePowerState state, bool stateSpecified, string[] testType, ManagedObjectReference pool, ManagedObjectReference host, object userState) {
            // Caches the ValidateMigration completion delegate on first use.
            if ((this.ValidateMigrationOperationCompleted == null)) {
                this.ValidateMigrationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidateMigrationOperationCompleted);
            }
            // The seven arguments, including the ignored stateSpecified flag, follow the
            // ValidateMigration signature order.
            this.InvokeAsync("ValidateMigration", new object[] {
                        _this,
                        vm,
                        state,
                        stateSpecified,
                        testType,
                        pool,
                        host}, this.ValidateMigrationOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in ValidateMigrationCompletedEventArgs and raises the event if
        /// anyone listens.
        /// </summary>
        private void OnValidateMigrationOperationCompleted(object arg) {
            if ((this.ValidateMigrationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidateMigrationCompleted(this, new ValidateMigrationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends one vm reference with repeated host and compatibility elements, and reads the
        /// returnvals as an array of HostVMotionCompatibility.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostVMotionCompatibility[] QueryVMotionCompatibility(ManagedObjectReference _this, ManagedObjectReference vm, [System.Xml.Serialization.XmlElementAttribute("host")] ManagedObjectReference[] host, [System.Xml.Serialization.XmlElementAttribute("compatibility")] string[] compatibility) {
            // Blocks until the compatibility results are returned or a fault is thrown.
            object[] results = this.Invoke("QueryVMotionCompatibility", new object[] {
                        _this,
                        vm,
                        host,
                        compatibility});
            // Repeated returnval elements become the returned array.
            return ((HostVMotionCompatibility[])(results[0]));
        }
        
        /// <summary>
        /// Begin form of the compatibility query, paired with EndQueryVMotionCompatibility.
        /// </summary>
        public System.IAsyncResult BeginQueryVMotionCompatibility(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference[] host, string[] compatibility, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("QueryVMotionCompatibility", new object[] {
                        _this,
                        vm,
                        host,
                        compatibility}, callback, asyncState);
        }
        
        public HostVMotionCompatibility[] EndQueryVMotionCompatibility(System.IAsyncResult asyncResult) {
            // Waits for and returns the array, or rethrows the request's error.
            object[] results = this.EndInvoke(asyncResult);
            return ((HostVMotionCompatibility[])(results[0]));
        }
        
        public void QueryVMotionCompatibilityAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference[] host, string[] compatibility) {
            // Forwards with a null userState.
            this.QueryVMotionCompatibilityAsync(_this, vm, host, compatibility, null);
        }
        
        public void QueryVMotionCompatibilityAsync(ManagedObjectReference _this, ManagedObjectReference vm, ManagedObjectReference[] host, string[] compatibility, object userState) {
            // Creates and caches the QueryVMotionCompatibility completion delegate on first use.
            if ((this.QueryVMotionCompatibilityOperationCompleted == null)) {
                this.QueryVMotionCompatibilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryVMotionCompatibilityOperationCompleted);
            }
            // Queues the query; the outcome arrives through QueryVMotionCompatibilityCompleted.
            this.InvokeAsync("QueryVMotionCompatibility", new object[] {
                        _this,
                        vm,
                        host,
                        compatibility}, this.QueryVMotionCompatibilityOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds the typed completion args from the base-class results.
        /// </summary>
        private void OnQueryVMotionCompatibilityOperationCompleted(object arg) {
            if ((this.QueryVMotionCompatibilityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.QueryVMotionCompatibilityCompleted(this, new QueryVMotionCompatibilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the target reference and reads back an array of ProductComponentInfo.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ProductComponentInfo[] RetrieveProductComponents(ManagedObjectReference _this) {
            // Blocks until the array is deserialized.
            object[] results = this.Invoke("RetrieveProductComponents", new object[] {
                        _this});
            return ((ProductComponentInfo[])(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveProductComponents(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Asynchronous start, paired with EndRetrieveProductComponents.
            return this.BeginInvoke("RetrieveProductComponents", new object[] {
                        _this}, callback, asyncState);
        }
        
        public ProductComponentInfo[] EndRetrieveProductComponents(System.IAsyncResult asyncResult) {
            // Rethrows a failure or returns the component array.
            object[] results = this.EndInvoke(asyncResult);
            return ((ProductComponentInfo[])(results[0]));
        }
        
        public void RetrieveProductComponentsAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.RetrieveProductComponentsAsync(_this, null);
        }
        
        public void RetrieveProductComponentsAsync(ManagedObjectReference _this, object userState) {
            // Lazily creates the RetrieveProductComponents completion delegate.
            if ((this.RetrieveProductComponentsOperationCompleted == null)) {
                this.RetrieveProductComponentsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveProductComponentsOperationCompleted);
            }
            // Sends the request without waiting for the reply.
            this.InvokeAsync("RetrieveProductComponents", new object[] {
                        _this}, this.RetrieveProductComponentsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises RetrieveProductComponentsCompleted only when subscribed.
        /// </summary>
        private void OnRetrieveProductComponentsOperationCompleted(object arg) {
            if ((this.RetrieveProductComponentsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RetrieveProductComponentsCompleted(this, new RetrieveProductComponentsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This operation has no return attribute and a void signature, so nothing is read from the
        /// response body beyond fault detection.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateServiceMessage(ManagedObjectReference _this, string message) {
            // The results array is ignored; the call still throws if the server returns a fault.
            this.Invoke("UpdateServiceMessage", new object[] {
                        _this,
                        message});
        }
        
        /// <summary>
        /// Begin form; EndUpdateServiceMessage must still be called to observe any error.
        /// </summary>
        public System.IAsyncResult BeginUpdateServiceMessage(ManagedObjectReference _this, string message, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateServiceMessage", new object[] {
                        _this,
                        message}, callback, asyncState);
        }
        
        public void EndUpdateServiceMessage(System.IAsyncResult asyncResult) {
            // Called only to wait for completion and rethrow a failure, since there is no value to
            // return.
            this.EndInvoke(asyncResult);
        }
        
        public void UpdateServiceMessageAsync(ManagedObjectReference _this, string message) {
            // Forwards with a null userState.
            this.UpdateServiceMessageAsync(_this, message, null);
        }
        
        public void UpdateServiceMessageAsync(ManagedObjectReference _this, string message, object userState) {
            // Caches the UpdateServiceMessage completion delegate.
            if ((this.UpdateServiceMessageOperationCompleted == null)) {
                this.UpdateServiceMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateServiceMessageOperationCompleted);
            }
            // Queues the update and returns at once.
            this.InvokeAsync("UpdateServiceMessage", new object[] {
                        _this,
                        message}, this.UpdateServiceMessageOperationCompleted, userState);
        }
        
        private void OnUpdateServiceMessageOperationCompleted(object arg) {
            if ((this.UpdateServiceMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses the plain AsyncCompletedEventArgs because a void operation has no results
                // to pass on; only the error, cancellation flag and userState reach the handler.
                this.UpdateServiceMessageCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a user name, a password and a locale, and returns the UserSession built from
        /// returnval.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UserSession Login(ManagedObjectReference _this, string userName, string password, string locale) {
            // All three strings are written as element text in the request body in this order
            // after _this.
            object[] results = this.Invoke("Login", new object[] {
                        _this,
                        userName,
                        password,
                        locale});
            // The cast passes a null returnval through as a null session.
            return ((UserSession)(results[0]));
        }
        
        /// <summary>
        /// Begin form of Login; the session is only available from EndLogin.
        /// </summary>
        public System.IAsyncResult BeginLogin(ManagedObjectReference _this, string userName, string password, string locale, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Login", new object[] {
                        _this,
                        userName,
                        password,
                        locale}, callback, asyncState);
        }
        
        public UserSession EndLogin(System.IAsyncResult asyncResult) {
            // A failed login surfaces here as the exception thrown by EndInvoke.
            object[] results = this.EndInvoke(asyncResult);
            return ((UserSession)(results[0]));
        }
        
        public void LoginAsync(ManagedObjectReference _this, string userName, string password, string locale) {
            // Forwards with a null userState.
            this.LoginAsync(_this, userName, password, locale, null);
        }
        
        public void LoginAsync(ManagedObjectReference _this, string userName, string password, string locale, object userState) {
            // Creates and caches the Login completion delegate on first use.
            if ((this.LoginOperationCompleted == null)) {
                this.LoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginOperationCompleted);
            }
            // Queues the login; its outcome is reported through LoginCompleted.
            this.InvokeAsync("Login", new object[] {
                        _this,
                        userName,
                        password,
                        locale}, this.LoginOperationCompleted, userState);
        }
        
        /// <summary>
        /// With no LoginCompleted subscriber, the session result and any error are dropped.
        /// </summary>
        private void OnLoginOperationCompleted(object arg) {
            if ((this.LoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginCompleted(this, new LoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a base64Token string in place of a user name and password, plus a locale, and
        /// returns a UserSession.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UserSession LoginBySSPI(ManagedObjectReference _this, string base64Token, string locale) {
            // The token is sent exactly as the caller encoded it; no base64 conversion happens
            // here.
            object[] results = this.Invoke("LoginBySSPI", new object[] {
                        _this,
                        base64Token,
                        locale});
            return ((UserSession)(results[0]));
        }
        
        public System.IAsyncResult BeginLoginBySSPI(ManagedObjectReference _this, string base64Token, string locale, System.AsyncCallback callback, object asyncState) {
            // Begin form, paired with EndLoginBySSPI.
            return this.BeginInvoke("LoginBySSPI", new object[] {
                        _this,
                        base64Token,
                        locale}, callback, asyncState);
        }
        
        public UserSession EndLoginBySSPI(System.IAsyncResult asyncResult) {
            // Rethrows a fault or returns the session.
            object[] results = this.EndInvoke(asyncResult);
            return ((UserSession)(results[0]));
        }
        
        public void LoginBySSPIAsync(ManagedObjectReference _this, string base64Token, string locale) {
            // Forwards with a null userState.
            this.LoginBySSPIAsync(_this, base64Token, locale, null);
        }
        
        public void LoginBySSPIAsync(ManagedObjectReference _this, string base64Token, string locale, object userState) {
            // Lazily builds the LoginBySSPI completion delegate.
            if ((this.LoginBySSPIOperationCompleted == null)) {
                this.LoginBySSPIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLoginBySSPIOperationCompleted);
            }
            // Queues the request and returns without waiting.
            this.InvokeAsync("LoginBySSPI", new object[] {
                        _this,
                        base64Token,
                        locale}, this.LoginBySSPIOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion in LoginBySSPICompletedEventArgs for subscribers.
        /// </summary>
        private void OnLoginBySSPIOperationCompleted(object arg) {
            if ((this.LoginBySSPICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LoginBySSPICompleted(this, new LoginBySSPICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Void operation taking only the target reference; no result is read.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void Logout(ManagedObjectReference _this) {
            // Blocks until the server replies and throws if it returns a fault.
            this.Invoke("Logout", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginLogout(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Begin form; EndLogout must be called to observe a failure.
            return this.BeginInvoke("Logout", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndLogout(System.IAsyncResult asyncResult) {
            // Waits for completion and rethrows any error.
            this.EndInvoke(asyncResult);
        }
        
        public void LogoutAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.LogoutAsync(_this, null);
        }
        
        public void LogoutAsync(ManagedObjectReference _this, object userState) {
            // Caches the Logout completion delegate on first use.
            if ((this.LogoutOperationCompleted == null)) {
                this.LogoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogoutOperationCompleted);
            }
            // Queues the Logout request without blocking.
            this.InvokeAsync("Logout", new object[] {
                        _this}, this.LogoutOperationCompleted, userState);
        }
        
        private void OnLogoutOperationCompleted(object arg) {
            if ((this.LogoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As with the other void operation, only the error, cancellation flag and
                // userState reach the handler.
                this.LogoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
