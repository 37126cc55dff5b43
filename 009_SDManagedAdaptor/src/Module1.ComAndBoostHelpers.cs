/*
 * Gives Module1 raw-pointer helpers that stand in for small member functions of ATL and COM
 * wrappers, standard-library tree containers and Boost smart-pointer and parser types. Many of
 * them take the object's address as self and read or write its first 8 bytes directly. Assignment
 * helpers marked SpecialName copy that leading word and then do one of three things: share the
 * source, transfer ownership from it, or forward both operands to a three-letter helper. COM
 * results are judged by sign, and failures go to _com_issue_error, either directly or through
 * ThrowIfComFailed. Container teardown runs through chains of one-line Dispose methods that only
 * recast the pointer, and node searches walk a chain of links until a stop value is read.
 */
using System.Runtime.InteropServices;
using std;
using boost;

internal partial class Module1
{
	/// <summary>
	/// Overwrites the first 4 bytes of the exception object with hr, leaves the rest untouched, and
	/// returns self so the call can be chained.
	/// </summary>
	internal unsafe static ATL.CAtlException* SetHResultValue(ATL.CAtlException* self, int hr)
	{
		*(int*)self = hr;
		return self;
	}

	/// <summary>
	/// Releases the Win32 critical section at the start of self through DeleteCriticalSection; that
	/// call returns nothing, and the method reports 0 on every call.
	/// </summary>
	internal unsafe static int DeleteCriticalSectionLock(ATL.CComCriticalSection* self)
	{
		DeleteCriticalSection((_RTL_CRITICAL_SECTION*)self);
		int result = 0;
		return result;
	}

	/// <summary>
	/// Copy assignment: the raw pointer value held in lp's first 8 bytes is handed to khn together
	/// with self viewed as ComPointerCore, and self is returned for chaining.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static ComPointer* CopyComPointer(ComPointer* self, ComPointer* lp)
	{
		khn((ComPointerCore*)self, *(long*)lp);
		return self;
	}

	/// <summary>
	/// Assignment from another holder: the interface pointer stored in lp's first word is passed to
	/// AssignComPointerFromUnknown, which forwards it with self's storage to kkf.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static ComPointerHolder* AssignComPointerHolder(ComPointerHolder* self, ComPointerHolder* lp)
	{
		AssignComPointerFromUnknown((ComPointerBase*)self, (IUnknown*)(*(long*)lp));
		return self;
	}

	/// <summary>
	/// Passes self, viewed as ComPointerStorage, to khq; nothing else is done here.
	/// </summary>
	internal unsafe static void ReleaseComPointerBase(ComPointerBase* self)
	{
		khq((ComPointerStorage*)self);
	}

	/// <summary>
	/// Copy assignment for a BSTR wrapper: CopyComBstr allocates a duplicate of src's string, and
	/// its address overwrites self's first word. If src held a string but the duplicate is null,
	/// the allocation failed, and jyp is called with a fixed negative code. An empty src leaves
	/// self null and makes no call.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static ComBstr* AssignComBstr(ComBstr* self, ComBstr* src)
	{
		*(long*)self = (long)CopyComBstr(src);
		if (!IsComBstrEmpty((ComBstr*)src) && IsComBstrEmpty(self))
		{
			jyp(-2147024882);
		}
		ComBstr* result = self;
		return result;
	}

	/// <summary>
	/// Returns a freshly allocated duplicate of the BSTR held by self, or null when self holds
	/// none. SysStringByteLen supplies the length in bytes and SysAllocStringByteLen copies exactly
	/// that many, so embedded null characters survive; a 3-character string has a byte length of 6
	/// and all 6 bytes are copied. The caller owns the returned string.
	/// </summary>
	internal unsafe static ushort* CopyComBstr(ComBstr* self)
	{
		ushort* result;
		if (IsComBstrEmpty(self))
		{
			result = null;
		}
		else
		{
			if (*(long*)self != 0L)
			{
				result = SysAllocStringByteLen((sbyte*) (*(ulong*)self), SysStringByteLen((ushort*) (*(ulong*)self)));
			}
			else
			{
				result = SysAllocStringByteLen(null, 0u);
			}
		}
		return result;
	}

	/// <summary>
	/// True only when self's first word, the BSTR pointer, is zero; an allocated zero-length BSTR
	/// counts as not empty here.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsComBstrEmpty(ComBstr* self)
	{
		int flag;
		if (*(long*)self == 0L)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}

	/// <summary>
	/// Frees the BSTR whose address is in self's first word; SysFreeString ignores a null pointer.
	/// The pointer in self is not cleared afterwards, so self must not be freed or read again.
	/// </summary>
	internal unsafe static void FreeComBstr(ComBstr* self)
	{
		SysFreeString((ushort*) (*(ulong*)self));
	}

	/// <summary>
	/// Assignment: the first 2 bytes, the VARIANT type tag, are zeroed before
	/// InternalCopyComVariant runs, so the copy finds self marked VT_EMPTY (0) instead of whatever
	/// type it held.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static ATL.CComVariant* AssignComVariant(ATL.CComVariant* self, ATL.CComVariant* varSrc)
	{
		*(short*)self = 0;
		InternalCopyComVariant((ATL.CComVariant*)self, (tagVARIANT*)varSrc);
		return self;
	}

	/// <summary>
	/// Copies pSrc into self with VariantCopy and returns its HRESULT unchanged, so the caller
	/// decides how to handle a failure; AssignVariantWrapper throws instead.
	/// </summary>
	internal unsafe static int CopyComVariant(ATL.CComVariant* self, tagVARIANT* pSrc)
	{
		int result = VariantCopy((tagVARIANT*)self, pSrc);
		return result;
	}

	/// <summary>
	/// Move-style assignment: self is cleared, then DetachComHandle takes h's handle and zeroes h,
	/// and SetComHandleValue stores the value in self. Afterwards only self holds the handle.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static ATL.CHandle* AssignComHandle(ATL.CHandle* self, ATL.CHandle* h)
	{
		*(long*)self = 0L;
		SetComHandleValue((ATL.CHandle*)self, DetachComHandle((ATL.CHandle*)h));
		return self;
	}

