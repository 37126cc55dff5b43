/*
 * Bridges native command-line code and managed services. It stores guest-OS flags, forwards
 * command-line requests, and runs WCF calls for iSCSI targets, FCP initiators and virtual-disk
 * expansion. Managed results are copied back into native buffers through marshalers, and failures
 * come back as an integer code plus a native error string. The rest are small accessors over raw
 * native memory: vector counts and bounds-checked element addresses built from the begin and end
 * words at offsets 12 and 16, iterator begin, end and comparison helpers, and holders whose first
 * 32-bit word stores an interface or structure pointer. The service calls need the matching Ensure
 * method to create the shared client in SDManagedGlobals before its channel is cast and used.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

using SDManagedAdaptor;
using SDManagedInterfaces;
using SDAPIInterface;

using System.Runtime.InteropServices;

internal partial class Module1
{
	/// <summary>
	/// IsGuestOsInfoSet reads bar, which this method sets to true along with the two flags, so
	/// callers can check that SetGuestOsInfo has run before they rely on IsGuestOs or
	/// IsGuestOsEsxEnabled.
	/// </summary>
	internal static void SetGuestOsInfo(bool isGuestOs, bool isGuestOsEsxEnabled)
	{
		bjq = isGuestOs;
		bbt = isGuestOsEsxEnabled;
		bar = true;
	}

	internal static bool IsGuestOsInfoSet()
	{
		bool returnVal = bar;
		return returnVal;
	}

	/// <summary>
	/// Returns bjq, which SetGuestOsInfo fills from its isGuestOs argument.
	/// </summary>
	internal static bool IsGuestOs()
	{
		bool returnVal = bjq;
		return returnVal;
	}

	/// <summary>
	/// Returns bbt, which SetGuestOsInfo fills from its isGuestOsEsxEnabled argument.
	/// </summary>
	internal static bool IsGuestOsEsxEnabled()
	{
		bool returnVal = bbt;
		return returnVal;
	}

	/// <summary>
	/// A null p does nothing. Otherwise p goes to dvy first and the block is freed last, because
	/// after FreeCoTaskMem the memory at p can no longer be passed anywhere. The block must
	/// therefore come from the COM task allocator.
	/// </summary>
	internal unsafe static void FreeVdCreateInfo(_VD_CREATE_INFO* p)
	{
		if (p != null)
		{
			dvy(p);
			System.Runtime.InteropServices.Marshal.FreeCoTaskMem((System.IntPtr)((void*)p));
		}
	}

	/// <summary>
	/// The server-information call runs before the factory is given sdServer. The new client then
	/// replaces whatever hypervManagement2Client held.
	/// </summary>
	internal static void CreateHyperVManagement2ServiceClient()
	{
		SDManagedGlobals.sdServer.GetServerInformation(false);
		SDManagedGlobals.hypervManagement2Client = HyperVManagement2ClientFactory.CreateInstance(SDManagedGlobals.sdServer);
	}

	/// <summary>
	/// Each of these three cleanup helpers only changes the pointer's static type for the callee.
	/// The address itself is passed unchanged to chi, chn or dpd.
	/// </summary>
	internal unsafe static void CleanupLx(std.lx* p)
	{
		chi((std.et*)(p));
	}

	internal unsafe static void CleanupLy(std.ly* p)
	{
		chn((std.fk*)(p));
	}

	internal unsafe static void CleanupInitiatorMap(wstring_equal_ignore_case_on_INITIATOR_MAP* p)
	{
		dpd((std.ek*)(p));
	}


	/// <summary>
	/// Hands both maps to dpc and returns p, so the result can be used inside a further assignment
	/// or call expression.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static wstring_equal_ignore_case_on_INITIATOR_MAP* AssignInitiatorMap(wstring_equal_ignore_case_on_INITIATOR_MAP* p, wstring_equal_ignore_case_on_INITIATOR_MAP* s)
	{
		dpc((std.ek*)(p), (std.ek*)(s));
		return p;
	}


	/// <summary>
	/// Treats connections as a 32-bit count at offset 0, followed by a pointer at offset 4 to
	/// elements spaced 88 bytes apart. It stops at the first element that EnumerateConnection
	/// reports as matching. Example: count 3 with elements starting at 0x5000 checks 0x5000, 0x5058
	/// and 0x50B0, then returns false if none match. A count of 0 returns false without touching
	/// any element.
	/// </summary>
	internal unsafe static bool EnumerateConnections(_SD_ISCSI_CONNECTION_ARRAY* connections, _SD_ISCSI_CONNECTION* newConnection)
	{
		bool _true = true;
		int i = 0;
		for (; i < *(int*)connections
			; i++)
		{
			if (EnumerateConnection((_SD_ISCSI_CONNECTION*)(*(int*)((byte*)connections + 4) + i * 88), newConnection) == _true)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A match first needs equal 32-bit values at offsets 32 and 68. The existing connection's
	/// value at offset 76 then picks the test. When it is nonzero, both offset-76 values go to
	/// IsEqual and any nonzero result counts as a match. When it is zero, the values at offset 64
	/// must be equal instead. Only the first argument's offset-76 value picks the branch.
	/// </summary>
	internal unsafe static bool EnumerateConnection(_SD_ISCSI_CONNECTION* connection, _SD_ISCSI_CONNECTION* newConnection)
	{
		if ((*(int*)((byte*)connection + 32) == *(int*)((byte*)newConnection + 32)) && (*(int*)((byte*)connection + 68) == *(int*)((byte*)newConnection + 68)))
		{
			if (*(int*)((byte*)connection + 76) != 0)
			{
				if ((IsEqual(*(int*)((byte*)connection + 76), *(int*)((byte*)newConnection + 76))) != 0)
				{
					return true;
				}
			}
			else
			{
				if (*(int*)((byte*)connection + 64) == *(int*)((byte*)newConnection + 64))
				{
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// These four wrappers each forward cl to their _Internal counterpart and return void, so the
	/// status code stays in the local returnCode.
	/// </summary>
	internal unsafe static void GetDataStoreList(CCommandLine* cl)
	{
		int returnCode = GetDataStoreList_Internal(cl);
	}

	internal unsafe static void GetVSConfig(CCommandLine* cl)
	{
		int returnCode = GetVSConfig_Internal(cl);
	}

	internal unsafe static void SetVSConfig(CCommandLine* cl)
	{
		int returnCode = SetVSConfig_Internal(cl);
	}

	internal unsafe static void DeleteVSConfig(CCommandLine* cl)
	{
		int returnCode = DeleteVSConfig_Internal(cl);
	}

	/// <summary>
	/// Returns 0 after storing a native target array in *pTargets. A service fault returns the
	/// fault's _errorCode, or 1 when that code is 0. Another communication failure returns 1, and
	/// any other exception returns -1. Every failure path writes a native copy of the message to
	/// *pszErrMsg and leaves *pTargets unwritten, so callers should read only the output that
	/// matches the code.
	/// </summary>
	internal unsafe static int GetConnectedISCSITargets(ushort* ServerName, int portNumber, _SD_CONNECTED_ISCSI_TARGET_ARRAY** pTargets, ushort** pszErrMsg)
	{
		int hr = 1;
		SDManagedAdaptor.SDConnectedISCITargetMarshaler marshaler = null;
		FaultException<SDResult> sdResult = null;
		System.ServiceModel.CommunicationException comException = null;
		System.Exception exception = null;

		try
		{
			// The iSCSI client must exist before its channel is cast and called. It is created
			// from the raw native server name and the port.
			EnsureISCSIFabricServiceClientCreated(ServerName, portNumber);
			List<SDConnectedISCITarget> connectedTargets;
			((IiSCSIManagementService)(SDManagedGlobals.iscsiClient.channel)).EnumerateConnectedTargets("", out connectedTargets);
			// The marshaler builds the native array from the list that EnumerateConnectedTargets
			// filled when called with an empty string.
			marshaler = (SDConnectedISCITargetMarshaler)SDConnectedISCITargetMarshaler.GetInstance("");
			IntPtr ptr = marshaler.MarshalManagedToNative(connectedTargets);
			*pTargets = ((_SD_CONNECTED_ISCSI_TARGET_ARRAY*)(ptr.ToPointer()));
			hr = 0;
		}
		catch (FaultException<SDResult> sdEx)
		{
			// FaultException<SDResult> derives from CommunicationException, so this clause has to
			// stay ahead of the CommunicationException clause to reach the SDResult detail.
			sdResult = sdEx;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(sdResult.Detail._message);
			// A zero error code in the fault detail is mapped to 1, so a fault never reads as
			// success.
			if (sdResult.Detail._errorCode != 0)
			{
				hr = sdResult.Detail._errorCode;
			}
			else
			{
				hr = 1;
			}
		}
		catch (System.ServiceModel.CommunicationException comEx)
		{
			comException = comEx;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(comException.Message);
			hr = 1;
		}
		catch (System.Exception ex)
		{
			exception = ex;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(exception.Message);
			// Unexpected exceptions return -1, which keeps them apart from the 1 used for
			// communication failures.
			hr = -1;
		}

		return hr;
	}

	/// <summary>
	/// Follows the same result rules as GetConnectedISCSITargets. Success returns 0 with
	/// *pInitiators set. Failure returns the fault code or 1, 1 for communication errors, or -1
	/// otherwise, and writes *pszErrMsg.
	/// </summary>
	internal unsafe static int GetConnectedFCPInitiators(ushort* ServerName, ushort* filerName, int portNumber, _VD_INITIATOR_ARRAY** pInitiators, ushort** pszErrMsg)
	{

		int hr = 1;

		VDInitiatorsArrayMarshaler marshaler = null;
		FaultException<SDResult> sdResult = null;
		System.ServiceModel.CommunicationException comException = null;
		System.Exception exception = null;

		String serverName = null;
		String localfilerName = null;

		try
		{
			// The FCP client is ensured before the native names are converted. A failure there is
			// handled by the catch clauses below, before serverName and localfilerName are set.
			EnsureFCPFabricServiceClientCreated(ServerName, portNumber);
			serverName = SDManagedAdaptor.StringMarshaler.NativeToManagedString(ServerName);
			localfilerName = SDManagedAdaptor.StringMarshaler.NativeToManagedString(filerName);
			List<VDInitiator> initiators;
			((IFCPManagementService)(SDManagedGlobals.fcpClient.channel)).GetConnectedFCPInitiators(serverName, localfilerName, out initiators);
			marshaler = (VDInitiatorsArrayMarshaler)VDInitiatorsArrayMarshaler.GetInstance("");
			// MarshalManagedToNativeList turns the returned managed initiator list into a native
			// _VD_INITIATOR_ARRAY.
			IntPtr ptr = marshaler.MarshalManagedToNativeList(initiators);
			*pInitiators = ((_VD_INITIATOR_ARRAY*)(ptr.ToPointer()));
			hr = 0;
		}
		catch (FaultException<SDResult> sdEx)
		{
			sdResult = sdEx;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(sdResult.Detail._message);
			if (sdResult.Detail._errorCode != 0)
			{
				hr = sdResult.Detail._errorCode;
			}
			else
			{
				hr = 1;
			}
		}
		catch (System.ServiceModel.CommunicationException comEx)
		{
			comException = comEx;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(comException.Message);
			hr = 1;
		}
		catch (System.Exception ex)
		{
			exception = ex;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(exception.Message);
			hr = -1;
		}

		return hr;
	}


	/// <summary>
	/// Converts the native expand parameters to a managed VDExpandParam and asks the LUN service to
	/// expand the disk. It then marshals the returned VDInfo into *pvdInfo and returns 0. Faults
	/// return their _errorCode, or 1 when that code is 0. Unlike the two query methods above, both
	/// communication failures and other exceptions return 1 here, so this method never returns -1.
	/// </summary>
	internal unsafe static int ExpandVirtualDisksInternal(CCommandLine* cl, _VD_EXPAND_PARAM* expandParam, _VD_INFO** pvdInfo, ushort** pszErrMsg)
	{
		int hr = 1;

		SDManagedAdaptor.VDInfoMarshaler marshaler = null;
		VDExpandParam expandParamObj = null;
		SDManagedAdaptor.VDExpandParamMarshaler expandparamMarshaler = null;
		VDInfo ptrFileInfo = null;
		FaultException<SDResult> sdResult = null;
		System.ServiceModel.CommunicationException comException = null;
		System.Exception exception = null;

		try
		{
			EnsureLunServiceClientCreated(cl);
			ptrFileInfo = null;
			expandparamMarshaler = (SDManagedAdaptor.VDExpandParamMarshaler)SDManagedAdaptor.VDExpandParamMarshaler.GetInstance("");
			// The native structure is wrapped in an IntPtr because the marshaler reads from an
			// address rather than taking the structure itself.
			IntPtr cliIntPtr = new IntPtr(expandParam);
			expandParamObj = (VDExpandParam)expandparamMarshaler.MarshalNativeToManaged(cliIntPtr);
			((ILUNProvisioningService)(SDManagedGlobals.lunClient.channel)).ExpandVirtualDisk(expandParamObj, out ptrFileInfo);
			marshaler = (SDManagedAdaptor.VDInfoMarshaler)SDManagedAdaptor.VDInfoMarshaler.GetInstance("");
			IntPtr ptr = marshaler.MarshalManagedToNative(ptrFileInfo);
			*pvdInfo = ((_VD_INFO*)(ptr.ToPointer()));
			hr = 0;
		}
		catch (FaultException<SDResult> sdEx)
		{
			sdResult = sdEx;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(sdResult.Detail._message);
			if (sdResult.Detail._errorCode != 0)
			{
				hr = sdResult.Detail._errorCode;
			}
			else
			{
				hr = 1;
			}
		}
		catch (System.ServiceModel.CommunicationException comEx)
		{
			comException = comEx;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(comException.Message);
			hr = 1;
		}
		catch (System.Exception ex)
		{
			exception = ex;
			*pszErrMsg = SDManagedAdaptor.StringMarshaler.ManagedToNativeComString(exception.Message);
			hr = 1;
		}

		return hr;

	}

	/// <summary>
	/// Passes the 32-bit word at p to ThreadSafeIncrement and returns its result. HkCallSecond
	/// works on the same word through ThreadSafeDecrement.
	/// </summary>
	internal unsafe static System.UInt32 HkCallFirst(ATL.hk* p)
	{
		uint returnValue = ThreadSafeIncrement((int*)p);
		return returnValue;
	}

	internal unsafe static System.UInt32 HkCallSecond(ATL.hk* p)
	{
		uint returnValue = ThreadSafeDecrement((int*)p);
		return returnValue;
	}


	/// <summary>
	/// The count is the end address at offset 16 minus the begin address at offset 12, divided by
	/// 112 bytes per element. Example: begin 0x2000 and end 0x2150 give 336 / 112 = 3.
	/// </summary>
	internal unsafe static System.UInt32 SnapshotLocatorCount(std.mb* p)
	{
		uint returnVal = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) / (112));
		return returnVal;
	}


	/// <summary>
	/// A _Pos at or beyond the count goes to _invalid_parameter_noinfo. The result is begin plus
	/// _Pos * 112, so _Pos 2 from begin 0x2000 gives 0x20E0.
	/// </summary>
	internal unsafe static DatasetsNative._tagSnapshotLocator* SnapshotLocatorAt(std.mb* p, uint _Pos)
	{
		if (_Pos >= SnapshotLocatorCount(p))
		{
			_invalid_parameter_noinfo();
		}
		DatasetsNative._tagSnapshotLocator* returnValue = (DatasetsNative._tagSnapshotLocator*)(*(int*)((byte*)p + 12) + (int)(_Pos * (112u)));
		return returnValue;
	}


	/// <summary>
	/// Uses the same layout with 28-byte elements, so an 84-byte span holds 3 maps.
	/// </summary>
	internal unsafe static System.UInt32 InitiatorMapVectorCount(std.ma* p)
	{
		uint returnValue = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) / (28));
		return returnValue;
	}


	/// <summary>
	/// With 28-byte elements, position 1 resolves to begin + 28.
	/// </summary>
	internal unsafe static std.ek* InitiatorMapVectorAt(std.ma* p, uint _Pos)
	{
		if (_Pos >= InitiatorMapVectorCount(p))
		{
			_invalid_parameter_noinfo();
		}
		std.ek* returnValue = (std.ek*)(*(int*)((byte*)p + 12) + (int)(_Pos * (28u)));
		return returnValue;
	}


	/// <summary>
	/// Passes p, _Count and _Val to cog without any checks of its own.
	/// </summary>
	internal unsafe static void InitiatorMapVectorFill(std.ma* p, uint _Count, std.ek* _Val)
	{
		cog(p, _Count, _Val);
	}


	/// <summary>
	/// cql fills the caller-supplied iterator s from p and from the word read at the address that
	/// com(p) returns. FpEnd uses the word at offset 24 instead. Both return s so the call can be
	/// nested.
	/// </summary>
	internal unsafe static std.fp.iterator* FpBegin(std.fp* p, std.fp.iterator* s)
	{
		cql(s, *(int*)(com(p)), p);
		std.fp.iterator* returnVal = s;
		return returnVal;
	}


	internal unsafe static std.fp.iterator* FpEnd(std.fp* p, std.fp.iterator* s)
	{
		cql(s, *(int*)((byte*)p + 24), p);
		std.fp.iterator* returnVal = s;
		return returnVal;
	}


	/// <summary>
	/// Elements are 4-byte pointers, so the byte span is shifted right by 2. A 12-byte span is 3
	/// disks.
	/// </summary>
	internal unsafe static System.UInt32 VmDiskCount(std.mj* p)
	{
		uint returnValue = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) >> (2));
		return returnValue;
	}


	/// <summary>
	/// Returns the address of the slot, not the disk pointer stored in it. Position 2 is begin + 8.
	/// </summary>
	internal unsafe static _HYPERV_VM_DISK_2** VmDiskAt(std.mj* p, uint _Pos)
	{

		if (_Pos >= VmDiskCount(p))
		{
			_invalid_parameter_noinfo();
		}
		_HYPERV_VM_DISK_2** returnVal = ((_HYPERV_VM_DISK_2**)(*(int*)((byte*)p + 12) + (int)(_Pos * (4u))));
		return returnVal;
	}


	/// <summary>
	/// Stores inVal's address as a 32-bit value in the holder's first word. UncPathHolderGet and
	/// UncPathHolderValue both read that same word back.
	/// </summary>
	internal unsafe static mk* UncPathHolderInit(mk* p, _VD_UNCPATH_INFO* inVal, ep dtor)
	{
		*(int*)p = (int)inVal;
		mk* returnValue = p;
		return returnValue;
	}


	internal unsafe static _VD_UNCPATH_INFO* UncPathHolderGet(mk* p)
	{
		_VD_UNCPATH_INFO* returnValue = (_VD_UNCPATH_INFO*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static _VD_UNCPATH_INFO* UncPathHolderValue(mk* p)
	{
		_VD_UNCPATH_INFO* returnValue = (_VD_UNCPATH_INFO*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// A zero word means nothing is held, so cow is skipped.
	/// </summary>
	internal unsafe static void UncPathHolderRelease(mk* p)
	{
		if (*(int*)p != 0)
		{
			cow(*(int*)p);
		}
	}


	/// <summary>
	/// Interface holders of this shape keep one pointer in their first 32-bit word. Init clears it
	/// to 0, Get reads it, Address hands out the slot itself so a callee can write an interface
	/// pointer into it, and Member returns the stored pointer under the ATL member type.
	/// </summary>
	internal unsafe static ATL.ml* SnapShot7PtrInit(ATL.ml* p)
	{
		*(int*)p = 0;
		ATL.ml* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot7* SnapShot7PtrGet(ATL.ml* p)
	{
		ISnapShot7* returnValue = (ISnapShot7*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Writing through the returned pointer replaces the stored word directly. Nothing else happens
	/// to the old value here.
	/// </summary>
	internal unsafe static ISnapShot7** SnapShot7PtrAddress(ATL.ml* p)
	{
		ISnapShot7** returnValue = ((ISnapShot7**)p);
		return returnValue;
	}


	internal unsafe static ATL.mm* SnapShot7PtrMember(ATL.ml* p)
	{
		ATL.mm* returnValue = (ATL.mm*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Follows the same clear, read, slot and member pattern, here for an ISnapVault pointer.
	/// </summary>
	internal unsafe static ATL.mo* SnapVaultPtrInit(ATL.mo* p)
	{
		*(int*)p = 0;
		ATL.mo* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapVault* SnapVaultPtrGet(ATL.mo* p)
	{
		ISnapVault* returnValue = (ISnapVault*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ISnapVault** SnapVaultPtrAddress(ATL.mo* p)
	{
		ISnapVault** returnValue = ((ISnapVault**)p);
		return returnValue;
	}


	internal unsafe static ATL.mp* SnapVaultPtrMember(ATL.mo* p)
	{
		ATL.mp* returnValue = (ATL.mp*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.mq* SnapShot4PtrInit(ATL.mq* p)
	{
		*(int*)p = 0;
		ATL.mq* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot4* SnapShot4PtrGet(ATL.mq* p)
	{
		ISnapShot4* returnValue = (ISnapShot4*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ISnapShot4** SnapShot4PtrAddress(ATL.mq* p)
	{
		ISnapShot4** returnValue = ((ISnapShot4**)p);
		return returnValue;
	}


	internal unsafe static ATL.mr* SnapShot4PtrMember(ATL.mq* p)
	{
		ATL.mr* returnValue = (ATL.mr*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Stores inVal in the first word. DriveInputHolderRelease later passes that word to bzy when
	/// it is nonzero.
	/// </summary>
	internal unsafe static ms* DriveInputHolderInit(ms* p, _SNAPSHOT_DRIVE_INPUT* inVal, CSNAPSHOT_DRIVE_INPUTDtor dtor)
	{
		*(int*)p = (int)inVal;
		ms* returnValue = p;
		return returnValue;
	}


	internal unsafe static void DriveInputHolderRelease(ms* p)
	{
		if (*(int*)p != 0)
		{
			bzy(*(int*)p);
		}
	}


	/// <summary>
	/// Elements are 4-byte pointers, so an 8-byte span counts 2 delete parameters.
	/// </summary>
	internal unsafe static System.UInt32 DeleteParamCount(std.lu* p)
	{
		uint returnValue = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) >> (2));
		return returnValue;
	}


	/// <summary>
	/// After the range check, returns the slot address begin + _Pos * 4.
	/// </summary>
	internal unsafe static _SnapshotDeleteParam** DeleteParamAt(std.lu* p, uint _Pos)
	{

		if (_Pos >= DeleteParamCount(p))
		{
			_invalid_parameter_noinfo();
		}
		_SnapshotDeleteParam** returnVal = ((_SnapshotDeleteParam**)(*(int*)((byte*)p + 12) + (int)(_Pos * (4u))));
		return returnVal;
	}


	internal unsafe static ATL.mt* SnapShotPtrInit(ATL.mt* p)
	{
		*(int*)p = 0;
		ATL.mt* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot* SnapShotPtrGet(ATL.mt* p)
	{
		ISnapShot* returnValue = (ISnapShot*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ISnapShot** SnapShotPtrAddress(ATL.mt* p)
	{
		ISnapShot** returnValue = ((ISnapShot**)p);
		return returnValue;
	}


	internal unsafe static ATL.mu* SnapShotPtrMember(ATL.mt* p)
	{
		ATL.mu* returnValue = (ATL.mu*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static System.UInt32 RenameParamCount(std.lv* p)
	{
		uint returnValue = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) >> (2));
		return returnValue;
	}


	/// <summary>
	/// Uses the same slot arithmetic as DeleteParamAt, so position 3 is begin + 12.
	/// </summary>
	internal unsafe static _SnapshotRenameParam** RenameParamAt(std.lv* p, uint _Pos)
	{

		if (_Pos >= RenameParamCount(p))
		{
			_invalid_parameter_noinfo();
		}
		_SnapshotRenameParam** returnVal = ((_SnapshotRenameParam**)(*(int*)((byte*)p + 12) + (int)(_Pos * (4u))));
		return returnVal;
	}


	/// <summary>
	/// This holder has no Get accessor. Its stored pointer is read through VirtualDisk5PtrMember.
	/// </summary>
	internal unsafe static ATL.mv* VirtualDisk5PtrInit(ATL.mv* p)
	{
		*(int*)p = 0;
		ATL.mv* returnValue = p;
		return returnValue;
	}


	internal unsafe static IVirtualDisk5** VirtualDisk5PtrAddress(ATL.mv* p)
	{
		IVirtualDisk5** returnValue = ((IVirtualDisk5**)p);
		return returnValue;
	}


	internal unsafe static ATL.mw* VirtualDisk5PtrMember(ATL.mv* p)
	{
		ATL.mw* returnValue = (ATL.mw*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.mx* SnapShot6PtrInit(ATL.mx* p)
	{
		*(int*)p = 0;
		ATL.mx* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot6* SnapShot6PtrGet(ATL.mx* p)
	{
		ISnapShot6* returnValue = (ISnapShot6*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ISnapShot6** SnapShot6PtrAddress(ATL.mx* p)
	{
		ISnapShot6** returnValue = ((ISnapShot6**)p);
		return returnValue;
	}


	internal unsafe static ATL.my* SnapShot6PtrMember(ATL.mx* p)
	{
		ATL.my* returnValue = (ATL.my*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.mz* InterfaceVersionPtrInit(ATL.mz* p)
	{
		*(int*)p = 0;
		ATL.mz* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapDriveInterfaceVersion** InterfaceVersionPtrAddress(ATL.mz* p)
	{
		ISnapDriveInterfaceVersion** returnValue = ((ISnapDriveInterfaceVersion**)p);
		return returnValue;
	}


	internal unsafe static ATL.na* InterfaceVersionPtrMember(ATL.mz* p)
	{
		ATL.na* returnValue = (ATL.na*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.nb* SnapShot16PtrInit(ATL.nb* p)
	{
		*(int*)p = 0;
		ATL.nb* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot16* SnapShot16PtrGet(ATL.nb* p)
	{
		ISnapShot16* returnValue = (ISnapShot16*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ISnapShot16** SnapShot16PtrAddress(ATL.nb* p)
	{
		ISnapShot16** returnValue = ((ISnapShot16**)p);
		return returnValue;
	}


	internal unsafe static ATL.nc* SnapShot16PtrMember(ATL.nb* p)
	{
		ATL.nc* returnValue = (ATL.nc*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.ne* SnapShot13PtrInit(ATL.ne* p)
	{
		*(int*)p = 0;
		ATL.ne* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot13** SnapShot13PtrAddress(ATL.ne* p)
	{
		ISnapShot13** returnValue = ((ISnapShot13**)p);
		return returnValue;
	}


	internal unsafe static ATL.nf* SnapShot13PtrMember(ATL.ne* p)
	{
		ATL.nf* returnValue = (ATL.nf*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Stores inVal in the first word for MountInfoHolderRelease to pass to bzz later.
	/// </summary>
	internal unsafe static ng* MountInfoHolderInit(ng* p, _MOUNTINFO_BUFFER* inVal, CMOUNTINFO_BUFFERDtor dtor)
	{
		*(int*)p = (int)inVal;
		ng* returnValue = p;
		return returnValue;
	}


	internal unsafe static void MountInfoHolderRelease(ng* p)
	{
		if (*(int*)p != 0)
		{
			bzz(*(int*)p);
		}
	}


	/// <summary>
	/// Elements are 56 bytes each, so a 112-byte span counts 2 entries.
	/// </summary>
	internal unsafe static System.UInt32 BackupSetElemCount(std.nh* p)
	{
		uint returnValue = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) / (56));
		return returnValue;
	}


	/// <summary>
	/// With 56-byte elements, position 1 maps to begin + 56.
	/// </summary>
	internal unsafe static _InputBackupSetElem* BackupSetElemAt(std.nh* p, uint _Pos)
	{

		if (_Pos >= BackupSetElemCount(p))
		{
			_invalid_parameter_noinfo();
		}
		_InputBackupSetElem* returnVal = ((_InputBackupSetElem*)(*(int*)((byte*)p + 12) + (int)(_Pos * (56u))));
		return returnVal;
	}


	internal unsafe static ATL.ni* SnapShot10PtrInit(ATL.ni* p)
	{
		*(int*)p = 0;
		ATL.ni* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot10** SnapShot10PtrAddress(ATL.ni* p)
	{
		ISnapShot10** returnValue = ((ISnapShot10**)p);
		return returnValue;
	}


	internal unsafe static ATL.nj* SnapShot10PtrMember(ATL.ni* p)
	{
		ATL.nj* returnValue = (ATL.nj*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.nk* SnapShot3PtrInit(ATL.nk* p)
	{
		*(int*)p = 0;
		ATL.nk* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot3* SnapShot3PtrGet(ATL.nk* p)
	{
		ISnapShot3* returnValue = (ISnapShot3*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ISnapShot3** SnapShot3PtrAddress(ATL.nk* p)
	{
		ISnapShot3** returnValue = ((ISnapShot3**)p);
		return returnValue;
	}


	internal unsafe static ATL.nl* SnapShot3PtrMember(ATL.nk* p)
	{
		ATL.nl* returnValue = (ATL.nl*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.nm* SnapShot8PtrInit(ATL.nm* p)
	{
		*(int*)p = 0;
		ATL.nm* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISnapShot8** SnapShot8PtrAddress(ATL.nm* p)
	{
		ISnapShot8** returnValue = ((ISnapShot8**)p);
		return returnValue;
	}


	internal unsafe static ATL.nn* SnapShot8PtrMember(ATL.nm* p)
	{
		ATL.nn* returnValue = (ATL.nn*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.no* PassthroughDiskPtrInit(ATL.no* p)
	{
		*(int*)p = 0;
		ATL.no* returnValue = p;
		return returnValue;
	}


	internal unsafe static IPassthroughDisk** PassthroughDiskPtrAddress(ATL.no* p)
	{
		IPassthroughDisk** returnValue = ((IPassthroughDisk**)p);
		return returnValue;
	}


	internal unsafe static ATL.np* PassthroughDiskPtrMember(ATL.no* p)
	{
		ATL.np* returnValue = (ATL.np*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Compares the stored word with pT's address as 32-bit integers, so a holder cleared by Init
	/// equals a null pT.
	/// </summary>
	internal unsafe static bool PassthroughDiskPtrEquals(ATL.no* p, IPassthroughDisk* pT)
	{
		bool returnValue = ((int)(*(int*)p) == (int)(pT));
		return returnValue;
	}


	internal unsafe static ATL.nq* VirtualDiskPtrInit(ATL.nq* p)
	{
		*(int*)p = 0;
		ATL.nq* returnValue = p;
		return returnValue;
	}


	internal unsafe static IVirtualDisk* VirtualDiskPtrGet(ATL.nq* p)
	{
		IVirtualDisk* returnValue = (IVirtualDisk*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static IVirtualDisk** VirtualDiskPtrAddress(ATL.nq* p)
	{
		IVirtualDisk** returnValue = ((IVirtualDisk**)p);
		return returnValue;
	}


	internal unsafe static ATL.nr* VirtualDiskPtrMember(ATL.nq* p)
	{
		ATL.nr* returnValue = (ATL.nr*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Uses the same 56-byte element size as the backup-set vector, so a 168-byte span is 3
	/// entries.
	/// </summary>
	internal unsafe static System.UInt32 InitiatorInfoCount(std.nt* p)
	{
		uint returnValue = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) / (56));
		return returnValue;
	}


	internal unsafe static _InitiatorInfo* InitiatorInfoAt(std.nt* p, uint _Pos)
	{

		if (_Pos >= InitiatorInfoCount(p))
		{
			_invalid_parameter_noinfo();
		}
		_InitiatorInfo* returnVal = ((_InitiatorInfo*)(*(int*)((byte*)p + 12) + (int)(_Pos * (56u))));
		return returnVal;
	}


	/// <summary>
	/// cqj fills s from p and from the word at the address that cps(p) returns. EtEnd uses the word
	/// at offset 24 instead.
	/// </summary>
	internal unsafe static std.et.iterator* EtBegin(std.et* p, std.et.iterator* s)
	{
		cqj(s, *(int*)(cps(p)), p);
		std.et.iterator* returnVal = s;
		return returnVal;
	}


	internal unsafe static std.et.iterator* EtEnd(std.et* p, std.et.iterator* s)
	{
		cqj(s, *(int*)((byte*)p + 24), p);
		std.et.iterator* returnVal = s;
		return returnVal;
	}


	/// <summary>
	/// Mirrors the Et pair: chr fills s from the word at cqa(p) for begin, or from offset 24 for
	/// end.
	/// </summary>
	internal unsafe static std.fk.iterator* FkBegin(std.fk* p, std.fk.iterator* s)
	{
		chr(s, *(int*)(cqa(p)), p);
		std.fk.iterator* returnVal = s;
		return returnVal;
	}


	internal unsafe static std.fk.iterator* FkEnd(std.fk* p, std.fk.iterator* s)
	{
		chr(s, *(int*)((byte*)p + 24), p);
		std.fk.iterator* returnVal = s;
		return returnVal;
	}


	/// <summary>
	/// Unlike the vector counts, the size is read directly from the word at offset 28 rather than
	/// derived from two addresses.
	/// </summary>
	internal unsafe static System.UInt32 FkSize(std.fk* p)
	{
		uint returnValue = (uint)(*(int*)((byte*)p + 28));
		return returnValue;
	}


	/// <summary>
	/// Advances p in place through cqf, viewing it as a const_iterator, and returns the same
	/// pointer.
	/// </summary>
	internal unsafe static std.fk.iterator* FkIteratorIncrement(std.fk.iterator* p)
	{
		cqf((std.fk.const_iterator*)(p));
		return p;
	}


	internal unsafe static std.nu* FkIteratorDereference(std.fk.iterator* p)
	{
		std.nu* returnValue = cqe(p);
		return returnValue;
	}


	/// <summary>
	/// Negates cqg, so a loop can run while the current iterator differs from the end iterator.
	/// </summary>
	internal unsafe static bool FkIteratorNotEqual(std.fk.const_iterator* p, std.fk.const_iterator* _Right)
	{
		bool returnValue = !(cqg(p, _Right));
		return returnValue;
	}


	internal unsafe static std.nv* EtIteratorDereference(std.et.iterator* p)
	{
		std.nv* returnValue = cqk(p);
		return returnValue;
	}


	/// <summary>
	/// Both iterators must pass IteratorBaseIsValid on p and IteratorBaseEquals against _Right, or
	/// else _invalid_parameter_noinfo is called. Equality itself compares the 32-bit words at
	/// offset 4 of each iterator.
	/// </summary>
	internal unsafe static bool EtIteratorEqual(std.et.const_iterator* p, std.et.const_iterator* _Right)
	{
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)(p)) || !IteratorBaseEquals((std._Iterator_base_aux*)(p), (std._Iterator_base_aux*)(_Right)))
		{
			_invalid_parameter_noinfo();
		}
		bool returnValue = (*(int*)((byte*)p + 4) == *(int*)((byte*)_Right + 4));
		return returnValue;
	}


	/// <summary>
	/// Built on EtIteratorEqual, so the same validity checks apply to each comparison.
	/// </summary>
	internal unsafe static bool EtIteratorNotEqual(std.et.const_iterator* p, std.et.const_iterator* _Right)
	{
		bool returnValue = !(EtIteratorEqual(p, _Right));
		return returnValue;
	}


	internal unsafe static std.nw* FpIteratorDereference(std.fp.iterator* p)
	{
		std.nw* returnValue = cqm(p);
		return returnValue;
	}


	/// <summary>
	/// Negates cqn, the comparison cql-built iterators use.
	/// </summary>
	internal unsafe static bool FpIteratorNotEqual(std.fp.const_iterator* p, std.fp.const_iterator* _Right)
	{
		bool returnValue = !(cqn(p, _Right));
		return returnValue;
	}


	/// <summary>
	/// Elements are 56 bytes each, so a 56-byte span is one group.
	/// </summary>
	internal unsafe static System.UInt32 IGroupInfoCount(std.nx* p)
	{
		uint returnValue = (uint)((*(int*)((byte*)p + 16) - *(int*)((byte*)p + 12)) / (56));
		return returnValue;
	}


	internal unsafe static _IGroupInfo* IGroupInfoAt(std.nx* p, uint _Pos)
	{

		if (_Pos >= IGroupInfoCount(p))
		{
			_invalid_parameter_noinfo();
		}
		_IGroupInfo* returnVal = ((_IGroupInfo*)(*(int*)((byte*)p + 12) + (int)(_Pos * (56u))));
		return returnVal;
	}


	internal unsafe static ATL.ny* VirtualDisk8PtrInit(ATL.ny* p)
	{
		*(int*)p = 0;
		ATL.ny* returnValue = p;
		return returnValue;
	}


	internal unsafe static IVirtualDisk8* VirtualDisk8PtrGet(ATL.ny* p)
	{
		IVirtualDisk8* returnValue = (IVirtualDisk8*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static IVirtualDisk8** VirtualDisk8PtrAddress(ATL.ny* p)
	{
		IVirtualDisk8** returnValue = ((IVirtualDisk8**)p);
		return returnValue;
	}


	internal unsafe static ATL.nz* VirtualDisk8PtrMember(ATL.ny* p)
	{
		ATL.nz* returnValue = (ATL.nz*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.oa* VirtualDisk6PtrInit(ATL.oa* p)
	{
		*(int*)p = 0;
		ATL.oa* returnValue = p;
		return returnValue;
	}


	internal unsafe static IVirtualDisk6* VirtualDisk6PtrGet(ATL.oa* p)
	{
		IVirtualDisk6* returnValue = (IVirtualDisk6*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static IVirtualDisk6** VirtualDisk6PtrAddress(ATL.oa* p)
	{
		IVirtualDisk6** returnValue = ((IVirtualDisk6**)p);
		return returnValue;
	}


	internal unsafe static ATL.ob* VirtualDisk6PtrMember(ATL.oa* p)
	{
		ATL.ob* returnValue = (ATL.ob*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.oc* VirtualDisk2PtrInit(ATL.oc* p)
	{
		*(int*)p = 0;
		ATL.oc* returnValue = p;
		return returnValue;
	}


	internal unsafe static IVirtualDisk2* VirtualDisk2PtrGet(ATL.oc* p)
	{
		IVirtualDisk2* returnValue = (IVirtualDisk2*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static IVirtualDisk2** VirtualDisk2PtrAddress(ATL.oc* p)
	{
		IVirtualDisk2** returnValue = ((IVirtualDisk2**)p);
		return returnValue;
	}


	internal unsafe static ATL.od* VirtualDisk2PtrMember(ATL.oc* p)
	{
		ATL.od* returnValue = (ATL.od*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// VirtualDisk3 has only read accessors here, so its holder must be initialized before either
	/// one reads the word.
	/// </summary>
	internal unsafe static IVirtualDisk3* VirtualDisk3PtrGet(ATL.oe* p)
	{
		IVirtualDisk3* returnValue = (IVirtualDisk3*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.of* VirtualDisk3PtrMember(ATL.oe* p)
	{
		ATL.of* returnValue = (ATL.of*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Starts empty with a zero word, unlike the value holders that store a pointer at Init. The
	/// slot is filled later through InitiatorHolderAddress.
	/// </summary>
	internal unsafe static og* InitiatorHolderInit(og* p, eu dtor)
	{
		*(int*)p = 0;
		og* returnValue = p;
		return returnValue;
	}


	internal unsafe static _VD_INITIATOR* InitiatorHolderGet(og* p)
	{
		_VD_INITIATOR* returnValue = (_VD_INITIATOR*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static _VD_INITIATOR** InitiatorHolderAddress(og* p)
	{
		_VD_INITIATOR** returnValue = ((_VD_INITIATOR**)p);
		return returnValue;
	}


	/// <summary>
	/// cqt receives the stored word only when it is nonzero.
	/// </summary>
	internal unsafe static void InitiatorHolderRelease(og* p)
	{
		if (*(int*)p != 0)
		{
			cqt(*(int*)p);
		}
	}


	internal unsafe static ATL.oh* PathManagementPtrInit(ATL.oh* p)
	{
		*(int*)p = 0;
		ATL.oh* returnValue = p;
		return returnValue;
	}


	internal unsafe static IPathManagement** PathManagementPtrAddress(ATL.oh* p)
	{
		IPathManagement** returnValue = ((IPathManagement**)p);
		return returnValue;
	}


	internal unsafe static ATL.oi* PathManagementPtrMember(ATL.oh* p)
	{
		ATL.oi* returnValue = (ATL.oi*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Uses the same holder pattern for an IIGroupMgmt pointer, including a Get accessor.
	/// </summary>
	internal unsafe static ATL.oj* IGroupMgmtPtrInit(ATL.oj* p)
	{
		*(int*)p = 0;
		ATL.oj* returnValue = p;
		return returnValue;
	}


	internal unsafe static IIGroupMgmt* IGroupMgmtPtrGet(ATL.oj* p)
	{
		IIGroupMgmt* returnValue = (IIGroupMgmt*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static IIGroupMgmt** IGroupMgmtPtrAddress(ATL.oj* p)
	{
		IIGroupMgmt** returnValue = ((IIGroupMgmt**)p);
		return returnValue;
	}


	internal unsafe static ATL.ok* IGroupMgmtPtrMember(ATL.oj* p)
	{
		ATL.ok* returnValue = (ATL.ok*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.ol* ISCSIFabricPtrInit(ATL.ol* p)
	{
		*(int*)p = 0;
		ATL.ol* returnValue = p;
		return returnValue;
	}


	internal unsafe static IISCSIFabric** ISCSIFabricPtrAddress(ATL.ol* p)
	{
		IISCSIFabric** returnValue = ((IISCSIFabric**)p);
		return returnValue;
	}


	internal unsafe static ATL.om* ISCSIFabricPtrMember(ATL.ol* p)
	{
		ATL.om* returnValue = (ATL.om*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.oo* SpaceReservationsMonitorPtrInit(ATL.oo* p)
	{
		*(int*)p = 0;
		ATL.oo* returnValue = p;
		return returnValue;
	}


	internal unsafe static ISpaceReservationsMonitor** SpaceReservationsMonitorPtrAddress(ATL.oo* p)
	{
		ISpaceReservationsMonitor** returnValue = ((ISpaceReservationsMonitor**)p);
		return returnValue;
	}


	internal unsafe static ATL.op* SpaceReservationsMonitorPtrMember(ATL.oo* p)
	{
		ATL.op* returnValue = (ATL.op*)(*(int*)p);
		return returnValue;
	}


	internal unsafe static ATL.oq* FCPFabricPtrInit(ATL.oq* p)
	{
		*(int*)p = 0;
		ATL.oq* returnValue = p;
		return returnValue;
	}


	internal unsafe static IFCPFabric** FCPFabricPtrAddress(ATL.oq* p)
	{
		IFCPFabric** returnValue = ((IFCPFabric**)p);
		return returnValue;
	}


	internal unsafe static ATL.os* FCPFabricPtrMember(ATL.oq* p)
	{
		ATL.os* returnValue = (ATL.os*)(*(int*)p);
		return returnValue;
	}


	/// <summary>
	/// Clears the first word to 0 and returns p, like the other interface holder Init methods.
	/// </summary>
	internal unsafe static ATL.ot* OtPtrInit(ATL.ot* p)
	{
		*(int*)p = 0;
		ATL.ot* returnValue = p;
		return returnValue;
	}
}
