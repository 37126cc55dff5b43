namespace VimApi {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    public partial class VimService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        public void MoveHostIntoAsync(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool) {
            this.MoveHostIntoAsync(_this, host, resourcePool, null);
        }
        
        public void MoveHostIntoAsync(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool, object userState) {
            if ((this.MoveHostIntoOperationCompleted == null)) {
                this.MoveHostIntoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveHostIntoOperationCompleted);
            }
            string flowtype = "MoveHostInto";
            object[] o = new object[] {
                    _this,
                    host,
                    resourcePool};
            this.InvokeAsync(flowtype, o, this.MoveHostIntoOperationCompleted, userState);
        }
        
        private void OnMoveHostIntoOperationCompleted(object arg) {
            if ((this.MoveHostIntoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveHostIntoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference MoveHostInto_Task(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool) {
            object[] results = this.Invoke("MoveHostInto_Task", new object[] {
                        _this,
                        host,
                        resourcePool});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginMoveHostInto_Task(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MoveHostInto_Task", new object[] {
                        _this,
                        host,
                        resourcePool}, callback, asyncState);
        }
        
        public ManagedObjectReference EndMoveHostInto_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void MoveHostInto_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool) {
            this.MoveHostInto_TaskAsync(_this, host, resourcePool, null);
        }
        
        public void MoveHostInto_TaskAsync(ManagedObjectReference _this, ManagedObjectReference host, ManagedObjectReference resourcePool, object userState) {
            if ((this.MoveHostInto_TaskOperationCompleted == null)) {
                this.MoveHostInto_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnMoveHostInto_TaskOperationCompleted);
            }
            string flowtype = "MoveHostInto_Task";
            object[] o = new object[] {
                    _this,
                    host,
                    resourcePool};
            this.InvokeAsync(flowtype, o, this.MoveHostInto_TaskOperationCompleted, userState);
        }
        
        private void OnMoveHostInto_TaskOperationCompleted(object arg) {
            if ((this.MoveHostInto_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MoveHostInto_TaskCompleted(this, new MoveHostInto_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RefreshRecommendation(ManagedObjectReference _this) {
            this.Invoke("RefreshRecommendation", new object[] {
                        _this});
        }
        
        public System.IAsyncResult BeginRefreshRecommendation(ManagedObjectReference _this, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RefreshRecommendation", new object[] {
                        _this}, callback, asyncState);
        }
        
        public void EndRefreshRecommendation(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RefreshRecommendationAsync(ManagedObjectReference _this) {
            this.RefreshRecommendationAsync(_this, null);
        }
        
        public void RefreshRecommendationAsync(ManagedObjectReference _this, object userState) {
            if ((this.RefreshRecommendationOperationCompleted == null)) {
                this.RefreshRecommendationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshRecommendationOperationCompleted);
            }
            string flowtype = "RefreshRecommendation";
            object[] o = new object[] {
                    _this};
            this.InvokeAsync(flowtype, o, this.RefreshRecommendationOperationCompleted, userState);
        }
        
        private void OnRefreshRecommendationOperationCompleted(object arg) {
            if ((this.RefreshRecommendationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshRecommendationCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void ReconfigureComputeResource(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify) {
            this.Invoke("ReconfigureComputeResource", new object[] {
                        _this,
                        spec,
                        modify});
        }
        
        public System.IAsyncResult BeginReconfigureComputeResource(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureComputeResource", new object[] {
                        _this,
                        spec,
                        modify}, callback, asyncState);
        }
        
        public void EndReconfigureComputeResource(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void ReconfigureComputeResourceAsync(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify) {
            this.ReconfigureComputeResourceAsync(_this, spec, modify, null);
        }
        
        public void ReconfigureComputeResourceAsync(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify, object userState) {
            if ((this.ReconfigureComputeResourceOperationCompleted == null)) {
                this.ReconfigureComputeResourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureComputeResourceOperationCompleted);
            }
            string flowtype = "ReconfigureComputeResource";
            object[] o = new object[] {
                    _this,
                    spec,
                    modify};
            this.InvokeAsync(flowtype, o, this.ReconfigureComputeResourceOperationCompleted, userState);
        }
        
        private void OnReconfigureComputeResourceOperationCompleted(object arg) {
            if ((this.ReconfigureComputeResourceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReconfigureComputeResourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public ManagedObjectReference ReconfigureComputeResource_Task(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify) {
            object[] results = this.Invoke("ReconfigureComputeResource_Task", new object[] {
                        _this,
                        spec,
                        modify});
            return ((ManagedObjectReference)(results[0]));
        }
        
        public System.IAsyncResult BeginReconfigureComputeResource_Task(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReconfigureComputeResource_Task", new object[] {
                        _this,
                        spec,
                        modify}, callback, asyncState);
        }
        
        public ManagedObjectReference EndReconfigureComputeResource_Task(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ManagedObjectReference)(results[0]));
        }
        
        public void ReconfigureComputeResource_TaskAsync(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify) {
            this.ReconfigureComputeResource_TaskAsync(_this, spec, modify, null);
        }
        
        public void ReconfigureComputeResource_TaskAsync(ManagedObjectReference _this, ComputeResourceConfigSpec spec, bool modify, object userState) {
            if ((this.ReconfigureComputeResource_TaskOperationCompleted == null)) {
                this.ReconfigureComputeResource_TaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReconfigureComputeResource_TaskOperationCompleted);
            }
            string flowtype = "ReconfigureComputeResource_Task";
            object[] o = new object[] {
                    _this,
                    spec,
                    modify};
            this.InvokeAsync(flowtype, o, this.ReconfigureComputeResource_TaskOperationCompleted, userState);
        }
        
        private void OnReconfigureComputeResource_TaskOperationCompleted(object arg) {
            if ((this.ReconfigureComputeResource_TaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReconfigureComputeResource_TaskCompleted(this, new ReconfigureComputeResource_TaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public CustomFieldDef AddCustomFieldDef(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy) {
            object[] results = this.Invoke("AddCustomFieldDef", new object[] {
                        _this,
                        name,
                        moType,
                        fieldDefPolicy,
                        fieldPolicy});
            return ((CustomFieldDef)(results[0]));
        }
        
        public System.IAsyncResult BeginAddCustomFieldDef(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCustomFieldDef", new object[] {
                        _this,
                        name,
                        moType,
                        fieldDefPolicy,
                        fieldPolicy}, callback, asyncState);
        }
        
        public CustomFieldDef EndAddCustomFieldDef(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CustomFieldDef)(results[0]));
        }
        
        public void AddCustomFieldDefAsync(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy) {
            this.AddCustomFieldDefAsync(_this, name, moType, fieldDefPolicy, fieldPolicy, null);
        }
        
        public void AddCustomFieldDefAsync(ManagedObjectReference _this, string name, string moType, PrivilegePolicyDef fieldDefPolicy, PrivilegePolicyDef fieldPolicy, object userState) {
            if ((this.AddCustomFieldDefOperationCompleted == null)) {
                this.AddCustomFieldDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddCustomFieldDefOperationCompleted);
            }
            string flowtype = "AddCustomFieldDef";
            object[] o = new object[] {
                    _this,
                    name,
                    moType,
                    fieldDefPolicy,
                    fieldPolicy};
            this.InvokeAsync(flowtype, o, this.AddCustomFieldDefOperationCompleted, userState);
        }
        
        private void OnAddCustomFieldDefOperationCompleted(object arg) {
            if ((this.AddCustomFieldDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddCustomFieldDefCompleted(this, new AddCustomFieldDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RemoveCustomFieldDef(ManagedObjectReference _this, int key) {
            this.Invoke("RemoveCustomFieldDef", new object[] {
                        _this,
                        key});
        }
        
        public System.IAsyncResult BeginRemoveCustomFieldDef(ManagedObjectReference _this, int key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RemoveCustomFieldDef", new object[] {
                        _this,
                        key}, callback, asyncState);
        }
        
        public void EndRemoveCustomFieldDef(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RemoveCustomFieldDefAsync(ManagedObjectReference _this, int key) {
            this.RemoveCustomFieldDefAsync(_this, key, null);
        }
        
        public void RemoveCustomFieldDefAsync(ManagedObjectReference _this, int key, object userState) {
            if ((this.RemoveCustomFieldDefOperationCompleted == null)) {
                this.RemoveCustomFieldDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveCustomFieldDefOperationCompleted);
            }
            string flowtype = "RemoveCustomFieldDef";
            object[] o = new object[] {
                    _this,
                    key};
            this.InvokeAsync(flowtype, o, this.RemoveCustomFieldDefOperationCompleted, userState);
        }
        
        private void OnRemoveCustomFieldDefOperationCompleted(object arg) {
            if ((this.RemoveCustomFieldDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveCustomFieldDefCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void RenameCustomFieldDef(ManagedObjectReference _this, int key, string name) {
            this.Invoke("RenameCustomFieldDef", new object[] {
                        _this,
                        key,
                        name});
        }
        
        public System.IAsyncResult BeginRenameCustomFieldDef(ManagedObjectReference _this, int key, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RenameCustomFieldDef", new object[] {
                        _this,
                        key,
                        name}, callback, asyncState);
        }
        
        public void EndRenameCustomFieldDef(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void RenameCustomFieldDefAsync(ManagedObjectReference _this, int key, string name) {
            this.RenameCustomFieldDefAsync(_this, key, name, null);
        }
        
        public void RenameCustomFieldDefAsync(ManagedObjectReference _this, int key, string name, object userState) {
            if ((this.RenameCustomFieldDefOperationCompleted == null)) {
                this.RenameCustomFieldDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRenameCustomFieldDefOperationCompleted);
            }
            string flowtype = "RenameCustomFieldDef";
            object[] o = new object[] {
                    _this,
                    key,
                    name};
            this.InvokeAsync(flowtype, o, this.RenameCustomFieldDefOperationCompleted, userState);
        }
        
        private void OnRenameCustomFieldDefOperationCompleted(object arg) {
            if ((this.RenameCustomFieldDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RenameCustomFieldDefCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value) {
            this.Invoke("SetField", new object[] {
                        _this,
                        entity,
                        key,
                        value});
        }
        
        public System.IAsyncResult BeginSetField(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetField", new object[] {
                        _this,
                        entity,
                        key,
                        value}, callback, asyncState);
        }
        
        public void EndSetField(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void SetFieldAsync(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value) {
            this.SetFieldAsync(_this, entity, key, value, null);
        }
        
        public void SetFieldAsync(ManagedObjectReference _this, ManagedObjectReference entity, int key, string value, object userState) {
            if ((this.SetFieldOperationCompleted == null)) {
                this.SetFieldOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetFieldOperationCompleted);
            }
            string flowtype = "SetField";
            object[] o = new object[] {
                    _this,
                    entity,
                    key,
                    value};
            this.InvokeAsync(flowtype, o, this.SetFieldOperationCompleted, userState);
        }
        
        private void OnSetFieldOperationCompleted(object arg) {
            if ((this.SetFieldCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetFieldCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public bool DoesCustomizationSpecExist(ManagedObjectReference _this, string name) {
            object[] results = this.Invoke("DoesCustomizationSpecExist", new object[] {
                        _this,
                        name});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDoesCustomizationSpecExist(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DoesCustomizationSpecExist", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public bool EndDoesCustomizationSpecExist(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void DoesCustomizationSpecExistAsync(ManagedObjectReference _this, string name) {
            this.DoesCustomizationSpecExistAsync(_this, name, null);
        }
        
        public void DoesCustomizationSpecExistAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.DoesCustomizationSpecExistOperationCompleted == null)) {
                this.DoesCustomizationSpecExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoesCustomizationSpecExistOperationCompleted);
            }
            string flowtype = "DoesCustomizationSpecExist";
            object[] o = new object[] {
                    _this,
                    name};
            this.InvokeAsync(flowtype, o, this.DoesCustomizationSpecExistOperationCompleted, userState);
        }
        
        private void OnDoesCustomizationSpecExistOperationCompleted(object arg) {
            if ((this.DoesCustomizationSpecExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoesCustomizationSpecExistCompleted(this, new DoesCustomizationSpecExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("returnval")]
        public CustomizationSpecItem GetCustomizationSpec(ManagedObjectReference _this, string name) {
            object[] results = this.Invoke("GetCustomizationSpec", new object[] {
                        _this,
                        name});
            return ((CustomizationSpecItem)(results[0]));
        }
        
        public System.IAsyncResult BeginGetCustomizationSpec(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetCustomizationSpec", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public CustomizationSpecItem EndGetCustomizationSpec(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CustomizationSpecItem)(results[0]));
        }
        
        public void GetCustomizationSpecAsync(ManagedObjectReference _this, string name) {
            this.GetCustomizationSpecAsync(_this, name, null);
        }
        
        public void GetCustomizationSpecAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.GetCustomizationSpecOperationCompleted == null)) {
                this.GetCustomizationSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCustomizationSpecOperationCompleted);
            }
            string flowtype = "GetCustomizationSpec";
            object[] o = new object[] {
                    _this,
                    name};
            this.InvokeAsync(flowtype, o, this.GetCustomizationSpecOperationCompleted, userState);
        }
        
        private void OnGetCustomizationSpecOperationCompleted(object arg) {
            if ((this.GetCustomizationSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCustomizationSpecCompleted(this, new GetCustomizationSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void CreateCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item) {
            this.Invoke("CreateCustomizationSpec", new object[] {
                        _this,
                        item});
        }
        
        public System.IAsyncResult BeginCreateCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateCustomizationSpec", new object[] {
                        _this,
                        item}, callback, asyncState);
        }
        
        public void EndCreateCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void CreateCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpecItem item) {
            this.CreateCustomizationSpecAsync(_this, item, null);
        }
        
        public void CreateCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpecItem item, object userState) {
            if ((this.CreateCustomizationSpecOperationCompleted == null)) {
                this.CreateCustomizationSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateCustomizationSpecOperationCompleted);
            }
            string flowtype = "CreateCustomizationSpec";
            object[] o = new object[] {
                    _this,
                    item};
            this.InvokeAsync(flowtype, o, this.CreateCustomizationSpecOperationCompleted, userState);
        }
        
        private void OnCreateCustomizationSpecOperationCompleted(object arg) {
            if ((this.CreateCustomizationSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateCustomizationSpecCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void OverwriteCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item) {
            this.Invoke("OverwriteCustomizationSpec", new object[] {
                        _this,
                        item});
        }
        
        public System.IAsyncResult BeginOverwriteCustomizationSpec(ManagedObjectReference _this, CustomizationSpecItem item, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("OverwriteCustomizationSpec", new object[] {
                        _this,
                        item}, callback, asyncState);
        }
        
        public void EndOverwriteCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void OverwriteCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpecItem item) {
            this.OverwriteCustomizationSpecAsync(_this, item, null);
        }
        
        public void OverwriteCustomizationSpecAsync(ManagedObjectReference _this, CustomizationSpecItem item, object userState) {
            if ((this.OverwriteCustomizationSpecOperationCompleted == null)) {
                this.OverwriteCustomizationSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnOverwriteCustomizationSpecOperationCompleted);
            }
            string flowtype = "OverwriteCustomizationSpec";
            object[] o = new object[] {
                    _this,
                    item};
            this.InvokeAsync(flowtype, o, this.OverwriteCustomizationSpecOperationCompleted, userState);
        }
        
        private void OnOverwriteCustomizationSpecOperationCompleted(object arg) {
            if ((this.OverwriteCustomizationSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.OverwriteCustomizationSpecCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="urn:vim25", ResponseNamespace="urn:vim25", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void DeleteCustomizationSpec(ManagedObjectReference _this, string name) {
            this.Invoke("DeleteCustomizationSpec", new object[] {
                        _this,
                        name});
        }
        
        public System.IAsyncResult BeginDeleteCustomizationSpec(ManagedObjectReference _this, string name, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteCustomizationSpec", new object[] {
                        _this,
                        name}, callback, asyncState);
        }
        
        public void EndDeleteCustomizationSpec(System.IAsyncResult asyncResult) {
            this.EndInvoke(asyncResult);
        }
        
        public void DeleteCustomizationSpecAsync(ManagedObjectReference _this, string name) {
            this.DeleteCustomizationSpecAsync(_this, name, null);
        }
        
        public void DeleteCustomizationSpecAsync(ManagedObjectReference _this, string name, object userState) {
            if ((this.DeleteCustomizationSpecOperationCompleted == null)) {
                this.DeleteCustomizationSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCustomizationSpecOperationCompleted);
            }
            string flowtype = "DeleteCustomizationSpec";
            object[] o = new object[] {
                    _this,
                    name};
            this.InvokeAsync(flowtype, o, this.DeleteCustomizationSpecOperationCompleted, userState);
        }
        
        private void OnDeleteCustomizationSpecOperationCompleted(object arg) {
            if ((this.DeleteCustomizationSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteCustomizationSpecCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
