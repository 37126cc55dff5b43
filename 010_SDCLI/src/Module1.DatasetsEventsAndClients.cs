/*
 * Helpers that work on native records through raw byte offsets. They advance iterators over
 * access-point and snapshot-contents arrays with bounds checks, construct, assign, copy, move and
 * destroy elements, wire up the reference counting and interface lookup of event-sink objects, and
 * read fields from small exception and loader records. The range routines walk [first, last) one
 * element at a time. Each element then goes through AssignAccessPoint, DestroyAccessPoint or
 * DestroySnapshotContents, and destruction ends in DeleteAccessPoint or DeleteSnapshotContents
 * with flags 0. The service-client creators at the end read the shared SDManagedGlobals.sdServer,
 * so EnsureSDManagedServerConnectionEstablished has to run before them.
 */
using System;
using System.Runtime.InteropServices;

unsafe static partial class Module1
{
    #region  known types

    static internal std.le* ConstructIterator(std.le* iterator)
    {
        // The iterator's base part is reset in place and the same pointer is returned, so callers
        // can chain the construction.
        ResetIteratorBase(((std._Iterator_base_aux*)iterator));
        return iterator;
    }

    static internal std.bb* AdvanceSnapshotContentsIterator(std.bb* iterator, int _Off)
    {
        // Advancing is refused first when the iterator's base part fails the validity check. The
        // range check below then works against the object bru returns for that base.
        if (!IteratorBaseIsValid(((std._Iterator_base_aux*)iterator)))
        {
            _invalid_parameter_noinfo();
        }

        // The position is a byte address held at offset 4, and each step is 24 bytes. For example,
        // position 0x1000 with _Off 2 gives 0x1030, and _Off -1 gives 0xFE8. The sum is compared
        // as unsigned, so a result that wraps below zero fails the lower-bound test.
        uint target = (uint)(*((int*)((nint)iterator + 4)) + _Off * 24);
        // The new position must lie between the int at offset 12 and the int at offset 16 of the
        // bru object, both ends included. Landing exactly on the upper value is accepted.
        if (target > (uint)(*((int*)((nint)bru(((std._Iterator_base_aux*)iterator)) + 16))) || target < (uint)(*((int*)((nint)bru(((std._Iterator_base_aux*)iterator)) + 12))))
        {
            _invalid_parameter_noinfo();
        }

        *((int*)((nint)iterator + 4)) = (int)target;

        // The iterator itself is returned after its position has been updated, as an in-place
        // advance.
        std.bb* result = (iterator);
        return result;
    }

    /// <summary>
    /// This mirrors AdvanceSnapshotContentsIterator, but each step here is 32 bytes instead of 24.
    /// </summary>
    static internal std.ay* AdvanceAccessPointIterator(std.ay* iterator, int _Off)
    {
        if (!IteratorBaseIsValid(((std._Iterator_base_aux*)iterator)))
        {
            _invalid_parameter_noinfo();
        }

        // With a stride of 32, a position of 0x2000 and _Off 3 give 0x2060. It is checked against
        // the same offset-12 and offset-16 limits.
        uint target = (uint)(*((int*)((nint)iterator + 4)) + _Off * 32);
        if (target > (uint)(*((int*)((nint)bru(((std._Iterator_base_aux*)iterator)) + 16))) || target < (uint)(*((int*)((nint)bru(((std._Iterator_base_aux*)iterator)) + 12))))
        {
            _invalid_parameter_noinfo();
        }

        *((int*)((nint)iterator + 4)) = (int)target;

        std.ay* result = (iterator);
        return result;
    }

    static internal DatasetsNative._tagDatasetAccessPoint* CopyAccessPointsUninitialized(std.im* vector, DatasetsNative._tagDatasetAccessPoint* _First, DatasetsNative._tagDatasetAccessPoint* _Last, DatasetsNative._tagDatasetAccessPoint* _Ptr)
    {
        // The vector's allocator lives 8 bytes into the vector. It is passed to bxz along with the
        // source range [_First, _Last) and the destination _Ptr, and whatever bxz returns is
        // returned here.
        DatasetsNative._tagDatasetAccessPoint* result = (bxz(_First, _Last, _Ptr, (std.ja*)((nint)vector + 8)));
        return result;
    }

    static internal std.kx* ConvertAccessPointAllocator(std.kx* allocator, std.ja* other)
    {
        // The other allocator is ignored and the given allocator comes back unchanged.
        return allocator;
    }

