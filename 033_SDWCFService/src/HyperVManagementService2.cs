/*
 * Exposes Hyper-V disk and host configuration operations over WCF by forwarding each call to a
 * CHyperVManagement2Adaptor held in a static dictionary that every session shares. Each operation
 * first runs ApplicationRole.CheckUserValidity. Then, under one static lock, it looks up the
 * adaptor for the session's key, creating it on first use, and passes the adaptor's result to
 * SDResult.CheckSDResult or CheckSDResultandthrowFault. The key depends on whether SetRemoteServer
 * has given the session a remote server name, so that call has to come before the operations it
 * should affect. Failures reach the client as FaultException<SDResult>: faults already of that
 * type pass through as they are, and any other exception is wrapped with its message.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Timers;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Security.Principal;

using SDManagedInterfaces;
using SDManagedAdaptor;
using SDManagedServices;

namespace SDWCFService
{
	/// <summary>
	/// With InstanceContextMode.PerSession WCF gives each client session its own service object, so
	/// szRemoteServerName and strID belong to that caller alone.
	/// </summary>
	[Serializable]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Reentrant, Namespace = "SnapDrive.HyperVManagementService2")]
	public class HyperVManagementService2 : IHyperVManagementService2
	{
		/// <summary>
		/// Adaptors keyed by GetServerID. Because the field is static, it outlives any one service
		/// object and is shared by all of them, so every read and write goes through objMutex.
		/// </summary>
		static readonly Dictionary<string, CHyperVManagement2Adaptor> hyperAdapter2List = new Dictionary<string, CHyperVManagement2Adaptor>();
		/// <summary>
		/// Per-object GUID string, set once in the constructor. It keeps remote keys distinct
		/// between sessions and tags the log lines.
		/// </summary>
		private String strID;

		// COM VM name to be provided when remote request for VDI is being done.
		private String szRemoteServerName;

		/// <summary>
		/// One lock covers both the dictionary and every adaptor call. Monitor locks are reentrant,
		/// so AddToList can take it again on a thread that already holds it.
		/// </summary>
		static object objMutex = new object();

		// Factory method to get the Instance.
		static public HyperVManagementService2 GetAnInstance()
		{
			// Each call returns a new object with a new strID and an empty remote name.
			HyperVManagementService2 hyperMgmtSrv = new HyperVManagementService2();
			return hyperMgmtSrv;
		}

		/// <summary>
		/// Private, so code outside the class gets objects through GetAnInstance. The empty remote
		/// name means the shared local key is used until SetRemoteServer is called.
		/// </summary>
		HyperVManagementService2()
		{
			szRemoteServerName = "";
			Guid id = Guid.NewGuid();
			strID = id.ToString();
			LogUtility.WriteLog("HyperVManagementService2 Constructor called : " + strID);
		}
		/// <summary>
		/// Builds the adaptor with the remote name as it is at this moment. A later SetRemoteServer
		/// does not change existing adaptors; it only produces a new key, which then gets its own
		/// adaptor.
		/// </summary>
		private void AddToList()
		{
			lock (objMutex)
			{
				LogUtility.WriteLog("HyperVManagementService2 Adding" + GetServerID() + " in list");
				// The operations have already checked this under the same lock, so the repeat
				// check costs nothing, and it keeps Add from throwing on a duplicate key when
				// AddToList is called on its own.
				if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
				{
					hyperAdapter2List.Add(GetServerID(), new CHyperVManagement2Adaptor(szRemoteServerName));
					LogUtility.WriteLog("HyperVManagementService2 Added :" + GetServerID() + " in list, Count " + hyperAdapter2List.Count);
				}
			}

		}
		/// <summary>
		/// Drops the adaptor for the current key. When the key is absent, nothing happens.
		/// </summary>
		private void RemoveFromList()
		{
			lock (objMutex)
			{
				LogUtility.WriteLog("HyperVManagementService2 removing" + hyperAdapter2List.Count);
				// Remove returns false for an absent key, so only an actual removal is logged.
				if (hyperAdapter2List.Remove(GetServerID()) == true)
				{
					LogUtility.WriteLog("HyperVManagementService2 Removed :" + GetServerID() + " from list Count " + hyperAdapter2List.Count);
				}
			}

		}
		/// <summary>
		/// Example: with no remote name, every session gets Helper.UniqueInstanceName and so shares
		/// one adaptor. With remote name HOST1 and strID abc, the key is HOST1_abc, so two sessions
		/// naming the same host still get separate adaptors.
		/// </summary>
		private string GetServerID()
		{
			string szServerId = "";
			if (szRemoteServerName.Equals(""))
			{
				szServerId = Helper.UniqueInstanceName;
			}
			else
			{
				szServerId = szRemoteServerName + "_" + strID;
			}
			return szServerId;
		}
		#region IHyperVManagementService2 Members
		public virtual SDManagedInterfaces.SDResult SetRemoteServer(String remoteServer)
		{
			SDResult sdRes = null;
			sdRes = new SDResult();

			LogUtility.WriteLog("HyperVManagementService2.SetRemoteServer  called : " + strID);
			// The check runs before the name is stored, so a rejected caller leaves the session's
			// key unchanged. This method has no try block, so an exception from the check leaves
			// it without the FaultException wrapping the operations apply.
			ApplicationRole.CheckUserValidity();
			// Affects only calls made after this one. An empty string sends the session back to
			// the shared local key.
			szRemoteServerName = remoteServer;

			return sdRes;
		}

		public virtual SDManagedInterfaces.SDResult GetRemoteServer(ref String remoteServer)
		{
			SDResult sdRes = null;
			sdRes = new SDResult();

			LogUtility.WriteLog("HyperVManagementService2.GetRemoteServer  called : " + strID);
			// Returns what SetRemoteServer stored, or an empty string if it was never called for
			// this session.
			remoteServer = szRemoteServerName;

			return sdRes;
		}
		public virtual void GetHypervSystemDetails2(out HyperVSystemDetails2 pDetails2, String vm_name)
		{
			SDResult sdRes = null;
			COMException COMExcp = null;
			Exception excp = null;
			LogUtility.WriteLog("entered GetHypervSystemDetails2 : " + strID);
			sdRes = new SDResult();
			try
			{
				ApplicationRole.CheckUserValidity();
				// The lock spans lookup, creation and the adaptor call, so adaptor calls from all
				// sessions run one at a time.
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// There is no FaultException<SDResult> handler in this method, so anything
					// thrown here, including such a fault, goes through the two handlers below and
					// is wrapped in a new FaultException<SDResult>.
					SDResult.CheckSDResult(hyperAdapter2List[GetServerID()].GetHypervSystemDetails2(out pDetails2, vm_name));
				}
			}
			catch (COMException comEx)
			{
				// COMException derives from Exception, so it has to be caught first to reach this
				// handler. Apart from the log text, it is handled the same way as the general
				// case.
				COMExcp = comEx;
				LogUtility.WriteLog("GetHypervSystemDetails2 thrown an COMException exception Reason:" + COMExcp.Message);
				sdRes = new SDResult(COMExcp);
				throw new FaultException<SDResult>(sdRes, COMExcp.Message);
			}
			catch (Exception e)
			{
				excp = e;

				LogUtility.WriteLog("GetHypervSystemDetails2 thrown an  exception Reason: " + excp.Message);
				sdRes = new SDResult(excp);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
				// Runs on both success and failure. The other operations log their finish only
				// after a successful return.
				LogUtility.WriteLog("exited GetHypervSystemDetails2");
			}
		}


		public virtual void GetVirtualDiskSystemInfo([MarshalAs(UnmanagedType.U1)] Boolean bInternalCall, out VDSysInfoBuffer pBuffer)
		{
			SDResult sdRes = null;
			COMException COMExcp = null;
			Exception excp = null;
			FaultException<SDResult> faultExcp = null;

			LogUtility.WriteLog("HyperVManagementService2.GetVirtualDiskSystemInfo called " + strID);
			sdRes = new SDResult();
			// Stays null unless the adaptor call assigns it.
			pBuffer = null;
			try
			{
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// A FaultException<SDResult> raised here is caught first below and rethrown as
					// it is, so the general handler does not wrap it a second time.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].GetVirtualDiskSystemInfo(bInternalCall, out pBuffer));
				}
			}
			catch (FaultException<SDResult> faultExcp2)
			{
				faultExcp = faultExcp2;
				LogUtility.WriteLog("HyperVManagementService2.GetVirtualDiskSystemInfo thrown an exception Reason:- " + faultExcp.Detail._message);
				throw faultExcp;
			}
			catch (COMException comEx)
			{
				COMExcp = comEx;
				sdRes = new SDResult(COMExcp);
				LogUtility.WriteLog("HyperVManagementService2.GetVirtualDiskSystemInfo thrown an exception Reason:- " + COMExcp.Message);
				// The new fault carries an SDResult built from the COM exception, so the client
				// sees it in the fault detail.
				throw new FaultException<SDResult>(sdRes, COMExcp.Message);
			}
			catch (Exception e)
			{
				excp = e;
				sdRes = new SDResult(excp);
				LogUtility.WriteLog("HyperVManagementService2.GetVirtualDiskSystemInfo thrown an exception Reason:- " + excp.Message);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			// Reached only when nothing was thrown, because every catch above rethrows.
			LogUtility.WriteLog("Finish HyperVManagementService2.GetVirtualDiskSystemInfo");
		}

		public virtual void CanCreateVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, out VDCreateInfo pCreateInfo)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			LogUtility.WriteLog("HyperVManagementService2.CanCreateVirtualDiskUsingFilerNameAndPath called " + strID);
			sdRes = new SDResult();
			// Stays null unless the adaptor call assigns it.
			pCreateInfo = null;
			try
			{
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// A fault raised by the check keeps its own SDResult. Any other exception,
					// including a COMException, is wrapped by the general handler, because this
					// method has no separate COM handler.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].CanCreateVirtualDiskUsingFilerNameAndPath(filername, filerpath, out pCreateInfo));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.CanCreateVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				sdRes = new SDResult(excp);
				LogUtility.WriteLog("HyperVManagementService2.CanCreateVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + excp.Message);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			// Logged only on success.
			LogUtility.WriteLog("HyperVManagementService2.CanCreateVirtualDiskUsingFilerNameAndPath method returned successfully");
		}
		public virtual void CanConnectVirtualDiskUsingFilerNameAndPath(String filername, String filerpath, out VDConnectInfo pConnectInfo)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			LogUtility.WriteLog("HyperVManagementService2.CanConnectVirtualDiskUsingFilerNameAndPath called " + strID);
			sdRes = new SDResult();
			pConnectInfo = null;
			try
			{
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// Same lookup-or-create under objMutex as the other operations, so the adaptor
					// used depends on the remote name at the time of the call.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].CanConnectVirtualDiskUsingFilerNameAndPath(filername, filerpath, out pConnectInfo));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.CanConnectVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				sdRes = new SDResult(excp);
				LogUtility.WriteLog("HyperVManagementService2.CanConnectVirtualDiskUsingFilerNameAndPath thrown an exception Reason:- " + excp.Message);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			// Logged only on success.
			LogUtility.WriteLog("HyperVManagementService2.CanConnectVirtualDiskUsingFilerNameAndPath method returned successfully");
		}

		public virtual void ConnectVirtualDisk(VDConnectParam pConnectParam, [MarshalAs(UnmanagedType.U1)] Boolean bIgnoreCloneLicense, [MarshalAs(UnmanagedType.U1)] Boolean bFlrMount, out VDInfo vdInfo)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			sdRes = new SDResult();
			vdInfo = null;
			try
			{
				LogUtility.WriteLog("HyperVManagementService2.ConnectVirtualDisk called");
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// vdInfo is meaningful only when this returns without throwing. On a fault,
					// the client receives no VDInfo.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].ConnectVirtualDisk(pConnectParam, bIgnoreCloneLicense, bFlrMount, out vdInfo));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.ConnectVirtualDisk thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				LogUtility.WriteLog("HyperVManagementService2.ConnectVirtualDisk thrown an exception Reason:- " + excp.Message);
				sdRes = new SDResult(excp);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			// Logged only on success.
			LogUtility.WriteLog("HyperVManagementService2.ConnectVirtualDisk method returned successfully");
		}

		public virtual void CreateVirtualDisk(VDCreateParam pCreateParam, out VDInfo vdInfo)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			sdRes = new SDResult();
			vdInfo = null;
			try
			{
				LogUtility.WriteLog("HyperVManagementService2.CreateVirtualDisk called");
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// vdInfo is meaningful only when this returns without throwing. On a fault,
					// the client receives no VDInfo.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].CreateVirtualDisk(pCreateParam, out vdInfo));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.CreateVirtualDisk thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				LogUtility.WriteLog("HyperVManagementService2.CreateVirtualDisk thrown an exception Reason:- " + excp.Message);
				sdRes = new SDResult(excp);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			LogUtility.WriteLog("HyperVManagementService2.CreateVirtualDisk method returned successfully");
		}

		public virtual void AttachPassthroughDiskToVM(String filername, String filerpath, String vm_name)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			sdRes = new SDResult();
			try
			{
				LogUtility.WriteLog("HyperVManagementService2.AttachPassthroughDiskToVM called");
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// There is no out value, so success is signalled only by the absence of a
					// fault.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].AttachPassthroughDiskToVM(filername, filerpath, vm_name));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.AttachPassthroughDiskToVM thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				LogUtility.WriteLog("HyperVManagementService2.AttachPassthroughDiskToVM thrown an exception Reason:- " + excp.Message);
				sdRes = new SDResult(excp);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			LogUtility.WriteLog("HyperVManagementService2.AttachPassthroughDiskToVM method returned successfully");
		}
		/// <summary>
		/// iOpType is passed to the adaptor unchanged. This method applies no rule of its own to
		/// it.
		/// </summary>
		public virtual void DetachPassthroughDiskFromVM(String filername, String filerpath, String vm_name, int iOpType)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			sdRes = new SDResult();
			try
			{
				LogUtility.WriteLog("HyperVManagementService2.DetachPassthroughDiskFromVM called");
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// There is no out value, so success is signalled only by the absence of a
					// fault.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].DetachPassthroughDiskFromVM(filername, filerpath, vm_name, iOpType));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.DetachPassthroughDiskFromVM thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				LogUtility.WriteLog("HyperVManagementService2.DetachPassthroughDiskFromVM thrown an exception Reason:- " + excp.Message);
				sdRes = new SDResult(excp);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			LogUtility.WriteLog("HyperVManagementService2.DetachPassthroughDiskFromVM method returned successfully");
		}

		public virtual void SetHyperVParentConfig(
					HyperVParentConfig inConfig)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			sdRes = new SDResult();
			try
			{
				LogUtility.WriteLog("HyperVManagementService2.SetHyperVParentConfig called");
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// The configuration goes to the adaptor for this session's key. With a remote
					// name set, it reaches that session's remote adaptor, not the shared local
					// one.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].SetHyperVParentConfig(inConfig));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.SetHyperVParentConfig thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				LogUtility.WriteLog("HyperVManagementService2.SetHyperVParentConfig thrown an exception Reason:- " + excp.Message);
				sdRes = new SDResult(excp);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			LogUtility.WriteLog("HyperVManagementService2.SetHyperVParentConfig method returned successfully");
		}

		public virtual void RemoveHyperVParentConfig(String inHostName)
		{
			SDResult sdRes = null;
			FaultException<SDResult> fexcp = null;
			Exception excp = null;

			sdRes = new SDResult();
			try
			{
				LogUtility.WriteLog("HyperVManagementService2.RemoveHyperVParentConfig called");
				// Check whether the user is Admin if not throw an exception
				ApplicationRole.CheckUserValidity();
				lock (objMutex)
				{
					if (hyperAdapter2List.ContainsKey(GetServerID()) == false)
					{
						AddToList();
					}
					// Same routing as SetHyperVParentConfig, so a removal reaches the adaptor for
					// the key current at call time.
					SDResult.CheckSDResultandthrowFault(hyperAdapter2List[GetServerID()].RemoveHyperVParentConfig(inHostName));
				}
			}
			catch (FaultException<SDResult> fexcp1)
			{
				fexcp = fexcp1;
				LogUtility.WriteLog("HyperVManagementService2.RemoveHyperVParentConfig thrown an exception Reason:- " + fexcp.Detail._message);
				throw fexcp;
			}
			catch (Exception e)
			{
				excp = e;
				LogUtility.WriteLog("HyperVManagementService2.RemoveHyperVParentConfig thrown an exception Reason:- " + excp.Message);
				sdRes = new SDResult(excp);
				throw new FaultException<SDResult>(sdRes, excp.Message);
			}
			finally
			{
			}
			// Logged only on success.
			LogUtility.WriteLog("HyperVManagementService2.RemoveHyperVParentConfig method returned successfully");
		}

		#endregion
	}
}
