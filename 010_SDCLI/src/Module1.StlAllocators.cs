/*
 * Static helpers that work on native memory by reading and writing 32-bit pointer slots at fixed
 * byte offsets. Buffer holders keep their allocator at +8, a begin slot at +12, a used-end slot at
 * +16 and a capacity-end slot at +20. The setup methods clear these slots and then fill them from
 * a fresh block. The release methods process the used range, free the block and clear the slots
 * again. Tree helpers reach node links at offsets 0, 4 and 8 plus a flag byte and a payload, and
 * treat the node at +24 of the container as the sentinel that searches and iterators stop on.
 * Reference-counting helpers forward to a root object 4 bytes into each object and destroy the
 * object when the count reaches zero.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using SDAPIInterface;
using SDManagedAdaptor;
using SDManagedInterfaces;
using DatasetsNative;
using ATL;
using std;

internal partial class Module1
{
    /// <summary>
    /// Prepares a buffer of _Capacity four-byte slots for the holder at p. The three range slots
    /// are cleared first, so every path that stores no block leaves an empty holder. A zero
    /// capacity returns false and allocates nothing. If the value cww returns is below _Capacity,
    /// cwy is called and no block is stored, but true is still returned once cwy comes back.
    /// Otherwise begin and used-end both take the block from cxb, and capacity-end lies _Capacity*4
    /// bytes further on: capacity 3 at block 0x1000 gives an end of 0x100C.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cqz(_Vb_val_11* p,
                                    uint _Capacity)
    {
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
        bool s;
        if (_Capacity == 0u)
        {
            s = false;
        }
        else
        {
            if (cww(p) < _Capacity)
            {
                cwy();
            }
            else
            {
                *(int*)((nint)p + 12) = (int)cxb((_Alty_9*)((nint)p + 8), _Capacity);
                *(int*)((nint)p + 16) = *(int*)((nint)p + 12);
                *(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 4;
            }
            s = true;
        }
        return s;
    }

    /// <summary>
    /// Empties the holder at p. Work happens only when the begin slot is non-zero: cwx runs over
    /// [begin, used-end), then cxa frees the block. The element count passed to cxa is
    /// (capacity-end − begin) &gt;&gt; 2, so a 12-byte span gives 3. All three slots are zeroed
    /// afterwards, so a second call or a call on an empty holder does nothing more.
    /// </summary>
    internal unsafe static void cra(_Vb_val_11* p)
    {
        if (*(int*)((nint)p + 12) != 0)
        {
            // This runs before cxa because cxa deletes the block that these range pointers lie in.
            cwx(p, (Storage_Volume_Snapshot**)*(int*)((nint)p + 12), (Storage_Volume_Snapshot**)*(int*)((nint)p + 16));
            cxa((_Alty_9*)((nint)p + 8), (Storage_Volume_Snapshot**)*(int*)((nint)p + 12), (uint)(*(int*)((nint)p + 20) - *(int*)((nint)p + 12) >> 2));
        }
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
    }

    /// <summary>
    /// Identity accessor that returns the allocator pointer unchanged.
    /// </summary>
    internal unsafe static _Alty_9* crd(_Alty_9* p)
    {
        return p;
    }

    /// <summary>
    /// SpecialName overload that ignores s and returns p; nothing is written through either
    /// pointer.
    /// </summary>
    [SpecialName]
    internal unsafe static _Alty_9* crd(_Alty_9* p,
                                        _Alty_9* s)
    {
        return p;
    }

    /// <summary>
    /// Works like cqz but for a holder of Storage_Volume pointers. It clears the slots and returns
    /// false for a zero capacity. It calls cxe instead of allocating when cxc's value is below
    /// _Capacity; otherwise it takes the block from cxh and sets capacity-end _Capacity*4 bytes
    /// past begin.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool cre(_Vb_val_12* p,
                                    uint _Capacity)
    {
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
        bool s;
        if (_Capacity == 0u)
        {
            s = false;
        }
        else
        {
            if (cxc(p) < _Capacity)
            {
                cxe();
            }
            else
            {
                *(int*)((nint)p + 12) = (int)cxh((_Alty_10*)((nint)p + 8), _Capacity);
                *(int*)((nint)p + 16) = *(int*)((nint)p + 12);
                *(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 4;
            }
            s = true;
        }
        return s;
    }

    /// <summary>
    /// Release counterpart of cre. When a block is held, cxd processes the used range, then cxg
    /// frees the block with a count of the byte span shifted right by 2. The slots are zeroed in
    /// every case.
    /// </summary>
    internal unsafe static void crf(_Vb_val_12* p)
    {
        if (*(int*)((nint)p + 12) != 0)
        {
            cxd(p, (Storage_Volume**)*(int*)((nint)p + 12), (Storage_Volume**)*(int*)((nint)p + 16));
            cxg((_Alty_10*)((nint)p + 8), (Storage_Volume**)*(int*)((nint)p + 12), (uint)(*(int*)((nint)p + 20) - *(int*)((nint)p + 12) >> 2));
        }
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
    }

    /// <summary>
    /// Identity accessor for the _Alty_10 allocator.
    /// </summary>
    internal unsafe static _Alty_10* cri(_Alty_10* p)
    {
        return p;
    }

    /// <summary>
    /// Ignores s and returns p unchanged.
    /// </summary>
    [SpecialName]
    internal unsafe static _Alty_10* cri(_Alty_10* p,
                                         _Alty_10* s)
    {
        return p;
    }

    /// <summary>
    /// Setup for a holder of SnapMirror_Relationship pointers, following the same steps as cqz. It
    /// calls cxk when cxi's value is below _Capacity; otherwise it allocates through cxn, and
    /// capacity-end lies _Capacity*4 bytes past begin.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool crj(_Vb_val_13* p,
                                    uint _Capacity)
    {
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
        bool s;
        if (_Capacity == 0u)
        {
            s = false;
        }
        else
        {
            if (cxi(p) < _Capacity)
            {
                cxk();
            }
            else
            {
                *(int*)((nint)p + 12) = (int)cxn((_Alty_11*)((nint)p + 8), _Capacity);
                *(int*)((nint)p + 16) = *(int*)((nint)p + 12);
                *(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 4;
            }
            s = true;
        }
        return s;
    }

    /// <summary>
    /// Release counterpart of crj. When begin is non-zero, cxj runs over the used range before cxm
    /// deletes the block. The three slots are then cleared.
    /// </summary>
    internal unsafe static void crk(_Vb_val_13* p)
    {
        if (*(int*)((nint)p + 12) != 0)
        {
            cxj(p, (SnapMirror_Relationship**)*(int*)((nint)p + 12), (SnapMirror_Relationship**)*(int*)((nint)p + 16));
            cxm((_Alty_11*)((nint)p + 8), (SnapMirror_Relationship**)*(int*)((nint)p + 12), (uint)(*(int*)((nint)p + 20) - *(int*)((nint)p + 12) >> 2));
        }
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
    }

    /// <summary>
    /// Identity accessor for the _Alty_11 allocator.
    /// </summary>
    internal unsafe static _Alty_11* crn(_Alty_11* p)
    {
        return p;
    }

    /// <summary>
    /// Ignores s and returns p.
    /// </summary>
    [SpecialName]
    internal unsafe static _Alty_11* crn(_Alty_11* p,
                                         _Alty_11* s)
    {
        return p;
    }

    /// <summary>
    /// Untyped cleanup callback that reinterprets v as a _PROTOCOLINFO__BUFFER for CleanUp. The
    /// caller must pass a pointer to that type.
    /// </summary>
    internal unsafe static void cro(void* v)
    {
        CleanUp((_PROTOCOLINFO__BUFFER*)v);
    }

    /// <summary>
    /// Untyped cleanup callback that reinterprets v as a _PROTOCOLINFO for CleanUp.
    /// </summary>
    internal unsafe static void crp(void* v)
    {
        CleanUp((_PROTOCOLINFO*)v);
    }

    /// <summary>
    /// Setup for a holder of 56-byte _AccessPoint elements. It clears the slots and returns false
    /// on zero, and calls cxu when cxq's value is below _Capacity. Otherwise it allocates through
    /// cxx and puts capacity-end _Capacity*56 bytes past begin: capacity 2 gives an end 112 bytes
    /// past begin.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool crq(_Compressed_pair_39* p,
                                    uint _Capacity)
    {
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
        bool s;
        if (_Capacity == 0u)
        {
            s = false;
        }
        else
        {
            if (cxq(p) < _Capacity)
            {
                cxu();
            }
            else
            {
                *(int*)((nint)p + 12) = (int)cxx((_Alty_13*)((nint)p + 8), _Capacity);
                *(int*)((nint)p + 16) = *(int*)((nint)p + 12);
                *(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 56;
            }
            s = true;
        }
        return s;
    }

    /// <summary>
    /// Release counterpart of crq. Because the element size is 56, the count handed to cxw is the
    /// byte span divided by 56 rather than shifted: a 168-byte span gives 3. cxs runs on the used
    /// range first, and the slots are zeroed at the end.
    /// </summary>
    internal unsafe static void crr(_Compressed_pair_39* p)
    {
        if (*(int*)((nint)p + 12) != 0)
        {
            cxs(p, (_AccessPoint*)*(int*)((nint)p + 12), (_AccessPoint*)*(int*)((nint)p + 16));
            cxw((_Alty_13*)((nint)p + 8), (_AccessPoint*)*(int*)((nint)p + 12), (uint)((*(int*)((nint)p + 20) - *(int*)((nint)p + 12)) / 56));
        }
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
    }

    /// <summary>
    /// Identity accessor for the _Alty_13 allocator.
    /// </summary>
    internal unsafe static _Alty_13* cru(_Alty_13* p)
    {
        return p;
    }

    /// <summary>
    /// Ignores s and returns p.
    /// </summary>
    [SpecialName]
    internal unsafe static _Alty_13* cru(_Alty_13* p,
                                         _Alty_13* s)
    {
        return p;
    }

    /// <summary>
    /// Setup for a holder of 56-byte _Metadata elements, matching crq. It calls cya when cxy's
    /// value is below _Capacity; otherwise capacity-end is _Capacity*56 bytes past the block from
    /// cyd.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool crv(_Compressed_pair_40* p,
                                    uint _Capacity)
    {
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
        bool s;
        if (_Capacity == 0u)
        {
            s = false;
        }
        else
        {
            if (cxy(p) < _Capacity)
            {
                cya();
            }
            else
            {
                *(int*)((nint)p + 12) = (int)cyd((_Alty_14*)((nint)p + 8), _Capacity);
                *(int*)((nint)p + 16) = *(int*)((nint)p + 12);
                *(int*)((nint)p + 20) = *(int*)((nint)p + 12) + (int)_Capacity * 56;
            }
            s = true;
        }
        return s;
    }

    /// <summary>
    /// Release counterpart of crv. cxz runs over [begin, used-end), then cyc frees the block with a
    /// count of span / 56, and all three slots are cleared.
    /// </summary>
    internal unsafe static void crw(_Compressed_pair_40* p)
    {
        if (*(int*)((nint)p + 12) != 0)
        {
            cxz(p, (_Metadata*)*(int*)((nint)p + 12), (_Metadata*)*(int*)((nint)p + 16));
            cyc((_Alty_14*)((nint)p + 8), (_Metadata*)*(int*)((nint)p + 12), (uint)((*(int*)((nint)p + 20) - *(int*)((nint)p + 12)) / 56));
        }
        *(int*)((nint)p + 12) = 0;
        *(int*)((nint)p + 16) = 0;
        *(int*)((nint)p + 20) = 0;
    }

    /// <summary>
    /// Identity accessor for the _Alty_14 allocator.
    /// </summary>
    internal unsafe static _Alty_14* crz(_Alty_14* p)
    {
        return p;
    }

    /// <summary>
    /// Ignores s and returns p.
    /// </summary>
    [SpecialName]
    internal unsafe static _Alty_14* crz(_Alty_14* p,
                                         _Alty_14* s)
    {
        return p;
    }

    /// <summary>
    /// Sets the pointer slot at p to null and returns p. Whatever the slot held before is not
    /// released here.
    /// </summary>
    internal unsafe static CComPtr* csa(CComPtr* p)
    {
        *(int*)p = 0;
        return p;
    }

    /// <summary>
    /// Reads the raw interface pointer held in the slot; no reference count changes.
    /// </summary>
    internal unsafe static _ISnapShotEvents* csc(CComPtr* p)
    {
        _ISnapShotEvents* s = (_ISnapShotEvents*)*(int*)p;
        return s;
    }

    /// <summary>
    /// Returns the slot's own address so that a callee can write an interface pointer into it; this
    /// method releases nothing already stored there.
    /// </summary>
    internal unsafe static _ISnapShotEvents** csd(CComPtr* p)
    {
        _ISnapShotEvents** s = (_ISnapShotEvents**)p;
        return s;
    }

    /// <summary>
    /// Adds a reference through InternalAddRef on the root object 4 bytes into the CComObject and
    /// returns the count it reports.
    /// </summary>
    internal unsafe static uint cse(CComObject* p)
    {
        uint s = InternalAddRef((CComObjectRootEx*)((nint)p + 4));
        return s;
    }

    /// <summary>
    /// Drops a reference through InternalRelease on the root at +4. When the result is 0 and p is
    /// non-null, ctf with flag 1 runs cyk and deletes the object. The returned count tells the
    /// caller whether p may still be used; at 0 its memory is gone.
    /// </summary>
    internal unsafe static uint csf(CComObject* p)
    {
        CComObject* s;
        uint t = InternalRelease((CComObjectRootEx*)((nint)p + 4));
        uint v;
        if (t == 0u)
        {
            s = p;
            void* x;
            if (s != null)
            {
                x = ctf(s, 1u);
            }
            else
            {
                x = null;
            }
        }
        v = t;
        return v;
    }

    /// <summary>
    /// Interface lookup forwarded to bzm with the object reinterpreted as CSnapShotEvents; bzm's
    /// integer status is returned unchanged.
    /// </summary>
    internal unsafe static int csg(CComObject* p,
                                   _GUID* iid,
                                   void** ppvObject)
    {
        int s = bzm((CSnapShotEvents*)p, iid, ppvObject);
        return s;
    }

    /// <summary>
    /// Stores _Ptr as the holder's single owned pointer. Any pointer already in the slot is
    /// overwritten without being destroyed.
    /// </summary>
    internal unsafe static auto_ptr* csh(auto_ptr* p,
                                         CComObject* _Ptr)
    {
        *(int*)p = (int)_Ptr;
        return p;
    }

    /// <summary>
    /// Destroys the held object, if any, through ctf with flag 1, which runs cyk and then delete.
    /// The slot itself is not cleared. After csj has emptied it, this call finds null and does
    /// nothing.
    /// </summary>
    internal unsafe static void csi(auto_ptr* p)
    {
        CComObject* s = (CComObject*)*(int*)p;
        void* t;
        if (s != null)
        {
            t = ctf(s, 1u);
        }
        else
        {
            t = null;
        }
    }

    /// <summary>
    /// Gives up ownership by returning the held pointer and zeroing the slot, so a later csi
    /// deletes nothing.
    /// </summary>
    internal unsafe static CComObject* csj(auto_ptr* p)
    {
        CComObject* s;
        CComObject* t = (CComObject*)*(int*)p;
        *(int*)p = 0;
        s = t;
        return s;
    }

    /// <summary>
    /// Nulls the _ISnapShotEvents2 slot without releasing its previous contents.
    /// </summary>
    internal unsafe static CComPtr_1* csk(CComPtr_1* p)
    {
        *(int*)p = 0;
        return p;
    }

    /// <summary>
    /// Reads the held _ISnapShotEvents2 pointer without touching its reference count.
    /// </summary>
    internal unsafe static _ISnapShotEvents2* csm(CComPtr_1* p)
    {
        _ISnapShotEvents2* s = (_ISnapShotEvents2*)*(int*)p;
        return s;
    }

    /// <summary>
    /// Exposes the slot's address so that a callee can fill it.
    /// </summary>
    internal unsafe static _ISnapShotEvents2** csn(CComPtr_1* p)
    {
        _ISnapShotEvents2** s = (_ISnapShotEvents2**)p;
        return s;
    }

    /// <summary>
    /// Adds a reference through InternalAddRef on the root at offset 4 of CComObject_1.
    /// </summary>
    internal unsafe static uint cso(CComObject_1* p)
    {
        uint s = InternalAddRef((CComObjectRootEx*)((nint)p + 4));
        return s;
    }

    /// <summary>
    /// Release for CComObject_1, mirroring csf. When InternalRelease yields 0 and p is non-null,
    /// ctg(p, 1) runs cyl and deletes the object. The count is returned either way.
    /// </summary>
    internal unsafe static uint csp(CComObject_1* p)
    {
        CComObject_1* s;
        uint t = InternalRelease((CComObjectRootEx*)((nint)p + 4));
        uint v;
        if (t == 0u)
        {
            s = p;
            void* x;
            if (s != null)
            {
                x = ctg(s, 1u);
            }
            else
            {
                x = null;
            }
        }
        v = t;
        return v;
    }

    /// <summary>
    /// Interface lookup forwarded to bzv with p treated as CSnapShotEvents2.
    /// </summary>
    internal unsafe static int csq(CComObject_1* p,
                                   _GUID* iid,
                                   void** ppvObject)
    {
        int s = bzv((CSnapShotEvents2*)p, iid, ppvObject);
        return s;
    }

    /// <summary>
    /// Takes ownership of _Ptr by overwriting the slot; the previous occupant is not destroyed.
    /// </summary>
    internal unsafe static auto_ptr_1* csr(auto_ptr_1* p,
                                           CComObject_1* _Ptr)
    {
        *(int*)p = (int)_Ptr;
        return p;
    }

    /// <summary>
    /// Destroys the owned CComObject_1 through ctg with flag 1 when the slot is non-null. The slot
    /// keeps its value.
    /// </summary>
    internal unsafe static void css(auto_ptr_1* p)
    {
        CComObject_1* s = (CComObject_1*)*(int*)p;
        void* t;
        if (s != null)
        {
            t = ctg(s, 1u);
        }
        else
        {
            t = null;
        }
    }

    /// <summary>
    /// Returns the owned pointer and nulls the slot, so css afterwards has nothing to destroy.
    /// </summary>
    internal unsafe static CComObject_1* cst(auto_ptr_1* p)
    {
        CComObject_1* s;
        CComObject_1* t = (CComObject_1*)*(int*)p;
        *(int*)p = 0;
        s = t;
        return s;
    }

    /// <summary>
    /// Nulls the _IVirtualDiskEvents slot and returns p.
    /// </summary>
    internal unsafe static CComPtr_2* csu(CComPtr_2* p)
    {
        *(int*)p = 0;
        return p;
    }

    /// <summary>
    /// Reads the held _IVirtualDiskEvents pointer as is.
    /// </summary>
    internal unsafe static _IVirtualDiskEvents* csw(CComPtr_2* p)
    {
        _IVirtualDiskEvents* s = (_IVirtualDiskEvents*)*(int*)p;
        return s;
    }

    /// <summary>
    /// Returns the slot's address for a callee to write into.
    /// </summary>
    internal unsafe static _IVirtualDiskEvents** csx(CComPtr_2* p)
    {
        _IVirtualDiskEvents** s = (_IVirtualDiskEvents**)p;
        return s;
    }

    /// <summary>
    /// Adds a reference through ccu on the CComObjectRootEx_1 root 4 bytes into the object, rather
    /// than through InternalAddRef.
    /// </summary>
    internal unsafe static uint csy(CComObject_2* p)
    {
        uint s = ccu((CComObjectRootEx_1*)((nint)p + 4));
        return s;
    }

    /// <summary>
    /// Release through ccv on the root at +4. A result of 0 with a non-null p runs cth(p, 1), which
    /// calls cym and deletes the object. The count is returned unchanged.
    /// </summary>
    internal unsafe static uint csz(CComObject_2* p)
    {
        CComObject_2* s;
        uint t = ccv((CComObjectRootEx_1*)((nint)p + 4));
        uint v;
        if (t == 0u)
        {
            s = p;
            void* x;
            if (s != null)
            {
                x = cth(s, 1u);
            }
            else
            {
                x = null;
            }
        }
        v = t;
        return v;
    }

    /// <summary>
    /// Interface lookup forwarded to ccc with p viewed as CVirtualDiskEvents.
    /// </summary>
    internal unsafe static int cta(CComObject_2* p,
                                   _GUID* iid,
                                   void** ppvObject)
    {
        int s = ccc((CVirtualDiskEvents*)p, iid, ppvObject);
        return s;
    }

    /// <summary>
    /// Stores _Ptr as the owned CComObject_2 and overwrites any earlier pointer.
    /// </summary>
    internal unsafe static auto_ptr_2* ctb(auto_ptr_2* p,
                                           CComObject_2* _Ptr)
    {
        *(int*)p = (int)_Ptr;
        return p;
    }

    /// <summary>
    /// Destroys the owned CComObject_2 through cth with flag 1 when the slot is non-null, leaving
    /// the slot as is.
    /// </summary>
    internal unsafe static void ctc(auto_ptr_2* p)
    {
        CComObject_2* s = (CComObject_2*)*(int*)p;
        void* t;
        if (s != null)
        {
            t = cth(s, 1u);
        }
        else
        {
            t = null;
        }
    }

    /// <summary>
    /// Hands the owned pointer back and zeroes the slot, which turns a later ctc into a no-op.
    /// </summary>
    internal unsafe static CComObject_2* ctd(auto_ptr_2* p)
    {
        CComObject_2* s;
        CComObject_2* t = (CComObject_2*)*(int*)p;
        *(int*)p = 0;
        s = t;
        return s;
    }

    /// <summary>
    /// Resets the iterator base through cti and returns p. cqf calls it first so that an iterator
    /// is reset before being rebound.
    /// </summary>
    internal unsafe static _Iterator_base* cte(_Iterator_base* p)
    {
        cti((_Iterator_base_impl*)p);
        return p;
    }

    /// <summary>
    /// Runs cyk on the object, then frees its memory only when bit 0 of s is set: s = 1 deletes,
    /// while s = 0 just runs cyk. The return value is p itself and must not be dereferenced after a
    /// deleting call.
    /// </summary>
    internal unsafe static void* ctf(CComObject* p,
                                     uint s)
    {
        cyk(p);
        if ((s & 1u) != 0u)
        {
            delete((void*)p);
        }
        void* t = (void*)p;
        return t;
    }

    /// <summary>
    /// Same two-step teardown for CComObject_1: cyl always runs, and delete runs only when bit 0 of
    /// s is set.
    /// </summary>
    internal unsafe static void* ctg(CComObject_1* p,
                                     uint s)
    {
        cyl(p);
        if ((s & 1u) != 0u)
        {
            delete((void*)p);
        }
        void* t = (void*)p;
        return t;
    }

    /// <summary>
    /// Teardown for CComObject_2: cym runs, then the object is deleted only if bit 0 of s is set.
    /// The returned pointer is p.
    /// </summary>
    internal unsafe static void* cth(CComObject_2* p,
                                     uint s)
    {
        cym(p);
        if ((s & 1u) != 0u)
        {
            delete((void*)p);
        }
        void* t = (void*)p;
        return t;
    }

    /// <summary>
    /// Resets the iterator through ResetIteratorBase and returns p for chaining.
    /// </summary>
    internal unsafe static _Iterator_base_impl* cti(_Iterator_base_impl* p)
    {
        ResetIteratorBase((_Iterator_base_aux*)p);
        return p;
    }

    /// <summary>
    /// Frees the block with delete. The count argument is ignored.
    /// </summary>
    internal unsafe static void ctk(allocator* p,
                                    element* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets storage for _Count elements from ddv, passing 0 as its second argument.
    /// </summary>
    internal unsafe static element* ctl(allocator* p,
                                        uint _Count)
    {
        element* s = ddv(_Count, 0);
        return s;
    }

    /// <summary>
    /// Returns the value cyt computes from the allocator stored 8 bytes into the pair.
    /// </summary>
    internal unsafe static uint ctm(_Compressed_pair* p)
    {
        uint s = cyt((_Alty*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Hands the range [_First, _Last) and the allocator at +8 to ddw.
    /// </summary>
    internal unsafe static void ctn(_Compressed_pair* p,
                                    _tagSnapshotLocator* _First,
                                    _tagSnapshotLocator* _Last)
    {
        ddw(_First, _Last, (_Alty*)((nint)p + 8));
    }

    /// <summary>
    /// Frees a _tagSnapshotLocator block; the count is unused.
    /// </summary>
    internal unsafe static void ctq(_Alty* p,
                                    _tagSnapshotLocator* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets storage for _Count locators from ddy.
    /// </summary>
    internal unsafe static _tagSnapshotLocator* ctr(_Alty* p,
                                                    uint _Count)
    {
        _tagSnapshotLocator* s = ddy(_Count, 0);
        return s;
    }

    /// <summary>
    /// Builds an iterator in the caller-provided storage s that points at the begin slot (+12) and
    /// is tied to container p, then returns s.
    /// </summary>
    internal unsafe static _iterator* cts(_Vb_val* p,
                                          _iterator* s)
    {
        cye(s, (element*)*(int*)((nint)p + 12), (_Container_base_aux*)p);
        _iterator* t = s;
        return t;
    }

    /// <summary>
    /// Returns cys's value for the allocator at +8.
    /// </summary>
    internal unsafe static uint ctt(_Vb_val* p)
    {
        uint s = cys((allocator*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Passes all of its arguments unchanged to ctw.
    /// </summary>
    internal unsafe static void cof(_Vb_val* p,
                                    _iterator_1 _Where,
                                    uint _Count,
                                    element* _Val)
    {
        ctw(p, _Where, _Count, _Val);
    }

    /// <summary>
    /// Hands [_First, _Last) and the allocator at +8 to dea.
    /// </summary>
    internal unsafe static void ctv(_Vb_val* p,
                                    element* _First,
                                    element* _Last)
    {
        dea(_First, _Last, (allocator*)((nint)p + 8));
    }

    /// <summary>
    /// Reinterprets a node as a pointer to its first four-byte field, the link slot at offset 0.
    /// </summary>
    internal unsafe static _Tree_nod_2._Node** cty(_Tree_nod_2._Node* _Pnode)
    {
        _Tree_nod_2._Node** p = (_Tree_nod_2._Node**)_Pnode;
        return p;
    }

    /// <summary>
    /// Builds an iterator in s at the begin slot of the _HYPERV_VM_DISK_2 pointer buffer, bound to
    /// p.
    /// </summary>
    internal unsafe static _iterator_2* ctz(_Vb_val_1* p,
                                            _iterator_2* s)
    {
        cyh(s, (_HYPERV_VM_DISK_2**)*(int*)((nint)p + 12), (_Container_base_aux*)p);
        _iterator_2* t = s;
        return t;
    }

    /// <summary>
    /// Returns cyw's value for the allocator at +8.
    /// </summary>
    internal unsafe static uint cua(_Vb_val_1* p)
    {
        uint s = cyw((_Alty_1*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the range and the allocator at +8 to dee.
    /// </summary>
    internal unsafe static void cub(_Vb_val_1* p,
                                    _HYPERV_VM_DISK_2** _First,
                                    _HYPERV_VM_DISK_2** _Last)
    {
        dee(_First, _Last, (_Alty_1*)((nint)p + 8));
    }

    /// <summary>
    /// Frees the pointer block with delete and ignores the count.
    /// </summary>
    internal unsafe static void cuf(_Alty_1* p,
                                    _HYPERV_VM_DISK_2** _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets room for _Count disk pointers from dej.
    /// </summary>
    internal unsafe static _HYPERV_VM_DISK_2** cug(_Alty_1* p,
                                                   uint _Count)
    {
        _HYPERV_VM_DISK_2** s = dej(_Count, 0);
        return s;
    }

    /// <summary>
    /// Returns cyx's value for the _Alty_2 allocator at +8.
    /// </summary>
    internal unsafe static uint cuh(_Vb_val_2* p)
    {
        uint s = cyx((_Alty_2*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards [_First, _Last) with the allocator at +8 to dek.
    /// </summary>
    internal unsafe static void cui(_Vb_val_2* p,
                                    _SnapshotDeleteParam** _First,
                                    _SnapshotDeleteParam** _Last)
    {
        dek(_First, _Last, (_Alty_2*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block; the count is not used.
    /// </summary>
    internal unsafe static void cul(_Alty_2* p,
                                    _SnapshotDeleteParam** _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets room for _Count pointers from dem.
    /// </summary>
    internal unsafe static _SnapshotDeleteParam** cum(_Alty_2* p,
                                                      uint _Count)
    {
        _SnapshotDeleteParam** s = dem(_Count, 0);
        return s;
    }

    /// <summary>
    /// Returns cyy's value for the allocator at +8.
    /// </summary>
    internal unsafe static uint cun(_Vb_val_3* p)
    {
        uint s = cyy((_Alty_3*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the range and the allocator to den.
    /// </summary>
    internal unsafe static void cuo(_Vb_val_3* p,
                                    _SnapshotRenameParam** _First,
                                    _SnapshotRenameParam** _Last)
    {
        den(_First, _Last, (_Alty_3*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block regardless of the count.
    /// </summary>
    internal unsafe static void cur(_Alty_3* p,
                                    _SnapshotRenameParam** _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets room for _Count pointers from dep.
    /// </summary>
    internal unsafe static _SnapshotRenameParam** cus(_Alty_3* p,
                                                       uint _Count)
    {
        _SnapshotRenameParam** s = dep(_Count, 0);
        return s;
    }

    /// <summary>
    /// Returns cyz's value for the _Alty_4 allocator at +8.
    /// </summary>
    internal unsafe static uint cut(_Vb_val_4* p)
    {
        uint s = cyz((_Alty_4*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the element range and the allocator to deq.
    /// </summary>
    internal unsafe static void cuu(_Vb_val_4* p,
                                    _InputBackupSetElem* _First,
                                    _InputBackupSetElem* _Last)
    {
        deq(_First, _Last, (_Alty_4*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the element block; the count is ignored.
    /// </summary>
    internal unsafe static void cux(_Alty_4* p,
                                    _InputBackupSetElem* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets room for _Count elements from des.
    /// </summary>
    internal unsafe static _InputBackupSetElem* cuy(_Alty_4* p,
                                                    uint _Count)
    {
        _InputBackupSetElem* s = des(_Count, 0);
        return s;
    }

    /// <summary>
    /// Returns cza's value for the allocator at +8.
    /// </summary>
    internal unsafe static uint cuz(_Vb_val_5* p)
    {
        uint s = cza((_Alty_5*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards [_First, _Last) and the allocator to det.
    /// </summary>
    internal unsafe static void cva(_Vb_val_5* p,
                                    _InitiatorInfo* _First,
                                    _InitiatorInfo* _Last)
    {
        det(_First, _Last, (_Alty_5*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block and ignores the count.
    /// </summary>
    internal unsafe static void cvd(_Alty_5* p,
                                    _InitiatorInfo* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets storage for _Count initiator entries from dev.
    /// </summary>
    internal unsafe static _InitiatorInfo* cve(_Alty_5* p,
                                               uint _Count)
    {
        _InitiatorInfo* s = dev(_Count, 0);
        return s;
    }

    /// <summary>
    /// Address of the node's link slot at offset 0.
    /// </summary>
    internal unsafe static _Tree_nod._Node** cvf(_Tree_nod._Node* _Pnode)
    {
        _Tree_nod._Node** p = (_Tree_nod._Node**)_Pnode;
        return p;
    }

    /// <summary>
    /// Address of the node's link slot at offset 4.
    /// </summary>
    internal unsafe static _Tree_nod._Node** cvg(_Tree_nod._Node* _Pnode)
    {
        _Tree_nod._Node** p = (_Tree_nod._Node**)((nint)_Pnode + 4);
        return p;
    }

    /// <summary>
    /// Address of the node's link slot at offset 8.
    /// </summary>
    internal unsafe static _Tree_nod._Node** cvh(_Tree_nod._Node* _Pnode)
    {
        _Tree_nod._Node** p = (_Tree_nod._Node**)((nint)_Pnode + 8);
        return p;
    }

    /// <summary>
    /// Puts the container into a state with only its sentinel. The node from czh goes into +24, and
    /// its flag byte (through czb) is set to 1. The slots returned by czg, cps and czf are pointed
    /// back at that same node, and the field at +28 is zeroed. Searches that stop on a non-zero
    /// flag therefore end at the sentinel straight away.
    /// </summary>
    internal unsafe static void cvj(_Compressed_pair_23* p)
    {
        *(int*)((nint)p + 24) = (int)czh(p);
        *czb((_Tree_nod._Node*)*(int*)((nint)p + 24)) = 1;
        *(int*)czg(p) = *(int*)((nint)p + 24);
        *(int*)cps(p) = *(int*)((nint)p + 24);
        *(int*)czf(p) = *(int*)((nint)p + 24);
        *(int*)((nint)p + 28) = 0;
    }

    /// <summary>
    /// SpecialName overload that returns p and ignores s.
    /// </summary>
    [SpecialName]
    internal unsafe static _Tree_val* cpv(_Tree_val* p,
                                          _Tree_val* s)
    {
        return p;
    }

    /// <summary>
    /// Deletes a tree node; the count is unused.
    /// </summary>
    internal unsafe static void cvl(_Alnod* p,
                                    _Tree_nod._Node* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the node-pointer address to dew.
    /// </summary>
    internal unsafe static void cvm(_Alloc_2* p,
                                    _Tree_nod._Node** _Ptr)
    {
        dew(_Ptr);
    }

    /// <summary>
    /// Flag byte at offset 45 of a node. cvt sets it to 1 on the sentinel, and cvv's loop stops on
    /// any node where it is non-zero.
    /// </summary>
    internal unsafe static sbyte* cvn(_Tree_nod_1._Node* _Pnode)
    {
        sbyte* p = (sbyte*)((nint)_Pnode + 45);
        return p;
    }

    /// <summary>
    /// Address of the offset-0 link, which cvv follows when col returns false.
    /// </summary>
    internal unsafe static _Tree_nod_1._Node** cvo(_Tree_nod_1._Node* _Pnode)
    {
        _Tree_nod_1._Node** p = (_Tree_nod_1._Node**)_Pnode;
        return p;
    }

    /// <summary>
    /// Address of the offset-4 link.
    /// </summary>
    internal unsafe static _Tree_nod_1._Node** cvp(_Tree_nod_1._Node* _Pnode)
    {
        _Tree_nod_1._Node** p = (_Tree_nod_1._Node**)((nint)_Pnode + 4);
        return p;
    }

    /// <summary>
    /// Address of the offset-8 link, which cvv follows when col returns true.
    /// </summary>
    internal unsafe static _Tree_nod_1._Node** cvq(_Tree_nod_1._Node* _Pnode)
    {
        _Tree_nod_1._Node** p = (_Tree_nod_1._Node**)((nint)_Pnode + 8);
        return p;
    }

    /// <summary>
    /// The node payload starts at offset 12, after the three four-byte link slots.
    /// </summary>
    internal unsafe static value_type_5* cvr(_Tree_nod_1._Node* _Pnode)
    {
        value_type_5* p = (value_type_5*)((nint)_Pnode + 12);
        return p;
    }

    /// <summary>
    /// Initializes the container with only its sentinel, as cvj does, but uses czq for the node and
    /// cvn for the flag byte at offset 45. czo, cqa and cvw all get the sentinel's address, and +28
    /// is set to 0.
    /// </summary>
    internal unsafe static void cvt(_Compressed_pair_37* p)
    {
        *(int*)((nint)p + 24) = (int)czq(p);
        *cvn((_Tree_nod_1._Node*)*(int*)((nint)p + 24)) = 1;
        *(int*)czo(p) = *(int*)((nint)p + 24);
        *(int*)cqa(p) = *(int*)((nint)p + 24);
        *(int*)cvw(p) = *(int*)((nint)p + 24);
        *(int*)((nint)p + 28) = 0;
    }

    /// <summary>
    /// Descends from the node stored in czo's slot to find a node for _Keyval. t starts at the
    /// sentinel and is moved to each node where col returns false, so the result is the last such
    /// node on the path. If col returns true at every node, or the start node is already flagged,
    /// the sentinel comes back.
    /// </summary>
    internal unsafe static _Tree_nod_1._Node* cvv(_Compressed_pair_37* p,
                                                  element* _Keyval)
    {
        _Tree_nod_1._Node* s = (_Tree_nod_1._Node*)*(int*)czo(p);
        _Tree_nod_1._Node* t = (_Tree_nod_1._Node*)*(int*)((nint)p + 24);
        // Non-flagged nodes are real entries; reaching a flagged node (the sentinel) ends the
        // walk.
        while (*cvn(s) == 0)
        {
            // col gets the comparison object 8 bytes into p, the key cpw extracts from s, and
            // _Keyval.
            if (col((_Compressed_pair_38*)((nint)p + 8), cpw(s), _Keyval))
            {
                s = (_Tree_nod_1._Node*)*(int*)cvq(s);
            }
            else
            {
                t = s;
                s = (_Tree_nod_1._Node*)*(int*)cvo(s);
            }
        }
        _Tree_nod_1._Node* v = t;
        return v;
    }

    /// <summary>
    /// Returns the address of the sentinel's offset-8 link; cvt points this slot at the sentinel
    /// itself.
    /// </summary>
    internal unsafe static _Tree_nod_1._Node** cvw(_Compressed_pair_37* p)
    {
        _Tree_nod_1._Node** s = cvq((_Tree_nod_1._Node*)*(int*)((nint)p + 24));
        return s;
    }

    /// <summary>
    /// Views the payload as its leading element, with the same address.
    /// </summary>
    internal unsafe static element* cvy(value_type_5* _Val)
    {
        element* p = (element*)_Val;
        return p;
    }

    /// <summary>
    /// Returns p and ignores s.
    /// </summary>
    [SpecialName]
    internal unsafe static _Tree_val_1* cqd(_Tree_val_1* p,
                                            _Tree_val_1* s)
    {
        return p;
    }

    /// <summary>
    /// Deletes a _Tree_nod_1 node; the count is ignored.
    /// </summary>
    internal unsafe static void cvz(_Alnod_1* p,
                                    _Tree_nod_1._Node* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Passes the node-pointer address to dex.
    /// </summary>
    internal unsafe static void cwa(_Alloc_3* p,
                                    _Tree_nod_1._Node** _Ptr)
    {
        dex(_Ptr);
    }

    /// <summary>
    /// Binds an iterator to node _Pnode of container _Plist. The iterator is reset first, then the
    /// node goes into +4. A null _Plist triggers _invalid_parameter_noinfo before BindIteratorBase
    /// is reached.
    /// </summary>
    internal unsafe static _Compressed_pair_37.const_iterator* cqf(_Compressed_pair_37.const_iterator* p,
                                                                   _Tree_nod_1._Node* _Pnode,
                                                                   _Compressed_pair_37* _Plist)
    {
        cte((_Iterator_base*)p);
        *(int*)((nint)p + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorBase((_Iterator_base_aux*)p, (_Container_base_aux*)_Plist);
        return p;
    }

    /// <summary>
    /// Dereferences the iterator. The iterator must pass IteratorBaseIsValid and must not sit on
    /// the sentinel found at +24 of the object bru returns; either failure calls
    /// _invalid_parameter_noinfo. The result is the payload at offset 12 of the current node.
    /// </summary>
    internal unsafe static value_type_5* cwb(_Compressed_pair_37.const_iterator* p)
    {
        if (!IteratorBaseIsValid((_Iterator_base_aux*)p))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)p + 4) == *(int*)((nint)bru((_Iterator_base_aux*)p) + 24))
        {
            _invalid_parameter_noinfo();
        }
        value_type_5* s = cvr((_Tree_nod_1._Node*)*(int*)((nint)p + 4));
        return s;
    }

    /// <summary>
    /// Steps the iterator through czu and returns the same iterator.
    /// </summary>
    internal unsafe static _Compressed_pair_37.const_iterator* cwc(_Compressed_pair_37.const_iterator* p)
    {
        czu(p);
        _Compressed_pair_37.const_iterator* s = p;
        return s;
    }

    /// <summary>
    /// Steps the iterator through czt and returns it.
    /// </summary>
    internal unsafe static _Compressed_pair_37.const_iterator* cwd(_Compressed_pair_37.const_iterator* p)
    {
        czt(p);
        _Compressed_pair_37.const_iterator* s = p;
        return s;
    }

    /// <summary>
    /// Binding for _Compressed_pair_23 iterators, as in cqf, but the reset goes through cyo.
    /// </summary>
    internal unsafe static _Compressed_pair_23.const_iterator* cwe(_Compressed_pair_23.const_iterator* p,
                                                                   _Tree_nod._Node* _Pnode,
                                                                   _Compressed_pair_23* _Plist)
    {
        cyo((_Iterator_base_aux_1*)p);
        *(int*)((nint)p + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorBase((_Iterator_base_aux*)p, (_Container_base_aux*)_Plist);
        return p;
    }

    /// <summary>
    /// Checked dereference like cwb: the iterator must be valid and not at the +24 sentinel. The
    /// payload is then read through czc.
    /// </summary>
    internal unsafe static value_type_6* cwf(_Compressed_pair_23.const_iterator* p)
    {
        if (!IteratorBaseIsValid((_Iterator_base_aux*)p))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)p + 4) == *(int*)((nint)bru((_Iterator_base_aux*)p) + 24))
        {
            _invalid_parameter_noinfo();
        }
        value_type_6* s = czc((_Tree_nod._Node*)*(int*)((nint)p + 4));
        return s;
    }

    /// <summary>
    /// Advances through czv and returns p.
    /// </summary>
    internal unsafe static _Compressed_pair_23.const_iterator* cwg(_Compressed_pair_23.const_iterator* p)
    {
        czv(p);
        _Compressed_pair_23.const_iterator* s = p;
        return s;
    }

    /// <summary>
    /// Binds a _Compressed_pair_22 iterator, with the reset done by cyp and a null-container check
    /// before BindIteratorBase.
    /// </summary>
    internal unsafe static _Compressed_pair_22.const_iterator* cwh(_Compressed_pair_22.const_iterator* p,
                                                                   _Tree_nod_2._Node* _Pnode,
                                                                   _Compressed_pair_22* _Plist)
    {
        cyp((_Iterator_base_aux_2*)p);
        *(int*)((nint)p + 4) = (int)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }
        BindIteratorBase((_Iterator_base_aux*)p, (_Container_base_aux*)_Plist);
        return p;
    }

    /// <summary>
    /// Checked dereference returning cyv's payload pointer. Invalid iterators and the sentinel are
    /// rejected through _invalid_parameter_noinfo.
    /// </summary>
    internal unsafe static value_type_7* cwi(_Compressed_pair_22.const_iterator* p)
    {
        if (!IteratorBaseIsValid((_Iterator_base_aux*)p))
        {
            _invalid_parameter_noinfo();
        }
        if (*(int*)((nint)p + 4) == *(int*)((nint)bru((_Iterator_base_aux*)p) + 24))
        {
            _invalid_parameter_noinfo();
        }
        value_type_7* s = cyv((_Tree_nod_2._Node*)*(int*)((nint)p + 4));
        return s;
    }

    /// <summary>
    /// Advances through czw and returns p.
    /// </summary>
    internal unsafe static _Compressed_pair_22.const_iterator* cwj(_Compressed_pair_22.const_iterator* p)
    {
        czw(p);
        _Compressed_pair_22.const_iterator* s = p;
        return s;
    }

    /// <summary>
    /// Returns czx's value for the _Alty_7 allocator at +8.
    /// </summary>
    internal unsafe static uint cwk(_Vb_val_9* p)
    {
        uint s = czx((_Alty_7*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the group-info range and the allocator to dey.
    /// </summary>
    internal unsafe static void cwl(_Vb_val_9* p,
                                    _IGroupInfo* _First,
                                    _IGroupInfo* _Last)
    {
        dey(_First, _Last, (_Alty_7*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block; the count is unused.
    /// </summary>
    internal unsafe static void cwo(_Alty_7* p,
                                    _IGroupInfo* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets room for _Count entries from dfa.
    /// </summary>
    internal unsafe static _IGroupInfo* cwp(_Alty_7* p,
                                            uint _Count)
    {
        _IGroupInfo* s = dfa(_Count, 0);
        return s;
    }

    /// <summary>
    /// Returns czy's value for the allocator at +8.
    /// </summary>
    internal unsafe static uint cwq(_Vb_val_10* p)
    {
        uint s = czy((_Alty_8*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards [_First, _Last) to dfb with the allocator.
    /// </summary>
    internal unsafe static void cwr(_Vb_val_10* p,
                                    Storage_Disconnect_Params** _First,
                                    Storage_Disconnect_Params** _Last)
    {
        dfb(_First, _Last, (_Alty_8*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the pointer block and ignores the count.
    /// </summary>
    internal unsafe static void cwu(_Alty_8* p,
                                    Storage_Disconnect_Params** _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets room for _Count pointers from dfd.
    /// </summary>
    internal unsafe static Storage_Disconnect_Params** cwv(_Alty_8* p,
                                                           uint _Count)
    {
        Storage_Disconnect_Params** s = dfd(_Count, 0);
        return s;
    }

    /// <summary>
    /// Value from czz that cqz compares against the requested capacity.
    /// </summary>
    internal unsafe static uint cww(_Vb_val_11* p)
    {
        uint s = czz((_Alty_9*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Processes the used range through dfe before cra frees the block.
    /// </summary>
    internal unsafe static void cwx(_Vb_val_11* p,
                                    Storage_Volume_Snapshot** _First,
                                    Storage_Volume_Snapshot** _Last)
    {
        dfe(_First, _Last, (_Alty_9*)((nint)p + 8));
    }

    /// <summary>
    /// Frees the block for cra; the count cra computes is ignored here.
    /// </summary>
    internal unsafe static void cxa(_Alty_9* p,
                                    Storage_Volume_Snapshot** _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocation used by cqz, taken from dfg for _Count pointers.
    /// </summary>
    internal unsafe static Storage_Volume_Snapshot** cxb(_Alty_9* p,
                                                         uint _Count)
    {
        Storage_Volume_Snapshot** s = dfg(_Count, 0);
        return s;
    }

    /// <summary>
    /// Value from daa that cre compares with _Capacity.
    /// </summary>
    internal unsafe static uint cxc(_Vb_val_12* p)
    {
        uint s = daa((_Alty_10*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the Storage_Volume range to dfh.
    /// </summary>
    internal unsafe static void cxd(_Vb_val_12* p,
                                    Storage_Volume** _First,
                                    Storage_Volume** _Last)
    {
        dfh(_First, _Last, (_Alty_10*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block for crf, ignoring the count.
    /// </summary>
    internal unsafe static void cxg(_Alty_10* p,
                                    Storage_Volume** _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocation for cre, taken from dfj.
    /// </summary>
    internal unsafe static Storage_Volume** cxh(_Alty_10* p,
                                                uint _Count)
    {
        Storage_Volume** s = dfj(_Count, 0);
        return s;
    }

    /// <summary>
    /// Value from dab that crj checks against _Capacity.
    /// </summary>
    internal unsafe static uint cxi(_Vb_val_13* p)
    {
        uint s = dab((_Alty_11*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the relationship range to dfk.
    /// </summary>
    internal unsafe static void cxj(_Vb_val_13* p,
                                    SnapMirror_Relationship** _First,
                                    SnapMirror_Relationship** _Last)
    {
        dfk(_First, _Last, (_Alty_11*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block for crk; the count is unused.
    /// </summary>
    internal unsafe static void cxm(_Alty_11* p,
                                    SnapMirror_Relationship** _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocation for crj, taken from dfm.
    /// </summary>
    internal unsafe static SnapMirror_Relationship** cxn(_Alty_11* p,
                                                         uint _Count)
    {
        SnapMirror_Relationship** s = dfm(_Count, 0);
        return s;
    }

    /// <summary>
    /// Builds an iterator in s at the begin slot (+12), bound to p.
    /// </summary>
    internal unsafe static _iterator_3* cxo(_Compressed_pair_39* p,
                                            _iterator_3* s)
    {
        dan(s, (_AccessPoint*)*(int*)((nint)p + 12), (_Container_base_aux*)p);
        _iterator_3* t = s;
        return t;
    }

    /// <summary>
    /// Builds an iterator in s at the used-end slot (+16), so that it and cxo span the stored
    /// elements.
    /// </summary>
    internal unsafe static _iterator_3* cxp(_Compressed_pair_39* p,
                                            _iterator_3* s)
    {
        dan(s, (_AccessPoint*)*(int*)((nint)p + 16), (_Container_base_aux*)p);
        _iterator_3* t = s;
        return t;
    }

    /// <summary>
    /// Value from daf that crq compares with _Capacity.
    /// </summary>
    internal unsafe static uint cxq(_Compressed_pair_39* p)
    {
        uint s = daf((_Alty_13*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the _AccessPoint range to dfo before crr frees the block.
    /// </summary>
    internal unsafe static void cxs(_Compressed_pair_39* p,
                                    _AccessPoint* _First,
                                    _AccessPoint* _Last)
    {
        dfo(_First, _Last, (_Alty_13*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block for crr; the count is ignored.
    /// </summary>
    internal unsafe static void cxw(_Alty_13* p,
                                    _AccessPoint* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocation for crq, taken from dft for _Count 56-byte elements.
    /// </summary>
    internal unsafe static _AccessPoint* cxx(_Alty_13* p,
                                             uint _Count)
    {
        _AccessPoint* s = dft(_Count, 0);
        return s;
    }

    /// <summary>
    /// Value from dag that crv compares with _Capacity.
    /// </summary>
    internal unsafe static uint cxy(_Compressed_pair_40* p)
    {
        uint s = dag((_Alty_14*)((nint)p + 8));
        return s;
    }

    /// <summary>
    /// Forwards the _Metadata range to dfu.
    /// </summary>
    internal unsafe static void cxz(_Compressed_pair_40* p,
                                    _Metadata* _First,
                                    _Metadata* _Last)
    {
        dfu(_First, _Last, (_Alty_14*)((nint)p + 8));
    }

    /// <summary>
    /// Deletes the block for crw and ignores the count.
    /// </summary>
    internal unsafe static void cyc(_Alty_14* p,
                                    _Metadata* _Ptr,
                                    uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocation for crv, taken from dfw.
    /// </summary>
    internal unsafe static _Metadata* cyd(_Alty_14* p,
                                          uint _Count)
    {
        _Metadata* s = dfw(_Count, 0);
        return s;
    }

    /// <summary>
    /// Initializes the iterator at p through dai, viewed as _iterator_1, with element _Ptr and
    /// container _Pvector, and returns p.
    /// </summary>
    internal unsafe static _iterator* cye(_iterator* p,
                                          element* _Ptr,
                                          _Container_base_aux* _Pvector)
    {
        dai((_iterator_1*)p, _Ptr, _Pvector);
        return p;
    }
}