    static internal DatasetsNative._tagSnapshotContents* CopySnapshotContentsUninitialized(std.gq* vector, DatasetsNative._tagSnapshotContents* _First, DatasetsNative._tagSnapshotContents* _Last, DatasetsNative._tagSnapshotContents* _Ptr)
    {
        // This is the snapshot-contents version of CopyAccessPointsUninitialized. The allocator at
        // offset 8 of the vector is handed to byf.
        DatasetsNative._tagSnapshotContents* result = (byf(_First, _Last, _Ptr, (std.jy*)((nint)vector + 8)));
        return result;
    }

    static internal std.kx* ConvertSnapshotContentsAllocator(std.kx* allocator, std.jy* other)
    {
        return allocator;
    }

    static internal std._Nonscalar_ptr_iterator_tag AccessPointPointerCategory(DatasetsNative._tagDatasetAccessPoint** first, DatasetsNative._tagDatasetAccessPoint** last)
    {
        // Neither pointer argument is read, and the result is always a default tag value.
        std._Nonscalar_ptr_iterator_tag tag = default;
        std._Nonscalar_ptr_iterator_tag result = (tag);
        return result;
    }

    static internal std._Nonscalar_ptr_iterator_tag SnapshotContentsPointerCategory(DatasetsNative._tagSnapshotContents** first, DatasetsNative._tagSnapshotContents** last)
    {
        std._Nonscalar_ptr_iterator_tag tag = default;
        std._Nonscalar_ptr_iterator_tag result = (tag);
        return result;
    }

    static internal void DestroyAccessPointRange(DatasetsNative._tagDatasetAccessPoint* _First, DatasetsNative._tagDatasetAccessPoint* _Last, std.ja* _Al, std._Nonscalar_ptr_iterator_tag pointerTag)
    {
        // Elements are destroyed one by one from _First up to, but not including, _Last. An empty
        // range, where _First equals _Last, does nothing, and the tag argument is never read.
        while (_First != _Last)
        {
            DestroyAccessPoint(_Al, _First);
            _First = _First + 1;
        }
    }

    static internal DatasetsNative._tagDatasetAccessPoint* UncheckedAccessPoint(DatasetsNative._tagDatasetAccessPoint** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = default;
        // This forwards to the two-argument overload with a default tag, which simply dereferences
        // _It.
        DatasetsNative._tagDatasetAccessPoint* result = (UncheckedAccessPoint(_It, tag));
        return result;
    }

    static internal void FillAccessPoints(DatasetsNative._tagDatasetAccessPoint* _First, DatasetsNative._tagDatasetAccessPoint* _Last, DatasetsNative._tagDatasetAccessPoint* _Val)
    {
        // Each element in [_First, _Last) is overwritten through AssignAccessPoint from the same
        // _Val, so the targets are assigned rather than constructed. An empty range leaves memory
        // untouched.
        while (_First != _Last)
        {
            AssignAccessPoint(_First, _Val);
            _First = _First + 1;
        }
    }

    static internal std.random_access_iterator_tag* AccessPointIteratorCategory(std.random_access_iterator_tag* tag, DatasetsNative._tagDatasetAccessPoint** first, DatasetsNative._tagDatasetAccessPoint** last)
    {
        // The caller's tag pointer is returned as given, and first and last are ignored.
        std.random_access_iterator_tag* result = (tag);
        return result;
    }

    static internal std._Undefined_move_tag AccessPointMoveCategory(DatasetsNative._tagDatasetAccessPoint** iterator)
    {
        // The iterator is not read, and a default move tag is returned.
        std._Undefined_move_tag tag = default;
        std._Undefined_move_tag result = (tag);
        return result;
    }

    static internal void DestroySnapshotContentsRange(DatasetsNative._tagSnapshotContents* _First, DatasetsNative._tagSnapshotContents* _Last, std.jy* _Al, std._Nonscalar_ptr_iterator_tag pointerTag)
    {
        // This is the snapshot-contents counterpart of DestroyAccessPointRange, with the same
        // half-open range and the same empty-range behaviour.
        while (_First != _Last)
        {
            DestroySnapshotContents(_Al, _First);
            _First = _First + 1;
        }
    }

