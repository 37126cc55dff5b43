// Este código fuente fué generado automáticamente por wsdl, Versión=2.0.50727.3038.

namespace VimApi {

public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {

    /// <summary>
    /// Completes a call started by BeginPowerDownHostToStandBy: EndInvoke blocks until the SOAP
    /// reply arrives and rethrows any fault or transport error from it, so it must be called once
    /// for each IAsyncResult even though nothing is returned.
    /// </summary>
    public void EndPowerDownHostToStandBy(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }

    /// <summary>
    /// Convenience overload that passes a null userState; the completion still arrives through the
    /// PowerDownHostToStandByCompleted event, but the caller can't tell overlapping calls apart by
    /// their state.
    /// </summary>
    public void PowerDownHostToStandByAsync(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified) {
        this.PowerDownHostToStandByAsync(_this, timeoutSec, evacuatePoweredOffVms, evacuatePoweredOffVmsSpecified, null);
    }

    /// <summary>
    /// Event-based asynchronous form: the call is started in the background and its outcome,
    /// including any error, is reported through PowerDownHostToStandByCompleted rather than thrown
    /// here.
    /// </summary>
    public void PowerDownHostToStandByAsync(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified, object userState) {
        // The SendOrPostCallback is built on the first call and cached in the field, so every
        // later call on this proxy reuses one delegate instead of allocating a new one.
        if ((this.PowerDownHostToStandByOperationCompleted == null)) {
            this.PowerDownHostToStandByOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPowerDownHostToStandByOperationCompleted);
        }
        // InvokeAsync serializes the four values in this order against the named method's SOAP
        // attributes; the array must follow the parameter order of that method, or values land in
        // the wrong elements. The userState also keys the pending call in the base class, so a
        // non-null state still pending from another call is rejected there.
        this.InvokeAsync("PowerDownHostToStandBy", new object[] {
                    _this,
                    timeoutSec,
                    evacuatePoweredOffVms,
                    evacuatePoweredOffVmsSpecified}, this.PowerDownHostToStandByOperationCompleted, userState);
    }

    /// <summary>
    /// Runs on the context that started the async call once InvokeAsync finishes; arg is always the
    /// base class's InvokeCompletedEventArgs.
    /// </summary>
    private void OnPowerDownHostToStandByOperationCompleted(object arg) {
        // With no subscriber the completion, and any error it carries, is dropped silently.
        if ((this.PowerDownHostToStandByCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The operation returns nothing, so only Error, Cancelled and UserState are forwarded,
            // in the plain AsyncCompletedEventArgs.
            this.PowerDownHostToStandByCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Document/literal, wrapped: the parameters are sent as child elements of one wrapper element
    /// named after the operation in the urn:vim25 namespace, and the reply's returnval element
    /// becomes results[0].
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference PowerDownHostToStandBy_Task(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, [System.Xml.Serialization.XmlIgnoreAttribute()] bool evacuatePoweredOffVmsSpecified) {
        // Invoke blocks the calling thread until the SOAP response arrives; a SOAP fault from the
        // server surfaces here as an exception rather than as a return value.
        object[] results = this.Invoke("PowerDownHostToStandBy_Task", new object[] {
                    _this,
                    timeoutSec,
                    evacuatePoweredOffVms,
                    evacuatePoweredOffVmsSpecified});
        // results holds the deserialized out and return values in order, with the returnval
        // element first; the cast yields the managed object reference the server sent back.
        return ((ManagedObjectReference)(results[0]));
    }

    /// <summary>
    /// Starts the same SOAP request without blocking; the returned IAsyncResult must be handed to
    /// EndPowerDownHostToStandBy_Task to collect the reference or the error.
    /// </summary>
    public System.IAsyncResult BeginPowerDownHostToStandBy_Task(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("PowerDownHostToStandBy_Task", new object[] {
                    _this,
                    timeoutSec,
                    evacuatePoweredOffVms,
                    evacuatePoweredOffVmsSpecified}, callback, asyncState);
    }

    /// <summary>
    /// Blocks until the reply is in if it isn't already, rethrows any fault, and then unpacks
    /// returnval exactly as the synchronous method does.
    /// </summary>
    public ManagedObjectReference EndPowerDownHostToStandBy_Task(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }

    /// <summary>
    /// Null userState overload; the result is read later from the Result of
    /// PowerDownHostToStandBy_TaskCompletedEventArgs.
    /// </summary>
    public void PowerDownHostToStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified) {
        this.PowerDownHostToStandBy_TaskAsync(_this, timeoutSec, evacuatePoweredOffVms, evacuatePoweredOffVmsSpecified, null);
    }

    /// <summary>
    /// Same pattern as the other event-based methods: the delegate is cached once, and the
    /// completion is routed to OnPowerDownHostToStandBy_TaskOperationCompleted.
    /// </summary>
    public void PowerDownHostToStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec, bool evacuatePoweredOffVms, bool evacuatePoweredOffVmsSpecified, object userState) {
        if ((this.PowerDownHostToStandBy_TaskOperationCompleted == null)) {
            this.PowerDownHostToStandBy_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPowerDownHostToStandBy_TaskOperationCompleted);
        }
        // The values go into the request in the same order as the synchronous method's parameter
        // list, with the Specified flag again controlling whether evacuatePoweredOffVms is
        // written.
        this.InvokeAsync("PowerDownHostToStandBy_Task", new object[] {
                    _this,
                    timeoutSec,
                    evacuatePoweredOffVms,
                    evacuatePoweredOffVmsSpecified}, this.PowerDownHostToStandBy_TaskOperationCompleted, userState);
    }

