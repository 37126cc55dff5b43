/*
 * Client-side SOAP stubs for a set of urn:vim25 operations that work on hosts, datastore files and
 * VMFS datastores, sent to whatever endpoint the client is configured for. Each operation has up
 * to three call styles, and each style sends the same wrapped, literal request. The first is a
 * blocking call through Invoke. The second is a Begin/End pair over BeginInvoke and EndInvoke. The
 * third is an event-based Async overload that lazily builds a SendOrPostCallback, starts
 * InvokeAsync, and lets a private handler turn the base-class completion arguments into the
 * matching Completed event. Every call sends the target managed object first, as the _this
 * element, and reads any return value from slot 0 of the object array the base class hands back.
 */
using System.Xml.Serialization;
using System;
using System.Web.Services.Protocols;
using System.ComponentModel;
using System.Web.Services;

namespace VimApi {
	public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
		/// <summary>
		/// An empty SOAPAction is sent. The body is one element named after the operation in the
		/// urn:vim25 namespace, with one literal child per parameter in declaration order.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void EnableHyperThreading(ManagedObjectReference _this) {
			// Invoke finds this method's serialization metadata by the name string, so the string
			// must stay identical to the C# method name. A SOAP fault from the server surfaces
			// here as an exception, and the empty result array is discarded.
			this.Invoke("EnableHyperThreading", new object[] {
						_this});
		}
		
		/// <summary>
		/// The request starts without blocking. The returned IAsyncResult is the only handle for
		/// collecting the outcome, and it must be passed to the matching End method.
		/// </summary>
		public System.IAsyncResult BeginEnableHyperThreading(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("EnableHyperThreading", new object[] {
						_this}, callback, asyncState);
		}
		
		/// <summary>
		/// EndInvoke waits for the call started by BeginEnableHyperThreading if it is still
		/// running, and it rethrows any transport error or SOAP fault from that call.
		/// </summary>
		public void EndEnableHyperThreading(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		/// <summary>
		/// Passing a null userState means completion arguments carry null state, so callers cannot
		/// tell overlapping calls apart from the event alone.
		/// </summary>
		public void EnableHyperThreadingAsync(ManagedObjectReference _this) {
			this.EnableHyperThreadingAsync(_this, null);
		}
		
		public void EnableHyperThreadingAsync(ManagedObjectReference _this, object userState) {
			// The delegate is created on first use and then kept, so later calls reuse the same
			// callback instead of allocating a new one each time.
			if ((this.EnableHyperThreadingOperationCompleted == null)) {
				this.EnableHyperThreadingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnableHyperThreadingOperationCompleted);
			}
			// InvokeAsync returns at once. On completion the callback receives
			// InvokeCompletedEventArgs and is posted through the synchronization context captured
			// when the call began, for example a UI thread.
			this.InvokeAsync("EnableHyperThreading", new object[] {
						_this}, this.EnableHyperThreadingOperationCompleted, userState);
		}
		
		/// <summary>
		/// The base class calls this with the completion data of an EnableHyperThreadingAsync call,
		/// and the method forwards it to the public event.
		/// </summary>
		private void OnEnableHyperThreadingOperationCompleted(object arg) {
			// With no subscriber the outcome is dropped, and that includes any error, which is
			// then never observed or thrown.
			if ((this.EnableHyperThreadingCompleted != null)) {
				// The cast holds because this handler is only ever given to InvokeAsync, which
				// always passes InvokeCompletedEventArgs.
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The operation returns nothing, so only the error, the cancelled flag and the
				// caller's userState are forwarded; invokeArgs.Results is ignored.
				this.EnableHyperThreadingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void DisableHyperThreading(ManagedObjectReference _this) {
			// The request mirrors EnableHyperThreading: a single _this child, no return value, and
			// faults thrown to the caller.
			this.Invoke("DisableHyperThreading", new object[] {
						_this});
		}
		
		public System.IAsyncResult BeginDisableHyperThreading(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DisableHyperThreading", new object[] {
						_this}, callback, asyncState);
		}
		
		/// <summary>
		/// Call this exactly once with the IAsyncResult from BeginDisableHyperThreading; it
		/// rethrows whatever failure the call produced.
		/// </summary>
		public void EndDisableHyperThreading(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		public void DisableHyperThreadingAsync(ManagedObjectReference _this) {
			this.DisableHyperThreadingAsync(_this, null);
		}
		
		public void DisableHyperThreadingAsync(ManagedObjectReference _this, object userState) {
			// The callback field is separate from the enable operation's, so each operation raises
			// only its own Completed event.
			if ((this.DisableHyperThreadingOperationCompleted == null)) {
				this.DisableHyperThreadingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisableHyperThreadingOperationCompleted);
			}
			this.InvokeAsync("DisableHyperThreading", new object[] {
						_this}, this.DisableHyperThreadingOperationCompleted, userState);
		}
		
		private void OnDisableHyperThreadingOperationCompleted(object arg) {
			if ((this.DisableHyperThreadingCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Errors reach subscribers through AsyncCompletedEventArgs.Error instead of being
				// thrown on the posting thread.
				this.DisableHyperThreadingCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The response element named returnval is mapped to the method's return value. Without
		/// this attribute the serializer would look for a differently named element and yield no
		/// result.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public HostDatastoreBrowserSearchResults SearchDatastore(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			// The order of the array must match the parameter order, _this, datastorePath,
			// searchSpec, because Invoke pairs the values with parameters by position.
			object[] results = this.Invoke("SearchDatastore", new object[] {
						_this,
						datastorePath,
						searchSpec});
			// Slot 0 holds the deserialized returnval because this operation has no out or ref
			// parameters. A response of another type would fail here with an InvalidCastException.
			return ((HostDatastoreBrowserSearchResults)(results[0]));
		}
		
		public System.IAsyncResult BeginSearchDatastore(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SearchDatastore", new object[] {
						_this,
						datastorePath,
						searchSpec}, callback, asyncState);
		}
		
		/// <summary>
		/// EndInvoke returns the same result array shape as Invoke, so the value again sits at
		/// index 0 after any failure has been rethrown.
		/// </summary>
		public HostDatastoreBrowserSearchResults EndSearchDatastore(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((HostDatastoreBrowserSearchResults)(results[0]));
		}
		
		public void SearchDatastoreAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			this.SearchDatastoreAsync(_this, datastorePath, searchSpec, null);
		}
		
		public void SearchDatastoreAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, object userState) {
			if ((this.SearchDatastoreOperationCompleted == null)) {
				this.SearchDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchDatastoreOperationCompleted);
			}
			// The three arguments travel in the same order as in the blocking form. The result is
			// delivered only through SearchDatastoreCompleted, not returned.
			this.InvokeAsync("SearchDatastore", new object[] {
						_this,
						datastorePath,
						searchSpec}, this.SearchDatastoreOperationCompleted, userState);
		}
		
		private void OnSearchDatastoreOperationCompleted(object arg) {
			if ((this.SearchDatastoreCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// This uses a result-carrying event-args type instead of AsyncCompletedEventArgs,
				// because the handler must pass on invokeArgs.Results, where the search results
				// sit.
				this.SearchDatastoreCompleted(this, new SearchDatastoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference SearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			// The inputs are those of SearchDatastore, but a distinct operation name goes on the
			// wire, and the reply is parsed as a ManagedObjectReference rather than as search
			// results.
			object[] results = this.Invoke("SearchDatastore_Task", new object[] {
						_this,
						datastorePath,
						searchSpec});
			// The cast expects a ManagedObjectReference at returnval; callers get a reference to a
			// server-side object, not the search data itself.
			return ((ManagedObjectReference)(results[0]));
		}
		
		public System.IAsyncResult BeginSearchDatastore_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SearchDatastore_Task", new object[] {
						_this,
						datastorePath,
						searchSpec}, callback, asyncState);
		}
		
		public ManagedObjectReference EndSearchDatastore_Task(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// After EndInvoke rethrows any failure, slot 0 is cast exactly as in the blocking
			// SearchDatastore_Task.
			return ((ManagedObjectReference)(results[0]));
		}
		
		public void SearchDatastore_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			this.SearchDatastore_TaskAsync(_this, datastorePath, searchSpec, null);
		}
		
		public void SearchDatastore_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, object userState) {
			if ((this.SearchDatastore_TaskOperationCompleted == null)) {
				// This callback field belongs only to SearchDatastore_Task, so its completions
				// never fire the SearchDatastoreCompleted event.
				this.SearchDatastore_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchDatastore_TaskOperationCompleted);
			}
			this.InvokeAsync("SearchDatastore_Task", new object[] {
						_this,
						datastorePath,
						searchSpec}, this.SearchDatastore_TaskOperationCompleted, userState);
		}
		
		private void OnSearchDatastore_TaskOperationCompleted(object arg) {
			if ((this.SearchDatastore_TaskCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The returned reference reaches handlers inside
				// SearchDatastore_TaskCompletedEventArgs through invokeArgs.Results, alongside
				// error, cancel and state.
				this.SearchDatastore_TaskCompleted(this, new SearchDatastore_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public HostDatastoreBrowserSearchResults[] SearchDatastoreSubFolders(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			// The argument layout is the same as SearchDatastore. The response is read as an array
			// of search results instead of a single object.
			object[] results = this.Invoke("SearchDatastoreSubFolders", new object[] {
						_this,
						datastorePath,
						searchSpec});
			// XmlSerializer fills an array from repeated returnval elements. When none come back
			// the slot stays null, so this cast yields null rather than an empty array.
			return ((HostDatastoreBrowserSearchResults[])(results[0]));
		}
		
		public System.IAsyncResult BeginSearchDatastoreSubFolders(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SearchDatastoreSubFolders", new object[] {
						_this,
						datastorePath,
						searchSpec}, callback, asyncState);
		}
		
		public HostDatastoreBrowserSearchResults[] EndSearchDatastoreSubFolders(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// The same null-versus-empty rule applies here as in the blocking call; callers should
			// check for null before iterating.
			return ((HostDatastoreBrowserSearchResults[])(results[0]));
		}
		
		public void SearchDatastoreSubFoldersAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			this.SearchDatastoreSubFoldersAsync(_this, datastorePath, searchSpec, null);
		}
		
		public void SearchDatastoreSubFoldersAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, object userState) {
			if ((this.SearchDatastoreSubFoldersOperationCompleted == null)) {
				this.SearchDatastoreSubFoldersOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchDatastoreSubFoldersOperationCompleted);
			}
			this.InvokeAsync("SearchDatastoreSubFolders", new object[] {
						_this,
						datastorePath,
						searchSpec}, this.SearchDatastoreSubFoldersOperationCompleted, userState);
		}
		
		private void OnSearchDatastoreSubFoldersOperationCompleted(object arg) {
			if ((this.SearchDatastoreSubFoldersCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The array result travels inside SearchDatastoreSubFoldersCompletedEventArgs
				// through invokeArgs.Results. Handlers should check Error before using it.
				this.SearchDatastoreSubFoldersCompleted(this, new SearchDatastoreSubFoldersCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference SearchDatastoreSubFolders_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			// This is the sub-folder search under its _Task operation name. It sends the same
			// three arguments, but the reply is a single ManagedObjectReference, not an array.
			object[] results = this.Invoke("SearchDatastoreSubFolders_Task", new object[] {
						_this,
						datastorePath,
						searchSpec});
			return ((ManagedObjectReference)(results[0]));
		}
		
		public System.IAsyncResult BeginSearchDatastoreSubFolders_Task(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("SearchDatastoreSubFolders_Task", new object[] {
						_this,
						datastorePath,
						searchSpec}, callback, asyncState);
		}
		
		public ManagedObjectReference EndSearchDatastoreSubFolders_Task(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// It mirrors the blocking SearchDatastoreSubFolders_Task: rethrow via EndInvoke, then
			// cast slot 0 to ManagedObjectReference.
			return ((ManagedObjectReference)(results[0]));
		}
		
		public void SearchDatastoreSubFolders_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec) {
			this.SearchDatastoreSubFolders_TaskAsync(_this, datastorePath, searchSpec, null);
		}
		
		public void SearchDatastoreSubFolders_TaskAsync(ManagedObjectReference _this, string datastorePath, HostDatastoreBrowserSearchSpec searchSpec, object userState) {
			if ((this.SearchDatastoreSubFolders_TaskOperationCompleted == null)) {
				this.SearchDatastoreSubFolders_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSearchDatastoreSubFolders_TaskOperationCompleted);
			}
			this.InvokeAsync("SearchDatastoreSubFolders_Task", new object[] {
						_this,
						datastorePath,
						searchSpec}, this.SearchDatastoreSubFolders_TaskOperationCompleted, userState);
		}
		
		private void OnSearchDatastoreSubFolders_TaskOperationCompleted(object arg) {
			if ((this.SearchDatastoreSubFolders_TaskCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The SearchDatastoreSubFolders_TaskCompleted event receives the reference packed
				// in its own event-args type from invokeArgs.Results.
				this.SearchDatastoreSubFolders_TaskCompleted(this, new SearchDatastoreSubFolders_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// The operation has no return value, so the response carries no returnval and no
		/// return-element attribute is needed.
		/// </summary>
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void DeleteFile(ManagedObjectReference _this, string datastorePath) {
			// Only _this and the datastore path string are sent. Success is signalled by the
			// absence of an exception, since nothing is returned.
			this.Invoke("DeleteFile", new object[] {
						_this,
						datastorePath});
		}
		
		public System.IAsyncResult BeginDeleteFile(ManagedObjectReference _this, string datastorePath, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("DeleteFile", new object[] {
						_this,
						datastorePath}, callback, asyncState);
		}
		
		/// <summary>
		/// There is no result to read, but this call is still needed to learn whether the delete
		/// failed, because EndInvoke rethrows the error.
		/// </summary>
		public void EndDeleteFile(System.IAsyncResult asyncResult) {
			this.EndInvoke(asyncResult);
		}
		
		public void DeleteFileAsync(ManagedObjectReference _this, string datastorePath) {
			this.DeleteFileAsync(_this, datastorePath, null);
		}
		
		public void DeleteFileAsync(ManagedObjectReference _this, string datastorePath, object userState) {
			if ((this.DeleteFileOperationCompleted == null)) {
				this.DeleteFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteFileOperationCompleted);
			}
			this.InvokeAsync("DeleteFile", new object[] {
						_this,
						datastorePath}, this.DeleteFileOperationCompleted, userState);
		}
		
		private void OnDeleteFileOperationCompleted(object arg) {
			if ((this.DeleteFileCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Because DeleteFile returns nothing, plain AsyncCompletedEventArgs is enough; a
				// failed delete shows only as a non-null Error.
				this.DeleteFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		public void UpdateLocalSwapDatastore(ManagedObjectReference _this, ManagedObjectReference datastore) {
			// Both arguments are managed object references. The second is serialized as the
			// datastore child element after _this, in that fixed order.
			this.Invoke("UpdateLocalSwapDatastore", new object[] {
						_this,
						datastore});
		}
		
		public System.IAsyncResult BeginUpdateLocalSwapDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("UpdateLocalSwapDatastore", new object[] {
						_this,
						datastore}, callback, asyncState);
		}
		
		public void EndUpdateLocalSwapDatastore(System.IAsyncResult asyncResult) {
			// EndInvoke's result array is discarded because the operation is void; the call
			// matters only for rethrowing failures.
			this.EndInvoke(asyncResult);
		}
		
		public void UpdateLocalSwapDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
			this.UpdateLocalSwapDatastoreAsync(_this, datastore, null);
		}
		
		public void UpdateLocalSwapDatastoreAsync(ManagedObjectReference _this, ManagedObjectReference datastore, object userState) {
			if ((this.UpdateLocalSwapDatastoreOperationCompleted == null)) {
				this.UpdateLocalSwapDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateLocalSwapDatastoreOperationCompleted);
			}
			this.InvokeAsync("UpdateLocalSwapDatastore", new object[] {
						_this,
						datastore}, this.UpdateLocalSwapDatastoreOperationCompleted, userState);
		}
		
		private void OnUpdateLocalSwapDatastoreOperationCompleted(object arg) {
			if ((this.UpdateLocalSwapDatastoreCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Subscribers learn of success or failure only through Error and Cancelled, since
				// there is no result payload.
				this.UpdateLocalSwapDatastoreCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public HostScsiDisk[] QueryAvailableDisksForVmfs(ManagedObjectReference _this, ManagedObjectReference datastore) {
			// Two references are sent, _this and datastore. The reply is read as an array of
			// HostScsiDisk.
			object[] results = this.Invoke("QueryAvailableDisksForVmfs", new object[] {
						_this,
						datastore});
			// If the reply has no returnval elements, this cast yields null rather than an empty
			// array, so callers should allow for both.
			return ((HostScsiDisk[])(results[0]));
		}
		
		public System.IAsyncResult BeginQueryAvailableDisksForVmfs(ManagedObjectReference _this, ManagedObjectReference datastore, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("QueryAvailableDisksForVmfs", new object[] {
						_this,
						datastore}, callback, asyncState);
		}
		
		public HostScsiDisk[] EndQueryAvailableDisksForVmfs(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			// EndInvoke rethrows first, and then slot 0 is cast to HostScsiDisk[] under the same
			// null rule as the blocking form.
			return ((HostScsiDisk[])(results[0]));
		}
		
		public void QueryAvailableDisksForVmfsAsync(ManagedObjectReference _this, ManagedObjectReference datastore) {
			this.QueryAvailableDisksForVmfsAsync(_this, datastore, null);
		}
		
		public void QueryAvailableDisksForVmfsAsync(ManagedObjectReference _this, ManagedObjectReference datastore, object userState) {
			if ((this.QueryAvailableDisksForVmfsOperationCompleted == null)) {
				this.QueryAvailableDisksForVmfsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryAvailableDisksForVmfsOperationCompleted);
			}
			this.InvokeAsync("QueryAvailableDisksForVmfs", new object[] {
						_this,
						datastore}, this.QueryAvailableDisksForVmfsOperationCompleted, userState);
		}
		
		private void OnQueryAvailableDisksForVmfsOperationCompleted(object arg) {
			if ((this.QueryAvailableDisksForVmfsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The disk array is carried to handlers by
				// QueryAvailableDisksForVmfsCompletedEventArgs through invokeArgs.Results.
				this.QueryAvailableDisksForVmfsCompleted(this, new QueryAvailableDisksForVmfsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public VmfsDatastoreOption[] QueryVmfsDatastoreCreateOptions(ManagedObjectReference _this, string devicePath) {
			// Unlike the datastore queries above, this one sends a device path string instead of a
			// datastore reference, and it returns an array of VmfsDatastoreOption.
			object[] results = this.Invoke("QueryVmfsDatastoreCreateOptions", new object[] {
						_this,
						devicePath});
			// The option array may be null when the server returns no returnval elements, and a
			// null array is distinct from an empty one.
			return ((VmfsDatastoreOption[])(results[0]));
		}
		
		public System.IAsyncResult BeginQueryVmfsDatastoreCreateOptions(ManagedObjectReference _this, string devicePath, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("QueryVmfsDatastoreCreateOptions", new object[] {
						_this,
						devicePath}, callback, asyncState);
		}
		
		public VmfsDatastoreOption[] EndQueryVmfsDatastoreCreateOptions(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((VmfsDatastoreOption[])(results[0]));
		}
		
		public void QueryVmfsDatastoreCreateOptionsAsync(ManagedObjectReference _this, string devicePath) {
			this.QueryVmfsDatastoreCreateOptionsAsync(_this, devicePath, null);
		}
		
		public void QueryVmfsDatastoreCreateOptionsAsync(ManagedObjectReference _this, string devicePath, object userState) {
			if ((this.QueryVmfsDatastoreCreateOptionsOperationCompleted == null)) {
				this.QueryVmfsDatastoreCreateOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryVmfsDatastoreCreateOptionsOperationCompleted);
			}
			this.InvokeAsync("QueryVmfsDatastoreCreateOptions", new object[] {
						_this,
						devicePath}, this.QueryVmfsDatastoreCreateOptionsOperationCompleted, userState);
		}
		
		private void OnQueryVmfsDatastoreCreateOptionsOperationCompleted(object arg) {
			if ((this.QueryVmfsDatastoreCreateOptionsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The option array reaches handlers in
				// QueryVmfsDatastoreCreateOptionsCompletedEventArgs; check Error before reading
				// it.
				this.QueryVmfsDatastoreCreateOptionsCompleted(this, new QueryVmfsDatastoreCreateOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference CreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec) {
			// A single VmfsDatastoreCreateSpec is serialized as the spec element after _this. The
			// response is parsed as one ManagedObjectReference.
			object[] results = this.Invoke("CreateVmfsDatastore", new object[] {
						_this,
						spec});
			// The cast expects the returnval element to deserialize as a ManagedObjectReference;
			// the blocking call returns only after the server replies.
			return ((ManagedObjectReference)(results[0]));
		}
		
		public System.IAsyncResult BeginCreateVmfsDatastore(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("CreateVmfsDatastore", new object[] {
						_this,
						spec}, callback, asyncState);
		}
		
		public ManagedObjectReference EndCreateVmfsDatastore(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((ManagedObjectReference)(results[0]));
		}
		
		public void CreateVmfsDatastoreAsync(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec) {
			this.CreateVmfsDatastoreAsync(_this, spec, null);
		}
		
		public void CreateVmfsDatastoreAsync(ManagedObjectReference _this, VmfsDatastoreCreateSpec spec, object userState) {
			if ((this.CreateVmfsDatastoreOperationCompleted == null)) {
				this.CreateVmfsDatastoreOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateVmfsDatastoreOperationCompleted);
			}
			this.InvokeAsync("CreateVmfsDatastore", new object[] {
						_this,
						spec}, this.CreateVmfsDatastoreOperationCompleted, userState);
		}
		
		private void OnCreateVmfsDatastoreOperationCompleted(object arg) {
			if ((this.CreateVmfsDatastoreCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The resulting reference is wrapped in CreateVmfsDatastoreCompletedEventArgs, so
				// event subscribers get the same value the blocking call returns.
				this.CreateVmfsDatastoreCompleted(this, new CreateVmfsDatastoreCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public VmfsDatastoreOption[] QueryVmfsDatastoreExtendOptions(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath) {
			// Three arguments are sent in fixed order: _this, the datastore reference, then the
			// device path. Reordering them would mismatch Invoke's positional mapping.
			object[] results = this.Invoke("QueryVmfsDatastoreExtendOptions", new object[] {
						_this,
						datastore,
						devicePath});
			// As with the create-options query, an absent returnval leaves slot 0 null and the
			// array result null.
			return ((VmfsDatastoreOption[])(results[0]));
		}
		
		public System.IAsyncResult BeginQueryVmfsDatastoreExtendOptions(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("QueryVmfsDatastoreExtendOptions", new object[] {
						_this,
						datastore,
						devicePath}, callback, asyncState);
		}
		
		public VmfsDatastoreOption[] EndQueryVmfsDatastoreExtendOptions(System.IAsyncResult asyncResult) {
			object[] results = this.EndInvoke(asyncResult);
			return ((VmfsDatastoreOption[])(results[0]));
		}
		
		public void QueryVmfsDatastoreExtendOptionsAsync(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath) {
			this.QueryVmfsDatastoreExtendOptionsAsync(_this, datastore, devicePath, null);
		}
		
		public void QueryVmfsDatastoreExtendOptionsAsync(ManagedObjectReference _this, ManagedObjectReference datastore, string devicePath, object userState) {
			if ((this.QueryVmfsDatastoreExtendOptionsOperationCompleted == null)) {
				this.QueryVmfsDatastoreExtendOptionsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnQueryVmfsDatastoreExtendOptionsOperationCompleted);
			}
			this.InvokeAsync("QueryVmfsDatastoreExtendOptions", new object[] {
						_this,
						datastore,
						devicePath}, this.QueryVmfsDatastoreExtendOptionsOperationCompleted, userState);
		}
		
		private void OnQueryVmfsDatastoreExtendOptionsOperationCompleted(object arg) {
			if ((this.QueryVmfsDatastoreExtendOptionsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// The option array is delivered through
				// QueryVmfsDatastoreExtendOptionsCompletedEventArgs from invokeArgs.Results.
				this.QueryVmfsDatastoreExtendOptionsCompleted(this, new QueryVmfsDatastoreExtendOptionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		[System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
		[return: System.Xml.Serialization.XmlElementAttribute("returnval")]
		public ManagedObjectReference ExtendVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec) {
			// The target datastore reference and a VmfsDatastoreExtendSpec follow _this, and the
			// reply is read as one ManagedObjectReference.
			object[] results = this.Invoke("ExtendVmfsDatastore", new object[] {
						_this,
						datastore,
						spec});
			// Slot 0 holds the deserialized returnval, because the operation has no out
			// parameters.
			return ((ManagedObjectReference)(results[0]));
		}
		
		/// <summary>
		/// The extend request starts without blocking, with the same three arguments in the same
		/// order as the blocking ExtendVmfsDatastore. The IAsyncResult identifies this call when
		/// its result is collected.
		/// </summary>
		public System.IAsyncResult BeginExtendVmfsDatastore(ManagedObjectReference _this, ManagedObjectReference datastore, VmfsDatastoreExtendSpec spec, System.AsyncCallback callback, object asyncState) {
			return this.BeginInvoke("ExtendVmfsDatastore", new object[] {
						_this,
						datastore,
						spec}, callback, asyncState);
		}
	} // class VimService
} // namespace VimApi
