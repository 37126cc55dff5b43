using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;
namespace dradaria.agent.UpdateClient.ServerHealActions {
    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event stores its subscribers in its own delegate field, so a handler attached here
        /// is added only to ap and not to any other event's list.
        /// </summary>
        public event ModuleListAllCompletedEventHandler ModuleListAllCompleted {
            // Adding the same handler twice puts it in the list twice, so it runs twice per
            // completion until it is removed twice.
            add { ap += value; }
            // Removing takes out the last matching occurrence only. Removing a handler that was
            // never added leaves the list unchanged and throws nothing.
            remove { ap -= value; }
        }
        
        public event ScanModuleListCompletedEventHandler ScanModuleListCompleted {
            add { aq += value; }
            remove { aq -= value; }
        }
        
        public event ModuleUpdateCompletedEventHandler ModuleUpdateCompleted {
            add { ar += value; }
            remove { ar -= value; }
        }
        
        public event ScanModuleUpdateCompletedEventHandler ScanModuleUpdateCompleted {
            add { at += value; }
            remove { at -= value; }
        }
        
        public event NetworkJobCountCompletedEventHandler NetworkJobCountCompleted {
            add { au += value; }
            remove { au -= value; }
        }
        
        public event NetworkJobListCompletedEventHandler NetworkJobListCompleted {
            add { av += value; }
            remove { av -= value; }
        }
        
        public event NetworkJobSubmitCompletedEventHandler NetworkJobSubmitCompleted {
            add { aw += value; }
            remove { aw -= value; }
        }
        
        public event RemediationActionCountCompletedEventHandler RemediationActionCountCompleted {
            add { ax += value; }
            remove { ax -= value; }
        }
        
        public event RemediationActionListCompletedEventHandler RemediationActionListCompleted {
            add { ay += value; }
            remove { ay -= value; }
        }
        
        public event RemediationActionReportCompletedEventHandler RemediationActionReportCompleted {
            add { az += value; }
            remove { az -= value; }
        }
        
        public event SessionHelloCompletedEventHandler SessionHelloCompleted {
            add { ba += value; }
            remove { ba -= value; }
        }
        
        /// <summary>
        /// SessionHello1 keeps its subscribers in bb, apart from SessionHello in ba and
        /// SessionHello2 in bc. A handler must be attached to each variant whose completion it
        /// needs.
        /// </summary>
        public event SessionHello1CompletedEventHandler SessionHello1Completed {
            add { bb += value; }
            remove { bb -= value; }
        }
        
        public event SessionHello2CompletedEventHandler SessionHello2Completed {
            add { bc += value; }
            remove { bc -= value; }
        }
        
        public event SessionQuitCompletedEventHandler SessionQuitCompleted {
            add { bd += value; }
            remove { bd -= value; }
        }
        
        public event SystemIsConfigRequiredCompletedEventHandler SystemIsConfigRequiredCompleted {
            add { be += value; }
            remove { be -= value; }
        }
        
        public event ApplianceCheckConfigCompletedEventHandler ApplianceCheckConfigCompleted {
            add { bf += value; }
            remove { bf -= value; }
        }
        
        /// <summary>
        /// ApplianceCheckConfig2 uses bg, separate from ApplianceCheckConfig in bf, so subscribing
        /// to one does not report completions of the other.
        /// </summary>
        public event ApplianceCheckConfig2CompletedEventHandler ApplianceCheckConfig2Completed {
            add { bg += value; }
            remove { bg -= value; }
        }
        
        public event TaskAcknowledgeCompletedEventHandler TaskAcknowledgeCompleted {
            add { bh += value; }
            remove { bh -= value; }
        }
        
        public event TaskCountCompletedEventHandler TaskCountCompleted {
            add { bi += value; }
            remove { bi -= value; }
        }
        
        public event TaskListCompletedEventHandler TaskListCompleted {
            add { bj += value; }
            remove { bj -= value; }
        }
        
        public event TaskListWithThresholdCompletedEventHandler TaskListWithThresholdCompleted {
            add { bk += value; }
            remove { bk -= value; }
        }
        
        public event TaskSubmitCompletedEventHandler TaskSubmitCompleted {
            add { bl += value; }
            remove { bl -= value; }
        }
        
        /// <summary>
        /// TaskSubmit1 keeps its subscribers in bm, apart from TaskSubmit in bl. A caller using
        /// both calls needs a handler on each event.
        /// </summary>
        public event TaskSubmit1CompletedEventHandler TaskSubmit1Completed {
            add { bm += value; }
            remove { bm -= value; }
        }
        
        public event RemoteExecutionTaskCountCompletedEventHandler RemoteExecutionTaskCountCompleted {
            add { bn += value; }
            remove { bn -= value; }
        }
    }
}
