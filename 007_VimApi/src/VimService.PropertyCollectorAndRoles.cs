/*
 * Builds SOAP document/literal requests in the urn:vim25 namespace for operations on a target
 * object reference, covering property filters, property retrieval, update checks and authorization
 * roles and permissions. Each operation is exposed on the partial VimService proxy in up to three
 * styles: a synchronous method that calls Invoke and casts the first result, a Begin/End pair
 * built on BeginInvoke and EndInvoke, and an event-based Async method. The Async method lazily
 * creates a SendOrPostCallback field, and that callback routes completion through a private
 * handler that raises the matching Completed event. All styles of one operation send the same
 * operation name string and pass their arguments positionally in the declared order, so Invoke can
 * find the synchronous method's SOAP metadata and serialize the arguments.
 */
namespace VimApi {

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {














        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DestroyPropertyFilter(ManagedObjectReference _this) {
            // The operation name must match the name of a method on this class that carries
            // SoapDocumentMethodAttribute, because Invoke looks up the serialization metadata by
            // that name. Renaming the method without changing the string breaks every call style
            // that uses it. Because this is a void operation, the returned array is discarded, and
            // a SOAP fault surfaces as an exception thrown from Invoke.
            this.Invoke("DestroyPropertyFilter", new object[] {
                        _this});
        }

        /// <remarks/>
        public System.IAsyncResult BeginDestroyPropertyFilter(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking and returns the IAsyncResult. The caller
            // must pass that IAsyncResult to EndDestroyPropertyFilter to complete the call and to
            // observe any fault.
            return this.BeginInvoke("DestroyPropertyFilter", new object[] {
                        _this}, callback, asyncState);
        }

        /// <remarks/>
        public void EndDestroyPropertyFilter(System.IAsyncResult asyncResult) {
            // Blocks until the request begun by BeginDestroyPropertyFilter finishes, and rethrows
            // any error it hit. There is no return value, so nothing is read from the result
            // array.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void DestroyPropertyFilterAsync(ManagedObjectReference _this) {
            // Forwards with a null userState, so the completion event cannot tell this call apart
            // from other calls of the same operation.
            this.DestroyPropertyFilterAsync(_this, null);
        }

        /// <remarks/>
        public void DestroyPropertyFilterAsync(ManagedObjectReference _this, object userState) {
            // Creates the completion delegate once per proxy instance and reuses it for every
            // later call of this operation.
            if ((this.DestroyPropertyFilterOperationCompleted == null)) {
                this.DestroyPropertyFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDestroyPropertyFilterOperationCompleted);
            }
            // Returns at once, and the outcome arrives only through
            // OnDestroyPropertyFilterOperationCompleted. A non-null userState identifies this call
            // in the event and should differ from the state of any other call still outstanding on
            // this proxy.
            this.InvokeAsync("DestroyPropertyFilter", new object[] {
                        _this}, this.DestroyPropertyFilterOperationCompleted, userState);
        }

