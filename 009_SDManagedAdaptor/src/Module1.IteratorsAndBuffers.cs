/*
 * Thin unsafe helpers that work on container iterators, pointer ranges and unmanaged buffers for a
 * set of storage and snapshot element types. Each iterator helper casts the outer iterator pointer
 * to an inner layout, passes it to a routine such as nlx, nno or kbf, and returns the same pointer
 * so calls can be chained; this needs the outer and inner types to share one memory layout. The
 * range helpers over arrays of element pointers either forward to a routine or return a default
 * tag value, and the tag arguments they receive are not read. The buffer helpers copy or append
 * wide strings with fixed character counts through the secure CRT functions, or release unmanaged
 * structures by running CleanUp and then CoTaskMemFree.
 */
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Returns true when nlx reports that left and _Right do not match, by negating nlx's result.
    /// The U1 marshaling makes the return a single byte, 1 or 0, when the method crosses the native
    /// boundary, instead of the four-byte BOOL used for bool by default. The Avt layout compared
    /// here is the one AdvanceIterator(IteratorAye) moves through nnn.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAvt* left, std.RandomAccessIteratorAvt* _Right)
    {
        int differs;
        // nlx's answer is negated: a false from nlx gives differs = 1 and so true, while a true
        // from nlx gives 0 and so false.
        if (!nlx(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        // Only the two values set above reach this comparison, so the int-to-bool step cannot
        // yield anything but a clean true or false.
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Views the IteratorAyg as a RandomAccessIteratorAvu and hands it to nlz along with the
    /// element slot _Ptr and the container base _Pvector, then returns the same pointer. Because
    /// the cast reinterprets memory, both types must keep one layout. The Avu view is also what
    /// IteratorsDiffer compares through nma and what AdvanceIterator(IteratorAyg) moves through
    /// nno, so a layout change affects all three.
    /// </summary>
    internal unsafe static std.IteratorAyg* BindIterator(std.IteratorAyg* iterator, Storage_Connect_Params** _Ptr, std._Container_base_aux* _Pvector)
    {
        // No copy is made: nlz works on the caller's own iterator memory, so whatever it writes is
        // visible through the returned pointer.
        nlz((std.RandomAccessIteratorAvu*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Inequality test built on nma, with the same one-byte bool marshaling as the first IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAvu* left, std.RandomAccessIteratorAvu* _Right)
    {
        int differs;
        // As in the Avt overload, a false from nma becomes true here and a true becomes false.
        if (!nma(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Initializes the iterator in place through nmc, under the same layout requirement as the first BindIterator.
    /// </summary>
    internal unsafe static std.IteratorAyi* BindIterator(std.IteratorAyi* iterator, Storage_Disconnect_Params** _Ptr, std._Container_base_aux* _Pvector)
    {
        // The Ayi iterator is viewed as an Avv iterator, the same layout that IteratorsDiffer
        // below compares through nmd and that AdvanceIterator(IteratorAyi) moves through nnp.
        nmc((std.RandomAccessIteratorAvv*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Inequality test built on nmd, with the same one-byte bool marshaling as the first IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAvv* left, std.RandomAccessIteratorAvv* _Right)
    {
        int differs;
        // The negation means a true from nmd, for iterators at the same place, makes this method
        // return false.
        if (!nmd(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Initializes the iterator in place through nmf, under the same layout requirement as the first BindIterator.
    /// </summary>
    internal unsafe static std.IteratorAyk* BindIterator(std.IteratorAyk* iterator, Snapshot_GetFlexCloneStatus** _Ptr, std._Container_base_aux* _Pvector)
    {
        // Ayk is handled through the Avw layout, which AdvanceIterator(IteratorAyk) also uses
        // through nnq, so these helpers depend on one shared memory layout.
        nmf((std.RandomAccessIteratorAvw*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Inequality test built on nmg, with the same one-byte bool marshaling as the first IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAvw* left, std.RandomAccessIteratorAvw* _Right)
    {
        int differs;
        // A false from nmg turns into differs = 1 and thus a true return.
        if (!nmg(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Initializes the iterator in place through nmi, under the same layout requirement as the first BindIterator.
    /// </summary>
    internal unsafe static std.IteratorAym* BindIterator(std.IteratorAym* iterator, _SnapshotDeleteParam** _Ptr, std._Container_base_aux* _Pvector)
    {
        // The Aym iterator is passed as an Avx, the layout compared by nmj below and advanced by
        // nnr in AdvanceIterator(IteratorAym).
        nmi((std.RandomAccessIteratorAvx*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Inequality test built on nmj, with the same one-byte bool marshaling as the first IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAvx* left, std.RandomAccessIteratorAvx* _Right)
    {
        int differs;
        // nmj's result is inverted; for example, two iterators nmj treats as equal give a false
        // return.
        if (!nmj(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Initializes the iterator in place through nmk, under the same layout requirement as the first BindIterator.
    /// </summary>
    internal unsafe static std.IteratorAyo* BindIterator(std.IteratorAyo* iterator, _SnapshotDeleteResult** _Ptr, std._Container_base_aux* _Pvector)
    {
        // Ayo is handled as Avy, the layout compared through nml in the next overload; the element
        // slot _Ptr is passed along unchanged together with the container base.
        nmk((std.RandomAccessIteratorAvy*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Inequality test built on nml, with the same one-byte bool marshaling as the first IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAvy* left, std.RandomAccessIteratorAvy* _Right)
    {
        int differs;
        // A true from nml gives differs = 0, so the method returns false.
        if (!nml(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Initializes the iterator in place through nmn, under the same layout requirement as the first BindIterator.
    /// </summary>
    internal unsafe static std.IteratorAyp* BindIterator(std.IteratorAyp* iterator, _SnapshotRenameParam** _Ptr, std._Container_base_aux* _Pvector)
    {
        // Ayp is passed as Avz, the layout compared through nmo below and moved through nns in
        // AdvanceIterator(IteratorAyp).
        nmn((std.RandomAccessIteratorAvz*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Inequality test built on nmo, with the same one-byte bool marshaling as the first IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAvz* left, std.RandomAccessIteratorAvz* _Right)
    {
        int differs;
        // Inversion of nmo: equal iterators by nmo's test give false, any other pair gives true.
        if (!nmo(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Initializes the iterator in place through nmp, under the same layout requirement as the first BindIterator.
    /// </summary>
    internal unsafe static std.IteratorAyr* BindIterator(std.IteratorAyr* iterator, _SnapshotRenameResult** _Ptr, std._Container_base_aux* _Pvector)
    {
        // Ayr is passed as Awa, the layout compared through nmq in the next overload; nothing here
        // reads _Ptr or _Pvector before nmp receives them.
        nmp((std.RandomAccessIteratorAwa*)iterator, _Ptr, _Pvector);
        return iterator;
    }

    /// <summary>
    /// Inequality test built on nmq, with the same one-byte bool marshaling as the first IteratorsDiffer.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IteratorsDiffer(std.RandomAccessIteratorAwa* left, std.RandomAccessIteratorAwa* _Right)
    {
        int differs;
        // nmq's result is negated in the same way, so this overload returns true only when nmq
        // returns false.
        if (!nmq(left, _Right))
        {
            differs = 1;
        }
        else
        {
            differs = 0;
        }
        bool result = differs != 0;
        return result;
    }

    /// <summary>
    /// Returns one fixed literal as the element-count limit. The allocator is not read, so every
    /// call gives the same value whatever allocator is passed.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.PointerSwapR* allocator)
    {
        // Trace: 0 < 2305843009213693951 holds, so chosen takes the literal and maxSize returns it
        // unchanged.
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        // The comparison keeps the result at least 1: only a zero limit would select the fallback
        // of 1, and this literal is positive.
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Same element-count limit as the first MaxElementCount; the allocator argument is ignored here too.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.NodeRelocator* allocator)
    {
        // The allocator type only steers overload selection here; the result is the same constant
        // as for the other allocator types.
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Same element-count limit as the first MaxElementCount; the allocator argument is ignored.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.ListRelocator* allocator)
    {
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Same element-count limit as the first MaxElementCount; the allocator argument is ignored.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.TreeRelocator* allocator)
    {
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Same element-count limit as the first MaxElementCount; the allocator argument is ignored.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.MapRelocator* allocator)
    {
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Same element-count limit as the first MaxElementCount; the allocator argument is ignored.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.SetRelocator* allocator)
    {
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Same element-count limit as the first MaxElementCount; the allocator argument is ignored.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.DequeRelocator* allocator)
    {
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Same element-count limit as the first MaxElementCount; the allocator argument is ignored.
    /// </summary>
    internal unsafe static ulong MaxElementCount(std.StringRelocator* allocator)
    {
        ulong limit = 2305843009213693951UL;
        ulong chosen;
        if (0UL < limit)
        {
            chosen = limit;
        }
        else
        {
            chosen = 1UL;
        }
        ulong maxSize = chosen;
        return maxSize;
    }

    /// <summary>
    /// Moves the iterator by _Off positions through nnl, applied to the RandomAccessIteratorAvr
    /// view of the same memory, and returns the same pointer for chaining. _Off is signed, so a
    /// negative value moves backward; it is passed on unchanged, so any bounds test is up to nnl.
    /// </summary>
    internal unsafe static std.IteratorAya* AdvanceIterator(std.IteratorAya* iterator, long _Off)
    {
        // The iterator is changed in place rather than through a copy, so the caller's iterator
        // reflects the move when this returns.
        nnl((std.RandomAccessIteratorAvr*)iterator, _Off);
        std.IteratorAya* result = iterator;
        return result;
    }

    /// <summary>
    /// Ayc is advanced through its Avs view by nnm, with the same in-place update and pointer
    /// return as the overload above.
    /// </summary>
    internal unsafe static std.IteratorAyc* AdvanceIterator(std.IteratorAyc* iterator, long _Off)
    {
        nnm((std.RandomAccessIteratorAvs*)iterator, _Off);
        std.IteratorAyc* result = iterator;
        return result;
    }

    /// <summary>
    /// Aye is moved through the Avt layout, the same layout the first IteratorsDiffer compares
    /// through nlx.
    /// </summary>
    internal unsafe static std.IteratorAye* AdvanceIterator(std.IteratorAye* iterator, long _Off)
    {
        nnn((std.RandomAccessIteratorAvt*)iterator, _Off);
        std.IteratorAye* result = iterator;
        return result;
    }

    /// <summary>
    /// Ayg is moved through the Avu layout, the one BindIterator(IteratorAyg) hands to nlz and
    /// IteratorsDiffer(Avu) compares through nma.
    /// </summary>
    internal unsafe static std.IteratorAyg* AdvanceIterator(std.IteratorAyg* iterator, long _Off)
    {
        nno((std.RandomAccessIteratorAvu*)iterator, _Off);
        std.IteratorAyg* result = iterator;
        return result;
    }

    /// <summary>
    /// Ayi is moved as Avv by nnp; BindIterator(IteratorAyi) sets up the same memory through nmc.
    /// </summary>
    internal unsafe static std.IteratorAyi* AdvanceIterator(std.IteratorAyi* iterator, long _Off)
    {
        nnp((std.RandomAccessIteratorAvv*)iterator, _Off);
        std.IteratorAyi* result = iterator;
        return result;
    }

    /// <summary>
    /// Ayk is moved as Avw by nnq, matching the layout used by BindIterator(IteratorAyk) and
    /// IteratorsDiffer(Avw).
    /// </summary>
    internal unsafe static std.IteratorAyk* AdvanceIterator(std.IteratorAyk* iterator, long _Off)
    {
        nnq((std.RandomAccessIteratorAvw*)iterator, _Off);
        std.IteratorAyk* result = iterator;
        return result;
    }

    /// <summary>
    /// Aym is moved as Avx by nnr; for example, an offset of -1 is passed to nnr exactly as -1.
    /// </summary>
    internal unsafe static std.IteratorAym* AdvanceIterator(std.IteratorAym* iterator, long _Off)
    {
        nnr((std.RandomAccessIteratorAvx*)iterator, _Off);
        std.IteratorAym* result = iterator;
        return result;
    }

    /// <summary>
    /// Ayp is moved as Avz by nns, the layout also handled by BindIterator(IteratorAyp) and
    /// IteratorsDiffer(Avz).
    /// </summary>
    internal unsafe static std.IteratorAyp* AdvanceIterator(std.IteratorAyp* iterator, long _Off)
    {
        nns((std.RandomAccessIteratorAvz*)iterator, _Off);
        std.IteratorAyp* result = iterator;
        return result;
    }

    /// <summary>
    /// Reuses the base-iterator setup from InitializeIterator through a pointer cast and returns the same
    /// iterator, so both types must keep one layout.
    /// </summary>
    internal unsafe static std.IteratorAys* InitializeIterator(std.IteratorAys* iterator)
    {
        // Two casts deep: Ays is treated as Azc here, and the Azc overload in turn treats it as
        // _Iterator_base_aux for kbf.
        InitializeIterator((std.IteratorAzc*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAyt* InitializeIterator(std.IteratorAyt* iterator)
    {
        // Ayt goes through Azd, whose overload passes the same memory to kbf.
        InitializeIterator((std.IteratorAzd*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAyu* InitializeIterator(std.IteratorAyu* iterator)
    {
        // Aye-style chaining again: Ayu is treated as Aze before reaching kbf, so Ayu, Aze and
        // _Iterator_base_aux must all begin with the same fields.
        InitializeIterator((std.IteratorAze*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAyv* InitializeIterator(std.IteratorAyv* iterator)
    {
        // Ayv is routed through the Azf overload; the returned pointer is the caller's own Ayv.
        InitializeIterator((std.IteratorAzf*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAyw* InitializeIterator(std.IteratorAyw* iterator)
    {
        // Ayw is routed through the Azg overload; the Azg result is discarded because it is the
        // same address.
        InitializeIterator((std.IteratorAzg*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAyx* InitializeIterator(std.IteratorAyx* iterator)
    {
        // Ayx goes through Azh to reach kbf.
        InitializeIterator((std.IteratorAzh*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAyy* InitializeIterator(std.IteratorAyy* iterator)
    {
        // Ayy goes through Azi to reach kbf.
        InitializeIterator((std.IteratorAzi*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAyz* InitializeIterator(std.IteratorAyz* iterator)
    {
        // Ayz goes through Azj to reach kbf.
        InitializeIterator((std.IteratorAzj*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAza* InitializeIterator(std.IteratorAza* iterator)
    {
        // Aza goes through Azk to reach kbf.
        InitializeIterator((std.IteratorAzk*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzb* InitializeIterator(std.IteratorAzb* iterator)
    {
        // Azb goes through Azl to reach kbf.
        InitializeIterator((std.IteratorAzl*)iterator);
        return iterator;
    }

    /// <summary>
    /// Sets up the shared iterator base via kbf and returns the same pointer. Every InitializeIterator
    /// overload follows this pattern.
    /// </summary>
    internal unsafe static std.IteratorAzc* InitializeIterator(std.IteratorAzc* iterator)
    {
        // kbf receives the iterator's memory as the shared _Iterator_base_aux, so the base part
        // must sit at offset zero of every Az* iterator type.
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzd* InitializeIterator(std.IteratorAzd* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAze* InitializeIterator(std.IteratorAze* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzf* InitializeIterator(std.IteratorAzf* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzg* InitializeIterator(std.IteratorAzg* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzh* InitializeIterator(std.IteratorAzh* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzi* InitializeIterator(std.IteratorAzi* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzj* InitializeIterator(std.IteratorAzj* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzk* InitializeIterator(std.IteratorAzk* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    internal unsafe static std.IteratorAzl* InitializeIterator(std.IteratorAzl* iterator)
    {
        kbf((std._Iterator_base_aux*)iterator);
        return iterator;
    }

    /// <summary>
    /// Releases a _VD_MSCS_NODE_INITIATORS_ARRAY in two steps: CleanUp receives the structure while
    /// its memory is still valid, then CoTaskMemFree returns the block itself. The block must come
    /// from the COM task allocator. The caller's pointer still holds the old address afterward.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_VD_MSCS_NODE_INITIATORS_ARRAY* buffer)
    {
        // Both calls sit under the null test, so passing null makes the method do nothing.
        if (buffer != null)
        {
            CleanUp(buffer);
            // Freeing comes last because after this call the structure's memory is gone and
            // CleanUp could no longer read it.
            CoTaskMemFree((void*)buffer);
        }
    }

    internal unsafe static void FreeNativeBuffer(_VD_INITIATOR_ARRAY* buffer)
    {
        if (buffer != null)
        {
            // CleanUp is chosen by the static type _VD_INITIATOR_ARRAY, so the overload matching
            // this structure runs before the block is freed.
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// Copies the null-terminated wide string _Source into the fixed buffer through wcscpy_s and
    /// returns its error code, 0 on success. The destination struct is reinterpreted as an array of
    /// 16-bit characters.
    /// </summary>
    internal unsafe static int CopyToBuffer(CppImplementationDetails.CharBuffer255* _Dest, ushort* _Source)
    {
        // The count 255 is in characters and must equal the destination's capacity. A source of
        // 254 characters plus its terminator fits; one of 255 does not, and then wcscpy_s reports
        // a nonzero error instead of writing past the end.
        int result = wcscpy_s((ushort*)_Dest, 255UL, _Source);
        return result;
    }

    /// <summary>
    /// Appends _Source to the text already in the path buffer through wcscat_s and returns its
    /// error code, 0 on success. The destination must already hold a terminated string within its
    /// 260 characters.
    /// </summary>
    internal unsafe static int AppendToPathBuffer(CppImplementationDetails.PathBuffer260* _Dest, ushort* _Source)
    {
        // The limit covers existing and new text together: with 200 characters present, up to 59
        // more can be added, since 200 + 59 + 1 terminator = 260, while 60 makes wcscat_s fail
        // with a nonzero result.
        int result = wcscat_s((ushort*)_Dest, 260UL, _Source);
        return result;
    }

    /// <summary>
    /// Same copy as the CopyToBuffer above, but with a 256-character limit.
    /// </summary>
    internal unsafe static int CopyToBuffer(CppImplementationDetails.CharBuffer256* _Dest, ushort* _Source)
    {
        // With a count of 256, a source of up to 255 characters plus its terminator fits.
        int result = wcscpy_s((ushort*)_Dest, 256UL, _Source);
        return result;
    }

    /// <summary>
    /// Null-tolerant release with CleanUp first, then CoTaskMemFree, as in FreeNativeBuffer above.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_VD_FCP_PORT_PROP_BUFFER* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// As in the other overloads, the static type _ISCSI_MSFT_DRIVER_PROP picks the matching
    /// CleanUp before CoTaskMemFree returns the memory.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_ISCSI_MSFT_DRIVER_PROP* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// Same order for _ISCSI_EVTETO_DRIVER_PROP: CleanUp while the memory is live, then the block
    /// is freed.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_ISCSI_EVTETO_DRIVER_PROP* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// A null _VD_ISCSI_INITIATOR is ignored; otherwise it is cleaned up and then freed with
    /// CoTaskMemFree.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_VD_ISCSI_INITIATOR* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// The array structure is passed whole to CleanUp first, and only then does CoTaskMemFree
    /// release its block.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_SD_MSFT_ISCSI_ADAPTER_ARRAY* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    internal unsafe static void FreeNativeBuffer(_SD_EVTETO_ISCSI_ADAPTER_ARRAY* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// The portal array is released in the same two steps; calling this twice on the same pointer
    /// would free it twice, since the pointer is not cleared.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_ISCSI_PORTAL_ARRAY* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// CleanUp runs on the buffer before CoTaskMemFree releases it.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_PREFERRED_IP_ADDRESS_BUFFER* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// Null-tolerant release with CleanUp first, then CoTaskMemFree, as in FreeNativeBuffer above.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_FILEINFO_ARRAY* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    internal unsafe static void FreeNativeBuffer(_VOLUMEINFO_ARRAY* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// _AUTH_PARAMS follows the same null test, CleanUp, then CoTaskMemFree order.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_AUTH_PARAMS* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// A single session structure is released in the same two steps as the array types.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_SD_ISCSI_SESSION* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    internal unsafe static void FreeNativeBuffer(_SD_ISCSI_CONNECTION_ARRAY* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// The settings structure is cleaned up and then its block is returned to the COM task
    /// allocator.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_SPACE_RES_MON_SETTINGS* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// Null input is ignored; otherwise CleanUp runs before CoTaskMemFree.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_SNAPSHOT_DRIVE_INPUT* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// Null-tolerant release with CleanUp first, then CoTaskMemFree, as in FreeNativeBuffer above.
    /// </summary>
    internal unsafe static void FreeNativeBuffer(_tagHolePunchInfoArray* buffer)
    {
        if (buffer != null)
        {
            CleanUp(buffer);
            CoTaskMemFree((void*)buffer);
        }
    }

    /// <summary>
    /// Returns target unchanged; the allocator is not read and nothing is written.
    /// </summary>
    internal unsafe static std.IteratorNx* npl(std.IteratorNx* target, std.PointerSwapR* allocator)
    {
        return target;
    }

    /// <summary>
    /// Same as npl but chosen for NodeRelocator: target comes back as passed.
    /// </summary>
    internal unsafe static std.IteratorNx* npr(std.IteratorNx* target, std.NodeRelocator* allocator)
    {
        return target;
    }

    /// <summary>
    /// Returns target as passed; the ListRelocator argument only selects this overload.
    /// </summary>
    internal unsafe static std.IteratorNx* npx(std.IteratorNx* target, std.ListRelocator* allocator)
    {
        return target;
    }

    /// <summary>
    /// Returns target as passed; the TreeRelocator argument is not read.
    /// </summary>
    internal unsafe static std.IteratorNx* nqd(std.IteratorNx* target, std.TreeRelocator* allocator)
    {
        return target;
    }

    /// <summary>
    /// Returns target as passed; the MapRelocator argument is not read.
    /// </summary>
    internal unsafe static std.IteratorNx* nqj(std.IteratorNx* target, std.MapRelocator* allocator)
    {
        return target;
    }

    /// <summary>
    /// Returns target as passed; the SetRelocator argument is not read.
    /// </summary>
    internal unsafe static std.IteratorNx* nqp(std.IteratorNx* target, std.SetRelocator* allocator)
    {
        return target;
    }

    /// <summary>
    /// Returns target as passed; the DequeRelocator argument is not read.
    /// </summary>
    internal unsafe static std.IteratorNx* nqv(std.IteratorNx* target, std.DequeRelocator* allocator)
    {
        return target;
    }

    /// <summary>
    /// Returns target as passed; the StringRelocator argument is not read.
    /// </summary>
    internal unsafe static std.IteratorNx* nrc(std.IteratorNx* target, std.StringRelocator* allocator)
    {
        return target;
    }

    /// <summary>
    /// Calls the tagged overload of UncheckedIterator, which simply reads the raw element pointer out of the
    /// iterator.
    /// </summary>
    internal unsafe static Storage_Volume** UncheckedIterator(Storage_Volume*** _It)
    {
        Storage_Volume** first;
        // The tag is a default value used only to pick the two-argument overload, which does not
        // read it.
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    /// <summary>
    /// Returns the category pointer it was given; first and last are not read, so the result
    /// depends only on the caller's tag.
    /// </summary>
    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, Storage_Volume*** first, Storage_Volume*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    /// <summary>
    /// Returns a default _Scalar_ptr_iterator_tag whatever the range; the value carries no data,
    /// and its type matches the pointerCategory parameter of UninitializedFill and DestroyRange.
    /// </summary>
    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(Storage_Volume*** first, Storage_Volume*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    /// <summary>
    /// Forwards _First, _Count and _Val to nuh. The allocator and both tag arguments are not passed
    /// on, so they only decide which overload is chosen.
    /// </summary>
    internal unsafe static void UninitializedFill(Storage_Volume** _First, ulong _Count, Storage_Volume** _Val, std.PointerSwapR* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        nuh(_First, _Count, _Val);
    }

    /// <summary>
    /// As for Storage_Volume: the tagged overload reads the raw pointer held in _It.
    /// </summary>
    internal unsafe static SnapMirror_Relationship** UncheckedIterator(SnapMirror_Relationship*** _It)
    {
        SnapMirror_Relationship** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, SnapMirror_Relationship*** first, SnapMirror_Relationship*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    /// <summary>
    /// The default tag returned here is what the SnapMirror_Relationship overloads of
    /// UninitializedFill and DestroyRange take.
    /// </summary>
    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(SnapMirror_Relationship*** first, SnapMirror_Relationship*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    /// <summary>
    /// Hands the start, count and value to nui; the NodeRelocator and tags stop here.
    /// </summary>
    internal unsafe static void UninitializedFill(SnapMirror_Relationship** _First, ulong _Count, SnapMirror_Relationship** _Val, std.NodeRelocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        nui(_First, _Count, _Val);
    }

    internal unsafe static Storage_Volume_Snapshot** UncheckedIterator(Storage_Volume_Snapshot*** _It)
    {
        Storage_Volume_Snapshot** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, Storage_Volume_Snapshot*** first, Storage_Volume_Snapshot*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(Storage_Volume_Snapshot*** first, Storage_Volume_Snapshot*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    /// <summary>
    /// Hands the start, count and value to nuj; the ListRelocator and tags are not forwarded.
    /// </summary>
    internal unsafe static void UninitializedFill(Storage_Volume_Snapshot** _First, ulong _Count, Storage_Volume_Snapshot** _Val, std.ListRelocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        nuj(_First, _Count, _Val);
    }

    internal unsafe static Storage_Connect_Params** UncheckedIterator(Storage_Connect_Params*** _It)
    {
        Storage_Connect_Params** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, Storage_Connect_Params*** first, Storage_Connect_Params*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(Storage_Connect_Params*** first, Storage_Connect_Params*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    internal unsafe static void UninitializedFill(Storage_Connect_Params** _First, ulong _Count, Storage_Connect_Params** _Val, std.TreeRelocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        // Passes the fill request to nuk; only the three data arguments are forwarded.
        nuk(_First, _Count, _Val);
    }

    internal unsafe static Storage_Disconnect_Params** UncheckedIterator(Storage_Disconnect_Params*** _It)
    {
        Storage_Disconnect_Params** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, Storage_Disconnect_Params*** first, Storage_Disconnect_Params*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(Storage_Disconnect_Params*** first, Storage_Disconnect_Params*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    internal unsafe static void UninitializedFill(Storage_Disconnect_Params** _First, ulong _Count, Storage_Disconnect_Params** _Val, std.MapRelocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        // Passes the fill request to nul; only the three data arguments are forwarded.
        nul(_First, _Count, _Val);
    }

    internal unsafe static Snapshot_GetFlexCloneStatus** UncheckedIterator(Snapshot_GetFlexCloneStatus*** _It)
    {
        Snapshot_GetFlexCloneStatus** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, Snapshot_GetFlexCloneStatus*** first, Snapshot_GetFlexCloneStatus*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(Snapshot_GetFlexCloneStatus*** first, Snapshot_GetFlexCloneStatus*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    internal unsafe static void UninitializedFill(Snapshot_GetFlexCloneStatus** _First, ulong _Count, Snapshot_GetFlexCloneStatus** _Val, std.SetRelocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        // Passes the fill request to num; only the three data arguments are forwarded.
        num(_First, _Count, _Val);
    }

    internal unsafe static _SnapshotDeleteParam** UncheckedIterator(_SnapshotDeleteParam*** _It)
    {
        _SnapshotDeleteParam** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, _SnapshotDeleteParam*** first, _SnapshotDeleteParam*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(_SnapshotDeleteParam*** first, _SnapshotDeleteParam*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    internal unsafe static void UninitializedFill(_SnapshotDeleteParam** _First, ulong _Count, _SnapshotDeleteParam** _Val, std.DequeRelocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        // Passes the fill request to nun; only the three data arguments are forwarded.
        nun(_First, _Count, _Val);
    }

    internal unsafe static _SnapshotDeleteResult** UncheckedIterator(_SnapshotDeleteResult*** _It)
    {
        _SnapshotDeleteResult** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, _SnapshotDeleteResult*** first, _SnapshotDeleteResult*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(_SnapshotDeleteResult*** first, _SnapshotDeleteResult*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    internal unsafe static _SnapshotRenameParam** UncheckedIterator(_SnapshotRenameParam*** _It)
    {
        _SnapshotRenameParam** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, _SnapshotRenameParam*** first, _SnapshotRenameParam*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(_SnapshotRenameParam*** first, _SnapshotRenameParam*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    internal unsafe static void UninitializedFill(_SnapshotRenameParam** _First, ulong _Count, _SnapshotRenameParam** _Val, std.StringRelocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        // Passes the fill request to nuo; only the three data arguments are forwarded.
        nuo(_First, _Count, _Val);
    }

    internal unsafe static _SnapshotRenameResult** UncheckedIterator(_SnapshotRenameResult*** _It)
    {
        _SnapshotRenameResult** first;
        std._Unchanged_checked_iterator_base_type_tag tag = default(std._Unchanged_checked_iterator_base_type_tag);
        first = UncheckedIterator(_It, tag);
        return first;
    }

    internal unsafe static std.random_access_iterator_tag* IteratorCategory(std.random_access_iterator_tag* category, _SnapshotRenameResult*** first, _SnapshotRenameResult*** last)
    {
        std.random_access_iterator_tag* result = category;
        return result;
    }

    internal unsafe static std._Scalar_ptr_iterator_tag PointerCategory(_SnapshotRenameResult*** first, _SnapshotRenameResult*** last)
    {
        std._Scalar_ptr_iterator_tag category, source = default(std._Scalar_ptr_iterator_tag);
        category = source;
        return category;
    }

    /// <summary>
    /// The body is empty, so the pointer range [_First, _Last) and the allocator are left as they
    /// are; the objects the elements point to are not freed by this call.
    /// </summary>
    internal unsafe static void DestroyRange(Storage_Volume** _First, Storage_Volume** _Last, std.PointerSwapR* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Returns a default move tag that selects the copy path in UninitializedCopy and the related helpers.
    /// </summary>
    internal unsafe static std._Undefined_move_tag MoveCategory(Storage_Volume*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    internal unsafe static void DestroyRange(SnapMirror_Relationship** _First, SnapMirror_Relationship** _Last, std.NodeRelocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Returns a default tag; the iterator is not read, so the result is the same for every input.
    /// </summary>
    internal unsafe static std._Undefined_move_tag MoveCategory(SnapMirror_Relationship*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    internal unsafe static void DestroyRange(Storage_Volume_Snapshot** _First, Storage_Volume_Snapshot** _Last, std.ListRelocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal unsafe static std._Undefined_move_tag MoveCategory(Storage_Volume_Snapshot*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    internal unsafe static void DestroyRange(Storage_Connect_Params** _First, Storage_Connect_Params** _Last, std.TreeRelocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal unsafe static std._Undefined_move_tag MoveCategory(Storage_Connect_Params*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    /// <summary>
    /// Empty body: nothing in [_First, _Last) is touched for Storage_Disconnect_Params either.
    /// </summary>
    internal unsafe static void DestroyRange(Storage_Disconnect_Params** _First, Storage_Disconnect_Params** _Last, std.MapRelocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal unsafe static std._Undefined_move_tag MoveCategory(Storage_Disconnect_Params*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    internal unsafe static void DestroyRange(Snapshot_GetFlexCloneStatus** _First, Snapshot_GetFlexCloneStatus** _Last, std.SetRelocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal unsafe static std._Undefined_move_tag MoveCategory(Snapshot_GetFlexCloneStatus*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    internal unsafe static void DestroyRange(_SnapshotDeleteParam** _First, _SnapshotDeleteParam** _Last, std.DequeRelocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal unsafe static std._Undefined_move_tag MoveCategory(_SnapshotDeleteParam*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    /// <summary>
    /// This overload is selected by AllocatorAzp rather than a relocator type; like the others it
    /// does nothing with the range.
    /// </summary>
    internal unsafe static void DestroyRange(_SnapshotDeleteResult** _First, _SnapshotDeleteResult** _Last, std.AllocatorAzp* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal unsafe static void DestroyRange(_SnapshotRenameParam** _First, _SnapshotRenameParam** _Last, std.StringRelocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    internal unsafe static std._Undefined_move_tag MoveCategory(_SnapshotRenameParam*** iterator)
    {
        std._Undefined_move_tag category, source = default(std._Undefined_move_tag);
        category = source;
        return category;
    }

    /// <summary>
    /// Selected by AllocatorAzs for _SnapshotRenameResult; the body is empty.
    /// </summary>
    internal unsafe static void DestroyRange(_SnapshotRenameResult** _First, _SnapshotRenameResult** _Last, std.AllocatorAzs* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Dereferences _It once to get the raw element pointer it holds; _It must point to readable
    /// memory and the tag is not read. For _It pointing at a slot holding p, the result is p.
    /// </summary>
    internal unsafe static Storage_Volume** UncheckedIterator(Storage_Volume*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        Storage_Volume** first = *_It;
        return first;
    }

    /// <summary>
    /// One dereference of _It, as in the Storage_Volume overload above.
    /// </summary>
    internal unsafe static SnapMirror_Relationship** UncheckedIterator(SnapMirror_Relationship*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        SnapMirror_Relationship** first = *_It;
        return first;
    }

    internal unsafe static Storage_Volume_Snapshot** UncheckedIterator(Storage_Volume_Snapshot*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        Storage_Volume_Snapshot** first = *_It;
        return first;
    }

    internal unsafe static Storage_Connect_Params** UncheckedIterator(Storage_Connect_Params*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        Storage_Connect_Params** first = *_It;
        return first;
    }

    internal unsafe static Storage_Disconnect_Params** UncheckedIterator(Storage_Disconnect_Params*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        Storage_Disconnect_Params** first = *_It;
        return first;
    }

    internal unsafe static Snapshot_GetFlexCloneStatus** UncheckedIterator(Snapshot_GetFlexCloneStatus*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        Snapshot_GetFlexCloneStatus** first = *_It;
        return first;
    }

    internal unsafe static _SnapshotDeleteParam** UncheckedIterator(_SnapshotDeleteParam*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        _SnapshotDeleteParam** first = *_It;
        return first;
    }

    /// <summary>
    /// Returns the pointer stored at _It; there is no null test, so a null _It cannot be passed.
    /// </summary>
    internal unsafe static _SnapshotDeleteResult** UncheckedIterator(_SnapshotDeleteResult*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        _SnapshotDeleteResult** first = *_It;
        return first;
    }

    internal unsafe static _SnapshotRenameParam** UncheckedIterator(_SnapshotRenameParam*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        _SnapshotRenameParam** first = *_It;
        return first;
    }

    internal unsafe static _SnapshotRenameResult** UncheckedIterator(_SnapshotRenameResult*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        _SnapshotRenameResult** first = *_It;
        return first;
    }

    /// <summary>
    /// Forwards the source range [_First, _Last), the destination start and the allocator to nvv
    /// and returns what nvv returns. The move and range tags are not passed on.
    /// </summary>
    internal unsafe static Storage_Volume** UninitializedCopy(Storage_Volume** _First, Storage_Volume** _Last, Storage_Volume** _Dest, std.PointerSwapR* _Al, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        Storage_Volume** end = nvv(_First, _Last, _Dest, _Al);
        return end;
    }

    /// <summary>
    /// Same forwarding, to nvw, for SnapMirror_Relationship pointers with a NodeRelocator.
    /// </summary>
    internal unsafe static SnapMirror_Relationship** UninitializedCopy(SnapMirror_Relationship** _First, SnapMirror_Relationship** _Last, SnapMirror_Relationship** _Dest, std.NodeRelocator* _Al, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        SnapMirror_Relationship** end = nvw(_First, _Last, _Dest, _Al);
        return end;
    }

    /// <summary>
    /// Same forwarding, to nvx, for Storage_Volume_Snapshot pointers with a ListRelocator.
    /// </summary>
    internal unsafe static Storage_Volume_Snapshot** UninitializedCopy(Storage_Volume_Snapshot** _First, Storage_Volume_Snapshot** _Last, Storage_Volume_Snapshot** _Dest, std.ListRelocator* _Al, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeCategory)
    {
        Storage_Volume_Snapshot** end = nvx(_First, _Last, _Dest, _Al);
        return end;
    }
}
