/*
 * Helpers that work on native structures through raw pointers and fixed byte offsets: GUID
 * comparison, HRESULT building, ANSI/UTF-16 conversion, critical-section setup and teardown,
 * reference counts, BSTR and VARIANT copies, registry handles, and checked vectors and iterators
 * for two record kinds. Access-point records are 32 bytes and snapshot records are 24 bytes. Each
 * vector keeps its allocator at +8 and its first, last and end-of-storage pointers at +12, +16 and
 * +20. Each checked iterator holds a container word at +0 and its element pointer at +4. Binding,
 * stepping, dereferencing and comparing iterators call _invalid_parameter_noinfo when a range or
 * container check fails.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal partial class Module1 {
	/// <summary>
	/// Compares the two 16-byte GUIDs as four 32-bit words at offsets 0, 4, 8 and 12, stopping at
	/// the first difference. Returns 1 only when all four words match, otherwise 0.
	/// </summary>
	internal static unsafe int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2) => *(int*)rguid1 == *(int*)rguid2 && *(int*)((nint)rguid1 + 4) == *(int*)((nint)rguid2 + 4) && 
		*(int*)((nint)rguid1 + 8) == *(int*)((nint)rguid2 + 8) && *(int*)((nint)rguid1 + 12) == *(int*)((nint)rguid2 + 12) ? 1 : 0;

	/// <summary>
	/// Input that is zero or negative as a signed int passes through unchanged. Otherwise the low
	/// 16 bits are kept, facility 7 is put in bits 16 and up, and the severity bit is set; for
	/// example x = 5 gives 0x80070005.
	/// </summary>
	internal static int HRESULT_FROM_WIN32(uint x) => (int)((int)x <= 0 ? x : x & 0xFFFF | 7 << 16 | 0x80000000);

	internal static unsafe int MessageBox(HWND__* hWnd, ushort* lpText, ushort* lpCaption, uint uType) => MessageBoxW(hWnd, lpText, lpCaption, uType);

	/// <summary>
	/// Converts a null-terminated multibyte string into lpw, which holds nChars wide characters,
	/// using code page acp. Returns null when either pointer is null or the conversion fails.
	/// </summary>
	internal static unsafe ushort* AtlA2WHelper(ushort* lpw, sbyte* lpa, int nChars, uint acp) {
		if (lpw == null || lpa == null) {
			return null;
		}
		*(short*)lpw = 0;
		// The first wide character was cleared just before, so a failed call leaves an empty
		// string. The length -1 makes the API include the terminator, and a result of 0 means
		// failure.
		var num = MultiByteToWideChar(acp, 0U, lpa, -1, lpw, nChars);
		return num == 0 ? null : lpw;
	}

	/// <summary>
	/// Mirror of AtlA2WHelper for the other direction. It clears the first byte beforehand and
	/// returns null on null input or a zero result from WideCharToMultiByte.
	/// </summary>
	internal static unsafe sbyte* AtlW2AHelper(sbyte* lpa, ushort* lpw, int nChars, uint acp) {
		if (lpa == null || lpw == null) {
			return null;
		}
		*lpa = 0;
		var num = WideCharToMultiByte(acp, 0U, lpw, -1, lpa, nChars, 0, 0);
		return num == 0 ? null : lpa;
	}

	/// <summary>
	/// Code page 0 selects the system ANSI code page for both conversion overloads.
	/// </summary>
	internal static unsafe ushort* AtlA2WHelper(ushort* lpw, sbyte* lpa, int nChars) => AtlA2WHelper(lpw, lpa, nChars, 0U);

	internal static unsafe sbyte* AtlW2AHelper(sbyte* lpa, ushort* lpw, int nChars) => AtlW2AHelper(lpa, lpw, nChars, 0U);

	/// <summary>
	/// Checks the GUID word by word against one fixed 16-byte value and returns 1 on a match, 0
	/// otherwise.
	/// </summary>
	internal static unsafe int IsEqualUnknown(_GUID* rguid1) => *(int*)rguid1 == 0 && *(int*)((nint)rguid1 + 4) == 0 && *(int*)((nint)rguid1 + 8) == 192 && 
		*(int*)((nint)rguid1 + 12) == 1174405120 ? 1 : 0;

	/// <summary>
	/// Initializes the critical section at the start of p. Returns 0 on success, one fixed failure
	/// code when the structured exception code equals the filter constant, and a different fixed
	/// code for any other exception.
	/// </summary>
	internal static unsafe int InitCriticalSection(ATL.CComCriticalSection* p) {
		int num;
		try {
			InitializeCriticalSection((_RTL_CRITICAL_SECTION*)p);
			num = 0;
		} catch when (-1073741801 == Marshal.GetExceptionCode()) {
			num = -2147024882;
		} catch {
			num = -2147467259;
		}
		return num;
	}

	/// <summary>
	/// Always returns 0. The caller must only pass a section that was initialized; the auto-delete
	/// variant guards this with its flag byte.
	/// </summary>
	internal static unsafe int DeleteCriticalSectionLock(ATL.CComCriticalSection* p) {
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)p);
		return 0;
	}

	/// <summary>
	/// After the base-part call, clears the flag byte at offset 24. That byte records whether the
	/// section was initialized: InitAutoDeleteCriticalSection sets it and
	/// TermAutoDeleteCriticalSection reads it.
	/// </summary>
	internal static unsafe ATL.CComAutoDeleteCriticalSection* ConstructAutoDeleteCriticalSection(ATL.CComAutoDeleteCriticalSection* p) {
		bqd((ATL.CComCriticalSection*)p);
		*(sbyte*)((nint)p + 24) = 0;
		return p;
	}

	/// <summary>
	/// Deletes the section only when the flag is set. The flag is cleared before deleting, so a
	/// second call returns early instead of deleting twice.
	/// </summary>
	internal static unsafe void TermAutoDeleteCriticalSection(ATL.CComAutoDeleteCriticalSection* p) {
		if (*(sbyte*)((nint)p + 24) == 0) {
			return;
		}
		*(sbyte*)((nint)p + 24) = 0;
		DeleteCriticalSectionLock((ATL.CComCriticalSection*)p);
	}

	/// <summary>
	/// The flag is set only when the result is non-negative, so a failed initialization is never
	/// deleted later.
	/// </summary>
	internal static unsafe int InitAutoDeleteCriticalSection(ATL.CComAutoDeleteCriticalSection* p) {
		var num = InitCriticalSection((ATL.CComCriticalSection*)p);
		if (num >= 0) {
			*(sbyte*)((nint)p + 24) = 1;
		}
		return num;
	}

	/// <summary>
	/// Both interlocked helpers return the new count cast to uint.
	/// </summary>
	internal static unsafe uint ThreadSafeIncrement(int* p) => (uint)InterlockedIncrement(p);

	internal static unsafe uint ThreadSafeDecrement(int* p) => (uint)InterlockedDecrement(p);

	/// <summary>
	/// Plain read, add and write with no interlocking, so it is only for single-threaded counts.
	/// Returns the new value, for example 0 becomes 1.
	/// </summary>
	internal static unsafe uint SingleThreadIncrement(int* p) {
		var pNum = p;
		var num = *p + 1;
		*pNum = num;
		var num2 = num;
		return (uint)num2;
	}

	/// <summary>
	/// Returns the new value cast to uint, so a count going from 0 to -1 is returned as 4294967295.
	/// </summary>
	internal static unsafe uint SingleThreadDecrement(int* p) {
		var pNum = p;
		var num = *p - 1;
		*pNum = num;
		var num2 = num;
		return (uint)num2;
	}

	/// <summary>
	/// The module lock count is the int at offset 20. LockModule and UnlockModule change it
	/// atomically and return the new count.
	/// </summary>
	internal static unsafe int LockModule(ATL.CComModule* p) => (int)ThreadSafeIncrement((int*)((nint)p + 20));

	internal static unsafe int UnlockModule(ATL.CComModule* p) => (int)ThreadSafeDecrement((int*)((nint)p + 20));

	/// <summary>
	/// Overwrites p's first word with a newly allocated copy of src's string and returns p.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CComBSTR* AssignComBstr(ATL.CComBSTR* p, ATL.CComBSTR* src) {
		*(int*)p = (int)CopyComBstr(src);
		return p;
	}

	internal static unsafe void FreeComBstr(ATL.CComBSTR* p) => SysFreeString(*(int*)p);

	/// <summary>
	/// Copies by explicit length using SysStringLen and SysAllocStringLen, so characters after an
	/// embedded null are kept.
	/// </summary>
	internal static unsafe ushort* CopyComBstr(ATL.CComBSTR* p) => SysAllocStringLen(*(int*)p, SysStringLen(*(int*)p));

	/// <summary>
	/// Sets the type field (the first short) to 0 before copying. VariantCopy clears its
	/// destination first, and this keeps it from acting on stale content.
	/// </summary>
	[SpecialName]
	internal static unsafe ATL.CComVariant* AssignComVariant(ATL.CComVariant* p, ATL.CComVariant* varSrc) {
		*(short*)p = 0;
		InternalCopyComVariant(p, (tagVARIANT*)varSrc);
		return p;
	}

	internal static unsafe int CopyComVariant(ATL.CComVariant* p, tagVARIANT* pSrc) => VariantCopy((tagVARIANT*)p, pSrc);

	/// <summary>
	/// When the copy fails, the variant is marked with type code 10 and the failing HRESULT is
	/// stored in its value field at offset 8. The failure stays in the variant rather than being
	/// raised.
	/// </summary>
	internal static unsafe void InternalCopyComVariant(ATL.CComVariant* p, tagVARIANT* pSrc) {
		var num = CopyComVariant(p, pSrc);
		if (num >= 0) {
			return;
		}
		*(short*)p = 10;
		*(int*)((nint)p + 8) = num;
	}

	/// <summary>
	/// A handle word of 0 means no key is open, and CloseRegKey relies on this.
	/// </summary>
	internal static unsafe ATL.CRegKey* ConstructRegKey(ATL.CRegKey* p) {
		*(int*)p = 0;
		return p;
	}

	internal static unsafe void DestroyRegKey(ATL.CRegKey* p) => CloseRegKey(p);

	/// <summary>
	/// Returns RegCloseKey's result, or 0 if no key was open. The handle is zeroed so later calls
	/// do nothing.
	/// </summary>
	internal static unsafe int CloseRegKey(ATL.CRegKey* p) {
		var num = 0;
		if (*(int*)p != 0) {
			num = RegCloseKey(*(int*)p);
			*(int*)p = 0;
		}
		return num;
	}

	/// <summary>
	/// Writes the string with value type 1. The byte count includes the terminator, so "abc" is
	/// written as (3 + 1) * 2 = 8 bytes.
	/// </summary>
	internal static unsafe int SetRegKeyStringValue(ATL.CRegKey* p, ushort* lpszValue, ushort* lpszValueName) => RegSetValueExW(*(int*)p, lpszValueName, 0U, 1U, (byte*)
		lpszValue, (uint)(((int)lstrlenW(lpszValue) + 1) * 2));

	internal static unsafe ATL.CComObjectRootBase* ConstructObjectRootBase(ATL.CComObjectRootBase* p) {
		*(int*)p = 0;
		return p;
	}

	/// <summary>
	/// The final-construct, final-release and set-void hooks do nothing; final construct always
	/// reports 0.
	/// </summary>
	internal static unsafe int ObjectRootFinalConstruct(ATL.CComObjectRootBase* p) => 0;

	internal static unsafe void ObjectRootFinalRelease(ATL.CComObjectRootBase* p) {
	}

	internal static unsafe int InternalQueryInterface(void* pThis, ATL._ATL_INTMAP_ENTRY* pEntries, _GUID* iid, void** ppvObject) => brc(pThis, pEntries, iid, ppvObject);

	internal static unsafe void ObjectRootSetVoid(ATL.CComObjectRootBase* p, void* s) {
	}

	/// <summary>
	/// The reference count is the first int of the object. AddRef and Release change it without
	/// interlocking and return the new count.
	/// </summary>
	internal static unsafe uint InternalAddRef(ATL.gd* p) {
		var num = SingleThreadIncrement((int*)p);
		return num;
	}

	internal static unsafe uint InternalRelease(ATL.gd* p) {
		var num = SingleThreadDecrement((int*)p);
		return num;
	}

	internal static unsafe int brl(ATL.gd* p) => 0;

	/// <summary>
	/// The BSTR sits at the start of the entry and is freed through FreeComBstr.
	/// </summary>
	internal static unsafe void ReleaseStringDispId(ATL.CComTypeInfoHolder.stringdispid* p) => FreeComBstr((ATL.CComBSTR*)p);

	/// <summary>
	/// Stores the container pointer in the first word, which GetAuxContainer reads back.
	/// </summary>
	internal static unsafe std._Aux_cont* SetAuxContainerBase(std._Aux_cont* p, std._Container_base_aux* _Pcont) {
		*(int*)p = (int)_Pcont;
		return p;
	}

	internal static unsafe std._Container_base_aux* GetAuxContainer(std._Aux_cont* p) => (std._Container_base_aux*)*(int*)p;

	/// <summary>
	/// Init, assign and reset for the container base do no work here.
	/// </summary>
	internal static unsafe std._Container_base_aux* InitContainerBase(std._Container_base_aux* p) => p;

	[SpecialName]
	internal static unsafe std._Container_base_aux* AssignContainerBase(std._Container_base_aux* p, std._Container_base_aux* s) => p;

	internal static unsafe void ResetContainerBase(std._Container_base_aux* p) {
	}

	/// <summary>
	/// A zero first word marks the iterator as unbound, and IteratorBaseIsValid then returns false.
	/// </summary>
	internal static unsafe std._Iterator_base_aux* ResetIteratorBase(std._Iterator_base_aux* p) {
		*(int*)p = 0;
		return p;
	}

	/// <summary>
	/// Binding copies the word stored at the start of the container, not the container's address.
	/// IteratorBaseEquals then compares those copied words.
	/// </summary>
	internal static unsafe void BindIteratorBase(std._Iterator_base_aux* p, std._Container_base_aux* _Pcont) => *(int*)p = *(int*)_Pcont;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorBaseEquals(std._Iterator_base_aux* p, std._Iterator_base_aux* _Other) => *(int*)p == *(int*)_Other;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorBaseIsValid(std._Iterator_base_aux* p) => *(int*)p != 0;

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool SecureIteratorIsValid(std._Iterator_base_secure* p) => *(int*)p != 0;

	/// <summary>
	/// Placement form: the size is ignored and _Where is returned as is. The two-argument delete
	/// below does nothing.
	/// </summary>
	internal static unsafe void* @new(uint __unnamed000, void* _Where) => _Where;

	internal static unsafe void delete(void* p, void* s) {
	}

	/// <summary>
	/// Both overloads take the message from the member at offset 12 of the exception object.
	/// </summary>
	internal static unsafe sbyte* ExceptionWhat(std.logic_error* p) => dpa((std.gj*)((nint)p + 12));

	internal static unsafe sbyte* ExceptionWhat(std.runtime_error* p) => dpa((std.gj*)((nint)p + 12));

	/// <summary>
	/// Only negative HRESULTs go to _com_issue_error. Zero and positive success codes return
	/// normally.
	/// </summary>
	internal static void ThrowIfComFailed(int hr) {
		if (hr < 0) {
			_com_issue_error(hr);
		}
	}

	/// <summary>
	/// Shares the source's data block: it copies the pointer and then raises the block's reference
	/// count.
	/// </summary>
	[SpecialName]
	internal static unsafe _bstr_t* AssignBstrWrapper(_bstr_t* p, _bstr_t* s) {
		*(int*)p = *(int*)s;
		AddRefBstrWrapper(p);
		return p;
	}

	internal static unsafe void DestroyBstrWrapper(_bstr_t* p) => ReleaseBstrWrapper(p);

	/// <summary>
	/// A wrapper with no data block yields null; otherwise it yields the BSTR in the block's first
	/// word.
	/// </summary>
	internal static unsafe ushort* GetBstrWrapperString(_bstr_t* p) => *(int*)p != 0 ? *GetBstrDataString((_bstr_t.Data_t*)*(int*)p) : null;

	internal static unsafe void AddRefBstrWrapper(_bstr_t* p) {
		if (*(int*)p == 0) {
			return;
		}
		AddRefBstrData((_bstr_t.Data_t*)*(int*)p);
	}

	/// <summary>
	/// Drops one reference and clears the pointer, so releasing the same wrapper again does
	/// nothing.
	/// </summary>
	internal static unsafe void ReleaseBstrWrapper(_bstr_t* p) {
		if (*(int*)p == 0) {
			return;
		}
		ReleaseBstrData((_bstr_t.Data_t*)*(int*)p);
		*(int*)p = 0;
	}

	/// <summary>
	/// Data block layout: the BSTR at +0, a second pointer at +4 that FreeBstrData releases, and a
	/// reference count at +8 that starts at 1. With fCopy and a non-null bstr, the string is copied
	/// by byte length and an allocation failure is raised. Otherwise the block takes the given
	/// pointer as is.
	/// </summary>
	internal static unsafe _bstr_t.Data_t* ConstructBstrData(_bstr_t.Data_t* p, ushort* bstr, [MarshalAs(UnmanagedType.U1)] bool fCopy) {
		*(int*)((nint)p + 4) = 0;
		*(int*)((nint)p + 8) = 1;
		if (fCopy && bstr != null) {
			*(int*)p = SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
			if (*(int*)p == 0) {
				_com_issue_error(-2147024882);
			}
		} else {
			*(int*)p = (int)bstr;
		}
		return p;
	}

	internal static unsafe uint AddRefBstrData(_bstr_t.Data_t* p) {
		InterlockedIncrement((int*)((nint)p + 8));
		return (uint)(*(uint*)((nint)p + 8));
	}

	/// <summary>
	/// When the decremented count reaches 0 the block is destroyed and freed with flag 1. The new
	/// count is returned either way.
	/// </summary>
	internal static unsafe uint ReleaseBstrData(_bstr_t.Data_t* p) {
		var num = (uint)InterlockedDecrement((int*)((nint)p + 8));
		if (num == 0U && p != null) {
			DeleteBstrData(p, 1U);
		}
		return num;
	}

	/// <summary>
	/// Bit 0 of s decides whether the memory is released after destruction. DeleteString follows
	/// the same pattern.
	/// </summary>
	internal static unsafe void* DeleteBstrData(_bstr_t.Data_t* p, uint s) {
		DestroyBstrData(p);
		if ((s & 1U) != 0U) {
			delete(p);
		}
		return p;
	}

	internal static unsafe ushort** GetBstrDataString(_bstr_t.Data_t* p) => (ushort**)p;

	internal static unsafe void* NewBstrData(uint sz) => @new(sz);

	internal static unsafe void DestroyBstrData(_bstr_t.Data_t* p) => FreeBstrData(p);

	/// <summary>
	/// Frees the BSTR and the second pointer independently, each only when it is non-zero.
	/// </summary>
	internal static unsafe void FreeBstrData(_bstr_t.Data_t* p) {
		if (*(int*)p != 0) {
			SysFreeString(*(int*)p);
		}
		if (*(int*)((nint)p + 4) != 0) {
			dqi(*(int*)((nint)p + 4));
		}
	}

	/// <summary>
	/// VariantInit runs first so VariantCopy sees an empty destination. A failed copy raises
	/// through ThrowIfComFailed.
	/// </summary>
	[SpecialName]
	internal static unsafe _variant_t* AssignVariantWrapper(_variant_t* p, _variant_t* varSrc) {
		VariantInit((tagVARIANT*)p);
		ThrowIfComFailed(VariantCopy((tagVARIANT*)p, (tagVARIANT*)varSrc));
		return p;
	}

	/// <summary>
	/// An access-point record holds an int at +0 and a string object at +4. Construct, destroy and
	/// assign act on those two parts.
	/// </summary>
	internal static unsafe DatasetsNative._tagDatasetAccessPoint* ConstructAccessPointRecord(DatasetsNative._tagDatasetAccessPoint* p) {
		dpc((std.ek*)((nint)p + 4));
		return p;
	}

	internal static unsafe void DestroyAccessPointRecord(DatasetsNative._tagDatasetAccessPoint* p) => dpd((std.ek*)((nint)p + 4));

	internal static unsafe void* DeleteString(std.ek* p, uint s) {
		dpd(p);
		if ((s & 1U) != 0U) {
			delete(p);
		}
		return p;
	}

	/// <summary>
	/// A snapshot record holds six pointer words at 0 through 20. Words 0 and 16 are released with
	/// delete, and words 4, 8, 12 and 20 are destroyed as string objects. Each word is zeroed
	/// afterwards, so a repeated call changes nothing.
	/// </summary>
	internal static unsafe void FreeSnapshotContents(DatasetsNative._tagSnapshotContents* p) {
		if (0 != *(int*)p) {
			delete(*(int*)p);
			*(int*)p = 0;
		}
		if (0 != *(int*)((nint)p + 4)) {
			var entry = (std.ek*)*(int*)((nint)p + 4);
			if (entry != null) {
				DeleteString(entry, 1U);
			}
			*(int*)((nint)p + 4) = 0;
		}
		if (0 != *(int*)((nint)p + 8)) {
			var entry = (std.ek*)*(int*)((nint)p + 8);
			if (entry != null) {
				DeleteString(entry, 1U);
			}
			*(int*)((nint)p + 8) = 0;
		}
		if (0 != *(int*)((nint)p + 12)) {
			var entry = (std.ek*)*(int*)((nint)p + 12);
			if (entry != null) {
				DeleteString(entry, 1U);
			}
			*(int*)((nint)p + 12) = 0;
		}
		if (0 != *(int*)((nint)p + 16)) {
			delete(*(int*)((nint)p + 16));
			*(int*)((nint)p + 16) = 0;
		}
		if (0 != *(int*)((nint)p + 20)) {
			var entry = (std.ek*)*(int*)((nint)p + 20);
			if (entry != null) {
				DeleteString(entry, 1U);
			}
			*(int*)((nint)p + 20) = 0;
		}
	}

	/// <summary>
	/// Each smart-pointer overload starts the stored interface pointer at 0. ComPtrAddress returns
	/// the slot's address for use as an out parameter.
	/// </summary>
	internal static unsafe ATL.gs* ComPtrInit(ATL.gs* p) {
		*(int*)p = 0;
		return p;
	}

	internal static unsafe ATL.gt* ComPtrMember(ATL.gs* p) => (ATL.gt*)*(int*)p;

	internal static unsafe ATL.gv* ComPtrInit(ATL.gv* p) {
		*(int*)p = 0;
		return p;
	}

	internal static unsafe IConnectionPointContainer** ComPtrAddress(ATL.gv* p) => (IConnectionPointContainer**)p;

	internal static unsafe ATL.gw* ComPtrMember(ATL.gv* p) => (ATL.gw*)*(int*)p;

	internal static unsafe ATL.gx* ComPtrInit(ATL.gx* p) {
		*(int*)p = 0;
		return p;
	}

	internal static unsafe IConnectionPoint** ComPtrAddress(ATL.gx* p) => (IConnectionPoint**)p;

	internal static unsafe ATL.gy* ComPtrMember(ATL.gx* p) => (ATL.gy*)*(int*)p;

	/// <summary>
	/// Size is (last - first) &gt;&gt; 5, one 32-byte record per step; 96 bytes gives 3.
	/// </summary>
	internal static unsafe uint VectorSize(std.im* p) => (uint)(*(int*)((nint)p + 16) - *(int*)((nint)p + 12) >> 5);

	/// <summary>
	/// Positions must be below the size: with size 3, position 3 is rejected. The element address
	/// is first + position * 32.
	/// </summary>
	internal static unsafe DatasetsNative._tagDatasetAccessPoint* VectorAt(std.im* p, uint _Pos) {
		if (_Pos >= VectorSize(p)) {
			_invalid_parameter_noinfo();
		}
		return (DatasetsNative._tagDatasetAccessPoint*)(*(int*)((nint)p + 12) + (int)(_Pos * 32U));
	}

	/// <summary>
	/// VectorBegin and VectorEnd bind the iterator to the first or last pointer, with p as the
	/// owning container.
	/// </summary>
	internal static unsafe std.iu* VectorBegin(std.gq* p, std.iu* s) {
		BindIterator(s, (DatasetsNative._tagSnapshotContents*)*(int*)((nint)p + 12), (std._Container_base_aux*)p);
		return s;
	}

	internal static unsafe std.iu* VectorEnd(std.gq* p, std.iu* s) {
		BindIterator(s, (DatasetsNative._tagSnapshotContents*)*(int*)((nint)p + 16), (std._Container_base_aux*)p);
		return s;
	}

	internal static unsafe DatasetsNative._tagSnapshotContents* DereferenceIterator(std.iu* p) => DereferenceIterator((std.bb*)p);

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsDiffer(std.bb* p, std.bb* _Right) => !IteratorsEqual(p, _Right);

	internal static unsafe void buv(std.jd* p) => bve((std.kl*)p);

	internal static unsafe void buw(std.kb* p) => bvr((std.kt*)p);

	/// <summary>
	/// Reports 0 when no storage is allocated; otherwise (end - first) / 32.
	/// </summary>
	internal static unsafe uint VectorCapacity(std.im* p) => *(int*)((nint)p + 12) == 0 ? 0U : (uint)(*(int*)((nint)p + 20) - *(int*)((nint)p + 12) >> 5);

	internal static unsafe std.kk* VectorEnd(std.im* p, std.kk* s) {
		BindIterator(s, (DatasetsNative._tagDatasetAccessPoint*)*(int*)((nint)p + 16), (std._Container_base_aux*)p);
		return s;
	}

	/// <summary>
	/// Clears all three pointers first. A capacity of 0 returns false without allocating. A
	/// capacity above VectorMaxSize calls bwc instead of allocating. Otherwise last starts at first
	/// and end is first + capacity * 32, and true is returned.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VectorAllocate(std.im* p, uint _Capacity) {
		*(int*)((nint)p + 12) = 0;
		*(int*)((nint)p + 16) = 0;
		*(int*)((nint)p + 20) = 0;
		if (_Capacity == 0U) {
			return false;
		}
		if (VectorMaxSize(p) < _Capacity) {
			bwc();
		} else {
			*(int*)((nint)p + 12) = (int)AllocatorAllocate((std.ja*)((nint)p + 8), _Capacity);
			*(int*)((nint)p + 16) = *(int*)((nint)p + 12);
			*(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 32;
		}
		return true;
	}

	/// <summary>
	/// Destroys the live range from first to last, then returns storage sized by capacity. The
	/// pointers are zeroed even when no storage existed.
	/// </summary>
	internal static unsafe void VectorFree(std.im* p) {
		if (*(int*)((nint)p + 12) != 0) {
			VectorDestroyRange(p, (DatasetsNative._tagDatasetAccessPoint*)*(int*)((nint)p + 12), (DatasetsNative._tagDatasetAccessPoint*)*(int*)((nint)p + 16));
			AllocatorDeallocate((std.ja*)((nint)p + 8), (DatasetsNative._tagDatasetAccessPoint*)*(int*)((nint)p + 12), (uint)(*(int*)((nint)p + 20) - *(int*)((nint)p + 12) >> 5));
		}
		*(int*)((nint)p + 12) = 0;
		*(int*)((nint)p + 16) = 0;
		*(int*)((nint)p + 20) = 0;
	}

	/// <summary>
	/// Returns the address just past the filled run: _Ptr + count * 32.
	/// </summary>
	internal static unsafe DatasetsNative._tagDatasetAccessPoint* VectorFillUninitialized(std.im* p, DatasetsNative._tagDatasetAccessPoint* _Ptr, uint _Count, DatasetsNative._tagDatasetAccessPoint* _Val) {
		bxg(_Ptr, _Count, _Val, (std.ja*)((nint)p + 8));
		return (DatasetsNative._tagDatasetAccessPoint*)((nint)_Ptr + (int)(_Count * 32U));
	}

	/// <summary>
	/// The allocator init and assignment overloads return p without copying anything.
	/// </summary>
	internal static unsafe std.ja* InitAllocator(std.ja* p) => p;

	[SpecialName]
	internal static unsafe std.ja* AssignAllocator(std.ja* p, std.ja* s) => p;

	[SpecialName]
	internal static unsafe std.je* AssignAllocator(std.je* p, std.je* s) => p;

	[SpecialName]
	internal static unsafe std.ji* AssignAllocator(std.ji* p, std.ji* s) => p;

	[SpecialName]
	internal static unsafe std.jm* AssignAllocator(std.jm* p, std.jm* s) => p;

	[SpecialName]
	internal static unsafe std.jq* AssignAllocator(std.jq* p, std.jq* s) => p;

	[SpecialName]
	internal static unsafe std.ju* AssignAllocator(std.ju* p, std.ju* s) => p;

	/// <summary>
	/// Snapshot records are 24 bytes, so 72 bytes of storage gives a capacity of 3.
	/// </summary>
	internal static unsafe uint VectorCapacity(std.gq* p) => *(int*)((nint)p + 12) == 0 ? 0U : (uint)((*(int*)((nint)p + 20) - *(int*)((nint)p + 12)) / 24);

	internal static unsafe uint VectorSize(std.gq* p) => (uint)((*(int*)((nint)p + 16) - *(int*)((nint)p + 12)) / 24);

	/// <summary>
	/// Same steps as the access-point VectorAllocate, using a 24-byte stride and bwj when the
	/// capacity is too large.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool VectorAllocate(std.gq* p, uint _Capacity) {
		*(int*)((nint)p + 12) = 0;
		*(int*)((nint)p + 16) = 0;
		*(int*)((nint)p + 20) = 0;
		if (_Capacity == 0U) {
			return false;
		}
		if (VectorMaxSize(p) < _Capacity) {
			bwj();
		} else {
			*(int*)((nint)p + 12) = (int)AllocatorAllocate((std.jy*)((nint)p + 8), _Capacity);
			*(int*)((nint)p + 16) = *(int*)((nint)p + 12);
			*(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 24;
		}
		return true;
	}

	/// <summary>
	/// Returns _Ptr + count * 24, just past the filled records.
	/// </summary>
	internal static unsafe DatasetsNative._tagSnapshotContents* VectorFillUninitialized(std.gq* p, DatasetsNative._tagSnapshotContents* _Ptr, uint _Count, DatasetsNative._tagSnapshotContents* _Val) {
		bxh(_Ptr, _Count, _Val, (std.jy*)((nint)p + 8));
		return (DatasetsNative._tagSnapshotContents*)((nint)_Ptr + (int)(_Count * 24U));
	}

	internal static unsafe std.jy* InitAllocator(std.jy* p) => p;

	[SpecialName]
	internal static unsafe std.jy* AssignAllocator(std.jy* p, std.jy* s) => p;

	internal static unsafe std.iu* BindIterator(std.iu* p, DatasetsNative._tagSnapshotContents* _Ptr, std._Container_base_aux* _Pvector) {
		BindIterator((std.bb*)p, _Ptr, _Pvector);
		return p;
	}

	internal static unsafe std.iu* IncrementIterator(std.iu* p) {
		IncrementIterator((std.bb*)p);
		return p;
	}

	/// <summary>
	/// Rejects an unbound iterator, and a position at or beyond the limit at +16 of the object that
	/// bru returns, so an end iterator cannot be dereferenced.
	/// </summary>
	internal static unsafe DatasetsNative._tagSnapshotContents* DereferenceIterator(std.bb* p) {
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)p)) {
			_invalid_parameter_noinfo();
		}
		if (*(uint*)((nint)p + 4) >= *(uint*)((nint)bru((std._Iterator_base_aux*)p) + 16)) {
			_invalid_parameter_noinfo();
		}
		return (DatasetsNative._tagSnapshotContents*)*(int*)((nint)p + 4);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static unsafe bool IteratorsEqual(std.bb* p, std.bb* _Right) {
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)p) || !IteratorBaseEquals((std._Iterator_base_aux*)p, (std._Iterator_base_aux*)_Right)) {
			_invalid_parameter_noinfo();
		}
		return *(int*)((nint)p + 4) == *(int*)((nint)_Right + 4);
	}

	[SpecialName]
	internal static unsafe std.kc* AssignAllocator(std.kc* p, std.kc* s) => p;

	internal static unsafe void AllocatorDeallocate(std.kx* p, std._Aux_cont* _Ptr, uint __unnamed001) => delete(_Ptr);

	internal static unsafe std.kk* VectorBegin(std.im* p, std.kk* s) {
		BindIterator(s, (DatasetsNative._tagDatasetAccessPoint*)*(int*)((nint)p + 12), (std._Container_base_aux*)p);
		return s;
	}

	internal static unsafe uint VectorMaxSize(std.im* p) {
		var num = MaxElementCount((std.ja*)((nint)p + 8));
		return num;
	}

	internal static unsafe void VectorDestroyRange(std.im* p, DatasetsNative._tagDatasetAccessPoint* _First, DatasetsNative._tagDatasetAccessPoint* _Last) => bxi(_First, _Last, (std.ja*)((nint)p + 8));

	internal static unsafe void AllocatorDeallocate(std.ja* p, DatasetsNative._tagDatasetAccessPoint* _Ptr, uint __unnamed001) => delete(_Ptr);

	internal static unsafe DatasetsNative._tagDatasetAccessPoint* AllocatorAllocate(std.ja* p, uint _Count) => bxn(_Count, 0);

	internal static unsafe uint VectorMaxSize(std.gq* p) {
		var num = MaxElementCount((std.jy*)((nint)p + 8));
		return num;
	}

	internal static unsafe void VectorDestroyRange(std.gq* p, DatasetsNative._tagSnapshotContents* _First, DatasetsNative._tagSnapshotContents* _Last) => bxo(_First, _Last, (std.jy*)((nint)p + 8));

	internal static unsafe void AllocatorDeallocate(std.jy* p, DatasetsNative._tagSnapshotContents* _Ptr, uint __unnamed001) => delete(_Ptr);

	internal static unsafe DatasetsNative._tagSnapshotContents* AllocatorAllocate(std.jy* p, uint _Count) => bxt(_Count, 0);

	/// <summary>
	/// The container must be non-null and _Ptr must lie between first and last inclusive, compared
	/// as unsigned 32-bit values. An end position is allowed.
	/// </summary>
	internal static unsafe std.bb* BindIterator(std.bb* p, DatasetsNative._tagSnapshotContents* _Ptr, std._Container_base_aux* _Pvector) {
		InitializeIterator((std.ky*)p);
		if (_Pvector == null || *(uint*)((nint)_Pvector + 12) > (uint)(nint)_Ptr || (uint)(nint)_Ptr > *(uint*)((nint)_Pvector + 16)) {
			_invalid_parameter_noinfo();
		}
		BindIteratorBase((std._Iterator_base_aux*)p, _Pvector);
		*(int*)((nint)p + 4) = (int)_Ptr;
		return p;
	}

	/// <summary>
	/// Moves one 24-byte record forward. Stepping from the limit position is rejected.
	/// </summary>
	internal static unsafe std.bb* IncrementIterator(std.bb* p) {
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)p)) {
			_invalid_parameter_noinfo();
		}
		if (*(uint*)((nint)p + 4) >= *(uint*)((nint)bru((std._Iterator_base_aux*)p) + 16)) {
			_invalid_parameter_noinfo();
		}
		*(int*)((nint)p + 4) = *(int*)((nint)p + 4) + 24;
		return p;
	}

	/// <summary>
	/// Returns the distance in records. Positions 72 bytes apart give 3, and the result is negative
	/// when p comes before _Right.
	/// </summary>
	internal static unsafe int IteratorDistance(std.bb* p, std.bb* _Right) {
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)p) || !IteratorBaseEquals((std._Iterator_base_aux*)p, (std._Iterator_base_aux*)_Right)) {
			_invalid_parameter_noinfo();
		}
		return (*(int*)((nint)p + 4) - *(int*)((nint)_Right + 4)) / 24;
	}

	internal static unsafe std.kk* BindIterator(std.kk* p, DatasetsNative._tagDatasetAccessPoint* _Ptr, std._Container_base_aux* _Pvector) {
		BindIterator((std.ay*)p, _Ptr, _Pvector);
		return p;
	}

	/// <summary>
	/// The arithmetic shift by 5 turns the byte distance into a count of 32-byte records, keeping
	/// the sign.
	/// </summary>
	internal static unsafe int IteratorDistance(std.ay* p, std.ay* _Right) {
		if (!IteratorBaseIsValid((std._Iterator_base_aux*)p) || !IteratorBaseEquals((std._Iterator_base_aux*)p, (std._Iterator_base_aux*)_Right)) {
			_invalid_parameter_noinfo();
		}
		return (*(int*)((nint)p + 4) - *(int*)((nint)_Right + 4)) >> 5;
	}

	/// <summary>
	/// Copies the leading int, then the string object at +4.
	/// </summary>
	[SpecialName]
	internal static unsafe DatasetsNative._tagDatasetAccessPoint* AssignAccessPointRecord(DatasetsNative._tagDatasetAccessPoint* p, DatasetsNative._tagDatasetAccessPoint* s) {
		*(int*)p = *(int*)s;
		dpc((std.ek*)((nint)p + 4), (std.ek*)((nint)s + 4));
		return p;
	}

	internal static unsafe std.ky* InitializeIterator(std.ky* p) {
		InitializeIterator((std.kz*)p);
		return p;
	}

	internal static unsafe std.kz* InitializeIterator(std.kz* p) {
		ResetIteratorBase((std._Iterator_base_aux*)p);
		return p;
	}

	internal static unsafe std._Aux_cont* AllocatorAllocate(std.kx* p, uint _Count) {
		var num = bxu(_Count, 0);
		return num;
	}

	/// <summary>
	/// Both limits are chosen so that count times element size stays below 2^32: 134217727 * 32 and
	/// 178956970 * 24. The 0 &gt;= num test never holds, so the limit itself is returned.
	/// </summary>
	internal static unsafe uint MaxElementCount(std.ja* p) {
		var num = 134217727U;
		return 0U >= num ? 1U : num;
	}

	internal static unsafe uint MaxElementCount(std.jy* p) {
		var num = 178956970U;
		return 0U >= num ? 1U : num;
	}

	internal static unsafe std.iu* AdvanceIterator(std.iu* p, int _Off) {
		bxe((std.bb*)p, _Off);
		return p;
	}

	internal static unsafe std.kk* AdvanceIterator(std.kk* p, int _Off) {
		bxf((std.ay*)p, _Off);
		return p;
	}

	/// <summary>
	/// Same range check as the snapshot BindIterator, with [first, last] taken from +12 and +16 of
	/// the container.
	/// </summary>
	internal static unsafe std.ay* BindIterator(std.ay* p, DatasetsNative._tagDatasetAccessPoint* _Ptr, std._Container_base_aux* _Pvector) {
		InitializeIterator((std.la*)p);
		if (_Pvector == null || *(uint*)((nint)_Pvector + 12) > (uint)(nint)_Ptr || (uint)(nint)_Ptr > *(uint*)((nint)_Pvector + 16)) {
			_invalid_parameter_noinfo();
		}
		BindIteratorBase((std._Iterator_base_aux*)p, _Pvector);
		*(int*)((nint)p + 4) = (int)_Ptr;
		return p;
	}

	internal static unsafe std.la* InitializeIterator(std.la* p) {
		bxd((std.le*)p);
		return p;
	}
}
