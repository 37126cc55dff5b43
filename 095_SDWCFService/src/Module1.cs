internal unsafe partial class Module1 {
  /// <summary>
  /// Bodies are empty, so calling any of these eight methods has no effect.
  /// </summary>
  internal static void ldb() {}
  internal static void ldc() {}
  internal static void ldd() {}
  internal static void lde() {}
  internal static void ldf() {}
  internal static void ldo() {}
  internal static void ldp() {}
  internal static void ldx() {}


  /// <summary>
  /// Reinterprets the argument as std.kc* and forwards it to msb; nothing else happens here.
  /// </summary>
  internal static void leh(std.dg* a) => msb((std.kc*)a);


  /// <summary>
  /// Converts the argument with tsf and lets overload resolution pick the other IsItAVolumeName,
  /// returning its answer unchanged.
  /// </summary>
  internal static bool IsItAVolumeName(std.de* szVolumeName) {
    var isVolume = IsItAVolumeName(tsf(szVolumeName));
    return isVolume;
  }


  /// <summary>
  /// Both pointers are reinterpreted as std.kc* for msa, and a is returned so calls can be chained.
  /// </summary>
  internal static std.dg* lej(std.dg* a, std.dg* c) {
    msa((std.kc*)a, (std.kc*)c);
    return a;
  }


  /// <summary>
  /// Only the embedded name field goes through tsa; the type field is not touched.
  /// </summary>
  internal static DatasetsNative._tagDatasetAccessPoint* lel(DatasetsNative._tagDatasetAccessPoint* a) {
    tsa(&a->name);
    return a;
  }


  /// <summary>
  /// Runs tsb on the name field only; the access point's own storage is not released.
  /// </summary>
  internal static void lem(DatasetsNative._tagDatasetAccessPoint* a) => tsb(&a->name);

  /// <summary>
  /// Bit 0 of c decides whether the block is released after tsb: c=1 runs tsb then delete, while
  /// c=0 or c=2 runs tsb only. The address is returned in both cases, so after c&amp;1 it must not
  /// be dereferenced.
  /// </summary>
  internal static void* len(std.de* a, uint c) {
    tsb(a);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }

  /// <summary>
  /// Each owned pointer is checked, released and set to null, so a second call on the same struct
  /// skips everything. The string-like fields get tsb before delete; contents and properties are
  /// deleted directly without tsb.
  /// </summary>
  internal static void les(DatasetsNative._tagSnapshotContents* a) {
    if (null != a->contents) {
      delete(a->contents);
      a->contents = null;
    }
    if (null != a->snapshotName) {
      std.de* snapshotName = a->snapshotName;
      tsb(snapshotName);
      delete(snapshotName);
      a->snapshotName = null;
    }
    if (null != a->volumeName) {
      std.de* volumeName = a->volumeName;
      tsb(volumeName);
      delete(volumeName);
      a->volumeName = null;
    }
    if (null != a->filerName) {
      std.de* filerName = a->filerName;
      tsb(filerName);
      delete(filerName);
      a->filerName = null;
    }
    if (null != a->properties) {
      delete(a->properties);
      a->properties = null;
    }
    if (null != a->description) {
      std.de* description = a->description;
      tsb(description);
      delete(description);
      a->description = null;
    }
  }

  /// <summary>
  /// Reinterprets both pointers for msj and returns the destination.
  /// </summary>
  internal static filer_unique_id_t* lex(filer_unique_id_t* a, filer_unique_id_t* c) {
    msj((boost.ll*)a, (boost.ll*)c);
    return a;
  }

  /// <summary>
  /// The type field is copied by plain assignment and only address goes through trx.
  /// </summary>
  internal static filer_ip_address_t* ley(filer_ip_address_t* a, filer_ip_address_t* c) {
    a->type = c->type;
    trx(&a->address, &c->address);
    return a;
  }


  /// <summary>
  /// px is copied as a raw value while pn goes through lqp, so any bookkeeping lqp does applies to
  /// pn alone.
  /// </summary>
  internal static boost.ge* lez(boost.ge* a, boost.ge* c) {
    a->px = c->px;
    lqp(&a->pn, &c->pn);
    return a;
  }

  /// <summary>
  /// Returns the pointer unchanged; lfg below likewise does nothing with its argument.
  /// </summary>
  internal static CCLRWrapper* lff(CCLRWrapper* a) => a;


  internal static void lfg(CCLRWrapper* a) { }


  /// <summary>
  /// Data flows strfiler → tsf → managed string → DnsHelper lookup → marshalled into strlist; the
  /// result comes back only through strlist.
  /// </summary>
  internal static void lfh(std.de* strfiler, std.cw* strlist) {
    SDWCLRHelpers.ArrayStringMarshaler.MarshalManagedToNative(
      SDWCLRHelpers.DnsHelper.GetFilerNameAndIPaddresses(
        SDWCLRHelpers.StringMarshaler.NativeToManagedString(
          tsf(strfiler))), strlist);
  }


  /// <summary>
  /// Passes through the answer of RBACHelpers.IsDatasetCall with no local logic.
  /// </summary>
  internal static bool lfj() {
    bool isDatasetCall = SDWCLRHelpers.RBACHelpers.IsDatasetCall();
    return isDatasetCall;
  }

  /// <summary>
  /// Each forwarder in this run reinterprets its argument as another type and calls a shared
  /// routine. Several source types map to the same target, e.g. lfy, lgi, lgw, lhf and lhn all end
  /// in mxk, so a change to a target routine affects every one of them.
  /// </summary>
  internal static void lfy(std.mt* a) => mxk((std.tv*)a);

  internal static void lfz(std.nb* a) => lvy((std.ty*)a);

  internal static void lgb(std.nj* a) => lwp((std.ua*)a);

  internal static void lgc(std.nr* a) => lxc((std.ub*)a);

  internal static void lgd(std.nz* a) => lxo((std.uc*)a);

  internal static void lge(std.oh* a) => lye((std.ud*)a);

  internal static void lgf(std.oq* a) => lyq((std.ue*)a);

  internal static void lgg(std.os* a) => lza((std.uf*)a);

  internal static void lgh(std.pb* a) => myg((std.uo*)a);

  internal static void lgi(std.pc* a) => mxk((std.tv*)a);

  internal static void lgj(std.qb* a) => nag((std.va*)a);

  internal static void lgk(std.qf* a) => nap((std.vd*)a);

  internal static void lgl(std.rd* a) => nbc((std.vn*)a);

  internal static void lgm(std.rl* a) => nbp((std.vs*)a);

  /// <summary>
  /// Reinterprets the variant helper as boost.ij* for lus.
  /// </summary>
  internal static void lgn(boost.detail.variant.copy_into* a) => lus((boost.ij*)a);

  internal static void lgo(std.sh* a) => mzn((std.we*)a);

  /// <summary>
  /// Like the other one-argument methods that return their input below, this resets the iterator
  /// base through lmo, which sets _Myaux to null, leaving it unattached to any container.
  /// </summary>
  internal static std.sm* lgp(std.sm* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static void lgq(std.sn* a) => lvy((std.ty*)a);

  internal static void lgr(std.so* a) => lwp((std.ua*)a);

  internal static void lgs(std.sp* a) => lxc((std.ub*)a);

  internal static void lgt(std.sq* a) => lxo((std.uc*)a);

  internal static void lgu(std.sr* a) => lye((std.ud*)a);

  internal static void lgv(std.ss* a) => lyq((std.ue*)a);

  internal static void lgw(std.st* a) => mxk((std.tv*)a);

  internal static void lgx(std.su* a) => nag((std.va*)a);


  internal static std.sw* lgy(std.sw* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static void lgz(std.sx* a) => lvy((std.ty*)a);


  internal static void lha(std.sy* a) => lwp((std.ua*)a);


  internal static void lhb(std.ta* a) => lxc((std.ub*)a);


  internal static void lhc(std.tb* a) => lxo((std.uc*)a);


  internal static void lhd(std.tc* a) => lye((std.ud*)a);


  internal static void lhe(std.td* a) => lyq((std.ue*)a);


  internal static void lhf(std.te* a) => mxk((std.tv*)a);


  internal static void lhg(std.tf* a) => nag((std.va*)a);


  internal static void lhh(std.th* a) => lvy((std.ty*)a);


  internal static void lhi(std.ti* a) => lwp((std.ua*)a);


  internal static void lhj(std.tj* a) => lxc((std.ub*)a);


  internal static void lhk(std.tk* a) => lxo((std.uc*)a);


  internal static void lhl(std.tl* a) => lye((std.ud*)a);


  internal static void lhm(std.tn* a) => lyq((std.ue*)a);


  internal static void lhn(std.to* a) => mxk((std.tv*)a);


  internal static std.ww* lhp(std.ww* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yn* lhq(std.yn* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yo* lhr(std.yo* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yp* lhs(std.yp* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }

  /// <summary>
  /// Two-argument overload of lel: type is assigned directly and name is copied from c through tsa.
  /// </summary>
  internal static DatasetsNative._tagDatasetAccessPoint* lel(DatasetsNative._tagDatasetAccessPoint* a, DatasetsNative._tagDatasetAccessPoint* c) {
    a->type = c->type;
    tsa(&a->name, &c->name);
    return a;
  }


  internal static std.yr* lht(std.yr* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  /// <summary>
  /// type is copied by assignment; the list field is handled by mtc.
  /// </summary>
  internal static _tagDatsetRestoreJob* lhu(_tagDatsetRestoreJob* a, _tagDatsetRestoreJob* c) {
    a->type = c->type;
    mtc(&a->list, &c->list);
    return a;
  }


  internal static std.yt* lhv(std.yt* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yu* lhw(std.yu* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yw* lhx(std.yw* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yx* lhy(std.yx* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yy* lhz(std.yy* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.yz* lia(std.yz* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.aac* lib(std.aac* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.aaf* lic(std.aaf* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.aal* lid(std.aal* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.aam* lih(std.aam* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.aan* lii(std.aan* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.abn* lik(std.abn* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.abo* lil(std.abo* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.abp* liq(std.abp* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.abq* lir(std.abq* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }

  /// <summary>
  /// Reinterpret-and-forward to mgw; lit below does the same with mhe.
  /// </summary>
  internal static void lis(std.aby* a) => mgw((std.ace*)a);

  internal static void lit(std.acc* a) => mhe((std.aci*)a);


  internal static std.ack* liu(std.ack* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }


  internal static std.acl* liv(std.acl* a) {
    lmo((std._Iterator_base_aux*)a);
    return a;
  }



  /// <summary>
  /// Same bit-0 rule as len: lpc runs on the node's _Myval, then the node is deleted only when
  /// c&amp;1 is set, and the address is returned either way.
  /// </summary>
  internal static void* ljb(std.sx._Node* a, uint c) {
    lpc(&a->_Myval);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljc(std.ta._Node* a, uint c) {
    lpg(&a->_Myval);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* lje(std.tc._Node* a, uint c) {
    lpk(&a->_Myval);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  /// <summary>
  /// pn is released through lqo before the optional delete; px needs no step here.
  /// </summary>
  internal static void* ljg(boost.adt* a, uint c) {
    lqo(&a->pn);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  /// <summary>
  /// Same shape as lez: raw px copy, pn through lqp.
  /// </summary>
  internal static boost.adt* ljh(boost.adt* a, boost.adt* c) {
    a->px = c->px;
    lqp(&a->pn, &c->pn);
    return a;
  }


  internal static void* lji(std.sy._Node* a, uint c) {
    lpe(&a->_Myval);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljj(std.te._Node* a, uint c) {
    tsb(&a->_Myval);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }

  /// <summary>
  /// Runs lqo on pn without freeing the struct itself.
  /// </summary>
  internal static void ljk(boost.adt* a) => lqo(&a->pn);

  /// <summary>
  /// Copies the access point with tsc for the name, unlike the lel overload, which uses tsa.
  /// </summary>
  internal static DatasetsNative._tagDatasetAccessPoint* ljl(DatasetsNative._tagDatasetAccessPoint* a, DatasetsNative._tagDatasetAccessPoint* c) {
    a->type = c->type;
    tsc(&a->name, &c->name);
    DatasetsNative._tagDatasetAccessPoint* result = a;
    return result;
  }


  /// <summary>
  /// The ten string-like fields are copied with tsc and the three scalar fields by assignment. A
  /// field added to VMDK_INFO_ but not listed here keeps its old value in a.
  /// </summary>
  internal static VMDK_INFO_* ljm(VMDK_INFO_* a, VMDK_INFO_* c) {
    tsc(&a->filer,&c->filer);
    tsc(&a->volume, &c->volume);
    tsc(&a->qtree, &c->qtree); 
    tsc(&a->filename, &c->filename);
    tsc(&a->fcp_node_name,&c->fcp_node_name);
    tsc(&a->iscsi_node_name,&c->iscsi_node_name);
    tsc(&a->vsaview_dir,&c->vsaview_dir);
    tsc(&a->vm_name,&c->vm_name);
    tsc(&a->vm_os_desc,&c->vm_os_desc);
    tsc(&a->vdiskId,&c->vdiskId);
    a->isthinprovisioned = c->isthinprovisioned;
    a->extents = c->extents;
    a->creationtime = c->creationtime;
    VMDK_INFO_* result = a;
    return result;
  }


  /// <summary>
  /// The methods from here to lju follow the same pattern: run a field-level cleanup routine, then
  /// delete the block only when bit 0 of c is set, and return the address.
  /// </summary>
  internal static void* ljn(volume_info* a, uint c) {
    ljv(a);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljo(license_info_t* a, uint c) {
    ljw(a);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljp(DatasetsNative._tagDatasetAccessPoint* a, uint c) {
    tsb(&a->name);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljq(DatasetsNative._tagSnapshotContents* a, uint c) {
    les(a);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljr(_tagRestoreContext* a, uint c) {
    ljx(a);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljs(filer_ip_address_t* a, uint c) {
    trz(&a->address);
    if ((c & 1) !=0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* ljt(VMDK_INFO_* a, uint c) {
    lfe(a);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  internal static void* lju(SNAPMIRROR_INFORMATION* a, uint c) {
    ljy(a);
    if ((c & 1) != 0) delete(a);
    void* result = a;
    return result;
  }


  /// <summary>
  /// Forwards both strings to ubv and returns its pointer.
  /// </summary>
  internal static ushort* wcsstr(ushort* _Str, ushort* _SubStr)
    => ubv(_Str, _SubStr);

  /// <summary>
  /// Compares the 16 bytes as four 32-bit ints, stopping at the first mismatch; returns 1 only when
  /// all four match, otherwise 0.
  /// </summary>
  internal static int InlineIsEqualGUID(_GUID* rguid1, _GUID* rguid2) {
    int* left = (int*)rguid1;
    int* right = (int*)rguid2;
    int result;
    if (left[0] == right[0] &&
        left[1] == right[1] &&
        left[2] == right[2] &&
        left[3] == right[3]) {
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }

  /// <summary>
  /// Values that are zero or have the top bit set (negative as int) pass through unchanged.
  /// Otherwise the low 16 bits are kept and 0x80070000 is OR'd in: x=5 gives 0x80070005, which is
  /// -2147024891. Bits above 16 are dropped, so x=0x12345 gives 0x80072345.
  /// </summary>
  internal static int HRESULT_FROM_WIN32(uint x) {
    uint result;
    result = ((int)(x) <= 0) ? x : ((x) & 0x0000FFFF) | 0x00070000u | 0x80000000;
    return (int)result;
  }


  /// <summary>
  /// Releases p with free, so p must come from a matching allocator.
  /// </summary>
  internal static void lkk(void* p) => free(p);
  /// <summary>
  /// T2W and W2CT do no conversion and no allocation; the result is lp itself and shares its
  /// lifetime.
  /// </summary>
  internal static ushort* T2W(ushort* lp) {
    ushort *result;
    result = lp;
    return result;
  }
  internal static ushort* W2CT(ushort* lp) {
    ushort *result;
    result = lp;
    return result;
  }


  /// <summary>
  /// Returns 1 only when the four ints equal 0, 0, 0xC0 and 0x46000000 in that order, otherwise 0.
  /// </summary>
  internal static int lkm(_GUID* rguid1) {
    int* guid = (int*)rguid1;
    int result;
    if (guid[0] == 0 && guid[1] == 0 &&
          guid[2] == 0xC0 && guid[3] == 0x46000000) {
      result = 1;
    } else {
      result = 0;
    }
    return result;
  }


  /// <summary>
  /// Turns an exception from InitializeCriticalSection into a return code: 0 on success,
  /// -2147024882 when the exception code is -1073741801, and -2147467259 for any other exception.
  /// </summary>
  internal static int lko(ATL.CComCriticalSection* a) {
    var hr = 0;
    try {
      InitializeCriticalSection((_RTL_CRITICAL_SECTION*)a);
    }
    catch {
      if (-1073741801 == System.Runtime.InteropServices.Marshal.GetExceptionCode()) {
        hr = -2147024882;
      } else {
        hr = -2147467259;
      }
    }
    return hr;
  }


  /// <summary>
  /// Always returns 0 after deleting the section.
  /// </summary>
  internal static int lkp(ATL.CComCriticalSection* a) {
    DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);
    var result = 0;
    return result;
  }


  /// <summary>
  /// The flag is cleared before deleting, so repeated calls, or calls after a failed lks, do
  /// nothing.
  /// </summary>
  internal static void lkr(ATL.CComAutoDeleteCriticalSection* a) {
    if (a->m_bInitialized == 0) { return; }
    a->m_bInitialized = 0;
    DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);
  }


  /// <summary>
  /// m_bInitialized is set only when lko returns a non-negative code, which is what lets lkr skip
  /// sections that never initialised.
  /// </summary>
  internal static int lks(ATL.CComAutoDeleteCriticalSection* a) {
    int hr = lko((ATL.CComCriticalSection*)a);
    if (hr >= 0) {
      a->m_bInitialized = 1;
    }
    var result = hr;
    return result;
  }


  /// <summary>
  /// The count is cast to uint, so a negative result of the increment, or of the decrement in lku,
  /// becomes a large unsigned value.
  /// </summary>
  internal static uint lkt(int* p) {
    var result = (uint)InterlockedIncrement(p);
    return result;
  }


  internal static uint lku(int* p) {
    var result = (uint)InterlockedDecrement(p);
    return result;
  }


  /// <summary>
  /// Returns the lock count after the increment.
  /// </summary>
  internal static int lkv(ATL.CComModule* a) {
    var result = InterlockedIncrement(&a->m_nLockCnt);
    return result;
  }


  /// <summary>
  /// Copies by explicit length, so embedded zero characters in src are kept.
  /// </summary>
  internal static ATL.CComBSTR* lkw(ATL.CComBSTR* a, ATL.CComBSTR* src) {
    a->m_str = SysAllocStringLen(src->m_str, SysStringLen(src->m_str));
    return a;
  }


  internal static void lkx(ATL.CComBSTR* a) => SysFreeString(a->m_str);


  /// <summary>
  /// Returns a fresh copy of m_str; the caller owns it and must free it.
  /// </summary>
  internal static ushort* lky(ATL.CComBSTR* a) {
    var result = SysAllocStringLen(a->m_str, SysStringLen(a->m_str));
    return result;
  }


  /// <summary>
  /// vt is zeroed first so VariantCopy treats the destination as empty. On failure, vt is set to 10
  /// and scode holds the failure code, so a records the error instead of raising it.
  /// </summary>
  internal static ATL.CComVariant* lkz(ATL.CComVariant* a, ATL.CComVariant* varSrc) {
    a->vt = 0;
    var hr = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);
    if (hr < 0) { 
      a->vt = 10;
      a->scode = hr;
    } 
    return a;
  }


  /// <summary>
  /// Returns VariantCopy's code as is; llb below records a failure in a the same way lkz does.
  /// </summary>
  internal static int lla(ATL.CComVariant* a, tagVARIANT* pSrc) {
    var result = VariantCopy((tagVARIANT*)a, pSrc);
    return result;
  }


  internal static void llb(ATL.CComVariant* a, tagVARIANT* pSrc) {
    var hr = VariantCopy((tagVARIANT*)a, pSrc);
    if (hr < 0) {
      a->vt = 10;
      a->scode = hr;
    }
  }

  /// <summary>
  /// A null handle is the "no key open" state that lld and lle test.
  /// </summary>
  internal static ATL.CRegKey* llc(ATL.CRegKey* a) {
    a->m_hKey = null;
    return a;
  }


  /// <summary>
  /// Closes the key only when one is open and ignores RegCloseKey's result; lle returns that result
  /// instead, and 0 when no key was open.
  /// </summary>
  internal static void lld(ATL.CRegKey* a) {
    if (a->m_hKey != null) {
      RegCloseKey(a->m_hKey);
      a->m_hKey = null;
    }
  }


  internal static int lle(ATL.CRegKey* a) {
    var hr = 0;
    if (a->m_hKey != null) {
      hr = RegCloseKey(a->m_hKey);
      a->m_hKey = null;
    }
    var result = hr;
    return result;
  }


  /// <summary>
  /// The byte count includes the terminator: "abc" gives (3+1)*2 = 8 bytes. The value comes before
  /// the name in the parameter list.
  /// </summary>
  internal static int lli(ATL.CRegKey* a, ushort* lpszValue,
      ushort* lpszValueName) {
    var lResult = RegSetValueExW(a->m_hKey, lpszValueName, 0, 1u,
      (byte*)lpszValue, (uint)((lstrlenW(lpszValue) + 1) * sizeof(ushort)));

    var result = lResult;
    return result;
  }


  /// <summary>
  /// Raises through _com_issue_error only for negative codes; zero and positive codes are ignored.
  /// </summary>
  internal static void lll(int hr) {
    if (hr < 0) _com_issue_error(hr);
  }


  internal static _bstr_t* llm(_bstr_t* a) {
    a->m_Data = null;
    return a;
  }


  /// <summary>
  /// Shares c's data block and adds a reference; a null block stays null without touching any
  /// count.
  /// </summary>
  internal static _bstr_t* llm(_bstr_t* a, _bstr_t* s) {
    a->m_Data = s->m_Data;
    if (a->m_Data == null)
      return a;

    InterlockedIncrement(&a->m_Data->m_RefCount);
    return a;
  }


  internal static _bstr_t* llm(_bstr_t* a, ushort* s) {
    _bstr_t.Data_t* pTmp = (_bstr_t.Data_t*)@new(12u);
    bool constructed = false;

    try {
      if (pTmp != null) {
        pTmp->m_str = null;
        pTmp->m_RefCount = 1;

        pTmp->m_wstr = SysAllocString(s);
        if ((null == pTmp->m_wstr)  && (s != null))
          _com_issue_error(-2147024882);
      }
      constructed = true;
    } finally {
      if (!constructed) delete(pTmp);
    }

    a->m_Data = pTmp;

    if (null == a->m_Data)
      _com_issue_error(-2147024882);

    var result = a;
    return result;
  }


  /// <summary>
  /// Drops this holder's reference through llv, which may free the block, then clears the pointer;
  /// lls below is identical.
  /// </summary>
  internal static void lln(_bstr_t* a) {
    if (a->m_Data != null) {
      llv(a->m_Data);
      a->m_Data = null;
    } 
  }


  /// <summary>
  /// Adds a reference without changing m_Data.
  /// </summary>
  internal static void llr(_bstr_t* a) {
    if (a->m_Data != null) {
      InterlockedIncrement(&a->m_Data->m_RefCount);
    }
  }


  internal static void lls(_bstr_t* a) {
    if (a->m_Data != null) {
      llv(a->m_Data);
      a->m_Data = null;
    } 
  }


  /// <summary>
  /// Same initialisation as the inline block in llm: count 1, m_str null, m_wstr copied from s.
  /// </summary>
  internal static _bstr_t.Data_t* llt(_bstr_t.Data_t* a, ushort* s) {
    a->m_str = null;
    a->m_RefCount = 1;
    a->m_wstr = SysAllocString(s);
    if (a->m_wstr == null && s != null) {
      _com_issue_error(-2147024882);
    }
    var result = a;
    return result;
  }


  /// <summary>
  /// Returns the field as read after the increment, cast to uint.
  /// </summary>
  internal static uint llu(_bstr_t.Data_t* a) {
    InterlockedIncrement(&a->m_RefCount);
    var result = (uint)a->m_RefCount;
    return result;
  }


  /// <summary>
  /// When the count reaches 0, llw is called with bit 0 set, which frees both strings and the
  /// block. The remaining count is returned.
  /// </summary>
  internal static uint llv(_bstr_t.Data_t* a) {
    var remaining = (uint)InterlockedDecrement(&a->m_RefCount);
    if (remaining == 0) {
      if (a != null) {
        llw(a, 1);
      }
    }
    return remaining;
  }


  /// <summary>
  /// Frees m_wstr with SysFreeString and m_str with tsy; the block itself is deleted only when bit
  /// 0 of c is set.
  /// </summary>
  internal static void* llw(_bstr_t.Data_t* a, uint c) {
    if (null != a->m_wstr) { SysFreeString(a->m_wstr); }
    if (null != a->m_str) { tsy(a->m_str); }
    if ((c & 0x01) != 0) delete(a);
    void* result = a;
    return result;
  }


  /// <summary>
  /// Returns the same address retyped as ushort**.
  /// </summary>
  internal static ushort** llx(_bstr_t.Data_t* a) {
    var result = (ushort**)a;
    return result;
  }


  internal static void* lly(uint sz) {
    var result = @new(sz);
    return result;
  }


  /// <summary>
  /// Frees both strings like llw but keeps the block and leaves the field values as they were; lma
  /// below is identical.
  /// </summary>
  internal static void llz(_bstr_t.Data_t* a) {
    if (null != a->m_wstr)
      SysFreeString(a->m_wstr);

    if (null != a->m_str) {
      tsy(a->m_str);
    }
  }


  internal static void lma(_bstr_t.Data_t* a) {
    if (null != a->m_wstr)
      SysFreeString(a->m_wstr);

    if (a->m_str != null) {
      tsy(a->m_str);
    }
  }

  internal static _variant_t* lmb(_variant_t* a) {
    VariantInit((tagVARIANT*)a);
    return a;
  }


  /// <summary>
  /// Failure raises through _com_issue_error, whereas lkz records it in the variant instead.
  /// </summary>
  internal static _variant_t* lmb(_variant_t* a, _variant_t* varSrc) {
    VariantInit((tagVARIANT*)a);
    int hr = VariantCopy((tagVARIANT*)a, (tagVARIANT*)varSrc);

    if (hr < 0) {
      _com_issue_error(hr);
    }
    var result = a;
    return result;
  }


  /// <summary>
  /// Raises when VariantClear fails; lmd below ignores the result.
  /// </summary>
  internal static void lmc(_variant_t* a) {
    int hr = VariantClear((tagVARIANT*)a);
    if (hr < 0) {
      _com_issue_error(hr);
    }
  }


  internal static void lmd(_variant_t* a) => VariantClear((tagVARIANT*)a);

  internal static int lmh(_com_error* a) {
    var result = a->m_hresult;
    return result;
  }

  /// <summary>
  /// The placement form returns _Where without allocating, and the matching delete does nothing.
  /// </summary>
  internal static void* @new(uint __unnamed000, void* _Where) {
    var result = _Where;
    return result;
  }


  internal static void delete(void* a, void* c) { }


  /// <summary>
  /// lmk stores the container pointer and lml reads it back; lmm returns its first argument
  /// unchanged, and lmn does nothing.
  /// </summary>
  internal static std._Aux_cont* lmk(std._Aux_cont* a, std._Container_base_aux* _Pcont) {
    a->_Mycontainer = _Pcont;
    return a;
  }


  internal static std._Container_base_aux* lml(std._Aux_cont* a) {
    var result = a->_Mycontainer;
    return result;
  }


  internal static std._Container_base_aux* lmm(std._Container_base_aux* a) => a;


  internal static std._Container_base_aux* lmm(std._Container_base_aux* a, std._Container_base_aux* c) => a;


  internal static void lmn(std._Container_base_aux* a) { }


  internal static std._Iterator_base_aux* lmo(std._Iterator_base_aux* a) {
    a->_Myaux = null;
    return a;
  }


  /// <summary>
  /// Attaches the iterator through the container's _Myownedaux.
  /// </summary>
  internal static void lmp(std._Iterator_base_aux* a, std._Container_base_aux* _Pcont) {
    a->_Myaux = _Pcont->_Myownedaux;
  }


  /// <summary>
  /// Two iterators count as the same when their _Myaux pointers match, including when both are
  /// null.
  /// </summary>
  internal static bool lmr(std._Iterator_base_aux* a, std._Iterator_base_aux* _Other) {
    int same;
    same = (a->_Myaux == _Other->_Myaux) ? 1 : 0;
    return same != 0;
  }


  /// <summary>
  /// True once lmp has attached the iterator, false after lmo; lmt applies the same test to
  /// _Mycont.
  /// </summary>
  internal static bool lms(std._Iterator_base_aux* a) {
    int hasContainer;
    hasContainer = (a->_Myaux != null) ? 1 : 0;
    return hasContainer != 0;
  }


  internal static bool lmt(std._Iterator_base_secure* a) {
    int hasContainer;
    hasContainer = (a->_Mycont != null) ? 1 : 0;
    return hasContainer != 0;
  }


  /// <summary>
  /// Returns ttc applied to the stored _Str; lne does the same for runtime_error.
  /// </summary>
  internal static sbyte* lmw(std.logic_error* a)
    => ttc(&a->_Str);


  internal static sbyte* lne(std.runtime_error* a)
    => ttc(&a->_Str);


  /// <summary>
  /// lnk must run before lnm and lnn, and lnl only after every lnm has been matched by lnn.
  /// </summary>
  internal static GaldaLor.CSLock* lnk(GaldaLor.CSLock* a) {
    InitializeCriticalSection((_RTL_CRITICAL_SECTION*)a);
    return a;
  }


  internal static void lnl(GaldaLor.CSLock* a)
    => DeleteCriticalSection((_RTL_CRITICAL_SECTION*)a);


  internal static void lnm(GaldaLor.CSLock* a)
    => EnterCriticalSection((_RTL_CRITICAL_SECTION*)a);


  internal static void lnn(GaldaLor.CSLock* a)
    => LeaveCriticalSection((_RTL_CRITICAL_SECTION*)a);


  /// <summary>
  /// The exception's own address is reinterpreted as std.de* for tsb; los below uses the same
  /// reinterpretation with tsf.
  /// </summary>
  internal static void lor(GaldaLor.I18N.ResourceException* a)
    => tsb((std.de*)a);


  internal static ushort* los(GaldaLor.I18N.ResourceException* a) {
    var result = tsf((std.de*)a);
    return result;
  }

}