    static internal DatasetsNative._tagSnapshotContents* UncheckedSnapshotContents(DatasetsNative._tagSnapshotContents** _It)
    {
        std._Unchanged_checked_iterator_base_type_tag tag = default;
        DatasetsNative._tagSnapshotContents* result = (UncheckedSnapshotContents(_It, tag));
        return result;
    }

    static internal std.random_access_iterator_tag* SnapshotContentsIteratorCategory(std.random_access_iterator_tag* tag, DatasetsNative._tagSnapshotContents** first, DatasetsNative._tagSnapshotContents** last)
    {
        std.random_access_iterator_tag* result = (tag);
        return result;
    }

    static internal std._Undefined_move_tag SnapshotContentsMoveCategory(DatasetsNative._tagSnapshotContents** iterator)
    {
        std._Undefined_move_tag tag = default;
        std._Undefined_move_tag result = (tag);
        return result;
    }

    static internal DatasetsNative._tagDatasetAccessPoint* AssignAccessPoint(DatasetsNative._tagDatasetAccessPoint* target, DatasetsNative._tagDatasetAccessPoint* source)
    {
        *((int*)(target)) = *((int*)(source));
        dpe((std.ek*)((nint)target + 4), (std.ek*)((nint)source + 4));
        // target is returned so that assignments can be chained.
        DatasetsNative._tagDatasetAccessPoint* result = (target);
        return result;
    }

    static internal void ConstructAccessPoint(std.ja* allocator, DatasetsNative._tagDatasetAccessPoint* _Ptr, DatasetsNative._tagDatasetAccessPoint* _Val)
    {
        // Construction is delegated to byu, and the allocator argument is not used.
        byu(_Ptr, _Val);
    }

    static internal void DestroyAccessPoint(std.ja* allocator, DatasetsNative._tagDatasetAccessPoint* _Ptr)
    {
        // The allocator argument is not used. Destruction goes through DestroyAccessPointObject,
        // which cleans up the record without freeing its memory.
        DestroyAccessPointObject(_Ptr);
    }

    static internal void ConstructSnapshotContents(std.jy* allocator, DatasetsNative._tagSnapshotContents* _Ptr, DatasetsNative._tagSnapshotContents* _Val)
    {
        // Construction is delegated to byw, and the allocator argument is not used.
        byw(_Ptr, _Val);
    }

    static internal void DestroySnapshotContents(std.jy* allocator, DatasetsNative._tagSnapshotContents* _Ptr)
    {
        DestroySnapshotContentsObject(_Ptr);
    }

    static internal DatasetsNative._tagDatasetAccessPoint* MoveAccessPoints(DatasetsNative._tagDatasetAccessPoint* _First, DatasetsNative._tagDatasetAccessPoint* _Last, DatasetsNative._tagDatasetAccessPoint* _Dest, std.ja* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Both tags are ignored, and the move is delegated to bza with the allocator.
        DatasetsNative._tagDatasetAccessPoint* result = (bza(_First, _Last, _Dest, _Al));
        return result;
    }

    static internal DatasetsNative._tagDatasetAccessPoint* UncheckedAccessPoint(DatasetsNative._tagDatasetAccessPoint** _It, std._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        // The stored element pointer is returned without any checks.
        DatasetsNative._tagDatasetAccessPoint* result = (*_It);
        return result;
    }

    static internal DatasetsNative._tagSnapshotContents* MoveSnapshotContents(DatasetsNative._tagSnapshotContents* _First, DatasetsNative._tagSnapshotContents* _Last, DatasetsNative._tagSnapshotContents* _Dest, std.jy* _Al, std._Undefined_move_tag moveTag, std._Range_checked_iterator_tag checkedTag)
    {
        // Both tags are ignored, and the move is delegated to bzc with the allocator.
        DatasetsNative._tagSnapshotContents* result = (bzc(_First, _Last, _Dest, _Al));
        return result;
    }

    static internal DatasetsNative._tagSnapshotContents* UncheckedSnapshotContents(DatasetsNative._tagSnapshotContents** _It, std._Unchanged_checked_iterator_base_type_tag baseTag)
    {
        DatasetsNative._tagSnapshotContents* result = (*_It);
        return result;
    }

    static internal void DestroyAccessPointObject(DatasetsNative._tagDatasetAccessPoint* _Ptr)
    {
        // Flags 0 means DeleteAccessPoint runs the record cleanup but leaves the element's memory
        // allocated.
        DeleteAccessPoint(_Ptr, 0);
    }

