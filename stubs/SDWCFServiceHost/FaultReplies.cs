// Stand-in for the way the Windows service's hosts send the services' faults (033 throws FaultException<SDResult>), in a
// form Mono's duplex net.tcp client (012's clients) takes. As Mono's dispatcher builds a fault, that client cannot take
// it: the fault code is written unprefixed ("Sender", with no namespace), which its reader cannot resolve ("Received an
// invalid SOAP Fault message"), and its DuplexClientRuntimeChannel hands the waiting call only a message whose action is
// one of the operation's messages' (a fault carries its fault action), throwing any other fault on its receive loop, so
// the call never returns. The "faultReplies" service behavior sends the fault with its code in the SOAP 1.2 envelope's
// namespace ("s:Sender") and the action of the operation's reply; the detail stays as it is.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace SDWCFServiceHost
{
    public class FaultRepliesBehavior : IServiceBehavior, IErrorHandler
    {
        const string Soap12Namespace = "http://www.w3.org/2003/05/soap-envelope";   // net.tcp sends SOAP 1.2
        readonly Dictionary<string, string> replyActions = new Dictionary<string, string>();

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ServiceEndpoint endpoint in serviceDescription.Endpoints)
                foreach (OperationDescription operation in endpoint.Contract.Operations)
                    if (operation.Messages.Count == 2)
                        replyActions[operation.Messages[0].Action] = operation.Messages[1].Action;
            foreach (ChannelDispatcherBase dispatcher in serviceHostBase.ChannelDispatchers)
                ((ChannelDispatcher)dispatcher).ErrorHandlers.Add(this);
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            FaultException faultException = error as FaultException;
            string replyAction;
            if (faultException == null || OperationContext.Current == null || !replyActions.TryGetValue(OperationContext.Current.IncomingMessageHeaders.Action, out replyAction))
                return;
            object detail = error.GetType().GetProperty("Detail")?.GetValue(error);
            FaultCode code = new FaultCode(faultException.Code.Name, Soap12Namespace);
            fault = Message.CreateMessage(version, detail == null ? MessageFault.CreateFault(code, faultException.Reason)
                : MessageFault.CreateFault(code, faultException.Reason, detail, new DataContractSerializer(detail.GetType()), null, null), replyAction);
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters) { }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase) { }
    }

    public class FaultRepliesElement : BehaviorExtensionElement
    {
        public override Type BehaviorType => typeof(FaultRepliesBehavior);

        protected override object CreateBehavior() => new FaultRepliesBehavior();
    }
}