        /// <summary>
        /// Runs through the callback created above when the asynchronous request ends, whether it
        /// succeeded, faulted or was cancelled.
        /// </summary>
        private void OnDestroyPropertyFilterOperationCompleted(object arg) {
            // With no subscriber the completion is dropped, and any error it carried goes unseen.
            if ((this.DestroyPropertyFilterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The plain AsyncCompletedEventArgs carries only error, cancellation and user
                // state, because this void operation has no result to hand on.
                this.DestroyPropertyFilterCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates) {
            // Arguments go in the declared order of target reference, spec, then partialUpdates.
            // The serializer maps them by position onto the method parameters, so reordering the
            // array changes what is sent.
            object[] results = this.Invoke("CreateFilter", new object[] {
                        _this,
                        spec,
                        partialUpdates});
            // Element 0 holds the deserialized returnval element declared by the return attribute
            // above. The cast assumes the response deserialized to a ManagedObjectReference.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCreateFilter(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates, System.AsyncCallback callback, object asyncState) {
            // Uses the same three-argument array as the synchronous call, so both styles send
            // identical requests.
            return this.BeginInvoke("CreateFilter", new object[] {
                        _this,
                        spec,
                        partialUpdates}, callback, asyncState);
        }

        /// <remarks/>
        public ManagedObjectReference EndCreateFilter(System.IAsyncResult asyncResult) {
            // EndInvoke yields the same result array the synchronous Invoke would have returned,
            // or throws the error the request hit.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is again the returnval element, cast the same way as in CreateFilter.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <remarks/>
        public void CreateFilterAsync(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates) {
            // Passes a null userState, in the same way as the other parameterless-state overloads
            // in this class.
            this.CreateFilterAsync(_this, spec, partialUpdates, null);
        }

        /// <remarks/>
        public void CreateFilterAsync(ManagedObjectReference _this, PropertyFilterSpec spec, bool partialUpdates, object userState) {
            // The callback is created on first use and then kept, so repeated calls do not
            // allocate new delegates.
            if ((this.CreateFilterOperationCompleted == null)) {
                this.CreateFilterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateFilterOperationCompleted);
            }
            // The result is not returned here. It reaches subscribers as the Results array inside
            // the event arguments built by OnCreateFilterOperationCompleted.
            this.InvokeAsync("CreateFilter", new object[] {
                        _this,
                        spec,
                        partialUpdates}, this.CreateFilterOperationCompleted, userState);
        }

        /// <summary>
        /// Converts the generic completion data into the typed CreateFilterCompletedEventArgs.
        /// </summary>
        private void OnCreateFilterOperationCompleted(object arg) {
            if ((this.CreateFilterCompleted != null)) {
                // The cast holds because InvokeAsync hands its callback an
                // InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Unlike the void operations, this passes invokeArgs.Results through, so the event
                // arguments can expose the returned reference alongside the error and cancellation
                // flags.
                this.CreateFilterCompleted(this, new CreateFilterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ObjectContent[] RetrieveProperties(ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("specSet")] PropertyFilterSpec[] specSet) {
            // The XmlElementAttribute on specSet makes the serializer write each array item as its
            // own repeated specSet element, with no wrapping element. An array of three specs
            // becomes three sibling specSet elements.
            object[] results = this.Invoke("RetrieveProperties", new object[] {
                        _this,
                        specSet});
            // Element 0 is the returnval content, cast to an ObjectContent array.
            return ((ObjectContent[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginRetrieveProperties(ManagedObjectReference _this, PropertyFilterSpec[] specSet, System.AsyncCallback callback, object asyncState) {
            // This overload carries no XmlElementAttribute on specSet, but it still serializes the
            // same way. That is because the metadata comes from the synchronous method found by
            // the name RetrieveProperties.
            return this.BeginInvoke("RetrieveProperties", new object[] {
                        _this,
                        specSet}, callback, asyncState);
        }

        /// <remarks/>
        public ObjectContent[] EndRetrieveProperties(System.IAsyncResult asyncResult) {
            // Finishes the call started by BeginRetrieveProperties and throws any error it hit.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is cast the same way as in the synchronous RetrieveProperties.
            return ((ObjectContent[])(results[0]));
        }

        /// <remarks/>
        public void RetrievePropertiesAsync(ManagedObjectReference _this, PropertyFilterSpec[] specSet) {
            // Forwards with a null userState.
            this.RetrievePropertiesAsync(_this, specSet, null);
        }

        /// <remarks/>
        public void RetrievePropertiesAsync(ManagedObjectReference _this, PropertyFilterSpec[] specSet, object userState) {
            // The delegate is built once and reused, as in the other operations in this class.
            if ((this.RetrievePropertiesOperationCompleted == null)) {
                this.RetrievePropertiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrievePropertiesOperationCompleted);
            }
            // Sends the same two arguments positionally, and completion is reported through
            // OnRetrievePropertiesOperationCompleted.
            this.InvokeAsync("RetrieveProperties", new object[] {
                        _this,
                        specSet}, this.RetrievePropertiesOperationCompleted, userState);
        }

        /// <summary>
        /// Raises RetrievePropertiesCompleted only when it has subscribers.
        /// </summary>
        private void OnRetrievePropertiesOperationCompleted(object arg) {
            if ((this.RetrievePropertiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the result array in RetrievePropertiesCompletedEventArgs, so handlers
                // receive the returned content together with the error and cancellation state.
                this.RetrievePropertiesCompleted(this, new RetrievePropertiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UpdateSet CheckForUpdates(ManagedObjectReference _this, string version) {
            // The version string is sent exactly as given, with no checking or defaulting on this
            // side.
            object[] results = this.Invoke("CheckForUpdates", new object[] {
                        _this,
                        version});
            // Element 0 is the returnval element, cast to UpdateSet.
            return ((UpdateSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginCheckForUpdates(ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            // Builds the same two-argument request as CheckForUpdates, and EndCheckForUpdates must
            // be called with the returned IAsyncResult.
            return this.BeginInvoke("CheckForUpdates", new object[] {
                        _this,
                        version}, callback, asyncState);
        }

        /// <remarks/>
        public UpdateSet EndCheckForUpdates(System.IAsyncResult asyncResult) {
            // Blocks until the request completes and rethrows any fault it produced.
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdateSet)(results[0]));
        }

        /// <remarks/>
        public void CheckForUpdatesAsync(ManagedObjectReference _this, string version) {
            // Forwards with a null userState.
            this.CheckForUpdatesAsync(_this, version, null);
        }

        /// <remarks/>
        public void CheckForUpdatesAsync(ManagedObjectReference _this, string version, object userState) {
            // The callback field is filled on the first call only.
            if ((this.CheckForUpdatesOperationCompleted == null)) {
                this.CheckForUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCheckForUpdatesOperationCompleted);
            }
            // Completion is reported through OnCheckForUpdatesOperationCompleted rather than
            // returned here.
            this.InvokeAsync("CheckForUpdates", new object[] {
                        _this,
                        version}, this.CheckForUpdatesOperationCompleted, userState);
        }

        /// <summary>
        /// Translates the generic completion data into the typed CheckForUpdates event arguments.
        /// </summary>
        private void OnCheckForUpdatesOperationCompleted(object arg) {
            if ((this.CheckForUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The Results array is handed on so handlers can reach the UpdateSet.
                this.CheckForUpdatesCompleted(this, new CheckForUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public UpdateSet WaitForUpdates(ManagedObjectReference _this, string version) {
            // The code for this method matches CheckForUpdates except for the operation name. That
            // name alone decides which remote operation runs and which method's metadata Invoke
            // uses.
            object[] results = this.Invoke("WaitForUpdates", new object[] {
                        _this,
                        version});
            // Element 0 is cast to UpdateSet, the same as in CheckForUpdates.
            return ((UpdateSet)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginWaitForUpdates(ManagedObjectReference _this, string version, System.AsyncCallback callback, object asyncState) {
            // Starts the WaitForUpdates request, which must be finished with EndWaitForUpdates.
            return this.BeginInvoke("WaitForUpdates", new object[] {
                        _this,
                        version}, callback, asyncState);
        }

        /// <remarks/>
        public UpdateSet EndWaitForUpdates(System.IAsyncResult asyncResult) {
            // Waits for the request begun above to finish, and throws the stored error if it
            // failed.
            object[] results = this.EndInvoke(asyncResult);
            return ((UpdateSet)(results[0]));
        }

        /// <remarks/>
        public void WaitForUpdatesAsync(ManagedObjectReference _this, string version) {
            // Forwards with a null userState.
            this.WaitForUpdatesAsync(_this, version, null);
        }

        /// <remarks/>
        public void WaitForUpdatesAsync(ManagedObjectReference _this, string version, object userState) {
            // Lazily creates the completion delegate for this operation.
            if ((this.WaitForUpdatesOperationCompleted == null)) {
                this.WaitForUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWaitForUpdatesOperationCompleted);
            }
            // Returns immediately, and the UpdateSet is delivered later through
            // WaitForUpdatesCompleted.
            this.InvokeAsync("WaitForUpdates", new object[] {
                        _this,
                        version}, this.WaitForUpdatesOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the asynchronous WaitForUpdates request ends.
        /// </summary>
        private void OnWaitForUpdatesOperationCompleted(object arg) {
            if ((this.WaitForUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through so handlers can read the returned UpdateSet.
                this.WaitForUpdatesCompleted(this, new WaitForUpdatesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CancelWaitForUpdates(ManagedObjectReference _this) {
            // Sends only the target reference. Being void, it ignores the response array, and any
            // fault comes back as an exception.
            this.Invoke("CancelWaitForUpdates", new object[] {
                        _this});
        }

        /// <remarks/>
        public System.IAsyncResult BeginCancelWaitForUpdates(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            // Starts the cancel request, which is completed by EndCancelWaitForUpdates.
            return this.BeginInvoke("CancelWaitForUpdates", new object[] {
                        _this}, callback, asyncState);
        }

        /// <remarks/>
        public void EndCancelWaitForUpdates(System.IAsyncResult asyncResult) {
            // Completes the begun request and rethrows its error, if any.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void CancelWaitForUpdatesAsync(ManagedObjectReference _this) {
            // Forwards with a null userState.
            this.CancelWaitForUpdatesAsync(_this, null);
        }

        /// <remarks/>
        public void CancelWaitForUpdatesAsync(ManagedObjectReference _this, object userState) {
            // Lazily creates the callback, as in the other operations.
            if ((this.CancelWaitForUpdatesOperationCompleted == null)) {
                this.CancelWaitForUpdatesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCancelWaitForUpdatesOperationCompleted);
            }
            // The outcome is reported only through CancelWaitForUpdatesCompleted.
            this.InvokeAsync("CancelWaitForUpdates", new object[] {
                        _this}, this.CancelWaitForUpdatesOperationCompleted, userState);
        }

        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        private void OnCancelWaitForUpdatesOperationCompleted(object arg) {
            if ((this.CancelWaitForUpdatesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Because this is a void operation, the event gets AsyncCompletedEventArgs without
                // results.
                this.CancelWaitForUpdatesCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public int AddAuthorizationRole(ManagedObjectReference _this, string name, [System.Xml.Serialization.XmlElementAttribute("privIds")] string[] privIds) {
            // The arguments are the target, the name, then privIds. The attribute on privIds
            // writes each id as its own repeated privIds element, so two ids become two sibling
            // elements.
            object[] results = this.Invoke("AddAuthorizationRole", new object[] {
                        _this,
                        name,
                        privIds});
            // Element 0 is a boxed integer read from returnval, and the cast unboxes it to int.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginAddAuthorizationRole(ManagedObjectReference _this, string name, string[] privIds, System.AsyncCallback callback, object asyncState) {
            // Builds the same three-argument request for the Begin/End style.
            return this.BeginInvoke("AddAuthorizationRole", new object[] {
                        _this,
                        name,
                        privIds}, callback, asyncState);
        }

        /// <remarks/>
        public int EndAddAuthorizationRole(System.IAsyncResult asyncResult) {
            // Throws any error from the request before a result is read.
            object[] results = this.EndInvoke(asyncResult);
            // Unboxes element 0 in the same way as the synchronous call.
            return ((int)(results[0]));
        }

        /// <remarks/>
        public void AddAuthorizationRoleAsync(ManagedObjectReference _this, string name, string[] privIds) {
            // Forwards with a null userState.
            this.AddAuthorizationRoleAsync(_this, name, privIds, null);
        }

        /// <remarks/>
        public void AddAuthorizationRoleAsync(ManagedObjectReference _this, string name, string[] privIds, object userState) {
            // The callback field is filled once and then reused.
            if ((this.AddAuthorizationRoleOperationCompleted == null)) {
                this.AddAuthorizationRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAuthorizationRoleOperationCompleted);
            }
            // The integer result reaches subscribers through AddAuthorizationRoleCompleted.
            this.InvokeAsync("AddAuthorizationRole", new object[] {
                        _this,
                        name,
                        privIds}, this.AddAuthorizationRoleOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the asynchronous AddAuthorizationRole request ends.
        /// </summary>
        private void OnAddAuthorizationRoleOperationCompleted(object arg) {
            if ((this.AddAuthorizationRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the Results array to the typed event arguments, so handlers can read the
                // returned integer.
                this.AddAuthorizationRoleCompleted(this, new AddAuthorizationRoleCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveAuthorizationRole(ManagedObjectReference _this, int roleId, bool failIfUsed) {
            // Sends roleId and the failIfUsed flag as given. The flag is only passed along here;
            // this code applies no rule of its own to it.
            this.Invoke("RemoveAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        failIfUsed});
        }

        /// <remarks/>
        public System.IAsyncResult BeginRemoveAuthorizationRole(ManagedObjectReference _this, int roleId, bool failIfUsed, System.AsyncCallback callback, object asyncState) {
            // Starts the same request without blocking, to be completed by
            // EndRemoveAuthorizationRole.
            return this.BeginInvoke("RemoveAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        failIfUsed}, callback, asyncState);
        }

        /// <remarks/>
        public void EndRemoveAuthorizationRole(System.IAsyncResult asyncResult) {
            // Rethrows any error from the begun request, and there is no value to return.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void RemoveAuthorizationRoleAsync(ManagedObjectReference _this, int roleId, bool failIfUsed) {
            // Forwards with a null userState.
            this.RemoveAuthorizationRoleAsync(_this, roleId, failIfUsed, null);
        }

        /// <remarks/>
        public void RemoveAuthorizationRoleAsync(ManagedObjectReference _this, int roleId, bool failIfUsed, object userState) {
            // Lazily creates the completion delegate.
            if ((this.RemoveAuthorizationRoleOperationCompleted == null)) {
                this.RemoveAuthorizationRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAuthorizationRoleOperationCompleted);
            }
            // The outcome arrives only through RemoveAuthorizationRoleCompleted.
            this.InvokeAsync("RemoveAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        failIfUsed}, this.RemoveAuthorizationRoleOperationCompleted, userState);
        }

        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        private void OnRemoveAuthorizationRoleOperationCompleted(object arg) {
            if ((this.RemoveAuthorizationRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // A void operation, so the event arguments carry no results.
                this.RemoveAuthorizationRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void UpdateAuthorizationRole(ManagedObjectReference _this, int roleId, string newName, [System.Xml.Serialization.XmlElementAttribute("privIds")] string[] privIds) {
            // The arguments are sent in the order target, roleId, newName, privIds, and each
            // privIds item becomes a repeated privIds element.
            this.Invoke("UpdateAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        newName,
                        privIds});
        }

        /// <remarks/>
        public System.IAsyncResult BeginUpdateAuthorizationRole(ManagedObjectReference _this, int roleId, string newName, string[] privIds, System.AsyncCallback callback, object asyncState) {
            // Builds the same four-argument request for the Begin/End style.
            return this.BeginInvoke("UpdateAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        newName,
                        privIds}, callback, asyncState);
        }

        /// <remarks/>
        public void EndUpdateAuthorizationRole(System.IAsyncResult asyncResult) {
            // Completes the call and rethrows any error it hit.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void UpdateAuthorizationRoleAsync(ManagedObjectReference _this, int roleId, string newName, string[] privIds) {
            // Forwards with a null userState.
            this.UpdateAuthorizationRoleAsync(_this, roleId, newName, privIds, null);
        }

        /// <remarks/>
        public void UpdateAuthorizationRoleAsync(ManagedObjectReference _this, int roleId, string newName, string[] privIds, object userState) {
            // The callback is created once per proxy instance.
            if ((this.UpdateAuthorizationRoleOperationCompleted == null)) {
                this.UpdateAuthorizationRoleOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAuthorizationRoleOperationCompleted);
            }
            // The result is reported only through UpdateAuthorizationRoleCompleted.
            this.InvokeAsync("UpdateAuthorizationRole", new object[] {
                        _this,
                        roleId,
                        newName,
                        privIds}, this.UpdateAuthorizationRoleOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the asynchronous UpdateAuthorizationRole request ends.
        /// </summary>
        private void OnUpdateAuthorizationRoleOperationCompleted(object arg) {
            if ((this.UpdateAuthorizationRoleCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Uses plain AsyncCompletedEventArgs because the operation returns nothing.
                this.UpdateAuthorizationRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void MergePermissions(ManagedObjectReference _this, int srcRoleId, int dstRoleId) {
            // The source id precedes the destination id. Both are plain ints, so swapping the
            // arguments compiles and sends the ids in swapped roles.
            this.Invoke("MergePermissions", new object[] {
                        _this,
                        srcRoleId,
                        dstRoleId});
        }

        /// <remarks/>
        public System.IAsyncResult BeginMergePermissions(ManagedObjectReference _this, int srcRoleId, int dstRoleId, System.AsyncCallback callback, object asyncState) {
            // Uses the same srcRoleId then dstRoleId order as the synchronous call.
            return this.BeginInvoke("MergePermissions", new object[] {
                        _this,
                        srcRoleId,
                        dstRoleId}, callback, asyncState);
        }

        /// <remarks/>
        public void EndMergePermissions(System.IAsyncResult asyncResult) {
            // Rethrows any error from the begun request.
            this.EndInvoke(asyncResult);
        }

        /// <remarks/>
        public void MergePermissionsAsync(ManagedObjectReference _this, int srcRoleId, int dstRoleId) {
            // Forwards with a null userState.
            this.MergePermissionsAsync(_this, srcRoleId, dstRoleId, null);
        }

        /// <remarks/>
        public void MergePermissionsAsync(ManagedObjectReference _this, int srcRoleId, int dstRoleId, object userState) {
            // Lazily creates the completion delegate.
            if ((this.MergePermissionsOperationCompleted == null)) {
                this.MergePermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMergePermissionsOperationCompleted);
            }
            // The outcome arrives through MergePermissionsCompleted.
            this.InvokeAsync("MergePermissions", new object[] {
                        _this,
                        srcRoleId,
                        dstRoleId}, this.MergePermissionsOperationCompleted, userState);
        }

        /// <summary>
        /// Raises the event only when there are subscribers.
        /// </summary>
        private void OnMergePermissionsOperationCompleted(object arg) {
            if ((this.MergePermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Event arguments carry error, cancellation and user state, but no results.
                this.MergePermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Permission[] RetrieveRolePermissions(ManagedObjectReference _this, int roleId) {
            // Sends the target and roleId. Element 0 of the response holds the returnval content.
            object[] results = this.Invoke("RetrieveRolePermissions", new object[] {
                        _this,
                        roleId});
            // Casts element 0 to a Permission array.
            return ((Permission[])(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginRetrieveRolePermissions(ManagedObjectReference _this, int roleId, System.AsyncCallback callback, object asyncState) {
            // Starts the request, which must be finished with EndRetrieveRolePermissions.
            return this.BeginInvoke("RetrieveRolePermissions", new object[] {
                        _this,
                        roleId}, callback, asyncState);
        }

        /// <remarks/>
        public Permission[] EndRetrieveRolePermissions(System.IAsyncResult asyncResult) {
            // Throws any error from the request before the result is read.
            object[] results = this.EndInvoke(asyncResult);
            // Element 0 is cast to a Permission array, as in the synchronous call.
            return ((Permission[])(results[0]));
        }

        /// <remarks/>
        public void RetrieveRolePermissionsAsync(ManagedObjectReference _this, int roleId) {
            // Forwards with a null userState.
            this.RetrieveRolePermissionsAsync(_this, roleId, null);
        }

        /// <remarks/>
        public void RetrieveRolePermissionsAsync(ManagedObjectReference _this, int roleId, object userState) {
            // The callback is created on first use.
            if ((this.RetrieveRolePermissionsOperationCompleted == null)) {
                this.RetrieveRolePermissionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRetrieveRolePermissionsOperationCompleted);
            }
            // The Permission array reaches subscribers through RetrieveRolePermissionsCompleted.
            this.InvokeAsync("RetrieveRolePermissions", new object[] {
                        _this,
                        roleId}, this.RetrieveRolePermissionsOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when the asynchronous RetrieveRolePermissions request ends.
        /// </summary>
        private void OnRetrieveRolePermissionsOperationCompleted(object arg) {
            if ((this.RetrieveRolePermissionsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Passes Results through so handlers can read the returned permissions.
                this.RetrieveRolePermissionsCompleted(this, new RetrieveRolePermissionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace = "urn:vim25", ResponseNamespace = "urn:vim25", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public Permission[] RetrieveEntityPermissions(ManagedObjectReference _this, ManagedObjectReference entity, bool inherited) {
            // Sends the target, the entity reference and the inherited flag in that order. The
            // flag is passed along unchanged.
            object[] results = this.Invoke("RetrieveEntityPermissions", new object[] {
                        _this,
                        entity,
                        inherited});
            // Element 0 holds the returnval content and is cast to a Permission array.
            return ((Permission[])(results[0]));
        }
    }
}