    /// <summary>
    /// Turns the base class's completion arguments into the typed event arguments that carry the
    /// returned reference.
    /// </summary>
    private void OnPowerDownHostToStandBy_TaskOperationCompleted(object arg) {
        if ((this.PowerDownHostToStandBy_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The raw Results array is passed on unchanged together with Error, Cancelled and
            // UserState, so a failed call still raises the event and the subscriber has to check
            // Error before using the result.
            this.PowerDownHostToStandBy_TaskCompleted(this, new PowerDownHostToStandBy_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Sends only the target reference and the timeout; it has no return element, so the
    /// synchronous call returns once the server replies, and a fault is thrown.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void PowerUpHostFromStandBy(ManagedObjectReference _this, int timeoutSec) {
        // The results array is discarded because the reply carries no values to unpack.
        this.Invoke("PowerUpHostFromStandBy", new object[] {
                    _this,
                    timeoutSec});
    }

    /// <summary>
    /// Asynchronous start of the same two-field request; pair it with EndPowerUpHostFromStandBy.
    /// </summary>
    public System.IAsyncResult BeginPowerUpHostFromStandBy(ManagedObjectReference _this, int timeoutSec, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("PowerUpHostFromStandBy", new object[] {
                    _this,
                    timeoutSec}, callback, asyncState);
    }

    /// <summary>
    /// Waits for and validates the reply; a server fault is rethrown here even though nothing is
    /// returned.
    /// </summary>
    public void EndPowerUpHostFromStandBy(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }

    /// <summary>
    /// Passes a null userState to the full overload.
    /// </summary>
    public void PowerUpHostFromStandByAsync(ManagedObjectReference _this, int timeoutSec) {
        this.PowerUpHostFromStandByAsync(_this, timeoutSec, null);
    }

    /// <summary>
    /// Completion is reported through PowerUpHostFromStandByCompleted on the context that made this
    /// call.
    /// </summary>
    public void PowerUpHostFromStandByAsync(ManagedObjectReference _this, int timeoutSec, object userState) {
        // Lazy, one-time creation of the cached completion delegate for this operation.
        if ((this.PowerUpHostFromStandByOperationCompleted == null)) {
            this.PowerUpHostFromStandByOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPowerUpHostFromStandByOperationCompleted);
        }
        // The argument order, _this and then timeoutSec, must match the method the name refers to.
        this.InvokeAsync("PowerUpHostFromStandBy", new object[] {
                    _this,
                    timeoutSec}, this.PowerUpHostFromStandByOperationCompleted, userState);
    }

    /// <summary>
    /// Forwards only the status fields, since this operation yields no value.
    /// </summary>
    private void OnPowerUpHostFromStandByOperationCompleted(object arg) {
        if ((this.PowerUpHostFromStandByCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Subscribers receive the sender and an AsyncCompletedEventArgs; Error holds any fault
            // the call raised.
            this.PowerUpHostFromStandByCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Unlike PowerUpHostFromStandBy, this variant declares a returnval element and returns the
    /// reference the server sends in it.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference PowerUpHostFromStandBy_Task(ManagedObjectReference _this, int timeoutSec) {
        // Synchronous SOAP round trip; a fault becomes an exception.
        object[] results = this.Invoke("PowerUpHostFromStandBy_Task", new object[] {
                    _this,
                    timeoutSec});
        // The first result is the deserialized returnval and is cast to ManagedObjectReference.
        return ((ManagedObjectReference)(results[0]));
    }

    /// <summary>
    /// Non-blocking start; EndPowerUpHostFromStandBy_Task yields the same reference the synchronous
    /// call would.
    /// </summary>
    public System.IAsyncResult BeginPowerUpHostFromStandBy_Task(ManagedObjectReference _this, int timeoutSec, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("PowerUpHostFromStandBy_Task", new object[] {
                    _this,
                    timeoutSec}, callback, asyncState);
    }

    /// <summary>
    /// Rethrows any error from the call, then unpacks results[0] the same way the synchronous
    /// method does.
    /// </summary>
    public ManagedObjectReference EndPowerUpHostFromStandBy_Task(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void PowerUpHostFromStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec) {
        this.PowerUpHostFromStandBy_TaskAsync(_this, timeoutSec, null);
    }

    /// <summary>
    /// Registers the cached callback on first use and starts the background call.
    /// </summary>
    public void PowerUpHostFromStandBy_TaskAsync(ManagedObjectReference _this, int timeoutSec, object userState) {
        if ((this.PowerUpHostFromStandBy_TaskOperationCompleted == null)) {
            this.PowerUpHostFromStandBy_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPowerUpHostFromStandBy_TaskOperationCompleted);
        }
        // Same two-element argument array as the synchronous method, in the same order.
        this.InvokeAsync("PowerUpHostFromStandBy_Task", new object[] {
                    _this,
                    timeoutSec}, this.PowerUpHostFromStandBy_TaskOperationCompleted, userState);
    }

    /// <summary>
    /// Wraps the completion in the typed event arguments so the returned reference is reachable
    /// through the event.
    /// </summary>
    private void OnPowerUpHostFromStandBy_TaskOperationCompleted(object arg) {
        if ((this.PowerUpHostFromStandBy_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState are forwarded as received; a subscriber
            // should check Error before reading the result.
            this.PowerUpHostFromStandBy_TaskCompleted(this, new PowerUpHostFromStandBy_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Sends the memory size, the video RAM size and the vCPU count; videoRamSizeSpecified is
    /// XmlIgnore'd and, per the Specified convention, decides whether videoRamSize is written at
    /// all. For example, (memorySize, 0, false, n) omits the video RAM element instead of sending
    /// 0.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public long QueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, [System.Xml.Serialization.XmlIgnoreAttribute()] bool videoRamSizeSpecified, int numVcpus) {
        // Five values are passed, in order; the Specified flag rides along in the array only so
        // the serializer can consult it.
        object[] results = this.Invoke("QueryMemoryOverhead", new object[] {
                    _this,
                    memorySize,
                    videoRamSize,
                    videoRamSizeSpecified,
                    numVcpus});
        // returnval arrives as a boxed long, so the cast unboxes it; a reply of another type would
        // fail here with an InvalidCastException.
        return ((long)(results[0]));
    }

    /// <summary>
    /// Asynchronous start with the same five values; EndQueryMemoryOverhead unboxes the long.
    /// </summary>
    public System.IAsyncResult BeginQueryMemoryOverhead(ManagedObjectReference _this, long memorySize, int videoRamSize, bool videoRamSizeSpecified, int numVcpus, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("QueryMemoryOverhead", new object[] {
                    _this,
                    memorySize,
                    videoRamSize,
                    videoRamSizeSpecified,
                    numVcpus}, callback, asyncState);
    }

    /// <summary>
    /// Blocks for the reply if needed, rethrows faults, and unboxes the first result.
    /// </summary>
    public long EndQueryMemoryOverhead(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((long)(results[0]));
    }

    /// <summary>
    /// Null userState overload of the event-based call.
    /// </summary>
    public void QueryMemoryOverheadAsync(ManagedObjectReference _this, long memorySize, int videoRamSize, bool videoRamSizeSpecified, int numVcpus) {
        this.QueryMemoryOverheadAsync(_this, memorySize, videoRamSize, videoRamSizeSpecified, numVcpus, null);
    }

    /// <summary>
    /// Completion goes to QueryMemoryOverheadCompleted, whose typed event arguments expose the
    /// long.
    /// </summary>
    public void QueryMemoryOverheadAsync(ManagedObjectReference _this, long memorySize, int videoRamSize, bool videoRamSizeSpecified, int numVcpus, object userState) {
        // One-time creation of the cached completion delegate.
        if ((this.QueryMemoryOverheadOperationCompleted == null)) {
            this.QueryMemoryOverheadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryMemoryOverheadOperationCompleted);
        }
        // Argument order mirrors the synchronous method, including the Specified flag in fourth
        // position.
        this.InvokeAsync("QueryMemoryOverhead", new object[] {
                    _this,
                    memorySize,
                    videoRamSize,
                    videoRamSizeSpecified,
                    numVcpus}, this.QueryMemoryOverheadOperationCompleted, userState);
    }

    /// <summary>
    /// Converts the generic completion into QueryMemoryOverheadCompletedEventArgs.
    /// </summary>
    private void OnQueryMemoryOverheadOperationCompleted(object arg) {
        if ((this.QueryMemoryOverheadCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The raw Results array is passed on so the event arguments can read the long from it.
            this.QueryMemoryOverheadCompleted(this, new QueryMemoryOverheadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Takes a whole VirtualMachineConfigInfo instead of separate sizes; the object is serialized
    /// as one element and the server answers with a single long.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public long QueryMemoryOverheadEx(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo) {
        // Synchronous round trip; the object graph in vmConfigInfo is serialized into the request
        // body.
        object[] results = this.Invoke("QueryMemoryOverheadEx", new object[] {
                    _this,
                    vmConfigInfo});
        // Unboxes the long from returnval.
        return ((long)(results[0]));
    }

    /// <summary>
    /// Non-blocking start; pair with EndQueryMemoryOverheadEx.
    /// </summary>
    public System.IAsyncResult BeginQueryMemoryOverheadEx(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("QueryMemoryOverheadEx", new object[] {
                    _this,
                    vmConfigInfo}, callback, asyncState);
    }

    /// <summary>
    /// Rethrows any fault, then unboxes results[0].
    /// </summary>
    public long EndQueryMemoryOverheadEx(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((long)(results[0]));
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void QueryMemoryOverheadExAsync(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo) {
        this.QueryMemoryOverheadExAsync(_this, vmConfigInfo, null);
    }

    /// <summary>
    /// Event-based form reporting through QueryMemoryOverheadExCompleted.
    /// </summary>
    public void QueryMemoryOverheadExAsync(ManagedObjectReference _this, VirtualMachineConfigInfo vmConfigInfo, object userState) {
        // The delegate is created once and then reused.
        if ((this.QueryMemoryOverheadExOperationCompleted == null)) {
            this.QueryMemoryOverheadExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryMemoryOverheadExOperationCompleted);
        }
        // The target reference comes first and vmConfigInfo second, in the order the synchronous
        // method declares them.
        this.InvokeAsync("QueryMemoryOverheadEx", new object[] {
                    _this,
                    vmConfigInfo}, this.QueryMemoryOverheadExOperationCompleted, userState);
    }

    /// <summary>
    /// Builds the typed event arguments that carry the long.
    /// </summary>
    private void OnQueryMemoryOverheadExOperationCompleted(object arg) {
        if ((this.QueryMemoryOverheadExCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards Results and the status fields as received.
            this.QueryMemoryOverheadExCompleted(this, new QueryMemoryOverheadExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Sends only the target reference; there is no return element, so success is shown only by the
    /// absence of an exception.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void ReconfigureHostForDAS(ManagedObjectReference _this) {
        // Synchronous call whose results array is ignored.
        this.Invoke("ReconfigureHostForDAS", new object[] {
                    _this});
    }

    /// <summary>
    /// Asynchronous start; EndReconfigureHostForDAS must still be called to observe failures.
    /// </summary>
    public System.IAsyncResult BeginReconfigureHostForDAS(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReconfigureHostForDAS", new object[] {
                    _this}, callback, asyncState);
    }

    /// <summary>
    /// Rethrows any error from the call; there is no value to return.
    /// </summary>
    public void EndReconfigureHostForDAS(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void ReconfigureHostForDASAsync(ManagedObjectReference _this) {
        this.ReconfigureHostForDASAsync(_this, null);
    }

    /// <summary>
    /// Reports through ReconfigureHostForDASCompleted with untyped arguments.
    /// </summary>
    public void ReconfigureHostForDASAsync(ManagedObjectReference _this, object userState) {
        // Caches the completion delegate on the first call.
        if ((this.ReconfigureHostForDASOperationCompleted == null)) {
            this.ReconfigureHostForDASOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureHostForDASOperationCompleted);
        }
        // A single-element argument array carrying the target reference.
        this.InvokeAsync("ReconfigureHostForDAS", new object[] {
                    _this}, this.ReconfigureHostForDASOperationCompleted, userState);
    }

    /// <summary>
    /// Only Error, Cancelled and UserState are meaningful for this void operation.
    /// </summary>
    private void OnReconfigureHostForDASOperationCompleted(object arg) {
        if ((this.ReconfigureHostForDASCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Raises the event with the plain AsyncCompletedEventArgs.
            this.ReconfigureHostForDASCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Variant that declares a returnval element and returns the reference the server sends back.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference ReconfigureHostForDAS_Task(ManagedObjectReference _this) {
        // Synchronous round trip with only the target reference.
        object[] results = this.Invoke("ReconfigureHostForDAS_Task", new object[] {
                    _this});
        // Casts returnval to ManagedObjectReference.
        return ((ManagedObjectReference)(results[0]));
    }

    /// <summary>
    /// Non-blocking start of the same request.
    /// </summary>
    public System.IAsyncResult BeginReconfigureHostForDAS_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ReconfigureHostForDAS_Task", new object[] {
                    _this}, callback, asyncState);
    }

    /// <summary>
    /// Collects the reference or rethrows the fault.
    /// </summary>
    public ManagedObjectReference EndReconfigureHostForDAS_Task(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void ReconfigureHostForDAS_TaskAsync(ManagedObjectReference _this) {
        this.ReconfigureHostForDAS_TaskAsync(_this, null);
    }

    /// <summary>
    /// Completion flows to ReconfigureHostForDAS_TaskCompleted with typed arguments.
    /// </summary>
    public void ReconfigureHostForDAS_TaskAsync(ManagedObjectReference _this, object userState) {
        // One-time creation of the cached delegate.
        if ((this.ReconfigureHostForDAS_TaskOperationCompleted == null)) {
            this.ReconfigureHostForDAS_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureHostForDAS_TaskOperationCompleted);
        }
        this.InvokeAsync("ReconfigureHostForDAS_Task", new object[] {
                    _this}, this.ReconfigureHostForDAS_TaskOperationCompleted, userState);
    }

    /// <summary>
    /// Wraps the completion so subscribers can read the returned reference.
    /// </summary>
    private void OnReconfigureHostForDAS_TaskOperationCompleted(object arg) {
        if ((this.ReconfigureHostForDAS_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results and status are forwarded unchanged.
            this.ReconfigureHostForDAS_TaskCompleted(this, new ReconfigureHostForDAS_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Sends the target and a HostFlagInfo object; the call returns nothing, so a fault exception
    /// is the only sign of failure.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void UpdateFlags(ManagedObjectReference _this, HostFlagInfo flagInfo) {
        // The two values are serialized in declaration order; the results array is discarded.
        this.Invoke("UpdateFlags", new object[] {
                    _this,
                    flagInfo});
    }

    /// <summary>
    /// Asynchronous start; EndUpdateFlags surfaces any error.
    /// </summary>
    public System.IAsyncResult BeginUpdateFlags(ManagedObjectReference _this, HostFlagInfo flagInfo, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UpdateFlags", new object[] {
                    _this,
                    flagInfo}, callback, asyncState);
    }

    /// <summary>
    /// Blocks if needed and rethrows a fault; there is no return value.
    /// </summary>
    public void EndUpdateFlags(System.IAsyncResult asyncResult) {
        this.EndInvoke(asyncResult);
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void UpdateFlagsAsync(ManagedObjectReference _this, HostFlagInfo flagInfo) {
        this.UpdateFlagsAsync(_this, flagInfo, null);
    }

    /// <summary>
    /// Reports through UpdateFlagsCompleted.
    /// </summary>
    public void UpdateFlagsAsync(ManagedObjectReference _this, HostFlagInfo flagInfo, object userState) {
        // The delegate is created once per proxy instance and then reused.
        if ((this.UpdateFlagsOperationCompleted == null)) {
            this.UpdateFlagsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateFlagsOperationCompleted);
        }
        this.InvokeAsync("UpdateFlags", new object[] {
                    _this,
                    flagInfo}, this.UpdateFlagsOperationCompleted, userState);
    }

    /// <summary>
    /// Void operation, so only the status fields are forwarded.
    /// </summary>
    private void OnUpdateFlagsOperationCompleted(object arg) {
        if ((this.UpdateFlagsCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateFlagsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Sends only the target reference and deserializes the reply's returnval into a
    /// HostServiceTicket.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public HostServiceTicket AcquireCimServicesTicket(ManagedObjectReference _this) {
        // Synchronous round trip.
        object[] results = this.Invoke("AcquireCimServicesTicket", new object[] {
                    _this});
        // Casts the first result to HostServiceTicket.
        return ((HostServiceTicket)(results[0]));
    }

    /// <summary>
    /// Non-blocking start; EndAcquireCimServicesTicket yields the ticket.
    /// </summary>
    public System.IAsyncResult BeginAcquireCimServicesTicket(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("AcquireCimServicesTicket", new object[] {
                    _this}, callback, asyncState);
    }

    /// <summary>
    /// Rethrows any fault, then returns the deserialized ticket.
    /// </summary>
    public HostServiceTicket EndAcquireCimServicesTicket(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((HostServiceTicket)(results[0]));
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void AcquireCimServicesTicketAsync(ManagedObjectReference _this) {
        this.AcquireCimServicesTicketAsync(_this, null);
    }

    /// <summary>
    /// The ticket is delivered through AcquireCimServicesTicketCompleted.
    /// </summary>
    public void AcquireCimServicesTicketAsync(ManagedObjectReference _this, object userState) {
        // The cached delegate is built on first use.
        if ((this.AcquireCimServicesTicketOperationCompleted == null)) {
            this.AcquireCimServicesTicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAcquireCimServicesTicketOperationCompleted);
        }
        this.InvokeAsync("AcquireCimServicesTicket", new object[] {
                    _this}, this.AcquireCimServicesTicketOperationCompleted, userState);
    }

    /// <summary>
    /// Wraps the completion in typed arguments that expose the ticket.
    /// </summary>
    private void OnAcquireCimServicesTicketOperationCompleted(object arg) {
        if ((this.AcquireCimServicesTicketCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards Results with the status fields as received.
            this.AcquireCimServicesTicketCompleted(this, new AcquireCimServicesTicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Takes two references, the target and a host, and returns the LicenseFeatureInfo array from
    /// returnval.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public LicenseFeatureInfo[] QuerySupportedFeatures(ManagedObjectReference _this, ManagedObjectReference host) {
        // The target goes first and the host second; swapping them would send each reference in
        // the other's element.
        object[] results = this.Invoke("QuerySupportedFeatures", new object[] {
                    _this,
                    host});
        // The cast works on the array the serializer builds from the repeated returnval elements.
        return ((LicenseFeatureInfo[])(results[0]));
    }

    /// <summary>
    /// Non-blocking start with the same two references.
    /// </summary>
    public System.IAsyncResult BeginQuerySupportedFeatures(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("QuerySupportedFeatures", new object[] {
                    _this,
                    host}, callback, asyncState);
    }

    /// <summary>
    /// Rethrows any error, then returns the deserialized array.
    /// </summary>
    public LicenseFeatureInfo[] EndQuerySupportedFeatures(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((LicenseFeatureInfo[])(results[0]));
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void QuerySupportedFeaturesAsync(ManagedObjectReference _this, ManagedObjectReference host) {
        this.QuerySupportedFeaturesAsync(_this, host, null);
    }

    /// <summary>
    /// Reports through QuerySupportedFeaturesCompleted.
    /// </summary>
    public void QuerySupportedFeaturesAsync(ManagedObjectReference _this, ManagedObjectReference host, object userState) {
        // One-time creation of the completion delegate.
        if ((this.QuerySupportedFeaturesOperationCompleted == null)) {
            this.QuerySupportedFeaturesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQuerySupportedFeaturesOperationCompleted);
        }
        this.InvokeAsync("QuerySupportedFeatures", new object[] {
                    _this,
                    host}, this.QuerySupportedFeaturesOperationCompleted, userState);
    }

    /// <summary>
    /// Builds the typed arguments holding the feature array.
    /// </summary>
    private void OnQuerySupportedFeaturesOperationCompleted(object arg) {
        if ((this.QuerySupportedFeaturesCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results and status are forwarded unchanged.
            this.QuerySupportedFeaturesCompleted(this, new QuerySupportedFeaturesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Same two-reference request shape as QuerySupportedFeatures, but the reply is deserialized as
    /// LicenseAvailabilityInfo entries.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public LicenseAvailabilityInfo[] QueryLicenseSourceAvailability(ManagedObjectReference _this, ManagedObjectReference host) {
        // Synchronous call; the target comes before the host.
        object[] results = this.Invoke("QueryLicenseSourceAvailability", new object[] {
                    _this,
                    host});
        // Casts returnval to the availability array.
        return ((LicenseAvailabilityInfo[])(results[0]));
    }

    /// <summary>
    /// Non-blocking start; pair with EndQueryLicenseSourceAvailability.
    /// </summary>
    public System.IAsyncResult BeginQueryLicenseSourceAvailability(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("QueryLicenseSourceAvailability", new object[] {
                    _this,
                    host}, callback, asyncState);
    }

    /// <summary>
    /// Rethrows any fault, then returns the array.
    /// </summary>
    public LicenseAvailabilityInfo[] EndQueryLicenseSourceAvailability(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((LicenseAvailabilityInfo[])(results[0]));
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void QueryLicenseSourceAvailabilityAsync(ManagedObjectReference _this, ManagedObjectReference host) {
        this.QueryLicenseSourceAvailabilityAsync(_this, host, null);
    }

    /// <summary>
    /// The result arrives through QueryLicenseSourceAvailabilityCompleted.
    /// </summary>
    public void QueryLicenseSourceAvailabilityAsync(ManagedObjectReference _this, ManagedObjectReference host, object userState) {
        // Caches the delegate on the first call.
        if ((this.QueryLicenseSourceAvailabilityOperationCompleted == null)) {
            this.QueryLicenseSourceAvailabilityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryLicenseSourceAvailabilityOperationCompleted);
        }
        this.InvokeAsync("QueryLicenseSourceAvailability", new object[] {
                    _this,
                    host}, this.QueryLicenseSourceAvailabilityOperationCompleted, userState);
    }

    /// <summary>
    /// Wraps the completion in typed arguments holding the availability array.
    /// </summary>
    private void OnQueryLicenseSourceAvailabilityOperationCompleted(object arg) {
        if ((this.QueryLicenseSourceAvailabilityCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards Results, Error, Cancelled and UserState as received.
            this.QueryLicenseSourceAvailabilityCompleted(this, new QueryLicenseSourceAvailabilityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }

    /// <summary>
    /// Two-reference request whose returnval is deserialized as one LicenseUsageInfo object rather
    /// than an array.
    /// </summary>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public LicenseUsageInfo QueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host) {
        // Synchronous round trip with the target first and the host second.
        object[] results = this.Invoke("QueryLicenseUsage", new object[] {
                    _this,
                    host});
        // Casts the first result to LicenseUsageInfo.
        return ((LicenseUsageInfo)(results[0]));
    }

    /// <summary>
    /// Non-blocking start of the same request.
    /// </summary>
    public System.IAsyncResult BeginQueryLicenseUsage(ManagedObjectReference _this, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("QueryLicenseUsage", new object[] {
                    _this,
                    host}, callback, asyncState);
    }

    /// <summary>
    /// Blocks until the reply is in, rethrows any fault, and returns the usage object.
    /// </summary>
    public LicenseUsageInfo EndQueryLicenseUsage(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((LicenseUsageInfo)(results[0]));
    }

    /// <summary>
    /// Null userState overload.
    /// </summary>
    public void QueryLicenseUsageAsync(ManagedObjectReference _this, ManagedObjectReference host) {
        this.QueryLicenseUsageAsync(_this, host, null);
    }

    /// <summary>
    /// Starts the event-based call with the same two references.
    /// </summary>
    public void QueryLicenseUsageAsync(ManagedObjectReference _this, ManagedObjectReference host, object userState) {
        // The completion delegate is created on the first call and reused after that.
        if ((this.QueryLicenseUsageOperationCompleted == null)) {
            this.QueryLicenseUsageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryLicenseUsageOperationCompleted);
        }
        // The values follow the synchronous method's parameter order.
        this.InvokeAsync("QueryLicenseUsage", new object[] {
                    _this,
                    host}, this.QueryLicenseUsageOperationCompleted, userState);
    }
}

}
