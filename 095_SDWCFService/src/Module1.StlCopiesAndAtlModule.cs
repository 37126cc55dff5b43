/*
 * Low-level helpers for a native COM service that work on raw pointers and fixed byte offsets,
 * with every pointer treated as 4 bytes: counts come from byte differences shifted right by 2, and
 * pointers are stored through int casts. Pointer-array copy, move and fill helpers back growable
 * arrays of pointers. Module helpers walk the object map found through offset 16 of the module
 * block, keep a lock count at offset 20, and keep a per-thread list of create-window records at
 * offset 104, guarded by the critical section at offset 52. Service register and unregister calls
 * wrap their work between CoInitialize and CoUninitialize. Smaller helpers handle strings, HRESULT
 * conversion, thunk writing, reference counts and field access on service objects.
 */
using System.Runtime.InteropServices;
internal partial class Module1 {
    /// <summary>
    /// Forwards to qtm with the range, destination and allocator. The two tag parameters are never
    /// read and only pick this overload.
    /// </summary>
    internal static unsafe SnapMirror_Status** UninitializedMove(SnapMirror_Status** _First, SnapMirror_Status** _Last, SnapMirror_Status** _Dest, std.bnb* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var result = qtm(_First, _Last, _Dest, _Al);
        return result;
    }

    /// <summary>
    /// Copies the pointer range [_First, _Last) so that it ends just before _Dest, and returns
    /// where the copied block starts. For example, _First=0x1000 and _Last=0x100C give count 3;
    /// with _Dest=0x2000 the block starts at 0x1FF4 and 12 bytes are moved. memmove_s is used
    /// because source and destination may overlap when elements shift within the same array.
    /// </summary>
    internal static unsafe SnapMirror_Status** CopyBackwardOpt(SnapMirror_Status** _First, SnapMirror_Status** _Last, SnapMirror_Status** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var count = (int)((byte*)_Last - (byte*)_First >> 2);
        var destStart = (SnapMirror_Status**)((byte*)_Dest - count * 4);
        // An empty range skips the copy but still returns _Dest unchanged.
        if (count > 0) {
            memmove_s(destStart, (uint)(count*4), _First, (uint)(count*4));
        }
        return destStart;
    }

    /// <summary>
    /// Unwraps a checked iterator by reading the raw element pointer it holds.
    /// </summary>
    internal static unsafe SNAPMIRROR_INFORMATION* CheckedBase(SNAPMIRROR_INFORMATION** _It, std._Unchanged_checked_iterator_base_type_tag __unnamed001) {
        return *_It;
    }

    /// <summary>
    /// Same forwarding as the SnapMirror_Status overload, using qtp.
    /// </summary>
    internal static unsafe Storage_Volume_SnapMirror_Status** UninitializedMove(Storage_Volume_SnapMirror_Status** _First, Storage_Volume_SnapMirror_Status** _Last, Storage_Volume_SnapMirror_Status** _Dest, std.bnf* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var result = qtp(_First, _Last, _Dest, _Al);
        return result;
    }

    /// <summary>
    /// Same backward block copy as the SnapMirror_Status overload. The returned pointer is the
    /// first slot written.
    /// </summary>
    internal static unsafe Storage_Volume_SnapMirror_Status** CopyBackwardOpt(Storage_Volume_SnapMirror_Status** _First, Storage_Volume_SnapMirror_Status** _Last, Storage_Volume_SnapMirror_Status** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var count = (int)((byte*)_Last - (byte*)_First >> 2);
        var destStart = (Storage_Volume_SnapMirror_Status**)((byte*)_Dest - count * 4);
        if (count > 0) {
            memmove_s(destStart, (uint)(count*4), _First, (uint)(count*4));
        }
        return destStart;
    }

    /// <summary>
    /// Same forwarding as the other overloads, using qtq.
    /// </summary>
    internal static unsafe Storage_Volume** UninitializedMove(Storage_Volume** _First, Storage_Volume** _Last, Storage_Volume** _Dest, std.bnj* _Al, std._Undefined_move_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var result = qtq(_First, _Last, _Dest, _Al);
        return result;
    }

    /// <summary>
    /// Same backward block copy with 4-byte slots. memmove_s keeps an overlapping shift within one
    /// array correct.
    /// </summary>
    internal static unsafe Storage_Volume** CopyBackwardOpt(Storage_Volume** _First, Storage_Volume** _Last, Storage_Volume** _Dest, std.random_access_iterator_tag __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var count = (int)((byte*)_Last - (byte*)_First >> 2);
        var destStart = (Storage_Volume**)((byte*)_Dest - count * 4);
        if (count > 0) {
            memmove_s(destStart, (uint)(count*4), _First, (uint)(count*4));
        }
        return destStart;
    }

    /// <summary>
    /// Runs qtf on the object. The guarded delete below depends only on a constant, not on any
    /// argument.
    /// </summary>
    internal static unsafe void DestroyPathInfo(snapmirror_destination_path_info* _Ptr) {
        qtf(_Ptr);
        if ((0 & 1) != 0) {
            @delete(_Ptr);
        }
    }

    /// <summary>
    /// Runs qtf first and then frees the memory only when bit 0 of _Passed_size is set, so 0 cleans
    /// up in place and 1 also deletes. The returned pointer is the same address even after a
    /// delete, so callers must not dereference it in that case.
    /// </summary>
    internal static unsafe void* DeletingDestructor(snapmirror_destination_path_info* _Ptr, uint _Passed_size) {
        qtf(_Ptr);
        if ((_Passed_size & 1) != 0) {
            @delete(_Ptr);
        }
        return _Ptr;
    }

