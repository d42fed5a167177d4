/*
 * Bridges native structures and managed objects: many methods treat the first eight bytes of a
 * native struct as a GCHandle and read, replace, free or allocate the managed object it refers to,
 * such as a PaletteSet or SurveyQueryData. Other methods cast a pointer to another struct type and
 * forward it to a helper. Small memory routines size buffers and obtain them through alh, which
 * chooses between alg and @new by size, and release them through free, delete or alo. For a
 * handle-backed struct, its allocator (for example ath) must run before its getters and setters,
 * and its free method must run last, because freeing zeroes the slot. Error helpers turn a
 * GetLastError result into an exception code and raise it with RaiseException.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;
using Autodesk.Civil.AeccUiMgd;
using Autodesk.Civil.AeccUiMgd.PressurePipes;
using Autodesk.Civil.AeccUiMgd.PVUpdateBand;
using Autodesk.Civil.AeccUiMgd.Roadway;
using Autodesk.Civil.AeccUiMgd.Survey;
using Autodesk.Civil.AeccUiMgd.TrCmd;

internal partial class Module1
{
	internal static void ajw()
	{
	}

	internal static unsafe void ajy(AeccDbTreeOid* self)
	{
	}

	internal static unsafe void ajz(aw* self)
	{
		// Reinterprets the same address as be* and passes it on; no offset is applied, so aw must
		// begin with the layout biv expects.
		biv((be*)self);
	}

	internal static unsafe void aka(AeccAttributeTypeInfoAngle* self)
	{
		// The angle-specific type info is passed to bjg as its AeccAttributeTypeInfo view at the
		// same address, as amt, atr and ayz do for the other kinds.
		bjg((AeccAttributeTypeInfo*)self);
	}

	internal static unsafe void akf(bb* self)
	{
		biy((bf*)self);
	}

	[SecuritySafeCritical]
	internal unsafe static SurfaceReferenceStatus akg(bg* root)
	{
		nint handlePtr;
		GCHandle handle;
		// The struct's first eight bytes hold the GCHandle value as a 64-bit integer. If akh has
		// already zeroed them, converting IntPtr.Zero to a GCHandle throws
		// InvalidOperationException.
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		// The cast throws InvalidCastException if the handle's target is some other type; a null
		// target comes back as null.
		return (SurfaceReferenceStatus)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void akh(bg* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		// The handle is released first and the slot is then set to zero, so a later getter call on
		// this root fails instead of reaching a freed handle.
		handle.Free();
		*(long*)root = 0L;
	}

	internal static unsafe void akk(std._Iterator_base0* self, void* other)
	{
	}

	internal static unsafe ulong akl(std.av* allocator)
	{
		// Returns a fixed limit without looking at the allocator.
		return 9223372036854775806uL;
	}

	internal static unsafe char* akm(std.bd* _Al, ulong* _Capacity)
	{
		(*_Capacity) += (global::System.UInt64)1L;
		ulong capacity;
		capacity = *_Capacity;
		// Checking against long.MaxValue keeps the later doubling from overflowing, since (2^63 -
		// 1) * 2 = 2^64 - 2 still fits in a ulong. alf is called for anything larger.
		if (capacity > (ulong)9223372036854775807uL)
		{
			alf();
		}
		void* memory;
		// Each char is two bytes, hence the factor of 2. The request goes through alh's size-based
		// choice of allocator.
		memory = alh((ulong)(capacity * (ulong)2u));
		(*_Capacity) -= (global::System.UInt64)1L;
		return (global::System.Char*)memory;
	}

	internal static unsafe void akn(char** _Obj, char** value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe void akq(std.bl._Bxty* self)
	{
	}

	internal static unsafe void akr(std.co* self)
	{
	}

	internal static unsafe int* akw(int* _Left, int* _Right)
	{
		int* result;
		// Returns the pointer to the larger value, not a copy of it. On a tie _Left wins, so for 3
		// and 3 the result is _Left.
		if (*_Left >= *_Right)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static unsafe std._Fake_proxy_ptr_impl* aky(std._Fake_proxy_ptr_impl* self, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return self;
	}

	internal static unsafe ulong* akz(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		// Returns the pointer to the smaller value. On a tie _Left wins as well, because the test
		// is *_Right >= *_Left.
		if (*_Right >= *_Left)
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static long ala()
	{
		return 9223372036854775807L;
	}

	internal static unsafe void* alh(ulong _Bytes)
	{
		// A zero-byte request returns null without allocating anything, so callers must accept a
		// null result for an empty buffer.
		if (_Bytes == 0uL)
		{
			return null;
		}
		// Requests of 4096 bytes or more go to alg and smaller ones to @new, so 4096 takes the alg
		// path and 4095 does not. Memory obtained here has to be released in the matching way, as
		// bba does through alo.
		if (_Bytes >= 4096uL)
		{
			return alg(_Bytes);
		}
		return @new(_Bytes);
	}

	internal static unsafe void ali(std._Fake_proxy_ptr_impl* self)
	{
	}

	internal static unsafe void all(std._Container_base0* self, std._Container_base0* other)
	{
	}

	internal static unsafe void alm(std._Container_base0* self)
	{
	}

	internal static unsafe void amg(char* pBuff, char* pszFixedBuffer, int nFixedBufferLength)
	{
		// Only a buffer that is not the caller's fixed buffer gets freed, which lets the same
		// pointer point either to heap memory or to a stack or inline buffer.
		if ((IntPtr)pBuff != (IntPtr)pszFixedBuffer)
		{
			free(pBuff);
		}
	}

	internal unsafe static void amj(uint dwExceptionCode, uint dwExceptionFlags)
	{
		// No exception arguments are passed (count 0, null array), so handlers see only the code
		// and the flags.
		RaiseException(dwExceptionCode, dwExceptionFlags, 0u, null);
	}

	internal static void amk(int hr)
	{
		uint exceptionCode;
		// Selects among three exception codes: two specific hr values each have their own code,
		// and every other hr, including success values, gets the last code. The flags are always
		// 1.
		if (hr == -2147483637)
		{
			exceptionCode = 3221225612u;
		}
		else
		{
			int status;
			if (hr == -2147024882)
			{
				status = -1073741801;
			}
			else
			{
				status = -1073741795;
			}
			exceptionCode = (uint)(global::System.UInt32)status;
		}
		amj(exceptionCode, 1u);
	}

	internal static void aml()
	{
		uint lastError;
		lastError = GetLastError();
		uint hr;
		// Zero, and values whose top bit is set (negative as int), pass through unchanged.
		// Positive codes keep their low 16 bits and are combined with the fixed high bits.
		if ((int)lastError <= 0)
		{
			hr = lastError;
		}
		else
		{
			// Worked example: lastError 14 becomes 0x8007000E, which as an int is -2147024882 and
			// so takes amk's second branch. A lastError of 5 becomes 0x80070005 and falls through
			// to amk's default code.
			hr = (lastError & 0xFFFFu) | 2147942400u;
		}
		amk((int)hr);
	}

	internal static unsafe double* amq(AeccAttribute* attribute)
	{
		// Reinterprets the attribute's own start address as the double, with no offset.
		return unchecked((double*)attribute);
	}

	internal static unsafe double* amr(AeccAttribute* attribute)
	{
		double* value;
		// When ams reports this one type value, the double is read straight from the attribute's
		// start through amq; for every other type, amp decides where the value is.
		if (ams(attribute) == (AeccAttribute.ATTRTYPE)33554432)
		{
			value = amq(attribute);
		}
		else
		{
			value = amp(attribute);
		}
		return value;
	}

	internal static unsafe void amt(AeccAttributeTypeInfoDistance* self)
	{
		bjg((AeccAttributeTypeInfo*)self);
	}

	internal static unsafe void amv(void* pointer)
	{
		// Releases through delete, so the memory must have come from the matching allocation.
		delete(pointer);
	}

	[SecuritySafeCritical]
	internal unsafe static LayoutData anh(dc* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (LayoutData)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void ani(dc* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	internal static unsafe void delete(void* memory, void* place, d.__clr_placement_new_t marker)
	{
	}

	internal static unsafe void anl(AeccPltEvents* self)
	{
	}

	internal static unsafe void anm(AeccPltEvents* self)
	{
	}

	internal static unsafe void ann(AeccPltEvents* self)
	{
	}

	internal static unsafe void ano(AeccPltEvents* self)
	{
	}

	internal static unsafe void ard(UnmanagedAxUiPltSetPanoramaEventHandler* self, CAdUiPalette* pPalette)
	{
		// ard and are differ only in the flag they pass to arh, true here and false in are.
		arh(self, pPalette, true);
	}

	internal static unsafe void are(UnmanagedAxUiPltSetPanoramaEventHandler* self, CAdUiPalette* pPalette)
	{
		arh(self, pPalette, false);
	}

	[SecuritySafeCritical]
	internal unsafe static PanoramaStates arm(de* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (PanoramaStates)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void arn(de* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	[SecuritySafeCritical]
	internal unsafe static ProfileViewBandStatus arp(dg* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (ProfileViewBandStatus)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static ProfileViewBandStatus arq(dg* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (ProfileViewBandStatus)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static dg* arr(dg* root, ProfileViewBandStatus value)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		// Replaces the target in place, so the handle value stored in root stays the same.
		// Returning root lets calls be chained.
		handle.Target = value;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ars(dg* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static dg* art(dg* root)
	{
		// Allocates a normal handle with a null target and writes it into the first eight bytes of
		// root. Any handle already stored there is overwritten without being freed, so this must
		// run once, before the setter and getters.
		nint handlePtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePtr;
		return root;
	}

	internal static unsafe void delete(void* memory, void* place, f.__clr_placement_new_t marker)
	{
	}

	internal static unsafe void arw()
	{
		// Registers arx to run at process exit through _atexit_m.
		_atexit_m((delegate*<void>)(&arx));
	}

	internal static void ary()
	{
		// ary through ask each fill one static field from bmq. The index restarts at 0 for each
		// group: tm–to take 0–5, td and tn take 0–1, tq–tl take 0–2, and sx and tp take 0–1.
		tm = bmq(0u);
	}

	internal static void arz()
	{
		tj = bmq(1u);
	}

	internal static void asa()
	{
		sz = bmq(2u);
	}

	internal static void asb()
	{
		tk = bmq(3u);
	}

	internal static void asc()
	{
		tb = bmq(4u);
	}

	internal static void asd()
	{
		to = bmq(5u);
	}

	internal static void ase()
	{
		td = bmq(0u);
	}

	internal static void asf()
	{
		tn = bmq(1u);
	}

	internal static void asg()
	{
		tq = bmq(0u);
	}

	internal static void ash()
	{
		th = bmq(1u);
	}

	internal static void asi()
	{
		tl = bmq(2u);
	}

	internal static void asj()
	{
		sx = bmq(0u);
	}

	internal static void ask()
	{
		tp = bmq(1u);
	}

	[SecuritySafeCritical]
	internal unsafe static PaletteSet atd(dw* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (PaletteSet)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static PaletteSet ate(dw* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (PaletteSet)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static dw* atf(dw* root, PaletteSet value)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Target = value;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void atg(dw* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static dw* ath(dw* root)
	{
		nint handlePtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePtr;
		return root;
	}

	internal static unsafe void ati(AecRmCStringArray* self)
	{
		// The string array is handed to avd as its std.bi view at the same address.
		avd((std.bi*)self);
	}

	internal static unsafe void atk(IAeccCorridorSectionEditorDataEvents* self)
	{
	}

	internal static unsafe void atp(eo* self)
	{
		bnc((et*)self);
	}

	internal static unsafe void atq(eq* self)
	{
		bnc((et*)self);
	}

	internal static unsafe void atr(AeccAttributeTypeInfoStation* self)
	{
		bjg((AeccAttributeTypeInfo*)self);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool atz(std.ei* _Left, std.ei* _Right)
	{
		// Compares only the first eight bytes of each iterator and returns true when they differ.
		// For example, two iterators holding the same pointer give false.
		return ((uint)((!(*(long*)_Left == *(long*)_Right)) ? 1u : 0u) != 0) ? true : false;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool aua(std.ek* _Left, std.es* _Right)
	{
		// Same eight-byte inequality test as atz, but across two different iterator types.
		return ((uint)((!(*(long*)_Left == *(long*)_Right)) ? 1u : 0u) != 0) ? true : false;
	}

	[SecuritySafeCritical]
	internal unsafe static CorridorSectionEditorData aue(eu* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (CorridorSectionEditorData)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static CorridorSectionEditorData auf(eu* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (CorridorSectionEditorData)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static eu* aug(eu* root, CorridorSectionEditorData value)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Target = value;
		return root;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void auh(eu* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static eu* aui(eu* root)
	{
		nint handlePtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePtr;
		return root;
	}

	internal static unsafe std.ea* aum(std.dz* self, std.ea* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe void aun(std.dz* self)
	{
		ava(self);
	}

	internal static unsafe void aup(std.em* self)
	{
		avc(self);
	}

	internal static unsafe std.el* auu(std.bj* self, std.el* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe std.eb* auu(std.bj* self, std.eb* result)
	{
		*(long*)result = *(long*)self;
		return result;
	}

	internal static unsafe void auv(std.bj* self)
	{
		avf(self);
	}

	internal static unsafe std.ej* auz(std.ej* self, std.er* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal static unsafe std.el* ave(std.el* self, double* _Parg, std._Container_base0* _Pvector)
	{
		*(long*)self = (long)_Parg;
		return self;
	}

	internal static unsafe void avi(std.ew* self)
	{
		// The first eight bytes are read as a pointer, and avd runs only when it is nonzero, so an
		// empty slot is skipped.
		ulong pointer = (ulong)(*(long*)self);
		if (pointer != 0L)
		{
			avd(pointer);
		}
	}

	internal static unsafe ulong avm(std.bi* self)
	{
		// Returns a fixed limit without reading self.
		return 2305843009213693951uL;
	}

	internal static unsafe AecRmCString* avo(AecRmCString* _Arg)
	{
		return _Arg;
	}

	[SecuritySafeCritical]
	internal unsafe static DriveData aww(ex* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (DriveData)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static DriveData awx(ex* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (DriveData)handle.Target;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void awy(ex* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	internal static unsafe void axb(std.ey* self)
	{
		ulong pointer = (ulong)(*(long*)self);
		if (pointer != 0L)
		{
			// Follows the same null-guard pattern as avi but releases through avf.
			avf(pointer);
		}
	}

	internal static unsafe ulong axf(std.bj* self)
	{
		return 2305843009213693951uL;
	}

	internal static unsafe void axg(fa* self)
	{
		bqj((fd*)self);
	}

	internal static unsafe void axh(fc* self)
	{
		bqj((fd*)self);
	}

	internal static unsafe std.fe* axi(std.fe* self, std._Zero_then_variadic_args_t tag, AeccAttributeTypeInfo** value)
	{
		*(long*)self = *(long*)value;
		return self;
	}

	internal static unsafe std.ff* axj(std.fe* self)
	{
		// Returns the same address viewed as std.ff, which works only because std.ff sits at the
		// start of std.fe.
		return (std.ff*)self;
	}

	[SecuritySafeCritical]
	internal unsafe static SurveyQueryData axm(fj* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (SurveyQueryData)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static SurveyQueryData axn(fj* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (SurveyQueryData)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static fj* axo(fj* root, SurveyQueryData value)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Target = value;
		return root;
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void axp(fj* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	[DebuggerStepThrough]
	[SecuritySafeCritical]
	internal unsafe static fj* axq(fj* root)
	{
		nint handlePtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePtr;
		return root;
	}

	internal static unsafe void axr(std.fg* self)
	{
		axt(self);
	}

	/// <summary>
	/// The IAeccTransparentCmdDataEvents entries from here through ayh have empty bodies, so
	/// calling them has no effect.
	/// </summary>
	internal static unsafe void axu(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void axv(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void axw(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void axx(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void axy(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void axz(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void aya(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void ayb(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void ayc(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void ayd(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void aye(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void ayf(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void ayg(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void ayh(IAeccTransparentCmdDataEvents* self)
	{
	}

	internal static unsafe void ayj(fl* self)
	{
		bre((fo*)self);
	}

	internal static unsafe void ayk(fn* self)
	{
		bre((fo*)self);
	}

	[SecuritySafeCritical]
	internal unsafe static TransparentCmdDataSO ayr(fp* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (TransparentCmdDataSO)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static TransparentCmdDataSO ays(fp* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (TransparentCmdDataSO)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static fp* ayt(fp* root, TransparentCmdDataSO value)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Target = value;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void ayu(fp* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static fp* ayv(fp* root)
	{
		nint handlePtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePtr;
		return root;
	}

	internal static unsafe void ayx(fr* self)
	{
		bry((fv*)self);
	}

	internal static unsafe void ayy(ft* self)
	{
		bry((fv*)self);
	}

	internal static unsafe void ayz(AeccAttributeTypeInfoElevation* self)
	{
		bjg((AeccAttributeTypeInfo*)self);
	}

	internal static unsafe void azi(std.fq* self)
	{
		azp(self);
	}

	[SecuritySafeCritical]
	internal unsafe static TransparentCmdDataPT azk(fx* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (TransparentCmdDataPT)handle.Target;
	}

	[SecuritySafeCritical]
	internal unsafe static TransparentCmdDataPT azl(fx* root)
	{
		nint handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)handlePtr;
		return (TransparentCmdDataPT)handle.Target;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static fx* azm(fx* root, TransparentCmdDataPT value)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Target = value;
		return root;
	}

	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void azn(fx* root)
	{
		IntPtr handlePtr;
		GCHandle handle;
		handlePtr = new IntPtr(*(long*)root);
		handle = (GCHandle)(global::System.IntPtr)handlePtr;
		handle.Free();
		*(long*)root = 0L;
	}

	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static fx* azo(fx* root)
	{
		nint handlePtr = (IntPtr)GCHandle.Alloc(null);
		*(long*)root = (long)handlePtr;
		return root;
	}

	internal static unsafe void azq(std.fy* self)
	{
		bsw((std.gc*)self);
	}

	internal static unsafe std.fz* azs(std.fz* self, std.gd* first, std.ge* second)
	{
		// Builds the pair from first and second through bta, then returns self for chaining.
		bta((std.gb*)self, first, second);
		return self;
	}

	internal static unsafe std.av* azt(std.av* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.fy* azu(std.fy* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gf* azv(std.gf* self, std.gf* _Al)
	{
		return self;
	}

	internal static unsafe std.av* azw(std.av* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gi* azx(std.gi* self, std.av* pointer)
	{
		*(long*)self = (long)pointer;
		return self;
	}

	internal static unsafe std.bn* azy(std.bn* self)
	{
		return self;
	}

	internal static unsafe std.gf* bab(std.gf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gj* bac(std.gj* self, std._One_then_variadic_args_t tag, std.gh* _Val1, std._One_then_variadic_args_t* args, std.gf* allocator)
	{
		// Only self reaches btb; the value, argument and allocator parameters are not consulted.
		btb((std.ge*)self);
		return self;
	}

	internal static unsafe std.ge* bad(std.ge* _Val)
	{
		return _Val;
	}

	internal static unsafe std.gc* bae(std.gc* _Val)
	{
		return _Val;
	}

	internal static unsafe void baf(std.gf* _Left, std.gf* _Right)
	{
	}

	internal static unsafe std.gf* bag(std.gf* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gj* bah(std.gj* self, std._One_then_variadic_args_t tag, std.gh* _Val1, std._Zero_then_variadic_args_t* args)
	{
		btb((std.ge*)self);
		return self;
	}

	internal static unsafe std.gf* baj(std.gl* self)
	{
		return (std.gf*)self;
	}

	internal static unsafe std.gf* che(std.gl* self)
	{
		return (std.gf*)self;
	}

	internal static unsafe std.gd* bam(std.gd** _Val, std.gd** _New_val)
	{
		long oldValue;
		// Swaps in the new pointer and returns the previous one, so the caller receives the old
		// value and takes over its ownership.
		oldValue = *(long*)_Val;
		*(long*)_Val = *(long*)_New_val;
		return (std.gd*)oldValue;
	}

	internal static unsafe void ban(std.gd** _Obj)
	{
	}

	internal static unsafe std.ga* bao(std.ga* _Val)
	{
		return _Val;
	}

	internal static unsafe std.piecewise_construct_t* bap(std.piecewise_construct_t* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.gi* baq(std.gi* _Arg)
	{
		return _Arg;
	}

	internal static unsafe std.bn* bar(std.bn* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void bas(std.gf* allocator, std.ga* _Ptr, std.piecewise_construct_t* piecewise, std.gi* first, std.bn* second)
	{
		bbe(_Ptr, piecewise, first, second);
	}

	internal static unsafe void bat(std.gd** _Obj, std.gd** value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe void bau(std.gf* allocator, std.ga* _Ptr)
	{
		bbg(_Ptr);
	}

	internal static unsafe void bav(std.gd** _Left, std.gd** _Right)
	{
		std.gd* temp;
		// Swaps the two stored pointers through a temporary; the objects they point to are not
		// touched.
		temp = *_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)temp;
	}

	internal static unsafe void baw(ulong* _Left, ulong* _Right)
	{
		ulong temp;
		temp = *_Left;
		*(long*)_Left = *(long*)_Right;
		*(long*)_Right = (long)temp;
	}

	internal static unsafe std.gh* baz(std.gj* self)
	{
		return (std.gh*)self;
	}

	internal static unsafe std.gh* chf(std.gj* self)
	{
		return (std.gh*)self;
	}

	internal static unsafe void bba(std.gf* _Al, std.gd* _Ptr, ulong _Count)
	{
		// Frees _Count elements of 96 bytes each, the same size bbl requests, so the count passed
		// here must match the count used at allocation.
		alo(_Ptr, _Count * 96uL);
	}

	internal static unsafe char* bbd(char* _First1, char* _First2, ulong _Count)
	{
		// Copies _Count two-byte chars. memmove tolerates overlapping ranges, and the destination
		// pointer is returned.
		memmove(_First1, _First2, _Count * 2uL);
		return _First1;
	}

	internal static unsafe void bbf(std.gd** _Obj, std.gd** value)
	{
		*(long*)_Obj = *(long*)value;
	}

	internal static unsafe std.ge* bbh(std.ge* _Val)
	{
		return _Val;
	}

	internal unsafe static ulong bbk(std.gf* allocator)
	{
		// This limit is ulong.MaxValue / 96 rounded down, so _Count * 96 can never overflow.
		return 192153584101141162uL;
	}

	internal unsafe static std.gd* bbl(std.gf* allocator, ulong _Count)
	{
		// Counts above the limit go to alf before any multiplication; a count of exactly the limit
		// needs 18446744073709551552 bytes and still fits.
		if (_Count > 192153584101141162uL)
		{
			alf();
		}
		return (std.gd*)alh(_Count * 96uL);
	}

	internal static unsafe std.ga* bbo(std.ga* _Arg)
	{
		return _Arg;
	}

	internal static unsafe void bbp(std.gf* allocator, std.ga* _Ptr, std.ga* value)
	{
		bbr(_Ptr, value);
	}

	internal static unsafe int bbq(char* _First1, char* _First2, ulong _Count)
	{
		// Compares _Count wide chars and returns wmemcmp's sign: negative, zero or positive.
		return wmemcmp(_First1, _First2, _Count);
	}

	internal static unsafe void delete(void* memory, void* place, c.__clr_placement_new_t marker)
	{
	}

	internal static unsafe void bfg(std.dm* self)
	{
		// Forwards self to btp as its std.dp view.
		btp((std.dp*)self);
	}

	internal static unsafe std.gs* bfk(std.gs* self, std.dt* first, std.dq* second)
	{
		// Builds the pair through btr from first and second, as azs does with bta, then returns
		// self.
		btr((std.gq*)self, first, second);
		return self;
	}

	internal static unsafe std.dq* bfo(std.dq* _Val)
	{
		return _Val;
	}

	internal static unsafe std.du* bfp(std.du* self, std._One_then_variadic_args_t tag, std.ds* _Val1, std._Zero_then_variadic_args_t* args)
	{
		// Only self is passed to bts; the tag and argument pointers are not used.
		bts((std.dq*)self);
		return self;
	}
}
