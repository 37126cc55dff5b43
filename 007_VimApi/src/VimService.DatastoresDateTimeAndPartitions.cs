/*
 * Client-side SOAP calls for creating, extending and removing datastores, setting a datastore
 * principal, reading and changing host date and time settings, and querying or selecting
 * diagnostic partitions. Each operation has three calling styles, and all of them go through the
 * SoapHttpClientProtocol base: a blocking method that uses Invoke, a Begin/End pair that uses
 * BeginInvoke and EndInvoke, and an event-based ...Async form that uses InvokeAsync. The
 * operation-name string passed to the base is the name of the blocking method, so the other styles
 * reuse that method's SoapDocumentMethod layout: wrapped, literal, urn:vim25. Each event-based
 * call lazily creates a SendOrPostCallback and stores it in a field of this class. The matching
 * On...Completed handler turns the base's InvokeCompletedEventArgs into the arguments for that
 * operation's public event.
 */
namespace VimApi {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public ManagedObjectReference EndExtendVmfsDatastore(System.IAsyncResult asyncResult) {
            // EndInvoke waits until the request started by the matching Begin call has finished.
            // If that request failed, EndInvoke rethrows the fault or transport error here rather
            // than returning.
            object[] results = this.EndInvoke(asyncResult);
            // The reply holds a single returnval element, so index 0 is the only value. The
            // asyncResult must come from the matching Begin call, or the cast gets a value of
            // another shape.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <remarks/>
        public void ExtendVmfsDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec) {
            // Passing null as the user state means every completion raised through this overload
            // carries a null UserState, so concurrent calls can't be told apart by it.
            this.ExtendVmfsDatastoreAsync(_this, datastore, spec, null);
        }

