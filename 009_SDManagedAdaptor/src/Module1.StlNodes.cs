/*
 * Thin static wrappers that route node, iterator and element-array operations for several native
 * container types to other Module1 helpers, mostly by reinterpreting the self pointer as a related
 * type and forwarding the call. Allocation helpers pass a count to an allocating routine and hand
 * back its pointer, while the node and element free helpers reach a Destroy or Release routine
 * with flags 0, which runs the per-object teardown call but skips the delete branch. The array and
 * list-node free helpers instead call delete directly on the block. Iterator comparison helpers
 * invert a paired helper's answer to give a one-byte bool, and increment, insert and release
 * helpers return the pointer they were given so calls can be chained. Many initializers,
 * copy-assignments and parameterless methods only return self or do nothing at all.
 */
using System.Runtime.InteropServices;

internal partial class Module1 {
    #region method definitions

    /// <summary>
    /// Passes the count straight to kzk with null as the second argument and returns its node
    /// pointer unchanged; self is never read, so the result depends only on _Count.
    /// </summary>
    internal static unsafe std.ms._Node* AllocateListNode(std.od* self, ulong _Count) {
      var node = kzk(_Count, null);
      return node;
    }

    /// <summary>
    /// Delegates to AllocateMsNodeLink, which stores the node pointer read from _Val into the slot
    /// obtained at _Ptr; self is not used.
    /// </summary>
    internal static unsafe void ConstructListNode(std.oe* self, std.ms._Node** _Ptr, std.ms._Node** _Val) {
      AllocateMsNodeLink(_Ptr, _Val);
    }

    /// <summary>
    /// Same shape as AllocateListNode but for std.mt nodes, using kzn; self is ignored.
    /// </summary>
    internal static unsafe std.mt._Node* AllocateMapNode(std.of* self, ulong _Count) {
      var node = kzn(_Count, null);
      return node;
    }

    /// <summary>
    /// Delegates to AllocateMtNodeLink; the null check on the returned slot happens there.
    /// </summary>
    internal static unsafe void ConstructMapNode(std.og* self, std.mt._Node** _Ptr, std.mt._Node** _Val) {
      AllocateMtNodeLink(_Ptr, _Val);
    }

    /// <summary>
    /// Same shape as AllocateListNode for std.mu nodes, using kzq; self is not read.
    /// </summary>
    internal static unsafe std.mu._Node* AllocateSetNode(std.oh* self, ulong _Count) {
      var node = kzq(_Count, null);
      return node;
    }

    /// <summary>
    /// Delegates to AllocateMuNodeLink, which writes *_Val into the slot at _Ptr when that slot is
    /// non-null.
    /// </summary>
    internal static unsafe void ConstructSetNode(std.oi* self, std.mu._Node** _Ptr, std.mu._Node** _Val) {
      AllocateMuNodeLink(_Ptr, _Val);
    }