	internal unsafe static void SetComHandleValue(ATL.CHandle* self, void* h)
	{
		*(long*)self = (long)h;
	}

	/// <summary>
	/// Reads the handle from self, zeroes self's slot and returns the old value, so the caller
	/// becomes responsible for the handle.
	/// </summary>
	internal unsafe static void* DetachComHandle(ATL.CHandle* self)
	{
		void* result = null;
		void* ptr = (void*)(*(ulong*)self);
		*(long*)self = 0L;
		result = ptr;
		return result;
	}

	internal unsafe static ATL.CAtlReleaseManagedClassFactories* GetReleaseFactories(ATL.CAtlReleaseManagedClassFactories* self)
	{
		return self;
	}

	/// <summary>
	/// An HRESULT fails when it is negative as an int, that is when its top bit is set; 0x80000000
	/// fails while 1 and 0 pass. Failures go to _com_issue_error, which raises them as a
	/// _com_error, and success codes return silently.
	/// </summary>
	internal static void ThrowIfComFailed(int hr)
	{
		if (hr < 0)
		{
			_com_issue_error(hr);
		}
	}

	/// <summary>
	/// Shares the source's data block instead of copying text: the data pointer is copied into self
	/// and then handed to AddRefBstrWrapper.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static BstrWrapper* AssignBstrWrapper(BstrWrapper* self, BstrWrapper* s)
	{
		*(long*)self = *(long*)s;
		AddRefBstrWrapper((BstrWrapper*)self);
		return self;
	}

	internal unsafe static void AddRefBstrWrapper(BstrWrapper* self)
	{
		// An empty wrapper holds a null data pointer and never reaches AddRefBstrData.
		if (*(long*)self != 0L)
		{
			AddRefBstrData((BstrWrapper.Data_t*) (*(ulong*)self));
		}
	}

	/// <summary>
	/// VariantInit marks self empty first, so VariantCopy, which clears its destination before
	/// copying, does not act on the bytes self held before; a failing copy is raised through
	/// ThrowIfComFailed.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static _variant_t* AssignVariantWrapper(_variant_t* self, _variant_t* varSrc)
	{
		VariantInit((tagVARIANT*)self);
		ThrowIfComFailed(VariantCopy((tagVARIANT*)self, (tagVARIANT*)varSrc));
		return self;
	}

	/// <summary>
	/// Placement allocation: no memory is obtained and size is ignored; the caller-supplied address
	/// _Where becomes the object's storage.
	/// </summary>
	internal unsafe static void* AllocatePlacement(ulong size, void* _Where)
	{
		void* ptr = _Where;
		return ptr;
	}

	/// <summary>
	/// Matches AllocatePlacement: that storage was supplied by the caller, so nothing is released
	/// here.
	/// </summary>
	internal unsafe static void delete(void* self, void* where)
	{
	}

	/// <summary>
	/// Records the container's address in the first word of self and returns self.
	/// </summary>
	internal unsafe static _Aux_cont* SetAuxContainerBase(_Aux_cont* self, _Container_base_aux* _Pcont)
	{
		*(long*)self = (long)_Pcont;
		return self;
	}

	internal unsafe static _Container_base_aux* InitContainerBase(_Container_base_aux* self)
	{
		return self;
	}

	/// <summary>
	/// Assignment leaves self unchanged; the container base has no state to copy from other.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static _Container_base_aux* AssignContainerBase(_Container_base_aux* self, _Container_base_aux* other)
	{
		return self;
	}

	internal unsafe static void ResetContainerBase(_Container_base_aux* self)
	{
	}

	/// <summary>
	/// Zeroing the first word detaches the iterator from any container; IteratorBaseIsValid reports
	/// false afterwards.
	/// </summary>
	internal unsafe static _Iterator_base_aux* ResetIteratorBase(_Iterator_base_aux* self)
	{
		*(long*)self = 0L;
		return self;
	}

	/// <summary>
	/// Copies the first word stored in the container into the iterator, not the container's own
	/// address, so two iterators bound to the same container compare equal under
	/// IteratorBaseEquals.
	/// </summary>
	internal unsafe static void BindIteratorBase(_Iterator_base_aux* self, _Container_base_aux* _Pcont)
	{
		*(long*)self = *(long*)_Pcont;
	}

	/// <summary>
	/// Compares only the first words of the two iterators; equal values, including two zeros, give
	/// true.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorBaseEquals(_Iterator_base_aux* self, _Iterator_base_aux* _Other)
	{
		int flag;
		if (*(long*)self == *(long*)_Other)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}

	/// <summary>
	/// True when the first word is nonzero, for example after BindIteratorBase copied a nonzero
	/// value and before ResetIteratorBase ran.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IteratorBaseIsValid(_Iterator_base_aux* self)
	{
		int flag;
		if (*(long*)self != 0L)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}

	/// <summary>
	/// Releases the message string at the start of the exception object through ReleaseWide; no
	/// other field is touched.
	/// </summary>
	internal unsafe static void DisposeLocalizedException(GaldaLor.I18N.ResourceException* self)
	{
		ReleaseWide((NativeStringHandle*)self);
	}

	/// <summary>
	/// Returns the wide-character text of the stored message as given by GetWideData.
	/// </summary>
	internal unsafe static ushort* GetLocalizedExceptionMessage(GaldaLor.I18N.ResourceException* self)
	{
		ushort* result = GetWideData((NativeStringHandle*)self);
		return result;
	}

	/// <summary>
	/// self already holds a message, so the string is replaced through Assign rather than
	/// constructed in place.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static GaldaLor.I18N.ResourceException* AssignLocalizedException(GaldaLor.I18N.ResourceException* self, GaldaLor.I18N.ResourceException* other)
	{
		Assign((NativeStringHandle*)self, (NativeStringHandle*)other);
		return self;
	}

