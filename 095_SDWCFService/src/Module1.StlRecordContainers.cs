/*
 * Supplies low-level helpers for native record containers. Each container here keeps its begin
 * pointer at byte offset 12 and its end pointer at offset 16, and its size and indexed accessors
 * divide that byte span by a fixed record size (200, 212, 236, 108, 164, 292 or 32). Checked
 * iterators are built by validating an element pointer against that span, then storing the
 * container's first field at offset 0 and the pointer at offset 4; several accessors read offset 4
 * back. Range loops step through records by byte size and hand each one to a per-type routine. COM
 * helpers cover a small pointer array that keeps one entry inline, a flagged critical section, an
 * interlocked counter, task-memory and BSTR release, and a two-byte cache of a flag.
 */
using ATL;
using boost;
using boost.multi_index.detail;
using boost.spirit;
using DatasetsNative;
using LicenseMgmtNative;
using Microsoft.VisualC;
using MountConfigNative;
using Native;
using phoenix;
using SDManagedInterfaces;
using std;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

#pragma warning disable 0169, 0414, 1591

internal partial class Module1
{
    /// <summary>
    /// Forwards the element count to mkd with a second argument of 0 and returns whatever pointer
    /// mkd yields; the allocator pointer itself is never read.
    /// </summary>
    internal static unsafe volume_info* mhl(allocator<volume_info>* self, uint _Count)
    {
        volume_info* _result;
        _result = mkd(_Count, 0);
        return _result;
    }

    /// <summary>
    /// Returns a fixed positive count; since the constant is above zero, the first branch is always
    /// taken and the fallback of 1 is never reached.
    /// </summary>
    internal static unsafe uint mhm(allocator<SNAPMIRROR_INFORMATION>* self)
    {
        var num = 20259279U;
        uint num2;
        // Guard that would raise a zero limit to 1; with the current constant it has no effect.
        if (0U < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1U;
        }
        var num3 = num2;
        return num3;
    }

    /// <summary>
    /// Walks the half-open range [_First, _Last) in 212-byte steps and passes each record to ljy;
    /// _Last must lie a whole number of records past _First or the inequality test never stops the
    /// loop.
    /// </summary>
    internal static unsafe void mhn(
        allocator<SNAPMIRROR_INFORMATION>* self,
        SNAPMIRROR_INFORMATION* _First,
        SNAPMIRROR_INFORMATION* _Last)
    {
        var _Ptr = _First;
        while (_Ptr != _Last)
        {
            ljy(_Ptr);
            // Steps by raw bytes rather than by element, so three records starting at address A
            // end the walk at A + 636.
            _Ptr = (SNAPMIRROR_INFORMATION*)((byte*)_Ptr + 212);
        }
    }

    /// <summary>
    /// Passes _Ptr straight to delete; neither the allocator nor count affects the release.
    /// </summary>
    internal static unsafe void mhq(allocator<SNAPMIRROR_INFORMATION>* self, SNAPMIRROR_INFORMATION* _Ptr,
        uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Same shape as mhl but for 212-byte records, delegating the allocation to mkg with a second
    /// argument of 0.
    /// </summary>
    internal static unsafe SNAPMIRROR_INFORMATION* mhr(allocator<SNAPMIRROR_INFORMATION>* self, uint _Count)
    {
        SNAPMIRROR_INFORMATION* _result;
        _result = mkg(_Count, 0);
        return _result;
    }

    /// <summary>
    /// Builds a checked iterator over the 200-byte-record vector: the slot at offset 0 is zeroed
    /// first, and the container and pointer are written only after validation.
    /// </summary>
    internal static unsafe _Vector_iterator29* mhs(_Vector_iterator29* self, volume_info* _Ptr,
        _Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        // Accepts _Ptr anywhere from begin (offset 12) through end (offset 16) inclusive, so an
        // end iterator is valid; a null container or an out-of-span pointer is reported through
        // _invalid_parameter_noinfo, and pointers are compared as 32-bit unsigned values.
        if (_Pvector == null ||
            (uint)*(int*)((byte*)_Pvector + 12UL) > (uint)_Ptr ||
            (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16UL))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)self = *(int*)_Pvector;
        *(volume_info**)((byte*)self + 4UL) = _Ptr;
        // At this point offset 0 holds the container's first field and offset 4 holds the element
        // pointer, which mlk, mlx and mmd read back.
        _Vector_iterator29* result = self;
        return result;
    }

