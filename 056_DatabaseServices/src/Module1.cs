/*
 * Holds small unsafe helpers that sit between managed code and native buffers and database-object
 * pointers. Typed allocators check an element count against a bound and then request count times a
 * fixed element size from ayj. ayj sends zero, small and large byte counts down different paths,
 * and the matching deallocators return those bytes through ayp. Many one-line wrappers cast a
 * typed pointer to a shared base and forward it to a common release (buq) or acquire (buh)
 * routine. A few validators turn failed checks or error statuses into managed exceptions, and
 * Win32 failures are raised as native exceptions.
 */
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Treats the first 8 bytes at t as a GCHandle value, frees that handle and writes 0 back, so
    /// the slot holds no stale handle value. The slot must hold a live allocated handle when this
    /// is called.
    /// </summary>
    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void axk(ad* t)
    {
        var handle = new IntPtr(*(long*)t);
        var gch = (GCHandle)handle;
        gch.Free();
        *(long*)t = 0L;
    }
    /// <summary>
    /// Same release as axk, for the ae layout: read the handle from the first 8 bytes, free it,
    /// then zero the slot.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void axl(ae* t)
    {
        var handle = new IntPtr(*(long*)t);
        var gch = (GCHandle)handle;
        gch.Free();
        *(long*)t = 0L;
    }
    /// <summary>
    /// Always reports false and ignores its argument.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool axn(AcMgObjectFactoryBase* t) => false;
    /// <summary>
    /// Returns whichever pointer addresses the larger int, and returns _Left when the two values
    /// are equal. For example, values 3 and 3 give _Left, and values 2 and 5 give _Right.
    /// </summary>
    internal unsafe static int* axq(int* _Left, int* _Right) => *_Left >= *_Right ? _Left : _Right;
    internal unsafe static void delete(void* A_0, void* A_1, d.__clr_placement_new_t A_2)
    {
    }
    internal unsafe static void axr(std._Iterator_base0* t, void* A_0)
    {
    }
    internal unsafe static ulong axv(std.aa* t) => 9223372036854775806uL;
    /// <summary>
    /// Allocates room for the requested number of chars plus one extra element, at 2 bytes per
    /// char. The capacity value pointed to is the same before and after the call. For example, a
    /// capacity of 15 is raised to 16, 32 bytes are allocated, and the capacity goes back to 15.
    /// </summary>
    internal unsafe static char* axw(std.ab* _Al, ulong* _Capacity)
    {
        ++(*_Capacity);
        ulong size = (ulong)(*_Capacity);
        // Any size up to 0x7FFFFFFFFFFFFFFF can be doubled without passing 64 bits. Larger sizes
        // go to ayh before the multiplication.
        if (size > 0x7FFFFFFFFFFFFFFF)
            ayh();
        void* voidp = ayj(size * 2);
        // Undoes the earlier increment, so the extra slot is not counted in the capacity the
        // caller sees.
        --(*_Capacity);
        return (char*)voidp;
    }
    internal unsafe static void axy(char** _Obj, char** _Pval) => *_Obj = *_Pval;
    internal unsafe static std._Fake_proxy_ptr_impl* aya(std._Fake_proxy_ptr_impl* t, std._Fake_allocator* A_0, std._Container_base0* A_1) => t;
    /// <summary>
    /// Returns the pointer to the smaller ulong, and _Left when the two are equal. For example,
    /// values 7 and 4 give _Right.
    /// </summary>
    internal unsafe static ulong* ayb(ulong* _Left, ulong* _Right) => *_Right >= *_Left ? _Left : _Right;
    internal static unsafe long ayc() => 0x7FFFFFFFFFFFFFFFL;
    /// <summary>
    /// Single entry point for the byte allocations in this file. The byte count decides which
    /// allocator is used, and the result must later go back through ayp with the same byte count.
    /// </summary>
    internal unsafe static void* ayj(ulong _Bytes)
    {
        // A zero-byte request allocates nothing and returns null. The matching deallocation is
        // then given a null pointer with a zero count.
        if (_Bytes == 0)
            return null;
        else if (_Bytes >= 0x1000)
            return ayi(_Bytes);
        // Requests of 1 to 4095 bytes go to the plain allocator. A request of exactly 0x1000
        // (4096) bytes or more goes to ayi instead.
        return @new(_Bytes);
    }
    internal unsafe static void ayk(std._Fake_proxy_ptr_impl* t)
    {
    }
    internal unsafe static void ayn(std._Container_base0* t)
    {
    }
    internal unsafe static void ays(std.bb._Bxty* t)
    {
    }
    internal unsafe static void ayt(std.cl* t)
    {
    }
    /// <summary>
    /// Frees pBuff only when it is not the caller's fixed buffer. A buffer that still points at the
    /// fixed storage was never heap-allocated and is left alone. nFixedBufferLength is not used
    /// here.
    /// </summary>
    internal unsafe static void azo(char* pBuff, char* pszFixedBuffer, int nFixedBufferLength)
    {
        if (pBuff != pszFixedBuffer)
            free(pBuff);
    }
    /// <summary>
    /// Turns the calling thread's last Win32 error into an HRESULT and passes it to azv, which
    /// raises it as a native exception.
    /// </summary>
    internal unsafe static void azr()
    {
        uint error = GetLastError();
        uint hr;
        // Values that read as zero or negative when cast to int already have the form of an
        // HRESULT and are passed through unchanged.
        if ((int)error <= 0)
        {
            hr = error;
        }
        else
        {
            // Positive codes keep their low 16 bits and are tagged with the Win32 facility and the
            // failure bit. For example, error 5 becomes 0x80070005.
            hr = (error & 65535U) | 2147942400U;
        }
        azv((int)hr);
    }
    internal unsafe static void azu(uint dwExceptionCode, uint dwExceptionFlags)
    {
        // Raises the exception with no argument array.
        RaiseException(dwExceptionCode, dwExceptionFlags, 0, null);
    }
    internal unsafe static void azv(int hr)
    {
        // Chooses one of three native exception codes: one for hr -2147483637, one for hr
        // -2147024882, and a third for every other value. Flags value 1 makes the raised exception
        // non-continuable.
        azu((hr != -2147483637) ? ((hr == -2147024882) ? 3221225495U : 3221225501U) : 3221225612U, 1U);
    }
    /// <summary>
    /// Casts the typed pointer to the shared database-object pointer base and passes it to buq. The
    /// db, dc and dd variants here, and the many like them below, differ only in the pointer type
    /// they accept.
    /// </summary>
    internal unsafe static void azx(db* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void azy(dc* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void azz(dd* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void baa(std.de* t) => bty((std.df*)t);
    /// <summary>
    /// Runs buh on the shared base part of t and returns t itself, so calls can be chained.
    /// </summary>
    internal unsafe static dd* bae(dd* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static std.dg* baf(std.dg* t, std.dk* A_0, std.dh* A_1)
    {
        buf((std.dn*)t, A_0, A_1);
        return t;
    }
    internal unsafe static std.dh* bag(std.dh* _Val) => _Val;
    /// <summary>
    /// The tag and argument parameters exist only to select this overload. Only t is touched,
    /// passed to bug as a std.dh.
    /// </summary>
    internal unsafe static std.dl* bah(std.dl* t, std._One_then_variadic_args_t __unnamed000, std.dj* _Val1, std._Zero_then_variadic_args_t* __unnamed001)
    {
        bug((std.dh*)t);
        return t;
    }
    internal unsafe static std.di* bai(std.dm* t) => (std.di*)t;
    /// <summary>
    /// Stores *_New_val into *_Val and returns the value *_Val held before.
    /// </summary>
    internal unsafe static std.dk *baj(std.dk** _Val, std.dk** _New_val)
    {
        std.dk* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal unsafe static void bak(std.dk** _Obj)
    {
    }
    internal unsafe static std.dh* bal(std.dh* _Val) => _Val;
    /// <summary>
    /// Returns storage for _Count elements of 40 bytes each. The count must match the one passed to
    /// bap for this block, so that ayp gets the same byte size that was allocated.
    /// </summary>
    internal unsafe static void bam(std.di* _Al, std.dk* _Ptr, ulong _Count) => ayp(_Ptr, _Count * 40);
    internal unsafe static void ban(std.di* __unnamed000, AcDbObjectId* _Ptr)
    {
    }
    internal unsafe static void bao(std.dk** _Obj, std.dk** _Pval) => *_Obj = *_Pval;
    internal unsafe static std.dk* bap(std.di* t, ulong _Count)
    {
        // 461168601842738790 is the largest count whose 40-byte total still fits in 64 bits:
        // 461168601842738790 × 40 = 18446744073709551600. Larger counts go to ayh before the
        // multiplication can wrap.
        if (_Count > 461168601842738790)
            ayh();
        return (std.dk*)ayj(_Count * 40);
    }
    internal unsafe static AcDbObjectId* baq(AcDbObjectId* _Val) => _Val;
    internal unsafe static std.dq* bar(std.dq* _Val) => _Val;
    internal unsafe static void bas(std.dr* __unnamed000, uint* _Ptr)
    {
    }
    internal unsafe static uint* bat(uint* _Val) => _Val;
    internal unsafe static std.ds *bau(std.ds** _Val, std.ds** _New_val)
    {
        std.ds* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal unsafe static void bav(std.ds** _Obj)
    {
    }
    /// <summary>
    /// Releases a block of 32-byte elements. The byte size passed to ayp is _Count times 32.
    /// </summary>
    internal unsafe static void baw(std.dr* _Al, std.ds* _Ptr, ulong _Count) => ayp(_Ptr, _Count * 32);
    internal unsafe static std.dr* bax(std.dt* t) => (std.dr*)t;
    internal unsafe static void baz(std.du* t) => bay(t);
    internal unsafe static void delete(void* A_0, void* A_1, c.__clr_placement_new_t A_2)
    {
    }
    /// <summary>
    /// Compares the value btr gives for each id. The ids pass only when the two results are equal;
    /// otherwise an ArgumentException with a fixed message is thrown. Nothing is returned.
    /// </summary>
    internal unsafe static void bba(AcDbObjectId* oid1, AcDbObjectId* oid2)
    {
        var message = "Not in the same database!";
        if (btr(oid1) != btr(oid2))
        {
            throw new System.ArgumentException(message);
        }
    }
    /// <summary>
    /// Copies the managed vector's X, Y and Z into the native vector at t through bvt, and returns
    /// t.
    /// </summary>
    internal unsafe static AcGeVector3d* bbj(AcGeVector3d* t, Autodesk.AutoCAD.Geometry.Vector3d vector3d)
    {
        var x = vector3d.X;
        var y = vector3d.Y;
        var z = vector3d.Z;
        bvt(t, x, y, z);
        return t;
    }
    /// <summary>
    /// Does nothing when status is true. When status is false, it throws an
    /// ArgumentOutOfRangeException that carries only the arguments that are not null.
    /// </summary>
    internal static void bbk([MarshalAs(UnmanagedType.U1)] bool status, string paramName, string message)
    {
        if (!status)
        {
            if (paramName == null && message == null)
            {
                throw new System.ArgumentOutOfRangeException();
            }
            else if (paramName != null && message == null)
            {
                throw new System.ArgumentOutOfRangeException(paramName);
            }
            else if (message != null)
            {
                // Reached whenever message is set, even if paramName is null, so the exception can
                // carry a message but no parameter name.
                throw new System.ArgumentOutOfRangeException(paramName, message);
            }
        }
    }
    /// <summary>
    /// Validates the three ids in order: first the type of each id, then whether the network is in
    /// the section view, then whether it is drawn there, then whether the appurtenance is its
    /// source. The first failure throws, so later checks only ever see ids whose types have already
    /// been checked.
    /// </summary>
    internal unsafe static void bbp(AcDbObjectId* oidSectionView, AcDbObjectId* oidAppurtenance, AcDbObjectId* oidSectionNetwork)
    {
        // Unlike the other two type checks, the appurtenance check gets no parameter name.
        bbq(*oidSectionView, "An ObjectId of type SectionView is expected.", "sectionViewId");
        bbh(*oidAppurtenance, "An ObjectId of type PressureAppurtenance is expected.");
        bbr(*oidSectionNetwork, "An ObjectId of type SectionPressurePipeNetwork is expected.", "sectionNetworkId");
        var errorMessage1 = "The SectionPressurePipeNetwork is not in SectionView.";
        if (!Autodesk.Civil.DatabaseServices.SectionPressurePipeNetwork.IsSectionViewContainSectionPressurePipeNetowrk(*oidSectionNetwork, *oidSectionView))
        {
            throw new System.ArgumentException(errorMessage1);
        }
        var errorMessage2 = "The SectionPressurePipeNetwork is not drawn in SectionView.";
        if (!Autodesk.Civil.DatabaseServices.SectionPressurePipeNetwork.IsSectionViewDrawSectionPressurePipeNetwork(*oidSectionNetwork, *oidSectionView))
        {
            throw new System.ArgumentException(errorMessage2);
        }
        var errorMessage3 = "The PressureAppurtenance is not the source of SectionPressurePipeNetwork.";
        if (!Autodesk.Civil.DatabaseServices.SectionPressurePipeNetwork.IsNetworkPartTheSourceOfSectionPressurePipeNetwork(*oidAppurtenance, *oidSectionNetwork))
        {
            throw new System.ArgumentException(errorMessage3);
        }
    }
    /// <summary>
    /// Follows the same validation order as bbp, but checks a pressure fitting instead of an
    /// appurtenance, using bby for its type check.
    /// </summary>
    internal unsafe static void bcd(AcDbObjectId* oidSectionView, AcDbObjectId* oidFitting, AcDbObjectId* oidSectionNetwork)
    {
        bbq(*oidSectionView, "An ObjectId of type SectionView is expected.", "sectionViewId");
        bby(*oidFitting, "An ObjectId of type PressureFitting is expected.");
        bbr(*oidSectionNetwork, "An ObjectId of type SectionPressurePipeNetwork is expected.", "sectionNetworkId");
        var errorMessage1 = "The SectionPressurePipeNetwork is not in SectionView.";
        if (!Autodesk.Civil.DatabaseServices.SectionPressurePipeNetwork.IsSectionViewContainSectionPressurePipeNetowrk(*oidSectionNetwork, *oidSectionView))
        {
            throw new System.ArgumentException(errorMessage1);
        }
        var errorMessage2 = "The SectionPressurePipeNetwork is not drawn in SectionView.";
        if (!Autodesk.Civil.DatabaseServices.SectionPressurePipeNetwork.IsSectionViewDrawSectionPressurePipeNetwork(*oidSectionNetwork, *oidSectionView))
        {
            throw new System.ArgumentException(errorMessage2);
        }
        var errorMessage3 = "The PressureFitting is not the source of SectionPressurePipeNetwork.";
        if (!Autodesk.Civil.DatabaseServices.SectionPressurePipeNetwork.IsNetworkPartTheSourceOfSectionPressurePipeNetwork(*oidFitting, *oidSectionNetwork))
        {
            throw new System.ArgumentException(errorMessage3);
        }
    }
    internal unsafe static void bce(dw* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bcf(dx* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bcg(dy* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bci(std.ch* t) => bcl(t);
    internal unsafe static dy* bcm(dy* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    /// <summary>
    /// Reads the first 8 bytes of t as a pointer. It calls bcl only when that value is nonzero, so
    /// an empty holder is skipped.
    /// </summary>
    internal unsafe static void bco(std.eb* t)
    {
        var _Ptr = *(ulong*)t;
        if (_Ptr != 0)
        {
            bcl(_Ptr);
        }
    }
    internal unsafe static ulong bcs(std.ch* t) => 2305843009213693951uL;
    internal unsafe static void bdo(ec* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bdp(ed* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bdq(ee* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bdr(ef* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bds(eg* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    /// <summary>
    /// Runs buh on the shared base of t and returns t for chaining.
    /// </summary>
    internal unsafe static ee* bdu(ee* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    /// <summary>
    /// OK returns without doing anything. InvalidInput becomes an ArgumentException. Every other
    /// status becomes an AutoCAD Runtime Exception that carries the status. In both cases the
    /// message is attached when it is not null.
    /// </summary>
    internal static void bdv(Acad.ErrorStatus es, string message)
    {
        if (Acad.ErrorStatus.OK != es)
        {
            if (message == null)
            {
                if (es == Acad.ErrorStatus.InvalidInput)
                {
                    throw new System.ArgumentException();
                }
                else
                {
                    throw new Autodesk.AutoCAD.Runtime.Exception(es);
                }
            }
            else
            {
                if (es != Acad.ErrorStatus.InvalidInput)
                {
                    throw new Autodesk.AutoCAD.Runtime.Exception(es, message);
                }
                else
                {
                    throw new System.ArgumentException(message);
                }
            }
        }
    }
    /// <summary>
    /// Both AecULongList operations reinterpret the lists as eh and forward to bya or byb. bee
    /// returns the result of bya cast back to an AecULongList pointer.
    /// </summary>
    internal unsafe static AecULongList* bee(AecULongList* t, AecULongList* other) => (AecULongList*)bya((eh *)t, (eh *)other);
    internal unsafe static int bef(AecULongList* t, AecULongList* other) => byb((eh *)t, (eh *)other);
    /// <summary>
    /// Copies the managed point's X, Y and Z into the native point at t through byu, and returns t.
    /// </summary>
    internal unsafe static AcGePoint3d* ber(AcGePoint3d* t, Autodesk.AutoCAD.Geometry.Point3d point3d)
    {
        var x = point3d.X;
        var y = point3d.Y;
        var z = point3d.Z;
        byu(t, x, y, z);
        return t;
    }
    internal unsafe static void bff(std.el* t) => bzd((std.ev*)t);
    internal unsafe static void bfj(std.en* t) => bza((std.er*)t);
    internal unsafe static void bfk(eo* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bfl(ep* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bfm(eq* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bfp(std.ew* t) => bfu(t);
    internal unsafe static std.ex* bfq(std.ex* t, std.ey* A_0, std.ez* A_1)
    {
        bzh((std.fg*)t, A_0, A_1);
        return t;
    }
    internal unsafe static AcDbObjectId* bfr(AcDbObjectId* _Arg) => _Arg;
    internal unsafe static AeccPressurePart** bfs(AeccPressurePart** _Arg) => _Arg;
    internal unsafe static eq* bfv(eq* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static std.ez* bfy(std.ez* _Val) => _Val;
    internal unsafe static std.fj* bfz(std.fj* t, std._One_then_variadic_args_t __unnamed000, std.dj* _Val1, std._Zero_then_variadic_args_t* __unnamed001)
    {
        bzi((std.ez*)t);
        return t;
    }
    internal unsafe static std.fc* bga(std.fc* _Val) => _Val;
    internal unsafe static std.fk* bgb(std.fk* t, std._One_then_variadic_args_t __unnamed000, std.dj* _Val1, std._Zero_then_variadic_args_t* __unnamed001)
    {
        bzj((std.fc*)t);
        return t;
    }
    internal unsafe static std.fe* bgc(std.fe* _Val) => _Val;
    internal unsafe static std.fe* bgd(std.fe* _Val) => _Val;
    internal unsafe static std.fl* bge(std.fl* t, std._One_then_variadic_args_t __unnamed000, std.dj* _Val1, std._Zero_then_variadic_args_t* __unnamed001)
    {
        bzk((std.fe*)t);
        return t;
    }
    /// <summary>
    /// Returns _Val unchanged. _Arg2 is ignored.
    /// </summary>
    internal unsafe static AcDbObjectId* bgg(AcDbObjectId* _Val, AeccPressurePart** _Arg2) => _Val;
    internal unsafe static std.fb* bgh(std.fn* t) => (std.fb*)t;
    internal unsafe static std.fd* bgi(std.fo* t) => (std.fd*)t;
    internal unsafe static std.ff* bgj(std.fp* t) => (std.ff*)t;
    internal unsafe static std.fr* bgl(std.fr* _Val) => _Val;
    internal unsafe static void bgn(std.ey** _Obj, std.ey** _Pval) => *_Obj = *_Pval;
    /// <summary>
    /// Exchange helper: writes *_New_val into *_Val and hands back the old pointer.
    /// </summary>
    internal unsafe static std.ey *bgo(std.ey** _Val, std.ey** _New_val)
    {
        std.ey* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal unsafe static void bgp(std.ey** _Obj)
    {
    }
    internal unsafe static std.fh *bgq(std.fh** _Val, std.fh** _New_val)
    {
        std.fh* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal unsafe static void bgr(std.fh** _Obj)
    {
    }
    internal unsafe static std.fi *bgs(std.fi** _Val, std.fi** _New_val)
    {
        std.fi* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal unsafe static void bgt(std.fi** _Obj)
    {
    }
    internal unsafe static void bgu(std.fb* __unnamed000, std.fr* _Ptr)
    {
    }
    /// <summary>
    /// The three deallocators below free blocks of 48, 56 and 144 bytes per element. Each must get
    /// the same count that its allocator (bhm, bhn or bho) received.
    /// </summary>
    internal unsafe static void bgw(std.fb* _Al, std.ey* _Ptr, ulong _Count) => ayp(_Ptr, _Count * 48);
    internal unsafe static void bgx(std.fd* _Al, std.fh* _Ptr, ulong _Count) => ayp(_Ptr, _Count * 56);
    internal unsafe static void bgy(std.ff* _Al, std.fi* _Ptr, ulong _Count) => ayp(_Ptr, _Count * 144);
    internal unsafe static std.fs* bha(std.fs* _Val) => _Val;
    internal unsafe static std.ft* bhc(std.ft* _Val) => _Val;
    internal unsafe static void bhe(std.ey** _Obj, std.ey** _Pval) => *_Obj = *_Pval;
    internal unsafe static void bhf(std.fh** _Obj, std.fh** _Pval) => *_Obj = *_Pval;
    internal unsafe static void bhg(std.fi** _Obj, std.fi** _Pval) => *_Obj = *_Pval;
    internal unsafe static std.ez* bhh(std.ez* _Val) => _Val;
    internal unsafe static std.dj* bhk(std.fj* t) => (std.dj*)t;
    /// <summary>
    /// Returns the same count bound that bhm enforces.
    /// </summary>
    internal unsafe static ulong bhl(std.fb* _Myprox)  => 384307168202282325uL;
    internal unsafe static std.ey* bhm(std.fb* t, ulong _Count)
    {
        // 384307168202282325 × 48 = 18446744073709551600, the largest multiple of 48 that fits in
        // 64 bits. So the byte total cannot wrap.
        if (_Count > 384307168202282325)
            ayh();
        return (std.ey*)ayj(_Count * 48);
    }
    internal unsafe static std.fh* bhn(std.fd* t, ulong _Count)
    {
        // The bound for 56-byte elements: 329406144173384850 × 56 = 18446744073709551600, which is
        // still below 2^64.
        if (_Count > 329406144173384850)
            ayh();
        return (std.fh*)ayj(_Count * 56);
    }
    internal unsafe static std.fi* bho(std.ff* t, ulong _Count)
    {
        // The bound for 144-byte elements: 128102389400760775 × 144 = 18446744073709551600. Larger
        // counts go to ayh first.
        if (_Count > 128102389400760775)
            ayh();
        return (std.fi*)ayj(_Count * 144);
    }
    internal unsafe static std.fb* cxu(std.fn* t) => (std.fb*)t;
    internal unsafe static AcDbObjectId* bhp(AcDbObjectId* _Arg) => _Arg;
    internal unsafe static void bii(fv* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bij(fw* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bik(fx* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bil(fy* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bim(fz* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bin(ga* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    /// <summary>
    /// The gb and gd variants release through cbh, and the ge and gg variants below release through
    /// cbl, instead of through buq.
    /// </summary>
    internal unsafe static void bip(gb* t) => cbh((gn*)t);
    internal unsafe static void biq(gd* t) => cbh((gn*)t);
    internal unsafe static void bir(ge* t) => cbl((go*)t);
    internal unsafe static void bis(gg* t) => cbl((go*)t);
    internal unsafe static void bit(gh* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void biu(gi* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void biv(gj* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void biw(gk* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bix(gl* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void biy(gm* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static gm* bja(gm* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static gj* bjb(gj* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static ga *bjc(ga* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static fx* bjd(fx* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    /// <summary>
    /// Passes the gq part of t to ccb and returns t. The tag argument only selects the overload.
    /// </summary>
    internal unsafe static std.gr* bje(std.gr* t, std._Zero_then_variadic_args_t __unnamed000) { ccb((std.gq*)t); return t; }
    internal unsafe static std.gs* bjf(std.gp* t, ulong _Count)
    {
        // 768614336404564650 × 24 = 18446744073709551600. This keeps the 24-byte element total
        // within 64 bits.
        if (_Count > 768614336404564650)
            ayh();
        return (std.gs*)ayj(_Count * 24);
    }
    internal unsafe static void bjg(std.gs** _Obj, std.gs** _Pval) => *_Obj = *_Pval;
    internal unsafe static std.gp* bjh(std.gr* t) => (std.gp*)t;
    internal unsafe static void bji(AeccDbTreeOid* _Location) => bus(_Location);
    /// <summary>
    /// The allocator argument is ignored, and the element at _Ptr is handed to bus through bji.
    /// </summary>
    internal unsafe static void bjj(std.gp* __unnamed000, AeccDbTreeOid* _Ptr) => bji(_Ptr);
    internal unsafe static AeccDbTreeOid* bjk(AeccDbTreeOid* _Val) => _Val;
    internal unsafe static void bjl(std.gs** _Obj)
    {
    }
    /// <summary>
    /// Frees the 24-byte-element block from bjf. The count must equal the one used to allocate it.
    /// </summary>
    internal unsafe static void bjm(std.gp* _Al, std.gs* _Ptr, ulong _Count) => ayp(_Ptr, _Count * 24);
    internal unsafe static std.gv* bjn(std.gv* t, std.gs* A_0, std.gq* A_1)
    {
        ccd((std.m*)t, A_0, A_1);
        return t;
    }
    internal unsafe static std.l* bjo(std.l* t, std.gs* A_0, std.gq* A_1)
    {
        ccd((std.m*)t, A_0, A_1);
        return t;
    }
    internal unsafe static std.gq* bjp(std.gq* _Val) => _Val;
    internal unsafe static void bjr(std.cr* t) => bjq(t);
    internal unsafe static void bjw(gw* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bjx(gx* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    /// <summary>
    /// The profile-marker and profile-range holders are reinterpreted as containers and released
    /// through bkj and bki.
    /// </summary>
    internal unsafe static void bka(AeccNetworkPipeRunsData.PipeRunProfileMarkers* t) => bkj((std.hd*)t);
    internal unsafe static void bkb(AeccNetworkPipeRunsData.PipeRunProfileRanges* t) => bki((std.hc*)t);
    internal unsafe static void bkc(gy* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bkd(gz* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bke(ha* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bkg(std.hb* t) => bkh(t);
    internal unsafe static ha* bkk(ha* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static std.hk* bkw(std.hk* t, std.ho* A_0, std.hp* A_1)
    {
        cfc((std.hq*)t, A_0, A_1);
        return t;
    }
    internal unsafe static std.hp* bld(std.hp* _Val) => _Val;
    internal unsafe static std.hp* ble(std.hp* _Val) => _Val;
    /// <summary>
    /// Like bco, these holders keep a pointer in their first 8 bytes and release it only when it is
    /// nonzero. The four helpers call bkh, bki, bkj or bkl for their own holder type.
    /// </summary>
    internal unsafe static void blf(std.hs* t)
    {
        var _Ptr = *(ulong*)t;
        if (_Ptr != 0)
        {
            bkh(_Ptr);
        }
    }
    internal unsafe static void blg(std.ht* t)
    {
        var _Ptr = *(ulong*)t;
        if (_Ptr != 0)
        {
            bki(_Ptr);
        }
    }
    internal unsafe static void blh(std.hu* t)
    {
        var _Ptr = *(ulong*)t;
        if (_Ptr != 0)
        {
            bkj(_Ptr);
        }
    }
    internal unsafe static ulong blo(std.hb* t) => 0x07FFFFFFFFFFFFFFuL;
    internal unsafe static ulong blr(std.hc* t) => 0x01FFFFFFFFFFFFFFuL;
    /// <summary>
    /// Returns the same value that bap uses as its count bound.
    /// </summary>
    internal unsafe static ulong blu(std.hd* t) => 461168601842738790uL;
    internal unsafe static void bly(std.hw* t)
    {
        var _Ptr = *(ulong*)t;
        if (_Ptr != 0)
        {
            bkl(_Ptr);
        }
    }
    internal unsafe static ulong bmc(std.hh* t) => 384307168202282325uL;
    internal unsafe static void bmh(hx* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bmi(hy* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bmj(hz* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static hz* bml(hz* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static void bmq(ib* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bmr(ic* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bms(id* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static id *bmt(id* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static void bni(ih* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bnj(ii* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bnk(ij* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bnl(ik* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bnm(il* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bnn(im* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bno(io* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bnp(ip* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static void bnq(iq* t) => buq((Aecc_details.AeccDbObjectPointer*)t);
    internal unsafe static iq* bnr(iq* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static im* bns(im* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static ij *bnt(ij* t)
    {
        buh((Aecc_details.AeccDbObjectPointer*)t);
        return t;
    }
    internal unsafe static std.dj *bnu(std.dl* t) => (std.dj*)t;
    internal unsafe static void boc(std.ir* t) => boh(t);
    internal unsafe static void boe(std.cv* t) => boi(t);
    internal unsafe static void boo(std.iw* t) => chm((std.ja*)t);
    internal unsafe static void boq(std.it* t) => bou(t);
    internal unsafe static std.ix* bos(std.ix* t, std.jd* A_0, std.je* A_1)
    {
        chp((std.jg*)t, A_0, A_1);
        return t;
    }
    internal unsafe static std.iz* bot(std.iz* _Val) => _Val;
    internal unsafe static std.iz* bov(std.iz* _Val) => _Val;
    internal unsafe static std.je* bow(std.je* _Val) => _Val;
    internal unsafe static std.ji* box(std.ji* t, std._One_then_variadic_args_t __unnamed000, std.jh* _Val1, std._Zero_then_variadic_args_t* __unnamed001)
    {
        chu((std.je*)t);
        return t;
    }
    internal unsafe static std.gq* boy(std.gq* _Val) => _Val;
    internal unsafe static std.jf* boz(std.jj* t) => (std.jf*)t;
    internal unsafe static std.jd *bpa(std.jd** _Val, std.jd** _New_val)
    {
        std.jd* result = *_Val;
        *_Val = *_New_val;
        return result;
    }
    internal unsafe static void bpb(std.jd** _Obj)
    {
    }
    /// <summary>
    /// Releases the 96-byte-element block from bpf, at _Count times 96 bytes.
    /// </summary>
    internal unsafe static void bpc(std.jf* _Al, std.jd* _Ptr, ulong _Count) => ayp(_Ptr, _Count * 96);
    internal unsafe static void bpd(std.jf* __unnamed000, std.iz* _Ptr) => bpg(_Ptr);
    internal unsafe static void bpe(std.jd** _Obj, std.jd** _Pval) => *_Obj = *_Pval;
    internal unsafe static std.jd* bpf(std.jf* t, ulong _Count)
    {
        // 192153584101141162 × 96 = 18446744073709551552, which is below 2^64. One more element
        // would pass it.
        if (_Count > 192153584101141162)
            ayh();
        return (std.jd*)ayj(_Count * 96);
    }
    /// <summary>
    /// Registers bpn through _atexit_m, so it runs during process exit.
    /// </summary>
    internal unsafe static void bpm() => _atexit_m((delegate*<void>)&bpn);
    /// <summary>
    /// Each of these four initializers fills one static field from cjn, using selectors 0 to 3 in
    /// turn.
    /// </summary>
    internal static void bpo() => aqx = cjn(0);
    internal static void bpp() => aqu = cjn(1);
    internal static void bpq() => aqk = cjn(2);
    internal static void bpr() => aqv = cjn(3);
}