    static internal void DestroySnapshotContentsObject(DatasetsNative._tagSnapshotContents* _Ptr)
    {
        // Flags 0 here also cleans up the contents without freeing the memory.
        DeleteSnapshotContents(_Ptr, 0);
    }

    static internal void* DeleteAccessPoint(DatasetsNative._tagDatasetAccessPoint* accessPoint, uint flags)
    {
        // The record is cleaned up first, whatever the flags say. The free below then depends only
        // on bit 0.
        DestroyAccessPointRecord(accessPoint);
        // Only bit 0 of flags is tested: 1 or 3 frees the memory, while 0 or 2 leaves it in place.
        if ((flags & 1) != 0)
        {
            delete(((void*)(accessPoint)));
        }

        // The original pointer is returned even after it has been freed, so callers must not
        // dereference it when bit 0 was set.
        void* result = (((void*)(accessPoint)));
        return result;
    }

    static internal void* DeleteSnapshotContents(DatasetsNative._tagSnapshotContents* contents, uint flags)
    {
        // FreeSnapshotContents always runs before the optional delete. As with access points, bit
        // 0 of flags decides whether the memory is freed.
        FreeSnapshotContents(contents);
        if ((flags & 1) != 0)
        {
            delete(((void*)(contents)));
        }

        void* result = (((void*)(contents)));
        return result;
    }

    static internal DatasetsNative._tagDatasetAccessPoint* CopyAccessPointsBackward(DatasetsNative._tagDatasetAccessPoint* _First, DatasetsNative._tagDatasetAccessPoint* _Last, DatasetsNative._tagDatasetAccessPoint* _Dest, std.forward_iterator_tag iteratorTag, std._Nonscalar_ptr_iterator_tag pointerTag, std._Range_checked_iterator_tag checkedTag)
    {
        // The copy runs from the back, so a destination that overlaps the source further right is
        // written only after its source elements have been read. For example, with _First=p,
        // _Last=p+3 and _Dest=p+4, the steps are p+3←p+2, then p+2←p+1, then p+1←p, and p+1 is
        // returned.
        while (_First != _Last)
        {
            _Last = _Last - 1;
            _Dest = _Dest - 1;
            AssignAccessPoint(_Dest, _Last);
        }

        // The returned pointer is the first written destination element, which is _Dest minus the
        // number of elements copied.
        DatasetsNative._tagDatasetAccessPoint* result = (_Dest);
        return result;
    }

    static internal CSnapShotEvents* ConstructSnapShotEvents(CSnapShotEvents* events)
    {
        // The object root sits 4 bytes into the object and is constructed before the interface
        // part at offset 0.
        ConstructObjectRoot(((ATL.gd*)((nint)events + 4)));
        ConstructISnapShotEvents(((_ISnapShotEvents*)(events)));
        return events;
    }

    static internal void DestroySnapShotEvents(CSnapShotEvents* events)
    {
    }

    static internal void SnapShotEventsLock(CSnapShotEvents* events)
    {
        // The reference count lives in the object root at offset 4, so locking takes a reference
        // on that root.
        InternalAddRef(((ATL.gd*)((nint)events + 4)));
    }

    static internal void SnapShotEventsUnlock(CSnapShotEvents* events)
    {
        // Unlocking gives back the reference taken by SnapShotEventsLock, on the same root.
        InternalRelease(((ATL.gd*)((nint)events + 4)));
    }

    static internal int SnapShotEventsQueryInterface(CSnapShotEvents* events, _GUID* iid, void** ppvObject)
    {
        // The lookup is handed to InternalQueryInterface along with the interface table from bzn.
        // The HRESULT it gives is returned as is.
        int hr = InternalQueryInterface(((void*)(events)), bzn(), iid, ppvObject);
        return hr;
    }

    static internal ATL.gd* ConstructObjectRoot(ATL.gd* root)
    {
        // Only the shared object-root base is constructed, and the pointer comes back for
        // chaining.
        ConstructObjectRootBase(((ATL.CComObjectRootBase*)(root)));
        return root;
    }

    static internal _ISnapShotEvents* ConstructISnapShotEvents(_ISnapShotEvents* events)
    {
        ConstructIUnknown(((IUnknown*)(events)));
        return events;
    }

