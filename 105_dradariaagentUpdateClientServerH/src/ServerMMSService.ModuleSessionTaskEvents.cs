/*
 * Exposes a public completion event for each asynchronous operation of the SOAP client proxy
 * ServerMMSService. The operations cover module lists and updates, network jobs, remediation
 * actions, session hello and quit, configuration checks, tasks and remote execution task counts.
 * Every event has explicit add and remove accessors that change only the delegate field named
 * after the event plus Event. Subscribing to one event therefore never affects another event's
 * subscribers. Handlers can be attached or detached at any time, and only those in the field's
 * list when it is invoked will run.
 */
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Web.Services;
namespace dradaria.agent.UpdateClient.ServerHealActions {
    public partial class ServerMMSService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Each event stores its subscribers in its own delegate field, so a handler attached here
        /// is added only to ModuleListAllCompletedEvent and not to any other event's list.
        /// </summary>
        public event ModuleListAllCompletedEventHandler ModuleListAllCompleted {
            // The += appends value to the field's invocation list. Adding the same handler twice
            // makes it run twice per invocation, and adding null leaves the list unchanged.
            add { ModuleListAllCompletedEvent += value; }
            // The -= removes the last matching occurrence of value. Removing a handler that was
            // never attached, or null, leaves the list as it was, and removing the only handler
            // sets the field back to null.
            remove { ModuleListAllCompletedEvent -= value; }
        }
        
        public event ScanModuleListCompletedEventHandler ScanModuleListCompleted {
            // Scan completions go to their own list, separate from ModuleListAllCompletedEvent, so
            // a listener for both module-list calls must attach to both events.
            add { ScanModuleListCompletedEvent += value; }
            remove { ScanModuleListCompletedEvent -= value; }
        }
        
        public event ModuleUpdateCompletedEventHandler ModuleUpdateCompleted {
            // Update completions use ModuleUpdateCompletedEvent alone, so a handler attached here
            // is not called when a module list completes.
            add { ModuleUpdateCompletedEvent += value; }
            remove { ModuleUpdateCompletedEvent -= value; }
        }
        
        public event ScanModuleUpdateCompletedEventHandler ScanModuleUpdateCompleted {
            // The scan variant of the update call reports through ScanModuleUpdateCompletedEvent,
            // so it needs its own subscription beside ModuleUpdateCompleted.
            add { ScanModuleUpdateCompletedEvent += value; }
            remove { ScanModuleUpdateCompletedEvent -= value; }
        }
        
        public event NetworkJobCountCompletedEventHandler NetworkJobCountCompleted {
            // The count, list and submit calls for network jobs each notify through a different
            // field. One handler method can be attached to several of them, but each attach is a
            // separate subscription and must be detached separately.
            add { NetworkJobCountCompletedEvent += value; }
            remove { NetworkJobCountCompletedEvent -= value; }
        }
        
        public event NetworkJobListCompletedEventHandler NetworkJobListCompleted {
            add { NetworkJobListCompletedEvent += value; }
            remove { NetworkJobListCompletedEvent -= value; }
        }
        
        public event NetworkJobSubmitCompletedEventHandler NetworkJobSubmitCompleted {
            add { NetworkJobSubmitCompletedEvent += value; }
            remove { NetworkJobSubmitCompletedEvent -= value; }
        }
        
        public event RemediationActionCountCompletedEventHandler RemediationActionCountCompleted {
            // The count, list and report calls for remediation actions keep three independent
            // subscriber lists, in the same way as the network job events.
            add { RemediationActionCountCompletedEvent += value; }
            remove { RemediationActionCountCompletedEvent -= value; }
        }
        
        public event RemediationActionListCompletedEventHandler RemediationActionListCompleted {
            add { RemediationActionListCompletedEvent += value; }
            remove { RemediationActionListCompletedEvent -= value; }
        }
        
        public event RemediationActionReportCompletedEventHandler RemediationActionReportCompleted {
            add { RemediationActionReportCompletedEvent += value; }
            remove { RemediationActionReportCompletedEvent -= value; }
        }
        
        public event SessionHelloCompletedEventHandler SessionHelloCompleted {
            // Handlers attached here hear only about SessionHello, not its numbered variants
            // below.
            add { SessionHelloCompletedEvent += value; }
            remove { SessionHelloCompletedEvent -= value; }
        }
        