        /// <remarks/>
        public void ExtendVmfsDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec, object userState) {
            // The callback delegate is built on the first event-based call and then kept in the
            // field, so later calls reuse the same instance instead of allocating a new one.
            if ((this.ExtendVmfsDatastoreOperationCompleted == null)) {
                this.ExtendVmfsDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnExtendVmfsDatastoreOperationCompleted);
            }
            // The string must equal the blocking method's name, because the base looks up the SOAP
            // message layout by that name. The array order must match that method's parameter
            // order.
            this.InvokeAsync("ExtendVmfsDatastore", new object[] {
                        _this,
                        datastore,
                        spec}, this.ExtendVmfsDatastoreOperationCompleted, userState);
        }

        /// <summary>
        /// The base calls this when the reply arrives or the call fails. arg is the
        /// InvokeCompletedEventArgs built for this one call, holding results, error, cancel flag
        /// and user state.
        /// </summary>
        private void OnExtendVmfsDatastoreOperationCompleted(object arg) {
            // With no subscriber attached, the outcome is discarded, including any Error, and
            // nothing is rethrown anywhere.
            if ((this.ExtendVmfsDatastoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are handed over unchanged, so a
                // subscriber should look at Error and Cancelled before relying on any returned
                // reference.
                this.ExtendVmfsDatastoreCompleted(this, new ExtendVmfsDatastoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateNasDatastore(ManagedObjectReference _this, HostNasVolumeSpec spec) {
            // Invoke writes _this and spec as children of a CreateNasDatastore wrapper element in
            // urn:vim25, sends it and blocks for the reply. A SOAP fault comes back as a
            // SoapException.
            object[] results = this.Invoke("CreateNasDatastore", new object[] {
                        _this,
                        spec});
            // The return attribute names the reply element returnval. XmlSerializer reads it into
            // a ManagedObjectReference, which is the first and only entry in results.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateNasDatastore(ManagedObjectReference _this, HostNasVolumeSpec spec, System.AsyncCallback callback, object asyncState) {
            // Sends the same request without blocking. The callback runs once the exchange ends,
            // and asyncState comes back through the returned IAsyncResult's AsyncState.
            return this.BeginInvoke("CreateNasDatastore", new object[] {
                        _this,
                        spec}, callback, asyncState);
        }

        /// <remarks/>
        public ManagedObjectReference EndCreateNasDatastore(System.IAsyncResult asyncResult) {
            // Blocks until the request from BeginCreateNasDatastore completes. Calling it is also
            // the only way this style reports a failure to the caller.
            object[] results = this.EndInvoke(asyncResult);
            // Same single returnval slot as the blocking form, so both styles yield the same
            // reference for the same reply.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <remarks/>
        public void CreateNasDatastoreAsync(ManagedObjectReference _this, HostNasVolumeSpec spec) {
            // Uses a null user state, the same as every other short overload in this class.
            this.CreateNasDatastoreAsync(_this, spec, null);
        }

        /// <remarks/>
        public void CreateNasDatastoreAsync(ManagedObjectReference _this, HostNasVolumeSpec spec, object userState) {
            // Same lazy, reuse-once-created delegate setup as the other event-based calls, with a
            // separate field for each operation.
            if ((this.CreateNasDatastoreOperationCompleted == null)) {
                this.CreateNasDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateNasDatastoreOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, the stored callback receives
            // the completion data and forwards it to the public event.
            this.InvokeAsync("CreateNasDatastore", new object[] {
                        _this,
                        spec}, this.CreateNasDatastoreOperationCompleted, userState);
        }

        /// <summary>
        /// Translates the base's generic completion data into the typed arguments for the
        /// CreateNasDatastore event.
        /// </summary>
        private void OnCreateNasDatastoreOperationCompleted(object arg) {
            if ((this.CreateNasDatastoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A subscriber that ignores Error may read a missing result after a failed call,
                // so Error comes first.
                this.CreateNasDatastoreCompleted(this, new CreateNasDatastoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateLocalDatastore(ManagedObjectReference _this, string name, string path) {
            // name and path are both strings, so only their position in this array tells them
            // apart on the wire. Swapping them here would silently swap them in the request.
            object[] results = this.Invoke("CreateLocalDatastore", new object[] {
                        _this,
                        name,
                        path});
            // The returned reference is read from index 0, just as for the other
            // datastore-creation calls.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateLocalDatastore(ManagedObjectReference _this, string name, string path, System.AsyncCallback callback, object asyncState) {
            // Keeps the same _this, name, path order as the blocking form, because the base maps
            // array entries to the blocking method's parameters by position.
            return this.BeginInvoke("CreateLocalDatastore", new object[] {
                        _this,
                        name,
                        path}, callback, asyncState);
        }

        /// <remarks/>
        public ManagedObjectReference EndCreateLocalDatastore(System.IAsyncResult asyncResult) {
            // Blocks until completion and rethrows any fault from the exchange started by
            // BeginCreateLocalDatastore.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        /// <remarks/>
        public void CreateLocalDatastoreAsync(ManagedObjectReference _this, string name, string path) {
            // Short overload with a null user state.
            this.CreateLocalDatastoreAsync(_this, name, path, null);
        }

        /// <remarks/>
        public void CreateLocalDatastoreAsync(ManagedObjectReference _this, string name, string path, object userState) {
            // The delegate is created on first use and reused after that.
            if ((this.CreateLocalDatastoreOperationCompleted == null)) {
                this.CreateLocalDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateLocalDatastoreOperationCompleted);
            }
            // Arguments follow the same positional order as the blocking method; a mismatch would
            // misplace name and path.
            this.InvokeAsync("CreateLocalDatastore", new object[] {
                        _this,
                        name,
                        path}, this.CreateLocalDatastoreOperationCompleted, userState);
        }

        /// <summary>
        /// Runs on completion and forwards the outcome only if someone has subscribed.
        /// </summary>
        private void OnCreateLocalDatastoreOperationCompleted(object arg) {
            if ((this.CreateLocalDatastoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The outcome is wrapped in CreateLocalDatastoreCompletedEventArgs along with
                // Results, so subscribers can read the returned reference once Error is null.
                this.CreateLocalDatastoreCompleted(this, new CreateLocalDatastoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveDatastore(ManagedObjectReference _this, ManagedObjectReference datastore) {
            // The operation returns nothing. The array from Invoke is ignored, and success is
            // known only because no exception was thrown.
            this.Invoke("RemoveDatastore", new object[] {
                        _this,
                        datastore});
        }

        /// <remarks/>
        public System.IAsyncResult BeginRemoveDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
            // Starts the request without blocking; the IAsyncResult must later be passed to
            // EndRemoveDatastore.
            return this.BeginInvoke("RemoveDatastore", new object[] {
                        _this,
                        datastore}, callback, asyncState);
        }

        /// <remarks/>
        public void EndRemoveDatastore(System.IAsyncResult asyncResult) {
            // Even with no return value, this call is needed to learn whether the removal failed,
            // since EndInvoke rethrows the error here.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void RemoveDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
            // Null user state, so the completion event can't identify which removal finished.
            this.RemoveDatastoreAsync(_this, datastore, null);
        }

        /// <remarks/>
        public void RemoveDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, object userState) {
            // Lazily creates and keeps the callback, as in the other operations.
            if ((this.RemoveDatastoreOperationCompleted == null)) {
                this.RemoveDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveDatastoreOperationCompleted);
            }
            // Sends _this then datastore, matching the blocking method's parameter order.
            this.InvokeAsync("RemoveDatastore", new object[] {
                        _this,
                        datastore}, this.RemoveDatastoreOperationCompleted, userState);
        }

        /// <summary>
        /// Passes the completion to the RemoveDatastore event if a handler is attached.
        /// </summary>
        private void OnRemoveDatastoreOperationCompleted(object arg) {
            if ((this.RemoveDatastoreCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Nothing is returned, so a plain AsyncCompletedEventArgs is used and
                // invokeArgs.Results is dropped. Subscribers get only the error, cancel flag and
                // user state.
                this.RemoveDatastoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ConfigureDatastorePrincipal(ManagedObjectReference _this, string userName, string password) {
            // userName then password follow _this in the request. Both are plain string elements,
            // and the reply carries no value.
            this.Invoke("ConfigureDatastorePrincipal", new object[] {
                        _this,
                        userName,
                        password});
        }

        /// <remarks/>
        public System.IAsyncResult BeginConfigureDatastorePrincipal(ManagedObjectReference _this, string userName, string password, System.AsyncCallback callback, object asyncState) {
            // Same three arguments in the same order, sent without blocking.
            return this.BeginInvoke("ConfigureDatastorePrincipal", new object[] {
                        _this,
                        userName,
                        password}, callback, asyncState);
        }

        /// <remarks/>
        public void EndConfigureDatastorePrincipal(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the principal change. Without this call, a failure in the
            // Begin/End style goes unseen.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void ConfigureDatastorePrincipalAsync(ManagedObjectReference _this, string userName, string password) {
            // Null user state overload.
            this.ConfigureDatastorePrincipalAsync(_this, userName, password, null);
        }

        /// <remarks/>
        public void ConfigureDatastorePrincipalAsync(ManagedObjectReference _this, string userName, string password, object userState) {
            // One callback per operation, created lazily and reused.
            if ((this.ConfigureDatastorePrincipalOperationCompleted == null)) {
                this.ConfigureDatastorePrincipalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfigureDatastorePrincipalOperationCompleted);
            }
            // The operation name and argument order match the blocking method so the base finds
            // its message layout.
            this.InvokeAsync("ConfigureDatastorePrincipal", new object[] {
                        _this,
                        userName,
                        password}, this.ConfigureDatastorePrincipalOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion to ConfigureDatastorePrincipalCompleted only when subscribed.
        /// </summary>
        private void OnConfigureDatastorePrincipalOperationCompleted(object arg) {
            if ((this.ConfigureDatastorePrincipalCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // As a void operation, only the error, cancel flag and user state reach
                // subscribers.
                this.ConfigureDatastorePrincipalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDateTimeConfig(ManagedObjectReference _this, HostDateTimeConfig config) {
            // config goes through XmlSerializer as one HostDateTimeConfig element inside the
            // wrapper. Only errors come back.
            this.Invoke("UpdateDateTimeConfig", new object[] {
                        _this,
                        config});
        }

        /// <remarks/>
        public System.IAsyncResult BeginUpdateDateTimeConfig(ManagedObjectReference _this, HostDateTimeConfig config, System.AsyncCallback callback, object asyncState) {
            // Non-blocking start of the same update. The callback and asyncState flow through the
            // base unchanged.
            return this.BeginInvoke("UpdateDateTimeConfig", new object[] {
                        _this,
                        config}, callback, asyncState);
        }

        /// <remarks/>
        public void EndUpdateDateTimeConfig(System.IAsyncResult asyncResult) {
            // Waits for the update and rethrows any fault it produced.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void UpdateDateTimeConfigAsync(ManagedObjectReference _this, HostDateTimeConfig config) {
            // Null user state overload.
            this.UpdateDateTimeConfigAsync(_this, config, null);
        }

        /// <remarks/>
        public void UpdateDateTimeConfigAsync(ManagedObjectReference _this, HostDateTimeConfig config, object userState) {
            // The delegate is created once and then reused for later updates.
            if ((this.UpdateDateTimeConfigOperationCompleted == null)) {
                this.UpdateDateTimeConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDateTimeConfigOperationCompleted);
            }
            // Sends _this and config in the blocking method's order.
            this.InvokeAsync("UpdateDateTimeConfig", new object[] {
                        _this,
                        config}, this.UpdateDateTimeConfigOperationCompleted, userState);
        }

        /// <summary>
        /// Maps the base completion into the UpdateDateTimeConfig event.
        /// </summary>
        private void OnUpdateDateTimeConfigOperationCompleted(object arg) {
            if ((this.UpdateDateTimeConfigCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result is forwarded, because the update returns nothing.
                this.UpdateDateTimeConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDateTimeSystemTimeZone[] QueryAvailableTimeZones(ManagedObjectReference _this) {
            // Only _this is sent. The reply lists the time zones the host offers.
            object[] results = this.Invoke("QueryAvailableTimeZones", new object[] {
                        _this});
            // The XmlElement return attribute on an array makes each returnval element in the
            // reply one item. The deserialized array sits at index 0.
            return ((HostDateTimeSystemTimeZone[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginQueryAvailableTimeZones(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form with _this as the only argument.
            return this.BeginInvoke("QueryAvailableTimeZones", new object[] {
                        _this}, callback, asyncState);
        }

        /// <remarks/>
        public HostDateTimeSystemTimeZone[] EndQueryAvailableTimeZones(System.IAsyncResult asyncResult) {
            // Blocks until the time-zone query ends and rethrows any failure.
            object[] results = this.EndInvoke(asyncResult);
            // Same array at index 0 as in the blocking form.
            return ((HostDateTimeSystemTimeZone[])(results[0]));
        }

        /// <remarks/>
        public void QueryAvailableTimeZonesAsync(ManagedObjectReference _this) {
            // Null user state overload.
            this.QueryAvailableTimeZonesAsync(_this, null);
        }

        /// <remarks/>
        public void QueryAvailableTimeZonesAsync(ManagedObjectReference _this, object userState) {
            // Lazily created, reused callback.
            if ((this.QueryAvailableTimeZonesOperationCompleted == null)) {
                this.QueryAvailableTimeZonesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryAvailableTimeZonesOperationCompleted);
            }
            // Only _this goes in the argument array.
            this.InvokeAsync("QueryAvailableTimeZones", new object[] {
                        _this}, this.QueryAvailableTimeZonesOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the time-zone reply to subscribers.
        /// </summary>
        private void OnQueryAvailableTimeZonesOperationCompleted(object arg) {
            if ((this.QueryAvailableTimeZonesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results goes into QueryAvailableTimeZonesCompletedEventArgs, so subscribers can
                // reach the array after checking Error.
                this.QueryAvailableTimeZonesCompleted(this, new QueryAvailableTimeZonesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public System.DateTime QueryDateTime(ManagedObjectReference _this) {
            // Asks for the host's current date and time; only _this is sent.
            object[] results = this.Invoke("QueryDateTime", new object[] {
                        _this});
            // results[0] holds a boxed DateTime read from an xsd:dateTime element, and this cast
            // unboxes it.
            return ((System.DateTime)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginQueryDateTime(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form of the time query.
            return this.BeginInvoke("QueryDateTime", new object[] {
                        _this}, callback, asyncState);
        }

        /// <remarks/>
        public System.DateTime EndQueryDateTime(System.IAsyncResult asyncResult) {
            // Waits and rethrows failures before the value is unboxed.
            object[] results = this.EndInvoke(asyncResult);
            // Same unboxing as in the blocking form.
            return ((System.DateTime)(results[0]));
        }

        /// <remarks/>
        public void QueryDateTimeAsync(ManagedObjectReference _this) {
            // Null user state overload.
            this.QueryDateTimeAsync(_this, null);
        }

        /// <remarks/>
        public void QueryDateTimeAsync(ManagedObjectReference _this, object userState) {
            // Callback created on first use.
            if ((this.QueryDateTimeOperationCompleted == null)) {
                this.QueryDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryDateTimeOperationCompleted);
            }
            // Single-argument request, started without blocking.
            this.InvokeAsync("QueryDateTime", new object[] {
                        _this}, this.QueryDateTimeOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the time reply to the QueryDateTime event.
        /// </summary>
        private void OnQueryDateTimeOperationCompleted(object arg) {
            if ((this.QueryDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results travels with the event arguments so the DateTime can be read once Error
                // is null.
                this.QueryDateTimeCompleted(this, new QueryDateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateDateTime(ManagedObjectReference _this, System.DateTime dateTime) {
            // XmlSerializer writes dateTime according to its Kind. A Utc value and a Local value
            // showing the same clock time are therefore sent as different instants.
            this.Invoke("UpdateDateTime", new object[] {
                        _this,
                        dateTime});
        }

        /// <remarks/>
        public System.IAsyncResult BeginUpdateDateTime(ManagedObjectReference _this, System.DateTime dateTime, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form. The same Kind rule applies to how dateTime is written.
            return this.BeginInvoke("UpdateDateTime", new object[] {
                        _this,
                        dateTime}, callback, asyncState);
        }

        /// <remarks/>
        public void EndUpdateDateTime(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the time change.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void UpdateDateTimeAsync(ManagedObjectReference _this, System.DateTime dateTime) {
            // Null user state overload.
            this.UpdateDateTimeAsync(_this, dateTime, null);
        }

        /// <remarks/>
        public void UpdateDateTimeAsync(ManagedObjectReference _this, System.DateTime dateTime, object userState) {
            // Lazily created, reused callback.
            if ((this.UpdateDateTimeOperationCompleted == null)) {
                this.UpdateDateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateDateTimeOperationCompleted);
            }
            // Sends _this then dateTime in the blocking method's order.
            this.InvokeAsync("UpdateDateTime", new object[] {
                        _this,
                        dateTime}, this.UpdateDateTimeOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion to UpdateDateTimeCompleted when subscribed.
        /// </summary>
        private void OnUpdateDateTimeOperationCompleted(object arg) {
            if ((this.UpdateDateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // No result exists to pass on; only status fields reach the handler.
                this.UpdateDateTimeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshDateTimeSystem(ManagedObjectReference _this) {
            // Sends only _this, with no reply value; success is known only because no exception
            // occurs.
            this.Invoke("RefreshDateTimeSystem", new object[] {
                        _this});
        }

        /// <remarks/>
        public System.IAsyncResult BeginRefreshDateTimeSystem(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking refresh request.
            return this.BeginInvoke("RefreshDateTimeSystem", new object[] {
                        _this}, callback, asyncState);
        }

        /// <remarks/>
        public void EndRefreshDateTimeSystem(System.IAsyncResult asyncResult) {
            // The only point in the Begin/End style where a refresh failure shows up.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void RefreshDateTimeSystemAsync(ManagedObjectReference _this) {
            // Null user state overload.
            this.RefreshDateTimeSystemAsync(_this, null);
        }

        /// <remarks/>
        public void RefreshDateTimeSystemAsync(ManagedObjectReference _this, object userState) {
            // Lazily created callback.
            if ((this.RefreshDateTimeSystemOperationCompleted == null)) {
                this.RefreshDateTimeSystemOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshDateTimeSystemOperationCompleted);
            }
            // Starts the refresh with _this as the sole argument.
            this.InvokeAsync("RefreshDateTimeSystem", new object[] {
                        _this}, this.RefreshDateTimeSystemOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion to the refresh event.
        /// </summary>
        private void OnRefreshDateTimeSystemOperationCompleted(object arg) {
            if ((this.RefreshDateTimeSystemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only arguments, since nothing is returned.
                this.RefreshDateTimeSystemCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDiagnosticPartition[] QueryAvailablePartition(ManagedObjectReference _this) {
            // Sends only _this; the reply lists diagnostic partitions.
            object[] results = this.Invoke("QueryAvailablePartition", new object[] {
                        _this});
            // The repeated returnval elements become this array at index 0.
            return ((HostDiagnosticPartition[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginQueryAvailablePartition(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Non-blocking partition query.
            return this.BeginInvoke("QueryAvailablePartition", new object[] {
                        _this}, callback, asyncState);
        }

        /// <remarks/>
        public HostDiagnosticPartition[] EndQueryAvailablePartition(System.IAsyncResult asyncResult) {
            // Blocks and rethrows any failure of the query.
            object[] results = this.EndInvoke(asyncResult);
            // Same array slot as in the blocking form.
            return ((HostDiagnosticPartition[])(results[0]));
        }

        /// <remarks/>
        public void QueryAvailablePartitionAsync(ManagedObjectReference _this) {
            // Null user state overload.
            this.QueryAvailablePartitionAsync(_this, null);
        }

        /// <remarks/>
        public void QueryAvailablePartitionAsync(ManagedObjectReference _this, object userState) {
            // Lazily created callback.
            if ((this.QueryAvailablePartitionOperationCompleted == null)) {
                this.QueryAvailablePartitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryAvailablePartitionOperationCompleted);
            }
            // Single-argument request, started without blocking.
            this.InvokeAsync("QueryAvailablePartition", new object[] {
                        _this}, this.QueryAvailablePartitionOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the partition list to subscribers.
        /// </summary>
        private void OnQueryAvailablePartitionOperationCompleted(object arg) {
            if ((this.QueryAvailablePartitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results travels in QueryAvailablePartitionCompletedEventArgs for subscribers to
                // read after checking Error.
                this.QueryAvailablePartitionCompleted(this, new QueryAvailablePartitionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition) {
            // The whole HostScsiDiskPartition object is serialized as the partition element after
            // _this. No value comes back.
            this.Invoke("SelectActivePartition", new object[] {
                        _this,
                        partition});
        }

        /// <remarks/>
        public System.IAsyncResult BeginSelectActivePartition(ManagedObjectReference _this, HostScsiDiskPartition partition, System.AsyncCallback callback, object asyncState) {
            // Same two arguments, sent without blocking.
            return this.BeginInvoke("SelectActivePartition", new object[] {
                        _this,
                        partition}, callback, asyncState);
        }

        /// <remarks/>
        public void EndSelectActivePartition(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the selection.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void SelectActivePartitionAsync(ManagedObjectReference _this, HostScsiDiskPartition partition) {
            // Null user state overload.
            this.SelectActivePartitionAsync(_this, partition, null);
        }

        /// <remarks/>
        public void SelectActivePartitionAsync(ManagedObjectReference _this, HostScsiDiskPartition partition, object userState) {
            // Lazily created callback.
            if ((this.SelectActivePartitionOperationCompleted == null)) {
                this.SelectActivePartitionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelectActivePartitionOperationCompleted);
            }
            // Arguments in the blocking method's order.
            this.InvokeAsync("SelectActivePartition", new object[] {
                        _this,
                        partition}, this.SelectActivePartitionOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards completion to the selection event.
        /// </summary>
        private void OnSelectActivePartitionOperationCompleted(object arg) {
            if ((this.SelectActivePartitionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Status-only event arguments for this void operation.
                this.SelectActivePartitionCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDiagnosticPartitionCreateOption[] QueryPartitionCreateOptions(ManagedObjectReference _this, string storageType, string diagnosticType) {
            // storageType and diagnosticType are sent as given, with no local check, so the server
            // decides which values it accepts.
            object[] results = this.Invoke("QueryPartitionCreateOptions", new object[] {
                        _this,
                        storageType,
                        diagnosticType});
            // The reply's returnval items become an array of create options at index 0.
            return ((HostDiagnosticPartitionCreateOption[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginQueryPartitionCreateOptions(ManagedObjectReference _this, string storageType, string diagnosticType, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form, with the two strings in the same order.
            return this.BeginInvoke("QueryPartitionCreateOptions", new object[] {
                        _this,
                        storageType,
                        diagnosticType}, callback, asyncState);
        }

        /// <remarks/>
        public HostDiagnosticPartitionCreateOption[] EndQueryPartitionCreateOptions(System.IAsyncResult asyncResult) {
            // Blocks and rethrows any fault from the options query.
            object[] results = this.EndInvoke(asyncResult);
            // Same index-0 array as in the blocking form.
            return ((HostDiagnosticPartitionCreateOption[])(results[0]));
        }

        /// <remarks/>
        public void QueryPartitionCreateOptionsAsync(ManagedObjectReference _this, string storageType, string diagnosticType) {
            // Null user state overload.
            this.QueryPartitionCreateOptionsAsync(_this, storageType, diagnosticType, null);
        }

        /// <remarks/>
        public void QueryPartitionCreateOptionsAsync(ManagedObjectReference _this, string storageType, string diagnosticType, object userState) {
            // Lazily created callback.
            if ((this.QueryPartitionCreateOptionsOperationCompleted == null)) {
                this.QueryPartitionCreateOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPartitionCreateOptionsOperationCompleted);
            }
            // Same three-argument order as the blocking method; the two strings are distinguished
            // only by position.
            this.InvokeAsync("QueryPartitionCreateOptions", new object[] {
                        _this,
                        storageType,
                        diagnosticType}, this.QueryPartitionCreateOptionsOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the options reply to subscribers.
        /// </summary>
        private void OnQueryPartitionCreateOptionsOperationCompleted(object arg) {
            if ((this.QueryPartitionCreateOptionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is kept so the option array can be read from the event arguments.
                this.QueryPartitionCreateOptionsCompleted(this, new QueryPartitionCreateOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDiagnosticPartitionCreateDescription QueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType) {
            // diskUuid and diagnosticType are both strings placed by position after _this. The
            // reply is one description object, not an array.
            object[] results = this.Invoke("QueryPartitionCreateDesc", new object[] {
                        _this,
                        diskUuid,
                        diagnosticType});
            // A single returnval element is deserialized at index 0.
            return ((HostDiagnosticPartitionCreateDescription)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginQueryPartitionCreateDesc(ManagedObjectReference _this, string diskUuid, string diagnosticType, System.AsyncCallback callback, object asyncState) {
            // Non-blocking form with the same argument order.
            return this.BeginInvoke("QueryPartitionCreateDesc", new object[] {
                        _this,
                        diskUuid,
                        diagnosticType}, callback, asyncState);
        }

        /// <remarks/>
        public HostDiagnosticPartitionCreateDescription EndQueryPartitionCreateDesc(System.IAsyncResult asyncResult) {
            // Blocks and rethrows any fault from the description query.
            object[] results = this.EndInvoke(asyncResult);
            // Same single-object slot as in the blocking form.
            return ((HostDiagnosticPartitionCreateDescription)(results[0]));
        }

        /// <remarks/>
        public void QueryPartitionCreateDescAsync(ManagedObjectReference _this, string diskUuid, string diagnosticType) {
            // Null user state overload.
            this.QueryPartitionCreateDescAsync(_this, diskUuid, diagnosticType, null);
        }

        /// <remarks/>
        public void QueryPartitionCreateDescAsync(ManagedObjectReference _this, string diskUuid, string diagnosticType, object userState) {
            // Lazily created callback.
            if ((this.QueryPartitionCreateDescOperationCompleted == null)) {
                this.QueryPartitionCreateDescOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPartitionCreateDescOperationCompleted);
            }
            // Argument order matches the blocking method, keeping diskUuid ahead of
            // diagnosticType.
            this.InvokeAsync("QueryPartitionCreateDesc", new object[] {
                        _this,
                        diskUuid,
                        diagnosticType}, this.QueryPartitionCreateDescOperationCompleted, userState);
        }

        /// <summary>
        /// Forwards the description reply to subscribers.
        /// </summary>
        private void OnQueryPartitionCreateDescOperationCompleted(object arg) {
            if ((this.QueryPartitionCreateDescCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed on so the description can be read once Error and Cancelled are
                // clear.
                this.QueryPartitionCreateDescCompleted(this, new QueryPartitionCreateDescCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
