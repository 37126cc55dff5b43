/*
 * Keeps one shared registry of SnapDrive operations in progress, each held in an
 * SDOperationProgress entry for a host, and defines the operation classes stored in it. Callers
 * add progress messages, replace, remove or look up entries by host name, compared without case,
 * plus the operation type. Space reclaim entries are matched by disk serial number, create and
 * connect lookups by filer path, and snap lookups by snapshot name. Each registry method locks the
 * holder first, and SpaceReclaimOperation's constructor calls the holder itself. Also provides
 * display strings for operation types and transport protocol constants.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Microsoft.ManagementConsole;
using SDManagedInterfaces;

#endregion

namespace SnapDriveSnapIn
{
	public class SDOperationProgressHolder
	{
		/// <summary>
		/// Created on the first call to GetUniqueInstance; the private constructor keeps every
		/// caller going through that accessor.
		/// </summary>
		private static SDOperationProgressHolder uniqueInstance;
		public static SDOperationProgressHolder GetUniqueInstance()
		{
			if(uniqueInstance == null)
				uniqueInstance = new SDOperationProgressHolder();
			return uniqueInstance;
		}

		/// <summary>
		/// Every holder method locks on the holder itself before reading or changing this list;
		/// entries are matched on sHostName without regard to case.
		/// </summary>
		public List<SDOperationProgress> operationProgressList = new List<SDOperationProgress>();

		private SDOperationProgressHolder()
		{
		}



	 	/// <summary>
	 	/// Walks the list for the first entry on the same host that matches, and appends the
	 	/// message there; with no match it makes a new entry from server and operation, gives it
	 	/// the message, then adds it. Only server is used for the match, while szMachineName goes
	 	/// along with the message.
	 	/// </summary>
	 	public    void AddOperationProgressMessage(string server, SDOperation operation,string szMachineName, SDOperationData data)
		{
			lock(this)
			{
				bool itemfound = false;
				SDOperationProgress targetOperationProgress = null;
				foreach(SDOperationProgress op in operationProgressList)
				{
					if(String.Compare(op.sHostName , server, true) == 0)
					{
						//for space reclaim operations the disk serial number must match
						if(operation is SpaceReclaimOperation && operation.OperationType == SDOperationType.SpaceReclaimer)
						{
							SpaceReclaimOperation operation1 = (SpaceReclaimOperation)operation;
							SpaceReclaimOperation operation2 = op.sdoperation as SpaceReclaimOperation;
							// Any entry on the host that is not a space reclaim, or is one for
							// another disk, is skipped, so reclaims on two disks of one host keep
							// two separate entries.
							if(operation2 == null || operation1.VirtualDiskInfo.szDiskSerialNum != operation2.VirtualDiskInfo.szDiskSerialNum)
								continue;

							itemfound = true;
							targetOperationProgress = op;
							break;
						}
						//otherwise check only for the type of the operation, since we can have more than one server operations
						else
						{
							// For every other case the first host entry with the same type wins,
							// so two DiskCreate operations on one host share a single entry.
							if(op.sdoperation.OperationType == operation.OperationType)
							{
								itemfound = true;
								targetOperationProgress = op;
								break;
							}
						}
					}
				}
				if(itemfound)
				{
					//add the message to the progress of the given Operation
					targetOperationProgress.AddOperationProgressMessage(szMachineName, data);

				}
				else
				{
					SDOperationProgress operationprogress = new SDOperationProgress(server, operation);
					operationprogress.AddOperationProgressMessage(szMachineName, data);
					operationProgressList.Add( operationprogress );
				}
			}
        }

		/// <summary>
		/// Uses the same matching as AddOperationProgressMessage, except that the reclaim branch
		/// only tests the runtime class; a match has its stored operation replaced, and no entry is
		/// created when nothing matches.
		/// </summary>
		public    void UpdateOperation(string server, SDOperation operation)
		{
			lock(this)
			{
				bool itemfound = false;
				SDOperationProgress targetOperationProgress = null;
				foreach(SDOperationProgress op in operationProgressList)
				{
					if(String.Compare(op.sHostName , server, true) == 0)
					{
						//for space reclaim operations the disk serial number must match
						if(operation is SpaceReclaimOperation)
						{
							SpaceReclaimOperation operation1 = (SpaceReclaimOperation)operation;
							SpaceReclaimOperation operation2 = op.sdoperation as SpaceReclaimOperation;
							if(operation2 == null || operation1.VirtualDiskInfo.szDiskSerialNum != operation2.VirtualDiskInfo.szDiskSerialNum)
								continue;
							itemfound = true;
							targetOperationProgress = op;
							break;
						}
						//otherwise check only for the type of the operation, since we can have more than one server operations
						else
						{
							if(op.sdoperation.OperationType == operation.OperationType)
							{
								itemfound = true;
								targetOperationProgress = op;
								break;
							}
						}
					}
				}
				if(itemfound)
				{
					//update the sdoperation for the given Operation
					targetOperationProgress.sdoperation = operation;
				}
			}
		}

		/// <summary>
		/// An entry must match host and type before the reclaim serial check runs; only the first
		/// match is removed.
		/// </summary>
		public    void RemoveOperationProgress(string server, SDOperation operation)
		{
			lock(this)
			{
				foreach(SDOperationProgress op in operationProgressList)
				{
					if(String.Compare(op.sHostName , server, true) == 0 && op.sdoperation.OperationType == operation.OperationType)
					{
						//for space reclaim operations the disk serial number must match
						if(operation is SpaceReclaimOperation && operation.OperationType == SDOperationType.SpaceReclaimer)
						{
							SpaceReclaimOperation operation1 = (SpaceReclaimOperation)operation;
							SpaceReclaimOperation operation2 = (SpaceReclaimOperation)op.sdoperation;
							if(operation1.VirtualDiskInfo.szDiskSerialNum != operation2.VirtualDiskInfo.szDiskSerialNum)
								continue;
							// The break straight after Remove is required, since a List changed
							// during foreach makes the enumerator throw on its next step.
							operationProgressList.Remove(op);
							break;
						}
						operationProgressList.Remove(op);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Removes at most one entry per call: the first failed DiskOperation (or subclass) for the
		/// host. The removal happens after the loop, so the list is not changed while it is being
		/// enumerated.
		/// </summary>
		public    void RemoveDiskOperationProgress(string server)
		{
			lock(this)
			{
				bool itemfound = false;
				SDOperationProgress targetOperationProgress = null;
				foreach(SDOperationProgress op in operationProgressList)
				{
					if(String.Compare(op.sHostName , server, true) == 0
						&& op.sdoperation is DiskOperation
						&& op.sdoperation.OperationStatus == SDOperationStatus.OperationFailed)
					{
						itemfound = true;
						targetOperationProgress = op;
						break;
					}
				}
				if(itemfound  && targetOperationProgress != null)
				{
					operationProgressList.Remove(targetOperationProgress);
				}
			}
		}

		/// <summary>
		/// Same as RemoveDiskOperationProgress but for a failed operation of any class; clearing
		/// several failures needs several calls.
		/// </summary>
		public    void RemoveFailedOperationProgress(string server)
		{
			lock(this)
			{
				bool itemfound = false;
				SDOperationProgress targetOperationProgress = null;
				foreach(SDOperationProgress op in operationProgressList)
				{
					if(String.Compare(op.sHostName , server, true) == 0
						&& op.sdoperation.OperationStatus == SDOperationStatus.OperationFailed)
					{
						itemfound = true;
						targetOperationProgress = op;
						break;
					}
				}
				if(itemfound && targetOperationProgress != null)
				{
					operationProgressList.Remove(targetOperationProgress);
				}
			}
		}

		/// <summary>
		/// Returns the first matching disk operation for the host and puts its entry in op; with no
		/// match both are null. The subclasses are tested before DiskOperation because both are
		/// DiskOperations, and they must be matched by filer path, not by serial number.
		/// </summary>
		public DiskOperation FindDiskOperation(string hostname, VDInfo info, out SDOperationProgress op)
		{
			lock(this)
			{
				op = null;
				SDOperationProgress operationprogress = null;
				foreach(SDOperationProgress iterator in operationProgressList)
				{
					if(String.Compare(hostname, iterator.sHostName, true) == 0)
					{
						operationprogress = iterator;
						if(operationprogress.sdoperation is DiskCreateOperation)
						{
							DiskCreateOperation diskcreateoperation = (DiskCreateOperation)operationprogress.sdoperation;
							// A create entry is skipped when the path differs or the disk is
							// already initialized, and it never falls through to the serial check,
							// so an initialized disk can only match plain DiskOperation entries.
							if(diskcreateoperation.diskCreateInfo.szFilerBasedPath != info.szFilerDiskPath || info.bInitialized)
								continue;
							//store the sdoperationprogress also here
							op = operationprogress;
							return diskcreateoperation;

						}
						else if(operationprogress.sdoperation is DiskConnectOperation)
						{
							DiskConnectOperation diskconnectoperation = (DiskConnectOperation)operationprogress.sdoperation;
							if(diskconnectoperation.diskConnectInfo.szFilerBasedPath != info.szFilerDiskPath || info.bInitialized)
								continue;
							//store the sdoperationprogress also here
							op = operationprogress;
							return diskconnectoperation;
						}
						else if(operationprogress.sdoperation is DiskOperation)
						{
							DiskOperation diskoperation = (DiskOperation)operationprogress.sdoperation;
							// Plain disk operations such as delete, disconnect or space reclaim
							// are matched only by serial number, and bInitialized plays no part
							// here.
							if(diskoperation.VirtualDiskInfo.szDiskSerialNum == info.szDiskSerialNum)
							{
								//store the sdoperationprogress also here
								op = operationprogress;
								return diskoperation;
							}
						}
					}
				}
				return null;
			}

        }

        /// <summary>
        /// Returns the first SnapCreate or SnapRestore operation on the host whose SnapName equals
        /// info.snapName, and puts its entry in op; other snap types never match, and with no match
        /// both are null.
        /// </summary>
        public   SnapOperation FindSnapOperation(string hostname, SnapSVCStat3 info, out SDOperationProgress op)
		{
			lock(this)
			{
				op = null;
				SDOperationProgress operationprogress = null;
				foreach(SDOperationProgress iterator in operationProgressList)
				{
					if(String.Compare(hostname, iterator.sHostName, true) == 0)
					{
						operationprogress = iterator;
						if(operationprogress.sdoperation is SnapOperation)
						{
							SnapOperation snapoperation = (SnapOperation)operationprogress.sdoperation;

							// A null info matches the first SnapCreate entry on the host, whatever
							// its name.
							if(snapoperation.OperationType == SDOperationType.SnapCreate
							&& (info == null || snapoperation.SnapName == info.snapName) )
							{
								//store the sdoperationprogress also here
								op = operationprogress;
								return snapoperation;
							}
							// A null info likewise matches the first SnapRestore entry on the host.
							if(snapoperation.OperationType == SDOperationType.SnapRestore
								&& (info == null || snapoperation.SnapName == info.snapName) )
							{
								//store the sdoperationprogress also here
								op = operationprogress;
								return snapoperation;
							}
						}
					}
				}
				return null;
			}
        }
	}

	/// <summary>
	/// Base of every registry operation: holds its type, status, machine name, result, and a count
	/// that is checked against a maximum set by the type.
	/// </summary>
	public class SDOperation
	{
		public SDOperationType _type;
		protected SDOperationStatus _status;
		protected string sMachineName;
		protected SDResult _result;
		/// <summary>
		/// Set from the type at construction; it is 0 for any type without a maximum.
		/// </summary>
		int iOperationCountMax;
		int iOperationsCount;

		public int OperationCountMax
		{
			get{return this.iOperationCountMax;}
		}

		public int OperationsCount
		{
			get{return this.iOperationsCount;}
		}

		public string MachineName
		{
			get{return this.sMachineName;}
		}

		public override string ToString()
		{
			return "";
		}
		public SDOperation(SDOperationType type, SDOperationStatus status, string sMachineName)
		{
			_type = type;
			_status = status;
			this.sMachineName = sMachineName;
			_result = null;
			// GetOperationCountMax switches on _type, so _type has to be assigned before this
			// call.
			iOperationCountMax = GetOperationCountMax();
			this.iOperationsCount = 0;
		}

		private void IncrementOperationCountMax()
		{
			this.iOperationCountMax++;
		}
		
		private void IncrementOperationCount()
		{
			this.iOperationsCount++;
		}

		/// <summary>
		/// Adds one to the count and, once the count reaches a non-zero maximum, raises the maximum
		/// by one. With a maximum of 3, the third call gives count 3 and max 4 and the fourth gives
		/// 4 and 5, so the count then always ends one below the maximum. With a maximum of 0, only
		/// the count grows.
		/// </summary>
		public void ReEvaluateOperationCount()
		{
			IncrementOperationCount();
			//if we are going above operation count max
			if(this.iOperationsCount > 0
					&& iOperationCountMax > 0
					&& this.iOperationsCount == this.iOperationCountMax)
			{
				IncrementOperationCountMax();
			}
		}

		/// <summary>
		/// Types not listed, such as DiskExpand, PathManagement or SpaceReclaimer, fall to the
		/// default and get 0, which turns off the maximum raise.
		/// </summary>
		private int GetOperationCountMax()
		{
			int retval = 0;
			switch(_type)
			{
				case SDOperationType.DiskCreate:
					retval = OperationCountMaximum.MAX_OPERATIONS_FOR_CREATE;
				break;

				case SDOperationType.DiskConnect:
					retval = OperationCountMaximum.MAX_OPERATIONS_FOR_CONNECT;
				break;

				case SDOperationType.DiskDelete:
					retval = OperationCountMaximum.MAX_OPERATIONS_FOR_DELETE;
				break;

				case SDOperationType.DiskDisconnect:
					retval = OperationCountMaximum.MAX_OPERATIONS_FOR_DISCONNECT;
				break;

				case SDOperationType.DiskForceDisconnect:
					retval = OperationCountMaximum.MAX_OPERATIONS_FOR_FORCE_DISCONNECT;
				break;

				case SDOperationType.SnapRestore:
					retval = OperationCountMaximum.MAX_OPERATIONS_FOR_SNAP_RESTORE;
				break;

				case SDOperationType.SnapCreate:
					retval = OperationCountMaximum.MAX_OPERATIONS_FOR_SNAP_CREATE;
				break;

				default:
					retval = 0;
				break;

			}
			return retval;
		}
		public SDOperationType OperationType
		{
			get{return _type;}
			set{_type = value;}
		}
		
		public SDOperationStatus OperationStatus
		{
			get{return _status;}
			set{_status = value;}
		}

		public SDResult OperationResult
		{
			get{return _result;}
			set{_result = value;}
		}
	}

	public class DiskOperation
		: SDOperation
	{
		public VDInfo vdInfo;
		public DiskOperation(SDOperationType type, SDOperationStatus status, VDInfo info, string sMachineName)
		: base(type, status, sMachineName)
		{
			vdInfo = info;
		}

		public DiskOperation(SDOperationType type, VDInfo info, string sMachineName)
			: base(type, SDOperationStatus.OperationNotStarted, sMachineName)
		{
			vdInfo = info;
		}

		/// <summary>
		/// Builds a log text of a header, the operation label and the server. Result text is added
		/// only when a result is set and the status is NotStarted or Failed. Types with no label,
		/// such as SpaceReclaimer or PathManagement, go straight to "on server - ".
		/// </summary>
		public override string ToString()
		{
			string szMessageText = "" ;
			szMessageText = "-------------------------  SnapDrive Operation Start ---------------------------------\n";

			if(this.OperationType == SDOperationType.DiskDisconnect)
				szMessageText += "Disk disconnect operation ";
			else if(this.OperationType == SDOperationType.DiskDelete)
				szMessageText += "Disk delete operation ";
			else if(this.OperationType == SDOperationType.DiskExpand)
				szMessageText += "Disk expand operation ";
			else if(this.OperationType == SDOperationType.DiskForceDisconnect)
				szMessageText += "Disk force disconnect operation ";
			else if(this.OperationType == SDOperationType.DiskCreate)
				szMessageText += "Disk Create operation ";
			else if(this.OperationType == SDOperationType.DiskConnect)
				szMessageText += "Disk connect operation ";

			szMessageText += "on server - " + sMachineName;
			
			if(this.OperationResult != null
				&& (this.OperationStatus == SDOperationStatus.OperationNotStarted || this.OperationStatus == SDOperationStatus.OperationFailed))
			{
				if(OperationResult.Failed())
					szMessageText += " failed for reason \n" + OperationResult._message;
				else
					szMessageText += " finished sucessfully \n" + OperationResult._message;
			}

			return szMessageText;
		}

		public VDInfo VirtualDiskInfo
		{
			get{return vdInfo;}
			set{vdInfo = value;}
		}
	}
	
	/// <summary>
	/// Its progress value and abort flag are public fields; the constructor updates the shared
	/// registry as soon as the object is built.
	/// </summary>
	public class SpaceReclaimOperation
		: DiskOperation
	{
		public uint dwProgress ;
		public bool bAborted;
		public SpaceReclaimOperation(SDOperationStatus status, VDInfo info, string sMachineName, uint dwProgress, bool bAborted)
			: base(SDOperationType.SpaceReclaimer, status, info, sMachineName)
		{
			this.dwProgress = dwProgress;
			this.bAborted = bAborted;
			// NotStarted removes this host's reclaim entry for the same disk serial. A progress
			// status adds a message whose text is dwProgress in decimal, so 42 becomes "42", and a
			// new entry stores this instance. Any other status leaves the registry alone. The base
			// constructor has already set vdInfo, which the serial match reads.
			if(status == SDOperationStatus.OperationNotStarted)
				SDOperationProgressHolder.GetUniqueInstance().RemoveOperationProgress(sMachineName, this);
			else if (status == SDOperationStatus.OperationProgress)
			{
				SDOperationProgressHolder.GetUniqueInstance().AddOperationProgressMessage(sMachineName, this, sMachineName, new SDOperationData(this.dwProgress.ToString(), SDOperationStatus.OperationProgress));
			}
		}
	}

	public class DiskCreateOperation
		:	DiskOperation
	{
		protected DiskCreateInfo diskcreateInfo;
		/// <summary>
		/// Starts with no VDInfo and no create info; diskCreateInfo has to be set before
		/// FindDiskOperation reads its szFilerBasedPath.
		/// </summary>
		public DiskCreateOperation(string szMachineName)
			: base(SDOperationType.DiskCreate, SDOperationStatus.OperationNotStarted, null, szMachineName)
		{
			diskcreateInfo	=	null;
		}

		public DiskCreateInfo diskCreateInfo
		{
			get{return this.diskcreateInfo; }
			set { diskcreateInfo = value; }
		}
	}

	public class DiskConnectOperation
		:	DiskOperation
	{
		protected DiskConnectInfo diskconnectInfo;
		/// <summary>
		/// Like DiskCreateOperation: diskConnectInfo is null until a caller sets it, and
		/// FindDiskOperation matches on its filer path.
		/// </summary>
		public DiskConnectOperation(string szMachineName)
			: base(SDOperationType.DiskConnect, SDOperationStatus.OperationNotStarted, null, szMachineName)
		{
			diskconnectInfo	=	null;
		}
		public DiskConnectInfo diskConnectInfo
		{
			get{return this.diskconnectInfo; }
			set { diskconnectInfo = value; }
		}
	}

	public class PathManagementOperation
		: DiskOperation
	{
		public VDPathsNodeParam PathNodeParam;
		public EPATHMANAGEMENTOPERATION ePathManagementOperation;

		/// <summary>
		/// PathNodeParam and ePathManagementOperation stay at their defaults here and are left to
		/// the caller to fill in.
		/// </summary>
		public PathManagementOperation(VDInfo info, string szMachineName)
			:	base(SDOperationType.PathManagement, SDOperationStatus.OperationNotStarted, info, szMachineName)
		{
		}
	}

	public class SnapOperation
		: SDOperation
	{
		private VDInfo vdInfo;
		private string snapName;
		private string sNewSnapName;
		private eSnapShotNodeType nodetype;
		private List<SnapSVCStat3> snaplist;

        /// <summary>
        /// Constructor to specify an existing snapShot.
        /// </summary>
        public SnapOperation(SDOperationType type, SDOperationStatus status, VDInfo info, string snapName, eSnapShotNodeType nodetype, string szMachineName)
			: base(type, status, szMachineName)
		{
			vdInfo = info;
            this.snapName = snapName;
            this.nodetype = nodetype;
		}

        /// <summary>
        /// Constructor to specify a new snapShot.
        /// </summary>
        public SnapOperation(SDOperationType type, SDOperationStatus status, VDInfo info, eSnapShotNodeType nodetype, string szMachineName)
			: base(type, status, szMachineName)
		{
			vdInfo = info;
            this.nodetype = nodetype;
		}

		/// <summary>
		/// Same layout as DiskOperation.ToString, with labels only for SnapCreate and SnapRestore.
		/// </summary>
		public override string ToString()
		{
			string szMessageText = "" ;
			szMessageText = "-------------------------  SnapDrive Operation Start ---------------------------------\n";

			if(this.OperationType == SDOperationType.SnapCreate)
				szMessageText += "Snap create operation ";
			else if(this.OperationType == SDOperationType.SnapRestore)
				szMessageText += "Snap Restore operation ";

            szMessageText += "on server - " + sMachineName;

            if (this.OperationResult != null
				&& (this.OperationStatus == SDOperationStatus.OperationNotStarted || this.OperationStatus == SDOperationStatus.OperationFailed))
			{
				if (OperationResult.Failed())
					szMessageText += " failed for reason given below\n" + OperationResult._message;
				else
					szMessageText += " finished sucessfully \n" + OperationResult._message;
			}

			return szMessageText;
		}

		public VDInfo VirtualDiskInfo
		{
			get{return this.vdInfo;}
			set{this.vdInfo = value;}
		}

		public List<SnapSVCStat3> SnapList
		{
			get{return this.snaplist;}
			set{this.snaplist = value;}
		}

		public string SnapName
		{
			get{return this.snapName;}
			set{this.snapName = value;}
		}

		public string SnapNewName
		{
			get{return this.sNewSnapName;}
			set{this.sNewSnapName = value;}
		}

		public eSnapShotNodeType snapShotNodeType
		{
			get { return this.nodetype; }
			set { nodetype = value; }
		}
	}
}

namespace SnapDriveSnapIn
{
    /// <summary>
    /// Maps the five disk create, connect, delete, disconnect and force-disconnect types to display
    /// text; any other type gives "No Operation".
    /// </summary>
    public static class DiskOperationHelper
    {
        static string NoOperation = "No Operation";
        static string DiskCreate = "Disk Create";
		static string DiskConnect = "Disk Connect";
		static string DiskDelete = "Disk Delete";
		static string DiskDisconnect = "Disk Disconnect";
		static string DiskForceDisconnect = "Disk ForceDisconnect";
        public static string GetSDOperationTypeString(SDOperationType type)
        {
            string retval;
            switch (type)
            {
                case SDOperationType.DiskCreate:
                    retval = DiskCreate;
                    break;
                case SDOperationType.DiskConnect:
                    retval = DiskConnect;
                    break;
                case SDOperationType.DiskDelete:
                    retval = DiskDelete;
                    break;
                case SDOperationType.DiskDisconnect:
                    retval = DiskDisconnect;
                    break;
                case SDOperationType.DiskForceDisconnect:
                    retval = DiskForceDisconnect;
                    break;
                default:
                    retval = NoOperation;
                    break;

            }
            return retval;
        }
        
    }
}

namespace SnapDriveSnapIn
{
	/// <summary>
	/// Public static fields that are not readonly, so any code can reassign them. The HTTP and
	/// HTTPS ports are the standard 80 and 443.
	/// </summary>
	public static class TransportProtocolConstants
    {
        public static string DefaultProtocol = "#!Default#!SSProtocol";
        public static string ProtocolTypeHTTP = "HTTP";
        public static string ProtocolTypeHTTPS = "HTTPS";
        public static string ProtocolTypeRPC = "RPC";
        public static UInt32 ProtocolPortHTTP = 80;
        public static UInt32 ProtocolPortHTTPS = 443;

    }
}