        /// <summary>
        /// SessionHello1 keeps its subscribers in SessionHello1CompletedEvent, apart from
        /// SessionHello in SessionHelloCompletedEvent and SessionHello2 in
        /// SessionHello2CompletedEvent. A handler must be attached to each variant whose
        /// completion it needs.
        /// </summary>
        public event SessionHello1CompletedEventHandler SessionHello1Completed {
            add { SessionHello1CompletedEvent += value; }
            remove { SessionHello1CompletedEvent -= value; }
        }
        
        public event SessionHello2CompletedEventHandler SessionHello2Completed {
            add { SessionHello2CompletedEvent += value; }
            remove { SessionHello2CompletedEvent -= value; }
        }
        
        public event SessionQuitCompletedEventHandler SessionQuitCompleted {
            // SessionQuit completions have their own list, so detaching from the hello events
            // leaves any quit handler attached.
            add { SessionQuitCompletedEvent += value; }
            remove { SessionQuitCompletedEvent -= value; }
        }
        
        public event SystemIsConfigRequiredCompletedEventHandler SystemIsConfigRequiredCompleted {
            // The configuration-required check keeps its subscribers apart from both appliance
            // configuration check events.
            add { SystemIsConfigRequiredCompletedEvent += value; }
            remove { SystemIsConfigRequiredCompletedEvent -= value; }
        }
        
        public event ApplianceCheckConfigCompletedEventHandler ApplianceCheckConfigCompleted {
            add { ApplianceCheckConfigCompletedEvent += value; }
            remove { ApplianceCheckConfigCompletedEvent -= value; }
        }
        
        /// <summary>
        /// ApplianceCheckConfig2 uses ApplianceCheckConfig2CompletedEvent, separate from
        /// ApplianceCheckConfig in ApplianceCheckConfigCompletedEvent, so subscribing to one
        /// does not report completions of the other.
        /// </summary>
        public event ApplianceCheckConfig2CompletedEventHandler ApplianceCheckConfig2Completed {
            add { ApplianceCheckConfig2CompletedEvent += value; }
            remove { ApplianceCheckConfig2CompletedEvent -= value; }
        }
        
        public event TaskAcknowledgeCompletedEventHandler TaskAcknowledgeCompleted {
            // Acknowledge, count, list and submit calls for tasks each add and remove handlers on
            // their own field.
            add { TaskAcknowledgeCompletedEvent += value; }
            remove { TaskAcknowledgeCompletedEvent -= value; }
        }
        
        public event TaskCountCompletedEventHandler TaskCountCompleted {
            add { TaskCountCompletedEvent += value; }
            remove { TaskCountCompletedEvent -= value; }
        }
        
        public event TaskListCompletedEventHandler TaskListCompleted {
            add { TaskListCompletedEvent += value; }
            remove { TaskListCompletedEvent -= value; }
        }
        
        public event TaskListWithThresholdCompletedEventHandler TaskListWithThresholdCompleted {
            // The threshold variant of the task list has its own field, so TaskListCompleted
            // handlers are not called for it.
            add { TaskListWithThresholdCompletedEvent += value; }
            remove { TaskListWithThresholdCompletedEvent -= value; }
        }
        
        public event TaskSubmitCompletedEventHandler TaskSubmitCompleted {
            add { TaskSubmitCompletedEvent += value; }
            remove { TaskSubmitCompletedEvent -= value; }
        }
        
        /// <summary>
        /// TaskSubmit1 keeps its subscribers in TaskSubmit1CompletedEvent, apart from TaskSubmit
        /// in TaskSubmitCompletedEvent. A caller using both calls needs a handler on each event.
        /// </summary>
        public event TaskSubmit1CompletedEventHandler TaskSubmit1Completed {
            add { TaskSubmit1CompletedEvent += value; }
            remove { TaskSubmit1CompletedEvent -= value; }
        }
        
        public event RemoteExecutionTaskCountCompletedEventHandler RemoteExecutionTaskCountCompleted {
            // Remote execution task counts use their own field, apart from
            // TaskCountCompletedEvent, even though both report a task count.
            add { RemoteExecutionTaskCountCompletedEvent += value; }
            remove { RemoteExecutionTaskCountCompletedEvent -= value; }
        }
    }
}