    /// <summary>
    /// Same construction as mhs for the 212-byte-record vector, with the same inclusive
    /// begin-to-end check before the two fields are filled in.
    /// </summary>
    internal static unsafe _Vector_iterator38* mht(_Vector_iterator38* self, SNAPMIRROR_INFORMATION* _Ptr,
        _Container_base_aux* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null ||
            (uint)*(int*)((byte*)_Pvector + 12UL) > (uint)_Ptr ||
            (uint)_Ptr > (uint)*(int*)((byte*)_Pvector + 16UL))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)self = *(int*)_Pvector;
        *(SNAPMIRROR_INFORMATION**)((byte*)self + 4UL) = _Ptr;
        _Vector_iterator38* result = self;
        return result;
    }

    /// <summary>
    /// Resets the single int at offset 0 to zero and returns the same object so the call can be
    /// chained.
    /// </summary>
    internal static unsafe ordered_index_block_iterator_impl* mhu(ordered_index_block_iterator_impl* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Const counterpart of mhu: zeroes offset 0 and returns self.
    /// </summary>
    internal static unsafe ordered_index_block_iterator_impl_const* mhv(
        ordered_index_block_iterator_impl_const* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Returns a fixed positive count for the 200-byte-record allocator; as in mhm, the fallback of
    /// 1 is unreachable.
    /// </summary>
    internal static unsafe uint mhw(allocator<volume_info>* self)
    {
        var num = 21474836U;
        uint num2;
        if (0U < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1U;
        }
        var num3 = num2;
        return num3;
    }

    /// <summary>
    /// Identical to mhm: the same constant for the 212-byte-record allocator.
    /// </summary>
    internal static unsafe uint mhx(allocator<SNAPMIRROR_INFORMATION>* self)
    {
        var num = 20259279U;
        uint num2;
        if (0U < num)
        {
            num2 = num;
        }
        else
        {
            num2 = 1U;
        }
        var num3 = num2;
        return num3;
    }

    /// <summary>
    /// Swaps the 4-byte values behind two color pointers.
    /// </summary>
    internal static unsafe void mhy(ordered_index_color* _Left, ordered_index_color* _Right)
    {
        // Skipping the swap when both pointers are equal avoids a pointless self-exchange and
        // leaves the value untouched.
        if (_Left != _Right)
        {
            var value = *(int*)_Left;
            *(int*)_Left = *(int*)_Right;
            *(int*)_Right = value;
        }
    }

    /// <summary>
    /// Returns self unchanged; the base argument is never read.
    /// </summary>
    internal static unsafe phoenix_actor_value_eval_specific_op8* mhz(
        phoenix_actor_value_eval_specific_op8* self, phoenix_actor_value_eval_base16* @base)
    {
        return self;
    }

    /// <summary>
    /// Returns self unchanged; the base argument is never read.
    /// </summary>
    internal static unsafe phoenix_actor_value_eval_specific_op10* mia(
        phoenix_actor_value_eval_specific_op10* self, phoenix_actor_value_eval_base18* @base)
    {
        return self;
    }

    /// <summary>
    /// Returns self unchanged; the base argument is never read.
    /// </summary>
    internal static unsafe phoenix_actor_value_eval_specific_op12* mib(
        phoenix_actor_value_eval_specific_op12* self, phoenix_actor_value_eval_base20* @base)
    {
        return self;
    }

    /// <summary>
    /// Byte-sized version of mhy: exchanges one signed byte between the two locations unless both
    /// point to the same byte.
    /// </summary>
    internal static unsafe void mic(sbyte* _Left, sbyte* _Right)
    {
        if (_Left != _Right)
        {
            var value = *_Left;
            *_Left = *_Right;
            *_Right = value;
        }
    }

    /// <summary>
    /// Returns self as-is; the source parser is not consulted.
    /// </summary>
    internal static unsafe anychar_parser_ref* mid(anychar_parser_ref* self, spirit_parser14* source)
    {
        var parser = self;
        return parser;
    }

    /// <summary>
    /// Delegates the range operation to mkq, passing the allocator found 8 bytes into self, and
    /// returns mkq's end pointer.
    /// </summary>
    internal static unsafe license_info_t* mif(allocator<license_info_t>* self, _Vector_iterator21 _First,
        _Vector_iterator21 _Last, license_info_t* _Ptr)
    {
        license_info_t* _result;
        _result = mkq(_First, _Last, _Ptr, (allocator<license_info_t>*)((byte*)self + 8UL));
        return _result;
    }

    /// <summary>
    /// Returns self unchanged; the container base argument is ignored, as in every
    /// _Nil_node_constructor overload below.
    /// </summary>
    internal static unsafe _Nil_node_constructor* mig(_Nil_node_constructor* self, _Container_base12* source)
    {
        return self;
    }

    /// <summary>
    /// Takes a node pointer slot and does nothing with it.
    /// </summary>
    internal static unsafe void mih(_Tree234** _Ptr)
    {
    }

    internal static unsafe _Nil_node_constructor* mii(_Nil_node_constructor* self, _Container_base0* source)
    {
        return self;
    }

    internal static unsafe void mij(_Tree235** _Ptr)
    {
    }

    internal static unsafe _Nil_node_constructor* mik(_Nil_node_constructor* self, _Container_base04* source)
    {
        return self;
    }

    internal static unsafe void mil(_Tree239** _Ptr)
    {
    }

    internal static unsafe _Nil_node_constructor* mim(_Nil_node_constructor* self, _Container_base07* source)
    {
        return self;
    }

    /// <summary>
    /// Forwards the tree node to mki; no other work is done here.
    /// </summary>
    internal static unsafe void min(_Tree236* _Ptr)
    {
        mki(_Ptr);
    }

    internal static unsafe void mio(_Tree236** _Ptr)
    {
    }

    internal static unsafe _Nil_node_constructor* mip(_Nil_node_constructor* self, _Container_base09* source)
    {
        return self;
    }

    /// <summary>
    /// Forwards the tree node to mkj.
    /// </summary>
    internal static unsafe void miq(_Tree237* _Ptr)
    {
        mkj(_Ptr);
    }

    internal static unsafe void mir(_Tree237** _Ptr)
    {
    }

    internal static unsafe _Nil_node_constructor* mis(_Nil_node_constructor* self, _Container_base011* source)
    {
        return self;
    }

    /// <summary>
    /// Forwards the tree node to mkk.
    /// </summary>
    internal static unsafe void mit(_Tree238* _Ptr)
    {
        mkk(_Ptr);
    }

    internal static unsafe void miu(_Tree238** _Ptr)
    {
    }

    /// <summary>
    /// Walks [_First, _Last) over 144-byte records, handing each to ljw; the allocator argument is
    /// not used.
    /// </summary>
    internal static unsafe void miv(license_info_t* _First, license_info_t* _Last, allocator<license_info_t>* _Al)
    {
        var _Next = _First;
        while (_Next != _Last)
        {
            ljw(_Next);
            // A range of two records starting at A finishes at A + 288, which must equal _Last for
            // the loop to stop.
            _Next = (license_info_t*)((byte*)_Next + 144);
        }
    }

    internal static unsafe _Nil_node_constructor* mix(_Nil_node_constructor* self, _Container_base12* source)
    {
        return self;
    }

    /// <summary>
    /// When _Ptr is non-null, copies the 4-byte node pointer stored at _Val into *_Ptr; a null _Ptr
    /// leaves memory untouched.
    /// </summary>
    internal static unsafe void miz(_Tree234** _Ptr, _Tree234** _Val)
    {
        var ptr = _Ptr;
        _Tree234** result;
        var ptr2 = ptr;
        if (ptr2 != null)
        {
            *(int*)ptr2 = *(int*)_Val;
            result = ptr2;
        }
        else
        {
            result = null;
        }
    }

    internal static unsafe _Nil_node_constructor* mja(_Nil_node_constructor* self, _Container_base0* source)
    {
        return self;
    }

    /// <summary>
    /// Same conditional 4-byte store as miz, for the _Tree235 node type.
    /// </summary>
    internal static unsafe void mjc(_Tree235** _Ptr, _Tree235** _Val)
    {
        var ptr = _Ptr;
        _Tree235** result;
        var ptr2 = ptr;
        if (ptr2 != null)
        {
            *(int*)ptr2 = *(int*)_Val;
            result = ptr2;
        }
        else
        {
            result = null;
        }
    }

    internal static unsafe _Nil_node_constructor* mjd(_Nil_node_constructor* self, _Container_base04* source)
    {
        return self;
    }

    /// <summary>
    /// Same conditional 4-byte store as miz, for the _Tree239 node type.
    /// </summary>
    internal static unsafe void mjf(_Tree239** _Ptr, _Tree239** _Val)
    {
        var ptr = _Ptr;
        _Tree239** result;
        var ptr2 = ptr;
        if (ptr2 != null)
        {
            *(int*)ptr2 = *(int*)_Val;
            result = ptr2;
        }
        else
        {
            result = null;
        }
    }

    internal static unsafe _Nil_node_constructor* mjg(_Nil_node_constructor* self, _Container_base07* source)
    {
        return self;
    }

    /// <summary>
    /// Same conditional 4-byte store as miz, for the _Tree236 node type.
    /// </summary>
    internal static unsafe void mji(_Tree236** _Ptr, _Tree236** _Val)
    {
        var ptr = _Ptr;
        _Tree236** result;
        var ptr2 = ptr;
        if (ptr2 != null)
        {
            *(int*)ptr2 = *(int*)_Val;
            result = ptr2;
        }
        else
        {
            result = null;
        }
    }

    internal static unsafe _Nil_node_constructor* mjj(_Nil_node_constructor* self, _Container_base09* source)
    {
        return self;
    }

    /// <summary>
    /// Same conditional 4-byte store as miz, for the _Tree237 node type.
    /// </summary>
    internal static unsafe void mjl(_Tree237** _Ptr, _Tree237** _Val)
    {
        var ptr = _Ptr;
        _Tree237** result;
        var ptr2 = ptr;
        if (ptr2 != null)
        {
            *(int*)ptr2 = *(int*)_Val;
            result = ptr2;
        }
        else
        {
            result = null;
        }
    }

    internal static unsafe _Nil_node_constructor* mjm(_Nil_node_constructor* self, _Container_base011* source)
    {
        return self;
    }

    /// <summary>
    /// Same conditional 4-byte store as miz, for the _Tree238 node type.
    /// </summary>
    internal static unsafe void mjo(_Tree238** _Ptr, _Tree238** _Val)
    {
        var ptr = _Ptr;
        _Tree238** result;
        var ptr2 = ptr;
        if (ptr2 != null)
        {
            *(int*)ptr2 = *(int*)_Val;
            result = ptr2;
        }
        else
        {
            result = null;
        }
    }

    internal static unsafe _Nil_node_constructor* mjp(_Nil_node_constructor* self, allocator<license_info_t>* source)
    {
        return self;
    }

    /// <summary>
    /// Treats the bytes starting 12 into the node as a string value and hands them to tsb; mkl does
    /// the same for the same node type.
    /// </summary>
    internal static unsafe void mjr(_Tree235* _Ptr)
    {
        var value = (_Tree_nodeval21*)((byte*)_Ptr + 12UL);
        tsb((_String_val*)value);
    }

    /// <summary>
    /// Delegates to mks with the allocator found 8 bytes into self and returns the pointer mks
    /// produces.
    /// </summary>
    internal static unsafe volume_info* mjt(allocator<volume_info>* self, _Vector_iterator29 _First,
        _Vector_iterator29 _Last, volume_info* _Ptr)
    {
        volume_info* _result;
        _result = mks(_First, _Last, _Ptr, (allocator<volume_info>*)((byte*)self + 8UL));
        return _result;
    }

    internal static unsafe _Nil_node_constructor* mju(_Nil_node_constructor* self, _Container_base12* source)
    {
        return self;
    }

    internal static unsafe _Nil_node_constructor* mjv(_Nil_node_constructor* self, _Container_base0* source)
    {
        return self;
    }

    internal static unsafe _Nil_node_constructor* mjw(_Nil_node_constructor* self, _Container_base04* source)
    {
        return self;
    }

    internal static unsafe _Nil_node_constructor* mjx(_Nil_node_constructor* self, _Container_base07* source)
    {
        return self;
    }

    internal static unsafe _Nil_node_constructor* mjy(_Nil_node_constructor* self, _Container_base09* source)
    {
        return self;
    }

    internal static unsafe _Nil_node_constructor* mjz(_Nil_node_constructor* self, _Container_base011* source)
    {
        return self;
    }

    /// <summary>
    /// Delegates to mkt with the allocator found 8 bytes into self and returns its result.
    /// </summary>
    internal static unsafe SNAPMIRROR_INFORMATION* mka(allocator<SNAPMIRROR_INFORMATION>* self,
        _Vector_iterator38 _First, _Vector_iterator38 _Last, SNAPMIRROR_INFORMATION* _Ptr)
    {
        SNAPMIRROR_INFORMATION* _result;
        _result = mkt(_First, _Last, _Ptr, (allocator<SNAPMIRROR_INFORMATION>*)((byte*)self + 8UL));
        return _result;
    }

    /// <summary>
    /// Walks 200-byte records from _First to _Last and hands each one to ljv; the allocator is
    /// unused.
    /// </summary>
    internal static unsafe void mkb(volume_info* _First, volume_info* _Last, allocator<volume_info>* _Al)
    {
        var _Next = _First;
        while (_Next != _Last)
        {
            ljv(_Next);
            _Next = (volume_info*)((byte*)_Next + 200);
        }
    }

    internal static unsafe _Nil_node_constructor* mkc(_Nil_node_constructor* self, allocator<volume_info>* source)
    {
        return self;
    }

    /// <summary>
    /// Walks 212-byte records from _First to _Last with ljy, exactly like mhn but without a self
    /// argument.
    /// </summary>
    internal static unsafe void mke(SNAPMIRROR_INFORMATION* _First, SNAPMIRROR_INFORMATION* _Last,
        allocator<SNAPMIRROR_INFORMATION>* _Al)
    {
        var _Next = _First;
        while (_Next != _Last)
        {
            ljy(_Next);
            _Next = (SNAPMIRROR_INFORMATION*)((byte*)_Next + 212);
        }
    }

    internal static unsafe _Nil_node_constructor* mkf(_Nil_node_constructor* self,
        allocator<SNAPMIRROR_INFORMATION>* source)
    {
        return self;
    }

    /// <summary>
    /// Same as mjr: passes the string value 12 bytes into the node to tsb.
    /// </summary>
    internal static unsafe void mkl(_Tree235* self)
    {
        var value = (_Tree_nodeval21*)((byte*)self + 12UL);
        tsb((_String_val*)value);
    }

    /// <summary>
    /// Reinterprets the spirit parser pointer as an anychar_parser pointer without any check or
    /// adjustment.
    /// </summary>
    internal static unsafe anychar_parser* mkn(spirit_parser14* source)
    {
        var parser = (anychar_parser*)source;
        return parser;
    }

    /// <summary>
    /// Returns self; the parser argument is ignored.
    /// </summary>
    internal static unsafe anychar_parser_ref* mko(anychar_parser_ref* self, anychar_parser* parser)
    {
        return self;
    }

    internal static unsafe anychar_unary_parser* mkp(anychar_unary_parser* self, anychar_parser* subj_)
    {
        return self;
    }

    /// <summary>
    /// Returns a default tag whatever the two pointers are; that tag type is what the four-argument
    /// miv, mkb and mke take.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag mkr(license_info_t** first, license_info_t** second)
    {
        var result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Tag-taking overload with the same 144-byte walk as the three-argument miv, advancing _First
    /// itself instead of a copy.
    /// </summary>
    internal static unsafe void miv(license_info_t* _First, license_info_t* _Last, allocator<license_info_t>* _Al,
        _Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            ljw(_First);
            _First = (license_info_t*)((byte*)_First + 144);
        }
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag mku(volume_info** first, volume_info** second)
    {
        var result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Tag-taking overload of mkb: the same 200-byte walk with ljv.
    /// </summary>
    internal static unsafe void mkb(volume_info* _First, volume_info* _Last, allocator<volume_info>* _Al,
        _Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            ljv(_First);
            _First = (volume_info*)((byte*)_First + 200);
        }
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag mkv(SNAPMIRROR_INFORMATION** first,
        SNAPMIRROR_INFORMATION** second)
    {
        var result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Tag-taking overload of mke: the same 212-byte walk with ljy.
    /// </summary>
    internal static unsafe void mke(SNAPMIRROR_INFORMATION* _First, SNAPMIRROR_INFORMATION* _Last,
        allocator<SNAPMIRROR_INFORMATION>* _Al, _Nonscalar_ptr_iterator_tag tag)
    {
        while (_First != _Last)
        {
            ljy(_First);
            _First = (SNAPMIRROR_INFORMATION*)((byte*)_First + 212);
        }
    }

    /// <summary>
    /// Single-element form of mkb: passes one record to ljv and ignores the allocator.
    /// </summary>
    internal static unsafe void mkw(allocator<volume_info>* self, volume_info* _Ptr)
    {
        ljv(_Ptr);
    }

    /// <summary>
    /// Single-element form of miv: passes one record to ljw.
    /// </summary>
    internal static unsafe void mkx(allocator<license_info_t>* self, license_info_t* _Ptr)
    {
        ljw(_Ptr);
    }

    /// <summary>
    /// Single-element form of mke: passes one record to ljy.
    /// </summary>
    internal static unsafe void mky(allocator<SNAPMIRROR_INFORMATION>* self, SNAPMIRROR_INFORMATION* _Ptr)
    {
        ljy(_Ptr);
    }

    /// <summary>
    /// Returns _Left without looking at _Right; the same holds for each sibling from mla to mlg.
    /// </summary>
    [SpecialName]
    internal static unsafe ordered_index_iterator2* mkz(ordered_index_iterator2* _Left,
        ordered_index_iterator2* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    [SpecialName]
    internal static unsafe ordered_index_iterator4* mla(ordered_index_iterator4* _Left,
        ordered_index_iterator4* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    [SpecialName]
    internal static unsafe ordered_index_iterator6* mlb(ordered_index_iterator6* _Left,
        ordered_index_iterator6* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    [SpecialName]
    internal static unsafe ordered_index_iterator10* mlc(ordered_index_iterator10* _Left,
        ordered_index_iterator10* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    [SpecialName]
    internal static unsafe ordered_index_iterator12* mld(ordered_index_iterator12* _Left,
        ordered_index_iterator12* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    [SpecialName]
    internal static unsafe ordered_index_iterator14* mle(ordered_index_iterator14* _Left,
        ordered_index_iterator14* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    [SpecialName]
    internal static unsafe ordered_index_iterator16* mlf(ordered_index_iterator16* _Left,
        ordered_index_iterator16* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    [SpecialName]
    internal static unsafe ordered_index_iterator18* mlg(ordered_index_iterator18* _Left,
        ordered_index_iterator18* _Right)
    {
        var ordered_index_iterator = _Left;
        return ordered_index_iterator;
    }

    /// <summary>
    /// Reads the element pointer stored at offset 4 of the checked iterator, the slot filled during
    /// construction.
    /// </summary>
    internal static unsafe license_info_t* mlh(_Vector_iterator21* _It)
    {
        var ptr = *(license_info_t**)((byte*)_It + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    /// <summary>
    /// Returns a default tag; neither argument is read.
    /// </summary>
    internal static unsafe _Nonscalar_ptr_iterator_tag mli(_Vector_iterator21* iterator, license_info_t** ptr)
    {
        var result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }

    internal static unsafe volume_info* mlk(_Vector_iterator29* _It)
    {
        var ptr = *(volume_info**)((byte*)_It + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag mll(_Vector_iterator29* iterator, volume_info** ptr)
    {
        var result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }

    internal static unsafe SNAPMIRROR_INFORMATION* mln(_Vector_iterator38* _It)
    {
        var ptr = *(SNAPMIRROR_INFORMATION**)((byte*)_It + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    internal static unsafe _Nonscalar_ptr_iterator_tag mlo(_Vector_iterator38* iterator, SNAPMIRROR_INFORMATION** ptr)
    {
        var result = default(_Nonscalar_ptr_iterator_tag);
        return result;
    }

    /// <summary>
    /// Passes one 200-byte record to ljv, like mkw but with no allocator argument.
    /// </summary>
    internal static unsafe void mlq(volume_info* _Ptr)
    {
        ljv(_Ptr);
    }

    internal static unsafe void mlr(license_info_t* _Ptr)
    {
        ljw(_Ptr);
    }

    internal static unsafe void mls(SNAPMIRROR_INFORMATION* _Ptr)
    {
        ljy(_Ptr);
    }

    /// <summary>
    /// The tag argument only selects this overload; the result is the same offset-4 pointer that
    /// mlh returns.
    /// </summary>
    internal static unsafe license_info_t* mlw(_Vector_iterator21* _It,
        _Different_checked_iterator_base_type_tag tag)
    {
        var ptr = *(license_info_t**)((byte*)_It + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    internal static unsafe volume_info* mlx(_Vector_iterator29* _It,
        _Different_checked_iterator_base_type_tag tag)
    {
        var ptr = *(volume_info**)((byte*)_It + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    internal static unsafe SNAPMIRROR_INFORMATION* mly(_Vector_iterator38* _It,
        _Different_checked_iterator_base_type_tag tag)
    {
        var ptr = *(SNAPMIRROR_INFORMATION**)((byte*)_It + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    /// <summary>
    /// Member form of mlh: returns the element pointer held at offset 4.
    /// </summary>
    internal static unsafe license_info_t* mmc(_Vector_iterator21* self)
    {
        var ptr = *(license_info_t**)((byte*)self + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    internal static unsafe volume_info* mmd(_Vector_iterator29* self)
    {
        var ptr = *(volume_info**)((byte*)self + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    internal static unsafe SNAPMIRROR_INFORMATION* mme(_Vector_iterator38* self)
    {
        var ptr = *(SNAPMIRROR_INFORMATION**)((byte*)self + 4L);
        var ptr2 = ptr;
        return ptr2;
    }

    /// <summary>
    /// Hands the address string that begins 4 bytes into the filer address to trz.
    /// </summary>
    internal static unsafe void mmf(filer_ip_address_t* self)
    {
        trz((_Address_string*)((byte*)self + 4));
    }

    internal static unsafe __MIDL___MIDL_itf_SWSvc_0000_0000_0048 mmg(CSystem* self)
    {
        // Reads the int at byte offset 1048 of the system object and returns it as the enumeration
        // value without range checking.
        var result = (__MIDL___MIDL_itf_SWSvc_0000_0000_0048)(*(int*)((byte*)self + 1048UL));
        return result;
    }

    /// <summary>
    /// Zeroes the first int of the COM root object and returns it for chaining.
    /// </summary>
    internal static unsafe CComObjectRootBase* mmh(CComObjectRootBase* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Always reports 0 and reads nothing from self.
    /// </summary>
    internal static unsafe int mmi(CComObjectRootBase* self)
    {
        var num = 0;
        return num;
    }

    internal static unsafe void mmj(CComObjectRootBase* self)
    {
    }

    internal static unsafe void mmk(CComObjectRootBase* self, void* _unnamed0)
    {
    }

    internal static unsafe void mml(CComObjectRootBase* self)
    {
    }

    internal static unsafe void mmm(CComObjectRootBase* self)
    {
    }

    /// <summary>
    /// Releases the BSTR held in the first field through SysFreeString.
    /// </summary>
    internal static unsafe void mmo(CComTypeInfoHolder.stringdispid* self)
    {
        SysFreeString(*(ushort**)self);
    }

    internal static unsafe void mmq(tagCONNECTDATA* data)
    {
    }

    /// <summary>
    /// Sets the array's count (offset 4) and pointer slot (offset 0) to zero, the empty state that
    /// mmt and mmv expect.
    /// </summary>
    internal static unsafe CComDynamicUnkArray* mms(CComDynamicUnkArray* self)
    {
        *(int*)((byte*)self + 4UL) = 0;
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Frees a heap block only when the count exceeds 1; with a count of 0 or 1 the entry lives
    /// inline in the pointer slot, so nothing is freed.
    /// </summary>
    internal static unsafe void mmt(CComDynamicUnkArray* self)
    {
        if (*(int*)((byte*)self + 4UL) > 1)
        {
            free(*(void**)self);
        }
    }

    /// <summary>
    /// Computes the end position of the stored entries, 4 bytes per entry.
    /// </summary>
    internal static unsafe IUnknown** mmv(CComDynamicUnkArray* self)
    {
        byte* num;
        if (*(int*)((byte*)self + 4UL) < 2)
        {
            // With one entry, the only entry sits inline at self, so the end is self + 4; with
            // none it is self.
            num = (byte*)self + *(int*)((byte*)self + 4UL) * 4;
        }
        else
        {
            // With three entries, the end is the heap block address plus 12.
            num = *(byte**)self + *(int*)((byte*)self + 4UL) * 4;
        }

        var ptr = (IUnknown**)num;
        var ptr2 = ptr;
        return ptr2;
    }

    /// <summary>
    /// Delegates the assignment to mth with both iterators reinterpreted as vector_base2, and
    /// returns self.
    /// </summary>
    [SpecialName]
    internal static unsafe vector_iterator1* mmy(vector_iterator1* self, vector_iterator1* _Right)
    {
        mth((vector_base2*)self, (vector_base2*)_Right);
        return self;
    }

    /// <summary>
    /// The critical section sits 4 bytes into self, and the byte 24 into the critical section tells
    /// whether it is still initialized.
    /// </summary>
    internal static unsafe void mna(__unnamed_type_CriticalSection* self)
    {
        var criticalSection = (CComAutoDeleteCriticalSection*)((byte*)self + 4UL);
        // The flag is cleared before DeleteCriticalSection, so a repeated call sees 0 and skips
        // the deletion.
        if (*(byte*)((byte*)criticalSection + 24UL) != 0)
        {
            *(byte*)((byte*)criticalSection + 24UL) = 0;
            DeleteCriticalSection((_RTL_CRITICAL_SECTION*)criticalSection);
        }
    }

    /// <summary>
    /// Returns the interface pointer unchanged; each interface-typed helper down to moj does the
    /// same.
    /// </summary>
    internal static unsafe ISupportErrorInfo* mnb(ISupportErrorInfo* self)
    {
        return self;
    }

    internal static unsafe IUnknown* mnc(IUnknown* self)
    {
        return self;
    }

    internal static unsafe IConnectionPointContainer* mnd(IConnectionPointContainer* self)
    {
        return self;
    }

    /// <summary>
    /// Atomically increments the int at index 17 (byte offset 68) of the disk object; mng
    /// decrements the same counter.
    /// </summary>
    internal static unsafe void mnf(CVirtualDisk* self)
    {
        InterlockedIncrement((int*)self + 17);
    }

    internal static unsafe void mng(CVirtualDisk* self)
    {
        InterlockedDecrement((int*)self + 17);
    }

    internal static unsafe CComPtr2* mnk(CComPtr2* self)
    {
        return self;
    }

    internal static unsafe IIGroupMgmt2* mnl(IIGroupMgmt2* self)
    {
        return self;
    }

    internal static unsafe IPathManagement* mnm(IPathManagement* self)
    {
        return self;
    }

    internal static unsafe ISnapDriveInterfaceVersion* mnn(ISnapDriveInterfaceVersion* self)
    {
        return self;
    }

    internal static unsafe IISCSIFabric* mno(IISCSIFabric* self)
    {
        return self;
    }

    internal static unsafe IFCPFabric* mnp(IFCPFabric* self)
    {
        return self;
    }

    internal static unsafe INTFSHolePunch* mnq(INTFSHolePunch* self)
    {
        return self;
    }

    internal static unsafe ITransportProtocol2* mnr(ITransportProtocol2* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk8* mns(IVirtualDisk8* self)
    {
        return self;
    }

    internal static unsafe IPassthroughDisk1* mnt(IPassthroughDisk1* self)
    {
        return self;
    }

    /// <summary>
    /// Forwards the container, reinterpreted as its ComPtrArr base, to nxv.
    /// </summary>
    internal static unsafe void mnv(ComPtrArrContainer* self)
    {
        nxv((ComPtrArr*)self);
    }

    internal static unsafe IIGroupMgmt1* mnx(IIGroupMgmt1* self)
    {
        return self;
    }

    internal static unsafe ITransportProtocol* mny(ITransportProtocol* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk7* mnz(IVirtualDisk7* self)
    {
        return self;
    }

    internal static unsafe IPassthroughDisk* moa(IPassthroughDisk* self)
    {
        return self;
    }

    /// <summary>
    /// Puts the dynamic array embedded 4 bytes into self into its empty state, the same way mms
    /// does: count and pointer both zero.
    /// </summary>
    internal static unsafe ComPtrArr* mob(ComPtrArr* self)
    {
        var ptrArr = (CComDynamicUnkArray*)((byte*)self + 4UL);
        *(int*)((byte*)ptrArr + 4UL) = 0;
        *(int*)ptrArr = 0;
        return self;
    }

    internal static unsafe IIGroupMgmt* moc(IIGroupMgmt* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk6* mod(IVirtualDisk6* self)
    {
        return self;
    }

    internal static unsafe ComPtr1* moe(ComPtr1* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk5* mof(IVirtualDisk5* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk4* mog(IVirtualDisk4* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk3* moh(IVirtualDisk3* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk2* moi(IVirtualDisk2* self)
    {
        return self;
    }

    internal static unsafe IVirtualDisk* moj(IVirtualDisk* self)
    {
        return self;
    }

    /// <summary>
    /// Returns the interface pointer stored in the first field of the WMI wrapper.
    /// </summary>
    internal static unsafe IWmiHyperV* mpo(CWmi* self)
    {
        var result = *(IWmiHyperV**)self;
        return result;
    }

    /// <summary>
    /// Passes the guard object itself, read as a string value, to tsb.
    /// </summary>
    internal static unsafe void mqb(CGuardValue1* self)
    {
        tsb((_String_val*)self);
    }

    /// <summary>
    /// Clears only the has-value flag at byte 1; byte 0 stays as it was and is not meaningful until
    /// mql runs.
    /// </summary>
    internal static unsafe HyperVSystemDetailsCache* mqk(HyperVSystemDetailsCache* self)
    {
        *(byte*)((byte*)self + 1UL) = 0;
        return self;
    }

    /// <summary>
    /// Stores the server-core answer in byte 0, then marks byte 1 so mqn reports the cache as
    /// filled.
    /// </summary>
    internal static unsafe void mql(HyperVSystemDetailsCache* self,
        [MarshalAs(UnmanagedType.U1)] bool isServerCore)
    {
        *(bool*)self = isServerCore;
        *(byte*)((byte*)self + 1UL) = 1;
    }

    /// <summary>
    /// Reports only whether a value has been cached, not the cached value itself.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool mqn(HyperVSystemDetailsCache* self)
    {
        var result = *(byte*)((byte*)self + 1UL) != 0;
        return result;
    }

    /// <summary>
    /// Returns the result of AzureCloudHelper.IsAzureVM; the initial false is always overwritten.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool mqs()
    {
        var result = false;
        result = AzureCloudHelper.IsAzureVM();
        var result2 = result;
        return result2;
    }

    /// <summary>
    /// Element count for 236-byte records; a 472-byte span between offsets 12 and 16 gives 2.
    /// </summary>
    internal static unsafe uint mqw(allocator2* self)
    {
        var num = (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 236);
        return num;
    }

    /// <summary>
    /// Bounds-checked indexing into 236-byte records.
    /// </summary>
    internal static unsafe hyperv_disk_info_t* mqy(allocator2* self, uint _Pos)
    {
        // _Pos equal to the count is rejected too, so with 2 records only 0 and 1 pass without a
        // report through _invalid_parameter_noinfo.
        if (_Pos >= (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 236))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(byte**)((byte*)self + 12UL);
        // Index 1 resolves to the begin pointer plus 236 bytes.
        var ptr2 = (hyperv_disk_info_t*)(ptr + (int)(_Pos * 236));

        return ptr2;
    }

    /// <summary>
    /// Element count for 108-byte records, using the same begin/end offsets as mqw.
    /// </summary>
    internal static unsafe uint mqz(allocator3* self)
    {
        var num = (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 108);
        return num;
    }

    /// <summary>
    /// Indexing for 108-byte records: index 3 maps to begin + 324, once it passes the same strict
    /// check.
    /// </summary>
    internal static unsafe hyperv_drive_info_t* mrb(allocator3* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 108))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(byte**)((byte*)self + 12UL);
        var ptr2 = (hyperv_drive_info_t*)(ptr + (int)(_Pos * 108));

        return ptr2;
    }

    /// <summary>
    /// Element count for 164-byte records, e.g. a 328-byte span yields 2.
    /// </summary>
    internal static unsafe uint mrc(allocator4* self)
    {
        var num = (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 164);
        return num;
    }

    /// <summary>
    /// Indexing for 164-byte records, with the same strict bounds check before begin + _Pos * 164
    /// is returned.
    /// </summary>
    internal static unsafe hyperv_controller_info_t* mre(allocator4* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 164))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(byte**)((byte*)self + 12UL);
        var ptr2 = (hyperv_controller_info_t*)(ptr + (int)(_Pos * 164));

        return ptr2;
    }

    /// <summary>
    /// Nulls the held interface pointer and returns self.
    /// </summary>
    internal static unsafe CComPtr1* mrf(CComPtr1* self)
    {
        *(int*)self = 0;
        return self;
    }

    /// <summary>
    /// Returns the address of the pointer slot itself, so a caller can write an interface pointer
    /// into it.
    /// </summary>
    internal static unsafe IWbemServices** mrh(CComPtr1* self)
    {
        var ptr = (IWbemServices**)self;
        var ptr2 = ptr;
        return ptr2;
    }

    /// <summary>
    /// Returns the stored pointer reinterpreted as the no-AddRef/Release view type.
    /// </summary>
    internal static unsafe NoAddRefReleaseOnCComPtr1* mri(CComPtr1* self)
    {
        var result = *(NoAddRefReleaseOnCComPtr1**)self;
        return result;
    }

    /// <summary>
    /// Builds the begin iterator: reads the begin pointer at offset 12 and validates it against
    /// [begin, end] before filling offsets 0 and 4.
    /// </summary>
    internal static unsafe vector_const_iterator2* mrl(vector3* self, vector_const_iterator2* iterator)
    {
        var ptr = *(hyperv_vm_info_t**)((byte*)self + 12UL);
        *(int*)iterator = 0;
        if (self == null || (uint)*(int*)((byte*)self + 12UL) > (uint)ptr ||
            (uint)ptr > (uint)*(int*)((byte*)self + 16UL))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)self;
        *(hyperv_vm_info_t**)((byte*)iterator + 4UL) = ptr;
        vector_const_iterator2* result = iterator;
        return result;
    }

    /// <summary>
    /// Builds the end iterator from the end pointer at offset 16; it passes the inclusive check
    /// because it equals the upper bound.
    /// </summary>
    internal static unsafe vector_const_iterator2* mrm(vector3* self, vector_const_iterator2* iterator)
    {
        var ptr = *(hyperv_vm_info_t**)((byte*)self + 16UL);
        *(int*)iterator = 0;
        if (self == null || (uint)*(int*)((byte*)self + 12UL) > (uint)ptr ||
            (uint)ptr > (uint)*(int*)((byte*)self + 16UL))
        {
            _invalid_parameter_noinfo();
        }

        *(int*)iterator = *(int*)self;
        *(hyperv_vm_info_t**)((byte*)iterator + 4UL) = ptr;
        vector_const_iterator2* result = iterator;
        return result;
    }

    /// <summary>
    /// Count of 292-byte records; 876 bytes of span gives 3.
    /// </summary>
    internal static unsafe uint mro(vector3* self)
    {
        var num = (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 292);
        return num;
    }

    /// <summary>
    /// Strict bounds check, then begin + _Pos * 292; index 2 of 3 lands 584 bytes in.
    /// </summary>
    internal static unsafe hyperv_vm_info_t* mrq(vector3* self, uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) / 292))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(byte**)((byte*)self + 12UL);
        var ptr2 = (hyperv_vm_info_t*)(ptr + (int)(_Pos * 292));

        return ptr2;
    }

    /// <summary>
    /// Returns the string object unchanged.
    /// </summary>
    internal static unsafe wstring* mry(wstring* self)
    {
        return self;
    }

    /// <summary>
    /// Stores inVal in the first field; the dtor argument is not kept.
    /// </summary>
    internal static unsafe SmartMinimalHeapAlloc* mse(SmartMinimalHeapAlloc* self, ushort* inVal,
        CCoFreeDtor dtor)
    {
        *(ushort**)self = inVal;
        return self;
    }

    /// <summary>
    /// Returns the stored raw pointer without giving up ownership.
    /// </summary>
    internal static unsafe ushort* msf(SmartMinimalHeapAlloc* self)
    {
        var ptr = *(ushort**)self;
        var ptr2 = ptr;
        return ptr2;
    }

    /// <summary>
    /// Releases the held pointer with CoTaskMemFree when it is non-zero.
    /// </summary>
    internal static unsafe void msh(SmartMinimalHeapAlloc* self)
    {
        if (*(int*)self != 0)
        {
            var ptr = *(void**)self;
            if (ptr != null)
            {
                CoTaskMemFree(ptr);
                ptr = null;
            }
        }
    }

    /// <summary>
    /// Shifting the byte span right by 5 divides it by 32, so 96 bytes yield 3 elements.
    /// </summary>
    internal static unsafe uint msm(allocator5* self)
    {
        var num = (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) >> 5);
        return num;
    }

    /// <summary>
    /// The same 32-byte element count, taken over the access-point collection.
    /// </summary>
    internal static unsafe uint mss(__unnamed_type_DatasetAccessPointsCollection* self)
    {
        return (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) >> 5);
    }

    /// <summary>
    /// Bounds-checked access to 32-byte access-point records; _Pos must be below the mss count, and
    /// index 2 maps to begin + 64.
    /// </summary>
    internal static unsafe _tagDatasetAccessPoint* mst(__unnamed_type_DatasetAccessPointsCollection* self,
        uint _Pos)
    {
        if (_Pos >= (uint)((*(int*)((byte*)self + 16UL) - *(int*)((byte*)self + 12UL)) >> 5))
        {
            _invalid_parameter_noinfo();
        }

        var ptr = *(byte**)((byte*)self + 12UL);
        var ptr2 = (_tagDatasetAccessPoint*)(ptr + (int)(_Pos * 32));

        return ptr2;
    }
}
