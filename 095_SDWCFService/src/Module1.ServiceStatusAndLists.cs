/*
 * Gives the service module and its native helpers a managed surface over raw 32-bit memory
 * layouts, read and written at fixed byte offsets. Service code checks whether the service is
 * installed through the Service Control Manager, writes state, checkpoint and wait hint into the
 * module's status block before reporting it, and logs events that may also be emailed. Vector
 * helpers read a first/last/end pointer triple at offsets 12, 16 and 20 of a container, and each
 * count or indexed access divides or multiplies by one element size. Iterator builders fill two
 * words: the container's word 0, then an element or node pointer. Handle and interface holders use
 * one word whose empty value is -1 or 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;


internal partial class Module1
{
    /// <summary>
    /// Returns 1 only when both the Service Control Manager and the service named by the wide
    /// string at offset 132 of the module can be opened with the given access masks. A failed
    /// manager open and a missing service both give 0, so callers cannot tell them apart.
    /// </summary>
    internal static unsafe int rgd(CServiceModule* module)
    {
        int m;
        SC_HANDLE__* manager;
        SC_HANDLE__* service;
        int installed = 0;
        // Both null arguments select the local machine and its default database.
        manager = OpenSCManagerW(null, null, 983103u);
        if (manager != null)
        {
            // On success the service handle is used only as a presence test and is closed at once;
            // the manager handle is closed after it in either case.
            service = OpenServiceW(manager, (ushort*)((byte*)module + 132), 1u);
            if (service != null)
            {
                installed = 1;
                CloseServiceHandle(service);
            }
            CloseServiceHandle(manager);
        }
        m = installed;
        return m;
    }

    /// <summary>
    /// Writes an event through the event log object at offset 1196 of the module and may then
    /// forward it by email. All string, data and mute-group arguments pass unchanged to both calls.
    /// </summary>
    internal static unsafe void rgg(CServiceModule* module, ushort wType, ushort wCategory, uint dwEventID, ushort wNumStrings, ushort** pStrings, uint dwDataSize, void* pvRawData, int bEmailEvent, EVENT_MUTE_GRP enumEvtMuteGrp)
    {
        bool logged;

        // A default user block goes to twq; any nonzero return counts as logged.
        if (twq((CEventLog*)((byte*)module + 1196), wType, wCategory, dwEventID, default(CEventLog.REPORTEVENTUSER), wNumStrings, pStrings, dwDataSize, pvRawData, enumEvtMuteGrp) != 0)
            logged = true;
        else
            logged = false;
        // Email needs all three conditions: the event id is not 168, the caller asked for email,
        // and logging succeeded. A failed log write therefore suppresses the email too.
        if (dwEventID != 168 && bEmailEvent != 0 && logged)
        {
            EmailEvent(wType, wCategory, dwEventID, wNumStrings, pStrings, dwDataSize, pvRawData);
        }
    }

    /// <summary>
    /// Updates the status block and reports it in one step. The block that starts at offset 1160 is
    /// a SERVICE_STATUS, so offsets 1164, 1180 and 1184 fall on its current state, checkpoint and
    /// wait hint fields. Fields this method does not write keep their earlier values in the report.
    /// </summary>
    internal static unsafe void rgo(CServiceModule* module, uint dwState, uint dwCheckPoint, uint dwWaitHint)
    {
        *((int*)((byte*)module + 1164)) = (int)dwState;
        *((int*)((byte*)module + 1180)) = (int)dwCheckPoint;
        *((int*)((byte*)module + 1184)) = (int)dwWaitHint;
        // The report must come after all three writes so the control manager sees a consistent
        // state.
        rgp(module);
    }

    internal static unsafe void rgp(CServiceModule* module)
    {
        // Passes the status handle stored at offset 1156 and the status block at offset 1160 to
        // SetServiceStatus. Its result is discarded.
        SetServiceStatus(*((int*)((byte*)module + 1156)), (_SERVICE_STATUS*)((byte*)module + 1160));
    }

    /// <summary>
    /// Destroys a backup queue through twg and frees its memory only when bit 0 of flags is set.
    /// With that bit clear the object is cleaned up in place and its storage stays with the caller.
    /// The same pointer is returned in both cases.
    /// </summary>
    internal static unsafe void* rgr(CSVMainBackupQueue* queue, uint flags)
    {
        void* result;
        twg(queue);
        if ((flags & 1u) != 0u)
            delete((void*)queue);
        result = (void*)queue;

        return result;
    }

    /// <summary>
    /// Returns 0 without touching the module.
    /// </summary>
    internal static unsafe int rgw(CServiceModule* module)
    {
        int result;
        result = 0;
        return result;
    }

    /// <summary>
    /// Returns 0 without touching the module.
    /// </summary>
    internal static unsafe int rgx(CServiceModule* module)
    {
        int result;

        result = 0;
        return result;
    }

    internal static unsafe void rgz(CServiceModule* module)
    {
    }

    /// <summary>
    /// Reinterprets the list as a std.de and hands it to tsb, which does all the work.
    /// </summary>
    internal static unsafe void rht(std.bqt* list)
    {
        tsb((std.de*)list);
    }

    /// <summary>
    /// Same delegation to tsb as the method above, for the other list type.
    /// </summary>
    internal static unsafe void rhu(std.bqu* list)
    {
        tsb((std.de*)list);
    }

    /// <summary>
    /// Starts a handle holder in the empty state, with -1 as the empty marker. The dtor argument is
    /// not stored.
    /// </summary>
    internal static unsafe hq* rhv(hq* handle, dl dtor)
    {
        *((int*)handle) = -1;
        return handle;
    }

    /// <summary>
    /// Reports whether the holder has a handle, meaning any value other than -1. A value of 0
    /// counts as set.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rhw(hq* handle)
    {
        int isValid;
        bool result;
        if (*((int*)handle) != -1)
            isValid = 1;
        else
            isValid = 0;
        result = (((isValid == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Returns the stored value as a raw pointer without checking it, so an empty holder yields -1.
    /// </summary>
    internal static unsafe void* rhx(hq* handle)
    {
        void* result;
        result = (void*)(*((int*)handle));
        return result;
    }

    /// <summary>
    /// Returns the holder's own address so an API can write a new handle straight into it. Any
    /// handle already there is overwritten without being closed.
    /// </summary>
    internal static unsafe void** rhy(hq* handle)
    {
        var result = (void**)handle;
        return result;
    }

    /// <summary>
    /// Closes the handle only when it is not -1. The stored value is not reset afterwards.
    /// </summary>
    internal static unsafe void rhz(hq* handle)
    {
        if (*((int*)handle) != -1)
            CloseHandle(*((int*)handle));
    }


    /// <summary>
    /// Element count of a vector with 28-byte elements: (last − first) / 28. For example, 84 bytes
    /// between the pointers gives 3.
    /// </summary>
    internal static unsafe uint rid(std.df* list)
    {
        uint result;
        result = (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 28);
        return result;
    }

    /// <summary>
    /// Range-checked indexing: any position at or past the count goes to _invalid_parameter_noinfo.
    /// The address is first + position × 28, so position 2 lands 56 bytes in.
    /// </summary>
    internal static unsafe std.de* rie(std.df* list, uint _Pos)
    {
        std.de* result;
        if (_Pos >= (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 28))
            _invalid_parameter_noinfo();
        result = (std.de*)(*((int*)((byte*)list + 12)) + (int)(_Pos * 28u));
        return result;
    }

    /// <summary>
    /// The same bounds check and indexing as above, with 144-byte license records. Position 1 is
    /// 144 bytes past first.
    /// </summary>
    internal static unsafe license_info_t* rig(std.ih* list, uint _Pos)
    {
        license_info_t* result;
        if (_Pos >= (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 144))
            _invalid_parameter_noinfo();
        result = (license_info_t*)(*((int*)((byte*)list + 12)) + (int)(_Pos * 144u));
        return result;
    }

    /// <summary>
    /// Runs rch on the list and returns the same pointer so calls can be chained.
    /// </summary>
    internal static unsafe std.gx* rih(std.gx* list)
    {
        std.gx* result;
        rch((std.ch*)list);
        result = list;
        return result;
    }

    /// <summary>
    /// Starts a pointer holder at null. The dtor argument is ignored.
    /// </summary>
    internal static unsafe kh* mse(kh* pointer, CCoFreeDtor dtor)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    /// <summary>
    /// True when the held pointer is null. This is the opposite test to the next method.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ril(kh* pointer)
    {
        int isNull;
        bool result;
        if (*((int*)pointer) == 0)
            isNull = 1;
        else
            isNull = 0;
        result = (((isNull == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// True when the held pointer is non-null.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rim(kh* pointer)
    {
        int isSet;
        bool result;
        if (*((int*)pointer) != 0)
            isSet = 1;
        else
            isSet = 0;
        result = (((isSet == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Exposes the holder's slot so a callee can store a string pointer into it.
    /// </summary>
    internal static unsafe ushort** rin(kh* pointer)
    {
        var result = (ushort**)pointer;
        return result;
    }

    /// <summary>
    /// Builds an iterator over a tree. Word 0 gets the tree's word 0 and word 1 gets the head node
    /// pointer stored at offset 24. The head pointer is read before the null check.
    /// </summary>
    internal static unsafe std.bpz.iterator* rir(std.bpz* tree, std.bpz.iterator* iterator)
    {
        std.bpz.iterator* result;
        std.bwa._Node* head;

        head = (std.bwa._Node*)(*((int*)((byte*)tree + 24)));
        *(int*)iterator = 0;
        ((int*)iterator)[1] = (int)head;
        if (tree == null)
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)tree);
        result = iterator;
        return result;
    }

    /// <summary>
    /// The tree's element count is stored directly at offset 28 and is not computed from the nodes.
    /// </summary>
    internal static unsafe uint ris(std.bpz* tree)
    {
        uint result;
        result = (uint)(*((int*)((byte*)tree + 28)));
        return result;
    }

    /// <summary>
    /// Count of 56-byte metadata entries: (last − first) / 56.
    /// </summary>
    internal static unsafe uint rix(std.kv* list)
    {
        uint result;
        result = (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 56);
        return result;
    }

    /// <summary>
    /// Bounds-checked access to the 56-byte metadata entries; position 3 is 168 bytes past first.
    /// </summary>
    internal static unsafe DatasetsNative._tagDfmMetadata* riy(std.kv* list, uint _Pos)
    {
        DatasetsNative._tagDfmMetadata* result;
        if (_Pos >= (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 56))
            _invalid_parameter_noinfo();
        result = (DatasetsNative._tagDfmMetadata*)(*((int*)((byte*)list + 12)) + (int)(_Pos * 56u));
        return result;
    }

    /// <summary>
    /// Count of 32-byte entries, using a right shift by 5 in place of a divide: 96 bytes give 3.
    /// </summary>
    internal static unsafe uint rjc(std.bqw* list)
    {
        uint result;
        result = (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 5);
        return result;
    }

    /// <summary>
    /// Bounds-checked access to 32-byte backup metadata entries; the address is first + position ×
    /// 32.
    /// </summary>
    internal static unsafe DatasetsNative._tagDFMBackupMetatdata* rjd(std.bqw* list, uint _Pos)
    {
        DatasetsNative._tagDFMBackupMetatdata* result;
        if (_Pos >= (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 5))
            _invalid_parameter_noinfo();
        result = (DatasetsNative._tagDFMBackupMetatdata*)(*((int*)((byte*)list + 12)) + (int)(_Pos * 32u));
        return result;
    }

    /// <summary>
    /// Count of 8-byte entries, using a right shift by 3 in place of a divide.
    /// </summary>
    internal static unsafe uint rji(std.bqx* list)
    {
        uint result;
        result = (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 3);
        return result;
    }

    /// <summary>
    /// Bounds-checked access to 8-byte transfer-status entries; position 4 is 32 bytes past first.
    /// </summary>
    internal static unsafe DatasetsNative._tagBackupTransferStatus* rjj(std.bqx* list, uint _Pos)
    {
        DatasetsNative._tagBackupTransferStatus* result;
        if (_Pos >= (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 3))
            _invalid_parameter_noinfo();
        result = (DatasetsNative._tagBackupTransferStatus*)(*((int*)((byte*)list + 12)) + (int)(_Pos * 8u));
        return result;
    }

    /// <summary>
    /// Count of 96-byte storage mapping entries: (last − first) / 96.
    /// </summary>
    internal static unsafe uint rjx(std.bqp* list)
    {
        uint result;
        result = (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 96);
        return result;
    }

    /// <summary>
    /// Bounds-checked access to 96-byte mapping entries; position 2 is 192 bytes past first.
    /// </summary>
    internal static unsafe DatasetsNative._tagStorageResourceMapping* rjy(std.bqp* list, uint _Pos)
    {
        DatasetsNative._tagStorageResourceMapping* result;
        if (_Pos >= (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 96))
            _invalid_parameter_noinfo();
        result = (DatasetsNative._tagStorageResourceMapping*)(*((int*)((byte*)list + 12)) + (int)(_Pos * 96u));
        return result;
    }

    /// <summary>
    /// Copy-assigns one vector of 3484-byte restore contexts to another and returns the target. The
    /// path depends on how many elements the source has compared with the target's size and
    /// capacity. Self-assignment is skipped, and an empty source leaves the work to ruz.
    /// </summary>
    internal static unsafe std.ga* rki(std.ga* target, std.ga* _Right)
    {
        std.ga* result;

        if ((nint)target != (nint)_Right)
        {
            // Source count is (last − first) / 3484. Zero means the source holds nothing to copy.
            if ((*((int*)((byte*)_Right + 16)) - *((int*)((byte*)_Right + 12))) / 3484 == 0)
            {
                ruz(target);
            }
            else
            {
                // First case: the source fits in the target's live elements. ssu copies over them
                // and returns the new end, and leftover tail elements are released one by one.
                if ((uint)((*((int*)((byte*)_Right + 16)) - *((int*)((byte*)_Right + 12))) / 3484) <= (uint)((*((int*)((byte*)target + 16)) - *((int*)((byte*)target + 12))) / 3484))
                {
                    _tagRestoreContext* newLast = (_tagRestoreContext*)ssu((_tagRestoreContext*)(*((int*)((byte*)_Right + 12))), (_tagRestoreContext*)(*((int*)((byte*)_Right + 16))), (_tagRestoreContext*)(*((int*)((byte*)target + 12))));
                    _tagRestoreContext* oldLast = (_tagRestoreContext*)(*((int*)((byte*)target + 16)));
                    // Each leftover element from the new end up to the old end gets ljx. Example:
                    // target holds 5 and source holds 2, so elements 2 to 4 are released.
                    for (_tagRestoreContext* item = newLast; (nint)item != (nint)oldLast; item = (_tagRestoreContext*)((byte*)item + 3484))
                    {
                        ljx(item);
                    }
                    *((int*)((byte*)target + 16)) = *((int*)((byte*)target + 12)) + (*((int*)((byte*)_Right + 16)) - *((int*)((byte*)_Right + 12))) / 3484 * 3484;
                }
                else
                {
                    // The source is larger than the target's live part, so capacity decides the
                    // path. A target with no buffer has capacity 0 even if its end word is set.
                    int rightCount = (*((int*)((byte*)_Right + 16)) - *((int*)((byte*)_Right + 12))) / 3484;
                    int capacity;
                    if (*((int*)((byte*)target + 12)) == 0)
                        capacity = 0;
                    else
                        capacity = (*((int*)((byte*)target + 20)) - *((int*)((byte*)target + 12))) / 3484;
                    // Second case, using the example target size 2, source size 5 and capacity 8.
                    // middle points at source element 2. ssu overwrites the two live elements,
                    // then ssv builds source elements 2 to 4 past the old end and returns the new
                    // end.
                    if ((uint)rightCount <= (uint)capacity)
                    {
                        _tagRestoreContext* middle;
                        middle = (_tagRestoreContext*)(*((int*)((byte*)_Right + 12)) + (*((int*)((byte*)target + 16)) - *((int*)((byte*)target + 12))) / 3484 * 3484);
                        ssu((_tagRestoreContext*)(*((int*)((byte*)_Right + 12))), middle, (_tagRestoreContext*)(*((int*)((byte*)target + 12))));
                        *((int*)((byte*)target + 16)) = (int)ssv(target, middle, (_tagRestoreContext*)(*((int*)((byte*)_Right + 16))), (_tagRestoreContext*)(*((int*)((byte*)target + 16))));
                    }
                    else
                    {
                        // Third case: capacity is too small. Every live element is released with
                        // ljx and the buffer is deleted, then nbl allocates room for the full
                        // source count.
                        if (*((int*)((byte*)target + 12)) != 0)
                        {
                            _tagRestoreContext* last = (_tagRestoreContext*)(*((int*)((byte*)target + 16)));
                            for (_tagRestoreContext* item = (_tagRestoreContext*)(*((int*)((byte*)target + 12))); (nint)item != (nint)last; item = (_tagRestoreContext*)((byte*)item + 3484))
                            {
                                ljx(item);
                            }
                            delete((void*)(*((int*)((byte*)target + 12))));
                        }
                        uint count = (uint)((*((int*)((byte*)_Right + 16)) - *((int*)((byte*)_Right + 12))) / 3484);
                        // The copy runs only if nbl reports success. ssv then builds every source
                        // element into the new buffer from its start and stores the returned end.
                        if (nbl(target, count))
                        {
                            *((int*)((byte*)target + 16)) = (int)ssv(target, (_tagRestoreContext*)(*((int*)((byte*)_Right + 12))), (_tagRestoreContext*)(*((int*)((byte*)_Right + 16))), (_tagRestoreContext*)(*((int*)((byte*)target + 12))));
                        }
                    }
                }
            }
        }
        result = target;
        return result;
    }

    /// <summary>
    /// Builds a begin iterator over restore jobs: word 0 is the container's word 0 and word 1 is
    /// the first element pointer. The range check can only fail on a malformed vector where first
    /// is after last.
    /// </summary>
    internal static unsafe std.gb* rkl(std.ld* list, std.gb* iterator)
    {
        std.gb* result;
        _tagDatsetRestoreJob* first;

        first = (_tagDatsetRestoreJob*)(*((int*)((byte*)list + 12)));
        *((int*)iterator) = 0;
        if (list == null || (uint)(*((int*)((byte*)list + 12))) > (uint)first || (uint)first > (uint)(*((int*)((byte*)list + 16))))
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)list);
        ((int*)iterator)[1] = (int)first;
        result = iterator;
        return result;
    }

    /// <summary>
    /// Builds the matching end iterator with word 1 at the last pointer. It is checked the same way
    /// against first and last.
    /// </summary>
    internal static unsafe std.gb* rkm(std.ld* list, std.gb* iterator)
    {
        std.gb* result;
        _tagDatsetRestoreJob* last;

        last = (_tagDatsetRestoreJob*)(*((int*)((byte*)list + 16)));
        *((int*)iterator) = 0;
        if (list == null || (uint)(*((int*)((byte*)list + 12))) > (uint)last || (uint)last > (uint)(*((int*)((byte*)list + 16))))
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)list);
        ((int*)iterator)[1] = (int)last;
        result = iterator;
        return result;
    }

    /// <summary>
    /// Resets both iterator words to 0, leaving an iterator not bound to any container.
    /// </summary>
    internal static unsafe std.gb* rko(std.gb* iterator)
    {
        *((int*)iterator) = 0;
        *((int*)((byte*)iterator + 4)) = 0;
        return iterator;
    }

    /// <summary>
    /// Inequality built on rvi: returns true exactly when rvi says the two are not equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rkp(std.co* left, std.co* _Right)
    {
        bool result;
        int differs;

        if (!rvi(left, _Right))
            differs = 1;
        else
            differs = 0;
        result = (((differs == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Builds an iterator over a linked list. Word 1 holds the head node pointer read from offset
    /// 20 and word 0 holds the list's word 0.
    /// </summary>
    internal static unsafe std.lg.brd* rkv(std.lg* list, std.lg.brd* iterator)
    {
        std.lg.brd* result;
        std.tg._Node* head;

        head = (std.tg._Node*)(*((int*)((byte*)list + 20)));
        *(int*)iterator = 0;
        ((int*)iterator)[1] = (int)head;
        if (list == null)
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)list);
        result = iterator;
        return result;
    }

    /// <summary>
    /// Returns a null string pointer.
    /// </summary>
    internal static unsafe ushort* rkx()
    {
        ushort* result;
        result = (ushort*)0;
        return result;
    }

    /// <summary>
    /// Returns a null category-map pointer, meaning there are no category entries.
    /// </summary>
    internal static unsafe ATL._ATL_CATMAP_ENTRY* rky()
    {
        ATL._ATL_CATMAP_ENTRY* result;
        result = (ATL._ATL_CATMAP_ENTRY*)0;
        return result;
    }

    internal static unsafe ushort* rkz()
    {
        ushort* result;
        result = (ushort*)0;
        return result;
    }

    internal static unsafe ATL._ATL_CATMAP_ENTRY* rla()
    {
        ATL._ATL_CATMAP_ENTRY* result;
        result = (ATL._ATL_CATMAP_ENTRY*)0;
        return result;
    }

    /// <summary>
    /// Destroys the window whose handle is stored at offset 4 of the wrapper and returns
    /// DestroyWindow's result. The stored handle is not cleared.
    /// </summary>
    internal static unsafe int rlc(ATL.awm* window)
    {
        int result = DestroyWindow(*((int*)((byte*)window + 4)));
        return result;
    }

    internal static unsafe ushort* rld()
    {
        ushort* result;
        result = (ushort*)0;
        return result;
    }

    internal static unsafe ATL._ATL_CATMAP_ENTRY* rle()
    {
        ATL._ATL_CATMAP_ENTRY* result;
        result = (ATL._ATL_CATMAP_ENTRY*)0;
        return result;
    }

    internal static unsafe ushort* rlf()
    {
        ushort* result;
        result = (ushort*)0;
        return result;
    }

    internal static unsafe ATL._ATL_CATMAP_ENTRY* rlg()
    {
        ATL._ATL_CATMAP_ENTRY* result;
        result = (ATL._ATL_CATMAP_ENTRY*)0;
        return result;
    }

    internal static unsafe ushort* rlh()
    {
        ushort* result;
        result = (ushort*)0;
        return result;
    }

    internal static unsafe ATL._ATL_CATMAP_ENTRY* rli()
    {
        ATL._ATL_CATMAP_ENTRY* result;
        result = (ATL._ATL_CATMAP_ENTRY*)0;
        return result;
    }

    internal static unsafe ushort* rlj()
    {
        ushort* result;
        result = (ushort*)0;
        return result;
    }

    internal static unsafe ATL._ATL_CATMAP_ENTRY* rlk()
    {
        ATL._ATL_CATMAP_ENTRY* result;
        result = (ATL._ATL_CATMAP_ENTRY*)0;
        return result;
    }

    /// <summary>
    /// True when the first word of the object is non-zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rll(bif* pointer)
    {
        int isSet;
        bool result;
        if (*((int*)pointer) != 0)
            isSet = 1;
        else
            isSet = 0;
        result = (((isSet == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Begin iterator over 88-byte snapshot drive records, built with the same two-word layout and
    /// first/last checks as the restore-job iterators.
    /// </summary>
    internal static unsafe std.bpn* rlt(std.brn* list, std.bpn* iterator)
    {
        std.bpn* result;
        _SNAPSHOT_DRIVE_INFO_STG* first;

        first = (_SNAPSHOT_DRIVE_INFO_STG*)(*((int*)((byte*)list + 12)));
        *(int*)iterator = 0;
        if (list == null || (uint)(*((int*)((byte*)list + 12))) > (uint)first || (uint)first > (uint)(*((int*)((byte*)list + 16))))
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)list);
        ((int*)iterator)[1] = (int)first;
        result = iterator;
        return result;
    }

    /// <summary>
    /// End iterator over the same records, with word 1 at the last pointer.
    /// </summary>
    internal static unsafe std.bpn* rlu(std.brn* list, std.bpn* iterator)
    {
        std.bpn* result;
        _SNAPSHOT_DRIVE_INFO_STG* last;

        last = (_SNAPSHOT_DRIVE_INFO_STG*)(*((int*)((byte*)list + 16)));
        *(int*)iterator = 0;
        if (list == null || (uint)(*((int*)((byte*)list + 12))) > (uint)last || (uint)last > (uint)(*((int*)((byte*)list + 16))))
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)list);
        ((int*)iterator)[1] = (int)last;
        result = iterator;
        return result;
    }

    /// <summary>
    /// Count of 88-byte drive records: (last − first) / 88. For example, 264 bytes gives 3.
    /// </summary>
    internal static unsafe uint rlv(std.brn* list)
    {
        uint result;
        result = (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 88);
        return result;
    }

    /// <summary>
    /// Bounds-checked access to 88-byte drive records; position 1 is 88 bytes past first.
    /// </summary>
    internal static unsafe _SNAPSHOT_DRIVE_INFO_STG* rlw(std.brn* list, uint _Pos)
    {
        _SNAPSHOT_DRIVE_INFO_STG* result;
        if (_Pos >= (uint)((*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12))) / 88))
            _invalid_parameter_noinfo();
        result = (_SNAPSHOT_DRIVE_INFO_STG*)(*((int*)((byte*)list + 12)) + (int)(_Pos * 88u));
        return result;
    }

    /// <summary>
    /// Inequality built on rww: true when rww reports the operands differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rly(std.bpw* left, std.bpw* _Right)
    {
        bool result;
        int differs;

        if (!rww(left, _Right))
            differs = 1;
        else
            differs = 0;
        result = (((differs == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Initializes an interface holder to null. The same pattern repeats for each interface type
    /// below: an init that zeroes the slot, an accessor for the slot's address used as an
    /// out-parameter, and an accessor returning the stored pointer.
    /// </summary>
    internal static unsafe ATL.bro* rlz(ATL.bro* pointer)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    /// <summary>
    /// Returns the slot address; anything already stored there is overwritten by whoever writes
    /// through it, without being released here.
    /// </summary>
    internal static unsafe ISnapShot** rmb(ATL.bro* pointer)
    {
        var result = (ISnapShot**)pointer;
        return result;
    }

    /// <summary>
    /// Returns the stored interface pointer reinterpreted as the wrapper type, with no null check.
    /// </summary>
    internal static unsafe ATL.brp* rmc(ATL.bro* pointer)
    {
        ATL.brp* result;
        result = (ATL.brp*)(*((int*)pointer));
        return result;
    }

    internal static unsafe ATL.brq* rmd(ATL.brq* pointer)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    internal static unsafe ISnapShot14** rmf(ATL.brq* pointer)
    {
        var result = (ISnapShot14**)pointer;
        return result;
    }

    internal static unsafe ATL.brr* rmg(ATL.brq* pointer)
    {
        ATL.brr* result;
        result = (ATL.brr*)(*((int*)pointer));
        return result;
    }

    internal static unsafe ATL.brs* rmh(ATL.brs* pointer)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    internal static unsafe IVSSSupport** rmj(ATL.brs* pointer)
    {
        var result = (IVSSSupport**)pointer;
        return result;
    }

    internal static unsafe ATL.brt* rmk(ATL.brs* pointer)
    {
        ATL.brt* result;
        result = (ATL.brt*)(*((int*)pointer));
        return result;
    }

    internal static unsafe ATL.bru* rml(ATL.bru* pointer)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    internal static unsafe ISnapShot10** rmn(ATL.bru* pointer)
    {
        var result = (ISnapShot10**)pointer;
        return result;
    }

    internal static unsafe ATL.brv* rmo(ATL.bru* pointer)
    {
        ATL.brv* result;
        result = (ATL.brv*)(*((int*)pointer));
        return result;
    }

    internal static unsafe ATL.brw* rmp(ATL.brw* pointer)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    internal static unsafe ISnapVault** rmr(ATL.brw* pointer)
    {
        var result = (ISnapVault**)pointer;
        return result;
    }

    internal static unsafe ATL.brx* rms(ATL.brx* pointer)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    internal static unsafe ISnapShot16** rmu(ATL.brx* pointer)
    {
        var result = (ISnapShot16**)pointer;
        return result;
    }

    internal static unsafe ATL.bry* rmv(ATL.brx* pointer)
    {
        var result = (ATL.bry*)(*((int*)pointer));
        return result;
    }

    /// <summary>
    /// Count of 4-byte entries, such as pointers, using a right shift by 2: 12 bytes give 3.
    /// </summary>
    internal static unsafe uint rmy(std.brz* list)
    {
        uint result;
        result = (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 2);
        return result;
    }

    /// <summary>
    /// Bounds-checked access to a vector of pointers; the address is first + position × 4.
    /// </summary>
    internal static unsafe _SnapshotDeleteParam** rna(std.bsa* list, uint _Pos)
    {
        _SnapshotDeleteParam** result;
        if (_Pos >= (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 2))
            _invalid_parameter_noinfo();
        result = (_SnapshotDeleteParam**)(*((int*)((byte*)list + 12)) + (int)(_Pos * 4u));
        return result;
    }

    internal static unsafe ATL.bsb* rnb(ATL.bsb* pointer)
    {
        *((int*)pointer) = 0;
        return pointer;
    }

    internal static unsafe ISnapShot11** rnd(ATL.bsb* pointer)
    {
        var result = (ISnapShot11**)pointer;
        return result;
    }

    internal static unsafe ATL.bsc* rne(ATL.bsb* pointer)
    {
        ATL.bsc* result;
        result = (ATL.bsc*)(*((int*)pointer));
        return result;
    }

    internal static unsafe uint rnh(std.bsd* list)
    {
        uint result;
        result = (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 2);
        return result;
    }

    /// <summary>
    /// Bounds-checked access to a vector of rename-parameter pointers, laid out like the
    /// delete-parameter vector above.
    /// </summary>
    internal static unsafe _SnapshotRenameParam** rnj(std.bse* list, uint _Pos)
    {
        _SnapshotRenameParam** result;
        if (_Pos >= (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 2))
            _invalid_parameter_noinfo();
        result = (_SnapshotRenameParam**)(*((int*)((byte*)list + 12)) + (int)(_Pos * 4u));
        return result;
    }

    /// <summary>
    /// Count of 4-byte entries, computed the same way as the other pointer vectors.
    /// </summary>
    internal static unsafe uint rno(std.bsg* list)
    {
        uint result;
        result = (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 2);
        return result;
    }

    internal static unsafe uint rnr(std.bsh* list)
    {
        uint result;
        result = (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 2);
        return result;
    }

    internal static unsafe uint rns(std.bsi* list)
    {
        uint result;
        result = (uint)(*((int*)((byte*)list + 16)) - *((int*)((byte*)list + 12)) >> 2);
        return result;
    }

    /// <summary>
    /// Handles a query request for an interface, with three outcomes. A null pv forwards to sag
    /// with a null object. A non-null pv with a null ppv returns one error code. Otherwise *ppv is
    /// set to null and a second error code is returned. The methods below that share this shape
    /// differ only in the forwarding target.
    /// </summary>
    internal static unsafe int rnu(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        int hr;

        if (pv == (void*)null)
            hr = (int)sag((sa*)null, riid, ppv);
        else if (ppv == null)
            hr = -2147467261;
        else
        {
            *(int*)ppv = 0;
            // *ppv is cleared before the failure code is returned, so callers never see a stale
            // pointer.
            hr = -2147221232;
        }
        result = hr;
        return result;
    }

    internal static unsafe int rnw(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        int hr;

        if (pv == (void*)null)
            hr = (int)sar((sa*)null, riid, ppv);
        else if (ppv == null)
            hr = -2147467261;
        else
        {
            *(int*)ppv = 0;
            hr = -2147221232;
        }
        result = hr;
        return result;
    }

    /// <summary>
    /// Always forwards: to sbb with a null object when pv is null, or to sbc with pv as the object.
    /// Neither branch checks ppv here.
    /// </summary>
    internal static unsafe int rny(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        int hr;

        if (pv == (void*)null)
            hr = (int)sbb((sb*)null, riid, ppv);
        else
            hr = (int)sbc((sb*)pv, riid, ppv);
        result = hr;
        return result;
    }

    internal static unsafe int roa(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        int hr;

        if (pv == (void*)null)
            hr = (int)sbi((sf*)null, riid, ppv);
        else if (ppv == null)
            hr = -2147467261;
        else
        {
            *(int*)ppv = 0;
            hr = -2147221232;
        }
        result = hr;
        return result;
    }

    internal static unsafe int rob(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        int hr;

        if (pv == (void*)null)
            hr = (int)sbj((sg*)null, riid, ppv);
        else if (ppv == null)
            hr = -2147467261;
        else
        {
            *(int*)ppv = 0;
            hr = -2147221232;
        }
        result = hr;
        return result;
    }

    /// <summary>
    /// Forwards like the method above, to sbt when pv is null or to sbu with pv as the object.
    /// </summary>
    internal static unsafe int rod(void* pv, _GUID* riid, void** ppv)
    {
        int result;
        int hr;

        if (pv == (void*)null)
            hr = (int)sbt((sh*)null, riid, ppv);
        else
            hr = (int)sbu((sh*)pv, riid, ppv);
        result = hr;
        return result;
    }

    /// <summary>
    /// Dereferences the tree iterator through sjv by treating it as a const iterator.
    /// </summary>
    internal static unsafe std.bsu* roe(std.bpz.iterator* iterator)
    {
        std.bsu* result;
        result = sjv((std.bpz.const_iterator*)iterator);
        return result;
    }

    /// <summary>
    /// True when ryj reports the two const iterators are not equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rog(std.bpz.const_iterator* left, std.bpz.const_iterator* _Right)
    {
        bool result;
        int differs;

        if (!ryj(left, _Right))
            differs = 1;
        else
            differs = 0;
        result = (((differs == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Clears both words of a list iterator.
    /// </summary>
    internal static unsafe std.lg.brd* roh(std.lg.brd* iterator)
    {
        *((int*)iterator) = 0;
        *((int*)((byte*)iterator + 4)) = 0;
        return iterator;
    }

    /// <summary>
    /// Returns the element address for the iterator through ryl.
    /// </summary>
    internal static unsafe BUSYSNAP** roi(std.lg.brd* iterator)
    {
        BUSYSNAP** result;
        result = ryl((std.lg.brc*)iterator);
        return result;
    }

    /// <summary>
    /// Advances the iterator in place through rym and returns it for chaining.
    /// </summary>
    internal static unsafe std.lg.brd* roj(std.lg.brd* iterator)
    {
        std.lg.brd* result;
        rym((std.lg.brc*)iterator);
        result = iterator;
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rok(std.lg.brc* left, std.lg.brc* _Right)
    {
        bool result;
        int differs;

        if (!ryn(left, _Right))
            differs = 1;
        else
            differs = 0;
        result = (((differs == 0) ? false : true));
        return result;
    }


    /// <summary>
    /// Builds a bit reference: word 0 holds the bitset pointer and word 1 holds the bit position.
    /// Nothing is read or range-checked until the bit is tested.
    /// </summary>
    internal static unsafe std.bsv.reference* rol(std.bsv* bits, std.bsv.reference* reference, uint _Pos)
    {
        std.bsv.reference* result;
        *((int*)reference) = (int)bits;
        ((int*)reference)[1] = (int)_Pos;
        result = reference;
        return result;
    }

    /// <summary>
    /// Clears both 32-bit words of the bitset, then stores _Val in word 0. The loop leaves after
    /// that single store, so word 1 stays zero.
    /// </summary>
    internal static unsafe std.bsv* rom(std.bsv* bits, uint _Val)
    {
        for (int index = 1; 0 <= index; index--)
        {
            *((int*)bits + index) = 0;
        }
        int word = 0;
        while (true)
        {
            *((int*)bits + word) = (int)_Val;
            word = word + 1;
            if (1 <= word)
                break;
            _Val = _Val >> 0;
        }
        return bits;
    }

    /// <summary>
    /// Tree iterator builder like the earlier one: head node from offset 24 and word 0 copied from
    /// the tree.
    /// </summary>
    internal static unsafe std.bpq.iterator* ror(std.bpq* tree, std.bpq.iterator* iterator)
    {
        std.bpq.iterator* result;
        std.bwb._Node* head;

        head = (std.bwb._Node*)(*((int*)((byte*)tree + 24)));
        *((int*)iterator) = 0;
        ((int*)iterator)[1] = (int)head;
        if (tree == null)
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)tree);
        result = iterator;
        return result;
    }

    /// <summary>
    /// Reads the bit named by a reference. Positions of 64 or more go to sjx before the test.
    /// Otherwise the word is position / 32 and the bit is position % 32; position 37 reads bit 5 of
    /// the word at byte offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rou(std.bsv.reference* reference)
    {
        bool result;
        uint position;
        std.bsv* bits;
        int isSet;

        position = (uint)(*((int*)((byte*)reference + 4)));
        bits = (std.bsv*)(*((int*)reference));
        if (64u <= position)
            sjx(bits);
        if ((*((int*)((byte*)bits + (int)(position / 32u * 4u))) & 1 << (int)(position % 32u)) != 0)
            isSet = 1;
        else
            isSet = 0;
        result = (((isSet == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Dereferences through skh by treating the iterator as a const iterator.
    /// </summary>
    internal static unsafe std.bqu* rov(std.bpq.iterator* iterator)
    {
        std.bqu* result;
        result = skh((std.bpq.const_iterator*)iterator);
        return result;
    }

    /// <summary>
    /// True when rzt reports the two const iterators differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool row(std.bpq.const_iterator* left, std.bpq.const_iterator* _Right)
    {
        bool result;
        int differs;

        if (!rzt(left, _Right))
            differs = 1;
        else
            differs = 0;
        result = (((differs == 0) ? false : true));
        return result;
    }

    /// <summary>
    /// Destroys the instance through sbe and frees its memory only when bit 0 of flags is set. The
    /// pointer is returned either way.
    /// </summary>
    internal static unsafe void* rqf(ATL.bvv* instance, uint flags)
    {
        void* result;
        sbe(instance);
        if ((flags & 1u) != 0u)
            delete((void*)instance);
        result = (void*)instance;
        return result;
    }

    /// <summary>
    /// Sets up empty storage for 4-byte elements. All three pointers are zeroed first, so a
    /// capacity of 0 returns false with an empty vector. A capacity above the limit goes to scs.
    /// Otherwise sto allocates, last starts equal to first, and end is first + capacity × 4; a
    /// capacity of 10 puts end 40 bytes past first.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rqq(std.hs* vector, uint _Capacity)
    {
        *((int*)((byte*)vector + 12)) = 0;
        *((int*)((byte*)vector + 16)) = 0;
        *((int*)((byte*)vector + 20)) = 0;
        uint maxSize;
        bool result;
        if (_Capacity == 0u)
            result = false;
        else
        {
            maxSize = 1073741823u;
            uint limit;
            if (0u < maxSize)
                limit = maxSize;
            else
                limit = 1u;
            if (limit < _Capacity)
                scs();
            else
            {
                *((int*)((byte*)vector + 12)) = (int)sto(_Capacity, null);
                *((int*)((byte*)vector + 16)) = *((int*)((byte*)vector + 12));
                *((int*)((byte*)vector + 20)) = *((int*)((byte*)vector + 12)) + (int)_Capacity * 4;
            }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Frees the buffer when one exists, then zeroes first, last and end so the vector reads as
    /// empty and unallocated.
    /// </summary>
    internal static unsafe void rqr(std.hs* vector)
    {
        if (*((int*)((byte*)vector + 12)) != 0)
        {
            delete((void*)(*((int*)((byte*)vector + 12))));
        }
        *((int*)((byte*)vector + 12)) = 0;
        *((int*)((byte*)vector + 16)) = 0;
        *((int*)((byte*)vector + 20)) = 0;
    }

    /// <summary>
    /// Returns the allocator unchanged; it holds no state.
    /// </summary>
    internal static unsafe std.md* mxi(std.md* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Capacity of the 28-byte vector is (end − first) / 28, and 0 when no buffer exists. An
    /// end-minus-first gap of 140 gives 5.
    /// </summary>
    internal static unsafe uint rqu(std.df* list)
    {
        uint result;
        int capacity;

        if (*((int*)((byte*)list + 12)) == 0)
            capacity = 0;
        else
            capacity = (*((int*)((byte*)list + 20)) - *((int*)((byte*)list + 12))) / 28;
        result = (uint)capacity;
        return result;
    }

    /// <summary>
    /// Begin iterator for the 28-byte vector, using the same two-word layout and range check as the
    /// other vector iterators.
    /// </summary>
    internal static unsafe std.hu* rqv(std.df* list, std.hu* iterator)
    {
        std.hu* result;
        std.de* first;

        first = (std.de*)(*((int*)((byte*)list + 12)));
        *((int*)iterator) = 0;
        if (list == null || (uint)(*((int*)((byte*)list + 12))) > (uint)first || (uint)first > (uint)(*((int*)((byte*)list + 16))))
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)list);
        ((int*)iterator)[1] = (int)first;
        result = iterator;
        return result;
    }

    /// <summary>
    /// End iterator for the 28-byte vector, pointing at the last pointer.
    /// </summary>
    internal static unsafe std.hu* rqw(std.df* list, std.hu* iterator)
    {
        std.hu* result;
        std.de* last;

        last = (std.de*)(*((int*)((byte*)list + 16)));
        *((int*)iterator) = 0;
        if (list == null || (uint)(*((int*)((byte*)list + 12))) > (uint)last || (uint)last > (uint)(*((int*)((byte*)list + 16))))
            _invalid_parameter_noinfo();
        *((int*)iterator) = *((int*)list);
        ((int*)iterator)[1] = (int)last;
        result = iterator;
        return result;
    }

    /// <summary>
    /// Same setup as the 4-byte version but for 28-byte elements, with a different size limit and
    /// scy on overflow. A capacity of 3 gives end = first + 84.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rqy(std.df* list, uint _Capacity)
    {
        *((int*)((byte*)list + 12)) = 0;
        *((int*)((byte*)list + 16)) = 0;
        *((int*)((byte*)list + 20)) = 0;
        uint maxSize;
        bool result;
        if (_Capacity == 0u)
            result = false;
        else
        {
            maxSize = 153391689u;
            uint limit;
            if (0u < maxSize)
                limit = maxSize;
            else
                limit = 1u;
            if (limit < _Capacity)
                scy();
            else
            {
                *((int*)((byte*)list + 12)) = (int)sts(_Capacity, null);
                *((int*)((byte*)list + 16)) = *((int*)((byte*)list + 12));
                *((int*)((byte*)list + 20)) = *((int*)((byte*)list + 12)) + (int)_Capacity * 28;
            }
            result = true;
        }
        return result;
    }

    /// <summary>
    /// Returns the allocator unchanged.
    /// </summary>
    internal static unsafe std.wr* mcw(std.wr* allocator)
    {
        return allocator;
    }

    /// <summary>
    /// Runs sda on the list as a std.ch and returns the list for chaining.
    /// </summary>
    internal static unsafe std.gx* rii(std.gx* list)
    {
        std.gx* result;
        sda((std.ch*)list);
        result = list;
        return result;
    }
}
