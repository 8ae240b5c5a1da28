/*
 * Low-level helpers for the native lists that hold help dimensions, dimension pairs, list nodes,
 * index links and hot points. They size and allocate raw arrays, read and write pointer-sized
 * slots, swap pointers, and pass destroy and swap calls to typed routines by reinterpreting a
 * pointer as another layout. Every array allocator follows one pattern: it rejects a count whose
 * byte size would not fit in 64 bits, then uses pum for blocks of 4096 bytes or more, @new for
 * smaller nonzero blocks, and null for zero. Many methods return their argument, or the first of
 * two allocator arguments, unchanged so that calls can be chained. SelectItemByType sends a scene
 * item to a per-type selection routine. The group resize and rotate handlers read a
 * SelectedVirtualGroup pointer from the first word of a capture record and pass it on with a fixed
 * pair of corner indices.
 */
using HArmaturaCAD.CAD;
using MathCore;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    #region EXTERN METHODS

    #endregion

    /// <summary>
    /// Dereferences the count and hands it to AllocateDoubleArray, so the same overflow check and
    /// size tiers apply. _Count must point at a readable value.
    /// </summary>
    internal static unsafe double* AllocateDoublesFromCountPointer(NativeLayouts.DoubleAllocator* _Al, ulong* _Count)
    {
        return AllocateDoubleArray(_Al, *_Count);
    }

    /// <summary>
    /// Returns the pointer chain unchanged, so callers can pass an argument through in expression
    /// form.
    /// </summary>
    internal static unsafe JALDENOR_Base*** ForwardItemPointerChain(JALDENOR_Base*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ReleaseAllocatorTag(NativeLayouts.akx* tag)
    {
    }

    internal static unsafe double* AllocateDoubleArray(NativeLayouts.DoubleAllocator* allocator, ulong _Count)
    {
        // The limit is the largest count whose byte size, count times 8, still fits in an unsigned
        // 64-bit value. pul is called before the multiply so that an oversized count is handled
        // first.
        if (checked (_Count > 2305843009213693951uL))
        {
            pul();
        }

        ulong size = _Count * 8uL;
        // Blocks of 4096 bytes or more take the pum path, nonzero blocks below that take @new, and
        // a zero size allocates nothing. Callers must therefore accept null for an empty request.
        void* result = (size >= 4096)
            ? pum(size)
            : ((size == 0)
                ? null
                : @new(size));

        return (double*)result;
    }

    /// <summary>
    /// Returns the first allocator and ignores _Al, so converting between these allocator views
    /// carries no state.
    /// </summary>
    internal static unsafe NativeLayouts.DoubleAllocator* ReturnDoubleAllocator(NativeLayouts.DoubleAllocator* allocator, NativeLayouts.DoubleAllocator* _Al)
    {
        NativeLayouts.DoubleAllocator* result = allocator;
        return result;
    }

    /// <summary>
    /// Reads the first 8 bytes of the block as an unsigned word. Zero means there is nothing to
    /// release. Any other value is passed to sju.
    /// </summary>
    internal static unsafe void FreeSizedBlock(NativeLayouts.ala* block)
    {
        ulong firstWord = *(ulong*)block;

        if (firstWord != 0)
        {
            sju(firstWord);
        }
    }

    /// <summary>
    /// Uses the same 8-byte element limit as AllocateDoubleArray, but calls skx on overflow and
    /// then has slr apply the new capacity to the vector.
    /// </summary>
    internal static unsafe void ReserveVectorCapacity(NativeLayouts.Block24_33* vector, ulong _Newcapacity)
    {
        if (checked(_Newcapacity > 2305843009213693951uL))
        {
            skx();
        }

        slr(vector, _Newcapacity);
    }

    internal static unsafe double** ForwardDoublePointer(double** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reads one slot and returns the double pointer stored there.
    /// </summary>
    internal static unsafe double* ReadDoublePointerValue(double** _It)
    {
        return *_It;
    }

    internal static unsafe double** ForwardDoublePointerAlt(double** _Arg)
    {
        return _Arg;
    }

    internal static unsafe double* ForwardDoubleCell(double* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies one 8-byte double from value into _Ptr. The allocator is not read, so any allocator
    /// pointer, including null, works here.
    /// </summary>
    internal static unsafe void CopyDoubleValue(NativeLayouts.DoubleAllocator* allocator, double* _Ptr, double* value)
    {
        *_Ptr = *value;
    }

    /// <summary>
    /// Returns the node allocator as given, ignoring the other binding.
    /// </summary>
    internal static unsafe NativeLayouts.alh* ReturnNodeAllocator(NativeLayouts.alh* allocator, NativeLayouts.ali* other)
    {
        NativeLayouts.alh* result = allocator;
        return result;
    }

    internal static unsafe NativeLayouts.all* AllocateListNodes(NativeLayouts.alh* allocator, ulong _Count)
    {
        if (checked(_Count > 576460752303423487uL))
        {
            pul();
        }

        ulong size = _Count * 32uL;
        void* result = (size >= 4096)
            ? pum(size)
            : ((size == 0)
                ? null
                : @new(size));

        return (NativeLayouts.all*)result;
    }

    internal static unsafe NativeLayouts.all** ForwardListNodePointer(NativeLayouts.all** _Val)
    {
        return _Val;
    }

    internal static unsafe NativeLayouts.all** ForwardListNodePointerAlt(NativeLayouts.all** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies a whole node pointer by moving 8 bytes through a long, which matches the pointer
    /// width of a 64-bit process.
    /// </summary>
    internal static unsafe void AssignListNodePointer(NativeLayouts.all** _Obj, NativeLayouts.all** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    internal static unsafe NativeLayouts.aln* ReturnListNodeAllocator(NativeLayouts.aln* allocator, NativeLayouts.ali* other)
    {
        NativeLayouts.aln* result = allocator;
        return result;
    }

    internal static unsafe NativeLayouts.ali* ForwardNodeAllocatorBinding(NativeLayouts.ali* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Reinterprets the cell as a float pointer, so the float is taken to sit at offset zero.
    /// </summary>
    internal static unsafe float* FloatCellAsPointer(NativeLayouts.alg* cell)
    {
        return (float*)cell;
    }

    internal static unsafe float* FloatRangeAsPointer(NativeLayouts.alr* range)
    {
        return (float*)range;
    }

    /// <summary>
    /// Index blocks are 8 bytes each, so the bound and size tiers are the same as for the double
    /// allocator. The result is typed as an index block array.
    /// </summary>
    internal static unsafe NativeLayouts.ij* AllocateIndexBlocks(NativeLayouts.aln* allocator, ulong _Count)
    {
        if (checked(_Count > 2305843009213693951uL))
        {
            pul();
        }

        ulong size = _Count * 8uL;
        void* result = (size >= 4096)
            ? pum(size)
            : ((size == 0)
                ? null
                : @new(size));

        return (NativeLayouts.ij*)result;
    }

    internal static unsafe void ReleaseIndexBlockTag(NativeLayouts.als* tag)
    {
    }

    internal static unsafe NativeLayouts.ij* ForwardIndexCell(NativeLayouts.ij* _Val)
    {
        return _Val;
    }

    internal static unsafe NativeLayouts.ij* ForwardIndexCellAlt(NativeLayouts.ij* _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ClearIndexRange(NativeLayouts.ij** _First, NativeLayouts.ij** _Last)
    {
    }

    internal static unsafe NativeLayouts.ij* ReadIndexCell(NativeLayouts.ij** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Stores the node address in the first word of the link and returns the link for chaining. The
    /// list pointer is not recorded.
    /// </summary>
    internal static unsafe NativeLayouts.alt* InitializeNodeLink(NativeLayouts.alt* link, NativeLayouts.all* _Pnode, NativeLayouts.alj* _Plist)
    {
        *(long*)link = (long)_Pnode;

        NativeLayouts.alt* result = link;

        return result;
    }

    /// <summary>
    /// Works like InitializeNodeLink for the index-link layout: the node address becomes the link's
    /// first word, and list is ignored.
    /// </summary>
    internal static unsafe NativeLayouts.ij* InitializeIndexLink(NativeLayouts.ij* link, NativeLayouts.all* node, NativeLayouts.alj* list)
    {
        *(long*)link = (long)node;
        NativeLayouts.ij* result = link;
        return result;
    }

    /// <summary>
    /// Copies the first word, the stored node address, from link into target. No other bytes of
    /// target change.
    /// </summary>
    internal static unsafe NativeLayouts.ij* CopyIndexLink(NativeLayouts.alm* link, NativeLayouts.ij* target)
    {
        *(long*)target = *(long*)link;
        NativeLayouts.ij* result = target;
        return result;
    }

    internal static unsafe NativeLayouts.ali* ForwardAllocatorBinding(NativeLayouts.ali* binding)
    {
        NativeLayouts.ali* result = binding;
        return result;
    }

    /// <summary>
    /// Writes the float into the first 4 bytes of target. The tag only selects this overload and is
    /// never read.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlock4_1* ConstructFloatFromValue(NativeLayouts.NativeBlock4_1* target, NativeLayouts._Zero_then_variadic_args_t tag, float* value)
    {
        *(float*)target = *value;

        NativeLayouts.NativeBlock4_1* result = target;

        return result;
    }

    internal static unsafe float* ForwardFloatPointer(float* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts._Zero_then_variadic_args_t* ForwardZeroTagPointer(NativeLayouts._Zero_then_variadic_args_t* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes only the leading float of the 4-byte-aligned block. The rest of target is left as it
    /// was, and both tags are ignored.
    /// </summary>
    internal static unsafe NativeLayouts.NativeBlock4_2* ConstructFloatPairFromValue(NativeLayouts.NativeBlock4_2* target, NativeLayouts._Zero_then_variadic_args_t tag, NativeLayouts._Zero_then_variadic_args_t* innerTag, float* value)
    {
        *(float*)target = *value;

        NativeLayouts.NativeBlock4_2* result = target;

        return result;
    }

    /// <summary>
    /// Sets the leading float of the cell to 0 and returns the cell.
    /// </summary>
    internal static unsafe NativeLayouts.alg* ZeroFloatCell(NativeLayouts.alg* cell)
    {
        *(float*)cell = 0f;

        NativeLayouts.alg* result = cell;

        return result;
    }

    /// <summary>
    /// Reinterprets the 16-byte block as a node allocator, so the allocator view starts at the
    /// block's first byte.
    /// </summary>
    internal static unsafe NativeLayouts.alh* CastToNodeAllocator(NativeLayouts.NativeBlock16_4* source)
    {
        NativeLayouts.alh* result = (NativeLayouts.alh*)source;
        return result;
    }

    internal static unsafe NativeLayouts.alh* CastLinkToNodeAllocator(NativeLayouts.alm* link)
    {
        return (NativeLayouts.alh*)link;
    }

    internal static unsafe void NoOpNodeDeallocate(NativeLayouts.alh* allocator, NativeLayouts.alw* _Ptr)
    {
    }

    internal static unsafe NativeLayouts.alw* ForwardNodeTag(NativeLayouts.alw* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Frees one node with a size of 32, matching the per-node size used by AllocateListNodes.
    /// </summary>
    internal static unsafe void DeallocateListNode(NativeLayouts.alh* _Al, NativeLayouts.all* _Ptr)
    {
        delete(_Ptr, 32uL);
    }

    internal static unsafe void ClearListNodePointer(NativeLayouts.all** _Obj)
    {
    }

    internal static unsafe void DeallocateListNodeAlt(NativeLayouts.alh* _Al, NativeLayouts.all* _Ptr)
    {
        delete(_Ptr, 32uL);
    }

    /// <summary>
    /// The node pointer is the link's first word. snu gets that node with the link viewed as an
    /// allocator before delete frees the 32-byte node, so snu still sees live node memory.
    /// </summary>
    internal static unsafe void DestroyNodeLink(NativeLayouts.alm* link)
    {
        snu((NativeLayouts.alh*)link, *(NativeLayouts.all**)link);
        delete(*(NativeLayouts.all**)link, 32uL);
    }

    internal static unsafe void DestroyNodeLinkAlt(NativeLayouts.alm* link)
    {
        DestroyNodeLink(link);
    }

    internal static unsafe void ClearIndexLinkRange(NativeLayouts.ij* _First, NativeLayouts.ij* _Last)
    {
    }

    internal static unsafe NativeLayouts.aln* CastToListNodeAllocator(NativeLayouts.NativeBlock24_95* source)
    {
        NativeLayouts.aln* result = (NativeLayouts.aln*)source;
        return result;
    }

    /// <summary>
    /// Passes the allocator straight to soe.
    /// </summary>
    internal static unsafe void DestroyListAllocator(NativeLayouts.alq* allocator)
    {
        soe(allocator);
    }

    internal static unsafe void delete(void* pointer, void* place, ah.__clr_placement_new_t tag)
    {
    }

    /// <summary>
    /// Returns _Where unchanged and allocates nothing. Size and tag only shape the signature, so
    /// construction happens in place at the caller's address.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, ah.__clr_placement_new_t tag)
    {
        return _Where;
    }

    internal static unsafe void MoveHelpDimension(HelpDimension* dimension, GroupFrame* toMove)
    {
    }


    /// <summary>
    /// The selection flag is the first byte of a pair: 1 for selected and 0 for not. Only that byte
    /// is written.
    /// </summary>
    internal static unsafe void SetPairSelected(HelpDimensionPair* pair, [MarshalAs(UnmanagedType.U1)] bool selected)
    {
        *(byte*)pair = (selected ? (byte)1 : (byte)0);
    }

    /// <summary>
    /// The one-byte marshalled bool matches the single flag byte read below.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPairSelected(HelpDimensionPair* pair)
    {
        // Any nonzero byte counts as selected, not just the 1 that SetPairSelected writes.
        return *(byte*)pair != 0;
    }
    /// <summary>
    /// Reinterprets the pair collection as a list block, so the list layout starts at the
    /// collection's first byte.
    /// </summary>
    internal static unsafe NativeLayouts.Block24_20* CastToPairList(HelpDimensionPairs* pairs)
    {
        NativeLayouts.Block24_20* result = (NativeLayouts.Block24_20*)pairs;
        return result;
    }

    /// <summary>
    /// The list's first word points at its element array. Adding _Pos steps in pointer-sized
    /// elements, so position 3 is 24 bytes past the start. Callers must keep _Pos within the stored
    /// elements.
    /// </summary>
    internal static unsafe HelpDimensionPair** GetPairAtPosition(NativeLayouts.Block24_20* list, ulong _Pos)
    {
        return *(HelpDimensionPair***)list + _Pos;
    }

    /// <summary>
    /// Hands the list and the address of the value to append to sqs.
    /// </summary>
    internal static unsafe void PushPairPointer(NativeLayouts.Block24_20* list, HelpDimensionPair** _Val)
    {
        sqs(list, _Val);
    }

    /// <summary>
    /// Returns the list's first word, which is the start of its element array and the same pointer
    /// GetPairAtPosition offsets for pairs.
    /// </summary>
    internal static unsafe HelpDimension** ReadDimensionPointer(NativeLayouts.Block24_19* list)
    {
        return *(HelpDimension***)list;
    }

    internal static unsafe HelpDimension** ReadDimensionPointerAlt(NativeLayouts.Block24_19* list)
    {
        return *(HelpDimension***)list;
    }

    internal static unsafe void PushDimensionPointer(NativeLayouts.Block24_19* list, HelpDimension** _Val)
    {
        squ(list, _Val);
    }

    /// <summary>
    /// Passes the list to sqk to be cleared.
    /// </summary>
    internal static unsafe void ClearDimensionList(NativeLayouts.Block24_19* list)
    {
        sqk(list);
    }

    /// <summary>
    /// Both vectors are viewed as the iterator layout before sqm swaps them, so the swap acts on
    /// their shared leading portion.
    /// </summary>
    internal static unsafe void SwapVectorBase(NativeLayouts.vw* vector, NativeLayouts.vw* _Right)
    {
        sqm((NativeLayouts.xi*)vector, (NativeLayouts.xi*)_Right);
    }

    internal static unsafe NativeLayouts.amg* CastToDimensionAllocator(NativeLayouts.Block24_19* source)
    {
        NativeLayouts.amg* result = (NativeLayouts.amg*)source;
        return result;
    }

    internal static unsafe NativeLayouts.amg* CastToDimensionAllocatorAlt(NativeLayouts.NativeBlock24_77* source)
    {
        NativeLayouts.amg* result = (NativeLayouts.amg*)source;
        return result;
    }

    /// <summary>
    /// Returns the ignore object so chained assignment continues. The double is discarded.
    /// </summary>
    internal static unsafe NativeLayouts._Ignore* IgnoreDoubleValue(NativeLayouts._Ignore* ignore, double* value)
    {
        NativeLayouts._Ignore* result = ignore;
        return result;
    }

    internal static unsafe void DestroyDimensionRange(HelpDimension** _First, HelpDimension** _Last, NativeLayouts.amg* _Al)
    {
    }

    internal static unsafe void ClearStringRange(NativeLayouts.hw* _First, NativeLayouts.hw* _Last)
    {
    }

    internal static unsafe sbyte* ForwardSbytePointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe NativeLayouts.xi* ForwardVectorIterator(NativeLayouts.xi* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.amg* ForwardDimensionAllocator(NativeLayouts.amg* allocator)
    {
        NativeLayouts.amg* result = allocator;
        return result;
    }

    internal static unsafe HelpDimensionPair** ForwardPairPointer(HelpDimensionPair** _Arg)
    {
        return _Arg;
    }

    internal static unsafe HelpDimension** ForwardDimensionPointer(HelpDimension** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void ClearPairRange(NativeLayouts.Block24_20* list, HelpDimensionPair** first, HelpDimensionPair** last)
    {
    }

    /// <summary>
    /// Reports the same limit that AllocatePairArray enforces, so any count up to this value keeps
    /// count times 8 within 64 bits.
    /// </summary>
    internal static unsafe ulong PairMaxSize(NativeLayouts.Block24_20* list)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe void ClearDimensionRange(NativeLayouts.Block24_19* list, HelpDimension** first, HelpDimension** last)
    {
    }

    /// <summary>
    /// Matches the limit checked in AllocateDimensionArray.
    /// </summary>
    internal static unsafe ulong DimensionMaxSize(NativeLayouts.Block24_19* list)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe NativeLayouts.zu* CastToPairAllocator(NativeLayouts.Block24_20* source)
    {
        NativeLayouts.zu* result = (NativeLayouts.zu*)source;
        return result;
    }

    /// <summary>
    /// The allocator view reports the same 8-byte-element limit as the list it was cast from.
    /// </summary>
    internal static unsafe ulong PairAllocatorMaxSize(NativeLayouts.zu* allocator)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe NativeLayouts.amg* CastToDimensionAllocatorBase(NativeLayouts.Block24_19* source)
    {
        NativeLayouts.amg* result = (NativeLayouts.amg*)source;
        return result;
    }

    internal static unsafe ulong DimensionAllocatorMaxSize(NativeLayouts.amg* allocator)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe NativeLayouts.zu* CastToPairAllocatorAlt(NativeLayouts.NativeBlock24_78* source)
    {
        NativeLayouts.zu* result = (NativeLayouts.zu*)source;
        return result;
    }

    internal static unsafe NativeLayouts.amg* CastToDimensionAllocatorAlt2(NativeLayouts.NativeBlock24_77* source)
    {
        NativeLayouts.amg* result = (NativeLayouts.amg*)source;
        return result;
    }

    /// <summary>
    /// Copies an 8-byte pair pointer from value into _Obj.
    /// </summary>
    internal static unsafe void AssignPairPointer(HelpDimensionPair** _Obj, HelpDimensionPair** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    /// <summary>
    /// Reads the count and delegates to AllocatePairArray, so its overflow check and size tiers
    /// apply.
    /// </summary>
    internal static unsafe HelpDimensionPair** AllocatePairsFromCountPointer(NativeLayouts.zu* _Al, ulong* _Count)
    {
        return AllocatePairArray(_Al, *_Count);
    }

    internal static unsafe HelpDimensionPair** ForwardPairPointerAlt(HelpDimensionPair** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Writes one pair pointer into the slot. The allocator is not read.
    /// </summary>
    internal static unsafe void AssignPairPointerAlt(NativeLayouts.zu* allocator, HelpDimensionPair** _Ptr, HelpDimensionPair** value)
    {
        *(long*)_Ptr = *(long*)value;
    }

    internal static unsafe HelpDimensionPair** ReadPairIterator(HelpDimensionPair*** _It)
    {
        return *_It;
    }

    internal static unsafe void AssignDimensionPointer(HelpDimension** _Obj, HelpDimension** value)
    {
        *(long*)_Obj = *(long*)value;
    }

    /// <summary>
    /// Reads the count and delegates to AllocateDimensionArray.
    /// </summary>
    internal static unsafe HelpDimension** AllocateDimensionsFromCountPointer(NativeLayouts.amg* _Al, ulong* _Count)
    {
        return AllocateDimensionArray(_Al, *_Count);
    }

    internal static unsafe HelpDimension** ForwardDimensionPointerAlt(HelpDimension** _Ptr)
    {
        return _Ptr;
    }

    internal static unsafe void AssignDimensionPointerAlt(NativeLayouts.amg* allocator, HelpDimension** _Ptr, HelpDimension** value)
    {
        *(long*)_Ptr = *(long*)value;
    }

    internal static unsafe HelpDimension** ReadDimensionIterator(HelpDimension*** _It)
    {
        return *_It;
    }

    internal static unsafe void ReleaseDimensionTag(NativeLayouts.amk* tag)
    {
    }

    internal static unsafe void ReleaseDimensionTagAlt(NativeLayouts.aml* tag)
    {
    }

    internal static unsafe HelpDimensionPair** AllocatePairArray(NativeLayouts.zu* allocator, ulong _Count)
    {
        if (checked(_Count > 2305843009213693951uL))
        {
            pul();
        }

        ulong size = _Count * 8uL;
        void* result = (size >= 4096)
            ? pum(size)
            : ((size == 0)
                ? null
                : @new(size));

        return (HelpDimensionPair**)result;
    }

    internal static unsafe HelpDimension** AllocateDimensionArray(NativeLayouts.amg* allocator, ulong _Count)
    {
        if (checked(_Count > 2305843009213693951uL))
        {
            pul();
        }

        ulong size = _Count * 8uL;
        void* result = (size >= 4096)
            ? pum(size)
            : ((size == 0)
                ? null
                : @new(size));

        return (HelpDimension**)result;
    }

    internal static unsafe HelpDimensionPair** ForwardPairPointerBase(HelpDimensionPair** _Val)
    {
        return _Val;
    }

    internal static unsafe HelpDimensionPair** ForwardPairPointerTwo(HelpDimensionPair** _Arg)
    {
        return _Arg;
    }

    internal static unsafe HelpDimensionPair** ReadPairPointerFromIterator(HelpDimensionPair*** _Val)
    {
        return *_Val;
    }

    internal static unsafe HelpDimension** ForwardDimensionPointerBase(HelpDimension** _Val)
    {
        return _Val;
    }

    internal static unsafe HelpDimension** ForwardDimensionPointerTwo(HelpDimension** _Arg)
    {
        return _Arg;
    }

    internal static unsafe HelpDimension** ReadDimensionPointerFromIterator(HelpDimension*** _Val)
    {
        return *_Val;
    }

    internal static unsafe HelpDimensionPair** ForwardPairPointerThree(HelpDimensionPair** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the pair pointer at _Ptr. The allocator argument is not read.
    /// </summary>
    internal static unsafe void AssignPairPointerBase(NativeLayouts.zu* allocator, HelpDimensionPair** _Ptr, HelpDimensionPair** value)
    {
        *(long*)_Ptr = *(long*)value;
    }

    internal static unsafe HelpDimension** ForwardDimensionPointerThree(HelpDimension** _Arg)
    {
        return _Arg;
    }

    internal static unsafe void AssignDimensionPointerBase(NativeLayouts.amg* allocator, HelpDimension** _Ptr, HelpDimension** value)
    {
        *(long*)_Ptr = *(long*)value;
    }

    /// <summary>
    /// Stores the character pointer as the first word of target. The container argument is not
    /// recorded.
    /// </summary>
    internal static unsafe NativeLayouts.hw* ConstructStringFromPointer(NativeLayouts.hw* target, sbyte* _Parg, NativeLayouts._Container_base0* _Pstring)
    {
        *(long*)target = (long)_Parg;
        NativeLayouts.hw* result = target;
        return result;
    }

    /// <summary>
    /// Same as ConstructStringFromPointer for the view layout: the text address becomes the first
    /// word, and the container is ignored.
    /// </summary>
    internal static unsafe NativeLayouts.aiv* ConstructStringViewFromPointer(NativeLayouts.aiv* target, sbyte* text, NativeLayouts._Container_base0* container)
    {
        *(long*)target = (long)text;
        NativeLayouts.aiv* result = target;
        return result;
    }

    internal static unsafe sbyte* ForwardStringPointer(sbyte* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Adds _Off to the stored address as a plain integer, so the step is in bytes. An offset of 5
    /// moves 5 characters forward, and a negative offset moves back.
    /// </summary>
    internal static unsafe NativeLayouts.hw* OffsetStringPointer(NativeLayouts.hw* target, long _Off)
    {
        *(long*)target += _Off;
        NativeLayouts.hw* result = target;
        return result;
    }

    internal static unsafe NativeLayouts.aiv* OffsetStringViewPointer(NativeLayouts.aiv* target, long _Off)
    {
        *(long*)target += _Off;
        NativeLayouts.aiv* result = target;
        return result;
    }

    /// <summary>
    /// Reinterprets the cell and forwards it to syp. DestroyRefCellJ reaches the same routine with
    /// an already typed pointer.
    /// </summary>
    internal static unsafe void DestroyRefCellA(NativeLayouts.NativeLargeBlock* cell)
    {
        syp((NativeLayouts.pz*)cell);
    }

    /// <summary>
    /// Forwards to syw, the same routine DestroyRefCellK calls.
    /// </summary>
    internal static unsafe void DestroyRefCellB(NativeLayouts.amn* cell)
    {
        syw((NativeLayouts.amw*)cell);
    }

    /// <summary>
    /// Forwards to szd, the same routine DestroyRefCellL calls.
    /// </summary>
    internal static unsafe void DestroyRefCellC(NativeLayouts.amm* cell)
    {
        szd((NativeLayouts.amx*)cell);
    }

    /// <summary>
    /// Forwards to syj, the same routine DestroyRefCellI calls.
    /// </summary>
    internal static unsafe void DestroyRefCellD(NativeLayouts.amo* cell)
    {
        syj((NativeLayouts.amv*)cell);
    }

    /// <summary>
    /// Forwards to syf, the same routine DestroyRefCellH calls.
    /// </summary>
    internal static unsafe void DestroyRefCellE(NativeLayouts.amp* cell)
    {
        syf((NativeLayouts.amu*)cell);
    }

    /// <summary>
    /// Forwards to syb, the same routine DestroyRefCellG calls.
    /// </summary>
    internal static unsafe void DestroyRefCellF(NativeLayouts.amq* cell)
    {
        syb((NativeLayouts.amt*)cell);
    }

    internal static unsafe HOT_POINT_TYPE GetHotPointType(HotPoint* hotPoint)
    {
        HOT_POINT_TYPE result = 0;
        return result;
    }

    /// <summary>
    /// Destroys the hot point through its HotPoint view by calling suu.
    /// </summary>
    internal static unsafe void DestroyMiddleLineHotPoint(MiddleLineHotPoint* hotPoint)
    {
        suu((HotPoint*)hotPoint);
    }

    /// <summary>
    /// Returns a fixed type and never reads the hot point, so a null pointer is accepted.
    /// </summary>
    internal static unsafe HOT_POINT_TYPE GetMiddleArcHotPointType(MiddleArcHotPoint* hotPoint)
    {
        return HOT_POINT_TYPE.MIDDLE_ARC_HOT_POINT;
    }

    /// <summary>
    /// Returns a fixed type without reading the hot point.
    /// </summary>
    internal static unsafe HOT_POINT_TYPE GetDimensionHotPointType(DimensionHotPoint* hotPoint)
    {
        return HOT_POINT_TYPE.DIMENSION_HOT_POINT;
    }

    /// <summary>
    /// Returns a fixed type without reading the hot point.
    /// </summary>
    internal static unsafe HOT_POINT_TYPE GetAluminiumSheetHotPointType(AluminiumSheetHotPoint* hotPoint)
    {
        return HOT_POINT_TYPE.ALUMINIUM_SHEET_HOT_POINT;
    }

    internal static unsafe void DestroyRefCellG(NativeLayouts.amt* cell)
    {
        syb(cell);
    }

    internal static unsafe void DestroyRefCellH(NativeLayouts.amu* cell)
    {
        syf(cell);
    }

    internal static unsafe void DestroyRefCellI(NativeLayouts.amv* cell)
    {
        syj(cell);
    }

    internal static unsafe void DestroyRefCellJ(NativeLayouts.pz* cell)
    {
        syp(cell);
    }

    internal static unsafe void DestroyRefCellK(NativeLayouts.amw* cell)
    {
        syw(cell);
    }

    internal static unsafe void DestroyRefCellL(NativeLayouts.amx* cell)
    {
        szd(cell);
    }

    /// <summary>
    /// Returns the first word of the list, the start of its pair array.
    /// </summary>
    internal static unsafe HelpDimensionPair** ReadPairPointerFromAllocator(NativeLayouts.Block24_20* list)
    {
        return *(HelpDimensionPair***)list;
    }

    /// <summary>
    /// Both cells are viewed as hot point allocators before szq swaps them.
    /// </summary>
    internal static unsafe void SwapRefCellBase(NativeLayouts.agp* cell, NativeLayouts.agp* _Right)
    {
        szq((NativeLayouts.HotPointAllocator*)cell, (NativeLayouts.HotPointAllocator*)_Right);
    }

    /// <summary>
    /// Reinterprets both cells and has szu swap them.
    /// </summary>
    internal static unsafe void SwapRefCellA(NativeLayouts.NativeLargeBlock* cell, NativeLayouts.NativeLargeBlock* _Right)
    {
        szu((NativeLayouts.pz*)cell, (NativeLayouts.pz*)_Right);
    }

    /// <summary>
    /// Reinterprets both cells and has szx swap them.
    /// </summary>
    internal static unsafe void SwapRefCellB(NativeLayouts.amn* cell, NativeLayouts.amn* _Right)
    {
        szx((NativeLayouts.amw*)cell, (NativeLayouts.amw*)_Right);
    }

    /// <summary>
    /// Reinterprets both cells and has taa swap them.
    /// </summary>
    internal static unsafe void SwapRefCellC(NativeLayouts.amm* cell, NativeLayouts.amm* _Right)
    {
        taa((NativeLayouts.amx*)cell, (NativeLayouts.amx*)_Right);
    }

    internal static unsafe NativeLayouts.zu* ForwardPairAllocator(NativeLayouts.zu* allocator, NativeLayouts.zu* _Al)
    {
        NativeLayouts.zu* result = allocator;
        return result;
    }

    [SpecialName]
    internal static unsafe NativeLayouts.zu* ForwardPairAllocatorAlt(NativeLayouts.zu* allocator, NativeLayouts.zu* other)
    {
        NativeLayouts.zu* result = allocator;
        return result;
    }

    internal static unsafe NativeLayouts.Block24_20* ForwardPairList(NativeLayouts.Block24_20* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Returns the single-precision value nearest to 2π.
    /// </summary>
    internal static float GetTwoPi()
    {
        return 6.28318548f;
    }

    /// <summary>
    /// The holder's first word is taken as the line dimension pointer.
    /// </summary>
    internal static unsafe JALDENOR_LineDimension* ReadLineDimensionPointer(NativeLayouts.amr* holder)
    {
        return *(JALDENOR_LineDimension**)holder;
    }

    internal static unsafe NativeLayouts.NativeLargeBlock* ForwardRefCellA(NativeLayouts.NativeLargeBlock* _Arg)
    {
        return _Arg;
    }

    internal static unsafe HotPoint* ForwardHotPoint(HotPoint* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.amn* ForwardRefCellB(NativeLayouts.amn* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.amm* ForwardRefCellC(NativeLayouts.amm* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.Block24_20* ForwardPairListAlt(NativeLayouts.Block24_20* _Val)
    {
        return _Val;
    }

    internal static unsafe void SwapPairAllocators(NativeLayouts.zu* _Left, NativeLayouts.zu* _Right)
    {
    }

    internal static unsafe NativeLayouts.zu* ForwardPairAllocatorTwo(NativeLayouts.zu* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Saves the current pointer, writes the new 8-byte value, and returns the old one. These are
    /// plain reads and writes, not an interlocked exchange.
    /// </summary>
    internal static unsafe HelpDimensionPair** ExchangePairPointer(HelpDimensionPair*** _Val, void** _New_val)
    {
        HelpDimensionPair** old = *_Val;
        *(long*)_Val = *(long*)_New_val;

        return old;
    }

    /// <summary>
    /// Swaps the two pointers through a temporary. Only the pointer slots change, not the
    /// dimensions they point to.
    /// </summary>
    internal static unsafe void SwapLineDimensionPointers(JALDENOR_LineDimension** _Left, JALDENOR_LineDimension** _Right)
    {
        JALDENOR_LineDimension* ptr = *_Left;
        *_Left = *_Right;
        *_Right = ptr;
    }

    /// <summary>
    /// Swaps the two reference-count pointers through a temporary. Counts are not changed, so
    /// ownership simply trades places.
    /// </summary>
    internal static unsafe void SwapRefCountPointers(NativeLayouts._Ref_count_base** _Left, NativeLayouts._Ref_count_base** _Right)
    {
        NativeLayouts._Ref_count_base* ptr = *_Left;
        *_Left = *_Right;
        *_Right = ptr;
    }

    internal static unsafe NativeLayouts.HotPointAllocator* ForwardRefCellD(NativeLayouts.HotPointAllocator* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.pz* ForwardRefCellE(NativeLayouts.pz* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.amw* ForwardRefCellF(NativeLayouts.amw* _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.amx* ForwardRefCellG(NativeLayouts.amx* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Same pattern as FreeSizedBlock: a zero first word means nothing to release, and any other
    /// value goes to quz.
    /// </summary>
    internal static unsafe void FreeSizedBlockAlt(NativeLayouts.ane* block)
    {
        ulong firstWord = *(ulong*)block;

        if (firstWord != 0)
        {
            quz(firstWord);
        }
    }

    internal static unsafe JALDENOR_LineDimension* ReadLineDimensionPointerAlt(NativeLayouts.ams* holder)
    {
        return *(JALDENOR_LineDimension**)holder;
    }

    /// <summary>
    /// The bound matches PairMaxSize. srj is called when it is exceeded, and tbp then applies the
    /// capacity to the list.
    /// </summary>
    internal static unsafe void ReservePairCapacity(NativeLayouts.Block24_20* list, ulong _Newcapacity)
    {
        if (checked(_Newcapacity > 2305843009213693951uL))
        {
            srj();
        }

        tbp(list, _Newcapacity);
    }

    /// <summary>
    /// Takes the vector's first word as the base address and adds _Offset elements of 8 bytes. An
    /// offset of 3 gives base plus 24. The result is stored in output, which is returned.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock16* OffsetPairPointer(NativeLayouts.ByteVector* vector, NativeLayouts.EightByteBlock16* output, ulong _Offset)
    {
        *(long*)output = *(long*)vector + (long)_Offset * 8;
        NativeLayouts.EightByteBlock16* result = output;
        return result;
    }

    internal static unsafe HelpDimensionPair*** ForwardPairIterator(HelpDimensionPair*** _Arg)
    {
        HelpDimensionPair*** result = _Arg;
        return result;
    }

    internal static unsafe HelpDimensionPair** ReadPairIteratorValue(HelpDimensionPair*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Has tbv copy _Count pair pointers from _First to _Dest and returns what tbv returns.
    /// </summary>
    internal static unsafe HelpDimensionPair** CopyPairRange(HelpDimensionPair** _First, ulong _Count, HelpDimensionPair** _Dest)
    {
        HelpDimensionPair** result = tbv(_First, _Count, _Dest);
        return result;
    }

    internal static unsafe NativeLayouts.zu* ForwardPairAllocatorThree(NativeLayouts.zu* _Arg)
    {
        return _Arg;
    }

    internal static unsafe HelpDimensionPair*** ForwardPairIteratorAlt(HelpDimensionPair*** _Arg)
    {
        HelpDimensionPair*** result = _Arg;
        return result;
    }

    internal static unsafe HelpDimensionPair*** ForwardPairIteratorBase(HelpDimensionPair*** _Arg)
    {
        return _Arg;
    }

    internal static unsafe JALDENOR_LineDimension** ForwardLineDimensionPointer(JALDENOR_LineDimension** _Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts._Ref_count_base** ForwardRefCountPointer(NativeLayouts._Ref_count_base** _Arg)
    {
        return _Arg;
    }

    internal static unsafe HelpDimensionPair** ForwardPairPointerFour(HelpDimensionPair** _Arg)
    {
        HelpDimensionPair** result = _Arg;
        return result;
    }

    internal static unsafe void AssignPairPointerTwo(NativeLayouts.zu* allocator, HelpDimensionPair** _Ptr, HelpDimensionPair** value)
    {
        *(long*)_Ptr = *(long*)value;
    }

    /// <summary>
    /// Same in-place behaviour as the other PlacementNew overload: _Where is returned and nothing
    /// is allocated.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, aw.__clr_placement_new_t tag)
    {
        return _Where;
    }

    /// <summary>
    /// Gets the object type from yxw and splits on the enum's ordering around LINE_DIMENSION. That
    /// split relies on the numeric order of CAD_OBJECT_TYPE, so reordering the enum would send
    /// types down the wrong branch.
    /// </summary>
    internal static unsafe void SelectItemByType(JALDENOR_Base* item, SelectedItem* selectedItem, JALDENOR_Scene* scene)
    {
        CAD_OBJECT_TYPE objectType = yxw(item);
        // At or below LINE_DIMENSION: LINE_DIMENSION goes to thw, LINE to tem, and CIRCLE to tfh.
        // Any other type in this range selects nothing.
        if (objectType <= CAD_OBJECT_TYPE.LINE_DIMENSION)
        {
            if (objectType != CAD_OBJECT_TYPE.LINE_DIMENSION)
            {
                if (objectType != CAD_OBJECT_TYPE.LINE)
                {
                    if (objectType == CAD_OBJECT_TYPE.CIRCLE)
                    {
                        tfh(item, selectedItem);
                    }
                }
                else
                {
                    tem(item, selectedItem);
                }
            }
            else
            {
                thw(item, selectedItem);
            }
        }
        else if (objectType != CAD_OBJECT_TYPE.POINT)
        {
            if (objectType != CAD_OBJECT_TYPE.HATCH)
            {
                if (objectType == CAD_OBJECT_TYPE.GROUP)
                {
                    // Only groups receive the scene pointer.
                    thc(item, selectedItem, scene);
                }
            }
            else
            {
                tdx(item, selectedItem);
            }
        }
        else
        {
            SelectPointItem(item, selectedItem);
        }
    }

    internal static unsafe void SelectPointItem(JALDENOR_Base* item, SelectedItem* selectedItem)
    {
    }

    /// <summary>
    /// Like every Assign…Pointer method below, stores the dereferenced item pointer as the target's
    /// first word and returns the target. The item pointer itself must be readable.
    /// </summary>
    internal static unsafe cz.NativeGroupThree.NativeRecord009* AssignHatchPointerA(cz.NativeGroupThree.NativeRecord009* target, JALDENOR_Hatch** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cz.NativeGroupFour.NativeRecord010* AssignHatchPointerB(cz.NativeGroupFour.NativeRecord010* target, JALDENOR_Hatch** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Line variant of the same first-word store.
    /// </summary>
    internal static unsafe da.NativeGroupSix.NativeRecord019* AssignLinePointerA(da.NativeGroupSix.NativeRecord019* target, JALDENOR_Line** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord020* AssignLinePointerB(da.NativeGroupSix.NativeRecord020* target, JALDENOR_Line** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord021* AssignLinePointerC(da.NativeGroupSix.NativeRecord021* target, JALDENOR_Line** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord023* AssignLinePointerD(da.NativeGroupSix.NativeRecord023* target, JALDENOR_Line** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord024* AssignLinePointerE(da.NativeGroupSix.NativeRecord024* target, JALDENOR_Line** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord025* AssignLinePointerF(da.NativeGroupSix.NativeRecord025* target, JALDENOR_Line** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord027* AssignLinePointerG(da.NativeGroupSix.NativeRecord027* target, JALDENOR_Line** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Circle variant of the same first-word store.
    /// </summary>
    internal static unsafe cy.NativeGroupSeven.NativeRecord029* AssignCirclePointerA(cy.NativeGroupSeven.NativeRecord029* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord030* AssignCirclePointerB(cy.NativeGroupSeven.NativeRecord030* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord034* AssignCirclePointerC(cy.NativeGroupSeven.NativeRecord034* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord035* AssignCirclePointerD(cy.NativeGroupSeven.NativeRecord035* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord037* AssignCirclePointerE(cy.NativeGroupSeven.NativeRecord037* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord039* AssignCirclePointerF(cy.NativeGroupSeven.NativeRecord039* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord040* AssignCirclePointerG(cy.NativeGroupSeven.NativeRecord040* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord042* AssignCirclePointerH(cy.NativeGroupSeven.NativeRecord042* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord044* AssignCirclePointerI(cy.NativeGroupSeven.NativeRecord044* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord045* AssignCirclePointerJ(cy.NativeGroupSeven.NativeRecord045* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord047* AssignCirclePointerK(cy.NativeGroupSeven.NativeRecord047* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord049* AssignCirclePointerL(cy.NativeGroupSeven.NativeRecord049* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord050* AssignCirclePointerM(cy.NativeGroupSeven.NativeRecord050* target, JALDENOR_Circle** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe void SelectDefaultItem(JALDENOR_Base* item, SelectedItem* selectedItem)
    {
    }

    /// <summary>
    /// Line-dimension variant of the same first-word store.
    /// </summary>
    internal static unsafe db.NativeGroupNine.NativeRecord061* AssignLineDimensionPointerA(db.NativeGroupNine.NativeRecord061* target, JALDENOR_LineDimension** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe db.NativeGroupNine.NativeRecord064* AssignLineDimensionPointerB(db.NativeGroupNine.NativeRecord064* target, JALDENOR_LineDimension** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// zcb yields a block whose first word points at an array of 24-byte points. The index selects
    /// a point at index times 24 bytes, so index 2 is at byte offset 48. zbz then fills corner from
    /// it. Callers must keep the index inside the array.
    /// </summary>
    internal static unsafe GroupFrame* GetBoundingBoxCornerFromBB(GroupFrame* corner, JALDENOR_BoundingBox* bb, ulong index)
    {
        NativeLayouts.TwentyFourByteBlock08* ptr = zcb(bb);
        zbz((JALDENOR_Point3D*)(*(byte**)ptr + index * 24), corner);
        return corner;
    }

    /// <summary>
    /// Group variant of the same first-word store.
    /// </summary>
    internal static unsafe df.NativeGroupTen.NativeRecord067* AssignGroupPointerA(df.NativeGroupTen.NativeRecord067* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord070* AssignGroupPointerB(df.NativeGroupTen.NativeRecord070* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord073* AssignGroupPointerC(df.NativeGroupTen.NativeRecord073* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord076* AssignGroupPointerD(df.NativeGroupTen.NativeRecord076* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// The capture's first word is the SelectedVirtualGroup pointer. Corners 0 and 2 go to
    /// ResizeGroup, and the hot point is not read. Across the four resize handlers the second index
    /// is always the first plus 2, modulo 4: (0,2), (1,3), (2,0) and (3,1).
    /// </summary>
    internal static unsafe void ResizeGroupFromCornerZeroTwo(dg.NativeGroupEleven.NativeRecord078* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        ResizeGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 0, 2);
    }

    /// <summary>
    /// Stores the selected group pointer into the capture record that a resize handler later reads
    /// back from the same first word.
    /// </summary>
    internal static unsafe dg.NativeGroupEleven.NativeRecord079* AssignVirtualGroupPointerA(dg.NativeGroupEleven.NativeRecord079* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Same as the 0/2 handler, with corners 1 and 3.
    /// </summary>
    internal static unsafe void ResizeGroupFromCornerOneThree(dg.NativeGroupEleven.NativeRecord080* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        ResizeGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 1, 3);
    }

    internal static unsafe dg.NativeGroupEleven.NativeRecord081* AssignVirtualGroupPointerB(dg.NativeGroupEleven.NativeRecord081* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Same as the 0/2 handler, with the corner order reversed to 2 and 0.
    /// </summary>
    internal static unsafe void ResizeGroupFromCornerTwoZero(dg.NativeGroupEleven.NativeRecord082* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        ResizeGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 2, 0);
    }

    internal static unsafe dg.NativeGroupEleven.NativeRecord083* AssignVirtualGroupPointerC(dg.NativeGroupEleven.NativeRecord083* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Same as the 1/3 handler, with the corner order reversed to 3 and 1.
    /// </summary>
    internal static unsafe void ResizeGroupFromCornerThreeOne(dg.NativeGroupEleven.NativeRecord084* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        ResizeGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 3, 1);
    }

    internal static unsafe dg.NativeGroupEleven.NativeRecord085* AssignVirtualGroupPointerD(dg.NativeGroupEleven.NativeRecord085* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Reads the group pointer from the capture's first word and rotates with corners 0 and 2. The
    /// hot point is not read. The rotate handlers use the same four index pairs as the resize
    /// handlers.
    /// </summary>
    internal static unsafe void RotateGroupFromCornerZeroTwo(di.NativeGroupTwelve.NativeRecord086* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        RotateGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 0, 2);
    }

    /// <summary>
    /// Fills the capture record that a rotate handler later reads.
    /// </summary>
    internal static unsafe di.NativeGroupTwelve.NativeRecord087* AssignVirtualGroupPointerE(di.NativeGroupTwelve.NativeRecord087* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Rotates with corners 1 and 3.
    /// </summary>
    internal static unsafe void RotateGroupFromCornerOneThree(di.NativeGroupTwelve.NativeRecord088* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        RotateGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 1, 3);
    }

    internal static unsafe di.NativeGroupTwelve.NativeRecord089* AssignVirtualGroupPointerF(di.NativeGroupTwelve.NativeRecord089* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Rotates with corners 2 and 0.
    /// </summary>
    internal static unsafe void RotateGroupFromCornerTwoZero(di.NativeGroupTwelve.NativeRecord090* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        RotateGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 2, 0);
    }

    internal static unsafe di.NativeGroupTwelve.NativeRecord091* AssignVirtualGroupPointerG(di.NativeGroupTwelve.NativeRecord091* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Rotates with corners 3 and 1.
    /// </summary>
    internal static unsafe void RotateGroupFromCornerThreeOne(di.NativeGroupTwelve.NativeRecord092* capture, GroupFrame pointOnScene, HotPoint* hotpoint)
    {
        RotateGroup(*(SelectedVirtualGroup**)capture, pointOnScene, 3, 1);
    }

    internal static unsafe di.NativeGroupTwelve.NativeRecord093* AssignVirtualGroupPointerH(di.NativeGroupTwelve.NativeRecord093* target, SelectedVirtualGroup** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Group variant of the same first-word store, for this record group.
    /// </summary>
    internal static unsafe dh.NativeGroupThirteen.NativeRecord095* AssignGroupPointerE(dh.NativeGroupThirteen.NativeRecord095* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe dh.NativeGroupThirteen.NativeRecord098* AssignGroupPointerF(dh.NativeGroupThirteen.NativeRecord098* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe dh.NativeGroupThirteen.NativeRecord101* AssignGroupPointerG(dh.NativeGroupThirteen.NativeRecord101* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    internal static unsafe dh.NativeGroupThirteen.NativeRecord104* AssignGroupPointerH(dh.NativeGroupThirteen.NativeRecord104* target, JALDENOR_Group** item)
    {
        *(long*)target = (long)(*item);
        return target;
    }

    /// <summary>
    /// Returns the holder's first word as the hot point pointer.
    /// </summary>
    internal static unsafe NativeLayouts.arp* ReadHotPointPointer(NativeLayouts.Block24_39* holder)
    {
        return *(NativeLayouts.arp**)holder;
    }

    /// <summary>
    /// Passes the list and the address of the interface pointer to tqc.
    /// </summary>
    internal static unsafe void AssignHotPointInterface(NativeLayouts.Block24_23* list, IHotPoint** _Val)
    {
        tqc(list, _Val);
    }

    internal static unsafe IHotPoint** ForwardHotPointInterface(IHotPoint** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Stores the line dimension pointer as the target's first word and returns the target for
    /// chaining.
    /// </summary>
    internal static unsafe NativeLayouts.arr* AssignLineDimensionValue(NativeLayouts.arr* target, JALDENOR_LineDimension* _Ptr_)
    {
        *(long*)target = (long)_Ptr_;

        NativeLayouts.arr* result = target;

        return result;
    }

    internal static unsafe void ReleaseHotPointTag(NativeLayouts.arq* tag)
    {
    }

    /// <summary>
    /// Returns the tag pointer unchanged. ForwardTagB through ForwardTagE do the same for their own
    /// tag layouts.
    /// </summary>
    internal static unsafe dk.__l2.ang* ForwardTagA(dk.__l2.ang* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dk.__l2.anh* ForwardTagB(dk.__l2.anh* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dk.__l2.PointerTargetG* ForwardTagC(dk.__l2.PointerTargetG* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dj.NativeGroupOne.anj* ForwardTagD(dj.NativeGroupOne.anj* _Arg)
    {
        return _Arg;
    }

    internal static unsafe dj.NativeGroupOne.ank* ForwardTagE(dj.NativeGroupOne.ank* _Arg)
    {
        return _Arg;
    }
}