	internal unsafe static GaldaLor.I18N.ResourceException* CopyLocalizedException(GaldaLor.I18N.ResourceException* self, GaldaLor.I18N.ResourceException* other)
	{
		// self is fresh storage, so the message is copy-constructed into it rather than assigned.
		CopyConstruct((NativeStringHandle*)self, (NativeStringHandle*)other);
		GaldaLor.I18N.ResourceException* result = self;
		return result;
	}

	/// <summary>
	/// The AND with -268435457, which is 0xEFFFFFFF, clears bit 28 and keeps every other bit:
	/// 0x90000005 becomes 0x80000005, while a code without that bit passes through unchanged. self
	/// is not read.
	/// </summary>
	internal unsafe static uint MaskResourceErrorCode(GaldaLor.I18N.ResourceLoader* self, int errorCode)
	{
		uint result = (uint)(errorCode & -268435457);
		return result;
	}

	/// <summary>
	/// Forwards list assignment to khr, with both operands recast as StdList, and returns self for
	/// chaining.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.fl* AssignStdList(std.fl* self, std.fl* other)
	{
		khr((StdList*)self, (StdList*)other);
		return self;
	}

	/// <summary>
	/// Releases the wide message string at the start of the object through ReleaseWide, the same
	/// step DisposeLocalizedException performs.
	/// </summary>
	internal unsafe static void DisposeStdExceptionBase(std.fp* self)
	{
		ReleaseWide((NativeStringHandle*)self);
	}