    /// <summary>
    /// Returns the tag it was given. The second parameter only selects the overload for this
    /// element type.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* __unnamed000, SnapMirror_Status*** __unnamed001) {
        return __unnamed000;
    }

    internal static unsafe std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* __unnamed000, Storage_Volume_SnapMirror_Status*** __unnamed001) {
        return __unnamed000;
    }

    internal static unsafe std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* __unnamed000, Storage_Volume*** __unnamed001) {
        return __unnamed000;
    }

    /// <summary>
    /// Walks both ranges backward in 212-byte element steps. Each pair goes to qsq as (destination,
    /// source) until _Last reaches _First. Starting from the end keeps an overlapping shift toward
    /// higher addresses correct. Returns the lowest destination element written, or _Dest itself
    /// for an empty range.
    /// </summary>
    internal static unsafe SNAPMIRROR_INFORMATION* CopyBackwardOpt(SNAPMIRROR_INFORMATION* _First, SNAPMIRROR_INFORMATION* _Last, SNAPMIRROR_INFORMATION* _Dest, std.forward_iterator_tag __unnamed003, std._Nonscalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        while (_First != _Last) {
            _Last = (SNAPMIRROR_INFORMATION*)((byte*)_Last - 212);
            _Dest = (SNAPMIRROR_INFORMATION*)((byte*)_Dest - 212);
            qsq(_Dest, _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// Writes the pointer held in *_Val into _Count consecutive slots starting at _First. *_Val is
    /// re-read on every pass, so _Val must not point into the range being filled. A count of 0
    /// writes nothing.
    /// </summary>
    internal static unsafe void FillN(SnapMirror_Status** _First, uint _Count, SnapMirror_Status** _Val, std._Range_checked_iterator_tag __unnamed003) {
        while (0u < _Count) {
            {
                _Count--;
                *_First = *_Val;
                _First++;
            }
        }
    }

    /// <summary>
    /// Same fill loop as the SnapMirror_Status overload: _Count slots receive *_Val.
    /// </summary>
    internal static unsafe void FillN(Storage_Volume_SnapMirror_Status** _First, uint _Count, Storage_Volume_SnapMirror_Status** _Val, std._Range_checked_iterator_tag __unnamed003) {
        while (0u < _Count) {
            {
                _Count--;
                *_First = *_Val;
                _First++;
            }
        }
    }

    /// <summary>
    /// Same fill loop for Storage_Volume pointers.
    /// </summary>
    internal static unsafe void FillN(Storage_Volume** _First, uint _Count, Storage_Volume** _Val, std._Range_checked_iterator_tag __unnamed003) {
        while (0u < _Count) {
            {
                _Count--;
                *_First = *_Val;
                _First++;
            }
        }
    }

    /// <summary>
    /// Copies the pointer range forward to _Dest and returns one past the last slot written. For
    /// example, 2 pointers copied to 0x3000 return 0x3008. The allocator parameter is not used
    /// because the elements are plain pointers that need no construction.
    /// </summary>
    internal static unsafe SnapMirror_Status** UninitializedCopy(SnapMirror_Status** _First, SnapMirror_Status** _Last, SnapMirror_Status** _Dest, std.bnb* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var count = (uint)((byte*)_Last - (byte*)_First >> 2);
        SnapMirror_Status** result;
        var destEnd = (SnapMirror_Status**)((byte*)_Dest + count * 4);
        if (count > 0u) {
            memmove_s(_Dest, count * (uint)(4), _First, count * (uint)(4));
        }
        result = destEnd;
        return result;
    }

    /// <summary>
    /// Same forward block copy, returning the end of the destination block.
    /// </summary>
    internal static unsafe Storage_Volume_SnapMirror_Status** UninitializedCopy(Storage_Volume_SnapMirror_Status** _First, Storage_Volume_SnapMirror_Status** _Last, Storage_Volume_SnapMirror_Status** _Dest, std.bnf* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var count = (uint)((byte*)_Last - (byte*)_First >> 2);
        Storage_Volume_SnapMirror_Status** result;
        var destEnd = (Storage_Volume_SnapMirror_Status**)((byte*)_Dest + count * 4);
        if (count > 0u) {
            memmove_s(_Dest, count * (uint)(4), _First, count * (uint)(4));
        }
        result = destEnd;
        return result;
    }

    /// <summary>
    /// Same forward block copy for Storage_Volume pointers.
    /// </summary>
    internal static unsafe Storage_Volume** UninitializedCopy(Storage_Volume** _First, Storage_Volume** _Last, Storage_Volume** _Dest, std.bnj* __unnamed003, std._Scalar_ptr_iterator_tag __unnamed004, std._Range_checked_iterator_tag __unnamed005) {
        var count = (uint)((byte*)_Last - (byte*)_First >> 2);
        Storage_Volume** result;
        var destEnd = (Storage_Volume**)((byte*)_Dest + count * 4);
        if (count > 0u) {
            memmove_s(_Dest, count * (uint)(4), _First, count * (uint)(4));
        }
        result = destEnd;
        return result;
    }

    /// <summary>
    /// Compares the two 16-byte GUIDs byte by byte and stops at the first differing byte. Returns 1
    /// when all 16 bytes match and 0 otherwise. The sign kept in comparison is only used to test
    /// for zero.
    /// </summary>
    internal static unsafe int IsEqualGUID(_GUID* rguid1, _GUID* rguid2) {
        var remaining = 16u;
        var comparison = 0;
        if (remaining != 0u) {
            var left = (byte*)rguid1;
            var right = (byte*)rguid2;
            for (; ; ) {
                var difference = *left - *right;
                if (difference != 0) {
                    comparison = (difference < 0) ? -1 : +1;
                    break;
                }
                // Leaves the loop after the 16th byte has matched, without reading past the GUIDs.
                if (remaining == 1u) {
                    break;
                }
                remaining--;
                left++;
                right++;
            }
        }
        var equal = (comparison == 0) ? 1 : 0;
        return equal;
    }

    /// <summary>
    /// Wide-character wrapper. GetMessageW returns 0 when the quit message arrives and -1 on error,
    /// so message loops must not treat any nonzero result as success.
    /// </summary>
    internal static unsafe int GetMessage(tagMSG* lpMsg, HWND__* hWnd, uint wMsgFilterMin, uint wMsgFilterMax) {
        var result = GetMessageW(lpMsg, hWnd, wMsgFilterMin, wMsgFilterMax);
        return result;
    }

    internal static unsafe int DispatchMessage(tagMSG* lpMsg) {
        var result = DispatchMessageW(lpMsg);
        return result;
    }

    /// <summary>
    /// Copies with lstrcpyW, which does no length check. dest must already hold all of src plus its
    /// terminator.
    /// </summary>
    internal static unsafe ushort* ocscpy(ushort* dest, ushort* src) {
        var result = lstrcpyW(dest, src);
        return result;
    }

    /// <summary>
    /// Returns the input pointer unchanged because the strings are already wide. The size argument
    /// is ignored.
    /// </summary>
    internal static unsafe ushort* OLE2CT_EX(ushort* lp, uint __unnamed001) {
        return lp;
    }

    /// <summary>
    /// Identity conversion like OLE2CT_EX: no copy is made and the size argument is not used.
    /// </summary>
    internal static unsafe ushort* T2OLE_EX(ushort* lp, uint __unnamed001) {
        return lp;
    }

    internal static unsafe ushort* CharNextO(ushort* lp) {
        var result = CharNextW(lp);
        return result;
    }

    /// <summary>
    /// Allocates a new BSTR copy of lp with SysAllocString. The caller owns the result and must
    /// free it with SysFreeString.
    /// </summary>
    internal static unsafe ushort* OLE2BSTR(ushort* lp) {
        var result = SysAllocString(lp);
        return result;
    }

    /// <summary>
    /// Revokes a single class object using the registration cookie stored at offset 20 of the map
    /// entry. This is the same field that AtlModuleRevokeClassObjects reads.
    /// </summary>
    internal static unsafe int RevokeClassObject(ATL._ATL_OBJMAP_ENTRY* pEntry) {
        var result = CoRevokeClassObject(*(uint*)((byte*)pEntry + 20));
        return result;
    }

    /// <summary>
    /// Writes a 13-byte code stub into p. Bytes 0–3 are a fixed pattern, bytes 4–7 hold pThis, byte
    /// 8 is a fixed opcode, and bytes 9–12 hold proc minus the address just past the stub, a
    /// relative displacement. The instruction cache is flushed so the processor sees the new bytes.
    /// Always returns 1.
    /// </summary>
    internal static unsafe int InitStdCallThunk(ATL._stdcallthunk* p, uint proc, void* pThis) {
        *(int*)p = 0x042444C7;
        *(int*)((byte*)p + 4) = (int)pThis;
        *((byte*)p + 8) = 233;
        *(int*)((byte*)p + 9) = (int)proc - (int)((byte*)p + 13);
        FlushInstructionCache(GetCurrentProcess(), p, 13u);
        return 1;
    }

    /// <summary>
    /// Lazily gets stub memory from twz and stores it in the first field. Later calls reuse that
    /// buffer. Returns 0 only when twz yields no memory.
    /// </summary>
    internal static unsafe int InitDynamicStdCallThunk(ATL.CDynamicStdCallThunk* _this, uint proc, void* pThis) {
        int result;
        if (*(int*)_this == 0) {
            *(int*)_this = (int)twz();
            if (*(int*)_this == 0) {
                return 0;
            }
        }
        // Passing proc 0 with a null pThis only makes sure the buffer exists and leaves its
        // contents untouched.
        if (proc == 0u && pThis == null) {
            result = 1;
        } else {
            // Fills the 13-byte stub the same way InitStdCallThunk does, then flushes the
            // instruction cache for that range.
            var thunk = (ATL._stdcallthunk*)*(int*)_this;
            *(int*)thunk = 0x042444C7;
            *(int*)((byte*)thunk + 4) = (int)pThis;
            *((byte*)thunk + 8) = 233;
            *(int*)((byte*)thunk + 9) = (int)proc - (int)((byte*)thunk + 13);
            FlushInstructionCache(GetCurrentProcess(), thunk, 13u);
            result = 1;
        }
        return result;
    }

    /// <summary>
    /// Must run right after the failing API, before any other call can overwrite the thread's
    /// last-error value.
    /// </summary>
    internal static int HResultFromLastError() {
        var error = GetLastError();
        // A value that is zero or negative as a signed int passes through unchanged. Otherwise the
        // low 16 bits are kept and OR'ed with 0x70000 and 0x80000000, so error 5 becomes
        // 0x80070005, a negative HRESULT.
        var hresult = ((int)error <= 0) ? error : (error & 65535u | 458752u | 2147483648u);
        var result = (int)hresult;
        return result;
    }

    /// <summary>
    /// Same mapping as HResultFromLastError applied to a given code. For example, 2 becomes
    /// 0x80070002, while 0 stays 0.
    /// </summary>
    internal static int HResultFromWin32(uint nError) {
        var hresult = ((int)nError <= 0) ? nError : (nError & 65535u | 458752u | 2147483648u);
        var result = (int)hresult;
        return result;
    }

    /// <summary>
    /// Raises a structured exception with no arguments. Control does not come back normally unless
    /// a handler continues execution.
    /// </summary>
    internal static unsafe void RaiseAtlException(uint dwExceptionCode, uint dwExceptionFlags) {
        RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
    }

    /// <summary>
    /// Returns 0 without touching cs; no lock object is set up.
    /// </summary>
    internal static unsafe int InitFakeCriticalSection(ATL.CComFakeCriticalSection* cs) {
        var result = 0;
        return result;
    }

    internal static unsafe void AddCreateWndData(ATL.CComModule* __this, ATL._AtlCreateWndData* pData, void* pObject) {
        AtlModuleAddCreateWndData((ATL._ATL_MODULE_30*)__this, pData, pObject);
    }

    internal static unsafe void* ExtractCreateWndData(ATL.CComModule* __this) {
        var result = AtlModuleExtractCreateWndData((ATL._ATL_MODULE_30*)__this);
        return result;
    }

    /// <summary>
    /// Atomically decrements the lock count at offset 20 and returns the new value. Unlike
    /// UnlockService, reaching zero triggers nothing here.
    /// </summary>
    internal static unsafe int UnlockModule(ATL.CComModule* __this) {
        var result = InterlockedDecrement((int*)((byte*)__this + 20));
        return result;
    }

    /// <summary>
    /// Reads the instance handle stored at offset 4 of the module block.
    /// </summary>
    internal static unsafe HINSTANCE__* GetModuleInstance(ATL.CComModule* __this) {
        var result = *(HINSTANCE__**)((byte*)__this + 4);
        return result;
    }

    internal static unsafe int RegisterModuleServer(ATL.CComModule* __this, int bRegTypeLib, _GUID* pCLSID) {
        var result = qxd((ATL._ATL_MODULE_30*)__this, bRegTypeLib, pCLSID);
        return result;
    }

    internal static unsafe int UnregisterModuleServer(ATL.CComModule* __this, int bUnRegTypeLib, _GUID* pCLSID) {
        var result = qxe((ATL._ATL_MODULE_30*)__this, bUnRegTypeLib, pCLSID);
        return result;
    }

    /// <summary>
    /// Narrows the resource ID to 16 bits before passing it on, so IDs above 65535 lose their high
    /// bits. The trailing 0 is fixed.
    /// </summary>
    internal static unsafe int UpdateRegistryFromResource(ATL.CComModule* __this, uint nResID, int bRegister, ATL._ATL_REGMAP_ENTRY* pMapEntries) {
        var result = qxf((ATL._ATL_MODULE_30*)__this, (ushort)nResID, bRegister, pMapEntries, 0);
        return result;
    }

    internal static unsafe int RegisterClassObjects(ATL.CComModule* __this, uint dwClsContext, uint dwFlags) {
        var result = AtlModuleRegisterClassObjects((ATL._ATL_MODULE_30*)__this, dwClsContext, dwFlags);
        return result;
    }

    internal static unsafe int RevokeClassObjects(ATL.CComModule* __this) {
        var result = AtlModuleRevokeClassObjects((ATL._ATL_MODULE_30*)__this);
        return result;
    }

    /// <summary>
    /// Copies lp into lpDest and doubles every single-quote character, so it's becomes it''s.
    /// lpDest needs room for up to twice the length of lp plus a terminator. Returns 0 on success
    /// and -2147024809 if either pointer is null.
    /// </summary>
    internal static unsafe int EscapeSingleQuote(ushort* lpDest, ushort* lp) {
        int result;
        if (lp == null || lpDest == null) {
            result = -2147024809;
        } else {
            while (*lp != 0) {
                *lpDest = *lp;
                lpDest++;
                if (*lp == (ushort)39) {
                    *lpDest = *lp;
                    lpDest++;
                }
                lp++;
            }
            *(short*)lpDest = 0;
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Sets the held string pointer to null so later code sees an empty BSTR.
    /// </summary>
    internal static unsafe ATL.CComBSTR* InitComBstr(ATL.CComBSTR* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ushort* GetBstr(ATL.CComBSTR* __this) {
        var result = *(ushort**)__this;
        return result;
    }

    /// <summary>
    /// Returns the address of the pointer slot so an API can store a new BSTR straight into it as
    /// an out-parameter.
    /// </summary>
    internal static unsafe ushort** GetBstrAddress(ATL.CComBSTR* __this) {
        var result = (ushort**)__this;
        return result;
    }

    /// <summary>
    /// Deletes the named value under the key handle held in the first field of the key object.
    /// </summary>
    internal static unsafe int DeleteRegValue(ATL.CRegKey* __this, ushort* lpszValue) {
        var result = RegDeleteValueW(*(HKEY__**)__this, lpszValue);
        return result;
    }

    /// <summary>
    /// Returns how many UTF-16 units precede the file-name part, meaning the part after the last
    /// backslash, slash or colon. For example, C:\dir\a.txt gives 7. A null path and a path with no
    /// separator both give 0. CharNextW steps so that a multi-unit character counts as one step.
    /// </summary>
    internal static unsafe uint FindFileNameOffset(ushort* lpszPathName) {
        uint result;
        if (lpszPathName == null) {
            result = 0u;
        } else {
            var fileName = lpszPathName;
            var current = lpszPathName;
            while (*current != 0) {
                var next = CharNextW(current);
                if (*current == 92 || *current == 47 || *current == 58) {
                    fileName = next;
                }
                current = next;
            }
            // Halves the byte difference to get a count of 2-byte characters.
            result = (uint)(int)((byte*)fileName - (byte*)lpszPathName >> 1);
        }
        return result;
    }

    /// <summary>
    /// Map entries have one of two sizes. When the module block's first field equals 100 the stride
    /// is 28 bytes, otherwise 36. Walking the map with the wrong stride would misread every later
    /// entry.
    /// </summary>
    internal static unsafe ATL._ATL_OBJMAP_ENTRY* NextObjectMapEntry(ATL._ATL_MODULE_30* pM, ATL._ATL_OBJMAP_ENTRY* pEntry) {
        ATL._ATL_OBJMAP_ENTRY* result;
        if (*(int*)pM == 100) {
            result = (ATL._ATL_OBJMAP_ENTRY*)((byte*)pEntry + 28);
        } else {
            result = (ATL._ATL_OBJMAP_ENTRY*)((byte*)pEntry + 36);
        }
        return result;
    }

    /// <summary>
    /// Registers class objects one map entry at a time through qwc, until an entry whose first
    /// field is 0 ends the map or a call returns a nonzero result. That nonzero result is returned,
    /// and later entries are left unregistered. A null module gives -2147024809, and a module with
    /// no map gives 0.
    /// </summary>
    internal static unsafe int AtlModuleRegisterClassObjects(ATL._ATL_MODULE_30* pM, uint dwClsContext, uint dwFlags) {
        int result;
        if (pM == null) {
            result = -2147024809;
        } else if (*(int*)((byte*)pM + 16) == 0) {
            result = 0;
        } else {
            var entry = (ATL._ATL_OBJMAP_ENTRY*)*(int*)((byte*)pM + 16);
            var hr = 0;
            while (*(int*)entry != 0 && hr == 0) {
                hr = qwc(entry, dwClsContext, dwFlags);
                if (*(int*)pM == 100) {
                    entry = (ATL._ATL_OBJMAP_ENTRY*)((byte*)entry + 28);
                } else {
                    entry = (ATL._ATL_OBJMAP_ENTRY*)((byte*)entry + 36);
                }
            }
            result = hr;
        }
        return result;
    }

    /// <summary>
    /// Revokes each entry's class object with the cookie at entry offset 20, stopping at the
    /// 0-terminated end of the map or at the first nonzero result. The stride rule matches
    /// NextObjectMapEntry. Entries registered before a failure stay revoked.
    /// </summary>
    internal static unsafe int AtlModuleRevokeClassObjects(ATL._ATL_MODULE_30* pM) {
        int result;
        if (pM == null) {
            result = -2147024809;
        } else if (*(int*)((byte*)pM + 16) == 0) {
            result = 0;
        } else {
            var entry = (ATL._ATL_OBJMAP_ENTRY*)*(int*)((byte*)pM + 16);
            var hr = 0;
            while (*(int*)entry != 0 && hr == 0) {
                hr = CoRevokeClassObject(*(uint*)((byte*)entry + 20));
                if (*(int*)pM == 100) {
                    entry = (ATL._ATL_OBJMAP_ENTRY*)((byte*)entry + 28);
                } else {
                    entry = (ATL._ATL_OBJMAP_ENTRY*)((byte*)entry + 36);
                }
            }
            result = hr;
        }
        return result;
    }

    /// <summary>
    /// Fills pData with the object pointer at offset 0 and the calling thread's ID at offset 4. It
    /// then pushes pData onto the front of the module's list at offset 104, linking through offset
    /// 8. A null pData or pObject raises exception code 3221225477 first. pData must stay alive
    /// until AtlModuleExtractCreateWndData removes it.
    /// </summary>
    internal static unsafe void AtlModuleAddCreateWndData(ATL._ATL_MODULE_30* pM, ATL._AtlCreateWndData* pData, void* pObject) {
        if (pData == null || pObject == null) {
            RaiseException(3221225477u, 1u, 0u, null);
        }
        *(int*)pData = (int)pObject;
        *(int*)((byte*)pData + 4) = (int)GetCurrentThreadId();
        // The push happens under the module's critical section at offset 52, so concurrent threads
        // cannot lose a link.
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)pM + 52));
        *(int*)((byte*)pData + 8) = *(int*)((byte*)pM + 104);
        *(int*)((byte*)pM + 104) = (int)pData;
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)pM + 52));
    }

    /// <summary>
    /// Removes and returns the object pointer of the first list entry whose thread ID matches the
    /// caller's. Because pushes go to the front, a thread's most recent entry is found first.
    /// Returns null when no entry belongs to this thread, so the add and extract must run on the
    /// same thread.
    /// </summary>
    internal static unsafe void* AtlModuleExtractCreateWndData(ATL._ATL_MODULE_30* pM) {
        ATL._AtlCreateWndData* current;
        ATL._AtlCreateWndData* previous;
        void* found = null;
        EnterCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)pM + 52));
        current = (ATL._AtlCreateWndData*)*(int*)((byte*)pM + 104);
        if (current != null) {
            var threadId = GetCurrentThreadId();
            previous = null;
            while (current != null) {
                if (*(uint*)((byte*)current + 4) == threadId) {
                    // Unlinking the head rewrites the module's list head; any other match is
                    // bypassed through its predecessor's next field.
                    if (previous == null) {
                        *(int*)((byte*)pM + 104) = *(int*)((byte*)current + 8);
                    } else {
                        *(int*)((byte*)previous + 8) = *(int*)((byte*)current + 8);
                    }
                    found = (void*)*(int*)current;
                    break;
                }
                previous = current;
                current = (ATL._AtlCreateWndData*)*(int*)((byte*)current + 8);
            }
        }
        LeaveCriticalSection((_RTL_CRITICAL_SECTION*)((byte*)pM + 52));
        var result = found;
        return result;
    }

    /// <summary>
    /// Clears the field at offset 4 and sets offset 8 to 1. With fCopy and a non-null bstr, it
    /// allocates a copy of the same byte length, which preserves embedded nulls, and raises a COM
    /// error -2147024882 if that fails. Otherwise it stores bstr itself without copying.
    /// </summary>
    internal static unsafe _bstr_t.Data_t* InitBstrData(_bstr_t.Data_t* __this, ushort* bstr, [MarshalAs(UnmanagedType.U1)] bool fCopy) {
        *(int*)((byte*)__this + 4) = 0;
        *(int*)((byte*)__this + 8) = 1;
        if (fCopy && bstr != null) {
            *(int*)__this = (int)SysAllocStringByteLen((sbyte*)bstr, SysStringByteLen(bstr));
            if (*(int*)__this == 0) {
                _com_issue_error(-2147024882);
            }
        } else {
            *(int*)__this = (int)bstr;
        }
        return __this;
    }

    internal static unsafe void ReleaseHandle(void* h) {
        CloseHandle(h);
    }

    /// <summary>
    /// Getter and setter pairs below read and write the static flags laq, lau, lav and lal
    /// directly, with no locking.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetFirstFlag() {
        var result = laq;
        return result;
    }

    internal static void SetFirstFlag([MarshalAs(UnmanagedType.U1)] bool bValue) {
        laq = bValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetSecondFlag() {
        var result = lau;
        return result;
    }

    internal static void SetSecondFlag([MarshalAs(UnmanagedType.U1)] bool bValue) {
        lau = bValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetThirdFlag() {
        var result = lav;
        return result;
    }

    internal static void SetThirdFlag([MarshalAs(UnmanagedType.U1)] bool bValue) {
        lav = bValue;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool GetFourthFlag() {
        var result = lal;
        return result;
    }

    internal static void SetFourthFlag([MarshalAs(UnmanagedType.U1)] bool bValue) {
        lal = bValue;
    }

    /// <summary>
    /// NoOp01 through NoOp33 have empty bodies and do nothing when called.
    /// </summary>
    internal static void NoOp01() {

    }

    internal static void NoOp02() {

    }

    internal static void NoOp03() {

    }

    internal static void NoOp04() {

    }

    internal static void NoOp05() {

    }

    internal static void NoOp06() {

    }

    internal static void NoOp07() {

    }

    internal static void NoOp08() {

    }

    internal static void NoOp09() {

    }

    internal static void NoOp10() {

    }

    internal static void NoOp11() {

    }

    internal static void NoOp12() {

    }

    internal static void NoOp13() {

    }

    internal static void NoOp14() {

    }

    internal static void NoOp15() {

    }

    internal static void NoOp16() {

    }

    internal static void NoOp17() {

    }

    internal static void NoOp18() {

    }

    internal static void NoOp19() {

    }

    internal static void NoOp20() {

    }

    internal static void NoOp21() {

    }

    internal static void NoOp22() {

    }

    internal static void NoOp23() {

    }

    internal static void NoOp24() {

    }

    internal static void NoOp25() {

    }

    internal static void NoOp26() {

    }

    internal static void NoOp27() {

    }

    internal static void NoOp28() {

    }

    internal static void NoOp29() {

    }

    internal static void NoOp30() {

    }

    internal static void NoOp31() {

    }

    internal static void NoOp32() {

    }

    internal static void NoOp33() {

    }

    /// <summary>
    /// Zeroes the first field of the buffer manager and returns it for chaining.
    /// </summary>
    internal static unsafe ATL._ATL_SAFE_ALLOCA_IMPL.gg* InitSafeAllocBufferManager(ATL._ATL_SAFE_ALLOCA_IMPL.gg* __this) {
        *(int*)__this = 0;
        return __this;
    }

    /// <summary>
    /// Sets the held interface pointer to null.
    /// </summary>
    internal static unsafe ATL.gr* InitCatRegisterPtr(ATL.gr* __this) {
        *(int*)__this = 0;
        return __this;
    }

    /// <summary>
    /// Returns the slot's address so a creation call can write the interface pointer into it.
    /// </summary>
    internal static unsafe ICatRegister** GetCatRegisterAddress(ATL.gr* __this) {
        var result = (ICatRegister**)__this;
        return result;
    }

    /// <summary>
    /// Reads the raw pointer without changing its reference count, so the caller must not release
    /// it.
    /// </summary>
    internal static unsafe ATL.gs* GetCatRegisterNoAddRef(ATL.gr* __this) {
        var result = *(ATL.gs**)__this;
        return result;
    }

    /// <summary>
    /// Sets the held registrar pointer to null.
    /// </summary>
    internal static unsafe ATL.gt* InitRegistrarPtr(ATL.gt* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe IRegistrar** GetRegistrarAddress(ATL.gt* __this) {
        var result = (IRegistrar**)__this;
        return result;
    }

    /// <summary>
    /// Returns the stored pointer as is, with no reference taken.
    /// </summary>
    internal static unsafe ATL.gu* GetRegistrarNoAddRef(ATL.gt* __this) {
        var result = *(ATL.gu**)__this;
        return result;
    }

    /// <summary>
    /// Sets the held type library pointer to null.
    /// </summary>
    internal static unsafe ATL.gv* InitTypeLibPtr(ATL.gv* __this) {
        *(int*)__this = 0;
        return __this;
    }

    internal static unsafe ITypeLib* GetTypeLib(ATL.gv* __this) {
        var result = *(ITypeLib**)__this;
        return result;
    }

    /// <summary>
    /// Exposes the slot for out-parameter use. A pointer already stored there is overwritten
    /// without release.
    /// </summary>
    internal static unsafe ITypeLib** GetTypeLibAddress(ATL.gv* __this) {
        var result = (ITypeLib**)__this;
        return result;
    }

    internal static unsafe ATL.gw* GetTypeLibNoAddRef(ATL.gv* __this) {
        var result = *(ATL.gw**)__this;
        return result;
    }

    /// <summary>
    /// Passes the string object to rcg and returns the character pointer it yields.
    /// </summary>
    internal static unsafe ushort* GetStringBuffer(std.gx* _Left) {
        var result = rcg((std.ch*)_Left);
        return result;
    }

    /// <summary>
    /// Reads a single byte at offset 1028 and treats any nonzero value as true. The next getter
    /// reads offset 1029.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetFirstSystemFlag(CSystem* _this) {
        var result = *((byte*)_this + 1028) != 0;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GetSecondSystemFlag(CSystem* _this) {
        var result = *((byte*)_this + 1029) != 0;
        return result;
    }

    /// <summary>
    /// Connected state lives in one byte at offset 1031. The setter stores only 0 or 1, normalizing
    /// any nonzero input.
    /// </summary>
    internal static unsafe int GetConnected(CSystem* _this) {
        var result = *((byte*)_this + 1031);
        return result;
    }

    internal static unsafe void SetConnected(CSystem* _this, int bConnected) {
        *((byte*)_this + 1031) = (byte)((bConnected != 0) ? 1 : 0);
    }

    /// <summary>
    /// Hands the driver object embedded at offset 88 to txb.
    /// </summary>
    internal static unsafe void CallIscsiDriver(CSystem* _this) {
        txb((CMsftISCSIDriver*)((byte*)_this + 88));
    }

    /// <summary>
    /// Returns 1 when the int at offset 1588 is zero, otherwise 0.
    /// </summary>
    internal static unsafe int IsServiceValueUnset(CServiceModule* __this) {
        var result = (*(int*)((byte*)__this + 1588) == 0) ? 1 : 0;
        return result;
    }

    internal static unsafe int GetServiceByteFlag(CServiceModule* __this) {
        var result = *((byte*)__this + 1692);
        return result;
    }

    /// <summary>
    /// Initializes only the member at offset 16, through rij. The first 16 bytes are left as they
    /// were.
    /// </summary>
    internal static unsafe SHOOTREBOOTINFO* InitShootRebootInfo(SHOOTREBOOTINFO* __this) {
        rij((std.kg*)((byte*)__this + 16));
        return __this;
    }

    internal static void NoOpAddRef([MarshalAs(UnmanagedType.U1)] bool bAddRef) {

    }

    /// <summary>
    /// Stores p unchanged into the pointer field at offset 36, with no reference counting.
    /// </summary>
    internal static unsafe void SetClassFactoryVoid(ATL.CComClassFactory* __this, void* p) {
        *((ICatRegister**)((byte*)__this + 36)) = (ICatRegister*)p;
    }

    /// <summary>
    /// Compares the strings tsf returns for each drive, ignoring case, so "E:" and "e:" are equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool DriveInfoEquals(_SNAPSHOT_DRIVE_INFO_STG* _Left, _SNAPSHOT_DRIVE_INFO_STG* _Right) {
        var comparison = (_wcsicmp(tsf((std.de*)_Left), tsf((std.de*)_Right)) == 0) ? 1 : 0;
        var equal = comparison != 0;
        return equal;
    }

    internal static unsafe ushort* GetNullString() {
        ushort* result = default(ushort*);
        return result;
    }

    /// <summary>
    /// These AddRef and Release helpers atomically adjust the count at offset 8, or offset 36 for
    /// CPluginSANSupport. They return nothing and never free the object when the count reaches
    /// zero.
    /// </summary>
    internal static unsafe void AddRefMonitor(SpaceReservationsMonitorNS.CSpaceReservationsMonitor* pThis) {
        InterlockedIncrement((int*)((byte*)pThis + 8));
    }

    internal static unsafe void ReleaseMonitor(SpaceReservationsMonitorNS.CSpaceReservationsMonitor* pThis) {
        InterlockedDecrement((int*)((byte*)pThis + 8));
    }

    internal static unsafe void AddRefHostInfo(CSDAPIHostInfo* __this) {
        InterlockedIncrement((int*)((byte*)__this + 8));
    }

    internal static unsafe void ReleaseHostInfo(CSDAPIHostInfo* __this) {
        InterlockedDecrement((int*)((byte*)__this + 8));
    }

    internal static unsafe ISDAPIHostInfo* GetHostInfoInterface(ISDAPIHostInfo* __this) {
        return __this;
    }

    internal static unsafe void AddRefSanSupport(CPluginSANSupport* __this) {
        InterlockedIncrement((int*)((byte*)__this + 36));
    }

    internal static unsafe void ReleaseSanSupport(CPluginSANSupport* __this) {
        InterlockedDecrement((int*)((byte*)__this + 36));
    }

    internal static unsafe IPluginSANSupport* GetSanSupportInterface(IPluginSANSupport* __this) {
        return __this;
    }

    internal static unsafe void AddRefHyperVSupport(CHyperVSupport* __this) {
        InterlockedIncrement((int*)((byte*)__this + 8));
    }

    internal static unsafe void ReleaseHyperVSupport(CHyperVSupport* __this) {
        InterlockedDecrement((int*)((byte*)__this + 8));
    }

    /// <summary>
    /// Always returns 0.
    /// </summary>
    internal static unsafe int GetHyperVSupportResult(CHyperVSupport* __this) {
        var result = 0;
        return result;
    }

    internal static unsafe void NoOpHyperVSupport(CHyperVSupport* __this) {

    }

    internal static unsafe IHyperVSupport* GetHyperVSupportInterface(IHyperVSupport* __this) {
        return __this;
    }

    /// <summary>
    /// Runs tsa on the start of the input. Each such call should be paired with
    /// DestroyResourceInfoInput, which runs tsb on the same member.
    /// </summary>
    internal static unsafe __tagSDNativeResourceInfoInput* InitResourceInfoInput(__tagSDNativeResourceInfoInput* _Left) {
        tsa((std.de*)_Left);
        return _Left;
    }

    internal static unsafe void DestroyResourceInfoInput(__tagSDNativeResourceInfoInput* _Left) {
        tsb((std.de*)_Left);
    }

    /// <summary>
    /// The specification's managed member sits at offset 4, so tsa and tsb are applied there and
    /// not at the start.
    /// </summary>
    internal static unsafe DatasetsNative._tagAccessPointSpecification* InitAccessPointSpecification(DatasetsNative._tagAccessPointSpecification* _Left) {
        tsa((std.de*)((byte*)_Left + 4));
        return _Left;
    }

    internal static unsafe void DestroyAccessPointSpecification(DatasetsNative._tagAccessPointSpecification* _Left) {
        tsb((std.de*)((byte*)_Left + 4));
    }

    /// <summary>
    /// Shaped as a thread routine taking one pointer argument. It ignores the argument and always
    /// returns 0, as does VLDHasSomeDisks.
    /// </summary>
    internal static unsafe uint VLDDriverDoesNotWork(void* lpvThreadParm) {
        var result = 0u;
        return result;
    }

    internal static unsafe uint VLDHasSomeDisks(void* lpvThreadParm) {
        var result = 0u;
        return result;
    }

    /// <summary>
    /// Scans p1 for the first character that also appears in the set p2. It returns a pointer to
    /// the character after that match, or null when nothing matches or p1 is null. For example, p1
    /// "-a" and p2 "-/" return a pointer to 'a'. Matching compares one UTF-16 unit at a time.
    /// </summary>
    internal static unsafe ushort* FindOneOf(ushort* p1, ushort* p2) {
        while (p1 != null && *p1 != 0) {
            var candidate = p2;
            while (candidate != null && *candidate != 0) {
                if (*p1 == *candidate) {
                    return CharNextW(p1);
                }
                candidate = CharNextW(candidate);
            }
            p1 = CharNextW(p1);
        }
        return null;
    }

    /// <summary>
    /// COM must be initialized first, and if CoInitialize fails its result is returned. The call
    /// order is: qxf with resource 1304 and register flag 0, then rgf, then qxe with flag 1, and
    /// finally CoUninitialize. The method returns 0 whatever those three calls return.
    /// </summary>
    internal static unsafe int UnregisterService(CServiceModule* __this) {
        int result;
        var hr = CoInitialize(null);
        if (hr < 0) {
            result = hr;
        } else {
            qxf((ATL._ATL_MODULE_30*)__this, (ushort)1304, 0, null, 0);
            rgf(__this);
            qxe((ATL._ATL_MODULE_30*)__this, 1, null);
            CoUninitialize();
            result = 0;
        }
        return result;
    }

    /// <summary>
    /// Registers through qxd between CoInitialize and CoUninitialize and returns qxd's result.
    /// </summary>
    internal static unsafe int RegisterService(CServiceModule* __this, int bRegTypeLib) {
        var hr = CoInitialize(null);
        int result;
        if (hr < 0) {
            result = hr;
        } else {
            hr = qxd((ATL._ATL_MODULE_30*)__this, bRegTypeLib, null);
            CoUninitialize();
            result = hr;
        }
        return result;
    }

    /// <summary>
    /// Returns the CoInitialize result, not qxe's, once initialization succeeds.
    /// </summary>
    internal static unsafe int UnregisterServiceServer(CServiceModule* __this) {
        var hr = CoInitialize(null);
        int result;
        if (hr < 0) {
            result = hr;
        } else {
            qxe((ATL._ATL_MODULE_30*)__this, 1, null);
            CoUninitialize();
            result = hr;
        }
        return result;
    }

    /// <summary>
    /// Decrements the lock count at offset 20. When it reaches zero and the int at offset 1192 is
    /// zero, it posts message 18 to the thread whose ID is stored at offset 1188. Returns the new
    /// count.
    /// </summary>
    internal static unsafe int UnlockService(CServiceModule* __this) {
        var lockCount = InterlockedDecrement((int*)((byte*)__this + 20));
        if (lockCount == 0 && *(int*)((byte*)__this + 1192) == 0) {
            PostThreadMessageW(*(uint*)((byte*)__this + 1188), 18u, 0u, 0);
        }
        var result = lockCount;
        return result;
    }
}