    /// <summary>
    /// The U1 marshal attribute makes the bool cross the native boundary as a single byte. The
    /// result is true exactly when knw returns false for the two iterators, so it is the logical
    /// negation of that helper; neither pointer is checked for null here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorDifferent(std.cn.const_iterator* self, std.cn.const_iterator* _Right) {
      // Starts at false so that a true answer from knw leaves the pair reported as not different.
      var different = false;
      if (!knw(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Same negation pattern as IsIteratorDifferent, using knz for the std.co iterator pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsConstIteratorDifferent(std.co.const_iterator* self, std.co.const_iterator* _Right) {
      var different = false;
      if (!knz(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Requests _Count license_info_t elements from kzt with null as the second argument; self is
    /// not read.
    /// </summary>
    internal static unsafe license_info_t* AllocateLicenseInfo(std.nu* self, ulong _Count) {
      var info = kzt(_Count, null);
      return info;
    }

    /// <summary>
    /// Negation of kof: returns true only when kof returns false for self and _Right.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsVolumeIteratorDifferent(std.cq.const_iterator* self, std.cq.const_iterator* _Right) {
      var different = false;
      if (!kof(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Casts self to the const_iterator view of the same memory so kvm can fill it from the node
    /// and list pointers, then returns self so the call can be used as an expression.
    /// </summary>
    internal static unsafe std.cp.iterator* InitializeListIterator(std.cp.iterator* self, std.ms._Node* _Pnode, std.cp* _Plist) {
      kvm((std.cp.const_iterator*)self, _Pnode, _Plist);
      return self;
    }

    /// <summary>
    /// Negation of kuj for the std.cp const_iterator pair; one-byte marshalled result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsListIteratorDifferent(std.cp.const_iterator* self, std.cp.const_iterator* _Right) {
      var different = false;
      if (!kuj(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Same pattern as InitializeListIterator, with kvo writing through the const_iterator view of
    /// self.
    /// </summary>
    internal static unsafe std.cr.iterator* InitializeSetIterator(std.cr.iterator* self, std.mu._Node* _Pnode, std.cr* _Plist) {
      kvo((std.cr.const_iterator*)self, _Pnode, _Plist);
      return self;
    }

    /// <summary>
    /// Negation of kuo for the std.cr const_iterator pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSetIteratorDifferent(std.cr.const_iterator* self, std.cr.const_iterator* _Right) {
      var different = false;
      if (!kuo(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Two-step release chain: self is reinterpreted as std.oy and passed to ReleaseIteratorOy,
    /// which hands the same address to kbf as an _Iterator_base_aux; the original pointer comes
    /// back unchanged.
    /// </summary>
    internal static unsafe std.ow* ReleaseIteratorOw(std.ow* self) {
      ReleaseIteratorOy((std.oy*)self);
      return self;
    }

    /// <summary>
    /// Mirror of ReleaseIteratorOw for the std.ox to std.oz chain, also ending in kbf.
    /// </summary>
    internal static unsafe std.ox* ReleaseIteratorOx(std.ox* self) {
      ReleaseIteratorOz((std.oz*)self);
      return self;
    }

    /// <summary>
    /// Final link of the Ow chain; the cast means kbf sees the start of self as an
    /// _Iterator_base_aux.
    /// </summary>
    internal static unsafe std.oy* ReleaseIteratorOy(std.oy* self) {
      kbf((std._Iterator_base_aux*)self);
      return self;
    }

    /// <summary>
    /// Final link of the Ox chain, identical to ReleaseIteratorOy apart from the pointer type.
    /// </summary>
    internal static unsafe std.oz* ReleaseIteratorOz(std.oz* self) {
      kbf((std._Iterator_base_aux*)self);
      return self;
    }

    /// <summary>
    /// self is unused; the node goes to FreeMqNode, which calls DestroyMqNode with flags 0, so law
    /// runs on it but the delete branch there is not taken.
    /// </summary>
    internal static unsafe void FreeListNodeStorage(std.nz* self, std.mq._Node* _Ptr) {
      FreeMqNode(_Ptr);
    }

    /// <summary>
    /// Same as FreeListNodeStorage for std.mr nodes: lax runs through FreeMrNode and DestroyMrNode
    /// with flags 0.
    /// </summary>
    internal static unsafe void FreeSetNodeStorage(std.ob* self, std.mr._Node* _Ptr) {
      FreeMrNode(_Ptr);
    }

    /// <summary>
    /// Advances the iterator in place through kwj and returns the same pointer, so the caller sees
    /// the updated iterator as the result.
    /// </summary>
    internal static unsafe std.cn.const_iterator* IncrementIterator(std.cn.const_iterator* self) {
      kwj(self);
      return self;
    }

    /// <summary>
    /// Same in-place advance as IncrementIterator, using kwk for std.co iterators.
    /// </summary>
    internal static unsafe std.co.const_iterator* IncrementConstIterator(std.co.const_iterator* self) {
      kwk(self);
      return self;
    }

    /// <summary>
    /// The constant is positive, so the comparison below selects it and the fallback of 1 is never
    /// returned; the result does not depend on self.
    /// </summary>
    internal static unsafe ulong GetMaxLicenseCount(std.nu* self) {
      var maxCount = 96076792050570581UL;
      var result = 1UL;
      // This branch would only keep the value 1 if maxCount were zero.
      if (0UL < maxCount) {
        result = maxCount;
      }
      return result;
    }

    /// <summary>
    /// In-place advance through kwl, returning self.
    /// </summary>
    internal static unsafe std.cq.const_iterator* IncrementVolumeIterator(std.cq.const_iterator* self) {
      kwl(self);
      return self;
    }

    /// <summary>
    /// In-place advance through kwm, returning self.
    /// </summary>
    internal static unsafe std.cp.const_iterator* IncrementListIterator(std.cp.const_iterator* self) {
      kwm(self);
      return self;
    }

    /// <summary>
    /// In-place advance through kwn, returning self.
    /// </summary>
    internal static unsafe std.cr.const_iterator* IncrementSetIterator(std.cr.const_iterator* self) {
      kwn(self);
      return self;
    }

    /// <summary>
    /// Release chain std.pa to std.pc, ending in kbf on the address viewed as _Iterator_base_aux;
    /// self is returned.
    /// </summary>
    internal static unsafe std.pa* ReleaseIteratorPa(std.pa* self) {
      ReleaseIteratorPc((std.pc*)self);
      return self;
    }

    /// <summary>
    /// Release chain std.pb to std.pd, ending in kbf; self is returned.
    /// </summary>
    internal static unsafe std.pb* ReleaseIteratorPb(std.pb* self) {
      ReleaseIteratorPd((std.pd*)self);
      return self;
    }

    /// <summary>
    /// Final link of the Pa chain; kbf receives self as an _Iterator_base_aux.
    /// </summary>
    internal static unsafe std.pc* ReleaseIteratorPc(std.pc* self) {
      kbf((std._Iterator_base_aux*)self);
      return self;
    }

    /// <summary>
    /// Final link of the Pb chain; kbf receives self as an _Iterator_base_aux.
    /// </summary>
    internal static unsafe std.pd* ReleaseIteratorPd(std.pd* self) {
      kbf((std._Iterator_base_aux*)self);
      return self;
    }

    /// <summary>
    /// Casts self to std.po and passes it to kwy; unlike the Pa and Pb chains nothing is returned.
    /// </summary>
    internal static unsafe void ReleaseIteratorPj(std.pj* self) {
      kwy((std.po*)self);
    }

    /// <summary>
    /// Casts self to std.pq and passes it to kxg; returns nothing.
    /// </summary>
    internal static unsafe void ReleaseIteratorPn(std.pn* self) {
      kxg((std.pq*)self);
    }

    /// <summary>
    /// Copy-assignment that reads nothing from other and writes nothing to self, returning self so
    /// a chained assignment still yields the left operand.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.pg* CopyAssignVolumeAllocator(std.pg* self, std.pg* other) {
      return self;
    }

    /// <summary>
    /// Same do-nothing copy-assignment shape as CopyAssignVolumeAllocator for std.pk.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.pk* CopyAssignSnapmirrorAllocator(std.pk* self, std.pk* other) {
      return self;
    }

    /// <summary>
    /// Releases the whole block with one delete on _Ptr; neither self nor count is read.
    /// </summary>
    internal static unsafe void FreeVolumeInfoArray(std.pg* self, volume_info* _Ptr, ulong count) {
      delete((void*)_Ptr);
    }

    /// <summary>
    /// Requests _Count volume_info elements from lag with null as the second argument; self is not
    /// read.
    /// </summary>
    internal static unsafe volume_info* AllocateVolumeInfoArray(std.pg* self, ulong _Count) {
      var info = lag(_Count, null);
      return info;
    }

    /// <summary>
    /// Releases the block with one delete on _Ptr; self and count are not read.
    /// </summary>
    internal static unsafe void FreeSnapmirrorInfoArray(std.pk* self, SNAPMIRROR_INFORMATION* _Ptr, ulong count) {
      delete((void*)_Ptr);
    }

    /// <summary>
    /// Requests _Count SNAPMIRROR_INFORMATION elements from laj with null as the second argument.
    /// </summary>
    internal static unsafe SNAPMIRROR_INFORMATION* AllocateSnapmirrorInfoArray(std.pk* self, ulong _Count) {
      var info = laj(_Count, null);
      return info;
    }

    /// <summary>
    /// Release chain std.pr to std.pt, ending in kbf; self is returned.
    /// </summary>
    internal static unsafe std.pr* ReleaseIteratorPr(std.pr* self) {
      ReleaseIteratorPt((std.pt*)self);
      return self;
    }

    /// <summary>
    /// Release chain std.ps to std.pu, ending in kbf; self is returned.
    /// </summary>
    internal static unsafe std.ps* ReleaseIteratorPs(std.ps* self) {
      ReleaseIteratorPu((std.pu*)self);
      return self;
    }

    /// <summary>
    /// Final link of the Pr chain; kbf receives self as an _Iterator_base_aux.
    /// </summary>
    internal static unsafe std.pt* ReleaseIteratorPt(std.pt* self) {
      kbf((std._Iterator_base_aux*)self);
      return self;
    }

    /// <summary>
    /// Final link of the Ps chain; kbf receives self as an _Iterator_base_aux.
    /// </summary>
    internal static unsafe std.pu* ReleaseIteratorPu(std.pu* self) {
      kbf((std._Iterator_base_aux*)self);
      return self;
    }

    /// <summary>
    /// As in GetMaxLicenseCount, the positive constant wins the comparison, so this returns the
    /// constant and never 1, whatever self is.
    /// </summary>
    internal static unsafe ulong GetVolumeMaxSize(std.pg* self) {
      var maxCount = 72057594037927935UL;
      var result = 1UL;
      if (0UL < maxCount) {
        result = maxCount;
      }
      return result;
    }

    /// <summary>
    /// Same selection as GetVolumeMaxSize with a different positive constant; the fallback of 1 is
    /// unreachable.
    /// </summary>
    internal static unsafe ulong GetSnapmirrorMaxSize(std.pk* self) {
      var maxCount = 74382032555280450UL;
      var result = 1UL;
      if (0UL < maxCount) {
        result = maxCount;
      }
      return result;
    }

    internal static unsafe phoenix.qg* InitializePhoenixQg(phoenix.qg* self, phoenix.qh* @base) {
      return self;
    }

    internal static unsafe phoenix.qj* InitializePhoenixQj(phoenix.qj* self, phoenix.qk* @base) {
      return self;
    }

    internal static unsafe phoenix.qm* InitializePhoenixQm(phoenix.qm* self, phoenix.qn* @base) {
      return self;
    }

    /// <summary>
    /// Exchanges two bytes through _Tmp, so 'a' at _Left and 'b' at _Right become 'b' and 'a'. When
    /// both pointers address the same byte the exchange is skipped.
    /// </summary>
    internal static unsafe void SwapBytes(sbyte* _Left, sbyte* _Right) {
      if (_Left != _Right) {
        var _Tmp = *_Left;
        *_Left = *_Right;
        *_Right = _Tmp;
      }
    }

    /// <summary>
    /// Reinterprets the parser through CastToAnycharParser and passes it to
    /// InitializeSpiritNsParser, which forwards to InitializeSpiritRi; that last step only returns
    /// self, so no parser value is stored.
    /// </summary>
    internal static unsafe boost.spirit.ns* InitializeSpiritNs(boost.spirit.ns* self, boost.spirit.qp* parser) {
      InitializeSpiritNsParser(self, CastToAnycharParser(parser));
      return self;
    }

    /// <summary>
    /// Calls DestroyMpNode with flags 0, so las runs on the node but its storage is not deleted.
    /// </summary>
    internal static unsafe void FreeMpNode(std.mp._Node* _Ptr) {
      DestroyMpNode(_Ptr, 0);
    }

    /// <summary>
    /// Returns self; other is not read.
    /// </summary>
    internal static unsafe std.ny* InitializeNy(std.ny* self, std.kl* other) {
      return self;
    }

    /// <summary>
    /// Takes a node-pointer slot and does nothing with it.
    /// </summary>
    internal static unsafe void NoOperationMpRef(std.mp._Node** _Ptr) {
    }

    internal static unsafe std.oa* InitializeOa(std.oa* self, std.kt* other) {
      return self;
    }

    internal static unsafe void NoOperationMqRef(std.mq._Node** _Ptr) {
    }

    internal static unsafe std.oc* InitializeOc(std.oc* self, std.lb* other) {
      return self;
    }

    internal static unsafe void NoOperationMrRef(std.mr._Node** _Ptr) {
    }

    internal static unsafe std.oe* InitializeOe(std.oe* self, std.lj* other) {
      return self;
    }

    /// <summary>
    /// Calls DestroyMsNode with flags 0: lat runs, delete does not.
    /// </summary>
    internal static unsafe void FreeMsNode(std.ms._Node* _Ptr) {
      DestroyMsNode(_Ptr, 0);
    }

    /// <summary>
    /// Takes a node-pointer slot and does nothing with it.
    /// </summary>
    internal static unsafe void NoOperationMsRef(std.ms._Node** _Ptr) {
    }

    internal static unsafe std.og* InitializeOg(std.og* self, std.ls* other) {
      return self;
    }

    /// <summary>
    /// Calls DestroyMtNode with flags 0: lau runs, delete does not.
    /// </summary>
    internal static unsafe void FreeMtNode(std.mt._Node* _Ptr) {
      DestroyMtNode(_Ptr, 0);
    }

    internal static unsafe void NoOperationMtRef(std.mt._Node** _Ptr) {
    }

    internal static unsafe std.oi* InitializeOi(std.oi* self, std.ma* other) {
      return self;
    }

    /// <summary>
    /// Calls DestroyMuNode with flags 0: lav runs, delete does not.
    /// </summary>
    internal static unsafe void FreeMuNode(std.mu._Node* _Ptr) {
      DestroyMuNode(_Ptr, 0);
    }

    internal static unsafe void NoOperationMuRef(std.mu._Node** _Ptr) {
    }

    internal static unsafe std.ni* InitializeNi(std.ni* self, std.kl* other) {
      return self;
    }

    internal static unsafe void AllocateMpNodeLink(std.mp._Node** _Ptr, std.mp._Node** _Val) {
      std.mp._Node** slot;
      {
        var place = _Ptr;
        slot = (std.mp._Node**)@new(8UL, (void*)place);
      }
      if (slot != null) {
        *slot = *_Val;
      }
    }

    internal static unsafe std.nz* InitializeNz(std.nz* self, std.kt* other) {
      return self;
    }

    /// <summary>
    /// Same as AllocateMpNodeLink, for std.mq node pointers.
    /// </summary>
    internal static unsafe void AllocateMqNodeLink(std.mq._Node** _Ptr, std.mq._Node** _Val) {
      std.mq._Node** slot;
      {
        var place = _Ptr;
        slot = (std.mq._Node**)@new(8UL, (void*)place);
      }
      if (slot != null) {
        *slot = *_Val;
      }
    }

    internal static unsafe std.ob* InitializeOb(std.ob* self, std.lb* other) {
      return self;
    }

    /// <summary>
    /// Same as AllocateMpNodeLink, for std.mr node pointers.
    /// </summary>
    internal static unsafe void AllocateMrNodeLink(std.mr._Node** _Ptr, std.mr._Node** _Val) {
      std.mr._Node** slot;
      {
        var place = _Ptr;
        slot = (std.mr._Node**)@new(8UL, (void*)place);
      }
      if (slot != null) {
        *slot = *_Val;
      }
    }

    internal static unsafe std.od* InitializeOd(std.od* self, std.lj* other) {
      return self;
    }

    /// <summary>
    /// Same as AllocateMpNodeLink, for std.ms node pointers; ConstructListNode reaches this.
    /// </summary>
    internal static unsafe void AllocateMsNodeLink(std.ms._Node** _Ptr, std.ms._Node** _Val) {
      std.ms._Node** slot;
      {
        var place = _Ptr;
        slot = (std.ms._Node**)@new(8UL, (void*)place);
      }
      if (slot != null) {
        *slot = *_Val;
      }
    }

    internal static unsafe std.of* InitializeOf(std.of* self, std.ls* other) {
      return self;
    }

    /// <summary>
    /// Same as AllocateMpNodeLink, for std.mt node pointers; ConstructMapNode reaches this.
    /// </summary>
    internal static unsafe void AllocateMtNodeLink(std.mt._Node** _Ptr, std.mt._Node** _Val) {
      std.mt._Node** slot;
      {
        var place = _Ptr;
        slot = (std.mt._Node**)@new(8UL, (void*)place);
      }
      if (slot != null) {
        *slot = *_Val;
      }
    }

    internal static unsafe std.oh* InitializeOh(std.oh* self, std.ma* other) {
      return self;
    }

    /// <summary>
    /// Same as AllocateMpNodeLink, for std.mu node pointers; ConstructSetNode reaches this.
    /// </summary>
    internal static unsafe void AllocateMuNodeLink(std.mu._Node** _Ptr, std.mu._Node** _Val) {
      std.mu._Node** slot;
      {
        var place = _Ptr;
        slot = (std.mu._Node**)@new(8UL, (void*)place);
      }
      if (slot != null) {
        *slot = *_Val;
      }
    }

    /// <summary>
    /// Returns self unchanged; other is not read. The InitializeNxFrom overloads below share this
    /// shape and differ only in the source type.
    /// </summary>
    internal static unsafe std.IteratorNx* InitializeNx(std.IteratorNx* self, std.nu* other) {
      return self;
    }

    /// <summary>
    /// Calls DestroyMqNode with flags 0: law runs, delete does not.
    /// </summary>
    internal static unsafe void FreeMqNode(std.mq._Node* _Ptr) {
      DestroyMqNode(_Ptr, 0);
    }

    /// <summary>
    /// Calls DestroyMrNode with flags 0: lax runs, delete does not.
    /// </summary>
    internal static unsafe void FreeMrNode(std.mr._Node* _Ptr) {
      DestroyMrNode(_Ptr, 0);
    }

    internal static unsafe std.IteratorNx* InitializeNxFromKl(std.IteratorNx* self, std.kl* other) {
      return self;
    }

    internal static unsafe std.IteratorNx* InitializeNxFromKt(std.IteratorNx* self, std.kt* other) {
      return self;
    }

    internal static unsafe std.IteratorNx* InitializeNxFromLb(std.IteratorNx* self, std.lb* other) {
      return self;
    }

    internal static unsafe std.IteratorNx* InitializeNxFromLj(std.IteratorNx* self, std.lj* other) {
      return self;
    }

    internal static unsafe std.IteratorNx* InitializeNxFromLs(std.IteratorNx* self, std.ls* other) {
      return self;
    }

    internal static unsafe std.IteratorNx* InitializeNxFromMa(std.IteratorNx* self, std.ma* other) {
      return self;
    }

    internal static unsafe std.IteratorNx* InitializeNxFromPg(std.IteratorNx* self, std.pg* other) {
      return self;
    }

    internal static unsafe std.IteratorNx* InitializeNxFromPk(std.IteratorNx* self, std.pk* other) {
      return self;
    }

    /// <summary>
    /// Runs las on the node first, then deletes its storage only when bit 0 of flags is set: flags
    /// 0 leaves the memory in place, while 1 or any odd value such as 3 frees it. The address is
    /// returned either way, so after a deleting call the result must not be dereferenced.
    /// </summary>
    internal static unsafe void* DestroyMpNode(std.mp._Node* node, uint flags) {
      las(node);
      if ((flags & 1) != 0) {
        delete((void*)node);
      }
      return (void*)node;
    }

    /// <summary>
    /// Same flag rule as DestroyMpNode, with lat as the teardown call.
    /// </summary>
    internal static unsafe void* DestroyMsNode(std.ms._Node* node, uint flags) {
      lat(node);
      if ((flags & 1) != 0) {
        delete((void*)node);
      }
      return (void*)node;
    }

    /// <summary>
    /// Same flag rule as DestroyMpNode, with lau as the teardown call.
    /// </summary>
    internal static unsafe void* DestroyMtNode(std.mt._Node* node, uint flags) {
      lau(node);
      if ((flags & 1) != 0) {
        delete((void*)node);
      }
      return (void*)node;
    }

    /// <summary>
    /// Same flag rule as DestroyMpNode, with lav as the teardown call.
    /// </summary>
    internal static unsafe void* DestroyMuNode(std.mu._Node* node, uint flags) {
      lav(node);
      if ((flags & 1) != 0) {
        delete((void*)node);
      }
      return (void*)node;
    }

    /// <summary>
    /// Same flag rule as DestroyMpNode, with law as the teardown call.
    /// </summary>
    internal static unsafe void* DestroyMqNode(std.mq._Node* node, uint flags) {
      law(node);
      if ((flags & 1) != 0) {
        delete((void*)node);
      }
      return (void*)node;
    }

    /// <summary>
    /// Same flag rule as DestroyMpNode, with lax as the teardown call.
    /// </summary>
    internal static unsafe void* DestroyMrNode(std.mr._Node* node, uint flags) {
      lax(node);
      if ((flags & 1) != 0) {
        delete((void*)node);
      }
      return (void*)node;
    }

    /// <summary>
    /// Plain pointer reinterpretation; no conversion or check is done.
    /// </summary>
    internal static unsafe boost.spirit.anychar_parser* CastToAnycharParser(boost.spirit.qp* parser) {
      return (boost.spirit.anychar_parser*)parser;
    }

    /// <summary>
    /// Reinterprets self as std.spirit ri and forwards to InitializeSpiritRi, returning the
    /// original self.
    /// </summary>
    internal static unsafe boost.spirit.ns* InitializeSpiritNsParser(boost.spirit.ns* self, boost.spirit.anychar_parser* parser) {
      InitializeSpiritRi((boost.spirit.ri*)self, parser);
      return self;
    }

    /// <summary>
    /// Returns self; subj_ is not read or stored.
    /// </summary>
    internal static unsafe boost.spirit.ri* InitializeSpiritRi(boost.spirit.ri* self, boost.spirit.anychar_parser* subj_) {
      return self;
    }

    /// <summary>
    /// Neither pointer is read; the result is a default-constructed tag.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetNonscalarLicenseIteratorTag(license_info_t** first, license_info_t** last) {
      return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetNonscalarVolumeIteratorTag(volume_info** first, volume_info** last) {
      return new std._Nonscalar_ptr_iterator_tag();
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetNonscalarSnapmirrorIteratorTag(SNAPMIRROR_INFORMATION** first, SNAPMIRROR_INFORMATION** last) {
      return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Calls DestroyVolumeInfo, which reaches ReleaseVolumeInfo with flags 0, so lch runs on the
    /// element but its memory is not deleted.
    /// </summary>
    internal static unsafe void FreeVolumeNode(std.pg* self, volume_info* _Ptr) {
      DestroyVolumeInfo(_Ptr);
    }

    /// <summary>
    /// Calls DestroyLicenseInfo, which reaches ReleaseLicenseInfo with flags 0: lci runs, delete
    /// does not.
    /// </summary>
    internal static unsafe void FreeLicenseNode(std.nu* self, license_info_t* _Ptr) {
      DestroyLicenseInfo(_Ptr);
    }

    /// <summary>
    /// Calls DestroySnapmirrorInfo, which reaches ReleaseSnapmirrorInfo with flags 0: lcj runs,
    /// delete does not.
    /// </summary>
    internal static unsafe void FreeSnapmirrorNode(std.pk* self, SNAPMIRROR_INFORMATION* _Ptr) {
      DestroySnapmirrorInfo(_Ptr);
    }

    /// <summary>
    /// Copy-assignment that reads nothing from other and returns self unchanged; the following
    /// CopyAssign methods share this shape.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.sb* CopyAssignSb(std.sb* self, std.sb* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.sf* CopyAssignSf(std.sf* self, std.sf* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.sj* CopyAssignSj(std.sj* self, std.sj* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.sn* CopyAssignSn(std.sn* self, std.sn* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapA* CopyAssignSr(std.PointerSwapA* self, std.PointerSwapA* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapB* CopyAssignSv(std.PointerSwapB* self, std.PointerSwapB* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapC* CopyAssignSz(std.PointerSwapC* self, std.PointerSwapC* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapD* CopyAssignTd(std.PointerSwapD* self, std.PointerSwapD* other) {
      return self;
    }

    /// <summary>
    /// Builds a default tag and passes it to UnwrapLicenseIteratorChecked, which ignores the tag
    /// and returns lcy(_It).
    /// </summary>
    internal static unsafe license_info_t* UnwrapLicenseIterator(std.cs* _It) {
      std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
      return UnwrapLicenseIteratorChecked(_It, tag);
    }

    /// <summary>
    /// Returns a default tag; neither argument is read.
    /// </summary>
    internal static unsafe std._Nonscalar_ptr_iterator_tag GetLicenseIteratorTag(std.cs* iterator, license_info_t** target) {
      return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Same unwrap path as UnwrapLicenseIterator, ending in lcz.
    /// </summary>
    internal static unsafe volume_info* UnwrapVolumeIterator(std.cx* _It) {
      std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
      return UnwrapVolumeIteratorChecked(_It, tag);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetVolumeIteratorTag(std.cx* iterator, volume_info** target) {
      return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Same unwrap path as UnwrapLicenseIterator, ending in lda.
    /// </summary>
    internal static unsafe SNAPMIRROR_INFORMATION* UnwrapSnapmirrorIterator(std.cy* _It) {
      std._Different_checked_iterator_base_type_tag tag = default(std._Different_checked_iterator_base_type_tag);
      return UnwrapSnapmirrorIteratorChecked(_It, tag);
    }

    internal static unsafe std._Nonscalar_ptr_iterator_tag GetSnapmirrorIteratorTag(std.cy* iterator, SNAPMIRROR_INFORMATION** target) {
      return new std._Nonscalar_ptr_iterator_tag();
    }

    /// <summary>
    /// Flags 0 means ReleaseVolumeInfo runs lch but does not delete the element.
    /// </summary>
    internal static unsafe void DestroyVolumeInfo(volume_info* _Ptr) {
      ReleaseVolumeInfo(_Ptr, 0);
    }

    internal static unsafe void DestroyLicenseInfo(license_info_t* _Ptr) {
      ReleaseLicenseInfo(_Ptr, 0);
    }

    internal static unsafe void DestroySnapmirrorInfo(SNAPMIRROR_INFORMATION* _Ptr) {
      ReleaseSnapmirrorInfo(_Ptr, 0);
    }

    /// <summary>
    /// Runs lch, then deletes the object only when bit 0 of flags is set; the original address is
    /// returned in both cases.
    /// </summary>
    internal static unsafe void* ReleaseVolumeInfo(volume_info* info, uint flags) {
      lch(info);
      if ((flags & 1) != 0) {
        delete((void*)info);
      }
      return (void*)info;
    }

    /// <summary>
    /// Same flag rule as ReleaseVolumeInfo, with lci as the teardown call.
    /// </summary>
    internal static unsafe void* ReleaseLicenseInfo(license_info_t* info, uint flags) {
      lci(info);
      if ((flags & 1) != 0) {
        delete((void*)info);
      }
      return (void*)info;
    }

    /// <summary>
    /// Same flag rule as ReleaseVolumeInfo, with lcj as the teardown call.
    /// </summary>
    internal static unsafe void* ReleaseSnapmirrorInfo(SNAPMIRROR_INFORMATION* info, uint flags) {
      lcj(info);
      if ((flags & 1) != 0) {
        delete((void*)info);
      }
      return (void*)info;
    }

    /// <summary>
    /// Forwards the destination and source element pointers to lcr; self is not read.
    /// </summary>
    internal static unsafe void ConstructVolumeInfoNode(std.pg* self, volume_info* _Ptr, volume_info* _Val) {
      lcr(_Ptr, _Val);
    }

    internal static unsafe void ConstructLicenseInfoNode(std.nu* self, license_info_t* _Ptr, license_info_t* _Val) {
      lcs(_Ptr, _Val);
    }

    internal static unsafe void ConstructSnapmirrorInfoNode(std.pk* self, SNAPMIRROR_INFORMATION* _Ptr, SNAPMIRROR_INFORMATION* _Val) {
      lct(_Ptr, _Val);
    }

    /// <summary>
    /// The tag parameter is not read; the result comes straight from lcy.
    /// </summary>
    internal static unsafe license_info_t* UnwrapLicenseIteratorChecked(std.cs* _It, std._Different_checked_iterator_base_type_tag tag) {
      return lcy(_It);
    }

    internal static unsafe volume_info* UnwrapVolumeIteratorChecked(std.cx* _It, std._Different_checked_iterator_base_type_tag tag) {
      return lcz(_It);
    }

    internal static unsafe SNAPMIRROR_INFORMATION* UnwrapSnapmirrorIteratorChecked(std.cy* _It, std._Different_checked_iterator_base_type_tag tag) {
      return lda(_It);
    }

    /// <summary>
    /// Parameterless empty methods; calling any of them in this run has no effect.
    /// </summary>
    internal static void NoOperationLgl() {
    }
    internal static void NoOperationLgm() {
    }
    internal static void NoOperationLgn() {
    }
    internal static void NoOperationLgo() {
    }
    internal static void NoOperationLgp() {
    }
    internal static void NoOperationLgy() {
    }
    internal static void NoOperationLgz() {
    }
    internal static void NoOperationLhh() {
    }
    /// <summary>
    /// Reads the first pointer-sized field of self and returns it as a _Container_base_aux pointer,
    /// so self must point at an object whose first member holds that pointer.
    /// </summary>
    internal static unsafe std._Container_base_aux* GetContainerBase(std._Aux_cont* self) {
      return *(std._Container_base_aux**)self;
    }
    internal static void NoOperationLkz() {
    }
    internal static void NoOperationLla() {
    }
    internal static void NoOperationLlb() {
    }
    internal static void NoOperationLlc() {
    }
    internal static void NoOperationLld() {
    }
    internal static void NoOperationLlm() {
    }
    internal static void NoOperationLln() {
    }
    internal static void NoOperationLlv() {
    }

    /// <summary>
    /// Runs psz on the handle, then deletes it only when bit 0 of flags is set; the address is
    /// returned either way.
    /// </summary>
    internal static unsafe void* DestroyFkObject(std.NativeStringHandle* handle, uint flags) {
      psz(handle);
      if ((flags & 1) != 0) {
        delete((void*)handle);
      }
      return (void*)handle;
    }

    /// <summary>
    /// Reinterprets self as std.ahh and returns whatever lra yields for it.
    /// </summary>
    internal static unsafe DatasetsNative._tagSnapshotContents* GetSnapshotContents(std.aiq* self) {
      return lra((std.ahh*)self);
    }

    /// <summary>
    /// Negation of lrb: true only when lrb returns false for the pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsSnapshotIteratorDifferent(std.ahh* self, std.ahh* _Right) {
      var different = false;
      if (!lrb(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets the iterator as std.ahj.ahk and returns lrn's pointer to a NativeStringHandle
    /// pointer slot.
    /// </summary>
    internal static unsafe std.NativeStringHandle** GetFkPointerRef(std.ahj.ahl* self) {
      return lrn((std.ahj.ahk*)self);
    }

    /// <summary>
    /// Negation of lro for the std.ahj.ahk pair.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsListIteratorDifferentAhk(std.ahj.ahk* self, std.ahj.ahk* _Right) {
      var different = false;
      if (!lro(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets self as std.aiw and returns lrq's member-info pointer.
    /// </summary>
    internal static unsafe DatasetsNative._tagDatasetMemberInfo* GetDatasetMemberInfo(std.aie* self) {
      return lrq((std.aiw*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDatasetMemberIteratorDifferent(std.aiw* self, std.aiw* _Right) {
      var different = false;
      if (!lrr(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets self as std.ahm.ahn and returns the access-point pointer slot from lsc.
    /// </summary>
    internal static unsafe DatasetsNative._tagDatasetAccessPoint** GetAccessPointPointer(std.ahm.aho* self) {
      return lsc((std.ahm.ahn*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsAccessPointIteratorDifferent(std.ahm.ahn* self, std.ahm.ahn* _Right) {
      var different = false;
      if (!lsd(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets self as std.aiz and returns lsf's result; the comparison below inverts lsg in
    /// the same way.
    /// </summary>
    internal static unsafe DatasetsNative._tagDPPolicyInfo* GetDPPolicyInfo(std.aiy* self) {
      return lsf((std.aiz*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDPPolicyIteratorDifferent(std.aiz* self, std.aiz* _Right) {
      var different = false;
      if (!lsg(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets self as std.aja and returns lsi's result; the comparison below inverts lsj.
    /// </summary>
    internal static unsafe DatasetsNative._tagDPBackupInfo* GetDPBackupInfo(std.ail* self) {
      return lsi((std.aja*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDPBackupIteratorDifferent(std.aja* self, std.aja* _Right) {
      var different = false;
      if (!lsj(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets self as std.ajb and returns lsl's result; the comparison below inverts lsm.
    /// </summary>
    internal static unsafe DatasetsNative._tagDPBackupLocationInfo* GetDPBackupLocationInfo(std.ain* self) {
      return lsl((std.ajb*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsDPBackupLocationIteratorDifferent(std.ajb* self, std.ajb* _Right) {
      var different = false;
      if (!lsm(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets self as std.ajc and returns lso's result; the comparison below inverts lsp.
    /// </summary>
    internal static unsafe DatasetsNative._tagRetentionInfo* GetRetentionInfo(std.ais* self) {
      return lso((std.ajc*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsRetentionIteratorDifferent(std.ajc* self, std.ajc* _Right) {
      var different = false;
      if (!lsp(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Reinterprets self as std.ajd and returns lsr's result; the comparison below inverts lss.
    /// </summary>
    internal static unsafe DatasetsNative._tagBackupVersionInfo* GetBackupVersionInfo(std.aiv* self) {
      return lsr((std.ajd*)self);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsBackupVersionIteratorDifferent(std.ajd* self, std.ajd* _Right) {
      var different = false;
      if (!lss(self, _Right)) {
        different = true;
      }
      return different;
    }

    /// <summary>
    /// Casts self to std.alq and passes it to lpy; nothing is returned.
    /// </summary>
    internal static unsafe void ReleaseIteratorAjj(std.ajj* self) {
      lpy((std.alq*)self);
    }

    internal static unsafe void ReleaseIteratorAjs(std.ajs* self) {
      lqc((std.alu*)self);
    }

    internal static unsafe void ReleaseIteratorAjw(std.ajw* self) {
      lqk((std.alw*)self);
    }

    internal static unsafe void ReleaseIteratorAku(std.aku* self) {
      lqx((std.ame*)self);
    }

    /// <summary>
    /// Three-step chain: Ale to All to Aln, which finally calls lri on the same address viewed as
    /// std.amh.
    /// </summary>
    internal static unsafe void ReleaseIteratorAle(std.ale* self) {
      ReleaseIteratorAll((std.all*)self);
    }

    /// <summary>
    /// Three-step chain: Alk to Alm to Alo, which finally calls lrx on the same address viewed as
    /// std.amj.
    /// </summary>
    internal static unsafe void ReleaseIteratorAlk(std.alk* self) {
      ReleaseIteratorAlm((std.alm*)self);
    }

    internal static unsafe void ReleaseIteratorAll(std.all* self) {
      ReleaseIteratorAln((std.aln*)self);
    }

    internal static unsafe void ReleaseIteratorAlm(std.alm* self) {
      ReleaseIteratorAlo((std.alo*)self);
    }

    internal static unsafe void ReleaseIteratorAln(std.aln* self) {
      lri((std.amh*)self);
    }

    internal static unsafe void ReleaseIteratorAlo(std.alo* self) {
      lrx((std.amj*)self);
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapE* CopyAssignAje(std.PointerSwapE* self, std.PointerSwapE* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapF* CopyAssignAjk(std.PointerSwapF* self, std.PointerSwapF* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapG* CopyAssignAjo(std.PointerSwapG* self, std.PointerSwapG* other) {
      return self;
    }

    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe std.PointerSwapH* IdentityAjt(std.PointerSwapH* self) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapH* CopyAssignAjt(std.PointerSwapH* self, std.PointerSwapH* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapI* CopyAssignAjx(std.PointerSwapI* self, std.PointerSwapI* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapJ* CopyAssignAkb(std.PointerSwapJ* self, std.PointerSwapJ* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapK* CopyAssignAkf(std.PointerSwapK* self, std.PointerSwapK* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapL* CopyAssignAkj(std.PointerSwapL* self, std.PointerSwapL* other) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapM* CopyAssignAkn(std.PointerSwapM* self, std.PointerSwapM* other) {
      return self;
    }

    internal static unsafe std.PointerSwapN* IdentityAkr(std.PointerSwapN* self) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapN* CopyAssignAkr(std.PointerSwapN* self, std.PointerSwapN* other) {
      return self;
    }

    /// <summary>
    /// Reinterprets self as std.ahh and lets ltn bind it to the element pointer and container base,
    /// then returns self for chaining.
    /// </summary>
    internal static unsafe std.aiq* InsertSnapshotContents(std.aiq* self, DatasetsNative._tagSnapshotContents* _Ptr, std._Container_base_aux* _Pvector) {
      ltn((std.ahh*)self, _Ptr, _Pvector);
      return self;
    }

    /// <summary>
    /// Reinterprets self as std.ahh, passes it to lto and returns self.
    /// </summary>
    internal static unsafe std.aiq* ClearSnapshotContents(std.aiq* self) {
      lto((std.ahh*)self);
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapO* CopyAssignAkv(std.PointerSwapO* self, std.PointerSwapO* other) {
      return self;
    }

    /// <summary>
    /// Treats the node address as the address of its first pointer-sized field, so the result
    /// points at the same bytes as _Pnode.
    /// </summary>
    internal static unsafe std.aln._Node** CastListNodeHead(std.aln._Node* _Pnode) {
      return (std.aln._Node**)_Pnode;
    }

    internal static unsafe std.PointerSwapP* IdentityAkz(std.PointerSwapP* self) {
      return self;
    }

    [System.Runtime.CompilerServices.SpecialNameAttribute]
    internal static unsafe std.PointerSwapP* CopyAssignAkz(std.PointerSwapP* self, std.PointerSwapP* other) {
      return self;
    }

    /// <summary>
    /// Frees the node block with one delete; self and count are not read.
    /// </summary>
    internal static unsafe void FreeListNode(std.ami* self, std.aln._Node* _Ptr, ulong count) {
      delete((void*)_Ptr);
    }

    /// <summary>
    /// Hands the node to NoOpNodeRelease and does nothing else.
    /// </summary>
    internal static unsafe void DestroyListNode(std.ami* self, std.aln._Node* _Ptr) {
      NoOpNodeRelease(_Ptr);
    }

    /// <summary>
    /// Reinterprets self as std.ahj.ahk so ltw can attach the node and list, then returns self.
    /// </summary>
    internal static unsafe std.ahj.ahl* InsertListNode(std.ahj.ahl* self, std.aln._Node* _Pnode, std.ahj* _Plist) {
      ltw((std.ahj.ahk*)self, _Pnode, _Plist);
      return self;
    }

    /// <summary>
    /// Passes the same address, viewed as std.ahj.ahk, to ltx and returns self.
    /// </summary>
    internal static unsafe std.ahj.ahl* ClearListNodes(std.ahj.ahl* self) {
      ltx((std.ahj.ahk*)self);
      return self;
    }

    /// <summary>
    /// Reinterprets self as std.aiw so ltz can bind the member-info pointer and container base,
    /// then returns self.
    /// </summary>
    internal static unsafe std.aie* InsertDatasetMemberInfo(std.aie* self, DatasetsNative._tagDatasetMemberInfo* _Ptr, std._Container_base_aux* _Pvector) {
      ltz((std.aiw*)self, _Ptr, _Pvector);
      return self;
    }

    #endregion
}
