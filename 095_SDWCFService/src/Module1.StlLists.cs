/*
 * Helpers for native containers of records of several types held in unmanaged memory. Each element
 * type usually gets a method returning a fixed constant, an allocator that forwards a count, and a
 * deallocator that hands the block to delete. For record types there is also a pass that walks a
 * range at that type's byte stride, in most cases calling a per-element cleanup routine. Iterator
 * builders fill a caller-owned two-word pair: the owner word copied from the container, then a
 * 32-bit position checked against the bounds words at offsets 12 and 16. Distance helpers turn the
 * byte gap between two such pairs into an element count.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Xml.Serialization;
using Microsoft.Win32;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;

internal partial class Module1
{
    /// <summary>
    /// Uses the this-call convention, so its pointer argument is the object the native routine acts
    /// on; the destroy passes call it on each element or on a part of one.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.ThisCall, SetLastError = true), SuppressUnmanagedCodeSecurity]
    unsafe public static extern void tsb(std.de* p0);

    /// <summary>
    /// Every deallocator in this class passes its block here with no size, so the count those
    /// deallocators receive has no effect on the release.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
    unsafe public static extern void delete(void* p0);

    /// <summary>
    /// Called by the bounds and owner checks below. Each checking method still writes its output
    /// after this call, and none of them reads a result from it.
    /// </summary>
    [DllImport("", EntryPoint = "", CallingConvention = CallingConvention.Cdecl, SetLastError = true), SuppressUnmanagedCodeSecurity]
    unsafe public static extern void _invalid_parameter_noinfo();

    /// <summary>
    /// Releases the block at _Ptr through delete; a and the element count are not read.
    /// </summary>
    internal unsafe static void sfc(std.qw* a, DatasetsNative._tagBackupVersionMemInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// The ternary compares a fixed constant with 1, and the constant is the larger, so the result
    /// is always that constant whatever a points to.
    /// </summary>
    internal unsafe static uint sfd(std.bqy* a)
    {
        return (0x1414141) > (1) ? (0x1414141) : (1);
    }

    /// <summary>
    /// Runs tia on every element in [_First, _Last) so each one can release what it holds before
    /// the block itself is freed. The pointer moves in 204-byte steps and stops only on exact
    /// equality, so the range length must be a whole multiple of 204: a 408-byte range makes two
    /// calls, and an empty range makes none.
    /// </summary>
    internal unsafe static void sfe(std.bqy* a, DatasetsNative._tagDPBackupInfo* _First, DatasetsNative._tagDPBackupInfo* _Last)
    {
        DatasetsNative._tagDPBackupInfo* _Next = _Last;
        for (DatasetsNative._tagDPBackupInfo* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagDPBackupInfo*)((byte*)_Chunk + 204))
        {
            tia(_Chunk);
        }
    }

    /// <summary>
    /// Frees the block through delete; the owner pointer and count are ignored.
    /// </summary>
    internal unsafe static void sfh(std.btk* a, DatasetsNative._tagDPBackupInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Gets storage for _Count elements from sux, with 0 as the second argument, and returns that
    /// pointer as is.
    /// </summary>
    internal unsafe static DatasetsNative._tagDPBackupInfo* sfi(std.btk* a, uint _Count)
    {
        DatasetsNative._tagDPBackupInfo* r = sux(_Count, 0);
        return r;
    }

    internal unsafe static uint sfj(std.bqz* a)
    {
        return (0x129e412) > (1) ? (0x129e412) : (1);
    }

    /// <summary>
    /// Same walk as sfe, but it uses 220-byte steps and calls tib on each element, so _Last must
    /// sit a multiple of 220 bytes past _First.
    /// </summary>
    internal unsafe static void sfk(std.bqz* a, DatasetsNative._tagDPBackupLocationInfo* _First, DatasetsNative._tagDPBackupLocationInfo* _Last)
    {
        DatasetsNative._tagDPBackupLocationInfo* _Next = _Last;
        for (DatasetsNative._tagDPBackupLocationInfo* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagDPBackupLocationInfo*)((byte*)_Chunk + 220))
        {
            tib(_Chunk);
        }
    }

    internal unsafe static void sfn(std.bto* a, DatasetsNative._tagDPBackupLocationInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards _Count to sva with a zero second argument and returns its pointer.
    /// </summary>
    internal unsafe static DatasetsNative._tagDPBackupLocationInfo* sfo(std.bto* a, uint _Count)
    {
        DatasetsNative._tagDPBackupLocationInfo* r = sva(_Count, 0);
        return r;
    }

    /// <summary>
    /// Builds an iterator at the container's current position into _Dest and returns _Dest, so the
    /// call can be used as an expression. The first word of _Dest is cleared before the check, so a
    /// caller never sees a stale owner word there.
    /// </summary>
    internal unsafe static std.bws* rth(std.bqo* a, std.bws* _Dest)
    {
        // The position is the word at offset 12, which is also the lower bound used in the check
        // below.
        DatasetsNative._tagSnapshotLocator* cur = (DatasetsNative._tagSnapshotLocator*)*(uint*)((ulong)a + 12);
        *(uint*)_Dest = 0;
        // Because cur is taken from the lower-bound word itself, a non-null container fails this
        // test only when its word at offset 16 is below its word at offset 12.
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            // After this report the method still fills _Dest, so the output is written either way.
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    internal unsafe static uint sfp(std.bqo* a)
    {
        return (0x2492492) > (1) ? (0x2492492) : (1);
    }

    /// <summary>
    /// Calls rfh on each element in 112-byte steps; equal pointers make no calls.
    /// </summary>
    internal unsafe static void sfq(std.bqo* a, DatasetsNative._tagSnapshotLocator* _First, DatasetsNative._tagSnapshotLocator* _Last)
    {
        DatasetsNative._tagSnapshotLocator* _Next = _Last;
        for (DatasetsNative._tagSnapshotLocator* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagSnapshotLocator*)((byte*)_Chunk + 112))
        {
            rfh(_Chunk);
        }
    }

    internal unsafe static void sfu(std.bts* a, DatasetsNative._tagSnapshotLocator* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards _Count and 0 to svg and returns the resulting block pointer.
    /// </summary>
    internal unsafe static DatasetsNative._tagSnapshotLocator* sfv(std.bts* a, uint _Count)
    {
        DatasetsNative._tagSnapshotLocator* r = svg(_Count, 0);
        return r;
    }

    /// <summary>
    /// Same construction as rth for this element type: the position is the word at offset 12, it is
    /// checked against offsets 12 and 16, and then the owner word and position are stored in _Dest.
    /// </summary>
    internal unsafe static std.bwu* rts(std.bqp* a, std.bwu* _Dest)
    {
        DatasetsNative._tagStorageResourceMapping* cur = (DatasetsNative._tagStorageResourceMapping*)*(uint*)((ulong)a + 12);
        *(uint*)_Dest = 0;
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    internal unsafe static uint sfw(std.bqp* a)
    {
        return (0x2aaaaaa) > (1) ? (0x2aaaaaa) : (1);
    }

    /// <summary>
    /// Walks 96-byte elements and calls rfj on each one.
    /// </summary>
    internal unsafe static void sfx(std.bqp* a, DatasetsNative._tagStorageResourceMapping* _First, DatasetsNative._tagStorageResourceMapping* _Last)
    {
        DatasetsNative._tagStorageResourceMapping* _Next = _Last;
        for (DatasetsNative._tagStorageResourceMapping* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagStorageResourceMapping*)((byte*)_Chunk + 96))
        {
            rfj(_Chunk);
        }
    }

    internal unsafe static void sgb(std.btw* a, DatasetsNative._tagStorageResourceMapping* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates through svm with the count and a zero flag.
    /// </summary>
    internal unsafe static DatasetsNative._tagStorageResourceMapping* sgc(std.btw* a, uint _Count)
    {
        DatasetsNative._tagStorageResourceMapping* r = svm(_Count, 0);
        return r;
    }

    /// <summary>
    /// Builds a begin-style iterator for this container in the same way as rth, writing the owner
    /// word first and the position second.
    /// </summary>
    internal unsafe static std.bww* ruc(std.bqq* a, std.bww* _Dest)
    {
        DatasetsNative._tagAccessPointSpecification* cur = (DatasetsNative._tagAccessPointSpecification*)*(uint*)((ulong)a + 12);
        *(uint*)_Dest = 0;
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    internal unsafe static uint sgd(std.bqq* a)
    {
        return (0x71c71c7) > (1) ? (0x71c71c7) : (1);
    }

    /// <summary>
    /// Each element is 36 bytes and tsb receives the address 4 bytes into it rather than its start.
    /// An element at P gets tsb(P + 4), and the next one gets tsb(P + 40).
    /// </summary>
    internal unsafe static void sge(std.bqq* a, DatasetsNative._tagAccessPointSpecification* _First, DatasetsNative._tagAccessPointSpecification* _Last)
    {
        DatasetsNative._tagAccessPointSpecification* _Next = _Last;
        for (DatasetsNative._tagAccessPointSpecification* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagAccessPointSpecification*)((byte*)_Chunk + 36))
        {
            tsb((std.de*)((byte*)_Chunk + 4));
        }
    }

    internal unsafe static void sgi(std.bua* a, DatasetsNative._tagAccessPointSpecification* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Delegates allocation of _Count elements to svs.
    /// </summary>
    internal unsafe static DatasetsNative._tagAccessPointSpecification* sgj(std.bua* a, uint _Count)
    {
        DatasetsNative._tagAccessPointSpecification* r = svs(_Count, 0);
        return r;
    }

    internal unsafe static uint sgk(std.bra* a)
    {
        return (0x15555555) > (1) ? (0x15555555) : (1);
    }

    internal unsafe static void sgl(std.bra* a, DatasetsNative._tagRetentionInfo* _First, DatasetsNative._tagRetentionInfo* _Last)
    {
        DatasetsNative._tagRetentionInfo* _Next = _Last;
        for (DatasetsNative._tagRetentionInfo* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagRetentionInfo*)((byte*)_Chunk + 12))
        {
        }
    }

    internal unsafe static void sgo(std.bue* a, DatasetsNative._tagRetentionInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates through svv and returns its pointer unchanged.
    /// </summary>
    internal unsafe static DatasetsNative._tagRetentionInfo* sgp(std.bue* a, uint _Count)
    {
        DatasetsNative._tagRetentionInfo* r = svv(_Count, 0);
        return r;
    }

    /// <summary>
    /// Calls tic on each element in 68-byte steps.
    /// </summary>
    internal unsafe static void sgq(std.lc* a, DatasetsNative._tagBackupIdInfo* _First, DatasetsNative._tagBackupIdInfo* _Last)
    {
        DatasetsNative._tagBackupIdInfo* _Next = _Last;
        for (DatasetsNative._tagBackupIdInfo* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagBackupIdInfo*)((byte*)_Chunk + 68))
        {
            tic(_Chunk);
        }
    }

    internal unsafe static void sgr(std.re* a, DatasetsNative._tagBackupIdInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    internal unsafe static uint sgs(std.brb* a)
    {
        return (0x1d41d41) > (1) ? (0x1d41d41) : (1);
    }

    /// <summary>
    /// Calls tid on each element in 140-byte steps; the distance from _First to _Last must divide
    /// by 140.
    /// </summary>
    internal unsafe static void sgt(std.brb* a, DatasetsNative._tagBackupVersionInfo* _First, DatasetsNative._tagBackupVersionInfo* _Last)
    {
        DatasetsNative._tagBackupVersionInfo* _Next = _Last;
        for (DatasetsNative._tagBackupVersionInfo* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagBackupVersionInfo*)((byte*)_Chunk + 140))
        {
            tid(_Chunk);
        }
    }

    internal unsafe static void sgw(std.bui* a, DatasetsNative._tagBackupVersionInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Forwards the count to svz.
    /// </summary>
    internal unsafe static DatasetsNative._tagBackupVersionInfo* sgx(std.bui* a, uint _Count)
    {
        DatasetsNative._tagBackupVersionInfo* r = svz(_Count, 0);
        return r;
    }

    /// <summary>
    /// Builds an iterator whose position is the word at offset 12 of the container, that is the
    /// lower end of the checked range.
    /// </summary>
    internal unsafe static std.yc* nbi(std.ga* a, std.yc* _Dest)
    {
        _tagRestoreContext* cur = (_tagRestoreContext*)*(uint*)((ulong)a + 12);
        *(uint*)_Dest = 0;
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    /// <summary>
    /// Unlike nbi, the position comes from the word at offset 16, the upper end of the checked
    /// range, so this pair marks the far end. For a non-null container the report fires only when
    /// that word lies below the word at offset 12.
    /// </summary>
    internal unsafe static std.yc* nbj(std.ga* a, std.yc* _Dest)
    {
        _tagRestoreContext* cur = (_tagRestoreContext*)*(uint*)((ulong)a + 16);
        *(uint*)_Dest = 0;
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    internal unsafe static uint sgz(std.ld* a)
    {
        return (0x9249249) > (1) ? (0x9249249) : (1);
    }

    internal unsafe static void shc(std.rm* a, _tagDatsetRestoreJob* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates _Count restore-job elements through swb.
    /// </summary>
    internal unsafe static _tagDatsetRestoreJob* shd(std.rm* a, uint _Count)
    {
        _tagDatsetRestoreJob* r = swb(_Count, 0);
        return r;
    }

    /// <summary>
    /// Builds an iterator for an explicit position inside a vector. _Ptr must lie between the
    /// vector's words at offsets 12 and 16, both ends included. For example, with bounds 0x100 and
    /// 0x200, a _Ptr of 0x180 or 0x200 passes, while 0x210 is reported. In every case a receives
    /// the vector's first word and _Ptr as a 32-bit word.
    /// </summary>
    internal unsafe static std.co* rvh(std.co* a, _tagDatsetRestoreJob* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(uint*)a = 0;
        if (_Pvector == null || (ulong)*(uint*)((ulong)_Pvector + 12) > (ulong)_Ptr || (ulong)_Ptr > (ulong)*(uint*)((ulong)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)a = *(uint*)_Pvector;
        *(uint*)((ulong)a + 4) = (uint)_Ptr;
        return a;
    }

    internal unsafe static uint she(std.lf* a)
    {
        return (0x3fffffff) > (1) ? (0x3fffffff) : (1);
    }

    internal unsafe static void shf(std.lf* a, snap_mirror_update** _First, snap_mirror_update** _Last)
    {
        snap_mirror_update** _Last_1 = _Last;
        std._Scalar_ptr_iterator_tag tag;
        snap_mirror_update** cur = _First;
    }

    internal unsafe static void shi(std.rq* a, snap_mirror_update** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates _Count pointer slots through swe.
    /// </summary>
    internal unsafe static snap_mirror_update** shj(std.rq* a, uint _Count)
    {
        snap_mirror_update** r = swe(_Count, 0);
        return r;
    }

    /// <summary>
    /// Returns the address 8 bytes into the node, where the node's stored value begins; no memory
    /// is read.
    /// </summary>
    internal unsafe static BUSYSNAP** shk(std.tg._Node* _Pnode)
    {
        BUSYSNAP** busysnap_pi_list = (BUSYSNAP**)((byte*)_Pnode + 8);
        return (BUSYSNAP**)busysnap_pi_list;
    }

    /// <summary>
    /// Allocates nodes through swg, passing the count with 0.
    /// </summary>
    internal unsafe static std.tg._Node* shm(std.yd* a, uint _Count)
    {
        std.tg._Node* r = swg(_Count, 0);
        return r;
    }

    /// <summary>
    /// Copies the first word of _Val into the slot at _Ptr only when _Ptr is non-null. A null
    /// destination leaves memory untouched, and nothing is returned.
    /// </summary>
    internal unsafe static void shn(std.ye* a, std.tg._Node** _Ptr, std.tg._Node** _Val)
    {
        std.tg._Node** result;
        void* ptr = _Ptr;
        result = (std.tg._Node**)ptr;
        if (ptr != null)
        {
            *(uint*)result = *(uint*)_Val;
        }
        else
        {
            result = null;
        }
    }

    internal unsafe static void sho(std.ye* a, std.tg._Node** _Ptr)
    {
    }

    /// <summary>
    /// Builds an iterator at the word at offset 12 of the container, checked against offsets 12 and
    /// 16, and writes it into _Dest.
    /// </summary>
    internal unsafe static std.bxa* rvz(std.bqn* a, std.bxa* _Dest)
    {
        __tagSDNativeResourceInfoInput* cur = (__tagSDNativeResourceInfoInput*)*(uint*)((ulong)a + 12);
        *(uint*)_Dest = 0;
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    internal unsafe static uint shp(std.bqn* a)
    {
        return (0x7ffffff) > (1) ? (0x7ffffff) : (1);
    }

    /// <summary>
    /// Calls tsb on the start of each 32-byte element, treating the element's leading part as the
    /// object to clean up.
    /// </summary>
    internal unsafe static void shq(std.bqn* a, __tagSDNativeResourceInfoInput* _First, __tagSDNativeResourceInfoInput* _Last)
    {
        __tagSDNativeResourceInfoInput* _Next = _Last;
        for (__tagSDNativeResourceInfoInput* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (__tagSDNativeResourceInfoInput*)((byte*)_Chunk + 32))
        {
            tsb((std.de*)_Chunk);
        }
    }

    internal unsafe static void shu(std.bum* a, __tagSDNativeResourceInfoInput* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates through swo and returns its pointer.
    /// </summary>
    internal unsafe static __tagSDNativeResourceInfoInput* shv(std.bum* a, uint _Count)
    {
        __tagSDNativeResourceInfoInput* r = swo(_Count, 0);
        return r;
    }

    internal unsafe static uint shw(std.brm* a)
    {
        return (0x2108421) > (1) ? (0x2108421) : (1);
    }

    /// <summary>
    /// Calls tie on each element in 124-byte steps.
    /// </summary>
    internal unsafe static void shx(std.brm* a, __tagSDNativeResourceInfo* _First, __tagSDNativeResourceInfo* _Last)
    {
        __tagSDNativeResourceInfo* _Next = _Last;
        for (__tagSDNativeResourceInfo* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (__tagSDNativeResourceInfo*)((byte*)_Chunk + 124))
        {
            tie(_Chunk);
        }
    }

    internal unsafe static void sia(std.buq* a, __tagSDNativeResourceInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates _Count elements through swr.
    /// </summary>
    internal unsafe static __tagSDNativeResourceInfo* sib(std.buq* a, uint _Count)
    {
        __tagSDNativeResourceInfo* r = swr(_Count, 0);
        return r;
    }

    internal unsafe static uint sic(std.brn* a)
    {
        return (0x2e8ba2e) > (1) ? (0x2e8ba2e) : (1);
    }

    /// <summary>
    /// Calls tht with a second argument of 0 on each element in 88-byte steps.
    /// </summary>
    internal unsafe static void sid(std.brn* a, _SNAPSHOT_DRIVE_INFO_STG* _First, _SNAPSHOT_DRIVE_INFO_STG* _Last)
    {
        _SNAPSHOT_DRIVE_INFO_STG* _Next = _Last;
        for (_SNAPSHOT_DRIVE_INFO_STG* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (_SNAPSHOT_DRIVE_INFO_STG*)((byte*)_Chunk + 88))
        {
            tht(_Chunk, 0u);
        }
    }

    internal unsafe static void sih(std.buu* a, _SNAPSHOT_DRIVE_INFO_STG* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates through swx with the count and 0.
    /// </summary>
    internal unsafe static _SNAPSHOT_DRIVE_INFO_STG* sii(std.buu* a, uint _Count)
    {
        _SNAPSHOT_DRIVE_INFO_STG* r = swx(_Count, 0);
        return r;
    }

    /// <summary>
    /// Same bounds-checked construction as rvh, but for 88-byte drive-info elements; the pair that
    /// results is what sik compares.
    /// </summary>
    internal unsafe static std.bpw* sij(std.bpw* a, _SNAPSHOT_DRIVE_INFO_STG* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(uint*)a = 0;
        if (_Pvector == null || (ulong)*(uint*)((ulong)_Pvector + 12) > (ulong)_Ptr || (ulong)_Ptr > (ulong)*(uint*)((ulong)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)a = *(uint*)_Pvector;
        *(uint*)((ulong)a + 4) = (uint)_Ptr;
        return a;
    }

    /// <summary>
    /// Returns how many elements lie between two iterators. Both must carry the same nonzero owner
    /// word, otherwise the mismatch is reported. The gap between their position words is divided by
    /// 88: positions 0x1000 and 0xF50 differ by 176 bytes, giving 2. A negative gap gives a
    /// negative count.
    /// </summary>
    internal unsafe static int sik(std.bpw* a, std.bpw* _Right)
    {
        if (!(*(int*)a != 0 && *(int*)a == *(int*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int r = (*(int*)((ulong)a + 4) - *(int*)((ulong)_Right + 4)) / 88;
        return r;
    }

    /// <summary>
    /// Builds an iterator at the word at offset 12 for a container of result pointers, using the
    /// same check as rth.
    /// </summary>
    internal unsafe static std.bxe* sim(std.brz* a, std.bxe* _Dest)
    {
        _SnapshotDeleteResult** cur = (_SnapshotDeleteResult**)*(uint*)((ulong)a + 12);
        *(uint*)_Dest = 0;
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    internal unsafe static uint sin(std.brz* a)
    {
        return (0x3fffffff) > (1) ? (0x3fffffff) : (1);
    }

    internal unsafe static void sio(std.brz* a, _SnapshotDeleteResult** _First, _SnapshotDeleteResult** _Last)
    {
        _SnapshotDeleteResult** _Last_1 = _Last;
        std._Scalar_ptr_iterator_tag tag;
        _SnapshotDeleteResult** cur = _First;
    }

    internal unsafe static void sis(std.buy* a, _SnapshotDeleteResult** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates _Count pointer slots through sxd.
    /// </summary>
    internal unsafe static _SnapshotDeleteResult** sit(std.buy* a, uint _Count)
    {
        _SnapshotDeleteResult** r = sxd(_Count, 0);
        return r;
    }

    /// <summary>
    /// Same iterator construction as sim for the rename-result pointer container.
    /// </summary>
    internal unsafe static std.bxg* siu(std.bsd* a, std.bxg* _Dest)
    {
        _SnapshotRenameResult** cur = (_SnapshotRenameResult**)*(uint*)((ulong)a + 12);
        *(uint*)_Dest = 0;
        if (a == null || (ulong)*(uint*)((ulong)a + 12) > (ulong)cur || (ulong)cur > (ulong)*(uint*)((ulong)a + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)_Dest = *(uint*)a;
        *(uint*)((ulong)_Dest + 4) = (uint)cur;
        return _Dest;
    }

    internal unsafe static uint siv(std.bsd* a)
    {
        return (0x3fffffff) > (1) ? (0x3fffffff) : (1);
    }

    internal unsafe static void siw(std.bsd* a, _SnapshotRenameResult** _First, _SnapshotRenameResult** _Last)
    {
        _SnapshotRenameResult** _Last_1 = _Last;
        std._Scalar_ptr_iterator_tag tag;
        _SnapshotRenameResult** cur = _First;
    }

    internal unsafe static void sja(std.bvc* a, _SnapshotRenameResult** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates pointer slots through sxj.
    /// </summary>
    internal unsafe static _SnapshotRenameResult** sjb(std.bvc* a, uint _Count)
    {
        _SnapshotRenameResult** r = sxj(_Count, 0);
        return r;
    }

    internal unsafe static uint sjc(std.bsf* a)
    {
        return (0x2492492) > (1) ? (0x2492492) : (1);
    }

    /// <summary>
    /// Walks 112-byte elements and passes each one to tig, viewed as the policy type that the
    /// element starts with.
    /// </summary>
    internal unsafe static void sjd(std.bsf* a, DatasetsNative._tagDPPolicyInfo* _First, DatasetsNative._tagDPPolicyInfo* _Last)
    {
        DatasetsNative._tagDPPolicyInfo* _Next = _Last;
        for (DatasetsNative._tagDPPolicyInfo* _Chunk = _First, _Chunk_next = _Next; _Chunk != _Chunk_next; _Chunk = (DatasetsNative._tagDPPolicyInfo*)((byte*)_Chunk + 112))
        {
            tig((DatasetsNative._tagDPPolicy*)_Chunk);
        }
    }

    internal unsafe static void sjg(std.bvg* a, DatasetsNative._tagDPPolicyInfo* _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates through sxm.
    /// </summary>
    internal unsafe static DatasetsNative._tagDPPolicyInfo* sjh(std.bvg* a, uint _Count)
    {
        DatasetsNative._tagDPPolicyInfo* r = sxm(_Count, 0);
        return r;
    }

    internal unsafe static uint sji(std.bsg* a)
    {
        return (0x3fffffff) > (1) ? (0x3fffffff) : (1);
    }

    internal unsafe static void sjj(std.bsg* a, Snapshot_GetFlexCloneStatus** _First, Snapshot_GetFlexCloneStatus** _Last)
    {
        Snapshot_GetFlexCloneStatus** _Last_1 = _Last;
        std._Scalar_ptr_iterator_tag tag;
        Snapshot_GetFlexCloneStatus** cur = _First;
    }

    internal unsafe static void sjm(std.bvk* a, Snapshot_GetFlexCloneStatus** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates pointer slots through sxp.
    /// </summary>
    internal unsafe static Snapshot_GetFlexCloneStatus** sjn(std.bvk* a, uint _Count)
    {
        Snapshot_GetFlexCloneStatus** r = sxp(_Count, 0);
        return r;
    }

    internal unsafe static uint sjo(std.bsh* a)
    {
        return (0x3fffffff) > (1) ? (0x3fffffff) : (1);
    }

    internal unsafe static void sjp(std.bsh* a, SDSnapshot_Operation_Result** _First, SDSnapshot_Operation_Result** _Last)
    {
        SDSnapshot_Operation_Result** _Last_1 = _Last;
        std._Scalar_ptr_iterator_tag tag;
        SDSnapshot_Operation_Result** cur = _First;
    }

    internal unsafe static void sjs(std.bvo* a, SDSnapshot_Operation_Result** _Ptr, uint __unnamed001)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Allocates pointer slots through sxs.
    /// </summary>
    internal unsafe static SDSnapshot_Operation_Result** sjt(std.bvo* a, uint _Count)
    {
        SDSnapshot_Operation_Result** r = sxs(_Count, 0);
        return r;
    }

    /// <summary>
    /// Builds a list iterator. The node pointer is stored in the second word before the list is
    /// checked, and the first word is then set from the list's first word. A null list is reported.
    /// </summary>
    internal unsafe static std.bpz.const_iterator* sju(std.bpz.const_iterator* a, std.bwa._Node* _Pnode, std.bpz* _Plist)
    {
        *(uint*)a = 0;
        *(uint*)((ulong)a + 4) = (uint)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)a = *(uint*)_Plist;
        return a;
    }

    /// <summary>
    /// Moves the iterator in place through spw and returns the same pointer, so the caller's
    /// iterator itself changes.
    /// </summary>
    internal unsafe static std.bpz.const_iterator* sjw(std.bpz.const_iterator* a)
    {
        spw(a);
        std.bpz.const_iterator* r = a;
        return r;
    }

    /// <summary>
    /// List-iterator construction in the same form as sju, for a different list type.
    /// </summary>
    internal unsafe static std.lg.brc* ryk(std.lg.brc* a, std.tg._Node* _Pnode, std.lg* _Plist)
    {
        *(uint*)a = 0;
        *(uint*)((ulong)a + 4) = (uint)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)a = *(uint*)_Plist;
        return a;
    }

    /// <summary>
    /// Returns the address 12 bytes into the node, where its queue value begins.
    /// </summary>
    internal unsafe static std.bqu* sjy(std.bwb._Node* _Pnode)
    {
        std.bqu* bqueue_struct = (std.bqu*)((byte*)_Pnode + 12);
        return (std.bqu*)bqueue_struct;
    }

    /// <summary>
    /// Reads the 32-bit word at offset 28 of the container and returns it unchanged.
    /// </summary>
    internal unsafe static uint sjz(std.bpq* a)
    {
        return (uint)(*(uint*)((ulong)a + 28));
    }

    /// <summary>
    /// Returns a fixed constant, since it is larger than 1.
    /// </summary>
    internal unsafe static uint ska(std.bpq* a)
    {
        return (0x7ffffff) > (1) ? (0x7ffffff) : (1);
    }

    [SpecialName]
    internal unsafe static std.bxl* rzl(std.bxl* a, std.bxl* _Left)
    {
        return a;
    }

    internal unsafe static void skf(std.byv* a, std.bwb._Node** _Ptr)
    {
    }

    /// <summary>
    /// Produces an iterator with no owner and no node, because both words are zero.
    /// </summary>
    internal unsafe static std.bpq.const_iterator* skg(std.bpq.const_iterator* a)
    {
        *(uint*)a = 0;
        *(uint*)((ulong)a + 4) = 0;
        return a;
    }

    /// <summary>
    /// Same construction as sju, for this list type: the node goes in the second word and the
    /// list's first word goes in the first.
    /// </summary>
    internal unsafe static std.bpq.const_iterator* skg(std.bpq.const_iterator* a, std.bwb._Node* _Pnode, std.bpq* _Plist)
    {
        *(uint*)a = 0;
        *(uint*)((ulong)a + 4) = (uint)_Pnode;
        if (_Plist == null)
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)a = *(uint*)_Plist;
        return a;
    }

    /// <summary>
    /// Advances or retreats the iterator in place through sqb and returns it.
    /// </summary>
    internal unsafe static std.bpq.const_iterator* ski(std.bpq.const_iterator* a)
    {
        sqb(a);
        std.bpq.const_iterator* r = a;
        return r;
    }

    /// <summary>
    /// Bounds-checked iterator construction for an element pointer _Ptr, using the vector's words
    /// at offsets 12 and 16 as in rvh.
    /// </summary>
    internal unsafe static std.hu* skk(std.hu* a, std.de* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(uint*)a = 0;
        if (_Pvector == null || (ulong)*(uint*)((ulong)_Pvector + 12) > (ulong)_Ptr || (ulong)_Ptr > (ulong)*(uint*)((ulong)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)a = *(uint*)_Pvector;
        *(uint*)((ulong)a + 4) = (uint)_Ptr;
        return a;
    }

    /// <summary>
    /// Element distance between two iterators with the same nonzero owner word, using a 28-byte
    /// element size. A gap of 84 bytes gives 3. Integer division drops any remainder toward zero.
    /// </summary>
    internal unsafe static int skm(std.ly* a, std.ly* _Right)
    {
        if (!(*(int*)a != 0 && *(int*)a == *(int*)_Right))
        {
            _invalid_parameter_noinfo();
        }

        int r = (*(int*)((ulong)a + 4) - *(int*)((ulong)_Right + 4)) / 28;
        return r;
    }

    /// <summary>
    /// Builds a checked iterator at _Ptr over the vector's bounds, in the same way as rvh.
    /// </summary>
    internal unsafe static std.ajm* skn(std.ajm* a, DatasetsNative._tagDfmMetadata* _Ptr, std._Container_base_aux* _Pvector)
    {
        *(uint*)a = 0;
        if (_Pvector == null || (ulong)*(uint*)((ulong)_Pvector + 12) > (ulong)_Ptr || (ulong)_Ptr > (ulong)*(uint*)((ulong)_Pvector + 16))
        {
            _invalid_parameter_noinfo();
        }

        *(uint*)a = *(uint*)_Pvector;
        *(uint*)((ulong)a + 4) = (uint)_Ptr;
        return a;
    }
}
