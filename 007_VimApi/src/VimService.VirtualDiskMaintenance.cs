/*
 * Wraps vim25 SOAP operations on a virtual disk, which is named by a path and a datacenter
 * reference, plus snapshot creation, all sent to the managed object passed as _this. Each
 * operation comes as a blocking call over Invoke, a Begin/End pair over BeginInvoke and EndInvoke,
 * and an event-based Async pair over InvokeAsync. The request layout for every style comes from
 * the attributes on the blocking method with the same operation name, so each argument array must
 * follow that method's parameter order. Async completions go through a per-operation
 * SendOrPostCallback field, created on first use, which raises the matching completion event.
 */
namespace VimApi {
    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// Runs as the SendOrPostCallback for the QueryVirtualDiskFragmentation async call once
        /// InvokeAsync has finished, so it runs on whatever synchronization context the library
        /// posts to rather than on the network thread.
        /// </summary>
        private void OnQueryVirtualDiskFragmentationOperationCompleted(
            object arg)
        {
            // With no subscriber the result, including any error, is dropped silently; the caller
            // of the Async method gets no other signal that the call ended.
            if ((this.QueryVirtualDiskFragmentationCompleted != null)) {
                // The library always hands this callback an InvokeCompletedEventArgs, so the cast
                // only fails if the field is wired to some other caller.
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                // Results is passed on unopened, so the event args type decides which element
                // holds the answer; an error or cancellation travels in the same object.
                this.QueryVirtualDiskFragmentationCompleted(this,
                    new
                    QueryVirtualDiskFragmentationCompletedEventArgs(
                        invokeArgs.Results, invokeArgs.Error,
                        invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The empty SOAPAction string and the Wrapped, Literal settings make the request a single
        /// element named after the operation in the urn:vim25 namespace, with one child element per
        /// parameter in declaration order.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DefragmentVirtualDisk(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // The returned array is ignored because this operation yields no return value; a SOAP
            // fault from the server surfaces here as an exception thrown by Invoke.
            this.Invoke("DefragmentVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter});
        }

        /// <summary>
        /// Starts the same request without blocking; the IAsyncResult must later be passed to
        /// EndDefragmentVirtualDisk to observe completion or failure.
        /// </summary>
        public System.IAsyncResult BeginDefragmentVirtualDisk(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            // The operation name selects the metadata of the attributed blocking method, so the
            // three values must stay in the order _this, name, datacenter.
            return this.BeginInvoke("DefragmentVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Blocks until the request started by BeginDefragmentVirtualDisk finishes.
        /// </summary>
        public void EndDefragmentVirtualDisk(
            System.IAsyncResult asyncResult)
        {
            // Any fault or transport error raised while the call ran is rethrown here, so skipping
            // this call hides failures.
            this.EndInvoke(asyncResult);
        }

        /// <summary>
        /// Passing null as userState means the completion event carries no caller state.
        /// </summary>
        public void DefragmentVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            this.DefragmentVirtualDiskAsync(_this, name, datacenter, null);
        }

        /// <summary>
        /// userState is handed back unchanged in the completion event, which lets a caller tell
        /// overlapping calls of the same operation apart.
        /// </summary>
        public void DefragmentVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, object userState)
        {
            // The delegate is created once on the first async call and reused by every later one,
            // so all calls of this operation share one completion path.
            if ((this.DefragmentVirtualDiskOperationCompleted == null)) {
                this.DefragmentVirtualDiskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnDefragmentVirtualDiskOperationCompleted);
            }
            // Returns at once; the result arrives later through the callback field, which is
            // posted to the synchronization context that was current when this line ran.
            this.InvokeAsync("DefragmentVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, this.DefragmentVirtualDiskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Completion handler for the asynchronous DefragmentVirtualDisk call.
        /// </summary>
        private void OnDefragmentVirtualDiskOperationCompleted(object arg)
        {
            // Nothing happens without a subscriber, as in the other completion handlers.
            if ((this.DefragmentVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                // Plain AsyncCompletedEventArgs is used because this operation returns nothing;
                // invokeArgs.Results is never read.
                this.DefragmentVirtualDiskCompleted(this,
                    new System.ComponentModel.AsyncCompletedEventArgs(
                        invokeArgs.Error, invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// returnval names the response element whose content becomes element 0 of the array that
        /// Invoke returns.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference DefragmentVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter)
        {
            // Same path and datacenter parameters as DefragmentVirtualDisk, but a different
            // operation name, so the server returns a value.
            object[] results = this.Invoke("DefragmentVirtualDisk_Task",
                    new object[] {
                            _this,
                            name,
                            datacenter});
            // Element 0 is the deserialized returnval; if the response omits it the cast yields
            // null rather than throwing.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <summary>
        /// Asynchronous start of DefragmentVirtualDisk_Task; pair it with
        /// EndDefragmentVirtualDisk_Task to obtain the returned reference.
        /// </summary>
        public System.IAsyncResult BeginDefragmentVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            return this.BeginInvoke("DefragmentVirtualDisk_Task",
                new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Waits for the call begun by BeginDefragmentVirtualDisk_Task and unpacks its single
        /// return value.
        /// </summary>
        public ManagedObjectReference EndDefragmentVirtualDisk_Task(
            System.IAsyncResult asyncResult)
        {
            // EndInvoke rethrows any failure, so the cast below runs only on a successful
            // response.
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        public void DefragmentVirtualDisk_TaskAsync(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter)
        {
            // Delegates with null userState, so the completion event cannot be matched back to
            // caller data.
            this.DefragmentVirtualDisk_TaskAsync(_this, name, datacenter, null);
        }

        public void DefragmentVirtualDisk_TaskAsync(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, object userState)
        {
            // Lazy creation keeps one SendOrPostCallback per operation instead of allocating one
            // per call.
            if ((this.DefragmentVirtualDisk_TaskOperationCompleted == null))
            {
                this.DefragmentVirtualDisk_TaskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnDefragmentVirtualDisk_TaskOperationCompleted);
            }
            // The callback field supplied here must be the one created for this operation, or a
            // different completion event would fire.
            this.InvokeAsync("DefragmentVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter}, this.DefragmentVirtualDisk_TaskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Raises DefragmentVirtualDisk_TaskCompleted with the raw result array so subscribers can
        /// read the returned reference.
        /// </summary>
        private void OnDefragmentVirtualDisk_TaskOperationCompleted(
            object arg)
        {
            if ((this.DefragmentVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                // Unlike the void operations, Results is passed along because this operation has a
                // return value to expose.
                this.DefragmentVirtualDisk_TaskCompleted(this,
                    new DefragmentVirtualDisk_TaskCompletedEventArgs(
                        invokeArgs.Results, invokeArgs.Error,
                        invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// copySpecified carries XmlIgnore, so it is never sent as its own element; XmlSerializer
        /// instead treats it as the presence flag for copy, leaving copy out of the request when it
        /// is false.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ShrinkVirtualDisk(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, bool copy,
            [System.Xml.Serialization.XmlIgnoreAttribute()] bool copySpecified)
        {
            // The array must still include copySpecified in fifth position, matching the method
            // signature, even though it never appears on the wire. For example copy=true with
            // copySpecified=false sends no copy element at all.
            this.Invoke("ShrinkVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        copy,
                        copySpecified});
        }

        /// <summary>
        /// The copySpecified flag here has no XmlIgnore of its own; the serialization rules come
        /// from the attributed ShrinkVirtualDisk method whose name is passed to BeginInvoke.
        /// </summary>
        public System.IAsyncResult BeginShrinkVirtualDisk(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, bool copy, bool copySpecified,
            System.AsyncCallback callback, object asyncState)
        {
            // Argument order must match ShrinkVirtualDisk exactly, or copy and copySpecified would
            // bind to the wrong parameters.
            return this.BeginInvoke("ShrinkVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        copy,
                        copySpecified}, callback, asyncState);
        }

        /// <summary>
        /// Completes an asynchronous ShrinkVirtualDisk and rethrows any fault it raised.
        /// </summary>
        public void EndShrinkVirtualDisk(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void ShrinkVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, bool copy,
            bool copySpecified)
        {
            // Forwards every argument unchanged and supplies null caller state.
            this.ShrinkVirtualDiskAsync(_this, name, datacenter, copy,
                copySpecified, null);
        }

        public void ShrinkVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, bool copy,
            bool copySpecified, object userState)
        {
            // One shared callback for all asynchronous ShrinkVirtualDisk calls, built on first
            // use.
            if ((this.ShrinkVirtualDiskOperationCompleted == null)) {
                this.ShrinkVirtualDiskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnShrinkVirtualDiskOperationCompleted);
            }
            // copySpecified travels with the other arguments so the same presence rule for copy
            // applies to the async call as to the blocking one.
            this.InvokeAsync("ShrinkVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter,
                        copy,
                        copySpecified}, this.ShrinkVirtualDiskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Raises ShrinkVirtualDiskCompleted once the request has finished.
        /// </summary>
        private void OnShrinkVirtualDiskOperationCompleted(object arg)
        {
            if ((this.ShrinkVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                // Only error, cancellation and user state are reported, since the operation
                // returns nothing.
                this.ShrinkVirtualDiskCompleted(this,
                    new System.ComponentModel.AsyncCompletedEventArgs(
                        invokeArgs.Error, invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same inputs and presence rule for copy as ShrinkVirtualDisk, but the response carries a
        /// returnval reference.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ShrinkVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, bool copy,
            [System.Xml.Serialization.XmlIgnoreAttribute()] bool copySpecified)
        {
            // Five values are packed, but only four can appear on the wire: copy is dropped
            // whenever copySpecified is false.
            object[] results = this.Invoke("ShrinkVirtualDisk_Task",
                    new object[] {
                            _this,
                            name,
                            datacenter,
                            copy,
                            copySpecified});
            // The single returned reference is read from element 0.
            return ((ManagedObjectReference)(results[0]));
        }

        /// <summary>
        /// Starts ShrinkVirtualDisk_Task without blocking; EndShrinkVirtualDisk_Task yields the
        /// reference.
        /// </summary>
        public System.IAsyncResult BeginShrinkVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, bool copy, bool copySpecified,
            System.AsyncCallback callback, object asyncState)
        {
            return this.BeginInvoke("ShrinkVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        copy,
                        copySpecified}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any failure of the pending call, otherwise unpacks element 0 of its result.
        /// </summary>
        public ManagedObjectReference EndShrinkVirtualDisk_Task(
            System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        public void ShrinkVirtualDisk_TaskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, bool copy,
            bool copySpecified)
        {
            // Overload without caller state; behaves like the full overload given null.
            this.ShrinkVirtualDisk_TaskAsync(_this, name, datacenter, copy,
                copySpecified, null);
        }

        public void ShrinkVirtualDisk_TaskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, bool copy,
            bool copySpecified, object userState)
        {
            // Initialises the completion delegate only once per client instance.
            if ((this.ShrinkVirtualDisk_TaskOperationCompleted == null))
            {
                this.ShrinkVirtualDisk_TaskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnShrinkVirtualDisk_TaskOperationCompleted);
            }
            // The order _this, name, datacenter, copy, copySpecified mirrors
            // ShrinkVirtualDisk_Task so its metadata lines up.
            this.InvokeAsync("ShrinkVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter,
                        copy,
                        copySpecified}, this.ShrinkVirtualDisk_TaskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Completion handler that exposes the returned task reference to subscribers through
        /// custom event args.
        /// </summary>
        private void OnShrinkVirtualDisk_TaskOperationCompleted(object arg)
        {
            if ((this.ShrinkVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                // The event args receive the whole Results array and are responsible for picking
                // out the reference.
                this.ShrinkVirtualDisk_TaskCompleted(this,
                    new ShrinkVirtualDisk_TaskCompletedEventArgs(
                        invokeArgs.Results, invokeArgs.Error,
                        invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes only a path and a datacenter; the response carries no return value.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void InflateVirtualDisk(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // A server fault is thrown from Invoke, since there is no result to inspect.
            this.Invoke("InflateVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter});
        }

        /// <summary>
        /// Non-blocking start of InflateVirtualDisk; completion must be collected through
        /// EndInflateVirtualDisk.
        /// </summary>
        public System.IAsyncResult BeginInflateVirtualDisk(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            return this.BeginInvoke("InflateVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Waits for the pending InflateVirtualDisk call and rethrows any error it produced.
        /// </summary>
        public void EndInflateVirtualDisk(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void InflateVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // Shortcut that sends no caller state.
            this.InflateVirtualDiskAsync(_this, name, datacenter, null);
        }

        public void InflateVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, object userState)
        {
            // Created on the first call and reused, like the other operations' callback fields.
            if ((this.InflateVirtualDiskOperationCompleted == null)) {
                this.InflateVirtualDiskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnInflateVirtualDiskOperationCompleted);
            }
            // The completion later invokes OnInflateVirtualDiskOperationCompleted through the
            // shared delegate.
            this.InvokeAsync("InflateVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, this.InflateVirtualDiskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Reports completion of asynchronous InflateVirtualDisk calls.
        /// </summary>
        private void OnInflateVirtualDiskOperationCompleted(object arg)
        {
            if ((this.InflateVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                // The result array is ignored because nothing is returned.
                this.InflateVirtualDiskCompleted(this,
                    new System.ComponentModel.AsyncCompletedEventArgs(
                        invokeArgs.Error, invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Variant of InflateVirtualDisk whose response returns a reference in returnval.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference InflateVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter)
        {
            // Same argument layout as InflateVirtualDisk.
            object[] results = this.Invoke("InflateVirtualDisk_Task",
                    new object[] {
                            _this,
                            name,
                            datacenter});
            // A missing returnval leads to a null reference rather than an exception.
            return ((ManagedObjectReference)(results[0]));
        }

        public System.IAsyncResult BeginInflateVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            // BeginInvoke uses the metadata of InflateVirtualDisk_Task, which is found by this
            // operation name.
            return this.BeginInvoke("InflateVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Finishes the async call and returns its single reference result.
        /// </summary>
        public ManagedObjectReference EndInflateVirtualDisk_Task(
            System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        public void InflateVirtualDisk_TaskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // Convenience overload with no caller state.
            this.InflateVirtualDisk_TaskAsync(_this, name, datacenter, null);
        }

        public void InflateVirtualDisk_TaskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, object userState)
        {
            // One completion delegate per client, made on demand.
            if ((this.InflateVirtualDisk_TaskOperationCompleted == null)) {
                this.InflateVirtualDisk_TaskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnInflateVirtualDisk_TaskOperationCompleted);
            }
            // The posted completion leads to InflateVirtualDisk_TaskCompleted being raised.
            this.InvokeAsync("InflateVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter}, this.InflateVirtualDisk_TaskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Wraps the finished call's outcome, including Results, for
        /// InflateVirtualDisk_TaskCompleted subscribers.
        /// </summary>
        private void OnInflateVirtualDisk_TaskOperationCompleted(object arg)
        {
            if ((this.InflateVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                this.InflateVirtualDisk_TaskCompleted(this,
                    new InflateVirtualDisk_TaskCompletedEventArgs(
                        invokeArgs.Results, invokeArgs.Error,
                        invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Another path-and-datacenter disk operation with no return value.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ZeroFillVirtualDisk(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // Any SOAP fault is thrown from here; success returns nothing.
            this.Invoke("ZeroFillVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter});
        }

        /// <summary>
        /// Asynchronous start; EndZeroFillVirtualDisk must be called to observe failures.
        /// </summary>
        public System.IAsyncResult BeginZeroFillVirtualDisk(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            return this.BeginInvoke("ZeroFillVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows errors from the pending ZeroFillVirtualDisk call and returns nothing on
        /// success.
        /// </summary>
        public void EndZeroFillVirtualDisk(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void ZeroFillVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // Passes null userState through to the full overload.
            this.ZeroFillVirtualDiskAsync(_this, name, datacenter, null);
        }

        public void ZeroFillVirtualDiskAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, object userState)
        {
            // Builds the shared completion delegate the first time this operation runs
            // asynchronously.
            if ((this.ZeroFillVirtualDiskOperationCompleted == null)) {
                this.ZeroFillVirtualDiskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnZeroFillVirtualDiskOperationCompleted);
            }
            // Queues the request and returns without waiting for the server.
            this.InvokeAsync("ZeroFillVirtualDisk", new object[] {
                        _this,
                        name,
                        datacenter}, this.ZeroFillVirtualDiskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Raises ZeroFillVirtualDiskCompleted after the async request ends.
        /// </summary>
        private void OnZeroFillVirtualDiskOperationCompleted(object arg)
        {
            if ((this.ZeroFillVirtualDiskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                // Error, cancellation and userState are all this event can report, as the
                // operation has no result.
                this.ZeroFillVirtualDiskCompleted(this,
                    new System.ComponentModel.AsyncCompletedEventArgs(
                        invokeArgs.Error, invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Returning variant of ZeroFillVirtualDisk, read from the returnval element.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ZeroFillVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter)
        {
            // Arguments match ZeroFillVirtualDisk in number and order.
            object[] results = this.Invoke("ZeroFillVirtualDisk_Task",
                    new object[] {
                            _this,
                            name,
                            datacenter});
            // The reference is element 0 of the response values.
            return ((ManagedObjectReference)(results[0]));
        }

        public System.IAsyncResult BeginZeroFillVirtualDisk_Task(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            // The operation name must stay equal to the blocking method's name for the request
            // metadata to be found.
            return this.BeginInvoke("ZeroFillVirtualDisk_Task",
                new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Completes the pending call and returns its reference, rethrowing any failure first.
        /// </summary>
        public ManagedObjectReference EndZeroFillVirtualDisk_Task(
            System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        public void ZeroFillVirtualDisk_TaskAsync(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter)
        {
            // Forwards with null caller state.
            this.ZeroFillVirtualDisk_TaskAsync(_this, name, datacenter, null);
        }

        public void ZeroFillVirtualDisk_TaskAsync(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, object userState)
        {
            // Delegate is built lazily and kept for reuse.
            if ((this.ZeroFillVirtualDisk_TaskOperationCompleted == null))
            {
                this.ZeroFillVirtualDisk_TaskOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnZeroFillVirtualDisk_TaskOperationCompleted);
            }
            // Its completion is routed to OnZeroFillVirtualDisk_TaskOperationCompleted.
            this.InvokeAsync("ZeroFillVirtualDisk_Task", new object[] {
                        _this,
                        name,
                        datacenter}, this.ZeroFillVirtualDisk_TaskOperationCompleted,
                userState);
        }

        /// <summary>
        /// Hands the finished call's results to ZeroFillVirtualDisk_TaskCompleted subscribers.
        /// </summary>
        private void OnZeroFillVirtualDisk_TaskOperationCompleted(object arg)
        {
            if ((this.ZeroFillVirtualDisk_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                this.ZeroFillVirtualDisk_TaskCompleted(this,
                    new ZeroFillVirtualDisk_TaskCompletedEventArgs(
                        invokeArgs.Results, invokeArgs.Error,
                        invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Adds a uuid string after name and datacenter; nothing is returned.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetVirtualDiskUuid(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, string uuid)
        {
            // uuid must stay the fourth element so it binds to the uuid parameter of the request.
            this.Invoke("SetVirtualDiskUuid", new object[] {
                        _this,
                        name,
                        datacenter,
                        uuid});
        }

        public System.IAsyncResult BeginSetVirtualDiskUuid(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, string uuid,
            System.AsyncCallback callback, object asyncState)
        {
            // Same four values in the same order as SetVirtualDiskUuid.
            return this.BeginInvoke("SetVirtualDiskUuid", new object[] {
                        _this,
                        name,
                        datacenter,
                        uuid}, callback, asyncState);
        }

        /// <summary>
        /// Waits for the pending SetVirtualDiskUuid and surfaces any fault.
        /// </summary>
        public void EndSetVirtualDiskUuid(System.IAsyncResult asyncResult)
        {
            this.EndInvoke(asyncResult);
        }

        public void SetVirtualDiskUuidAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, string uuid)
        {
            // Overload that supplies null caller state.
            this.SetVirtualDiskUuidAsync(_this, name, datacenter, uuid, null);
        }

        public void SetVirtualDiskUuidAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, string uuid,
            object userState)
        {
            // Shared delegate for async SetVirtualDiskUuid calls, made on first use.
            if ((this.SetVirtualDiskUuidOperationCompleted == null)) {
                this.SetVirtualDiskUuidOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnSetVirtualDiskUuidOperationCompleted);
            }
            // The uuid travels as the fourth argument here as well.
            this.InvokeAsync("SetVirtualDiskUuid", new object[] {
                        _this,
                        name,
                        datacenter,
                        uuid}, this.SetVirtualDiskUuidOperationCompleted,
                userState);
        }

        /// <summary>
        /// Raises SetVirtualDiskUuidCompleted without results, since the operation returns nothing.
        /// </summary>
        private void OnSetVirtualDiskUuidOperationCompleted(object arg)
        {
            if ((this.SetVirtualDiskUuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                this.SetVirtualDiskUuidCompleted(this,
                    new System.ComponentModel.AsyncCompletedEventArgs(
                        invokeArgs.Error, invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Reads a string from the returnval element of the response.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public string QueryVirtualDiskUuid(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // Only path and datacenter are sent; the UUID comes back as the result.
            object[] results = this.Invoke("QueryVirtualDiskUuid",
                    new object[] {
                            _this,
                            name,
                            datacenter});
            // A response without returnval gives null here.
            return ((string)(results[0]));
        }

        public System.IAsyncResult BeginQueryVirtualDiskUuid(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            // Starts the query; EndQueryVirtualDiskUuid yields the string.
            return this.BeginInvoke("QueryVirtualDiskUuid", new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any fault, otherwise returns element 0 as a string.
        /// </summary>
        public string EndQueryVirtualDiskUuid(System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }

        public void QueryVirtualDiskUuidAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter)
        {
            // No caller state is attached to this call.
            this.QueryVirtualDiskUuidAsync(_this, name, datacenter, null);
        }

        public void QueryVirtualDiskUuidAsync(ManagedObjectReference _this,
            string name, ManagedObjectReference datacenter, object userState)
        {
            // Lazily created, reused completion delegate.
            if ((this.QueryVirtualDiskUuidOperationCompleted == null)) {
                this.QueryVirtualDiskUuidOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnQueryVirtualDiskUuidOperationCompleted);
            }
            // The completion is routed to OnQueryVirtualDiskUuidOperationCompleted.
            this.InvokeAsync("QueryVirtualDiskUuid", new object[] {
                        _this,
                        name,
                        datacenter}, this.QueryVirtualDiskUuidOperationCompleted,
                userState);
        }

        /// <summary>
        /// Passes the result array to QueryVirtualDiskUuidCompleted so subscribers can read the
        /// string.
        /// </summary>
        private void OnQueryVirtualDiskUuidOperationCompleted(object arg)
        {
            if ((this.QueryVirtualDiskUuidCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                this.QueryVirtualDiskUuidCompleted(this,
                    new QueryVirtualDiskUuidCompletedEventArgs(
                        invokeArgs.Results, invokeArgs.Error,
                        invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The returnval element is deserialized into a HostDiskDimensionsChs object.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public HostDiskDimensionsChs QueryVirtualDiskGeometry(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter)
        {
            // Same path and datacenter inputs as the other disk queries.
            object[] results = this.Invoke("QueryVirtualDiskGeometry",
                    new object[] {
                            _this,
                            name,
                            datacenter});
            // The cast relies on the serializer having produced HostDiskDimensionsChs for element
            // 0, or null if it is absent.
            return ((HostDiskDimensionsChs)(results[0]));
        }

        public System.IAsyncResult BeginQueryVirtualDiskGeometry(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, System.AsyncCallback callback,
            object asyncState)
        {
            // Starts the geometry query without blocking.
            return this.BeginInvoke("QueryVirtualDiskGeometry",
                new object[] {
                        _this,
                        name,
                        datacenter}, callback, asyncState);
        }

        /// <summary>
        /// Finishes the geometry query and returns its result, rethrowing any failure.
        /// </summary>
        public HostDiskDimensionsChs EndQueryVirtualDiskGeometry(
            System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((HostDiskDimensionsChs)(results[0]));
        }

        public void QueryVirtualDiskGeometryAsync(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter)
        {
            // Forwards with no caller state.
            this.QueryVirtualDiskGeometryAsync(_this, name, datacenter, null);
        }

        public void QueryVirtualDiskGeometryAsync(
            ManagedObjectReference _this, string name,
            ManagedObjectReference datacenter, object userState)
        {
            // Builds the shared callback the first time a geometry query runs asynchronously.
            if ((this.QueryVirtualDiskGeometryOperationCompleted == null)) {
                this.QueryVirtualDiskGeometryOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnQueryVirtualDiskGeometryOperationCompleted);
            }
            // Returns at once; the geometry arrives through QueryVirtualDiskGeometryCompleted.
            this.InvokeAsync("QueryVirtualDiskGeometry", new object[] {
                        _this,
                        name,
                        datacenter}, this.QueryVirtualDiskGeometryOperationCompleted,
                userState);
        }

        /// <summary>
        /// Delivers the geometry result array to subscribers through custom event args.
        /// </summary>
        private void OnQueryVirtualDiskGeometryOperationCompleted(object arg)
        {
            if ((this.QueryVirtualDiskGeometryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs
                    invokeArgs =
                    ((System.Web.Services.Protocols.InvokeCompletedEventArgs
                        )(arg));
                this.QueryVirtualDiskGeometryCompleted(this,
                    new QueryVirtualDiskGeometryCompletedEventArgs(
                        invokeArgs.Results, invokeArgs.Error,
                        invokeArgs.Cancelled,
                        invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike the disk operations, this takes no datacenter: a snapshot name, a description and
        /// two flags, sent to the object in _this.
        /// </summary>
        [System.Web.Services.Protocols.
            SoapDocumentMethodAttribute("",
            RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25",
            Use=System.Web.Services.Description.SoapBindingUse.Literal,
            ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference CreateSnapshot(
            ManagedObjectReference _this, string name, string description,
            bool memory, bool quiesce)
        {
            // memory and quiesce are plain bools with no presence flag, so both are always sent.
            object[] results = this.Invoke("CreateSnapshot", new object[] {
                        _this,
                        name,
                        description,
                        memory,
                        quiesce});
            // The created object's reference is element 0 of the response.
            return ((ManagedObjectReference)(results[0]));
        }

        public System.IAsyncResult BeginCreateSnapshot(
            ManagedObjectReference _this, string name, string description,
            bool memory, bool quiesce, System.AsyncCallback callback,
            object asyncState)
        {
            // The argument order must match CreateSnapshot for the request metadata to line up.
            return this.BeginInvoke("CreateSnapshot", new object[] {
                        _this,
                        name,
                        description,
                        memory,
                        quiesce}, callback, asyncState);
        }

        /// <summary>
        /// Waits for the pending call and returns its reference; a fault is rethrown here.
        /// </summary>
        public ManagedObjectReference EndCreateSnapshot(
            System.IAsyncResult asyncResult)
        {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }

        public void CreateSnapshotAsync(ManagedObjectReference _this,
            string name, string description, bool memory, bool quiesce)
        {
            // Supplies null caller state to the full overload.
            this.CreateSnapshotAsync(_this, name, description, memory, quiesce,
                null);
        }

        public void CreateSnapshotAsync(ManagedObjectReference _this,
            string name, string description, bool memory, bool quiesce,
            object userState)
        {
            // One delegate per client, created when the first async snapshot request is made.
            if ((this.CreateSnapshotOperationCompleted == null)) {
                this.CreateSnapshotOperationCompleted =
                    new
                    System.Threading.SendOrPostCallback(this.OnCreateSnapshotOperationCompleted);
            }
            // Queues the request; its outcome is posted through CreateSnapshotOperationCompleted.
            this.InvokeAsync("CreateSnapshot", new object[] {
                        _this,
                        name,
                        description,
                        memory,
                        quiesce}, this.CreateSnapshotOperationCompleted,
                userState);
        }
    }
}
