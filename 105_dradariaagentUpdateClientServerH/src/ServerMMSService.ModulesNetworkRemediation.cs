#pragma warning disable 1591

namespace dradaria.agent.UpdateClient.ServerHealActions {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void InterfaceJobSubmitAsync(int SessionID, bool JobComplete, T_InterfaceData[] InterfaceData, object userState) {
            // The completion delegate is created on first use and kept in the field, so later
            // InterfaceJobSubmit calls reuse one delegate instead of allocating a new one each
            // time. It must exist before InvokeAsync, because the base class calls it when the
            // request ends.
            if ((this.InterfaceJobSubmitOperationCompleted == null)) {
                this.InterfaceJobSubmitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInterfaceJobSubmitOperationCompleted);
            }
            // InvokeAsync runs the request in the background and, when it ends, posts the callback
            // through the synchronization context captured at this call, so handlers run on the
            // caller's thread where one exists. Arguments go in the order the operation declares:
            // SessionID, JobComplete, then InterfaceData. userState comes back unchanged in the
            // completed event args.
            this.InvokeAsync("InterfaceJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        InterfaceData}, this.InterfaceJobSubmitOperationCompleted, userState);
        }
        
        /// <summary>
        /// arg is always the InvokeCompletedEventArgs the base class built for this call; the cast
        /// inside relies on that.
        /// </summary>
        private void OnInterfaceJobSubmitOperationCompleted(object arg) {
            // With no handler subscribed, the results, any error and the cancelled flag are
            // dropped here, and nothing is thrown to the caller.
            if ((this.InterfaceJobSubmitCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type, which is where the untyped result array gets read.
                this.InterfaceJobSubmitCompletedEvent(this, new InterfaceJobSubmitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ModuleCount(int SessionID, out int Count) {
            // Invoke blocks until the response arrives and throws on a SOAP fault or transport
            // failure. On those paths Count is never assigned and the exception reaches the
            // caller.
            object[] results = this.Invoke("ModuleCount", new object[] {
                        SessionID});
            // A method with no return value puts its first out parameter at index 0. Unboxing to
            // int throws InvalidCastException if the element holds another type and
            // NullReferenceException if it is null.
            Count = ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModuleCount(int SessionID, System.AsyncCallback callback, object asyncState) {
            // The operation name and argument order must match the blocking form so that the same
            // SOAP message is built. The callback runs on whichever thread completes the request,
            // not through the caller's synchronization context.
            return this.BeginInvoke("ModuleCount", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndModuleCount(System.IAsyncResult asyncResult, out int Count) {
            // EndInvoke waits if the call is still running and rethrows any failure of the request
            // here, not in BeginModuleCount. asyncResult must be the one BeginModuleCount returned
            // on this instance.
            object[] results = this.EndInvoke(asyncResult);
            // Same unpacking as the blocking form: the out value is at index 0.
            Count = ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ModuleCountAsync(int SessionID) {
            // A null userState means the completion event carries no caller state to tell this
            // call apart from others.
            this.ModuleCountAsync(SessionID, null);
        }
        
        /// <remarks/>
        public void ModuleCountAsync(int SessionID, object userState) {
            // Lazily creates the ModuleCount completion delegate, as for InterfaceJobSubmit, so
            // repeated calls share one instance.
            if ((this.ModuleCountOperationCompleted == null)) {
                this.ModuleCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModuleCountOperationCompleted);
            }
            // Only SessionID is sent. The count arrives later through the completed event args,
            // not through an out parameter.
            this.InvokeAsync("ModuleCount", new object[] {
                        SessionID}, this.ModuleCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class posts completion; without subscribers the outcome, including
        /// any error, is discarded.
        /// </summary>
        private void OnModuleCountOperationCompleted(object arg) {
            if ((this.ModuleCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Hands the raw result array to ModuleCountCompletedEventArgs, where the count at
                // index 0 is read.
                this.ModuleCountCompletedEvent(this, new ModuleCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ScanModuleCount(int SessionID, out int Count) {
            // Same shape as ModuleCount; only the operation name string differs. A wrong string
            // here would target another operation, or none, with no compile-time error.
            object[] results = this.Invoke("ScanModuleCount", new object[] {
                        SessionID});
            // As in ModuleCount, the single out value is at index 0 and is unboxed to int.
            Count = ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginScanModuleCount(int SessionID, System.AsyncCallback callback, object asyncState) {
            // Begin form of ScanModuleCount; the name and arguments must match the blocking call.
            return this.BeginInvoke("ScanModuleCount", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndScanModuleCount(System.IAsyncResult asyncResult, out int Count) {
            // Rethrows any failure of the request; asyncResult must come from
            // BeginScanModuleCount.
            object[] results = this.EndInvoke(asyncResult);
            // Count is read from index 0 exactly as in the blocking form.
            Count = ((int)(results[0]));
        }
        
        /// <remarks/>
        public void ScanModuleCountAsync(int SessionID) {
            // Forwards with a null userState, so the event args carry no state.
            this.ScanModuleCountAsync(SessionID, null);
        }
        
        /// <remarks/>
        public void ScanModuleCountAsync(int SessionID, object userState) {
            // Creates and caches the ScanModuleCount completion delegate on first use.
            if ((this.ScanModuleCountOperationCompleted == null)) {
                this.ScanModuleCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScanModuleCountOperationCompleted);
            }
            // The operation name must stay "ScanModuleCount" for the base class to build the right
            // message.
            this.InvokeAsync("ScanModuleCount", new object[] {
                        SessionID}, this.ScanModuleCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Silently does nothing when no handler is attached to the ScanModuleCount event.
        /// </summary>
        private void OnScanModuleCountOperationCompleted(object arg) {
            if ((this.ScanModuleCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScanModuleCountCompletedEvent(this, new ScanModuleCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ModuleList(int SessionID, int Offset, int Limit, out T_Module[] ModuleArray) {
            // Offset and Limit are passed through unchanged, with no range check on the client, so
            // zero or negative values reach the server as given. For example, SessionID 7, Offset
            // 20 and Limit 10 travel as the array {7, 20, 10}.
            object[] results = this.Invoke("ModuleList", new object[] {
                        SessionID,
                        Offset,
                        Limit});
            // The array cast succeeds on a null element, so if the response deserializes to null,
            // ModuleArray is null rather than empty and callers must check before iterating.
            ModuleArray = ((T_Module[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModuleList(int SessionID, int Offset, int Limit, System.AsyncCallback callback, object asyncState) {
            // Argument order SessionID, Offset, Limit must match the blocking form, or the server
            // would read the paging values in swapped places.
            return this.BeginInvoke("ModuleList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndModuleList(System.IAsyncResult asyncResult, out T_Module[] ModuleArray) {
            // EndInvoke surfaces any fault from the ModuleList request at this point.
            object[] results = this.EndInvoke(asyncResult);
            // Same positional read as the blocking form; a null element yields a null array.
            ModuleArray = ((T_Module[])(results[0]));
        }
        
        /// <remarks/>
        public void ModuleListAsync(int SessionID, int Offset, int Limit) {
            // Forwards with a null userState.
            this.ModuleListAsync(SessionID, Offset, Limit, null);
        }
        
        /// <remarks/>
        public void ModuleListAsync(int SessionID, int Offset, int Limit, object userState) {
            // Caches the ModuleList completion delegate on first use.
            if ((this.ModuleListOperationCompleted == null)) {
                this.ModuleListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModuleListOperationCompleted);
            }
            // The paging arguments are sent in the same order as the blocking call.
            this.InvokeAsync("ModuleList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, this.ModuleListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Discards the outcome when no ModuleList handler is subscribed.
        /// </summary>
        private void OnModuleListOperationCompleted(object arg) {
            if ((this.ModuleListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The module array is read from the results by the event args type, not here.
                this.ModuleListCompletedEvent(this, new ModuleListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ModuleListAll(int SessionID, out T_MMS_Module[] ModuleArray) {
            // Unlike ModuleList, no Offset or Limit is sent, and the element type is T_MMS_Module
            // rather than T_Module.
            object[] results = this.Invoke("ModuleListAll", new object[] {
                        SessionID});
            // The cast is to T_MMS_Module[]. If the response carries elements of another type,
            // this throws InvalidCastException; a null element gives a null array.
            ModuleArray = ((T_MMS_Module[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModuleListAll(int SessionID, System.AsyncCallback callback, object asyncState) {
            // Begin form; only SessionID is sent, as in the blocking call.
            return this.BeginInvoke("ModuleListAll", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndModuleListAll(System.IAsyncResult asyncResult, out T_MMS_Module[] ModuleArray) {
            // Any failure of the ModuleListAll request is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Reads the array from index 0, as in the blocking form.
            ModuleArray = ((T_MMS_Module[])(results[0]));
        }
        
        /// <remarks/>
        public void ModuleListAllAsync(int SessionID) {
            // Forwards with a null userState.
            this.ModuleListAllAsync(SessionID, null);
        }
        
        /// <remarks/>
        public void ModuleListAllAsync(int SessionID, object userState) {
            // Caches the ModuleListAll completion delegate on first use.
            if ((this.ModuleListAllOperationCompleted == null)) {
                this.ModuleListAllOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModuleListAllOperationCompleted);
            }
            // Only SessionID is sent; the full list comes back in the event args.
            this.InvokeAsync("ModuleListAll", new object[] {
                        SessionID}, this.ModuleListAllOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without subscribers the ModuleListAll outcome is dropped.
        /// </summary>
        private void OnModuleListAllOperationCompleted(object arg) {
            if ((this.ModuleListAllCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModuleListAllCompletedEvent(this, new ModuleListAllCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ScanModuleList(int SessionID, int Offset, int Limit, out T_Module[] ModuleArray) {
            // Same arguments and element type as ModuleList; only the operation name differs, so
            // the two must not be swapped when editing.
            object[] results = this.Invoke("ScanModuleList", new object[] {
                        SessionID,
                        Offset,
                        Limit});
            // As in ModuleList, a null result element leaves ModuleArray null.
            ModuleArray = ((T_Module[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginScanModuleList(int SessionID, int Offset, int Limit, System.AsyncCallback callback, object asyncState) {
            // The order SessionID, Offset, Limit is kept identical to the blocking form.
            return this.BeginInvoke("ScanModuleList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndScanModuleList(System.IAsyncResult asyncResult, out T_Module[] ModuleArray) {
            // Rethrows any fault of the ScanModuleList request.
            object[] results = this.EndInvoke(asyncResult);
            // The array is read from index 0.
            ModuleArray = ((T_Module[])(results[0]));
        }
        
        /// <remarks/>
        public void ScanModuleListAsync(int SessionID, int Offset, int Limit) {
            // Forwards with a null userState.
            this.ScanModuleListAsync(SessionID, Offset, Limit, null);
        }
        
        /// <remarks/>
        public void ScanModuleListAsync(int SessionID, int Offset, int Limit, object userState) {
            // Caches the ScanModuleList completion delegate on first use.
            if ((this.ScanModuleListOperationCompleted == null)) {
                this.ScanModuleListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScanModuleListOperationCompleted);
            }
            // The paging arguments go in the same order as in the blocking call.
            this.InvokeAsync("ScanModuleList", new object[] {
                        SessionID,
                        Offset,
                        Limit}, this.ScanModuleListOperationCompleted, userState);
        }
        
        /// <summary>
        /// The outcome is dropped when no ScanModuleList handler is attached.
        /// </summary>
        private void OnScanModuleListOperationCompleted(object arg) {
            if ((this.ScanModuleListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScanModuleListCompletedEvent(this, new ScanModuleListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ModuleUpdate(int SessionID, int ModuleID, string Version, out T_Update Update) {
            // ModuleID and Version are sent as given; nothing on the client checks them, so a null
            // or empty Version goes to the serializer unchanged.
            object[] results = this.Invoke("ModuleUpdate", new object[] {
                        SessionID,
                        ModuleID,
                        Version});
            // A single T_Update comes back at index 0. A null element leaves Update null, which
            // callers must allow for.
            Update = ((T_Update)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginModuleUpdate(int SessionID, int ModuleID, string Version, System.AsyncCallback callback, object asyncState) {
            // The argument order SessionID, ModuleID, Version must match the blocking call.
            return this.BeginInvoke("ModuleUpdate", new object[] {
                        SessionID,
                        ModuleID,
                        Version}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndModuleUpdate(System.IAsyncResult asyncResult, out T_Update Update) {
            // Any failure of the ModuleUpdate request is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Update is read from index 0, as in the blocking form.
            Update = ((T_Update)(results[0]));
        }
        
        /// <remarks/>
        public void ModuleUpdateAsync(int SessionID, int ModuleID, string Version) {
            // Forwards with a null userState.
            this.ModuleUpdateAsync(SessionID, ModuleID, Version, null);
        }
        
        /// <remarks/>
        public void ModuleUpdateAsync(int SessionID, int ModuleID, string Version, object userState) {
            // Caches the ModuleUpdate completion delegate on first use.
            if ((this.ModuleUpdateOperationCompleted == null)) {
                this.ModuleUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnModuleUpdateOperationCompleted);
            }
            // Same three arguments in the same order as the blocking form.
            this.InvokeAsync("ModuleUpdate", new object[] {
                        SessionID,
                        ModuleID,
                        Version}, this.ModuleUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// The ModuleUpdate outcome is discarded when nobody subscribed.
        /// </summary>
        private void OnModuleUpdateOperationCompleted(object arg) {
            if ((this.ModuleUpdateCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ModuleUpdateCompletedEvent(this, new ModuleUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void ScanModuleUpdate(int SessionID, int ModuleID, string Version, out T_Update Update) {
            // Same signature as ModuleUpdate, sent under the ScanModuleUpdate operation name.
            object[] results = this.Invoke("ScanModuleUpdate", new object[] {
                        SessionID,
                        ModuleID,
                        Version});
            // As in ModuleUpdate, a null result element gives a null Update.
            Update = ((T_Update)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginScanModuleUpdate(int SessionID, int ModuleID, string Version, System.AsyncCallback callback, object asyncState) {
            // The arguments are kept in the blocking call's order.
            return this.BeginInvoke("ScanModuleUpdate", new object[] {
                        SessionID,
                        ModuleID,
                        Version}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndScanModuleUpdate(System.IAsyncResult asyncResult, out T_Update Update) {
            // Rethrows any fault of the ScanModuleUpdate request.
            object[] results = this.EndInvoke(asyncResult);
            // Update is read from index 0.
            Update = ((T_Update)(results[0]));
        }
        
        /// <remarks/>
        public void ScanModuleUpdateAsync(int SessionID, int ModuleID, string Version) {
            // Forwards with a null userState.
            this.ScanModuleUpdateAsync(SessionID, ModuleID, Version, null);
        }
        
        /// <remarks/>
        public void ScanModuleUpdateAsync(int SessionID, int ModuleID, string Version, object userState) {
            // Caches the ScanModuleUpdate completion delegate on first use.
            if ((this.ScanModuleUpdateOperationCompleted == null)) {
                this.ScanModuleUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnScanModuleUpdateOperationCompleted);
            }
            // The operation name must be "ScanModuleUpdate", not "ModuleUpdate".
            this.InvokeAsync("ScanModuleUpdate", new object[] {
                        SessionID,
                        ModuleID,
                        Version}, this.ScanModuleUpdateOperationCompleted, userState);
        }
        
        /// <summary>
        /// The outcome is dropped without a subscriber.
        /// </summary>
        private void OnScanModuleUpdateOperationCompleted(object arg) {
            if ((this.ScanModuleUpdateCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ScanModuleUpdateCompletedEvent(this, new ScanModuleUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int NetworkJobCount(int SessionID) {
            // Unlike the module counts, this count is the method's return value; the return
            // attribute names that part Count in the response message.
            object[] results = this.Invoke("NetworkJobCount", new object[] {
                        SessionID});
            // The return value is always at index 0 and is unboxed to int, throwing if the element
            // is null or of another type.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginNetworkJobCount(int SessionID, System.AsyncCallback callback, object asyncState) {
            // Begin form; only SessionID is sent.
            return this.BeginInvoke("NetworkJobCount", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndNetworkJobCount(System.IAsyncResult asyncResult) {
            // EndInvoke rethrows any failure of the NetworkJobCount request.
            object[] results = this.EndInvoke(asyncResult);
            // The count is at index 0, as in the blocking form.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void NetworkJobCountAsync(int SessionID) {
            // Forwards with a null userState.
            this.NetworkJobCountAsync(SessionID, null);
        }
        
        /// <remarks/>
        public void NetworkJobCountAsync(int SessionID, object userState) {
            // Caches the NetworkJobCount completion delegate on first use.
            if ((this.NetworkJobCountOperationCompleted == null)) {
                this.NetworkJobCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNetworkJobCountOperationCompleted);
            }
            this.InvokeAsync("NetworkJobCount", new object[] {
                        SessionID}, this.NetworkJobCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without subscribers the NetworkJobCount outcome is dropped.
        /// </summary>
        private void OnNetworkJobCountOperationCompleted(object arg) {
            if ((this.NetworkJobCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NetworkJobCountCompletedEvent(this, new NetworkJobCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("NetworkJob")]
        public T_NetworkJob[] NetworkJobList(int SessionID, out int Count) {
            // This operation has both a return value and an out parameter, which fixes the layout
            // of the result array.
            object[] results = this.Invoke("NetworkJobList", new object[] {
                        SessionID});
            // The return value sits at index 0 and out parameters follow in declaration order, so
            // Count is at index 1. Reading Count from index 0 would try to unbox the job array and
            // throw InvalidCastException.
            Count = ((int)(results[1]));
            // The job array is the return value at index 0; a null element returns null.
            return ((T_NetworkJob[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginNetworkJobList(int SessionID, System.AsyncCallback callback, object asyncState) {
            // Begin form; only SessionID is sent.
            return this.BeginInvoke("NetworkJobList", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public T_NetworkJob[] EndNetworkJobList(System.IAsyncResult asyncResult, out int Count) {
            // Rethrows any fault of the NetworkJobList request.
            object[] results = this.EndInvoke(asyncResult);
            // Same index layout as the blocking form: Count at 1, jobs at 0.
            Count = ((int)(results[1]));
            return ((T_NetworkJob[])(results[0]));
        }
        
        /// <remarks/>
        public void NetworkJobListAsync(int SessionID) {
            // Forwards with a null userState.
            this.NetworkJobListAsync(SessionID, null);
        }
        
        /// <remarks/>
        public void NetworkJobListAsync(int SessionID, object userState) {
            // Caches the NetworkJobList completion delegate on first use.
            if ((this.NetworkJobListOperationCompleted == null)) {
                this.NetworkJobListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNetworkJobListOperationCompleted);
            }
            this.InvokeAsync("NetworkJobList", new object[] {
                        SessionID}, this.NetworkJobListOperationCompleted, userState);
        }
        
        /// <summary>
        /// The outcome is discarded when nobody handles the NetworkJobList event.
        /// </summary>
        private void OnNetworkJobListOperationCompleted(object arg) {
            if ((this.NetworkJobListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NetworkJobListCompletedEvent(this, new NetworkJobListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("InvalidTaskList")]
        public int[] NetworkJobSubmit(int SessionID, bool JobComplete, T_NetworkData[] Network, out int[] MalformedTaskList, out string Msg) {
            // JobComplete and the Network array are sent exactly as given; a null Network array
            // goes to the serializer without a client check.
            object[] results = this.Invoke("NetworkJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        Network});
            // Three values come back: the InvalidTaskList return at 0, MalformedTaskList at 1 and
            // Msg at 2. Each out parameter is read by its own index.
            MalformedTaskList = ((int[])(results[1]));
            // Msg is cast to string, so a null element gives a null Msg rather than an exception.
            Msg = ((string)(results[2]));
            // The invalid task ids are the return value at index 0; either array may be null if
            // the response element is.
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginNetworkJobSubmit(int SessionID, bool JobComplete, T_NetworkData[] Network, System.AsyncCallback callback, object asyncState) {
            // Arguments in the blocking call's order: SessionID, JobComplete, Network.
            return this.BeginInvoke("NetworkJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        Network}, callback, asyncState);
        }
        
        /// <remarks/>
        public int[] EndNetworkJobSubmit(System.IAsyncResult asyncResult, out int[] MalformedTaskList, out string Msg) {
            // Any failure of the NetworkJobSubmit request is rethrown here.
            object[] results = this.EndInvoke(asyncResult);
            // Same three-slot layout as the blocking form: return at 0, then MalformedTaskList and
            // Msg.
            MalformedTaskList = ((int[])(results[1]));
            Msg = ((string)(results[2]));
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void NetworkJobSubmitAsync(int SessionID, bool JobComplete, T_NetworkData[] Network) {
            // Forwards with a null userState.
            this.NetworkJobSubmitAsync(SessionID, JobComplete, Network, null);
        }
        
        /// <remarks/>
        public void NetworkJobSubmitAsync(int SessionID, bool JobComplete, T_NetworkData[] Network, object userState) {
            // Caches the NetworkJobSubmit completion delegate on first use.
            if ((this.NetworkJobSubmitOperationCompleted == null)) {
                this.NetworkJobSubmitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnNetworkJobSubmitOperationCompleted);
            }
            // The three arguments keep the blocking call's order.
            this.InvokeAsync("NetworkJobSubmit", new object[] {
                        SessionID,
                        JobComplete,
                        Network}, this.NetworkJobSubmitOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber, the submit outcome, including the invalid and malformed task
        /// lists, is lost.
        /// </summary>
        private void OnNetworkJobSubmitOperationCompleted(object arg) {
            if ((this.NetworkJobSubmitCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.NetworkJobSubmitCompletedEvent(this, new NetworkJobSubmitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Count")]
        public int RemediationActionCount(int SessionID) {
            // As with NetworkJobCount, the count is the return value, named Count in the response.
            object[] results = this.Invoke("RemediationActionCount", new object[] {
                        SessionID});
            // Unboxed from index 0; a null or non-int element throws.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemediationActionCount(int SessionID, System.AsyncCallback callback, object asyncState) {
            // Begin form; only SessionID is sent.
            return this.BeginInvoke("RemediationActionCount", new object[] {
                        SessionID}, callback, asyncState);
        }
        
        /// <remarks/>
        public int EndRemediationActionCount(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the RemediationActionCount request.
            object[] results = this.EndInvoke(asyncResult);
            // The count is read from index 0.
            return ((int)(results[0]));
        }
        
        /// <remarks/>
        public void RemediationActionCountAsync(int SessionID) {
            // Forwards with a null userState.
            this.RemediationActionCountAsync(SessionID, null);
        }
        
        /// <remarks/>
        public void RemediationActionCountAsync(int SessionID, object userState) {
            // Caches the RemediationActionCount completion delegate on first use.
            if ((this.RemediationActionCountOperationCompleted == null)) {
                this.RemediationActionCountOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemediationActionCountOperationCompleted);
            }
            this.InvokeAsync("RemediationActionCount", new object[] {
                        SessionID}, this.RemediationActionCountOperationCompleted, userState);
        }
        
        /// <summary>
        /// The outcome is dropped when no handler is attached.
        /// </summary>
        private void OnRemediationActionCountOperationCompleted(object arg) {
            if ((this.RemediationActionCountCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemediationActionCountCompletedEvent(this, new RemediationActionCountCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Job")]
        public T_Action[] RemediationActionList(int SessionID, int Limit, out int Count) {
            // Only a Limit is sent here, with no Offset, unlike the module lists. Limit is passed
            // through unchecked.
            object[] results = this.Invoke("RemediationActionList", new object[] {
                        SessionID,
                        Limit});
            // As in NetworkJobList, the out Count follows the return value, so it is at index 1.
            Count = ((int)(results[1]));
            // The actions are the return value at index 0, named Job in the response; a null
            // element returns null.
            return ((T_Action[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemediationActionList(int SessionID, int Limit, System.AsyncCallback callback, object asyncState) {
            // The order SessionID, Limit matches the blocking call.
            return this.BeginInvoke("RemediationActionList", new object[] {
                        SessionID,
                        Limit}, callback, asyncState);
        }
        
        /// <remarks/>
        public T_Action[] EndRemediationActionList(System.IAsyncResult asyncResult, out int Count) {
            // Rethrows any fault of the RemediationActionList request.
            object[] results = this.EndInvoke(asyncResult);
            // Same layout as the blocking form: Count at 1, actions at 0.
            Count = ((int)(results[1]));
            return ((T_Action[])(results[0]));
        }
        
        /// <remarks/>
        public void RemediationActionListAsync(int SessionID, int Limit) {
            // Forwards with a null userState.
            this.RemediationActionListAsync(SessionID, Limit, null);
        }
        
        /// <remarks/>
        public void RemediationActionListAsync(int SessionID, int Limit, object userState) {
            // Caches the RemediationActionList completion delegate on first use.
            if ((this.RemediationActionListOperationCompleted == null)) {
                this.RemediationActionListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemediationActionListOperationCompleted);
            }
            this.InvokeAsync("RemediationActionList", new object[] {
                        SessionID,
                        Limit}, this.RemediationActionListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without subscribers the RemediationActionList outcome is discarded.
        /// </summary>
        private void OnRemediationActionListOperationCompleted(object arg) {
            if ((this.RemediationActionListCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemediationActionListCompletedEvent(this, new RemediationActionListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [return: System.Xml.Serialization.SoapElementAttribute("Msg")]
        public string RemediationActionReport(int SessionID, T_ActionReport[] Job) {
            // Job is the array of reports and is sent as given. The only reply is a string, named
            // Msg in the response.
            object[] results = this.Invoke("RemediationActionReport", new object[] {
                        SessionID,
                        Job});
            // The string cast accepts null, so a missing Msg returns null.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRemediationActionReport(int SessionID, T_ActionReport[] Job, System.AsyncCallback callback, object asyncState) {
            // The order SessionID, Job matches the blocking call.
            return this.BeginInvoke("RemediationActionReport", new object[] {
                        SessionID,
                        Job}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndRemediationActionReport(System.IAsyncResult asyncResult) {
            // Rethrows any failure of the RemediationActionReport request.
            object[] results = this.EndInvoke(asyncResult);
            // The reply string is read from index 0.
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void RemediationActionReportAsync(int SessionID, T_ActionReport[] Job) {
            // Forwards with a null userState.
            this.RemediationActionReportAsync(SessionID, Job, null);
        }
        
        /// <remarks/>
        public void RemediationActionReportAsync(int SessionID, T_ActionReport[] Job, object userState) {
            // Caches the RemediationActionReport completion delegate on first use.
            if ((this.RemediationActionReportOperationCompleted == null)) {
                this.RemediationActionReportOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemediationActionReportOperationCompleted);
            }
            this.InvokeAsync("RemediationActionReport", new object[] {
                        SessionID,
                        Job}, this.RemediationActionReportOperationCompleted, userState);
        }
        
        /// <summary>
        /// The server's reply is dropped when no handler is subscribed.
        /// </summary>
        private void OnRemediationActionReportOperationCompleted(object arg) {
            if ((this.RemediationActionReportCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemediationActionReportCompletedEvent(this, new RemediationActionReportCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        public void SessionHello(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID, out int SessionID) {
            // Unlike every other operation here, this call takes no SessionID; it sends version,
            // OS and appliance details and yields the SessionID the others take as their first
            // argument.
            object[] results = this.Invoke("SessionHello", new object[] {
                        Version,
                        ApplianceVersion,
                        Agent_OSID,
                        Agent_OS,
                        ApplianceID});
            // The new SessionID is the only result, at index 0; a null element throws on unboxing
            // instead of yielding a default.
            SessionID = ((int)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSessionHello(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID, System.AsyncCallback callback, object asyncState) {
            // Five arguments in the blocking call's order; no SessionID is sent.
            return this.BeginInvoke("SessionHello", new object[] {
                        Version,
                        ApplianceVersion,
                        Agent_OSID,
                        Agent_OS,
                        ApplianceID}, callback, asyncState);
        }
        
        /// <remarks/>
        public void EndSessionHello(System.IAsyncResult asyncResult, out int SessionID) {
            // Rethrows any fault of the SessionHello request, so no SessionID is produced on
            // failure.
            object[] results = this.EndInvoke(asyncResult);
            // SessionID is read from index 0, as in the blocking form.
            SessionID = ((int)(results[0]));
        }
        
        /// <remarks/>
        public void SessionHelloAsync(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID) {
            // Forwards with a null userState.
            this.SessionHelloAsync(Version, ApplianceVersion, Agent_OSID, Agent_OS, ApplianceID, null);
        }
        
        /// <remarks/>
        public void SessionHelloAsync(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID, object userState) {
            // Caches the SessionHello completion delegate on first use.
            if ((this.SessionHelloOperationCompleted == null)) {
                this.SessionHelloOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSessionHelloOperationCompleted);
            }
            // The five arguments keep the blocking call's order.
            this.InvokeAsync("SessionHello", new object[] {
                        Version,
                        ApplianceVersion,
                        Agent_OSID,
                        Agent_OS,
                        ApplianceID}, this.SessionHelloOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber the new SessionID is lost, since this path has no other way to
        /// return it.
        /// </summary>
        private void OnSessionHelloOperationCompleted(object arg) {
            if ((this.SessionHelloCompletedEvent != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The SessionID is read from the result array by SessionHelloCompletedEventArgs.
                this.SessionHelloCompletedEvent(this, new SessionHelloCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://www.branovik.com/mickey", ResponseNamespace="http://www.branovik.com/mickey")]
        [System.Web.Services.WebMethodAttribute(MessageName="SessionHello1")]
        public void SessionHello(string Version, string ApplianceVersion, string Agent_OSID, string Agent_OS, int ApplianceID, string TimeZoneID, out int SessionID) {
            // Invoke looks up the message description by this name, so it must equal the
            // MessageName SessionHello1 on this overload. Using "SessionHello" would select the
            // five-parameter description, which does not fit these six arguments, and TimeZoneID
            // travels last.
            object[] results = this.Invoke("SessionHello1", new object[] {
                        Version,
                        ApplianceVersion,
                        Agent_OSID,
                        Agent_OS,
                        ApplianceID,
                        TimeZoneID});
            // Same single result as the five-argument SessionHello: the SessionID at index 0.
            SessionID = ((int)(results[0]));
        }
    }
}

#pragma warning restore 1591