    static internal IUnknown* ConstructIUnknown(IUnknown* unknown)
    {
        // No state is set up, and the pointer is returned as given.
        return unknown;
    }

    static internal CSnapShotEvents2* ConstructSnapShotEvents2(CSnapShotEvents2* events)
    {
        // The layout is the same as CSnapShotEvents: the object root at offset 4 is constructed
        // first, then the interface part at offset 0.
        ConstructObjectRoot(((ATL.gd*)((nint)events + 4)));
        ConstructISnapShotEvents2(((_ISnapShotEvents2*)(events)));
        return events;
    }

    static internal void DestroySnapShotEvents2(CSnapShotEvents2* events)
    {
    }

    static internal void SnapShotEvents2Lock(CSnapShotEvents2* events)
    {
        // A reference is added on the object root at offset 4.
        InternalAddRef(((ATL.gd*)((nint)events + 4)));
    }

    static internal void SnapShotEvents2Unlock(CSnapShotEvents2* events)
    {
        // The reference taken by SnapShotEvents2Lock is released on the root at offset 4.
        InternalRelease(((ATL.gd*)((nint)events + 4)));
    }

    static internal int SnapShotEvents2QueryInterface(CSnapShotEvents2* events, _GUID* iid, void** ppvObject)
    {
        // This works like SnapShotEventsQueryInterface, but the interface table comes from bzw.
        int hr = InternalQueryInterface(((void*)(events)), bzw(), iid, ppvObject);
        return hr;
    }