	/// <summary>
	/// Like AssignStdList, this method and the four Assign...Owner methods after it forward to a
	/// three-letter helper with both operands recast, then return self.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.fo* AssignStdListOwner(std.fo* self, std.fo* other)
	{
		khx((StdListOwner*)self, (StdListOwner*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.fq* AssignStdSetOwner(std.fq* self, std.fq* other)
	{
		khz((StdSetOwner*)self, (StdSetOwner*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.fs* AssignStdMapOwner(std.fs* self, std.fs* other)
	{
		kib((StdMapOwner*)self, (StdMapOwner*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.ft* AssignStdMultiMapOwner(std.ft* self, std.ft* other)
	{
		kie((StdMultiMapOwner*)self, (StdMultiMapOwner*)other);
		return self;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.fv* AssignStdMultiSetOwner(std.fv* self, std.fv* other)
	{
		kih((StdMultiSetOwner*)self, (StdMultiSetOwner*)other);
		return self;
	}

	/// <summary>
	/// Sets the guard's first byte to 1; AssignScopeGuard writes this value into the source guard.
	/// </summary>
	internal unsafe static void MarkScopeGuardDismissed(boost.multi_index.detail.scope_guard_impl_base* self)
	{
		*(sbyte*)self = 1;
	}

	/// <summary>
	/// Transfers the guard flag: self takes other's first byte, then MarkScopeGuardDismissed sets
	/// other's byte to 1. A flag of 0 held by other therefore ends up only in self.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static boost.multi_index.detail.scope_guard_impl_base* AssignScopeGuard(boost.multi_index.detail.scope_guard_impl_base* self, boost.multi_index.detail.scope_guard_impl_base* other)
	{
		*(byte*)self = *(byte*)other;
		MarkScopeGuardDismissed(other);
		return self;
	}

	/// <summary>
	/// Releases the std::exception base part of the object through ReleaseException.
	/// </summary>
	internal unsafe static void ReleaseBadWeakPointer(boost.bad_weak_ptr* self)
	{
		ReleaseException((std.exception*)self);
	}

	/// <summary>
	/// Copies the counter pointer from r and passes it to ked only when it is non-null; an empty r
	/// leaves self null and makes no call.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static boost.detail.shared_count* AssignSharedCount(boost.detail.shared_count* self, boost.detail.shared_count* r)
	{
		*(long*)self = *(long*)r;
		if (*(long*)self != 0L)
		{
			ked((boost.detail.sp_counted_base*) (*(ulong*)self));
		}
		return self;
	}

	/// <summary>
	/// Same pattern as AssignSharedCount, but a non-null pointer goes to kee instead.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static boost.detail.weak_count* AssignWeakCount(boost.detail.weak_count* self, boost.detail.weak_count* r)
	{
		*(long*)self = *(long*)r;
		if (*(long*)self != 0L)
		{
			kee((boost.detail.sp_counted_base*) (*(ulong*)self));
		}
		return self;
	}

	/// <summary>
	/// The Spirit parser getters from here through GetInhibitCaseParserGen, and GetSignParser and
	/// GetEpsilonParser further down, return self unchanged; none of them reads or writes the
	/// object.
	/// </summary>
	internal unsafe static boost.spirit.nothing_parser* GetNothingParser(boost.spirit.nothing_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.anychar_parser* GetAnyCharParser(boost.spirit.anychar_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.alnum_parser* GetAlnumParser(boost.spirit.alnum_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.alpha_parser* GetAlphaParser(boost.spirit.alpha_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.cntrl_parser* GetCntrlParser(boost.spirit.cntrl_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.digit_parser* GetDigitParser(boost.spirit.digit_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.graph_parser* GetGraphParser(boost.spirit.graph_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.lower_parser* GetLowerParser(boost.spirit.lower_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.print_parser* GetPrintParser(boost.spirit.print_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.punct_parser* GetPunctParser(boost.spirit.punct_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.blank_parser* GetBlankParser(boost.spirit.blank_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.space_parser* GetSpaceParser(boost.spirit.space_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.upper_parser* GetUpperParser(boost.spirit.upper_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.xdigit_parser* GetXDigitParser(boost.spirit.xdigit_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.eol_parser* GetEolParser(boost.spirit.eol_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.end_parser* GetEndParser(boost.spirit.end_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.inhibit_case_parser_gen* GetInhibitCaseParserGen(boost.spirit.inhibit_case_parser_gen* self)
	{
		return self;
	}

	/// <summary>
	/// ResetParserStateA through ResetParserStateE have empty bodies and change no state when
	/// called.
	/// </summary>
	internal static void ResetParserStateA()
	{
	}

	internal static void ResetParserStateB()
	{
	}

	internal static void ResetParserStateC()
	{
	}

	internal static void ResetParserStateD()
	{
	}

	internal static void ResetParserStateE()
	{
	}

	internal unsafe static boost.spirit.sign_parser* GetSignParser(boost.spirit.sign_parser* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.epsilon_parser* GetEpsilonParser(boost.spirit.epsilon_parser* self)
	{
		return self;
	}

	/// <summary>
	/// Copies only the first 8 bytes of x into self; no count is adjusted here.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static boost.spirit.multi_pass_policies.ref_counted* AssignRefCountedPolicy(boost.spirit.multi_pass_policies.ref_counted* self, boost.spirit.multi_pass_policies.ref_counted* x)
	{
		*(long*)self = *(long*)x;
		return self;
	}

	/// <summary>
	/// self's first byte is set to 0 whatever other holds, so the assigned policy never inherits
	/// other's byte.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static boost.spirit.multi_pass_policies.first_owner* AssignFirstOwnerPolicy(boost.spirit.multi_pass_policies.first_owner* self, boost.spirit.multi_pass_policies.first_owner* other)
	{
		*(sbyte*)self = 0;
		return self;
	}

	/// <summary>
	/// There is no state to copy, so self is returned as is.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static boost.spirit.multi_pass_policies.no_check* AssignNoCheckPolicy(boost.spirit.multi_pass_policies.no_check* self, boost.spirit.multi_pass_policies.no_check* other)
	{
		return self;
	}

	/// <summary>
	/// ResetPolicyStateA through ResetPolicyStateC are empty, like the parser reset methods above.
	/// </summary>
	internal static void ResetPolicyStateA()
	{
	}

	internal static void ResetPolicyStateB()
	{
	}

	internal static void ResetPolicyStateC()
	{
	}

	/// <summary>
	/// Treats the record's first field as a BSTR and frees it through FreeComBstr.
	/// </summary>
	internal unsafe static void ReleaseStringDispId(ATL.CComTypeInfoHolder.stringdispid* self)
	{
		FreeComBstr((ComBstr*)self);
	}

	/// <summary>
	/// Hands self's storage and the interface pointer lp to kkf and returns self.
	/// </summary>
	internal unsafe static ComPointerBase* AssignComPointerFromUnknown(ComPointerBase* self, IUnknown* lp)
	{
		kkf((ComPointerStorage*)self, (IUnknown*)lp);
		return self;
	}

	/// <summary>
	/// Returns true exactly when klf returns false for the pair of iterators.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsConstIteratorNotEqual(StdList.const_iterator* self, StdList.const_iterator* _Right)
	{
		int flag;
		if (!klf(self, _Right))
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}

	/// <summary>
	/// Stores ch_ in the first byte of self and returns self for chaining.
	/// </summary>
	internal unsafe static boost.spirit.io* AssignIoChar(boost.spirit.io* self, sbyte ch_)
	{
		*(sbyte*)self = ch_;
		return self;
	}

	internal unsafe static boost.spirit.iq* GetIoParserA(boost.spirit.iq* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.ir* GetIoParserB(boost.spirit.ir* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.it* GetIoParserC(boost.spirit.it* self)
	{
		return self;
	}

	internal unsafe static boost.spirit.iu* GetIoParserD(boost.spirit.iu* self)
	{
		return self;
	}

	/// <summary>
	/// nested_ is ignored and self is returned as it is; GetNonNestedParserB and
	/// GetNonNestedParserC behave the same way.
	/// </summary>
	internal unsafe static boost.spirit.iv* GetNonNestedParserA(boost.spirit.iv* self, boost.spirit.non_nested_refactoring* nested_)
	{
		return self;
	}

	internal unsafe static boost.spirit.iw* GetNonNestedParserB(boost.spirit.iw* self, boost.spirit.non_nested_refactoring* nested_)
	{
		return self;
	}

	internal unsafe static boost.spirit.ix* GetNonNestedParserC(boost.spirit.ix* self, boost.spirit.non_nested_refactoring* nested_)
	{
		return self;
	}

	/// <summary>
	/// Reads the interface pointer value from lp's first word and passes it, with self recast, to
	/// koi.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static ComPointerAssignable* AssignComPointerCore(ComPointerAssignable* self, ComPointerAssignable* lp)
	{
		koi((ComPointerAssignableBase*)self, *(long*)lp);
		return self;
	}

	/// <summary>
	/// Clears the slot, then lets koj attempt creation for clsid with the given outer object and
	/// context. Any negative result other than -2147467262 is raised through _com_issue_error. That
	/// one code, like any success code, returns self with whatever koj left in the slot.
	/// </summary>
	internal unsafe static ComBlockB* CreateObjectPickerHandle(ComBlockB* self, _GUID* clsid, IUnknown* pOuter, uint dwClsContext)
	{
		*(long*)self = 0L;
		int hr = koj(self, clsid, pOuter, dwClsContext);
		if (hr < 0 && hr != -2147467262)
		{
			_com_issue_error(hr);
		}
		ComBlockB* result = self;
		return result;
	}

	/// <summary>
	/// Hands the slot to kok and does nothing else.
	/// </summary>
	internal unsafe static void ReleaseObjectPickerHandle(ComBlockB* self)
	{
		kok((ComBlockB*)self);
	}

	/// <summary>
	/// Raises -2147467261 through _com_issue_error when the slot is zero; otherwise it returns the
	/// stored IDsObjectPicker pointer without calling anything on it.
	/// </summary>
	internal unsafe static IDsObjectPicker* GetObjectPickerInterface(ComBlockB* self)
	{
		if (*(long*)self == 0L)
		{
			_com_issue_error(-2147467261);
		}
		IDsObjectPicker* result = (IDsObjectPicker*)(*(ulong*)self);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsObjectPickerNull(ComBlockB* self, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		int flag;
		if (*(long*)self == 0L)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}

	/// <summary>
	/// Starts the slot at zero, so later null checks and IsDataObjectNull treat it as holding
	/// nothing.
	/// </summary>
	internal unsafe static ComBlockC* InitDataObjectHandle(ComBlockC* self)
	{
		*(long*)self = 0L;
		return self;
	}

	internal unsafe static void ReleaseDataObjectHandle(ComBlockC* self)
	{
		kol((ComBlockC*)self);
	}

	/// <summary>
	/// Releases the current contents through kol, zeroes the slot, and returns the slot's own
	/// address typed as IDataObject**. A caller can pass it as an output argument so the new
	/// pointer is written straight into self.
	/// </summary>
	internal unsafe static IDataObject** DetachDataObjectHandle(ComBlockC* self)
	{
		kol((ComBlockC*)self);
		*(long*)self = 0L;
		IDataObject** result = (IDataObject**)self;
		return result;
	}

	/// <summary>
	/// Same rule as GetObjectPickerInterface: a zero slot raises -2147467261, otherwise the stored
	/// IDataObject pointer is returned.
	/// </summary>
	internal unsafe static IDataObject* GetDataObjectInterface(ComBlockC* self)
	{
		if (*(long*)self == 0L)
		{
			_com_issue_error(-2147467261);
		}
		IDataObject* result = (IDataObject*)(*(ulong*)self);
		return result;
	}

	/// <summary>
	/// Same contract as IsObjectPickerNull, applied to the data-object slot.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool IsDataObjectNull(ComBlockC* self, int @null)
	{
		if (@null != 0)
		{
			_com_issue_error(-2147467261);
		}
		int flag;
		if (*(long*)self == 0L)
		{
			flag = 1;
		}
		else
		{
			flag = 0;
		}
		bool result = flag != 0;
		return result;
	}

	/// <summary>
	/// Teardown runs through layers of one-line methods that only recast self. For example,
	/// DisposeStdStorage leads to DisposeListNodeStorage, then DisposeListStorage, then
	/// DisposeListHead, then klb; no layer does work of its own.
	/// </summary>
	internal unsafe static void DisposeStdStorage(std.ks* self)
	{
		DisposeListNodeStorage((std.mj*)self);
	}

	internal unsafe static void DisposeStdStringList(std.la* self)
	{
		DisposeSetNodeStorage((std.mk*)self);
	}

	internal unsafe static void DisposeStdWStringList(std.li* self)
	{
		DisposeMultiSetNodeStorage((std.ml*)self);
	}

	internal unsafe static void DisposeStdWStringSet(std.lr* self)
	{
		DisposeMapNodeStorage((std.mm*)self);
	}

	internal unsafe static void DisposeStdWStringMap(std.lz* self)
	{
		DisposeMultiMapNodeStorage((std.mn*)self);
	}

	internal unsafe static void DisposeStdWStringMultiMap(std.mh* self)
	{
		DisposeHashNodeStorage((std.mo*)self);
	}

	/// <summary>
	/// Unlike its neighbours, this method calls kod directly, with no intermediate recasting
	/// layers.
	/// </summary>
	internal unsafe static void DisposeStdWStringMultiSet(std.mi* self)
	{
		kod((std.no*)self);
	}

	internal unsafe static void DisposeListNodeStorage(std.mj* self)
	{
		DisposeListStorage((std.mp*)self);
	}

	internal unsafe static void DisposeSetNodeStorage(std.mk* self)
	{
		DisposeSetStorage((std.mq*)self);
	}

	internal unsafe static void DisposeMultiSetNodeStorage(std.ml* self)
	{
		DisposeMultiSetStorage((std.mr*)self);
	}

	internal unsafe static void DisposeMapNodeStorage(std.mm* self)
	{
		DisposeMapStorage((std.ms*)self);
	}

	internal unsafe static void DisposeMultiMapNodeStorage(std.mn* self)
	{
		DisposeMultiMapStorage((std.mt*)self);
	}

	internal unsafe static void DisposeHashNodeStorage(std.mo* self)
	{
		DisposeHashStorage((std.mu*)self);
	}

	internal unsafe static void DisposeListStorage(std.mp* self)
	{
		DisposeListHead((std.mv*)self);
	}

	internal unsafe static void DisposeSetStorage(std.mq* self)
	{
		DisposeSetHead((std.mw*)self);
	}

	internal unsafe static void DisposeMultiSetStorage(std.mr* self)
	{
		DisposeMultiSetHead((std.mx*)self);
	}

	internal unsafe static void DisposeMapStorage(std.ms* self)
	{
		DisposeMapHead((std.my*)self);
	}

	internal unsafe static void DisposeMultiMapStorage(std.mt* self)
	{
		DisposeMultiMapHead((std.mz*)self);
	}

	internal unsafe static void DisposeHashStorage(std.mu* self)
	{
		DisposeHashHead((std.na*)self);
	}

	internal unsafe static void DisposeListHead(std.mv* self)
	{
		klb((std.nh*)self);
	}

	internal unsafe static void DisposeSetHead(std.mw* self)
	{
		kls((std.nj*)self);
	}

	internal unsafe static void DisposeMultiSetHead(std.mx* self)
	{
		kmf((std.nk*)self);
	}

	internal unsafe static void DisposeMapHead(std.my* self)
	{
		kmr((std.nl*)self);
	}

	internal unsafe static void DisposeMultiMapHead(std.mz* self)
	{
		knh((std.nm*)self);
	}

	internal unsafe static void DisposeHashHead(std.na* self)
	{
		knt((std.nn*)self);
	}

	/// <summary>
	/// No fields are copied; self is returned as is, as in the other empty Assign...Holder and
	/// AssignStdKeyValue methods.
	/// </summary>
	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.kh* AssignStdKeyHolder(std.kh* self, std.kh* other)
	{
		return self;
	}

	/// <summary>
	/// Reinterprets the node as a pointer to its own first field, so dereferencing the result gives
	/// the node pointer stored at offset zero.
	/// </summary>
	internal unsafe static std.mp._Node** GetListNodeLink(std.mp._Node* _Pnode)
	{
		std.mp._Node** result = (std.mp._Node**)_Pnode;
		return result;
	}

	/// <summary>
	/// self is ignored and other is returned unchanged; the other Get...End helpers and
	/// GetStdMultiSetSentinel do the same.
	/// </summary>
	internal unsafe static std.cw* GetStdListEnd(StdList* self, std.cw* other)
	{
		std.cw* result = other;
		return result;
	}

	/// <summary>
	/// Follows the link kkl gives from each node while kki reads zero from the node it leads to,
	/// and stops at the first node whose next node reads nonzero. For a chain A, B, C where only C
	/// reads nonzero, a walk starting at A returns B. The start node is never tested itself, so it
	/// can be returned directly.
	/// </summary>
	internal unsafe static std.mp._Node* FindLeftmostListNode(std.mp._Node* _Pnode)
	{
		while (*kki(*kkl(_Pnode)) == 0)
		{
			_Pnode = *kkl(_Pnode);
		}
		std.mp._Node* result = _Pnode;
		return result;
	}

	/// <summary>
	/// Same stop rule as FindLeftmostListNode, but each step follows the pointer at offset zero of
	/// the node, read through GetListNodeLink.
	/// </summary>
	internal unsafe static std.mp._Node* FindRightmostListNode(std.mp._Node* _Pnode)
	{
		while (*kki(*GetListNodeLink(_Pnode)) == 0)
		{
			_Pnode = *GetListNodeLink(_Pnode);
		}
		std.mp._Node* result = _Pnode;
		return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.kl* AssignStdKeyValue(std.kl* self, std.kl* other)
	{
		return self;
	}

	/// <summary>
	/// Releases the node memory with the one-argument delete; self and count are not used.
	/// </summary>
	internal unsafe static void DeallocateListNode(ListAllocator* self, std.mp._Node* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Passes the node to FreeMpNode; the allocator self is not read.
	/// </summary>
	internal unsafe static void DestroyListNode(ListAllocator* self, std.mp._Node* _Ptr)
	{
		FreeMpNode(_Ptr);
	}

	/// <summary>
	/// Advances the iterator through kot and returns the same iterator, so the call behaves like a
	/// prefix increment.
	/// </summary>
	internal unsafe static StdList.const_iterator* AdvanceConstIterator(StdList.const_iterator* self)
	{
		kot((StdList.const_iterator*)self);
		StdList.const_iterator* result = self;
		return result;
	}

	internal unsafe static std.mq._Node** GetSetNodeLink(std.mq._Node* _Pnode)
	{
		std.mq._Node** result = (std.mq._Node**)_Pnode;
		return result;
	}

	/// <summary>
	/// Reads a node pointer through kpb(self), builds the iterator in other from that node with
	/// self as owner, and returns other.
	/// </summary>
	internal unsafe static StdListOwner.iterator* CreateStdListIterator(StdListOwner* self, StdListOwner.iterator* other)
	{
		InitListIterator(other, (std.mq._Node*)(*(long*)kpb(self)), self);
		StdListOwner.iterator* result = other;
		return result;
	}

	internal unsafe static std.cw* GetStdSetEnd(StdListOwner* self, std.cw* other)
	{
		std.cw* result = other;
		return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.kt* AssignStdLinkHolder(std.kt* self, std.kt* other)
	{
		return self;
	}

	internal unsafe static std.mr._Node** GetMultiSetNodeLink(std.mr._Node* _Pnode)
	{
		std.mr._Node** result = (std.mr._Node**)_Pnode;
		return result;
	}

	internal unsafe static StdSetOwner.iterator* CreateStdSetIterator(StdSetOwner* self, StdSetOwner.iterator* other)
	{
		InitSetIterator(other, (std.mr._Node*)(*(long*)kpr(self)), self);
		StdSetOwner.iterator* result = other;
		return result;
	}

	internal unsafe static std.cw* GetStdMultiSetEnd(StdSetOwner* self, std.cw* other)
	{
		std.cw* result = other;
		return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.lb* AssignStdRefHolder(std.lb* self, std.lb* other)
	{
		return self;
	}

	internal unsafe static std.cw* GetStdMapEnd(StdMapOwner* self, std.cw* other)
	{
		std.cw* result = other;
		return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.lj* AssignStdAllocHolder(std.lj* self, std.lj* other)
	{
		return self;
	}

	internal unsafe static std.mt._Node** GetMapNodeLink(std.mt._Node* _Pnode)
	{
		std.mt._Node** result = (std.mt._Node**)_Pnode;
		return result;
	}

	internal unsafe static StdMultiMapOwner.iterator* CreateStdMultiMapIterator(StdMultiMapOwner* self, StdMultiMapOwner.iterator* other)
	{
		InitMultiSetIterator(other, (std.mt._Node*)(*(long*)knc(self)), self);
		StdMultiMapOwner.iterator* result = other;
		return result;
	}

	internal unsafe static std.cw* GetStdMultiMapEnd(StdMultiMapOwner* self, std.cw* other)
	{
		std.cw* result = other;
		return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.ls* AssignStdLockHolder(std.ls* self, std.ls* other)
	{
		return self;
	}

	internal unsafe static std.cw* GetStdMultiSetSentinel(StdMultiSetOwner* self, std.cw* other)
	{
		std.cw* result = other;
		return result;
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.ma* AssignStdPairHolder(std.ma* self, std.ma* other)
	{
		return self;
	}

	/// <summary>
	/// Builds the iterator by handing its const_iterator view, the node and the owning container to
	/// kru.
	/// </summary>
	internal unsafe static StdListOwner.iterator* InitListIterator(StdListOwner.iterator* self, std.mq._Node* _Pnode, StdListOwner* _Plist)
	{
		kru((StdListOwner.const_iterator*)self, _Pnode, _Plist);
		return self;
	}

	internal unsafe static StdSetOwner.iterator* InitSetIterator(StdSetOwner.iterator* self, std.mr._Node* _Pnode, StdSetOwner* _Plist)
	{
		krv((StdSetOwner.const_iterator*)self, _Pnode, _Plist);
		return self;
	}

	internal unsafe static StdMultiMapOwner.iterator* InitMultiSetIterator(StdMultiMapOwner.iterator* self, std.mt._Node* _Pnode, StdMultiMapOwner* _Plist)
	{
		kse((StdMultiMapOwner.const_iterator*)self, _Pnode, _Plist);
		return self;
	}

	/// <summary>
	/// Frees the auxiliary container storage with delete; self and count are not used.
	/// </summary>
	internal unsafe static void DeallocateAuxNode(IteratorNx* self, _Aux_cont* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static StdList.iterator* CreateStdListIteratorBase(StdList* self, StdList.iterator* other)
	{
		InitStdListIterator(other, (std.mp._Node*)(*(long*)kks(self)), self);
		StdList.iterator* result = other;
		return result;
	}

	/// <summary>
	/// Forwards the slot to NoOperationMpRef; the allocator reference self is not read, and the
	/// other Dispose...AllocatorRef methods follow the same pattern.
	/// </summary>
	internal unsafe static void DisposeAllocatorRef(ListAllocatorRef* self, std.mp._Node** _Ptr)
	{
		NoOperationMpRef(_Ptr);
	}

	internal unsafe static StdList.iterator* InitStdListIterator(StdList.iterator* self, std.mp._Node* _Pnode, StdList* _Plist)
	{
		ksr((StdList.const_iterator*)self, _Pnode, _Plist);
		return self;
	}

	/// <summary>
	/// Same walk as FindLeftmostListNode for this node type: klj gives the next node and klh reads
	/// its stop value.
	/// </summary>
	internal unsafe static std.mq._Node* FindLeftmostSetNode(std.mq._Node* _Pnode)
	{
		while (*klh(*klj(_Pnode)) == 0)
		{
			_Pnode = *klj(_Pnode);
		}
		std.mq._Node* result = _Pnode;
		return result;
	}

	internal unsafe static std.mq._Node* FindRightmostSetNode(std.mq._Node* _Pnode)
	{
		while (*klh(*GetSetNodeLink(_Pnode)) == 0)
		{
			_Pnode = *GetSetNodeLink(_Pnode);
		}
		std.mq._Node* result = _Pnode;
		return result;
	}

	internal unsafe static void DeallocateSetNode(SetAllocator* self, std.mq._Node* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DisposeSetAllocatorRef(SetAllocatorRef* self, std.mq._Node** _Ptr)
	{
		NoOperationMqRef(_Ptr);
	}

	/// <summary>
	/// The next node comes from klw and its stop value from klu; FindRightmostMultiSetNode instead
	/// moves through the pointer at offset zero.
	/// </summary>
	internal unsafe static std.mr._Node* FindLeftmostMultiSetNode(std.mr._Node* _Pnode)
	{
		while (*klu(*klw(_Pnode)) == 0)
		{
			_Pnode = *klw(_Pnode);
		}
		std.mr._Node* result = _Pnode;
		return result;
	}

	internal unsafe static std.mr._Node* FindRightmostMultiSetNode(std.mr._Node* _Pnode)
	{
		while (*klu(*GetMultiSetNodeLink(_Pnode)) == 0)
		{
			_Pnode = *GetMultiSetNodeLink(_Pnode);
		}
		std.mr._Node* result = _Pnode;
		return result;
	}

	internal unsafe static void DeallocateMultiSetNode(MultiSetAllocator* self, std.mr._Node* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DisposeMultiSetAllocatorRef(MultiSetAllocatorRef* self, std.mr._Node** _Ptr)
	{
		NoOperationMrRef(_Ptr);
	}

	internal unsafe static std.ms._Node** GetMultiMapNodeLink(std.ms._Node* _Pnode)
	{
		std.ms._Node** result = (std.ms._Node**)_Pnode;
		return result;
	}

	/// <summary>
	/// Reads a node pointer through kmm(self) and builds the iterator in other with self as owner
	/// through InitializeListIterator.
	/// </summary>
	internal unsafe static StdMapOwner.iterator* CreateStdMapIterator(StdMapOwner* self, StdMapOwner.iterator* other)
	{
		InitializeListIterator(other, (std.ms._Node*)(*(long*)kmm(self)), self);
		StdMapOwner.iterator* result = other;
		return result;
	}

	/// <summary>
	/// Walks kqe links while kqb reads zero at the next node and returns the last node before a
	/// nonzero reading.
	/// </summary>
	internal unsafe static std.ms._Node* FindLeftmostMultiMapNode(std.ms._Node* _Pnode)
	{
		while (*kqb(*kqe(_Pnode)) == 0)
		{
			_Pnode = *kqe(_Pnode);
		}
		std.ms._Node* result = _Pnode;
		return result;
	}

	internal unsafe static std.ms._Node* FindRightmostMultiMapNode(std.ms._Node* _Pnode)
	{
		while (*kqb(*GetMultiMapNodeLink(_Pnode)) == 0)
		{
			_Pnode = *GetMultiMapNodeLink(_Pnode);
		}
		std.ms._Node* result = _Pnode;
		return result;
	}

	internal unsafe static void DeallocateMapNode(MapAllocator* self, std.ms._Node* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DestroyMapNode(MapAllocator* self, std.ms._Node* _Ptr)
	{
		FreeMsNode(_Ptr);
	}

	internal unsafe static void DisposeMapAllocatorRef(MapAllocatorRef* self, std.ms._Node** _Ptr)
	{
		NoOperationMsRef(_Ptr);
	}

	/// <summary>
	/// Same walk with kmv giving the next node and kmt reading the stop value.
	/// </summary>
	internal unsafe static std.mt._Node* FindLeftmostHashNode(std.mt._Node* _Pnode)
	{
		while (*kmt(*kmv(_Pnode)) == 0)
		{
			_Pnode = *kmv(_Pnode);
		}
		std.mt._Node* result = _Pnode;
		return result;
	}

	internal unsafe static std.mt._Node* FindRightmostHashNode(std.mt._Node* _Pnode)
	{
		while (*kmt(*GetMapNodeLink(_Pnode)) == 0)
		{
			_Pnode = *GetMapNodeLink(_Pnode);
		}
		std.mt._Node* result = _Pnode;
		return result;
	}

	internal unsafe static void DeallocateHashNode(MultiMapAllocator* self, std.mt._Node* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DestroyHashNode(MultiMapAllocator* self, std.mt._Node* _Ptr)
	{
		FreeMtNode(_Ptr);
	}

	internal unsafe static void DisposeHashAllocatorRef(MultiMapAllocatorRef* self, std.mt._Node** _Ptr)
	{
		NoOperationMtRef(_Ptr);
	}

	internal unsafe static std.mu._Node** GetHashNodeLink(std.mu._Node* _Pnode)
	{
		std.mu._Node** result = (std.mu._Node**)_Pnode;
		return result;
	}

	/// <summary>
	/// Reads a node pointer through kno(self) and builds the iterator in other through
	/// InitializeSetIterator, then returns other.
	/// </summary>
	internal unsafe static StdMultiSetOwner.iterator* CreateStdMultiSetIterator(StdMultiSetOwner* self, StdMultiSetOwner.iterator* other)
	{
		InitializeSetIterator(other, (std.mu._Node*)(*(long*)kno(self)), self);
		StdMultiSetOwner.iterator* result = other;
		return result;
	}

	/// <summary>
	/// Same walk with kri giving the next node and krf reading the stop value; the rightmost
	/// variant below uses GetHashNodeLink instead of kri.
	/// </summary>
	internal unsafe static std.mu._Node* FindLeftmostMultiSetHashNode(std.mu._Node* _Pnode)
	{
		while (*krf(*kri(_Pnode)) == 0)
		{
			_Pnode = *kri(_Pnode);
		}
		std.mu._Node* result = _Pnode;
		return result;
	}

	internal unsafe static std.mu._Node* FindRightmostMultiSetHashNode(std.mu._Node* _Pnode)
	{
		while (*krf(*GetHashNodeLink(_Pnode)) == 0)
		{
			_Pnode = *GetHashNodeLink(_Pnode);
		}
		std.mu._Node* result = _Pnode;
		return result;
	}

	internal unsafe static void DeallocateMultiMapNode(HashAllocator* self, std.mu._Node* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	internal unsafe static void DestroyMultiMapNode(HashAllocator* self, std.mu._Node* _Ptr)
	{
		FreeMuNode(_Ptr);
	}

	internal unsafe static void DisposeMultiMapAllocatorRef(HashAllocatorRef* self, std.mu._Node** _Ptr)
	{
		NoOperationMuRef(_Ptr);
	}

	[System.Runtime.CompilerServices.SpecialName]
	internal unsafe static std.nu* AssignStdNodeHolder(std.nu* self, std.nu* other)
	{
		return self;
	}

	/// <summary>
	/// Releases the license_info_t storage with delete; self and count are not used.
	/// </summary>
	internal unsafe static void DeallocateLicenseInfo(std.nu* self, license_info_t* _Ptr, ulong count)
	{
		delete((void*)_Ptr);
	}

	/// <summary>
	/// Returns the GUID pointer produced by kue.
	/// </summary>
	internal unsafe static _GUID* GetDefaultGuid()
	{
		_GUID* result = kue();
		return result;
	}

	/// <summary>
	/// Each ResetListIterator method recasts self into its matching ResetIteratorBase layer, which
	/// ends in ResetIteratorBase zeroing the first word and detaching the iterator.
	/// </summary>
	internal unsafe static std.oj* ResetListIteratorA(std.oj* self)
	{
		ResetIteratorBaseA((std.op*)self);
		return self;
	}

	internal unsafe static std.ok* ResetListIteratorB(std.ok* self)
	{
		ResetIteratorBaseB((std.oq*)self);
		return self;
	}

	internal unsafe static std.ol* ResetListIteratorC(std.ol* self)
	{
		ResetIteratorBaseC((std.os*)self);
		return self;
	}

	internal unsafe static std.op* ResetIteratorBaseA(std.op* self)
	{
		ResetIteratorBase((_Iterator_base_aux*)self);
		return self;
	}

	internal unsafe static std.oq* ResetIteratorBaseB(std.oq* self)
	{
		ResetIteratorBase((_Iterator_base_aux*)self);
		return self;
	}

	internal unsafe static std.os* ResetIteratorBaseC(std.os* self)
	{
		ResetIteratorBase((_Iterator_base_aux*)self);
		return self;
	}

	/// <summary>
	/// Obtains storage for _Count auxiliary containers from kyz, passing 0 as its second argument;
	/// self is not read.
	/// </summary>
	internal unsafe static _Aux_cont* AllocateAuxContainer(IteratorNx* self, ulong _Count)
	{
		_Aux_cont* result = kyz(_Count, 0uL);
		return result;
	}

	/// <summary>
	/// Obtains storage for _Count list nodes from kzb, passing 0 as its second argument; the set
	/// and multiset versions below use kze and kzh the same way.
	/// </summary>
	internal unsafe static std.mp._Node* AllocateListNodes(ListAllocator* self, ulong _Count)
	{
		std.mp._Node* result = kzb(_Count, 0uL);
		return result;
	}

	/// <summary>
	/// Hands the destination slot and the source pointer to AllocateMpNodeLink; self is not read.
	/// </summary>
	internal unsafe static void AssignListNodePointer(ListAllocatorRef* self, std.mp._Node** _Ptr, std.mp._Node** _Val)
	{
		AllocateMpNodeLink(_Ptr, _Val);
	}

	internal unsafe static std.mq._Node* AllocateSetNodes(SetAllocator* self, ulong _Count)
	{
		std.mq._Node* result = kze(_Count, 0uL);
		return result;
	}

	internal unsafe static void AssignSetNodePointer(SetAllocatorRef* self, std.mq._Node** _Ptr, std.mq._Node** _Val)
	{
		AllocateMqNodeLink(_Ptr, _Val);
	}

	internal unsafe static std.mr._Node* AllocateMultiSetNodes(MultiSetAllocator* self, ulong _Count)
	{
		std.mr._Node* result = kzh(_Count, 0uL);
		return result;
	}

	internal unsafe static void AssignMultiSetNodePointer(MultiSetAllocatorRef* self, std.mr._Node** _Ptr, std.mr._Node** _Val)
	{
		AllocateMrNodeLink(_Ptr, _Val);
	}
}
