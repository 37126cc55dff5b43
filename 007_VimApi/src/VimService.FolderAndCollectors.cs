/*
 * Client-side proxy for SOAP operations in the urn:vim25 namespace: registering virtual machines,
 * creating clusters and datacenters, adding standalone hosts, unregistering and destroying
 * objects, setting a collector page size, rewinding, resetting and destroying collectors, and
 * querying host connection info. Each operation is offered in up to three calling styles that send
 * the same request: a blocking method built on Invoke, a Begin/End pair built on BeginInvoke and
 * EndInvoke, and an event-based XxxAsync method built on InvokeAsync. The event-based style keeps
 * one lazily created SendOrPostCallback field per operation. That callback routes the completion
 * into a private OnXxxOperationCompleted handler, which raises the matching XxxCompleted event. An
 * End call must receive the IAsyncResult returned by the Begin call of the same operation.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;
using System.ComponentModel;

namespace VimApi {
/// <remarks/>
public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
    
    /// <remarks/>
    public void RegisterVMAsync(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host, object userState) {
        // The completion delegate is created on the first RegisterVMAsync call and kept in this
        // field. Later calls reuse the same SendOrPostCallback instead of allocating a new one
        // each time.
        if ((this.RegisterVMOperationCompleted == null)) {
            // The delegate targets OnRegisterVMOperationCompleted. That handler turns the raw
            // InvokeCompletedEventArgs into a RegisterVMCompletedEventArgs and raises
            // RegisterVMCompleted.
            this.RegisterVMOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterVMOperationCompleted);
        }
        // InvokeAsync sends the "RegisterVM" request and returns at once. The values are
        // serialized in array order, so they must stay as _this, path, name, asTemplate, pool,
        // host to match the parameter order. userState comes back unchanged in the completion
        // arguments, which lets a caller tell several outstanding calls apart.
        this.InvokeAsync("RegisterVM", new object[] {
                    _this,
                    path,
                    name,
                    asTemplate,
                    pool,
                    host}, this.RegisterVMOperationCompleted, userState);
    }
    
    /// <summary>
    /// Runs when the asynchronous RegisterVM request finishes, whether it succeeded, faulted or was
    /// cancelled. The event-based pattern posts it through the synchronization context that was
    /// current when RegisterVMAsync was called, so handlers attached from a UI thread run on that
    /// thread.
    /// </summary>
    private void OnRegisterVMOperationCompleted(object arg) {
        // If this.RegisterVMCompleted is null when the reply arrives, the result, including any error, is dropped
        // without notice. The check happens at completion time, not when the call started.
        if ((this.RegisterVMCompleted != null)) {
            // arg is the InvokeCompletedEventArgs built by the framework. Its Results array holds
            // the deserialized response values, and Error carries any SOAP fault or transport
            // exception.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // The whole Results array, not only element 0, is handed to the typed event arguments,
            // together with Error, Cancelled and the caller's UserState.
            this.RegisterVMCompleted(this, new RegisterVMCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference RegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
        // Invoke blocks until the server replies. It serializes the six arguments, in this exact
        // order, inside a wrapper element named after the operation, as the Wrapped parameter
        // style requires. A SOAP fault returned by the server surfaces as a SoapException thrown
        // from this call.
        object[] results = this.Invoke("RegisterVM_Task", new object[] {
                    _this,
                    path,
                    name,
                    asTemplate,
                    pool,
                    host});
        // results holds one entry per return value. For this operation, index 0 is the element
        // named returnval, read back as a ManagedObjectReference.
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRegisterVM_Task(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host, System.AsyncCallback callback, object asyncState) {
        // BeginInvoke starts the same RegisterVM_Task request without blocking. callback runs when
        // the reply arrives, and asyncState is exposed as IAsyncResult.AsyncState. The returned
        // IAsyncResult must later be passed to EndRegisterVM_Task to obtain the reference.
        return this.BeginInvoke("RegisterVM_Task", new object[] {
                    _this,
                    path,
                    name,
                    asTemplate,
                    pool,
                    host}, callback, asyncState);
    }
    
    /// <remarks/>
    public ManagedObjectReference EndRegisterVM_Task(System.IAsyncResult asyncResult) {
        // EndInvoke waits if the call has not finished and rethrows any error the request
        // produced. Faults from BeginRegisterVM_Task therefore appear here, not in the callback.
        object[] results = this.EndInvoke(asyncResult);
        // Unpacks the reply the same way as the blocking form: element 0 is the returnval
        // reference.
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void RegisterVM_TaskAsync(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host) {
        // Convenience overload that passes null as userState, so the completion arguments carry no
        // caller token.
        this.RegisterVM_TaskAsync(_this, path, name, asTemplate, pool, host, null);
    }
    
    /// <remarks/>
    public void RegisterVM_TaskAsync(ManagedObjectReference _this, string path, string name, bool asTemplate, ManagedObjectReference pool, ManagedObjectReference host, object userState) {
        // Uses its own callback field, separate from the one RegisterVMAsync uses, so completions
        // of RegisterVM and RegisterVM_Task raise different events.
        if ((this.RegisterVM_TaskOperationCompleted == null)) {
            this.RegisterVM_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterVM_TaskOperationCompleted);
        }
        // Sends "RegisterVM_Task" with the same six arguments, in the same order, as the blocking
        // and Begin forms.
        this.InvokeAsync("RegisterVM_Task", new object[] {
                    _this,
                    path,
                    name,
                    asTemplate,
                    pool,
                    host}, this.RegisterVM_TaskOperationCompleted, userState);
    }
    
    /// <summary>
    /// Converts the completion of RegisterVM_TaskAsync into RegisterVM_TaskCompletedEventArgs; the
    /// server's returned reference travels inside the Results array passed on.
    /// </summary>
    private void OnRegisterVM_TaskOperationCompleted(object arg) {
        // When this.RegisterVM_TaskCompleted is unset, completions of RegisterVM_TaskAsync are discarded, including
        // faults.
        if ((this.RegisterVM_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RegisterVM_TaskCompleted(this, new RegisterVM_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference CreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec) {
        // Sends three values: _this, name, and the ClusterConfigSpec. CreateCluster and
        // CreateClusterEx are separate operations that differ only in the operation name and the
        // spec type.
        object[] results = this.Invoke("CreateCluster", new object[] {
                    _this,
                    name,
                    spec});
        // Index 0 is the returnval element, cast to ManagedObjectReference for the caller.
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCreateCluster(ManagedObjectReference _this, string name, ClusterConfigSpec spec, System.AsyncCallback callback, object asyncState) {
        // Non-blocking form of CreateCluster. The IAsyncResult it returns is the only handle
        // EndCreateCluster accepts.
        return this.BeginInvoke("CreateCluster", new object[] {
                    _this,
                    name,
                    spec}, callback, asyncState);
    }
    
    /// <remarks/>
    public ManagedObjectReference EndCreateCluster(System.IAsyncResult asyncResult) {
        // If the request failed, EndInvoke throws here, so the cast on the next line runs only
        // after a successful reply.
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void CreateClusterAsync(ManagedObjectReference _this, string name, ClusterConfigSpec spec) {
        // Forwards with a null userState, as the other short XxxAsync overloads do.
        this.CreateClusterAsync(_this, name, spec, null);
    }
    
    /// <remarks/>
    public void CreateClusterAsync(ManagedObjectReference _this, string name, ClusterConfigSpec spec, object userState) {
        // Lazily creates the CreateCluster completion callback once and reuses it on every later
        // call.
        if ((this.CreateClusterOperationCompleted == null)) {
            this.CreateClusterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateClusterOperationCompleted);
        }
        // The argument order here must match the blocking CreateCluster form, because each array
        // position is serialized as the matching parameter.
        this.InvokeAsync("CreateCluster", new object[] {
                    _this,
                    name,
                    spec}, this.CreateClusterOperationCompleted, userState);
    }
    
    /// <summary>
    /// Delivers the CreateClusterAsync outcome to CreateClusterCompleted, wrapping the raw
    /// arguments in CreateClusterCompletedEventArgs.
    /// </summary>
    private void OnCreateClusterOperationCompleted(object arg) {
        // If this.CreateClusterCompleted is null, the result of CreateClusterAsync is lost without notice.
        if ((this.CreateClusterCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreateClusterCompleted(this, new CreateClusterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference CreateClusterEx(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec) {
        // The body matches CreateCluster except for the operation name sent and the
        // ClusterConfigSpecEx argument.
        object[] results = this.Invoke("CreateClusterEx", new object[] {
                    _this,
                    name,
                    spec});
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCreateClusterEx(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec, System.AsyncCallback callback, object asyncState) {
        // Starts CreateClusterEx asynchronously. The IAsyncResult must go to EndCreateClusterEx,
        // not EndCreateCluster, since each End call unpacks its own operation's reply.
        return this.BeginInvoke("CreateClusterEx", new object[] {
                    _this,
                    name,
                    spec}, callback, asyncState);
    }
    
    /// <remarks/>
    public ManagedObjectReference EndCreateClusterEx(System.IAsyncResult asyncResult) {
        // Blocks until CreateClusterEx completes and rethrows any fault raised while the request
        // was in flight.
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void CreateClusterExAsync(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec) {
        this.CreateClusterExAsync(_this, name, spec, null);
    }
    
    /// <remarks/>
    public void CreateClusterExAsync(ManagedObjectReference _this, string name, ClusterConfigSpecEx spec, object userState) {
        // CreateClusterExAsync has its own callback field, so its completions never reach the
        // CreateCluster handler.
        if ((this.CreateClusterExOperationCompleted == null)) {
            this.CreateClusterExOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateClusterExOperationCompleted);
        }
        // The third value is a ClusterConfigSpecEx, matching the blocking CreateClusterEx
        // signature.
        this.InvokeAsync("CreateClusterEx", new object[] {
                    _this,
                    name,
                    spec}, this.CreateClusterExOperationCompleted, userState);
    }
    
    private void OnCreateClusterExOperationCompleted(object arg) {
        // If this.CreateClusterExCompleted is null, the completion is dropped without notice.
        if ((this.CreateClusterExCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreateClusterExCompleted(this, new CreateClusterExCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference AddStandaloneHost(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected) {
        // Sends four values in parameter order. addConnected is a bool, so it is always written
        // into the request, including when it is false.
        object[] results = this.Invoke("AddStandaloneHost", new object[] {
                    _this,
                    spec,
                    compResSpec,
                    addConnected});
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAddStandaloneHost(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, System.AsyncCallback callback, object asyncState) {
        // Begin form of AddStandaloneHost, with the same four arguments followed by the callback
        // and state.
        return this.BeginInvoke("AddStandaloneHost", new object[] {
                    _this,
                    spec,
                    compResSpec,
                    addConnected}, callback, asyncState);
    }
    
    /// <remarks/>
    public ManagedObjectReference EndAddStandaloneHost(System.IAsyncResult asyncResult) {
        // Waits for and unpacks the AddStandaloneHost reply, rethrowing any error the request
        // produced.
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void AddStandaloneHostAsync(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected) {
        this.AddStandaloneHostAsync(_this, spec, compResSpec, addConnected, null);
    }
    
    /// <remarks/>
    public void AddStandaloneHostAsync(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, object userState) {
        // Creates the AddStandaloneHost completion delegate on first use only.
        if ((this.AddStandaloneHostOperationCompleted == null)) {
            this.AddStandaloneHostOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddStandaloneHostOperationCompleted);
        }
        // Passes the caller's userState through to the completion. Two AddStandaloneHostAsync
        // calls in flight can be told apart only by giving them different userState values.
        this.InvokeAsync("AddStandaloneHost", new object[] {
                    _this,
                    spec,
                    compResSpec,
                    addConnected}, this.AddStandaloneHostOperationCompleted, userState);
    }
    
    private void OnAddStandaloneHostOperationCompleted(object arg) {
        // If this.AddStandaloneHostCompleted is null, the completion of AddStandaloneHostAsync is discarded.
        if ((this.AddStandaloneHostCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.AddStandaloneHostCompleted(this, new AddStandaloneHostCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference AddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected) {
        // The _Task form sends the same four arguments as AddStandaloneHost under the name
        // "AddStandaloneHost_Task". It is a distinct operation with its own return value.
        object[] results = this.Invoke("AddStandaloneHost_Task", new object[] {
                    _this,
                    spec,
                    compResSpec,
                    addConnected});
        // Element 0 is the ManagedObjectReference the server returns for the _Task operation.
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginAddStandaloneHost_Task(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, System.AsyncCallback callback, object asyncState) {
        // Begin form of AddStandaloneHost_Task. Pair it with EndAddStandaloneHost_Task.
        return this.BeginInvoke("AddStandaloneHost_Task", new object[] {
                    _this,
                    spec,
                    compResSpec,
                    addConnected}, callback, asyncState);
    }
    
    /// <remarks/>
    public ManagedObjectReference EndAddStandaloneHost_Task(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void AddStandaloneHost_TaskAsync(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected) {
        this.AddStandaloneHost_TaskAsync(_this, spec, compResSpec, addConnected, null);
    }
    
    /// <remarks/>
    public void AddStandaloneHost_TaskAsync(ManagedObjectReference _this, HostConnectSpec spec, ComputeResourceConfigSpec compResSpec, bool addConnected, object userState) {
        // Separate callback field, so AddStandaloneHost_TaskCompleted and
        // AddStandaloneHostCompleted fire independently.
        if ((this.AddStandaloneHost_TaskOperationCompleted == null)) {
            this.AddStandaloneHost_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddStandaloneHost_TaskOperationCompleted);
        }
        this.InvokeAsync("AddStandaloneHost_Task", new object[] {
                    _this,
                    spec,
                    compResSpec,
                    addConnected}, this.AddStandaloneHost_TaskOperationCompleted, userState);
    }
    
    private void OnAddStandaloneHost_TaskOperationCompleted(object arg) {
        // If this.AddStandaloneHost_TaskCompleted is null, the task reference returned by the server is lost.
        if ((this.AddStandaloneHost_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.AddStandaloneHost_TaskCompleted(this, new AddStandaloneHost_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference CreateDatacenter(ManagedObjectReference _this, string name) {
        // Only two values are sent: _this and the new name.
        object[] results = this.Invoke("CreateDatacenter", new object[] {
                    _this,
                    name});
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginCreateDatacenter(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
        // Begin form of CreateDatacenter. asyncState is returned unchanged on the IAsyncResult.
        return this.BeginInvoke("CreateDatacenter", new object[] {
                    _this,
                    name}, callback, asyncState);
    }
    
    /// <remarks/>
    public ManagedObjectReference EndCreateDatacenter(System.IAsyncResult asyncResult) {
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void CreateDatacenterAsync(ManagedObjectReference _this, string name) {
        this.CreateDatacenterAsync(_this, name, null);
    }
    
    /// <remarks/>
    public void CreateDatacenterAsync(ManagedObjectReference _this, string name, object userState) {
        // Lazily creates the CreateDatacenter completion delegate.
        if ((this.CreateDatacenterOperationCompleted == null)) {
            this.CreateDatacenterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateDatacenterOperationCompleted);
        }
        this.InvokeAsync("CreateDatacenter", new object[] {
                    _this,
                    name}, this.CreateDatacenterOperationCompleted, userState);
    }
    
    private void OnCreateDatacenterOperationCompleted(object arg) {
        // If this.CreateDatacenterCompleted is null, the completion is discarded.
        if ((this.CreateDatacenterCompleted != null)) {
            // The Results array is forwarded so CreateDatacenterCompletedEventArgs can expose the
            // returned reference.
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreateDatacenterCompleted(this, new CreateDatacenterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void UnregisterAndDestroy(ManagedObjectReference _this) {
        // UnregisterAndDestroy has no return value, so the Invoke result array is ignored. The
        // method returns once the server replies and throws if the reply is a fault.
        this.Invoke("UnregisterAndDestroy", new object[] {
                    _this});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginUnregisterAndDestroy(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        // Starts UnregisterAndDestroy without blocking. The operation returns nothing, but
        // EndUnregisterAndDestroy must still be called to learn whether it failed.
        return this.BeginInvoke("UnregisterAndDestroy", new object[] {
                    _this}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndUnregisterAndDestroy(System.IAsyncResult asyncResult) {
        // The result array is discarded. EndInvoke is still called because it is the only place a
        // fault from BeginUnregisterAndDestroy is rethrown.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void UnregisterAndDestroyAsync(ManagedObjectReference _this) {
        this.UnregisterAndDestroyAsync(_this, null);
    }
    
    /// <remarks/>
    public void UnregisterAndDestroyAsync(ManagedObjectReference _this, object userState) {
        if ((this.UnregisterAndDestroyOperationCompleted == null)) {
            this.UnregisterAndDestroyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnregisterAndDestroyOperationCompleted);
        }
        // Only _this is sent, as in the blocking form.
        this.InvokeAsync("UnregisterAndDestroy", new object[] {
                    _this}, this.UnregisterAndDestroyOperationCompleted, userState);
    }
    
    private void OnUnregisterAndDestroyOperationCompleted(object arg) {
        // If this.UnregisterAndDestroyCompleted is null, errors from UnregisterAndDestroyAsync go unseen.
        if ((this.UnregisterAndDestroyCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Operations without a return value complete with a plain AsyncCompletedEventArgs,
            // because there is no Results array to carry.
            this.UnregisterAndDestroyCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public ManagedObjectReference UnregisterAndDestroy_Task(ManagedObjectReference _this) {
        // The _Task form sends the same single argument as UnregisterAndDestroy but, unlike it,
        // returns a ManagedObjectReference in returnval.
        object[] results = this.Invoke("UnregisterAndDestroy_Task", new object[] {
                    _this});
        // Reads element 0; UnregisterAndDestroy itself has no such element.
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginUnregisterAndDestroy_Task(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("UnregisterAndDestroy_Task", new object[] {
                    _this}, callback, asyncState);
    }
    
    /// <remarks/>
    public ManagedObjectReference EndUnregisterAndDestroy_Task(System.IAsyncResult asyncResult) {
        // Rethrows any failure of BeginUnregisterAndDestroy_Task before the reference is read.
        object[] results = this.EndInvoke(asyncResult);
        return ((ManagedObjectReference)(results[0]));
    }
    
    /// <remarks/>
    public void UnregisterAndDestroy_TaskAsync(ManagedObjectReference _this) {
        this.UnregisterAndDestroy_TaskAsync(_this, null);
    }
    
    /// <remarks/>
    public void UnregisterAndDestroy_TaskAsync(ManagedObjectReference _this, object userState) {
        // Uses a callback field separate from UnregisterAndDestroyAsync, so each of the two
        // operations raises its own event.
        if ((this.UnregisterAndDestroy_TaskOperationCompleted == null)) {
            this.UnregisterAndDestroy_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUnregisterAndDestroy_TaskOperationCompleted);
        }
        this.InvokeAsync("UnregisterAndDestroy_Task", new object[] {
                    _this}, this.UnregisterAndDestroy_TaskOperationCompleted, userState);
    }
    
    private void OnUnregisterAndDestroy_TaskOperationCompleted(object arg) {
        // If this.UnregisterAndDestroy_TaskCompleted is null, the returned task reference is discarded.
        if ((this.UnregisterAndDestroy_TaskCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Forwards the Results array, because this variant, unlike UnregisterAndDestroy, has a
            // reference to hand back.
            this.UnregisterAndDestroy_TaskCompleted(this, new UnregisterAndDestroy_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void SetCollectorPageSize(ManagedObjectReference _this, int maxCount) {
        // maxCount is sent as given, with no range check here. For example, 0 or a negative number
        // reaches the server unchanged, and any rejection comes back as a SoapException.
        this.Invoke("SetCollectorPageSize", new object[] {
                    _this,
                    maxCount});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginSetCollectorPageSize(ManagedObjectReference _this, int maxCount, System.AsyncCallback callback, object asyncState) {
        // Begin form of SetCollectorPageSize. There is no return value, only success or failure.
        return this.BeginInvoke("SetCollectorPageSize", new object[] {
                    _this,
                    maxCount}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndSetCollectorPageSize(System.IAsyncResult asyncResult) {
        // Nothing is returned, but EndInvoke rethrows any fault, which is the only failure signal
        // for the Begin/End style.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void SetCollectorPageSizeAsync(ManagedObjectReference _this, int maxCount) {
        this.SetCollectorPageSizeAsync(_this, maxCount, null);
    }
    
    /// <remarks/>
    public void SetCollectorPageSizeAsync(ManagedObjectReference _this, int maxCount, object userState) {
        if ((this.SetCollectorPageSizeOperationCompleted == null)) {
            this.SetCollectorPageSizeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCollectorPageSizeOperationCompleted);
        }
        // Sends _this and maxCount in parameter order.
        this.InvokeAsync("SetCollectorPageSize", new object[] {
                    _this,
                    maxCount}, this.SetCollectorPageSizeOperationCompleted, userState);
    }
    
    private void OnSetCollectorPageSizeOperationCompleted(object arg) {
        // If this.SetCollectorPageSizeCompleted is null, a failed page-size change is never reported.
        if ((this.SetCollectorPageSizeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Plain AsyncCompletedEventArgs, since the operation returns nothing to forward.
            this.SetCollectorPageSizeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void RewindCollector(ManagedObjectReference _this) {
        // RewindCollector, ResetCollector and DestroyCollector each send only _this and return
        // nothing. They differ only in the operation name sent.
        this.Invoke("RewindCollector", new object[] {
                    _this});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginRewindCollector(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        // Begin form of RewindCollector.
        return this.BeginInvoke("RewindCollector", new object[] {
                    _this}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndRewindCollector(System.IAsyncResult asyncResult) {
        // Rethrows any failure of the rewind request; there is no result to read.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void RewindCollectorAsync(ManagedObjectReference _this) {
        this.RewindCollectorAsync(_this, null);
    }
    
    /// <remarks/>
    public void RewindCollectorAsync(ManagedObjectReference _this, object userState) {
        // Lazily creates the RewindCollector completion delegate, separate from those of the other
        // collector operations.
        if ((this.RewindCollectorOperationCompleted == null)) {
            this.RewindCollectorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRewindCollectorOperationCompleted);
        }
        this.InvokeAsync("RewindCollector", new object[] {
                    _this}, this.RewindCollectorOperationCompleted, userState);
    }
    
    private void OnRewindCollectorOperationCompleted(object arg) {
        // If this.RewindCollectorCompleted is null, the completion, including any error, is dropped.
        if ((this.RewindCollectorCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RewindCollectorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void ResetCollector(ManagedObjectReference _this) {
        // Sends "ResetCollector" with only _this. A fault from the server is thrown from this
        // call.
        this.Invoke("ResetCollector", new object[] {
                    _this});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginResetCollector(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("ResetCollector", new object[] {
                    _this}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndResetCollector(System.IAsyncResult asyncResult) {
        // EndInvoke is the only place a failure of BeginResetCollector surfaces.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void ResetCollectorAsync(ManagedObjectReference _this) {
        this.ResetCollectorAsync(_this, null);
    }
    
    /// <remarks/>
    public void ResetCollectorAsync(ManagedObjectReference _this, object userState) {
        if ((this.ResetCollectorOperationCompleted == null)) {
            this.ResetCollectorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnResetCollectorOperationCompleted);
        }
        // The caller's userState is carried to ResetCollectorCompleted unchanged.
        this.InvokeAsync("ResetCollector", new object[] {
                    _this}, this.ResetCollectorOperationCompleted, userState);
    }
    
    private void OnResetCollectorOperationCompleted(object arg) {
        // If this.ResetCollectorCompleted is null, errors from ResetCollectorAsync are not surfaced.
        if ((this.ResetCollectorCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.ResetCollectorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    public void DestroyCollector(ManagedObjectReference _this) {
        // Sends "DestroyCollector" with only _this. A fault from the server is thrown from this
        // call.
        this.Invoke("DestroyCollector", new object[] {
                    _this});
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginDestroyCollector(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        return this.BeginInvoke("DestroyCollector", new object[] {
                    _this}, callback, asyncState);
    }
    
    /// <remarks/>
    public void EndDestroyCollector(System.IAsyncResult asyncResult) {
        // Rethrows any failure of BeginDestroyCollector; there is no result to read.
        this.EndInvoke(asyncResult);
    }
    
    /// <remarks/>
    public void DestroyCollectorAsync(ManagedObjectReference _this) {
        this.DestroyCollectorAsync(_this, null);
    }
    
    /// <remarks/>
    public void DestroyCollectorAsync(ManagedObjectReference _this, object userState) {
        if ((this.DestroyCollectorOperationCompleted == null)) {
            this.DestroyCollectorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDestroyCollectorOperationCompleted);
        }
        // Starts DestroyCollector asynchronously; the outcome arrives only through
        // DestroyCollectorCompleted.
        this.InvokeAsync("DestroyCollector", new object[] {
                    _this}, this.DestroyCollectorOperationCompleted, userState);
    }
    
    private void OnDestroyCollectorOperationCompleted(object arg) {
        // If this.DestroyCollectorCompleted is null, a failed destroy goes unnoticed.
        if ((this.DestroyCollectorCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.DestroyCollectorCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
    
    /// <remarks/>
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
    public HostConnectInfo QueryHostConnectionInfo(ManagedObjectReference _this) {
        // Unlike the other operations here, this one returns a HostConnectInfo rather than a
        // ManagedObjectReference.
        object[] results = this.Invoke("QueryHostConnectionInfo", new object[] {
                    _this});
        // Element 0 is the returnval element, deserialized as HostConnectInfo.
        return ((HostConnectInfo)(results[0]));
    }
    
    /// <remarks/>
    public System.IAsyncResult BeginQueryHostConnectionInfo(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
        // Begin form of QueryHostConnectionInfo. Pass the returned IAsyncResult to
        // EndQueryHostConnectionInfo to get the HostConnectInfo.
        return this.BeginInvoke("QueryHostConnectionInfo", new object[] {
                    _this}, callback, asyncState);
    }
    
    /// <remarks/>
    public HostConnectInfo EndQueryHostConnectionInfo(System.IAsyncResult asyncResult) {
        // Rethrows any error from the query before the HostConnectInfo is read.
        object[] results = this.EndInvoke(asyncResult);
        return ((HostConnectInfo)(results[0]));
    }
    
    /// <remarks/>
    public void QueryHostConnectionInfoAsync(ManagedObjectReference _this) {
        this.QueryHostConnectionInfoAsync(_this, null);
    }
    
    /// <remarks/>
    public void QueryHostConnectionInfoAsync(ManagedObjectReference _this, object userState) {
        if ((this.QueryHostConnectionInfoOperationCompleted == null)) {
            this.QueryHostConnectionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryHostConnectionInfoOperationCompleted);
        }
        // Sends only _this. The HostConnectInfo arrives later inside the completion's Results
        // array.
        this.InvokeAsync("QueryHostConnectionInfo", new object[] {
                    _this}, this.QueryHostConnectionInfoOperationCompleted, userState);
    }
    
    private void OnQueryHostConnectionInfoOperationCompleted(object arg) {
        // If this.QueryHostConnectionInfoCompleted is null, the HostConnectInfo result of the asynchronous query is discarded.
        if ((this.QueryHostConnectionInfoCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // QueryHostConnectionInfoCompletedEventArgs receives the full Results array, whose
            // element 0 is the HostConnectInfo.
            this.QueryHostConnectionInfoCompleted(this, new QueryHostConnectionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
        }
    }
}

}