    static internal _ISnapShotEvents2* ConstructISnapShotEvents2(_ISnapShotEvents2* events)
    {
        ConstructIUnknown(((IUnknown*)(events)));
        return events;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal bool failed(int errorCode)
    {
        int isFailed;
        // Any nonzero code counts as a failure, whatever its sign. For example, 1 gives true, -5
        // gives true and 0 gives false.
        if (0 != errorCode)
        {
            isFailed = (1);
        }
        else
        {
            isFailed = (0);
        }

        bool result = (((isFailed)) != 0);
        return result;
    }

    static internal void CleanUpSnapshotDriveInput(_SNAPSHOT_DRIVE_INPUT* input)
    {
        // This forwards to the CleanUp overload that takes this record type.
        CleanUp(input);
    }

    static internal void CleanUpMountInfoBuffer(_MOUNTINFO_BUFFER* buffer)
    {
        CleanUp(buffer);
    }

    static internal void CleanUpHolePunchInfoArray(_tagHolePunchInfoArray* array)
    {
        CleanUp(array);
    }

    static internal wstring_equal_ignore_case_on_INITIATOR_MAP* ConstructInitiatorComparer(wstring_equal_ignore_case_on_INITIATOR_MAP* comparer, ushort* name)
    {
        // The comparer is built from name through dpc, so the comparer object itself holds the
        // string.
        dpc((std.ek*)comparer, name);
        return comparer;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    static internal bool InitiatorEquals(wstring_equal_ignore_case_on_INITIATOR_MAP* comparer, std.lo* other)
    {
        int equal;
        // The comparison ignores case through wcsicmp on the strings that dpj yields. For example,
        // "Iqn.A" and "iqn.a" are equal, while strings of different length are not.
        if (wcsicmp(dpj((std.ek*)comparer), dpj((std.ek*)other)) == 0)
        {
            equal = (1);
        }
        else
        {
            equal = (0);
        }

        bool result = (((equal)) != 0);
        return result;
    }

    static internal void DestroyResourceException(GaldaLor.I18N.ResourceException* exception)
    {
        // The exception's storage begins at offset 0 and is released through dpd.
        dpd((std.ek*)exception);
    }

    static internal ushort* ResourceExceptionText(GaldaLor.I18N.ResourceException* exception)
    {
        // The message text pointer comes from dpj on the exception's start.
        ushort* result = (dpj((std.ek*)exception));
        return result;
    }

    static internal GaldaLor.I18N.ResourceException* CopyResourceException(GaldaLor.I18N.ResourceException* exception, GaldaLor.I18N.ResourceException* arg1)
    {
        // The copy constructor delegates to dpc on both objects' starting members.
        dpc((std.ek*)exception, (std.ek*)arg1);
        return exception;
    }

    static internal GaldaLor.I18N.ResourceException* AssignResourceException(GaldaLor.I18N.ResourceException* exception, GaldaLor.I18N.ResourceException* source)
    {
        // Assignment delegates to dpe, and the target is returned for chaining.
        dpe((std.ek*)exception, (std.ek*)source);
        GaldaLor.I18N.ResourceException* result = (exception);
        return result;
    }

    static internal uint RemoveErrorFlag(GaldaLor.I18N.ResourceLoader* loader, int errorCode)
    {
        // Only bit 28 of the code is cleared, and the loader is not read. For example, 0x10000005
        // becomes 5, and 0x20000001 stays 0x20000001.
        uint messageID = ((uint)((errorCode) & (~0x10000000)));
        return messageID;
    }

    static internal GaldaLor.I18N.ResourceLoader* AssignResourceLoader(GaldaLor.I18N.ResourceLoader* loader, GaldaLor.I18N.ResourceLoader* source)
    {
        *((int*)(loader)) = *((int*)(source));
        *((int*)((nint)loader + 4)) = *((int*)((nint)source + 4));
        *((int*)((nint)loader + 8)) = *((int*)((nint)source + 8));
        *((int*)((nint)loader + 12)) = *((int*)((nint)source + 12));
        *((int*)((nint)loader + 16)) = *((int*)((nint)source + 16));
        *((int*)((nint)loader + 20)) = *((int*)((nint)source + 20));
        *((int*)((nint)loader + 24)) = *((int*)((nint)source + 24));
        // The three members at offsets 28, 56 and 84, spaced 28 bytes apart, are assigned through
        // dpe.
        dpe((std.ek*)((nint)loader + 28), (std.ek*)((nint)source + 28));
        dpe((std.ek*)((nint)loader + 56), (std.ek*)((nint)source + 56));
        dpe((std.ek*)((nint)loader + 84), (std.ek*)((nint)source + 84));
        GaldaLor.I18N.ResourceLoader* result = (loader);
        return result;
    }

    static internal CommandUsageException* ConstructCommandUsageException(CommandUsageException* exception, ECommandID commandID)
    {
        *((int*)(exception)) = (int)commandID;
        return exception;
    }

    static internal ECommandID CommandUsageExceptionCommand(CommandUsageException* exception)
    {
        ECommandID commandID = ((ECommandID)(*((int*)(exception))));
        return commandID;
    }

    static internal OperationUsageException* ConstructOperationUsageException(OperationUsageException* exception, ECommandID commandID, EOperationID operationID, uint msgID)
    {
        *((int*)(exception)) = (int)commandID;
        *((int*)((nint)exception + 4)) = (int)operationID;
        *((int*)((nint)exception + 8)) = (int)msgID;
        return exception;
    }

    static internal uint OperationUsageExceptionMessage(OperationUsageException* exception)
    {
        uint msgID = ((uint)(*((int*)((nint)exception + 8))));
        return msgID;
    }

    static internal ECommandID OperationUsageExceptionCommand(OperationUsageException* exception)
    {
        ECommandID commandID = ((ECommandID)(*((int*)(exception))));
        return commandID;
    }

    static internal EOperationID OperationUsageExceptionOperation(OperationUsageException* exception)
    {
        EOperationID operationID = ((EOperationID)(*((int*)((nint)exception + 4))));
        return operationID;
    }

    static internal int AlertUserExceptionCode(AlertUserException* exception)
    {
        // The code is read from offset 4. Offset 0 is not used by these accessors.
        int code = *((int*)((nint)exception + 4));
        return code;
    }

    static internal ushort* AlertUserExceptionMessage(AlertUserException* exception)
    {
        // The message is a pointer stored at offset 8. It is returned as is, and the object still
        // owns the text.
        ushort* message = *((ushort**)((nint)exception + 8));
        return message;
    }

    static internal LocalErrorException* ConstructLocalErrorException(LocalErrorException* exception, uint msgID)
    {
        *((int*)(exception)) = (int)msgID;
        return exception;
    }

    static internal uint LocalErrorExceptionMessage(LocalErrorException* exception)
    {
        uint msgID = ((uint)(*((int*)(exception))));
        return msgID;
    }

    static internal void DestroyVirtualDiskEvents(CVirtualDiskEvents* events)
    {
        // Destruction only ends the critical section inside the locking root at offset 4.
        DestroyLockingObjectRoot(((ATL.hk*)((nint)events + 4)));
    }

    static internal void VirtualDiskEventsLock(CVirtualDiskEvents* events)
    {
        // Locking and unlocking go through ccu and ccv on the locking root at offset 4.
        ccu(((ATL.hk*)((nint)events + 4)));
    }

    static internal void VirtualDiskEventsUnlock(CVirtualDiskEvents* events)
    {
        ccv(((ATL.hk*)((nint)events + 4)));
    }

    static internal int VirtualDiskEventsQueryInterface(CVirtualDiskEvents* events, _GUID* iid, void** ppvObject)
    {
        // The lookup goes through InternalQueryInterface with the interface table from ccd.
        int hr = InternalQueryInterface(((void*)(events)), ccd(), iid, ppvObject);
        return hr;
    }

    static internal ATL.hk* ConstructLockingObjectRoot(ATL.hk* root)
    {
        ConstructObjectRootBase(((ATL.CComObjectRootBase*)(root)));
        // The critical section sits 4 bytes into the root and is set up after the base part.
        // DestroyLockingObjectRoot ends it.
        ConstructAutoDeleteCriticalSection(((ATL.CComAutoDeleteCriticalSection*)((nint)root + 4)));
        return root;
    }

    static internal void DestroyLockingObjectRoot(ATL.hk* root)
    {
        TermAutoDeleteCriticalSection(((ATL.CComAutoDeleteCriticalSection*)((nint)root + 4)));
    }

    static internal _IVirtualDiskEvents* ConstructIVirtualDiskEvents(_IVirtualDiskEvents* events)
    {
        ConstructIUnknown(((IUnknown*)(events)));
        return events;
    }
    #endregion

    static internal void EnsureSDManagedServerConnectionEstablished(CCommandLine* cl)
    {
        // A connection is made only while SDManagedGlobals.sdServer is null. Once it is set, later
        // calls leave the existing connection in place.
        if (SDManagedGlobals.sdServer is null)
        {
            // The server name and port are read from the command line through dre and dtf.
            ushort* server = dre(cl);
            int port;
            port = dtf(cl);

            // When dtf reports -1, port 808 is used instead.
            if (port == -1)
            {
                port = 808;
            }

            // This hands off to the overload that takes a server name and a port.
            EnsureSDManagedServerConnectionEstablished(server, port);
        }
    }

    /// <summary>
    /// Each creator reads SDManagedGlobals.sdServer at the time it is called and overwrites its
    /// global client, so it should run after the connection has been established.
    /// </summary>
    static internal void CreateLunProvisioningClient() =>
        SDManagedGlobals.lunClient = SDManagedInterfaces.LUNProvisioningClientFactory.CreateInstance(SDManagedGlobals.sdServer);

    static internal void CreateISCSIFabricServiceClient() =>
        SDManagedGlobals.iscsiClient = SDManagedInterfaces.IISCSIFabricServiceFactory.CreateInstance(SDManagedGlobals.sdServer);

    static internal void CreateFCPFabricServiceClient() =>
        SDManagedGlobals.fcpClient = SDManagedInterfaces.IFCPFabricServiceFactory.CreateInstance(SDManagedGlobals.sdServer);

    static internal void CreateVMServiceClient() =>
        SDManagedGlobals.vsmServiceClient = SDManagedInterfaces.VirtualServerManagementClientFactory.CreateInstance(SDManagedGlobals.sdServer);

    static internal void CreateSDSnapShotServiceClient() =>
        SDManagedGlobals.sdSnapShotClient = SDAPIWCFInterfaces.SDSnapshotClientFactory.CreateInstance(SDManagedGlobals.sdServer);

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ConvertUNC2FilerNameAndLunPath(std.ek* FullLunPath, std.ek* FilerName, std.ek* FilerDiskPath) => false;

    static internal unsafe void print(_VD_INITIATOR* @ref, ushort* ident)
    {
        // The int at offset 0 of the record selects the initiator kind. The type-specific data
        // starts at offset 4.
        switch ((_VD_FCP_INITIATOR_TYPE)(*((int*)@ref)))
        {
            case _VD_FCP_INITIATOR_TYPE.FCP_INITIATOR: print((_VD_FCP_INITIATOR*)((nint)@ref + 4), ident); break;
            case _VD_FCP_INITIATOR_TYPE.ISCSI_INITIATOR: print((_VD_ISCSI_INITIATOR*)((nint)@ref + 4), ident); break;
            // Any other initiator type prints nothing.
            default:
                break;
        }
    }
}
