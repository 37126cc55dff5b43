// The restore agent service: IRestoreAgent over the restore session. Every failure reaches the caller as a
// FaultException<RAFault> carrying the error id and its text; subscribed callers hear of expired clones.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using GaldaLor.SnapManager;
using RestoreAgentUtils;
using vDiskClient;
using Session = RestoreAgentWCFSvc.RestoreSession.RestoreSession;

namespace RestoreAgentWCFSvc
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public class RestoreAgent : IRestoreAgent
    {
        /// <summary>
        /// The binding of the service and its callers: SOAP 1.2 text over TCP, duplex, no security (Mono's
        /// binary net.tcp encoding loses the namespaces a fault code needs).
        /// </summary>
        public static System.ServiceModel.Channels.Binding CreateBinding()
        {
            return new System.ServiceModel.Channels.CustomBinding(
                new System.ServiceModel.Channels.TextMessageEncodingBindingElement(System.ServiceModel.Channels.MessageVersion.Soap12WSAddressing10, System.Text.Encoding.UTF8),
                new System.ServiceModel.Channels.TcpTransportBindingElement());
        }

        private static readonly List<IRestoreAgentCallBack> callbacks = new List<IRestoreAgentCallBack>();

        /// <summary>Tells every subscribed caller that a clone expired; callers that are gone are dropped.</summary>
        public static void CallClients(HyperVisorVisibleVDiskCloneInfo disk)
        {
            IRestoreAgentCallBack[] current;
            lock (callbacks)
            {
                current = callbacks.ToArray();
            }
            foreach (IRestoreAgentCallBack callback in current)
            {
                try
                {
                    callback.OnBackupExpired(disk);
                }
                catch (Exception ex)
                {
                    LogUtility.WriteWarning("Dropping a callback client: {0}", ex.Message);
                    lock (callbacks)
                    {
                        callbacks.Remove(callback);
                    }
                }
            }
        }

        private static Session Session
        {
            get { return Singleton<Session>.Instance; }
        }

        /// <summary>The fault code: in the contract's namespace, which Mono declares beside the code so that the caller can read it.</summary>
        private static readonly FaultCode SenderCode = new FaultCode("RAFault", "http://GaldaLor.RestoreAgentWCFSvc/RestoreAgent");

        private static T Run<T>(string operation, Func<T> body)
        {
            try
            {
                LogUtility.WriteInfo("RestoreAgent::{0}()", operation);
                return body();
            }
            catch (FaultException)
            {
                throw;
            }
            catch (RAException ex)
            {
                LogUtility.WriteError("{0} failed: {1}", operation, ex.Message);
                string text = RestoreAgentResources.ErrorMessages.GetMessage(ex.ErrorId, ex.Args);
                throw new FaultException<RAFault>(new RAFault { ErrorId = ex.ErrorId, Message = text }, new FaultReason(text), SenderCode);
            }
            catch (Exception ex)
            {
                LogUtility.WriteError("{0} failed: {1}", operation, ex);
                throw new FaultException<RAFault>(new RAFault { ErrorId = "ERR_INTERNAL", Message = ex.Message }, new FaultReason(ex.Message), SenderCode);
            }
        }

        private static void Run(string operation, Action body)
        {
            Run(operation, () => { body(); return true; });
        }

        public void SetConfiguration(string ConfigString)
        {
            Run("SetConfiguration", () => Session.SetConfiguration(ConfigString));
        }

        public void ClearConfiguration()
        {
            Run("ClearConfiguration", () => Session.ClearConfiguration());
        }

        public List<HyperVisorVisibleGuestInfo> GetAccessibleSourceVMs(out Exception exFromHyperVisor)
        {
            Exception ex = null;
            var result = Run("GetAccessibleSourceVMs", () => Session.GetAccessibleSourceVMs(out ex));
            exFromHyperVisor = ex;
            return result;
        }

        public List<HyperVisorBackupRootedHierarchy> GetBackups(GuestIdentifier guest, out Exception exFromHyperVisor)
        {
            Exception ex = null;
            var result = Run("GetBackups", () => Session.GetSourceVM(guest).GetBackupRootedHierarchy(out ex));
            exFromHyperVisor = ex;
            return result;
        }

        public List<HyperVisorDiskRootedHierarchy> GetDisks(GuestIdentifier guest, out Exception exFromHyperVisor)
        {
            Exception ex = null;
            var result = Run("GetDisks", () => Session.GetSourceVM(guest).GetDiskRootedHierarchy(out ex));
            exFromHyperVisor = ex;
            return result;
        }

        public bool GetBackupsAndDisks(GuestIdentifier guest, out List<HyperVisorBackupRootedHierarchy> backups, out List<HyperVisorDiskRootedHierarchy> disks, out Exception exFromHyperVisor)
        {
            List<HyperVisorBackupRootedHierarchy> b = null;
            List<HyperVisorDiskRootedHierarchy> d = null;
            Exception ex = null;
            bool result = Run("GetBackupsAndDisks", () => Session.GetSourceVM(guest).GetBackupRootedAndDiskRootedHierarchies(out b, out d, out ex));
            backups = b;
            disks = d;
            exFromHyperVisor = ex;
            return result;
        }

        public HyperVisorVisibleVDiskCloneInfo Mount(string backupId, VDiskIdentifier vDiskId, string mountPoint)
        {
            return Run("Mount", () => Session.GetDiskOperationMediator(vDiskId).Mount(backupId, mountPoint));
        }

        public void Dismount(VDiskIdentifier vDiskId)
        {
            Run("Dismount", () => Session.GetDiskOperationMediator(vDiskId).UnMount());
        }

        public bool IsConfigured()
        {
            return Run("IsConfigured", () => Session.IsConfigured);
        }

        public SessionType GetSessionType()
        {
            return Run("GetSessionType", () => Session.SessionType);
        }

        public void SubscribToServerCallBack()
        {
            var callback = OperationContext.Current.GetCallbackChannel<IRestoreAgentCallBack>();
            lock (callbacks)
            {
                if (!callbacks.Contains(callback))
                {
                    callbacks.Add(callback);
                }
            }
        }

        public void RemoveFromServerCallBackList()
        {
            var callback = OperationContext.Current.GetCallbackChannel<IRestoreAgentCallBack>();
            lock (callbacks)
            {
                callbacks.Remove(callback);
            }
        }
    }
}
