internal partial class Module1 {
    /// <summary>
    /// Returns how many 32-byte elements the buffer can hold: the end-of-storage pointer at offset
    /// 20 minus the first-element pointer at offset 12, shifted right by 5. The subtraction happens
    /// before the shift. For example, first 0x1000 and end 0x1060 give 96 bytes, which is 3
    /// elements.
    /// </summary>
    internal static unsafe uint nai(std.ku* vector) {
        int count;
        // A null first-element pointer means no buffer was ever allocated, so the answer is 0
        // without reading offset 20.
        if (*(int*)((nint)vector + 12) == 0) {
            count = 0;
        } else {
            count = *(int*)((nint)vector + 20) - *(int*)((nint)vector + 12) >> 5;
        }
        return (uint)count;
    }
    /// <summary>
    /// Fills result with a checked position for the last pointer at offset 16: the container slot
    /// from offset 0 goes in result's first 4 bytes and the element pointer in the next 4. The slot
    /// is zeroed first, so an invalid call still leaves no stale container there.
    /// </summary>
    internal static unsafe std.vb* naj(std.ku* vector, std.vb* result) {
        var last = (DatasetsNative._tagDatasetAccessPoint*)(nint)(*(int*)((nint)vector + 16));
        *(int*)result = 0;
        // A position equal to the last pointer is accepted, because the range check is inclusive
        // at both ends. A null vector short-circuits before either offset is read.
        if (vector == null || (uint)(*(int*)((nint)vector + 12)) > (nuint)last || (nuint)last > (uint)(*(int*)((nint)vector + 16))) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(int*)((nint)result + 4) = (int)(nint)last;
        return result;
    }
    /// <summary>
    /// Empties the vector, then allocates room for _Capacity 32-byte elements, leaving it with zero
    /// size. Returns false only when _Capacity is 0, in which case all three pointers stay null.
    /// For example, _Capacity 3 sets end-of-storage to first plus 96.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool nal(std.ku* vector, uint _Capacity) {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        // All three pointers are cleared before anything else, so a request of 0 or one over the
        // limit leaves the vector empty rather than holding old values.
        bool bought;
        if (_Capacity == 0) {
            bought = false;
        } else {
            const uint maxSize = 134217727;
            uint limit;
            // maxSize is a positive constant, so limit always equals maxSize and the branch that
            // sets it to 1 is never taken.
            if (0 < maxSize) {
                limit = maxSize;
            } else {
                limit = 1;
            }
            // A request above the limit calls njd instead of allocating. The flag is still set to
            // true afterwards on both paths.
            if (limit < _Capacity) {
                njd();
            } else {
                *(int*)((nint)vector + 12) = (int)(nint)oad(_Capacity, 0);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)_Capacity * 32;
            }
            bought = true;
        }
        return bought;
    }
    /// <summary>
    /// Tears the vector down: each live element from first up to last is destroyed by passing the
    /// address 4 bytes into it to tsb, then the whole block is freed once. The three pointers are
    /// reset afterwards, so a second call finds first null and does nothing.
    /// </summary>
    internal static unsafe void nam(std.ku* vector) {
        if (*(int*)((nint)vector + 12) != 0) {
            var first = (nint)(*(int*)((nint)vector + 12));
            var last = (nint)(*(int*)((nint)vector + 16));
            // Stepping is 32 bytes per element, matching the stride used by nai and nal. Only
            // elements up to last, not end-of-storage, are destroyed, since slots past last were
            // never constructed.
            for (var current = first; current != last; current += 32) {
                tsb((std.de*)(current + 4));
            }
            // The block is freed only after every element's destructor has run, because freeing
            // first would leave tsb reading released memory.
            delete((void*)first);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }
    /// <summary>
    /// Returns the object unchanged, so constructing it does no work.
    /// </summary>
    internal static unsafe std.qc* naq(std.qc* self) {
        return self;
    }
    /// <summary>
    /// Copy assignment for this type reads nothing from other and returns self, so assigning leaves
    /// self unchanged. The same shape repeats for the other single-pointer types below.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qc* naq(std.qc* self, std.qc* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qg* nar(std.qg* self, std.qg* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qk* nas(std.qk* self, std.qk* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qo* nat(std.qo* self, std.qo* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qs* nau(std.qs* self, std.qs* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.qw* nav(std.qw* self, std.qw* other) {
        return self;
    }
    /// <summary>
    /// Capacity in 24-byte elements: (end-of-storage minus first) divided by 24, or 0 when no
    /// buffer exists. For example, a 72-byte span gives 3.
    /// </summary>
    internal static unsafe uint naw(std.fz* vector) {
        int count;
        if (*(int*)((nint)vector + 12) == 0) {
            count = 0;
        } else {
            count = (*(int*)((nint)vector + 20) - *(int*)((nint)vector + 12)) / 24;
        }
        return (uint)count;
    }
    /// <summary>
    /// Size in 24-byte elements, counted as last minus first. Unlike naw, it has no null check;
    /// with an empty vector both pointers are 0 and the result is still 0.
    /// </summary>
    internal static unsafe uint nax(std.fz* vector) {
        var size = (uint)((*(int*)((nint)vector + 16) - *(int*)((nint)vector + 12)) / 24);
        return size;
    }
    /// <summary>
    /// Same reserve routine as nal, but for 24-byte elements: it allocates through oaj and calls
    /// njk when _Capacity exceeds the limit. For example, _Capacity 4 places end-of-storage 96
    /// bytes past first.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool naz(std.fz* vector, uint _Capacity) {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool bought;
        if (_Capacity == 0) {
            bought = false;
        } else {
            // Positive, so limit always takes this value.
            const uint maxSize = 178956970;
            uint limit;
            if (0 < maxSize) {
                limit = maxSize;
            } else {
                limit = 1;
            }
            if (limit < _Capacity) {
                njk();
            } else {
                *(int*)((nint)vector + 12) = (int)(nint)oaj(_Capacity, 0);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)_Capacity * 24;
            }
            bought = true;
        }
        return bought;
    }
    /// <summary>
    /// Constructs nothing and returns self.
    /// </summary>
    internal static unsafe std.ra* nbd(std.ra* self) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ra* nbd(std.ra* self, std.ra* other) {
        return self;
    }
    /// <summary>
    /// Builds a checked iterator in place: it copies the container slot from _Pvector's offset 0
    /// and stores _Ptr at offset 4. _Ptr must lie between that vector's first (offset 12) and last
    /// (offset 16), both bounds included, or the CRT invalid-parameter handler is called.
    /// </summary>
    internal static unsafe std.la* nbe(std.la* iterator, DatasetsNative._tagSnapshotContents* _Ptr, std._Container_base_aux* _Pvector) {
        *(int*)iterator = 0;
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)_Ptr || (nuint)_Ptr > (uint)(*(int*)((nint)_Pvector + 16))) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = *(int*)_Pvector;
        *(int*)((nint)iterator + 4) = (int)(nint)_Ptr;
        return iterator;
    }
    /// <summary>
    /// Advances the iterator by handing the same memory, viewed as std.lb, to njq, and returns it
    /// for chaining.
    /// </summary>
    internal static unsafe std.la* mta(std.la* iterator) {
        njq((std.lb*)iterator);
        return iterator;
    }
    /// <summary>
    /// Iterator equality: both iterators must carry the same non-zero container slot, or the
    /// invalid-parameter handler runs. Only then are the stored element pointers compared. For
    /// example, two iterators of one vector both pointing at first compare true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool nbg(std.lb* self, std.lb* _Right) {
        bool hasContainer = *(int*)self != 0;
        bool sameContainer = *(int*)self == *(int*)_Right;
        if (!hasContainer || !sameContainer) {
            _invalid_parameter_noinfo();
        }
        bool equal = *(int*)((nint)self + 4) == *(int*)((nint)_Right + 4);
        return equal;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.re* nbh(std.re* self, std.re* other) {
        return self;
    }
    /// <summary>
    /// Begin iterator for a vector of 3484-byte _tagRestoreContext elements. The pointer taken is
    /// first, so the bounds check passes on any well-formed vector, including an empty one where
    /// first equals last.
    /// </summary>
    internal static unsafe std.vr* nbi(std.ga* vector, std.vr* result) {
        var first = (_tagRestoreContext*)(nint)(*(int*)((nint)vector + 12));
        *(int*)result = 0;
        if (vector == null || (uint)(*(int*)((nint)vector + 12)) > (nuint)first || (nuint)first > (uint)(*(int*)((nint)vector + 16))) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(int*)((nint)result + 4) = (int)(nint)first;
        return result;
    }
    /// <summary>
    /// End iterator for the same vector: it stores last, which the inclusive bounds check accepts
    /// as one past the final element.
    /// </summary>
    internal static unsafe std.vr* nbj(std.ga* vector, std.vr* result) {
        var last = (_tagRestoreContext*)(nint)(*(int*)((nint)vector + 16));
        *(int*)result = 0;
        if (vector == null || (uint)(*(int*)((nint)vector + 12)) > (nuint)last || (nuint)last > (uint)(*(int*)((nint)vector + 16))) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(int*)((nint)result + 4) = (int)(nint)last;
        return result;
    }
    /// <summary>
    /// Element count is the byte distance from first to last divided by 3484. For example, 6968
    /// bytes is 2 elements.
    /// </summary>
    internal static unsafe uint nbk(std.ga* vector) {
        var size = (uint)((*(int*)((nint)vector + 16) - *(int*)((nint)vector + 12)) / 3484);
        return size;
    }
    /// <summary>
    /// Reserve routine for 3484-byte elements: it clears the vector, allocates through oal, and
    /// sets end-of-storage to first plus _Capacity times 3484. It returns false only for a request
    /// of 0, and calls njt when _Capacity exceeds the limit.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool nbl(std.ga* vector, uint _Capacity) {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool bought;
        if (_Capacity == 0) {
            bought = false;
        } else {
            const uint maxSize = 1232769;
            uint limit;
            if (0 < maxSize) {
                limit = maxSize;
            } else {
                limit = 1;
            }
            if (limit < _Capacity) {
                njt();
            } else {
                *(int*)((nint)vector + 12) = (int)(nint)oal(_Capacity, 0);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)_Capacity * 3484;
            }
            bought = true;
        }
        return bought;
    }
    /// <summary>
    /// Runs ljx on each element in the half-open range [_First, _Last), stepping 3484 bytes at a
    /// time. It does not free memory, and the vector argument is not read. _Last must be reachable
    /// from _First in whole element steps, or the loop never meets it.
    /// </summary>
    internal static unsafe void nbm(std.ga* vector, _tagRestoreContext* _First, _tagRestoreContext* _Last) {
        for (var current = (nint)_First; current != (nint)_Last; current += 3484) {
            ljx((_tagRestoreContext*)current);
        }
    }
    /// <summary>
    /// Full teardown: it destroys every element with ljx, frees the block when one exists, and then
    /// nulls first, last and end-of-storage.
    /// </summary>
    internal static unsafe void nbn(std.ga* vector) {
        if (*(int*)((nint)vector + 12) != 0) {
            var first = (nint)(*(int*)((nint)vector + 12));
            var last = (nint)(*(int*)((nint)vector + 16));
            for (var current = first; current != last; current += 3484) {
                ljx((_tagRestoreContext*)current);
            }
            delete((void*)first);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ri* nbq(std.ri* self, std.ri* other) {
        return self;
    }
    /// <summary>
    /// Frees the block at _Ptr. The element count argument is ignored, so the caller must already
    /// have destroyed the elements.
    /// </summary>
    internal static unsafe void nbr(std.ri* allocator, _tagRestoreContext* _Ptr, uint __unnamed001) {
        delete((void*)_Ptr);
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.rm* nbs(std.rm* self, std.rm* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.rq* nbt(std.rq* self, std.rq* other) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.ru* nbu(std.ru* self, std.ru* other) {
        return self;
    }
    /// <summary>
    /// Produces a copy of the member at offset 20 of self in result through trf, returning result
    /// so the call can be chained.
    /// </summary>
    internal static unsafe std.lz* nbv(std.aty* self, std.lz* result) {
        trf(result, (std.lz*)((nint)self + 20));
        return result;
    }
    /// <summary>
    /// Returns result untouched. Nothing from self is written into it.
    /// </summary>
    internal static unsafe std.auc* nbw(std.aty* self, std.auc* result) {
        return result;
    }
    /// <summary>
    /// Node accessors for this tree: left child at offset 0, right child at offset 8, stored value
    /// at offset 12, and the one-byte nil flag at offset 45. Callers read the nil flag to stop at
    /// the sentinel head node.
    /// </summary>
    internal static unsafe sbyte* nce(std.ayb._Node* _Pnode) {
        var isNil = (sbyte*)((nint)_Pnode + 45);
        return isNil;
    }
    internal static unsafe std.de* ncf(std.ayb._Node* _Pnode) {
        var value = (std.de*)((nint)_Pnode + 12);
        return value;
    }
    internal static unsafe std.ayb._Node** ncg(std.ayb._Node* _Pnode) {
        var left = (std.ayb._Node**)_Pnode;
        return left;
    }
    internal static unsafe std.ayb._Node** nch(std.ayb._Node* _Pnode) {
        var right = (std.ayb._Node**)((nint)_Pnode + 8);
        return right;
    }
    /// <summary>
    /// Looks _Keyval up through nkt and wraps the node it yields in an iterator tagged with the
    /// tree's container slot. The node pointer is written before the null check on tree, and the
    /// container slot is read from tree afterwards.
    /// </summary>
    internal static unsafe std.atz.iterator* nck(std.atz* tree, std.atz.iterator* result, std.de* _Keyval) {
        std.ayb._Node* node = nkt(tree, _Keyval);
        *(int*)result = 0;
        *(int*)((nint)result + 4) = (int)(nint)node;
        if (tree == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)tree;
        return result;
    }
    /// <summary>
    /// The head node pointer lives at tree offset 24. The slot 4 bytes into that head node is
    /// returned as the root, so writing through the result re-roots the tree.
    /// </summary>
    internal static unsafe std.ayb._Node** ncm(std.atz* tree) {
        var root = (std.ayb._Node**)((nint)(*(int*)((nint)tree + 24)) + 4);
        return root;
    }
    /// <summary>
    /// The key sits at the very start of the stored pair, so the pair pointer itself is the key
    /// pointer.
    /// </summary>
    internal static unsafe std.de* nco(std.avs* _Val) {
        var key = (std.de*)_Val;
        return key;
    }
    /// <summary>
    /// Returns self unchanged.
    /// </summary>
    internal static unsafe std.ayn* ncq(std.ayn* self) {
        return self;
    }
    /// <summary>
    /// Same accessor set for a tree whose values are 8-byte integers: the value is at offset 16,
    /// after the two 8-byte child slots' layout, and the nil flag is at offset 33.
    /// </summary>
    internal static unsafe sbyte* ncr(std.ayc._Node* _Pnode) {
        var isNil = (sbyte*)((nint)_Pnode + 33);
        return isNil;
    }
    internal static unsafe ulong* ncs(std.ayc._Node* _Pnode) {
        var value = (ulong*)((nint)_Pnode + 16);
        return value;
    }
    internal static unsafe std.ayc._Node** nct(std.ayc._Node* _Pnode) {
        var left = (std.ayc._Node**)_Pnode;
        return left;
    }
    internal static unsafe std.ayc._Node** ncu(std.ayc._Node* _Pnode) {
        var right = (std.ayc._Node**)((nint)_Pnode + 8);
        return right;
    }
    /// <summary>
    /// Find for the tree with 8-byte keys: nli supplies the node, and the iterator receives the
    /// node at offset 4 and the tree's container slot at offset 0.
    /// </summary>
    internal static unsafe std.aua.iterator* ncx(std.aua* tree, std.aua.iterator* result, ulong* _Keyval) {
        std.ayc._Node* node = nli(tree, _Keyval);
        *(int*)result = 0;
        *(int*)((nint)result + 4) = (int)(nint)node;
        if (tree == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)tree;
        return result;
    }
    /// <summary>
    /// As with ncm, the root is the slot at offset 4 of the head node reached through tree offset
    /// 24.
    /// </summary>
    internal static unsafe std.ayc._Node** ncz(std.aua* tree) {
        var root = (std.ayc._Node**)((nint)(*(int*)((nint)tree + 24)) + 4);
        return root;
    }
    internal static unsafe ulong* ndb(std.awu* _Val) {
        var key = (ulong*)_Val;
        return key;
    }
    internal static unsafe std.ayv* ndd(std.ayv* self) {
        return self;
    }
    /// <summary>
    /// Accessors for a tree of 4-byte int values: the value is at offset 12 and the nil flag at
    /// offset 21. The children are at offsets 0 and 8 as in the other trees.
    /// </summary>
    internal static unsafe sbyte* nde(std.ayd._Node* _Pnode) {
        var isNil = (sbyte*)((nint)_Pnode + 21);
        return isNil;
    }
    internal static unsafe int* ndf(std.ayd._Node* _Pnode) {
        var value = (int*)((nint)_Pnode + 12);
        return value;
    }
    internal static unsafe std.ayd._Node** ndg(std.ayd._Node* _Pnode) {
        var left = (std.ayd._Node**)_Pnode;
        return left;
    }
    internal static unsafe std.ayd._Node** ndh(std.ayd._Node* _Pnode) {
        var right = (std.ayd._Node**)((nint)_Pnode + 8);
        return right;
    }
    /// <summary>
    /// Find for the int-keyed tree, built the same way around nlx.
    /// </summary>
    internal static unsafe std.aub.iterator* ndk(std.aub* tree, std.aub.iterator* result, int* _Keyval) {
        std.ayd._Node* node = nlx(tree, _Keyval);
        *(int*)result = 0;
        *(int*)((nint)result + 4) = (int)(nint)node;
        if (tree == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)tree;
        return result;
    }
    internal static unsafe std.ayd._Node** ndm(std.aub* tree) {
        var root = (std.ayd._Node**)((nint)(*(int*)((nint)tree + 24)) + 4);
        return root;
    }
    internal static unsafe int* ndo(std.aww* _Val) {
        var key = (int*)_Val;
        return key;
    }
    internal static unsafe std.azd* ndq(std.azd* self) {
        return self;
    }
    /// <summary>
    /// Constructs an iterator from a node and its tree. A null _Plist triggers the
    /// invalid-parameter handler; otherwise the tree's container slot is copied in after the node
    /// pointer.
    /// </summary>
    internal static unsafe std.atz.iterator* mus(std.atz.iterator* iterator, std.ayb._Node* _Pnode, std.atz* _Plist) {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = (int)(nint)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = *(int*)_Plist;
        return iterator;
    }
    /// <summary>
    /// Dereference goes through the const-iterator routine nmg on the same memory. The mutable and
    /// const iterators share one layout, so the cast is how the mutable form reuses it.
    /// </summary>
    internal static unsafe std.avs* nds(std.atz.iterator* iterator) {
        std.avs* value = nmg((std.atz.const_iterator*)iterator);
        return value;
    }
    /// <summary>
    /// Pre-increment delegates to nrp on the const-iterator view and returns the same iterator.
    /// </summary>
    internal static unsafe std.atz.iterator* ndt(std.atz.iterator* iterator) {
        nrp((std.atz.const_iterator*)iterator);
        return iterator;
    }
    /// <summary>
    /// Default construction leaves both the container slot and the node pointer null; such an
    /// iterator fails the container check in any comparison.
    /// </summary>
    internal static unsafe std.atz.const_iterator* ndu(std.atz.const_iterator* iterator) {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = 0;
        return iterator;
    }
    /// <summary>
    /// Returns the raw node pointer stored at offset 4, with no container check.
    /// </summary>
    internal static unsafe std.ayb._Node* ndv(std.atz.const_iterator* iterator) {
        var node = (std.ayb._Node*)(nint)(*(int*)((nint)iterator + 4));
        return node;
    }
    /// <summary>
    /// Counterpart of mus for the tree with 8-byte keys. It dereferences through nmi and advances
    /// through nrs.
    /// </summary>
    internal static unsafe std.aua.iterator* muw(std.aua.iterator* iterator, std.ayc._Node* _Pnode, std.aua* _Plist) {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = (int)(nint)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = *(int*)_Plist;
        return iterator;
    }
    internal static unsafe std.awu* ndx(std.aua.iterator* iterator) {
        std.awu* value = nmi((std.aua.const_iterator*)iterator);
        return value;
    }
    internal static unsafe std.aua.iterator* ndy(std.aua.iterator* iterator) {
        nrs((std.aua.const_iterator*)iterator);
        return iterator;
    }
    internal static unsafe std.aua.const_iterator* ndz(std.aua.const_iterator* iterator) {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = 0;
        return iterator;
    }
    internal static unsafe std.ayc._Node* nea(std.aua.const_iterator* iterator) {
        var node = (std.ayc._Node*)(nint)(*(int*)((nint)iterator + 4));
        return node;
    }
    /// <summary>
    /// Counterpart of mus for the int-keyed tree. It dereferences through nmk and advances through
    /// nrv.
    /// </summary>
    internal static unsafe std.aub.iterator* mva(std.aub.iterator* iterator, std.ayd._Node* _Pnode, std.aub* _Plist) {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = (int)(nint)_Pnode;
        if (_Plist == null) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = *(int*)_Plist;
        return iterator;
    }
    internal static unsafe std.aww* nec(std.aub.iterator* iterator) {
        std.aww* value = nmk((std.aub.const_iterator*)iterator);
        return value;
    }
    internal static unsafe std.aub.iterator* ned(std.aub.iterator* iterator) {
        nrv((std.aub.const_iterator*)iterator);
        return iterator;
    }
    internal static unsafe std.aub.const_iterator* nee(std.aub.const_iterator* iterator) {
        *(int*)iterator = 0;
        *(int*)((nint)iterator + 4) = 0;
        return iterator;
    }
    internal static unsafe std.ayd._Node* nef(std.aub.const_iterator* iterator) {
        var node = (std.ayd._Node*)(nint)(*(int*)((nint)iterator + 4));
        return node;
    }
    /// <summary>
    /// Checked iterator constructor for hyperv_vm_info_t elements, using the same inclusive [first,
    /// last] bounds test as nbe.
    /// </summary>
    internal static unsafe std.awa* neg(std.awa* iterator, hyperv_vm_info_t* _Ptr, std._Container_base_aux* _Pvector) {
        *(int*)iterator = 0;
        if (_Pvector == null || (uint)(*(int*)((nint)_Pvector + 12)) > (nuint)_Ptr || (nuint)_Ptr > (uint)(*(int*)((nint)_Pvector + 16))) {
            _invalid_parameter_noinfo();
        }
        *(int*)iterator = *(int*)_Pvector;
        *(int*)((nint)iterator + 4) = (int)(nint)_Ptr;
        return iterator;
    }
    /// <summary>
    /// Dereference, increment and equality for these iterators reuse the std.atb routines nmp and
    /// nmq on the same 8-byte layout.
    /// </summary>
    internal static unsafe hyperv_vm_info_t* neh(std.awa* iterator) {
        hyperv_vm_info_t* value = nmp((std.atb*)iterator);
        return value;
    }
    internal static unsafe std.awa* mve(std.awa* iterator) {
        nmq((std.atb*)iterator);
        return iterator;
    }
    /// <summary>
    /// Same rule as nbg: both iterators must share one non-zero container slot, and then their
    /// element pointers are compared.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool nek(std.atb* self, std.atb* _Right) {
        bool hasContainer = *(int*)self != 0;
        bool sameContainer = *(int*)self == *(int*)_Right;
        if (!hasContainer || !sameContainer) {
            _invalid_parameter_noinfo();
        }
        bool equal = *(int*)((nint)self + 4) == *(int*)((nint)_Right + 4);
        return equal;
    }
    /// <summary>
    /// Reserve routine for 88-byte hyperv_passthru_info_t elements. It allocates through oat and
    /// calls nmt above the limit. For example, _Capacity 2 sets end-of-storage to first plus 176.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool nel(std.are* vector, uint _Capacity) {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool bought;
        if (_Capacity == 0) {
            bought = false;
        } else {
            const uint maxSize = 48806446;
            uint limit;
            if (0 < maxSize) {
                limit = maxSize;
            } else {
                limit = 1;
            }
            if (limit < _Capacity) {
                nmt();
            } else {
                *(int*)((nint)vector + 12) = (int)(nint)oat(_Capacity, 0);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)_Capacity * 88;
            }
            bought = true;
        }
        return bought;
    }
    /// <summary>
    /// Destroys each 88-byte element with ojr, passing 0 as the second argument, then frees the
    /// block and nulls the three pointers.
    /// </summary>
    internal static unsafe void nem(std.are* vector) {
        if (*(int*)((nint)vector + 12) != 0) {
            var first = (nint)(*(int*)((nint)vector + 12));
            var last = (nint)(*(int*)((nint)vector + 16));
            for (var current = first; current != last; current += 88) {
                ojr((hyperv_passthru_info_t*)current, 0u);
            }
            delete((void*)first);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }
    internal static unsafe std.axo* nep(std.axo* self) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.axo* nep(std.axo* self, std.axo* other) {
        return self;
    }
    /// <summary>
    /// Reserve routine for 84-byte hyperv_csv_info_t elements. It allocates through oaw and calls
    /// nmz above the limit.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool neq(std.aqz* vector, uint _Capacity) {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool bought;
        if (_Capacity == 0) {
            bought = false;
        } else {
            const uint maxSize = 51130563;
            uint limit;
            if (0 < maxSize) {
                limit = maxSize;
            } else {
                limit = 1;
            }
            if (limit < _Capacity) {
                nmz();
            } else {
                *(int*)((nint)vector + 12) = (int)(nint)oaw(_Capacity, 0);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)_Capacity * 84;
            }
            bought = true;
        }
        return bought;
    }
    /// <summary>
    /// Destroys each 84-byte element with ojs and a 0 flag, then frees the block and resets the
    /// pointers.
    /// </summary>
    internal static unsafe void ner(std.aqz* vector) {
        if (*(int*)((nint)vector + 12) != 0) {
            var first = (nint)(*(int*)((nint)vector + 12));
            var last = (nint)(*(int*)((nint)vector + 16));
            for (var current = first; current != last; current += 84) {
                ojs((hyperv_csv_info_t*)current, 0u);
            }
            delete((void*)first);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }
    internal static unsafe std.axs* neu(std.axs* self) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.axs* neu(std.axs* self, std.axs* other) {
        return self;
    }
    /// <summary>
    /// Untyped cleanup callback: it casts the pointer back to _HYPERV_VM_INFO_DETAIL and hands it
    /// to nza. The pointer must really address that type.
    /// </summary>
    internal static unsafe void nev(void* v) {
        nza((_HYPERV_VM_INFO_DETAIL*)v);
    }
    /// <summary>
    /// Untyped cleanup callback that treats the pointer as _VD_INFO and passes it to CleanUp.
    /// </summary>
    internal static unsafe void nex(void* v) {
        CleanUp((_VD_INFO*)v);
    }
    /// <summary>
    /// These three dereference helpers each reinterpret their iterator as another iterator type
    /// with the same layout and delegate to that type's dereference.
    /// </summary>
    internal static unsafe hyperv_disk_info_t* ney(std.ayi* iterator) {
        hyperv_disk_info_t* value = nnf((std.aug*)iterator);
        return value;
    }
    internal static unsafe hyperv_drive_info_t* nfa(std.ayj* iterator) {
        hyperv_drive_info_t* value = nni((std.auf*)iterator);
        return value;
    }
    internal static unsafe hyperv_controller_info_t* nfc(std.ayk* iterator) {
        hyperv_controller_info_t* value = nnl((std.atx*)iterator);
        return value;
    }
    /// <summary>
    /// Lock guard constructor: it stores the lock pointer in the guard, then enters that Win32
    /// critical section, blocking until it is free. The guard must later be passed to nfg exactly
    /// once, since each enter needs a matching leave. Re-entry from the same thread succeeds
    /// because critical sections are recursive.
    /// </summary>
    internal static unsafe GaldaLor.wq* nff(GaldaLor.wq* guard, GaldaLor.CSLock* @lock) {
        *(GaldaLor.CSLock**)guard = @lock;
        GaldaLor.CSLock* heldLock = *(GaldaLor.CSLock**)guard;
        EnterCriticalSection(heldLock);
        return guard;
    }
    /// <summary>
    /// Releases the critical section whose pointer nff stored in the guard. It must run on the
    /// thread that entered it.
    /// </summary>
    internal static unsafe void nfg(GaldaLor.wq* guard) {
        GaldaLor.CSLock* heldLock = *(GaldaLor.CSLock**)guard;
        LeaveCriticalSection(heldLock);
    }
    /// <summary>
    /// Atomically increments the reference count at offset 24 and returns the new count. For
    /// example, a count of 1 becomes 2 and 2 is returned. Concurrent callers each see a distinct
    /// value.
    /// </summary>
    internal static unsafe uint nfi(ATL.azn* obj) {
        var referenceCount = InterlockedIncrement((int*)((nint)obj + 24));
        return (uint)referenceCount;
    }
    /// <summary>
    /// Copies the 4-byte field at offset 8 into offset 16 and reports 0.
    /// </summary>
    internal static unsafe int nfl(ATL.azo* obj) {
        *(int*)((nint)obj + 16) = *(int*)((nint)obj + 8);
        return 0;
    }
    internal static unsafe boost.detail.variant.destroyer* nfn(boost.detail.variant.destroyer* self) {
        return self;
    }
    /// <summary>
    /// Destroying this visitor object has no work to do.
    /// </summary>
    internal static unsafe void nfo(boost.detail.variant.destroyer* self) {
    }
    /// <summary>
    /// Each of these constructors zeroes the single 4-byte field at the start of the object and
    /// returns it.
    /// </summary>
    internal static unsafe std.azp* nfr(std.azp* self) {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe std.azq* nfs(std.azq* self) {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe std.azr* nft(std.azr* self) {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe std.azs* nfw(std.azs* self) {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe std.azt* nfx(std.azt* self) {
        *(int*)self = 0;
        return self;
    }
    internal static unsafe std.azu* nfy(std.azu* self) {
        *(int*)self = 0;
        return self;
    }
    /// <summary>
    /// Destroys the 28-byte std.de objects in [_First, _Last) with tsb without freeing them. The
    /// allocator argument is not used.
    /// </summary>
    internal static unsafe void nfz(std.df* allocator, std.de* _First, std.de* _Last) {
        for (var current = (nint)_First; current != (nint)_Last; current += 28) {
            tsb((std.de*)current);
        }
    }
    internal static unsafe void ngb(std.ml* allocator, std.de* _Ptr, uint __unnamed001) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Begin iterator over 164-byte hyperv_controller_info_t elements, checked against the vector's
    /// [first, last] range.
    /// </summary>
    internal static unsafe std.atx* mxt(std.aid* vector, std.atx* result) {
        var first = (hyperv_controller_info_t*)(nint)(*(int*)((nint)vector + 12));
        *(int*)result = 0;
        if (vector == null || (uint)(*(int*)((nint)vector + 12)) > (nuint)first || (nuint)first > (uint)(*(int*)((nint)vector + 16))) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(int*)((nint)result + 4) = (int)(nint)first;
        return result;
    }
    /// <summary>
    /// End iterator for the same vector, positioned at last.
    /// </summary>
    internal static unsafe std.atx* ngc(std.aid* vector, std.atx* result) {
        var last = (hyperv_controller_info_t*)(nint)(*(int*)((nint)vector + 16));
        *(int*)result = 0;
        if (vector == null || (uint)(*(int*)((nint)vector + 12)) > (nuint)last || (nuint)last > (uint)(*(int*)((nint)vector + 16))) {
            _invalid_parameter_noinfo();
        }
        *(int*)result = *(int*)vector;
        *(int*)((nint)result + 4) = (int)(nint)last;
        return result;
    }
    /// <summary>
    /// Reserve routine for 164-byte controller records: obd supplies the block and noo handles a
    /// request above the limit. For example, _Capacity 3 makes end-of-storage first plus 492.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool ngd(std.aid* vector, uint _Capacity) {
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
        bool bought;
        if (_Capacity == 0) {
            bought = false;
        } else {
            const uint maxSize = 26188824;
            uint limit;
            if (0 < maxSize) {
                limit = maxSize;
            } else {
                limit = 1;
            }
            if (limit < _Capacity) {
                noo();
            } else {
                *(int*)((nint)vector + 12) = (int)(nint)obd(_Capacity, 0);
                *(int*)((nint)vector + 16) = *(int*)((nint)vector + 12);
                *(int*)((nint)vector + 20) = *(int*)((nint)vector + 12) + (int)_Capacity * 164;
            }
            bought = true;
        }
        return bought;
    }
    /// <summary>
    /// Runs ojt on each 164-byte controller record, frees the block, and nulls the three pointers
    /// so the vector reads as empty.
    /// </summary>
    internal static unsafe void nge(std.aid* vector) {
        if (*(int*)((nint)vector + 12) != 0) {
            var first = (nint)(*(int*)((nint)vector + 12));
            var last = (nint)(*(int*)((nint)vector + 16));
            for (var current = first; current != last; current += 164) {
                ojt((hyperv_controller_info_t*)current);
            }
            delete((void*)first);
        }
        *(int*)((nint)vector + 12) = 0;
        *(int*)((nint)vector + 16) = 0;
        *(int*)((nint)vector + 20) = 0;
    }
    internal static unsafe std.aji* ngh(std.aji* self) {
        return self;
    }
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.aji* ngh(std.aji* self, std.aji* other) {
        return self;
    }
    /// <summary>
    /// Frees the int block at _Ptr. The count is ignored.
    /// </summary>
    internal static unsafe void ngi(std.xm* allocator, int* _Ptr, uint __unnamed001) {
        delete((void*)_Ptr);
    }
    /// <summary>
    /// Returns the fixed maximum element count for this allocator. maxSize is positive, so the
    /// fallback of 1 is never used.
    /// </summary>
    internal static unsafe uint ngj(std.jt* allocator) {
        const uint maxSize = 14708792;
        uint limit;
        if (0 < maxSize) {
            limit = maxSize;
        } else {
            limit = 1;
        }
        return limit;
    }
    /// <summary>
    /// Frees a hyperv_vm_info_t block. The count is ignored, and the elements must already be
    /// destroyed.
    /// </summary>
    internal static unsafe void ngn(std.ot* allocator, hyperv_vm_info_t* _Ptr, uint __unnamed001) {
        delete((void*)_Ptr);
    }
}
