/*
 * Provides low-level helpers over native memory, plus a few walks over a managed scene graph. Most
 * iterator helpers keep one 64-bit address in the first word of their block. Equals and NotEquals
 * compare that word, Increment adds a fixed stride (8 bytes for pointer slots, 32 for ig elements,
 * 48 for H_GridValue), and Value reinterprets it; the list iterators instead read values at an
 * offset inside the node and hand advancing to soc. Destroy* helpers call a per-type routine on
 * the object and free a fixed-size block only when flag bit 0 is set, and every placement @new
 * overload hands back the address it was given. The managed part builds a SelectionTag set from
 * ImageProperties and pushes it, or a black-and-white or indicator switch, down a GraphElement
 * tree.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.wrapper;
using static Native;

internal partial class Module1
{
    /// <summary>
    /// Only the first 64-bit word of each block is compared, so two iterators are equal exactly
    /// when they hold the same element address, whatever else the blocks contain.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RodPartIteratorEquals(Native.NativeBlock8Slot31* b, Native.NativeBlock8Slot31* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// Adds 8 to the stored address, one pointer-sized slot, and returns the same block so calls
    /// can chain; a stored value of 1000 becomes 1008.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot31* RodPartIteratorIncrement(Native.NativeBlock8Slot31* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    /// <summary>
    /// Returns the stored address as a pointer to the slot (H_RodPart**), not the element; callers
    /// dereference once more to reach the H_RodPart*.
    /// </summary>
    internal static unsafe H_RodPart** RodPartIteratorValue(Native.NativeBlock8Slot31* b)
    {
        return *(H_RodPart***)b;
    }

    /// <summary>
    /// Same address-word comparison as RodPartIteratorEquals, applied to the NativeRod iterator
    /// block.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool RodIteratorEquals(Native.NativeBlock8Slot30* b, Native.NativeBlock8Slot30* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// Same 8-byte stride as the rod-part iterator, since each element is again a single pointer
    /// slot.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot30* RodIteratorIncrement(Native.NativeBlock8Slot30* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe NativeRod** RodIteratorValue(Native.NativeBlock8Slot30* b)
    {
        return *(NativeRod***)b;
    }

    /// <summary>
    /// The body is empty, so calling it has no effect; iterator comparisons rely only on the stored
    /// addresses.
    /// </summary>
    internal static unsafe void CheckRodPartIteratorCompatible(Native.NativeBlock8Slot31* b, Native.NativeBlock8Slot31* _Right)
    {
    }

    internal static unsafe void CheckRodIteratorCompatible(Native.NativeBlock8Slot30* b, Native.NativeBlock8Slot30* _Right)
    {
    }

    /// <summary>
    /// Placement form: size and tag are ignored and no memory is allocated, so the storage at
    /// _Where stays owned by whoever supplied it.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, cd.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Identical to the overload above; only the tag type used to pick the overload differs.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dn.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Destroyer pattern used below: the member cleanup always runs, and bit 0 of flags also frees
    /// the 368-byte block. Without bit 0 the memory stays with the caller, as for
    /// placement-constructed objects.
    /// </summary>
    internal static unsafe void* DestroyLengthArticleZone(H_LengthArticleZone* b, uint flags)
    {
        // The per-type routine runs before any free, so it still reads the object while its memory
        // is valid; reversing the order would touch freed memory.
        vrv(b);
        // Only bit 0 matters here: flags 1 or 3 free the block, while flags 0 or 2 leave it with
        // the caller.
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)368L);
        }

        // The original address is returned even after a free; when bit 0 was set, the caller must
        // not dereference it.
        return b;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, aj.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Registers ReleaseRuntimeResources to run when the process exits; registering it twice makes it run twice.
    /// </summary>
    internal static unsafe void RegisterExitHandler()
    {
        // Passes a function pointer to the static method; it takes no arguments and returns
        // nothing, matching delegate*<void>.
        _atexit_m((delegate*<void>)(&ReleaseRuntimeResources));
    }

    internal static unsafe void ReleaseRuntimeResources()
    {
        // ReleaseSecondaryRuntimeResources also calls qwf, so with both exit handlers registered
        // qwf runs twice at exit.
        qwf();
    }

    /// <summary>
    /// Pointer-slot stride of 8 bytes, like the other pointer iterators in this class.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot72* TreatmentIteratorIncrement(Native.NativeBlock8Slot72* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    /// <summary>
    /// Returns the slot address, so one more dereference yields the H_TreatmentInformation*.
    /// </summary>
    internal static unsafe H_TreatmentInformation** TreatmentIteratorValue(Native.NativeBlock8Slot72* b)
    {
        return *(H_TreatmentInformation***)b;
    }

    /// <summary>
    /// True exactly when the stored addresses differ; the complement of
    /// TreatmentConstIteratorEquals further down.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreatmentConstIteratorNotEquals(Native.NativeBlock8Slot32* b, Native.NativeBlock8Slot32* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// Reads a NativeBlock8Slot58 block, while the const variant reads NativeBlock8Slot18; both
    /// yield an H_Layer** slot.
    /// </summary>
    internal static unsafe H_Layer** LayerIteratorValue(Native.NativeBlock8Slot58* b)
    {
        return *(H_Layer***)b;
    }

    /// <summary>
    /// Address-word comparison, the complement of LayerConstIteratorEquals.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LayerConstIteratorNotEquals(Native.NativeBlock8Slot18* b, Native.NativeBlock8Slot18* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// Steps the length-piece id iterator one 8-byte pointer slot forward.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot60* LengthPieceIdIteratorIncrement(Native.NativeBlock8Slot60* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe H_LengthPieceId** LengthPieceIdIteratorValue(Native.NativeBlock8Slot60* b)
    {
        return *(H_LengthPieceId***)b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LengthPieceIdConstIteratorNotEquals(Native.NativeBlock8Slot20* b, Native.NativeBlock8Slot20* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// Advances by 32 bytes, so elements sit inline 32 bytes apart; the third element lies 64 bytes
    /// past the first.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot79* StringIteratorIncrement(Native.NativeBlock8Slot79* b)
    {
        *(long*)b = *(long*)b + 32L;
        return b;
    }

    /// <summary>
    /// Returns the stored address as the element itself (Native.ig*), one dereference fewer than
    /// the pointer-slot iterators, because elements are inline.
    /// </summary>
    internal static unsafe Native.ig* StringIteratorValue(Native.NativeBlock8Slot79* b)
    {
        return *(Native.ig**)b;
    }

    /// <summary>
    /// Compares stored addresses only; must be used with the 32-byte stride of
    /// StringConstIteratorIncrement, or the end address can be stepped over.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringConstIteratorNotEquals(Native.NativeBlock8Slot40* b, Native.NativeBlock8Slot40* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// Mirrors TreatmentConstIteratorNotEquals with the opposite result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TreatmentConstIteratorEquals(Native.NativeBlock8Slot32* b, Native.NativeBlock8Slot32* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// Const treatment iterator uses the same 8-byte slot stride as the mutable one.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot32* TreatmentConstIteratorIncrement(Native.NativeBlock8Slot32* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe H_TreatmentInformation** TreatmentConstIteratorValue(Native.NativeBlock8Slot32* b)
    {
        return *(H_TreatmentInformation***)b;
    }

    /// <summary>
    /// Equality on the layer const iterator's stored address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LayerConstIteratorEquals(Native.NativeBlock8Slot18* b, Native.NativeBlock8Slot18* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    internal static unsafe Native.NativeBlock8Slot18* LayerConstIteratorIncrement(Native.NativeBlock8Slot18* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    /// <summary>
    /// Yields the H_Layer** slot at the current position.
    /// </summary>
    internal static unsafe H_Layer** LayerConstIteratorValue(Native.NativeBlock8Slot18* b)
    {
        return *(H_Layer***)b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool LengthPieceIdConstIteratorEquals(Native.NativeBlock8Slot20* b, Native.NativeBlock8Slot20* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// 8-byte step over H_LengthPieceId pointer slots.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot20* LengthPieceIdConstIteratorIncrement(Native.NativeBlock8Slot20* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe H_LengthPieceId** LengthPieceIdConstIteratorValue(Native.NativeBlock8Slot20* b)
    {
        return *(H_LengthPieceId***)b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringConstIteratorEquals(Native.NativeBlock8Slot40* b, Native.NativeBlock8Slot40* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// Same 32-byte inline stride as StringIteratorIncrement.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot40* StringConstIteratorIncrement(Native.NativeBlock8Slot40* b)
    {
        *(long*)b = *(long*)b + 32L;
        return b;
    }

    /// <summary>
    /// Returns the inline element address, as StringIteratorValue does.
    /// </summary>
    internal static unsafe Native.ig* StringConstIteratorValue(Native.NativeBlock8Slot40* b)
    {
        return *(Native.ig**)b;
    }

    /// <summary>
    /// Empty body; like the other Check*Compatible helpers it has no effect when called.
    /// </summary>
    internal static unsafe void CheckTreatmentIteratorCompatible(Native.NativeBlock8Slot32* b, Native.NativeBlock8Slot32* _Right)
    {
    }

    internal static unsafe void CheckLayerIteratorCompatible(Native.NativeBlock8Slot18* b, Native.NativeBlock8Slot18* _Right)
    {
    }

    internal static unsafe void CheckLengthPieceIdIteratorCompatible(Native.NativeBlock8Slot20* b, Native.NativeBlock8Slot20* _Right)
    {
    }

    internal static unsafe void CheckStringIteratorCompatible(Native.NativeBlock8Slot40* b, Native.NativeBlock8Slot40* _Right)
    {
    }

    /// <summary>
    /// Forwards both operands to sna and passes its result back as a one-byte bool, per the U1
    /// marshaling attribute.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool StringEquals(Native.ig* _Left, sbyte* _Right)
    {
        return sna(_Left, _Right);
    }

    internal static unsafe void delete(void* A_0, void* A_1, aq.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Returns _Where unchanged; nothing is allocated.
    /// </summary>
    internal static unsafe void* @new(ulong __unnamed000, void* _Where, aq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void delete(void* A_0, void* A_1, bv.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bv.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// True while the two stored node addresses differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListIteratorNotEquals(Native.fme* b, Native.fme* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// The value lives inside the node 28 bytes past its start; a node stored at 5000 yields an
    /// int* of 5028.
    /// </summary>
    internal static unsafe int* ListIteratorValue(Native.fme* b)
    {
        return (int*)(*(long*)b + 28L);
    }

    /// <summary>
    /// Begin is whatever address the list object keeps in its first word, copied into c, which is
    /// returned.
    /// </summary>
    internal static unsafe Native.fme* ListBegin(Native.fmf* b, Native.fme* c)
    {
        *(long*)c = *(long*)b;
        return c;
    }

    /// <summary>
    /// Equality on the stored node address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ListIteratorEquals(Native.fme* b, Native.fme* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// Advancing is delegated to soc on the block viewed as Native.fmb, instead of adding a fixed
    /// stride as the contiguous iterators do.
    /// </summary>
    internal static unsafe Native.fme* ListIteratorIncrement(Native.fme* b)
    {
        soc((Native.fmb*)b);
        return b;
    }

    /// <summary>
    /// Same copy as ListBegin; the const form differs only in name.
    /// </summary>
    internal static unsafe Native.fme* ListBeginConst(Native.fmf* b, Native.fme* c)
    {
        *(long*)c = *(long*)b;
        return c;
    }

    /// <summary>
    /// Stores the node address; the list pointer A_1 is ignored, so the iterator state is that
    /// single address.
    /// </summary>
    internal static unsafe Native.fme* ListIteratorInit(Native.fme* b, Native.fmg* A_0, Native.fmh* A_1)
    {
        *(long*)b = (long)A_0;
        return b;
    }

    /// <summary>
    /// Same as ListIteratorInit but for the fmb view; _Plist is not recorded.
    /// </summary>
    internal static unsafe Native.fmb* ListNodeIteratorInit(Native.fmb* b, Native.fmg* _Pnode, Native.fmh* _Plist)
    {
        *(long*)b = (long)_Pnode;
        return b;
    }

    /// <summary>
    /// Reinterprets the list object itself, so the data view starts at offset 0.
    /// </summary>
    internal static unsafe Native.fmh* ListData(Native.fmf* b)
    {
        return (Native.fmh*)b;
    }

    /// <summary>
    /// Identity forwarder: returns its argument unchanged.
    /// </summary>
    internal static unsafe Native.fmh* ForwardListData(Native.fmh* _Val)
    {
        return _Val;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, an.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, au.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bk.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Returns the ResultSheetDetail* slot at the current position.
    /// </summary>
    internal static unsafe ResultSheetDetail** ResultSheetDetailIteratorValue(Native.NativeRecord04* b)
    {
        return *(ResultSheetDetail***)b;
    }

    internal static unsafe ResultCutDetail** ResultCutDetailIteratorValue(Native.NativeRecord03* b)
    {
        return *(ResultCutDetail***)b;
    }

    /// <summary>
    /// The freed size is fixed per type: 80 bytes here, 144 for both ResultSheetDetail and
    /// ResultCutDetail, 104 for MetalSheetCuttingResult, and 248 for H_MetalSheetResult.
    /// </summary>
    internal static unsafe void* DestroyMetalSheetCuttingDetail(MetalSheetCuttingDetail* b, uint flags)
    {
        // vxl runs unconditionally, whichever flag bits are set.
        vxl(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)80L);
        }

        return b;
    }

    /// <summary>
    /// Same pattern with vxj; the block is freed as 144 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyResultSheetDetail(ResultSheetDetail* b, uint flags)
    {
        vxj(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)144L);
        }

        return b;
    }

    /// <summary>
    /// Same pattern with vxk and 144 bytes.
    /// </summary>
    internal static unsafe void* DestroyResultCutDetail(ResultCutDetail* b, uint flags)
    {
        vxk(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)144L);
        }

        return b;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ab.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ef.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Slot pointer for the MetalSheetCuttingDetail iterator.
    /// </summary>
    internal static unsafe MetalSheetCuttingDetail** MetalSheetCuttingDetailIteratorValue(Native.NativeRecord01* b)
    {
        return *(MetalSheetCuttingDetail***)b;
    }

    /// <summary>
    /// Same pattern with vxn; 104 bytes are freed when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyMetalSheetCuttingResult(MetalSheetCuttingResult* b, uint flags)
    {
        vxn(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)104L);
        }

        return b;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, eg.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ap.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Same pattern with vxp; 248 bytes are freed when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyMetalSheetResult(H_MetalSheetResult* b, uint flags)
    {
        vxp(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)248L);
        }

        return b;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bl.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// GetJobOptiData is called twice when it is non-null: once for the test and once for the value
    /// returned. When it is null, the fallback evaluates vvs first, passes that to vxt, then passes
    /// the result to vxu.
    /// </summary>
    internal static unsafe H_OptimizationData* GetOptimizationData()
    {
        if (GetJobOptiData() != null)
        {
            return GetJobOptiData();
        }

        return vxu(vxt(vvs()));
    }

    /// <summary>
    /// Slot pointer for the H_Machine iterator.
    /// </summary>
    internal static unsafe H_Machine** MachineIteratorValue(Native.NativeBlock8Slot61* b)
    {
        return *(H_Machine***)b;
    }

    /// <summary>
    /// True while the stored addresses differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MachineConstIteratorNotEquals(Native.NativeBlock8Slot21* b, Native.NativeBlock8Slot21* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// Slot pointer for the H_MetalSheetResult iterator in a Native.frz block.
    /// </summary>
    internal static unsafe H_MetalSheetResult** MetalSheetResultIteratorValue(Native.frz* b)
    {
        return *(H_MetalSheetResult***)b;
    }

    /// <summary>
    /// Copies the first word of the container into c as the starting address.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot61* MachineListBegin(Native.fsa* b, Native.NativeBlock8Slot61* c)
    {
        *(long*)c = *(long*)b;
        return c;
    }

    /// <summary>
    /// The largest fixed free size in this class: 1744 bytes when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyNeed(H_Need* b, uint flags)
    {
        vxw(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)1744L);
        }

        return b;
    }

    /// <summary>
    /// Same pattern with vxv and 696 bytes.
    /// </summary>
    internal static unsafe void* DestroyMachine(H_Machine* b, uint flags)
    {
        vxv(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)696L);
        }

        return b;
    }

    /// <summary>
    /// Records only A_0; the container pointer A_1 is ignored.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot61* MachineIteratorInit(Native.NativeBlock8Slot61* b, H_Machine** A_0, Native._Container_base0* A_1)
    {
        *(long*)b = (long)A_0;
        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MachineConstIteratorEquals(Native.NativeBlock8Slot21* b, Native.NativeBlock8Slot21* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// 8-byte step over H_Machine pointer slots.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot21* MachineConstIteratorIncrement(Native.NativeBlock8Slot21* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe H_Machine** MachineConstIteratorValue(Native.NativeBlock8Slot21* b)
    {
        return *(H_Machine***)b;
    }

    /// <summary>
    /// Same as MachineIteratorInit for the const block; _Pvector is not stored.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot21* MachineConstIteratorInit(Native.NativeBlock8Slot21* b, H_Machine** _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)b = (long)_Parg;
        return b;
    }

    internal static unsafe void CheckMachineIteratorCompatible(Native.NativeBlock8Slot21* b, Native.NativeBlock8Slot21* _Right)
    {
    }

    /// <summary>
    /// Identity forwarder.
    /// </summary>
    internal static unsafe Native.fsz* ForwardStorage(Native.fsz* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Empty placement delete for the bi tag.
    /// </summary>
    internal static unsafe void delete(void* A_0, void* A_1, bi.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bi.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void delete(void* A_0, void* A_1, dp.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dp.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, du.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bf.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, cg.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, al.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Slot pointer for the H_PanelComponent iterator.
    /// </summary>
    internal static unsafe H_PanelComponent** PanelComponentIteratorValue(Native.gcl* b)
    {
        return *(H_PanelComponent***)b;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ej.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Address-word inequality for grid-value iterators.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GridValueIteratorNotEquals(Native.NativeBlock8Slot11* b, Native.NativeBlock8Slot11* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// Stride of 48 bytes, the same element size freed by DestroyGridValue and multiplied in
    /// AllocateGridValues.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot11* GridValueIteratorIncrement(Native.NativeBlock8Slot11* b)
    {
        *(long*)b = *(long*)b + 48L;
        return b;
    }

    /// <summary>
    /// Returns the inline element address as H_GridValue*, not a slot pointer.
    /// </summary>
    internal static unsafe H_GridValue* GridValueIteratorValue(Native.NativeBlock8Slot11* b)
    {
        return *(H_GridValue**)b;
    }

    /// <summary>
    /// Copies the container's first word, its first element address, into c.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot51* GridValuesBegin(Native.gdy* b, Native.NativeBlock8Slot51* c)
    {
        *(long*)c = *(long*)b;
        return c;
    }

    /// <summary>
    /// Passes whatever address is stored, zero included, to ssp as an integer; FreeGridValueBuffer
    /// is the variant that skips zero.
    /// </summary>
    internal static unsafe void FreeGridValues(Native.gdy* b)
    {
        ssp((ulong)(*(long*)b));
    }

    /// <summary>
    /// Same pattern with vys; 40 bytes are freed when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyPriceGridData(H_PriceGridData* b, uint flags)
    {
        vys(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)40L);
        }

        return b;
    }

    /// <summary>
    /// Stores A_0 as the iterator address; A_1 is not used.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot51* GridValueConstIteratorInit(Native.NativeBlock8Slot51* b, H_GridValue* A_0, Native._Container_base0* A_1)
    {
        *(long*)b = (long)A_0;
        return b;
    }

    /// <summary>
    /// Same pattern with vyr and 168 bytes.
    /// </summary>
    internal static unsafe void* DestroyPriceTableInformation(H_PriceTableInformation* b, uint flags)
    {
        vyr(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)168L);
        }

        return b;
    }

    /// <summary>
    /// Equality on the stored element address.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool GridValueIteratorEquals(Native.NativeBlock8Slot11* b, Native.NativeBlock8Slot11* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    internal static unsafe Native.NativeBlock8Slot11* GridValueIteratorInit(Native.NativeBlock8Slot11* b, H_GridValue* _Parg, Native._Container_base0* _Pvector)
    {
        *(long*)b = (long)_Parg;
        return b;
    }

    /// <summary>
    /// The allocator view starts at the container's own address, so no offset is applied.
    /// </summary>
    internal static unsafe Native.gea* GridValuesAllocator(Native.gdy* b)
    {
        return (Native.gea*)b;
    }

    /// <summary>
    /// Nothing is copied from _Al; b is returned as is.
    /// </summary>
    internal static unsafe Native.gea* CopyGridValueAllocator(Native.gea* b, Native.gea* _Al)
    {
        return b;
    }

    /// <summary>
    /// Assignment likewise reads nothing from A_0.
    /// </summary>
    [SpecialName]
    internal static unsafe Native.gea* AssignGridValueAllocator(Native.gea* b, Native.gea* A_0)
    {
        return b;
    }

    internal static unsafe void CheckGridValueIteratorCompatible(Native.NativeBlock8Slot11* b, Native.NativeBlock8Slot11* _Right)
    {
    }

    /// <summary>
    /// Storage-side allocator view, again taken at offset 0.
    /// </summary>
    internal static unsafe Native.gea* GridValueStorageAllocator(Native.Blob24Slot42* b)
    {
        return (Native.gea*)b;
    }

    internal static unsafe Native.gea* GridValuesAllocatorConst(Native.gdy* b)
    {
        return (Native.gea*)b;
    }

    internal static unsafe Native.gea* GridValueStorageAllocatorConst(Native.Blob24Slot42* b)
    {
        return (Native.gea*)b;
    }

    internal static unsafe Native.ged* ForwardGridStorage(Native.ged* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// A stored address of zero means there is no buffer, so ssp is called only for a non-zero
    /// address.
    /// </summary>
    internal static unsafe void FreeGridValueBuffer(Native.gee* b)
    {
        ulong bufferAddress = (ulong)(*(long*)b);
        if (bufferAddress != 0UL)
        {
            ssp(bufferAddress);
        }
    }

    /// <summary>
    /// The limit equals GridValueMaxSize. Multiplying it by 48 gives 18446744073709551600, 16 below
    /// 2^64, so any count that passes produces a byte size that fits in a 64-bit value. The check
    /// runs before ste.
    /// </summary>
    internal static unsafe void ReserveGridValues(Native.gdy* b, ulong _Newcapacity)
    {
        if (_Newcapacity > 384307168202282325UL)
        {
            stc();
        }

        ste(b, _Newcapacity);
    }

    /// <summary>
    /// Constant result regardless of the container; it matches the cap tested in ReserveGridValues
    /// and AllocateGridValues.
    /// </summary>
    internal static unsafe ulong GridValueMaxSize(Native.gdy* b)
    {
        return 384307168202282325UL;
    }

    /// <summary>
    /// The same constant, ignoring the allocator argument.
    /// </summary>
    internal static unsafe ulong GridValueAllocatorMaxSize(Native.gea* A_0)
    {
        return 384307168202282325UL;
    }

    internal static unsafe Native.gea* ForwardGridAllocator(Native.gea* _Arg)
    {
        return _Arg;
    }

    internal static unsafe H_GridValue** ForwardGridValuePointer(H_GridValue** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the H_GridValue* stored in the slot _It points at.
    /// </summary>
    internal static unsafe H_GridValue* DereferenceGridValue(H_GridValue** _It)
    {
        return *_It;
    }

    internal static unsafe H_GridValue* UnfancyGridValue(H_GridValue* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Calls only vyq on the element and frees nothing; the allocator argument is ignored.
    /// </summary>
    internal static unsafe void DestroyGridValueElement(Native.gea* __unnamed000, H_GridValue* _Ptr)
    {
        vyq(_Ptr);
    }

    /// <summary>
    /// Reads the count as a signed 64-bit value, then reinterprets it as ulong before delegating.
    /// </summary>
    internal static unsafe H_GridValue* AllocateGridValuesFromCount(Native.gea* _Al, ulong* _Count)
    {
        return AllocateGridValues(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe void* DestroyGridValue(H_GridValue* b, uint flags)
    {
        vyq(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)48L);
        }

        return b;
    }

    internal static unsafe H_GridValue* AllocateGridValues(Native.gea* b, ulong _Count)
    {
        if (_Count > 384307168202282325UL)
        {
            ptc();
        }

        // Cannot wrap for counts within the limit checked just above; see ReserveGridValues.
        ulong byteCount = _Count * 48UL;
        void* result;
        if (byteCount >= 4096UL)
        {
            result = pzv(byteCount);
        }
        else
        {
            if (byteCount != 0UL)
            {
                result = @new(byteCount);
            }
            else
            {
                result = null;
            }
        }

        return (H_GridValue*)result;
    }

    internal static unsafe H_GridValue** ForwardGridValuePointerMove(H_GridValue** _Arg)
    {
        return _Arg;
    }

    internal static unsafe H_GridValue* ForwardGridValue(H_GridValue* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Hands the destination _Ptr and the source b to vyp; the allocator is unused.
    /// </summary>
    internal static unsafe void ConstructGridValue(Native.gea* __unnamed000, H_GridValue* _Ptr, H_GridValue* b)
    {
        vyp(_Ptr, b);
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, eb.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bb.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Same pattern with vzj and 624 bytes.
    /// </summary>
    internal static unsafe void* DestroyCcsVersion(H_CcsVersion* b, uint flags)
    {
        vzj(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)624L);
        }

        return b;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, ag.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Inequality of stored addresses for the generic pointer iterator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerIteratorNotEquals(Native.NativeBlock8Slot17* b, Native.NativeBlock8Slot17* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool PointerIteratorEquals(Native.NativeBlock8Slot17* b, Native.NativeBlock8Slot17* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// Advances one 8-byte pointer slot.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot17* PointerIteratorIncrement(Native.NativeBlock8Slot17* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe void CheckPointerIteratorCompatible(Native.NativeBlock8Slot17* b, Native.NativeBlock8Slot17* _Right)
    {
    }

    internal static unsafe void delete(void* A_0, void* A_1, fk.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, fk.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, dt.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// WhiteBackground is always present; each other tag depends on a property flag or on the
    /// picture type.
    /// </summary>
    internal static HashSet<SelectionTag> BuildVisibleTags(ImageProperties properties, SavedPictureType type)
    {
        HashSet<SelectionTag> hashSet = new HashSet<SelectionTag>();
        hashSet.Add(SelectionTag.WhiteBackground);
        if (properties.ShowInfillLetters)
        {
            hashSet.Add(SelectionTag.Letter);
        }

        if (properties.ShowInfillIDs)
        {
            hashSet.Add(SelectionTag.InfillID);
        }

        if (properties.ShowNodeIDs)
        {
            hashSet.Add(SelectionTag.NodeID);
        }

        if (properties.ShowEdgeIDs)
        {
            hashSet.Add(SelectionTag.EdgeID);
        }

        // CompositionID is added when composition or infill IDs are shown, but only while infill
        // letters are hidden. ShowInfillIDs true with letters off adds both InfillID and
        // CompositionID; with letters on, it adds Letter and InfillID only.
        if (properties.ShowCompositionIDs || properties.ShowInfillIDs)
        {
            if (!properties.ShowInfillLetters)
            {
                hashSet.Add(SelectionTag.CompositionID);
            }
        }

        if (properties.ShowDimensions)
        {
            hashSet.Add(SelectionTag.Dimension);
        }

        // InfillBorder is added for ContourPlot only, independent of every property flag.
        if (type == SavedPictureType.ContourPlot)
        {
            hashSet.Add(SelectionTag.InfillBorder);
        }

        return hashSet;
    }

    /// <summary>
    /// A tagged child's visibility is set from the set and its subtree is not visited, so its
    /// descendants keep their own Visible values. An untagged child is forced visible and then
    /// descended into.
    /// </summary>
    internal static void ApplyVisibilityTags(GraphElement elem, HashSet<SelectionTag> visibleTags)
    {
        foreach (GraphElement item in elem.Children)
        {
            GraphElement graphElement = item;
            if (graphElement.Tag != SelectionTag.NoTag)
            {
                bool visible = visibleTags.Contains(graphElement.Tag);
                graphElement.Visible = visible;
            }
            else
            {
                bool visible = true;
                graphElement.Visible = visible;
                ApplyVisibilityTags(graphElement, visibleTags);
            }
        }
    }

    /// <summary>
    /// An untagged child ends up visible only if something beneath it is visible; the return value
    /// is true when any direct child ends up visible. A child with no children returns false, so an
    /// untagged leaf is hidden. Two tagged children whose tags are missing from the set hide their
    /// parent group.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ApplyVisibilityTagsRecursive(GraphElement elem, HashSet<SelectionTag> visibleTags)
    {
        bool result = false;
        using (IEnumerator<GraphElement> enumerator = elem.Children.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GraphElement current = enumerator.Current;
                bool isTagged = current.Tag != SelectionTag.NoTag;
                bool visible;
                if (isTagged)
                {
                    visible = visibleTags.Contains(current.Tag);
                    current.Visible = visible;
                }
                else
                {
                    visible = ApplyVisibilityTagsRecursive(current, visibleTags);
                    current.Visible = visible;
                }

                // The flag is read back after assignment, and OR-ing keeps result true once any
                // child is visible.
                result = (current.Visible | result);
            }
        }

        return result;
    }

    /// <summary>
    /// Meshes receive the flag and are not descended into. Tagged non-mesh children are skipped
    /// entirely, so only untagged groups are searched further.
    /// </summary>
    internal static void SetBlackAndWhiteRecursive(GraphElement elem, [MarshalAs(UnmanagedType.U1)] bool blackAndWhite)
    {
        using (IEnumerator<GraphElement> enumerator = elem.Children.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GraphElement current = enumerator.Current;
                if (current is Mesh)
                {
                    ((Mesh)current).RenderBlackAndWhite = blackAndWhite;
                }
                else
                {
                    if (current.Tag == SelectionTag.NoTag)
                    {
                        SetBlackAndWhiteRecursive(current, blackAndWhite);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Unlike SetBlackAndWhiteRecursive, this recurses into every child that is not an
    /// ExecutionInfill, tagged or not; an ExecutionInfill's own children are never visited.
    /// </summary>
    internal static void SetInfillIndicatorsRecursive(GraphElement elem, [MarshalAs(UnmanagedType.U1)] bool infillIndicatorsVisible)
    {
        using (IEnumerator<GraphElement> enumerator = elem.Children.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                GraphElement current = enumerator.Current;
                if (current is ExecutionInfill)
                {
                    ((ExecutionInfill)current).ShowIndicators = infillIndicatorsVisible;
                }
                else
                {
                    SetInfillIndicatorsRecursive(current, infillIndicatorsVisible);
                }
            }
        }
    }

    internal static unsafe void delete(void* A_0, void* A_1, bq.__clr_placement_new_t A_2)
    {
    }

    internal static unsafe void* @new(ulong __unnamed000, void* _Where, bq.__clr_placement_new_t __unnamed002)
    {
        return _Where;
    }

    /// <summary>
    /// Registers a second handler that calls qwf again at process exit.
    /// </summary>
    internal static unsafe void RegisterSecondExitHandler()
    {
        _atexit_m((delegate*<void>)(&ReleaseSecondaryRuntimeResources));
    }

    internal static unsafe void ReleaseSecondaryRuntimeResources()
    {
        qwf();
    }

    /// <summary>
    /// Same pattern with wdl; 2112 bytes are freed when bit 0 is set.
    /// </summary>
    internal static unsafe void* DestroyCalculationSelection(H_CalculationSelection* b, uint flags)
    {
        wdl(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)2112L);
        }

        return b;
    }

    /// <summary>
    /// 8-byte slot step for the H_LCATransport iterator.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot56* TransportIteratorIncrement(Native.NativeBlock8Slot56* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe H_LCATransport** TransportIteratorValue(Native.NativeBlock8Slot56* b)
    {
        return *(H_LCATransport***)b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TransportConstIteratorNotEquals(Native.NativeBlock8Slot16* b, Native.NativeBlock8Slot16* _Right)
    {
        return *(long*)b != *(long*)_Right;
    }

    /// <summary>
    /// The string value sits inline 32 bytes into the node, unlike the int list at offset 28.
    /// </summary>
    internal static unsafe Native.ig* StringListIteratorValue(Native.gnp* b)
    {
        return (Native.ig*)(*(long*)b + 32L);
    }

    internal static unsafe void DestroyItemTypeVector(Native.del* b)
    {
        syz(b);
    }

    internal static unsafe H_VariableExpression** VariableExpressionsData(Native.ss* b)
    {
        return *(H_VariableExpression***)b;
    }

    internal static unsafe void DestroyVariableExpressionVector(Native.ss* b)
    {
        sze(b);
    }

    /// <summary>
    /// Element address is base + _Pos * 32, so _Pos 3 resolves to 96 bytes past the first element.
    /// _Pos is not compared with the element count here, so callers must keep it in range.
    /// </summary>
    internal static unsafe Native.ig* StringVectorAt(Native.NativeRecord14* b, ulong _Pos)
    {
        return (Native.ig*)((long)(_Pos * 32UL) + *(long*)b);
    }

    /// <summary>
    /// Forwards the vector and value to taf.
    /// </summary>
    internal static unsafe void StringVectorPushBack(Native.NativeRecord14* b, Native.ig* _Val)
    {
        taf(b, _Val);
    }

    internal static unsafe void DestroyStringVector(Native.NativeRecord14* b)
    {
        szf(b);
    }

    /// <summary>
    /// Same pattern with wcg and 384 bytes.
    /// </summary>
    internal static unsafe void* DestroyPhaseItem(H_PhaseItem* b, uint flags)
    {
        wcg(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)384L);
        }

        return b;
    }

    /// <summary>
    /// Same pattern with wch and 664 bytes.
    /// </summary>
    internal static unsafe void* DestroyPieceArticle(H_PieceArticle* b, uint flags)
    {
        wch(b);
        if (((int)flags & 1) != 0)
        {
            delete(b, (ulong)664L);
        }

        return b;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TransportConstIteratorEquals(Native.NativeBlock8Slot16* b, Native.NativeBlock8Slot16* _Right)
    {
        return *(long*)b == *(long*)_Right;
    }

    /// <summary>
    /// 8-byte slot step for the const transport iterator.
    /// </summary>
    internal static unsafe Native.NativeBlock8Slot16* TransportConstIteratorIncrement(Native.NativeBlock8Slot16* b)
    {
        *(long*)b = *(long*)b + 8L;
        return b;
    }

    internal static unsafe H_LCATransport** TransportConstIteratorValue(Native.NativeBlock8Slot16* b)
    {
        return *(H_LCATransport***)b;
    }

    /// <summary>
    /// Stores the node address only; _Plist is ignored.
    /// </summary>
    internal static unsafe Native.gnp* StringListIteratorInit(Native.gnp* b, Native.gns* _Pnode, Native.gnt* _Plist)
    {
        *(long*)b = (long)_Pnode;
        return b;
    }

    internal static unsafe Native.dem* ItemTypesAllocator(Native.del* b)
    {
        return (Native.dem*)b;
    }

    /// <summary>
    /// Returns b without reading _Al.
    /// </summary>
    internal static unsafe Native.dem* CopyItemTypeAllocator(Native.dem* b, Native.dem* _Al)
    {
        return b;
    }

    internal static unsafe Native.gnt* StringListData(Native.gnr* b)
    {
        return (Native.gnt*)b;
    }

    /// <summary>
    /// Assignment that leaves b unchanged and reads nothing from A_0.
    /// </summary>
    [SpecialName]
    internal static unsafe Native.dem* AssignItemTypeAllocator(Native.dem* b, Native.dem* A_0)
    {
        return b;
    }

    internal static unsafe void CheckTransportIteratorCompatible(Native.NativeBlock8Slot16* b, Native.NativeBlock8Slot16* _Right)
    {
    }

    internal static unsafe Native.dem* ItemTypeStorageAllocator(Native.Blob24Slot50* b)
    {
        return (Native.dem*)b;
    }

    internal static unsafe Native.dem* ItemTypesAllocatorConst(Native.del* b)
    {
        return (Native.dem*)b;
    }

    /// <summary>
    /// scz receives the block before its first word is overwritten, so it sees the old value; its
    /// result becomes the new stored word.
    /// </summary>
    internal static unsafe void ResetIteratorList(Native.aoz* b)
    {
        *(long*)b = scz((Native.ape*)b);
    }

    internal static unsafe Native.uk* VariableExpressionsAllocator(Native.ss* b)
    {
        return (Native.uk*)b;
    }

    internal static unsafe Native.tq* StringVectorAllocator(Native.NativeRecord14* b)
    {
        return (Native.tq*)b;
    }

    internal static unsafe Native.dem* ItemTypeStorageAllocatorConst(Native.Blob24Slot50* b)
    {
        return (Native.dem*)b;
    }

    internal static unsafe Native.uk* VariableExpressionStorageAllocator(Native.Blob24Slot95* b)
    {
        return (Native.uk*)b;
    }

    internal static unsafe Native.tq* StringStorageAllocator(Native.xd* b)
    {
        return (Native.tq*)b;
    }

    internal static unsafe Native.ig* ForwardString(Native.ig* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Empty body: the pointers in [_First, _Last) are left untouched, and the objects they refer
    /// to are not destroyed by this call.
    /// </summary>
    internal static unsafe void DestroyItemTypeRange(H_ItemType** _First, H_ItemType** _Last, Native.dem* _Al)
    {
    }

    internal static unsafe Native.gnt* ForwardStringListData(Native.gnt* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Also empty, so variable-expression pointers in the range are left as they are.
    /// </summary>
    internal static unsafe void DestroyVariableExpressionRange(H_VariableExpression** _First, H_VariableExpression** _Last, Native.uk* _Al)
    {
    }

    /// <summary>
    /// Returns the pointer unchanged; the element pointer is already raw.
    /// </summary>
    internal static unsafe Native.ig* UnfancyString(Native.ig* _Ptr)
    {
        return _Ptr;
    }
}
