#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace VimApi {
   public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
      /// <summary>
      /// Convenience overload: passes a null userState, so any handler of QueryPerfCounterCompleted
      /// gets null as its UserState for calls started this way.
      /// </summary>
      public void QueryPerfCounterAsync(VimApi.ManagedObjectReference _this, int[] counterId) {
         QueryPerfCounterAsync(_this, counterId, null);
      }

      /// <summary>
      /// Event-based start: returns at once, and the outcome, including any fault, is reported only
      /// through QueryPerfCounterCompleted, never thrown to this caller.
      /// </summary>
      public void QueryPerfCounterAsync(VimApi.ManagedObjectReference _this, int[] counterId, object userState) {
         // The callback delegate is created on the first async call and kept in the field, so
         // later calls reuse one instance instead of allocating a new delegate each time.
         if ((this.QueryPerfCounterOperationCompleted == null)) {
            this.QueryPerfCounterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPerfCounterOperationCompleted);
         }
         // The string must equal the name of the attributed synchronous method, because the SOAP
         // client looks up the serialization metadata by that name; the array holds the reference
         // object first and the counter ids second.
         this.InvokeAsync("QueryPerfCounter", new object[] {
                     _this,
                     counterId}, this.QueryPerfCounterOperationCompleted, userState);
      }

      /// <summary>
      /// Runs when the asynchronous request finishes; the base class hands it an
      /// InvokeCompletedEventArgs boxed as object, which is why the parameter is cast below.
      /// </summary>
      private void OnQueryPerfCounterOperationCompleted(object arg) {
         // With no subscriber the result and any error are simply dropped, so a caller that never
         // attaches a handler cannot learn whether the request failed.
         if ((this.QueryPerfCounterCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            // Results, Error, Cancelled and UserState are copied into the operation-specific event
            // arguments, so the handler can tell a fault or cancellation apart from a normal reply
            // and match the reply to the userState it passed in.
            this.QueryPerfCounterCompleted(this, new QueryPerfCounterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Document-literal wrapped style: the parameters are written inside an element named after
      /// the operation in urn:vim25, the SOAPAction value is empty, and the response value is read
      /// from an element named returnval.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
      public PerfCounterInfo[] QueryPerfCounterByLevel(VimApi.ManagedObjectReference _this, int level) {
         // Blocks the calling thread until the response arrives; a SOAP fault from the server
         // surfaces here as an exception rather than as a returned value.
         object[] results = this.Invoke("QueryPerfCounterByLevel", new object[] {
                     _this,
                     level});
         // The return value is the first entry of the results array; a null entry casts to a null
         // array, while an entry of another type would throw InvalidCastException.
         return ((PerfCounterInfo[])(results[0]));
      }

      /// <summary>
      /// Starts the same request without blocking; the returned IAsyncResult must later be passed
      /// to EndQueryPerfCounterByLevel to obtain the counters.
      /// </summary>
      public System.IAsyncResult BeginQueryPerfCounterByLevel(VimApi.ManagedObjectReference _this, int level, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("QueryPerfCounterByLevel", new object[] {
                     _this,
                     level}, callback, asyncState);
      }

      /// <summary>
      /// Blocks until the request begun by BeginQueryPerfCounterByLevel completes; any fault raised
      /// during the call is thrown from here, so End must be called even if the result is not
      /// needed.
      /// </summary>
      public PerfCounterInfo[] EndQueryPerfCounterByLevel(System.IAsyncResult asyncResult) {
         object[] results = this.EndInvoke(asyncResult);
         return ((PerfCounterInfo[])(results[0]));
      }

      public void QueryPerfCounterByLevelAsync(VimApi.ManagedObjectReference _this, int level) {
         QueryPerfCounterByLevelAsync(_this, level, null);
      }

      /// <summary>
      /// Same lazy-delegate pattern as the other async starters, but with its own field and
      /// handler, so completions of this operation raise only QueryPerfCounterByLevelCompleted.
      /// </summary>
      public void QueryPerfCounterByLevelAsync(VimApi.ManagedObjectReference _this, int level, object userState) {
         if ((this.QueryPerfCounterByLevelOperationCompleted == null)) {
            this.QueryPerfCounterByLevelOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPerfCounterByLevelOperationCompleted);
         }
         // The integer level is sent as the second wrapped parameter; the array order follows
         // QueryPerfCounterByLevel's signature.
         this.InvokeAsync("QueryPerfCounterByLevel", new object[] {
                     _this,
                     level}, this.QueryPerfCounterByLevelOperationCompleted, userState);
      }

      /// <summary>
      /// Completion handler for the level query; it has the same drop-if-unsubscribed behavior and
      /// copies the raw results for the typed event arguments.
      /// </summary>
      private void OnQueryPerfCounterByLevelOperationCompleted(object arg) {
         if ((this.QueryPerfCounterByLevelCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.QueryPerfCounterByLevelCompleted(this, new QueryPerfCounterByLevelCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Same wrapped literal binding; the XmlElement attribute on querySpec below changes how the
      /// array itself is written.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
      public PerfEntityMetricBase[] QueryPerf(VimApi.ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("querySpec")] PerfQuerySpec[] querySpec) {
         // One request carries all specs; the server's answer comes back as a single array of
         // metric results rather than one call per spec.
         object[] results = this.Invoke("QueryPerf", new object[] {
                     _this,
                     querySpec});
         // Cast to the base metric type; each element may be an instance of a derived metric class
         // that the serializer picks from the response.
         return ((PerfEntityMetricBase[])(results[0]));
      }

      /// <summary>
      /// Non-blocking variant of QueryPerf; the spec array is captured in the argument array now
      /// and serialized when the request is sent.
      /// </summary>
      public System.IAsyncResult BeginQueryPerf(VimApi.ManagedObjectReference _this, PerfQuerySpec[] querySpec, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("QueryPerf", new object[] {
                     _this,
                     querySpec}, callback, asyncState);
      }

      /// <summary>
      /// Returns the metric array for the request started by BeginQueryPerf and rethrows any fault
      /// that occurred while it ran.
      /// </summary>
      public PerfEntityMetricBase[] EndQueryPerf(System.IAsyncResult asyncResult) {
         object[] results = this.EndInvoke(asyncResult);
         return ((PerfEntityMetricBase[])(results[0]));
      }

      public void QueryPerfAsync(VimApi.ManagedObjectReference _this, PerfQuerySpec[] querySpec) {
         QueryPerfAsync(_this, querySpec, null);
      }

      /// <summary>
      /// Starts QueryPerf through the event-based pattern; its reply and any error arrive on
      /// QueryPerfCompleted.
      /// </summary>
      public void QueryPerfAsync(VimApi.ManagedObjectReference _this, PerfQuerySpec[] querySpec, object userState) {
         if ((this.QueryPerfOperationCompleted == null)) {
            this.QueryPerfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPerfOperationCompleted);
         }
         this.InvokeAsync("QueryPerf", new object[] {
                     _this,
                     querySpec}, this.QueryPerfOperationCompleted, userState);
      }

      /// <summary>
      /// Wraps the results of a finished QueryPerf call for QueryPerfCompleted subscribers; without
      /// a subscriber nothing is reported.
      /// </summary>
      private void OnQueryPerfOperationCompleted(object arg) {
         if ((this.QueryPerfCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.QueryPerfCompleted(this, new QueryPerfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Unlike QueryPerf, this takes a single spec with no XmlElement override, so it is written
      /// as one element named after the parameter, querySpec.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
      public PerfCompositeMetric QueryPerfComposite(VimApi.ManagedObjectReference _this, PerfQuerySpec querySpec) {
         // Sends the reference object and the single spec in the order declared by
         // QueryPerfComposite.
         object[] results = this.Invoke("QueryPerfComposite", new object[] {
                     _this,
                     querySpec});
         // The server answers with one composite result, not an array, so the first entry is cast
         // to PerfCompositeMetric.
         return ((PerfCompositeMetric)(results[0]));
      }

      public System.IAsyncResult BeginQueryPerfComposite(VimApi.ManagedObjectReference _this, PerfQuerySpec querySpec, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("QueryPerfComposite", new object[] {
                     _this,
                     querySpec}, callback, asyncState);
      }

      /// <summary>
      /// Completes a BeginQueryPerfComposite call; faults raised during the call are thrown here.
      /// </summary>
      public PerfCompositeMetric EndQueryPerfComposite(System.IAsyncResult asyncResult) {
         object[] results = this.EndInvoke(asyncResult);
         return ((PerfCompositeMetric)(results[0]));
      }

      public void QueryPerfCompositeAsync(VimApi.ManagedObjectReference _this, PerfQuerySpec querySpec) {
         QueryPerfCompositeAsync(_this, querySpec, null);
      }

      /// <summary>
      /// Event-based start for the composite query; completion goes to QueryPerfCompositeCompleted.
      /// </summary>
      public void QueryPerfCompositeAsync(VimApi.ManagedObjectReference _this, PerfQuerySpec querySpec, object userState) {
         if ((this.QueryPerfCompositeOperationCompleted == null)) {
            this.QueryPerfCompositeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryPerfCompositeOperationCompleted);
         }
         this.InvokeAsync("QueryPerfComposite", new object[] {
                     _this,
                     querySpec}, this.QueryPerfCompositeOperationCompleted, userState);
      }

      /// <summary>
      /// Forwards the single composite result inside the typed event arguments when a handler is
      /// attached.
      /// </summary>
      private void OnQueryPerfCompositeOperationCompleted(object arg) {
         if ((this.QueryPerfCompositeCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.QueryPerfCompositeCompleted(this, new QueryPerfCompositeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// A void operation: there is no returnval mapping, and success is shown only by Invoke
      /// returning without an exception.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      public void CreatePerfInterval(VimApi.ManagedObjectReference _this, PerfInterval intervalId) {
         // Any result array from Invoke is ignored because the operation returns nothing to the
         // caller.
         this.Invoke("CreatePerfInterval", new object[] {
                     _this,
                     intervalId});
      }

      public System.IAsyncResult BeginCreatePerfInterval(VimApi.ManagedObjectReference _this, PerfInterval intervalId, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("CreatePerfInterval", new object[] {
                     _this,
                     intervalId}, callback, asyncState);
      }

      /// <summary>
      /// Returns nothing but still has to be called with the matching IAsyncResult, since it is the
      /// only place a fault from BeginCreatePerfInterval is thrown.
      /// </summary>
      public void EndCreatePerfInterval(System.IAsyncResult asyncResult) {
         this.EndInvoke(asyncResult);
      }

      public void CreatePerfIntervalAsync(VimApi.ManagedObjectReference _this, PerfInterval intervalId) {
         CreatePerfIntervalAsync(_this, intervalId, null);
      }

      /// <summary>
      /// Event-based start for interval creation; the PerfInterval object is serialized as the
      /// second wrapped parameter.
      /// </summary>
      public void CreatePerfIntervalAsync(VimApi.ManagedObjectReference _this, PerfInterval intervalId, object userState) {
         if ((this.CreatePerfIntervalOperationCompleted == null)) {
            this.CreatePerfIntervalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreatePerfIntervalOperationCompleted);
         }
         this.InvokeAsync("CreatePerfInterval", new object[] {
                     _this,
                     intervalId}, this.CreatePerfIntervalOperationCompleted, userState);
      }

      /// <summary>
      /// For void operations the plain AsyncCompletedEventArgs is used, since there is no result to
      /// carry; only error, cancellation and user state are passed on.
      /// </summary>
      private void OnCreatePerfIntervalOperationCompleted(object arg) {
         if ((this.CreatePerfIntervalCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreatePerfIntervalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Removal identifies the interval by its integer sample period, while creation and update
      /// take a whole PerfInterval object.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      public void RemovePerfInterval(VimApi.ManagedObjectReference _this, int samplePeriod) {
         // The sample period is sent as the second parameter; the call returns nothing and reports
         // failure only by throwing.
         this.Invoke("RemovePerfInterval", new object[] {
                     _this,
                     samplePeriod});
      }

      public System.IAsyncResult BeginRemovePerfInterval(VimApi.ManagedObjectReference _this, int samplePeriod, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("RemovePerfInterval", new object[] {
                     _this,
                     samplePeriod}, callback, asyncState);
      }

      /// <summary>
      /// Ends a BeginRemovePerfInterval call; a fault from the removal surfaces here.
      /// </summary>
      public void EndRemovePerfInterval(System.IAsyncResult asyncResult) {
         this.EndInvoke(asyncResult);
      }

      public void RemovePerfIntervalAsync(VimApi.ManagedObjectReference _this, int samplePeriod) {
         RemovePerfIntervalAsync(_this, samplePeriod, null);
      }

      /// <summary>
      /// Event-based start for removal; the result is reported on RemovePerfIntervalCompleted
      /// through a handler created once and reused.
      /// </summary>
      public void RemovePerfIntervalAsync(VimApi.ManagedObjectReference _this, int samplePeriod, object userState) {
         if ((this.RemovePerfIntervalOperationCompleted == null)) {
            this.RemovePerfIntervalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemovePerfIntervalOperationCompleted);
         }
         this.InvokeAsync("RemovePerfInterval", new object[] {
                     _this,
                     samplePeriod}, this.RemovePerfIntervalOperationCompleted, userState);
      }

      /// <summary>
      /// Reports the outcome of a removal; with no handler attached, an error from the server is
      /// discarded.
      /// </summary>
      private void OnRemovePerfIntervalOperationCompleted(object arg) {
         if ((this.RemovePerfIntervalCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.RemovePerfIntervalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Sends a full PerfInterval; the operation returns nothing, so a thrown exception is the
      /// only failure signal.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      public void UpdatePerfInterval(VimApi.ManagedObjectReference _this, PerfInterval interval) {
         this.Invoke("UpdatePerfInterval", new object[] {
                     _this,
                     interval});
      }

      public System.IAsyncResult BeginUpdatePerfInterval(VimApi.ManagedObjectReference _this, PerfInterval interval, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("UpdatePerfInterval", new object[] {
                     _this,
                     interval}, callback, asyncState);
      }

      /// <summary>
      /// Completes a BeginUpdatePerfInterval call and rethrows any fault from the update.
      /// </summary>
      public void EndUpdatePerfInterval(System.IAsyncResult asyncResult) {
         this.EndInvoke(asyncResult);
      }

      public void UpdatePerfIntervalAsync(VimApi.ManagedObjectReference _this, PerfInterval interval) {
         UpdatePerfIntervalAsync(_this, interval, null);
      }

      /// <summary>
      /// Event-based start for the update; completion is delivered on UpdatePerfIntervalCompleted.
      /// </summary>
      public void UpdatePerfIntervalAsync(VimApi.ManagedObjectReference _this, PerfInterval interval, object userState) {
         if ((this.UpdatePerfIntervalOperationCompleted == null)) {
            this.UpdatePerfIntervalOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePerfIntervalOperationCompleted);
         }
         this.InvokeAsync("UpdatePerfInterval", new object[] {
                     _this,
                     interval}, this.UpdatePerfIntervalOperationCompleted, userState);
      }

      /// <summary>
      /// Void completion handler for the update, using AsyncCompletedEventArgs because there are no
      /// results to pass.
      /// </summary>
      private void OnUpdatePerfIntervalOperationCompleted(object arg) {
         if ((this.UpdatePerfIntervalCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdatePerfIntervalCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Takes three parameters; the name string and the ResourceConfigSpec follow the reference
      /// object in this exact order.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      public void UpdateConfig(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec config) {
         // The argument array is {_this, name, config}; swapping name and config would send each
         // under the wrong element and the request would not match the operation's signature.
         this.Invoke("UpdateConfig", new object[] {
                     _this,
                     name,
                     config});
      }

      /// <summary>
      /// Non-blocking form of UpdateConfig, carrying the same three arguments in the same order
      /// before the callback and state.
      /// </summary>
      public System.IAsyncResult BeginUpdateConfig(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec config, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("UpdateConfig", new object[] {
                     _this,
                     name,
                     config}, callback, asyncState);
      }

      /// <summary>
      /// Finishes a BeginUpdateConfig call; any fault from the configuration change is thrown here.
      /// </summary>
      public void EndUpdateConfig(System.IAsyncResult asyncResult) {
         this.EndInvoke(asyncResult);
      }

      public void UpdateConfigAsync(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec config) {
         UpdateConfigAsync(_this, name, config, null);
      }

      /// <summary>
      /// Event-based start for UpdateConfig; the three arguments are placed in the same positional
      /// order as the synchronous call.
      /// </summary>
      public void UpdateConfigAsync(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec config, object userState) {
         if ((this.UpdateConfigOperationCompleted == null)) {
            this.UpdateConfigOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateConfigOperationCompleted);
         }
         this.InvokeAsync("UpdateConfig", new object[] {
                     _this,
                     name,
                     config}, this.UpdateConfigOperationCompleted, userState);
      }

      /// <summary>
      /// Reports the outcome of UpdateConfig with no result payload, only error, cancellation and
      /// user state.
      /// </summary>
      private void OnUpdateConfigOperationCompleted(object arg) {
         if ((this.UpdateConfigCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateConfigCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// The list array is written as repeated list elements with no wrapper; an empty array writes
      /// no list elements at all.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      public void MoveIntoResourcePool(VimApi.ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("list")] VimApi.ManagedObjectReference[] list) {
         // Sends every reference in one request; the operation returns nothing, so a fault is the
         // only failure signal.
         this.Invoke("MoveIntoResourcePool", new object[] {
                     _this,
                     list});
      }

      public System.IAsyncResult BeginMoveIntoResourcePool(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] list, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("MoveIntoResourcePool", new object[] {
                     _this,
                     list}, callback, asyncState);
      }

      /// <summary>
      /// Completes a BeginMoveIntoResourcePool call and rethrows any fault from the move.
      /// </summary>
      public void EndMoveIntoResourcePool(System.IAsyncResult asyncResult) {
         this.EndInvoke(asyncResult);
      }

      public void MoveIntoResourcePoolAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] list) {
         MoveIntoResourcePoolAsync(_this, list, null);
      }

      /// <summary>
      /// Event-based start for the move; the outcome is raised on MoveIntoResourcePoolCompleted.
      /// </summary>
      public void MoveIntoResourcePoolAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference[] list, object userState) {
         if ((this.MoveIntoResourcePoolOperationCompleted == null)) {
            this.MoveIntoResourcePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveIntoResourcePoolOperationCompleted);
         }
         this.InvokeAsync("MoveIntoResourcePool", new object[] {
                     _this,
                     list}, this.MoveIntoResourcePoolOperationCompleted, userState);
      }

      /// <summary>
      /// Void completion handler for the move; a failure reaches callers only through the Error
      /// property of the event arguments.
      /// </summary>
      private void OnMoveIntoResourcePoolOperationCompleted(object arg) {
         if ((this.MoveIntoResourcePoolCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.MoveIntoResourcePoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Each ResourceConfigSpec in the array becomes its own spec element, so three specs produce
      /// three sibling spec elements in one request.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      public void UpdateChildResourceConfiguration(VimApi.ManagedObjectReference _this, [System.Xml.Serialization.XmlElementAttribute("spec")] ResourceConfigSpec[] spec) {
         // All child configurations go out in a single call; nothing is returned on success.
         this.Invoke("UpdateChildResourceConfiguration", new object[] {
                     _this,
                     spec});
      }

      public System.IAsyncResult BeginUpdateChildResourceConfiguration(VimApi.ManagedObjectReference _this, ResourceConfigSpec[] spec, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("UpdateChildResourceConfiguration", new object[] {
                     _this,
                     spec}, callback, asyncState);
      }

      /// <summary>
      /// Finishes a BeginUpdateChildResourceConfiguration call; faults surface here.
      /// </summary>
      public void EndUpdateChildResourceConfiguration(System.IAsyncResult asyncResult) {
         this.EndInvoke(asyncResult);
      }

      public void UpdateChildResourceConfigurationAsync(VimApi.ManagedObjectReference _this, ResourceConfigSpec[] spec) {
         UpdateChildResourceConfigurationAsync(_this, spec, null);
      }

      /// <summary>
      /// Event-based start for the batch child update, reported on
      /// UpdateChildResourceConfigurationCompleted.
      /// </summary>
      public void UpdateChildResourceConfigurationAsync(VimApi.ManagedObjectReference _this, ResourceConfigSpec[] spec, object userState) {
         if ((this.UpdateChildResourceConfigurationOperationCompleted == null)) {
            this.UpdateChildResourceConfigurationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateChildResourceConfigurationOperationCompleted);
         }
         this.InvokeAsync("UpdateChildResourceConfiguration", new object[] {
                     _this,
                     spec}, this.UpdateChildResourceConfigurationOperationCompleted, userState);
      }

      /// <summary>
      /// Passes on error, cancellation and user state for the batch update; there are no results to
      /// forward.
      /// </summary>
      private void OnUpdateChildResourceConfigurationOperationCompleted(object arg) {
         if ((this.UpdateChildResourceConfigurationCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.UpdateChildResourceConfigurationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Returns the reference of the newly created object, read from the returnval element of the
      /// response.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
      public VimApi.ManagedObjectReference CreateResourcePool(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec spec) {
         // Arguments go in the order reference object, name, then spec, matching the method
         // signature.
         object[] results = this.Invoke("CreateResourcePool", new object[] {
                     _this,
                     name,
                     spec});
         // The first result is the new object's reference; a null entry yields a null reference
         // rather than an exception.
         return ((VimApi.ManagedObjectReference)(results[0]));
      }

      public System.IAsyncResult BeginCreateResourcePool(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec spec, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("CreateResourcePool", new object[] {
                     _this,
                     name,
                     spec}, callback, asyncState);
      }

      /// <summary>
      /// Returns the reference created by a BeginCreateResourcePool call and rethrows any fault
      /// from the creation.
      /// </summary>
      public VimApi.ManagedObjectReference EndCreateResourcePool(System.IAsyncResult asyncResult) {
         object[] results = this.EndInvoke(asyncResult);
         return ((VimApi.ManagedObjectReference)(results[0]));
      }

      public void CreateResourcePoolAsync(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec spec) {
         CreateResourcePoolAsync(_this, name, spec, null);
      }

      /// <summary>
      /// Event-based start for creation; the new reference is delivered through
      /// CreateResourcePoolCompleted.
      /// </summary>
      public void CreateResourcePoolAsync(VimApi.ManagedObjectReference _this, string name, ResourceConfigSpec spec, object userState) {
         if ((this.CreateResourcePoolOperationCompleted == null)) {
            this.CreateResourcePoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateResourcePoolOperationCompleted);
         }
         this.InvokeAsync("CreateResourcePool", new object[] {
                     _this,
                     name,
                     spec}, this.CreateResourcePoolOperationCompleted, userState);
      }

      /// <summary>
      /// Unlike the void operations, this handler passes invokeArgs.Results on, so subscribers can
      /// read the created reference.
      /// </summary>
      private void OnCreateResourcePoolOperationCompleted(object arg) {
         if ((this.CreateResourcePoolCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.CreateResourcePoolCompleted(this, new CreateResourcePoolCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Takes only the reference object, so the wrapped request carries a single parameter
      /// element.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      public void DestroyChildren(VimApi.ManagedObjectReference _this) {
         // The argument array still has to be an array, here with one element, because Invoke
         // always receives parameters as object[].
         this.Invoke("DestroyChildren", new object[] {
                     _this});
      }

      public System.IAsyncResult BeginDestroyChildren(VimApi.ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("DestroyChildren", new object[] {
                     _this}, callback, asyncState);
      }

      /// <summary>
      /// Completes a BeginDestroyChildren call; faults from the operation are thrown here.
      /// </summary>
      public void EndDestroyChildren(System.IAsyncResult asyncResult) {
         this.EndInvoke(asyncResult);
      }

      public void DestroyChildrenAsync(VimApi.ManagedObjectReference _this) {
         DestroyChildrenAsync(_this, null);
      }

      /// <summary>
      /// Event-based start with just the reference object and user state; completion goes to
      /// DestroyChildrenCompleted.
      /// </summary>
      public void DestroyChildrenAsync(VimApi.ManagedObjectReference _this, object userState) {
         if ((this.DestroyChildrenOperationCompleted == null)) {
            this.DestroyChildrenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDestroyChildrenOperationCompleted);
         }
         this.InvokeAsync("DestroyChildren", new object[] {
                     _this}, this.DestroyChildrenOperationCompleted, userState);
      }

      /// <summary>
      /// Void completion handler; with no subscriber, both success and failure of the call go
      /// unreported.
      /// </summary>
      private void OnDestroyChildrenOperationCompleted(object arg) {
         if ((this.DestroyChildrenCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.DestroyChildrenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Four parameters: the reference object, a datacenter reference, the uuid string and the
      /// vmSearch flag, written in this order inside the FindByUuid element.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
      public VimApi.ManagedObjectReference FindByUuid(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string uuid, bool vmSearch) {
         // The boolean is boxed into the argument array and written as an XML boolean value.
         object[] results = this.Invoke("FindByUuid", new object[] {
                     _this,
                     datacenter,
                     uuid,
                     vmSearch});
         // The found object's reference is the first result; a null entry comes back as a null
         // reference rather than throwing.
         return ((VimApi.ManagedObjectReference)(results[0]));
      }

      public System.IAsyncResult BeginFindByUuid(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string uuid, bool vmSearch, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("FindByUuid", new object[] {
                     _this,
                     datacenter,
                     uuid,
                     vmSearch}, callback, asyncState);
      }

      /// <summary>
      /// Returns the reference found by a BeginFindByUuid call and rethrows any fault raised by the
      /// search.
      /// </summary>
      public VimApi.ManagedObjectReference EndFindByUuid(System.IAsyncResult asyncResult) {
         object[] results = this.EndInvoke(asyncResult);
         return ((VimApi.ManagedObjectReference)(results[0]));
      }

      public void FindByUuidAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string uuid, bool vmSearch) {
         FindByUuidAsync(_this, datacenter, uuid, vmSearch, null);
      }

      /// <summary>
      /// Event-based start for the uuid lookup; the argument order matches FindByUuid so the
      /// serializer maps each value to its element.
      /// </summary>
      public void FindByUuidAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string uuid, bool vmSearch, object userState) {
         if ((this.FindByUuidOperationCompleted == null)) {
            this.FindByUuidOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindByUuidOperationCompleted);
         }
         this.InvokeAsync("FindByUuid", new object[] {
                     _this,
                     datacenter,
                     uuid,
                     vmSearch}, this.FindByUuidOperationCompleted, userState);
      }

      /// <summary>
      /// Forwards the lookup results in typed event arguments so the handler can read the found
      /// reference.
      /// </summary>
      private void OnFindByUuidOperationCompleted(object arg) {
         if ((this.FindByUuidCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.FindByUuidCompleted(this, new FindByUuidCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }

      /// <summary>
      /// Looks up by a path string within the given datacenter reference and returns the matching
      /// object's reference from returnval.
      /// </summary>
      [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
      [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
      public VimApi.ManagedObjectReference FindByDatastorePath(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string path) {
         // Arguments go in the order reference object, datacenter, path.
         object[] results = this.Invoke("FindByDatastorePath", new object[] {
                     _this,
                     datacenter,
                     path});
         // A null first result casts to a null reference, so callers must check the returned value
         // before using it.
         return ((VimApi.ManagedObjectReference)(results[0]));
      }

      public System.IAsyncResult BeginFindByDatastorePath(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string path, System.AsyncCallback callback, object asyncState) {
         return this.BeginInvoke("FindByDatastorePath", new object[] {
                     _this,
                     datacenter,
                     path}, callback, asyncState);
      }

      /// <summary>
      /// Completes a BeginFindByDatastorePath call; faults from the lookup are thrown here.
      /// </summary>
      public VimApi.ManagedObjectReference EndFindByDatastorePath(System.IAsyncResult asyncResult) {
         object[] results = this.EndInvoke(asyncResult);
         return ((VimApi.ManagedObjectReference)(results[0]));
      }

      public void FindByDatastorePathAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string path) {
         FindByDatastorePathAsync(_this, datacenter, path, null);
      }

      /// <summary>
      /// Event-based start for the path lookup; the result arrives on FindByDatastorePathCompleted.
      /// </summary>
      public void FindByDatastorePathAsync(VimApi.ManagedObjectReference _this, VimApi.ManagedObjectReference datacenter, string path, object userState) {
         if ((this.FindByDatastorePathOperationCompleted == null)) {
            this.FindByDatastorePathOperationCompleted = new System.Threading.SendOrPostCallback(this.OnFindByDatastorePathOperationCompleted);
         }
         this.InvokeAsync("FindByDatastorePath", new object[] {
                     _this,
                     datacenter,
                     path}, this.FindByDatastorePathOperationCompleted, userState);
      }

      /// <summary>
      /// Passes the lookup results on in typed event arguments; without a subscriber the found
      /// reference is discarded.
      /// </summary>
      private void OnFindByDatastorePathOperationCompleted(object arg) {
         if ((this.FindByDatastorePathCompleted != null)) {
            System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
            this.FindByDatastorePathCompleted(this, new FindByDatastorePathCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
         }
      }
   }
}
