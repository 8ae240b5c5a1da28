/*
 * Unsafe static helpers that treat native container layouts as raw memory for the edit-sketch and
 * hatch plugin code in Module1. Most methods hand back the pointer they receive, reinterpret it as
 * another layout at the same address, or read the first eight bytes of a structure as the begin or
 * element pointer it holds. Element accessors add an index times a fixed stride to that begin
 * pointer. The Allocate methods guard the count, multiply it by the element size and pick an
 * allocation routine by the byte total. Release, reserve and assign methods forward to separately
 * named routines, and these methods keep no state of their own, so every effect lands in memory
 * the caller passes in.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1 {
    /// <summary>
    /// Recovers a managed presenter from a native handle whose first eight bytes hold a GCHandle
    /// value. That GCHandle must still be allocated: converting a zero IntPtr to GCHandle throws
    /// InvalidOperationException. The cast throws InvalidCastException if Target holds another
    /// type, and a null Target comes back as null.
    /// </summary>
    [SecuritySafeCritical]
    internal static unsafe HDrawingGeneratorContainer.BRANEREN_DrawingGeneratorPresenter
        GetPresenterFromHandle(NativeHandle* handle) {
        var gcHandle = (GCHandle)new IntPtr(*(long*)handle);
        return (HDrawingGeneratorContainer.BRANEREN_DrawingGeneratorPresenter)gcHandle.Target;
    }

    /// <summary>
    /// Reinterprets the same address as a RawIterator without copying, so it relies on the iterator
    /// data starting at offset zero of Block24_40.
    /// </summary>
    internal static unsafe RawIterator*
        CastToIterator(Block24_40* source) {
        return (RawIterator*)source;
    }

    /// <summary>
    /// Copies only the first eight bytes of source into target and returns target, so both hold the
    /// same pointer value while any later bytes of either block stay as they were.
    /// </summary>
    internal static unsafe EightByteBlock14*
        CopyRawPointer(Block24_40* source, EightByteBlock14* target) {
        *(long*)target = *(long*)source;
        return target;
    }

    /// <summary>
    /// Returns the first argument and never reads the second, so no allocator state is copied by
    /// this call.
    /// </summary>
    internal static unsafe Point3DAllocator* ReturnSameRawPointer(Point3DAllocator* allocator, Point3DAllocator* _Al) {
        return allocator;
    }

    internal static unsafe RawBuffer* ReturnSameRawBuffer(RawBuffer* buffer, RawBuffer* _Al) {
        return buffer;
    }

    /// <summary>
    /// Assignment-style helper that leaves target untouched and returns it, so chained assignments
    /// change neither object.
    /// </summary>
    internal static unsafe Point3DAllocator* ReturnSameRawPointerOperator(Point3DAllocator* target, Point3DAllocator* source) {
        return target;
    }

    internal static unsafe RawBuffer* ReturnSameRawBufferOperator(RawBuffer* target, RawBuffer* source) {
        return target;
    }

    /// <summary>
    /// Empty body, so neither block is read or written and any pointer pair, null included, can be
    /// passed.
    /// </summary>
    internal static unsafe void
        NoOpReleaseRaw(EightByteBlock14* target, EightByteBlock14* _Right) {
    }

    /// <summary>
    /// Stores the node address _Parg in the first eight bytes of the iterator block; _Pvector is
    /// accepted but never read, so no owning container is recorded in the iterator.
    /// </summary>
    internal static unsafe EightByteBlock14* AssignFromVectorIterator(EightByteBlock14* iterator, RawNode* _Parg,
        NativeLayouts._Container_base0* _Pvector) {
        *(long*)iterator = (long)_Parg;
        return iterator;
    }

    /// <summary>
    /// Same-address reinterpretation with no conversion or check; the caller must pass memory that
    /// really has the target layout.
    /// </summary>
    internal static unsafe NativeLayouts.aga*
        CastToNodeIterator(NativeLayouts.afu* source) {
        return (NativeLayouts.aga*)source;
    }

    internal static unsafe RawIterator*
        CastToRawIterator(NativeBlock24_99* source) {
        return (RawIterator*)source;
    }

    internal static unsafe NativeLayouts.aga*
        CastToNodeIteratorFromAllocator(NativeBlock24_5* source) {
        return (NativeLayouts.aga*)source;
    }

    internal static unsafe RawNode*
        ReturnSameArgPointer(RawNode* _Arg) {
        return _Arg;
    }

    internal static unsafe void DestroyJALDENORGroupRange(JALDENOR_Group** _First, JALDENOR_Group** _Last, NativeLayouts.aga* _Al) {
    }

    internal static unsafe NativeLayouts.age*
        ReturnSameValPointer(NativeLayouts.age* _Val) {
        return _Val;
    }

    internal static unsafe TwentyFourByteBlock05*
        ReturnSameRgPointer(TwentyFourByteBlock05* _Val) {
        return _Val;
    }

    /// <summary>
    /// Reads the first eight bytes of holder as an address and passes it to qgf only when it is
    /// non-zero, so an empty holder leads to no call at all.
    /// </summary>
    internal static unsafe void
        FreeIfNonZeroPointer(NativeLayouts.agh* holder) {
        var pointer = (ulong)(*(long*)holder);
        if (pointer != 0UL)
            qgf(pointer);
    }

    /// <summary>
    /// Same zero test as FreeIfNonZeroPointer, but the non-zero address goes to rvp instead of qgf.
    /// </summary>
    internal static unsafe void
        FreeIfNonZeroPointerAlt(NativeLayouts.agi* holder) {
        var pointer = (ulong)(*(long*)holder);
        if (pointer != 0UL)
            rvp(pointer);
    }

    internal static unsafe RawIterator* ReturnSameIteratorPointer(RawIterator* iterator) {
        return iterator;
    }

    /// <summary>
    /// Requests above 576460752303423487, the largest count whose product with 32 still fits in a
    /// ulong, reach ruy first; rte is then given the requested capacity. AllocatePoint3DArray
    /// guards with the same bound.
    /// </summary>
    internal static unsafe void ReserveVectorCapacity(Point3DVector* vector, ulong _Newcapacity) {
        if (_Newcapacity > 576460752303423487UL)
            ruy();
        rte(vector, _Newcapacity);
    }

    /// <summary>
    /// Same pattern with the bound 2305843009213693951, the largest count that can be multiplied by
    /// 8 without overflowing a ulong; larger requests reach qlm before rtf is called.
    /// </summary>
    internal static unsafe
        void ReserveByteVectorCapacity(ByteVector* vector, ulong _Newcapacity) {
        if (_Newcapacity > 2305843009213693951UL) qlm();
        rtf(vector, _Newcapacity);
    }

    internal static unsafe JALDENOR_Base** ReturnSameJALDENORBasePointer(JALDENOR_Base** _Arg) {
        return _Arg;
    }

    internal static unsafe JALDENOR_TransformMatrix* ReturnSameTransformMatrixPointer(JALDENOR_TransformMatrix* _Arg) {
        return _Arg;
    }

    internal static unsafe RawNode* ReturnSameNodePointer(RawNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe RawNode*
        ReturnSameNodeArgPointer(RawNode* _Arg) {
        return _Arg;
    }

    internal static unsafe Point3DAllocator* ReturnSameArgPointerAlt(Point3DAllocator* _Arg) {
        return _Arg;
    }

    internal static unsafe H_Point3D** ReturnSamePoint3DPointer(H_Point3D** _Arg) {
        return _Arg;
    }

    internal static unsafe RawBuffer* ReturnSameRawBufferArg(RawBuffer* _Arg) {
        return _Arg;
    }

    internal static unsafe JALDENOR_Base*** ReturnSameJALDENORBaseTriplePointer(JALDENOR_Base*** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Reads the pointer stored in the slot _It, turning the iterator slot into the JALDENOR_Base**
    /// it refers to; _It itself must point at readable memory.
    /// </summary>
    internal static unsafe JALDENOR_Base** DereferenceJALDENORBaseIterator(JALDENOR_Base*** _It) {
        return (JALDENOR_Base**)(*(long*)_It);
    }

    internal static unsafe void NoOpRangeAssign(Block24_40* target, RawNode* first,
        RawNode* last) {
    }

    /// <summary>
    /// Reports a fixed maximum equal to the guard in AllocateRawNodesBytes, so a size check against
    /// this value and an allocation of that count agree; the allocator argument is not read.
    /// </summary>
    internal static unsafe ulong GetRawMaxSize(Block24_40* allocator) {
        return 135637824071393761UL;
    }

    internal static unsafe RawIterator* CastRawToIterator(Block24_40* source) {
        return (RawIterator*)source;
    }

    /// <summary>
    /// Same fixed maximum as GetRawMaxSize, reached through the iterator view instead of the block.
    /// </summary>
    internal static unsafe ulong GetIteratorMaxSize(RawIterator* allocator) {
        return 135637824071393761UL;
    }

    internal static unsafe RawIterator*
        CastBufferToIterator(NativeBlock24_99* source) {
        return (RawIterator*)source;
    }

    /// <summary>
    /// Loads the count stored at _Count and forwards it to AllocateRawNodesBytes; the long-to-ulong
    /// cast keeps the bits unchanged.
    /// </summary>
    internal static unsafe RawNode* AllocateRawNodes(RawIterator* _Al, ulong* _Count) {
        return AllocateRawNodesBytes(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe RawNode* DereferenceNodeIterator(RawNode** _It) {
        return (RawNode*)(*(long*)_It);
    }

    internal static unsafe RawNode* DereferenceNodeIteratorAlt(RawNode** _It) {
        return (RawNode*)(*(long*)_It);
    }

    internal static unsafe JALDENOR_Base*** ReturnSameJALDENORBaseTripleArg(JALDENOR_Base*** _Arg) {
        return _Arg;
    }


    internal static unsafe RawNode* AllocateRawNodesBytes(RawIterator* allocator, ulong _Count) {
        if (_Count > 135637824071393761UL)
            pul();
        var size = _Count * 136UL;
        void* memory;
        if (size >= 4096UL)
            memory = pum(size);
        else if (size != 0UL)
            memory = @new(size);
        else
            memory = null;
        return (RawNode*)memory;
    }

    internal static unsafe RawNode** ReturnSameNodePointerArg(RawNode** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Copies the pointer value from source into _Ptr without reading allocator; the pointed-to
    /// JALDENOR_Base object ends up referenced twice, not duplicated.
    /// </summary>
    internal static unsafe void
        CopyJALDENORBasePointer(RawBuffer* allocator, JALDENOR_Base** _Ptr,
            JALDENOR_Base** source) {
        *(long*)_Ptr = *(long*)source;
    }

    /// <summary>
    /// Uses the same guard and 136-byte stride as AllocateRawNodesBytes, so both agree on byte
    /// totals; for example, 3 nodes give 408 bytes.
    /// </summary>
    internal static ulong ComputeRawNodeByteSize(ulong _Count) {
        if (_Count > 135637824071393761UL)
            pul();
        return _Count * 136UL;
    }

    internal static unsafe RawNode*
        ReturnSameNodeOutputPointer(RawNode* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Byte-size counterpart of AllocatePoint3DArray at 32 bytes per point, so 10 points give 320
    /// bytes; counts past 576460752303423487 reach pul before the multiply.
    /// </summary>
    internal static ulong ComputePoint3DByteSize(ulong _Count) {
        if (_Count > 576460752303423487UL)
            pul();
        return _Count * 32UL;
    }

    internal static unsafe H_Point3D* AllocatePoint3DArray(Point3DAllocator* allocator, ulong _Count) {
        if (_Count > 576460752303423487UL)
            pul();
        var size = _Count * 32UL;
        void* memory;
        if (size >= 4096UL)
            memory = pum(size);
        else if (size != 0UL)
            memory = @new(size);
        else
            memory = null;
        return (H_Point3D*)memory;
    }

    /// <summary>
    /// Dereferences the count slot and forwards the value to AllocatePoint3DArray.
    /// </summary>
    internal static unsafe H_Point3D* AllocatePoint3DArrayFromCount(Point3DAllocator* _Al, ulong* _Count) {
        return AllocatePoint3DArray(_Al, (ulong)(*(long*)_Count));
    }

    /// <summary>
    /// Fixed maximum equal to the allocation guard in AllocatePoint3DArray; neither this nor
    /// GetPoint3DVectorMaxSize reads its argument.
    /// </summary>
    internal static unsafe ulong GetPoint3DMaxSize(Point3DAllocator* allocator) {
        return 576460752303423487UL;
    }

    internal static unsafe ulong GetPoint3DVectorMaxSize(Point3DVector* vector) {
        return 576460752303423487UL;
    }

    /// <summary>
    /// Returns the address stored in the iterator slot _It, the element the iterator currently
    /// refers to.
    /// </summary>
    internal static unsafe H_Point3D* DereferencePoint3DIterator(H_Point3D** _It) {
        return (H_Point3D*)(*(long*)_It);
    }

    internal static unsafe H_Point3D** ReturnSamePoint3DIteratorPointer(H_Point3D** _Arg) {
        return _Arg;
    }

    internal static unsafe
        void NoOpPolylineRelease(NativeLayouts.agm* self) {
    }

    /// <summary>
    /// Delegates the element copy to zex, passing the destination first and the source second;
    /// allocator is not used.
    /// </summary>
    internal static unsafe void AssignPoint3D(Point3DAllocator* allocator,
        H_Point3D* _Ptr, H_Point3D* source) {
        zex(_Ptr, source);
    }

    internal static unsafe H_Point3D* ReturnSamePoint3DArg(H_Point3D* _Arg) {
        return _Arg;
    }

    internal static unsafe H_Point3D* ReturnSamePoint3DPointerAlt(H_Point3D* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// The casts in this group reinterpret a block or vector address as its allocator, which holds
    /// only while the allocator view starts at the same address as the source layout.
    /// </summary>
    internal static unsafe Point3DAllocator*
        CastToPoint3DAllocator(NativeBlock24_54* source) {
        return (Point3DAllocator*)source;
    }

    internal static unsafe Point3DAllocator*
        CastToPoint3DVectorAllocator(Point3DVector* source) {
        return (Point3DAllocator*)source;
    }

    internal static unsafe Point3DAllocator*
        CastToPoint3DAllocatorAlt(NativeBlock24_54* source) {
        return (Point3DAllocator*)source;
    }

    internal static unsafe Point3DAllocator*
        CastToPoint3DVectorAllocatorAlt(Point3DVector* source) {
        return (Point3DAllocator*)source;
    }

    internal static unsafe
        void DestroyPoint3DRange(H_Point3D* _First, H_Point3D* _Last, Point3DAllocator* _Al) {
    }

    /// <summary>
    /// Views the HotPointsToMove block as a HotPointVector and hands it to ryq, the same routine
    /// ReleaseHotPointVector calls, so both release paths act identically on that layout.
    /// </summary>
    internal static unsafe
        void ReleaseHotPointsToMove(EditSketchPluginNative.HotPointsToMove* hotPoints) {
        ryq((HotPointVector*)hotPoints);
    }

    internal static unsafe
        void SetPointOnScene(EditSketchPluginNative* plugin, JALDENOR_Point3D* pointOnScene) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool CanMovePoints(EditSketchPluginNative* plugin) {
        return false;
    }

    internal static unsafe void ApplyDrawingProperties(EditSketchPluginNative* plugin,
        DrawingPropertiesEditPluginNative* drawingPropertiesEditPlugin) {
    }

    internal static unsafe void SetEditValue(EditSketchPluginNative* plugin, byte id, double value) {
    }

    internal static unsafe void ResetEditSketch(EditSketchPluginNative* plugin) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ContainsItem(EditSketchPluginNative* plugin, JALDENOR_Base* item) {
        return false;
    }

    /// <summary>
    /// Writes the address of the HotPointsToMove object itself, not a pointer read from it, into
    /// the first eight bytes of the iterator and returns the iterator.
    /// </summary>
    internal static unsafe HotPointIterator*
        ConstructHotPointIterator(HotPointIterator* iterator, EditSketchPluginNative.HotPointsToMove* _This) {
        *(long*)iterator = (long)_This;
        return iterator;
    }

    /// <summary>
    /// Casts the layout to HotPointAllocator and releases it through ryr, as
    /// ReleaseHotPointAllocatorAlt does for a pointer that already has that type.
    /// </summary>
    internal static unsafe
        void ReleaseHotPointAllocator(NativeLayouts.agp* allocator) {
        ryr((HotPointAllocator*)allocator);
    }

    internal static unsafe HotPointVector*
        CastToHotPointAllocator(EditSketchPluginNative.HotPointsToMove* source) {
        return (HotPointVector*)source;
    }

    /// <summary>
    /// Forwards both pointers unchanged to rzo; nothing is read or written here.
    /// </summary>
    internal static unsafe
        void AddPolylineVertex(PolylineVertexVector* vector, H_PolylineVertex* _Val) {
        rzo(vector, _Val);
    }

    internal static unsafe void ClearPolylineVertices(PolylineVertexVector* vector) {
        rym(vector);
    }

    /// <summary>
    /// Addresses element _Pos by adding _Pos times 16 bytes to the begin pointer stored in the
    /// first eight bytes of vector. No bounds check is made, so _Pos must be below the live element
    /// count; for example, _Pos 3 yields begin plus 48.
    /// </summary>
    internal static unsafe
        EditSketchPluginNative.EditingItem*
        GetEditingItemAt(EditingItemVector* vector,
            ulong _Pos) {
        return (EditSketchPluginNative.EditingItem*)((long)(_Pos * 16UL) + *(long*)vector);
    }

    /// <summary>
    /// Returns the begin pointer held in the first eight bytes of vector, the same base that
    /// GetEditingItemAt indexes from.
    /// </summary>
    internal static unsafe
        EditSketchPluginNative.EditingItem*
        GetEditingItemBegin(EditingItemVector* vector) {
        return (EditSketchPluginNative.EditingItem*)(*(long*)vector);
    }

    internal static unsafe
        void ReleaseEditingItems(EditingItemVector* vector) {
        ryo(vector);
    }

    /// <summary>
    /// Same addressing as GetEditingItemAt with a 16-byte stride, so _Pos 2 gives begin plus 32;
    /// the position is not checked against the size.
    /// </summary>
    internal static unsafe EditSketchPluginNative.HotPointToMove*
        GetHotPointToMoveAt(HotPointVector* vector, ulong _Pos) {
        return (EditSketchPluginNative.HotPointToMove*)((long)(_Pos * 16UL) + *(long*)vector);
    }

    internal static unsafe
        EditSketchPluginNative.HotPointToMove*
        GetHotPointToMoveBegin(HotPointVector* vector) {
        return (EditSketchPluginNative.HotPointToMove*)(*(long*)vector);
    }

    /// <summary>
    /// Forwards to rzv; adding through this method and releasing through ReleaseHotPointVector both
    /// work on the same HotPointVector layout.
    /// </summary>
    internal static unsafe void
        AddHotPointToMove(HotPointVector* vector,
            EditSketchPluginNative.HotPointToMove* _Val) {
        rzv(vector, _Val);
    }

    internal static unsafe void ReleaseHotPointVector(HotPointVector* vector) {
        ryq(vector);
    }

    internal static unsafe void
        ReleaseHotPointAllocatorAlt(HotPointAllocator* allocator) {
        ryr(allocator);
    }

    /// <summary>
    /// Each Get...Begin accessor here reads the first eight bytes of its vector block as the
    /// address of the first element slot. These elements are pointers, so indexing from that
    /// address uses an 8-byte stride, as GetPolylineVertexPointerAt does.
    /// </summary>
    internal static unsafe SelectedItem**
        GetSelectedItemBegin(Block24_25* vector) {
        return (SelectedItem**)(*(long*)vector);
    }

    /// <summary>
    /// Hands the vector to ryv, the same routine FreeIfNonZeroSelectedItems calls with a raw
    /// address.
    /// </summary>
    internal static unsafe
        void ReleaseSelectedItems(Block24_25* vector) {
        ryv(vector);
    }

    internal static unsafe IHotPoint**
        GetHotPointBegin(Block24_23* vector) {
        return (IHotPoint**)(*(long*)vector);
    }

    internal static unsafe H_PolylineVertex**
        GetPolylineVertexBegin(NativeLayouts.agv* vector) {
        return (H_PolylineVertex**)(*(long*)vector);
    }

    internal static unsafe HelpDimensionPair**
        GetHelpDimensionPairBegin(Block24_20* vector) {
        return (HelpDimensionPair**)(*(long*)vector);
    }

    internal static unsafe EditingItemAllocator*
        CastToEditingItemAllocator(EditingItemVector* source) {
        return (EditingItemAllocator*)source;
    }

    internal static unsafe HotPointToMoveAllocator*
        CastToHotPointToMoveAllocator(HotPointVector* source) {
        return (HotPointToMoveAllocator*)source;
    }

    internal static unsafe SelectedItemAllocator*
        CastToSelectedItemAllocator(Block24_25* source) {
        return (SelectedItemAllocator*)source;
    }

    /// <summary>
    /// Returns allocator and never reads _Al, so no allocator state moves between the two.
    /// </summary>
    internal static unsafe
        SelectedItemAllocator*
        ReturnSameSelectedItemAllocator(SelectedItemAllocator* allocator,
            SelectedItemAllocator* _Al) {
        return allocator;
    }

    internal static unsafe
        SelectedItemAllocator*
        AssignSelectedItemAllocator(SelectedItemAllocator* target, SelectedItemAllocator* source) {
        return target;
    }

    internal static unsafe
        PolylineVertexAllocator* CastToPolylineVertexAllocator(PolylineVertexVector* source) {
        return (PolylineVertexAllocator*)source;
    }

    internal static unsafe EditingItemAllocator*
        CastToEditingItemAllocatorAlt(NativeBlock24_2* source) {
        return (EditingItemAllocator*)source;
    }

    internal static unsafe HotPointToMoveAllocator*
        CastToHotPointToMoveAllocatorAlt(NativeBlock24_3* source) {
        return (HotPointToMoveAllocator*)source;
    }

    internal static unsafe SelectedItemAllocator*
        CastToSelectedItemAllocatorAlt(NativeBlock24_83* source) {
        return (SelectedItemAllocator*)source;
    }

    internal static unsafe SelectedItemAllocator*
        CastToSelectedItemAllocatorBase(Block24_25* source) {
        return (SelectedItemAllocator*)source;
    }

    internal static unsafe
        PolylineVertexAllocator* CastToPolylineVertexAllocatorAlt(NativeBlock24_56* source) {
        return (PolylineVertexAllocator*)source;
    }

    internal static unsafe SelectedItemAllocator*
        CastToSelectedItemAllocatorFromEntry(NativeBlock24_83* source) {
        return (SelectedItemAllocator*)source;
    }

    /// <summary>
    /// Lets sad write into result from x and y, then returns result so the call can be used inside
    /// another expression.
    /// </summary>
    internal static unsafe
        Vector3* ComputeVector3Sum(Vector3* result, Vector3* x, Vector3* y) {
        sad(result, x, y);
        return result;
    }

    internal static unsafe EditSketchPluginNative.EditingItem*
        ReturnSameEditingItemArg(EditSketchPluginNative.EditingItem* _Arg) {
        return _Arg;
    }

    internal static unsafe
        void DestroyHotPointRange(EditSketchPluginNative.HotPointToMove* _First,
            EditSketchPluginNative.HotPointToMove* _Last,
            HotPointToMoveAllocator* _Al) {
    }

    internal static unsafe NativeLayouts.agp*
        ReturnSameAllocatorArg(NativeLayouts.agp* _Arg) {
        return _Arg;
    }

    internal static unsafe
        void DestroyPolylineVertexRange(H_PolylineVertex* _First, H_PolylineVertex* _Last,
            PolylineVertexAllocator* _Al) {
    }

    internal static unsafe void DestroySelectedItemRange(SelectedItem** _First, SelectedItem** _Last,
        SelectedItemAllocator* _Al) {
    }

    /// <summary>
    /// Same zero-guarded pattern as FreeIfNonZeroPointer, passing the stored address to ryv, so an
    /// empty holder leads to no call.
    /// </summary>
    internal static unsafe void FreeIfNonZeroSelectedItems(NativeLayouts.ahg* holder) {
        var pointer = (ulong)(*(long*)holder);
        if (pointer != 0UL)
            ryv(pointer);
    }

    internal static unsafe PolylineVertexAllocator*
        ReturnSamePolylineVertexAllocator(PolylineVertexAllocator* allocator) {
        return allocator;
    }

    internal static unsafe EditingItemAllocator*
        ReturnSameEditingItemAllocator(EditingItemAllocator* allocator) {
        return allocator;
    }

    internal static unsafe
        HotPointToMoveAllocator* ReturnSameHotPointToMoveAllocator(HotPointToMoveAllocator* allocator) {
        return allocator;
    }

    /// <summary>
    /// Counts past 2305843009213693951, the largest that still fits when multiplied by 8, reach sam
    /// before san performs the reserve; GetSelectedItemMaxSize reports the same bound.
    /// </summary>
    internal static unsafe void ReserveSelectedItemCapacity(Block24_25* vector,
        ulong _Newcapacity) {
        if (_Newcapacity > 2305843009213693951UL)
            sam();
        san(vector, _Newcapacity);
    }

    /// <summary>
    /// Fixed limit shared with ReserveSelectedItemCapacity and AllocateSelectedItems; the vector is
    /// not read.
    /// </summary>
    internal static unsafe ulong GetSelectedItemMaxSize(Block24_25* vector) {
        return 2305843009213693951UL;
    }

    internal static unsafe
        ulong GetSelectedItemAllocatorMaxSize(SelectedItemAllocator* allocator) {
        return 2305843009213693951UL;
    }

    internal static unsafe HotPointIterator*
        ReturnSameHotPointIterator(HotPointIterator* _Arg) {
        return _Arg;
    }

    internal static unsafe H_PolylineVertex*
        ReturnSamePolylineVertexArg(H_PolylineVertex* _Arg) {
        return _Arg;
    }

    internal static unsafe EditSketchPluginNative.EditingItem*
        ReturnSameEditingItemPointer(EditSketchPluginNative.EditingItem* _Ptr) {
        return _Ptr;
    }

    internal static unsafe EditSketchPluginNative.EditingItem*
        ReturnSameEditingItemArgAlt(EditSketchPluginNative.EditingItem* _Arg) {
        return _Arg;
    }

    internal static unsafe EditSketchPluginNative.HotPointToMove*
        ReturnSameHotPointToMovePointer(EditSketchPluginNative.HotPointToMove* _Arg) {
        return _Arg;
    }

    internal static unsafe
        SelectedItemAllocator*
        ReturnSameSelectedItemAllocatorArg(SelectedItemAllocator* _Arg) {
        return _Arg;
    }

    internal static unsafe SelectedItem***
        ReturnSameSelectedItemTriplePointer(SelectedItem*** _Arg) {
        return _Arg;
    }


    internal static unsafe
        SelectedItem**
        DereferenceSelectedItemIterator(SelectedItem*** _It) {
        return (SelectedItem**)(*(long*)_It);
    }


    internal static unsafe
        SelectedItem**
        DereferenceSelectedItemValue(SelectedItem*** _Val) {
        return (SelectedItem**)(*(long*)_Val);
    }

    /// <summary>
    /// Dereferences the count slot and forwards the value to AllocateSelectedItems.
    /// </summary>
    internal static unsafe SelectedItem**
        AllocateSelectedItemsFromCount(SelectedItemAllocator* _Al, ulong* _Count) {
        return AllocateSelectedItems(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe
        void NoOpIntVectorRelease(IntVectorBase* self) {
    }

    /// <summary>
    /// Passes the object to delete with a size of 16 bytes only when _Dealloc is true; with false
    /// nothing happens and the memory stays with the caller.
    /// </summary>
    internal static unsafe
        void DeleteIntVectorBuffer(IntVectorBaseProxy* self, [MarshalAs(UnmanagedType.U1)] bool _Dealloc) {
        if (_Dealloc) {
            delete((void*)self, 16UL);
        }
    }

    internal static unsafe void NoOpPolylineRangeAssign(PolylineVertexVector* vector,
        H_PolylineVertex* first,
        H_PolylineVertex* last) {
    }

    /// <summary>
    /// These Get...MaxSize constants pair with each element stride: 576460752303423487 for 32-byte
    /// polyline vertices and 1152921504606846975 for 16-byte editing items and hot points, so count
    /// times stride stays within a ulong.
    /// </summary>
    internal static unsafe ulong GetPolylineVertexMaxSize(PolylineVertexVector* vector) {
        return 576460752303423487UL;
    }

    internal static unsafe void NoOpEditingItemRangeAssign(EditingItemVector* vector,
        EditSketchPluginNative.EditingItem* first,
        EditSketchPluginNative.EditingItem* last) {
    }

    internal static unsafe ulong GetEditingItemMaxSize(EditingItemVector* vector) {
        return 1152921504606846975UL;
    }

    internal static unsafe void NoOpHotPointRangeAssign(HotPointVector* vector,
        EditSketchPluginNative.HotPointToMove* first,
        EditSketchPluginNative.HotPointToMove* last) {
    }

    internal static unsafe ulong GetHotPointToMoveMaxSize(HotPointVector* vector) {
        return 1152921504606846975UL;
    }


    internal static unsafe SelectedItem**
        AllocateSelectedItems(SelectedItemAllocator* allocator, ulong _Count) {
        if (_Count > 2305843009213693951UL)
            pul();
        var size = _Count * 8UL;
        void* memory;
        if (size >= 4096UL)
            memory = pum(size);
        else if (size != 0UL)
            memory = @new(size);
        else
            memory = null;
        return (SelectedItem**)memory;
    }

    internal static unsafe PolylineVertexAllocator*
        CastToPolylineVertexAllocatorBase(PolylineVertexVector* source) {
        return (PolylineVertexAllocator*)source;
    }

    internal static unsafe ulong GetPolylineVertexAllocatorMaxSize(PolylineVertexAllocator* allocator) {
        return 576460752303423487UL;
    }

    internal static unsafe
        EditingItemAllocator*
        CastToEditingItemAllocatorBase(EditingItemVector* source) {
        return (EditingItemAllocator*)source;
    }

    internal static unsafe ulong GetEditingItemAllocatorMaxSize(EditingItemAllocator* allocator) {
        return 1152921504606846975UL;
    }

    internal static unsafe HotPointToMoveAllocator*
        CastToHotPointToMoveAllocatorBase(HotPointVector* source) {
        return (HotPointToMoveAllocator*)source;
    }

    internal static unsafe ulong GetHotPointToMoveAllocatorMaxSize(HotPointToMoveAllocator* allocator) {
        return 1152921504606846975UL;
    }

    internal static unsafe PolylineVertexAllocator*
        CastToPolylineVertexAllocatorFromEntry(NativeBlock24_56* source) {
        return (PolylineVertexAllocator*)source;
    }

    internal static unsafe EditingItemAllocator*
        CastToEditingItemAllocatorFromEntry(NativeBlock24_2* source) {
        return (EditingItemAllocator*)source;
    }

    internal static unsafe HotPointToMoveAllocator*
        CastToHotPointToMoveAllocatorFromEntry(NativeBlock24_3* source) {
        return (HotPointToMoveAllocator*)source;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsIteratorAtEnd(HotPointIterator* _Arg) {
        return true;
    }

    internal static unsafe H_PolylineVertex*
        ReturnSamePolylineVertexPointer(H_PolylineVertex* _Ptr) {
        return _Ptr;
    }

    /// <summary>
    /// Copies one vertex through zey with the destination first; the two Alt variants further down
    /// do the same, and none of them reads allocator.
    /// </summary>
    internal static unsafe void
        AssignPolylineVertex(PolylineVertexAllocator* allocator, H_PolylineVertex* _Ptr,
            H_PolylineVertex* source) {
        zey(_Ptr, source);
    }

    internal static unsafe H_PolylineVertex*
        AllocatePolylineVerticesFromCount(PolylineVertexAllocator* _Al, ulong* _Count) {
        return AllocatePolylineVertices(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe
        H_PolylineVertex*
        DereferencePolylineVertexIterator(H_PolylineVertex** _It) {
        return (H_PolylineVertex*)(*(long*)_It);
    }

    internal static unsafe
        H_PolylineVertex*
        DereferencePolylineVertexIteratorAlt(H_PolylineVertex** _It) {
        return (H_PolylineVertex*)(*(long*)_It);
    }

    internal static unsafe EditSketchPluginNative.EditingItem*
        AllocateEditingItemsFromCount(EditingItemAllocator* _Al, ulong* _Count) {
        return AllocateEditingItems(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe
        EditSketchPluginNative.EditingItem*
        DereferenceEditingItemIterator(EditSketchPluginNative.EditingItem** _It) {
        return (EditSketchPluginNative.EditingItem*)(*(long*)_It);
    }

    internal static unsafe EditSketchPluginNative.HotPointToMove*
        AllocateHotPointsToMoveFromCount(HotPointToMoveAllocator* _Al, ulong* _Count) {
        return AllocateHotPointsToMove(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe
        EditSketchPluginNative.HotPointToMove*
        ReturnSameHotPointToMovePointerAlt(EditSketchPluginNative.HotPointToMove* _Ptr) {
        return _Ptr;
    }

    internal static unsafe
        EditSketchPluginNative.HotPointToMove*
        DereferenceHotPointToMoveIterator(EditSketchPluginNative.HotPointToMove** _It) {
        return (EditSketchPluginNative.HotPointToMove*)(*(long*)_It);
    }

    internal static unsafe
        SelectedItem***
        ReturnSameSelectedItemTriplePointerAlt(SelectedItem*** _Arg) {
        return _Arg;
    }

    internal static unsafe
        SelectedItem**
        ReturnSameSelectedItemPointer(SelectedItem** _Ptr) {
        return _Ptr;
    }

    internal static unsafe HotPointIterator*
        ReturnSameHotPointIteratorAlt(HotPointIterator* _Val) {
        return _Val;
    }

    internal static unsafe HotPoint**
        ReturnSameHotPointPointer(HotPoint** _Arg) {
        return _Arg;
    }


    /// <summary>
    /// Reads the HotPoint pointer stored in _Arg1 and passes that value, not the slot address, to
    /// rww together with the iterator.
    /// </summary>
    internal static unsafe void AssignHotPointFromPointer(HotPointIterator* _Obj, HotPoint** _Arg1) {
        rww(_Obj, *_Arg1);
    }


    internal static unsafe HotPointIterator*
        ReturnSameHotPointIteratorArg(HotPointIterator* _Arg) {
        return _Arg;
    }

    internal static unsafe NativeLayouts.ahd*
        ReturnSameAllocatorPointer(NativeLayouts.ahd* allocator) {
        return allocator;
    }

    /// <summary>
    /// Copies the eight-byte position from source into target and returns target, so both iterators
    /// then refer to the same place.
    /// </summary>
    internal static unsafe
        HotPointIterator* AssignHotPointIterator(HotPointIterator* target, HotPointIterator* source) {
        *(long*)target = *(long*)source;
        return target;
    }

    internal static unsafe
        void NoOpStringRelease(NativeLayouts.ahq* self) {
    }

    internal static unsafe
        void NoOpIntTupleRelease(NativeLayouts.ahs* self) {
    }

    /// <summary>
    /// Uses the same 32-byte stride and limit as AllocatePoint3DArray, so the 4096-byte switch to
    /// pum happens at 128 vertices.
    /// </summary>
    internal static unsafe H_PolylineVertex*
        AllocatePolylineVertices(PolylineVertexAllocator* allocator, ulong _Count) {
        if (_Count > 576460752303423487UL)
            pul();
        var size = _Count * 32UL;
        void* memory;
        if (size >= 4096UL)
            memory = pum(size);
        else if (size != 0UL)
            memory = @new(size);
        else
            memory = null;
        return (H_PolylineVertex*)memory;
    }

    internal static unsafe EditSketchPluginNative.EditingItem*
        AllocateEditingItems(EditingItemAllocator* allocator, ulong _Count) {
        if (_Count > 1152921504606846975UL)
            pul();
        var size = _Count * 16UL;
        void* memory;
        if (size >= 4096UL)
            memory = pum(size);
        else if (size != 0UL)
            memory = @new(size);
        else
            memory = null;
        return (EditSketchPluginNative.EditingItem*)memory;
    }

    /// <summary>
    /// Uses the same stride, limit and routing as AllocateEditingItems, so equal counts get equal
    /// byte totals.
    /// </summary>
    internal static unsafe EditSketchPluginNative.HotPointToMove*
        AllocateHotPointsToMove(HotPointToMoveAllocator* allocator, ulong _Count) {
        if (_Count > 1152921504606846975UL)
            pul();
        var size = _Count * 16UL;
        void* memory;
        if (size >= 4096UL)
            memory = pum(size);
        else if (size != 0UL)
            memory = @new(size);
        else
            memory = null;
        return (EditSketchPluginNative.HotPointToMove*)memory;
    }

    internal static unsafe
        H_PolylineVertex**
        ReturnSamePolylineVertexTriplePointer(H_PolylineVertex** _Arg) {
        return _Arg;
    }

    internal static unsafe
        H_PolylineVertex*
        ReturnSamePolylineVertexArgAlt(H_PolylineVertex* _Arg) {
        return _Arg;
    }

    internal static unsafe EditSketchPluginNative.HotPointToMove*
        ReturnSameHotPointToMoveValue(EditSketchPluginNative.HotPointToMove* _Val) {
        return _Val;
    }

    internal static unsafe EditSketchPluginNative.HotPointToMove*
        ReturnSameHotPointToMoveArg(EditSketchPluginNative.HotPointToMove* _Arg) {
        return _Arg;
    }

    internal static unsafe EditSketchPluginNative.HotPointToMove*
        DereferenceHotPointToMoveValue(EditSketchPluginNative.HotPointToMove** _Val) {
        return (EditSketchPluginNative.HotPointToMove*)(*(long*)_Val);
    }


    internal static unsafe
        SelectedItem**
        ReturnSameSelectedItemArg(SelectedItem** _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Copies one SelectedItem pointer value; the item itself is then referenced from both slots
    /// and is not duplicated.
    /// </summary>
    internal static unsafe void AssignSelectedItem(SelectedItemAllocator* allocator,
        SelectedItem** _Ptr, SelectedItem** source) {
        *(long*)_Ptr = *(long*)source;
    }

    internal static unsafe HotPointIterator*
        ReturnSameHotPointIteratorArgAlt(HotPointIterator* _Arg) {
        return _Arg;
    }

    internal static unsafe H_PolylineVertex*
        ReturnSamePolylineVertexArgB(H_PolylineVertex* _Arg) {
        return _Arg;
    }

    internal static unsafe void
        AssignPolylineVertexAlt(PolylineVertexAllocator* allocator, H_PolylineVertex* _Ptr,
            H_PolylineVertex* source) {
        zey(_Ptr, source);
    }

    internal static unsafe
        H_PolylineVertex* ReturnSamePolylineVertexArgC(H_PolylineVertex* _Arg) {
        return _Arg;
    }

    internal static unsafe void
        AssignPolylineVertexAltB(PolylineVertexAllocator* allocator, H_PolylineVertex* _Ptr,
            H_PolylineVertex* source) {
        zey(_Ptr, source);
    }

    internal static unsafe EditSketchPluginNative.HotPointToMove*
        ReturnSameHotPointToMoveArgAlt(EditSketchPluginNative.HotPointToMove* _Arg) {
        return _Arg;
    }

    /// <summary>
    /// Byte total matching AllocateEditingItems; for example, 5 items give 80 bytes.
    /// </summary>
    internal static ulong ComputeEditingItemByteSize(ulong _Count) {
        if (_Count > 1152921504606846975UL)
            pul();
        return _Count * 16UL;
    }

    /// <summary>
    /// Returns _Where unchanged and reads neither size nor placement, so no memory is obtained here
    /// and the caller must supply storage of at least size bytes.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size,
        void* _Where, cg.__clr_placement_new_t placement) {
        return _Where;
    }

    /// <summary>
    /// Returns the logical negation of pzf for the two GroupFrame pointers.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ArePoint2Equal(GroupFrame* v1, GroupFrame* v2) {
        return !pzf(v1, v2);
    }

    /// <summary>
    /// Reads the first eight bytes of the vector block as the address of the first tuple.
    /// </summary>
    internal static unsafe IntTupleNode*
        DereferenceIntTupleIterator(Block24_47* vector) {
        return (IntTupleNode*)(*(long*)vector);
    }

    internal static unsafe
        void AssignIntTuple(Block24_47* vector, IntTupleNode* _Val) {
        sgj(vector, _Val);
    }

    internal static unsafe
        void ResetIntTupleVector(Block24_47* vector) {
        sfw(vector);
    }

    /// <summary>
    /// Indexes the begin pointer with an 8-byte stride because each element is itself a pointer, so
    /// _Pos 4 gives begin plus 32; no bounds check is made.
    /// </summary>
    internal static unsafe H_PolylineVertex**
        GetPolylineVertexPointerAt(NativeLayouts.agv* vector, ulong _Pos) {
        return (H_PolylineVertex**)((long)(_Pos * 8UL) + *(long*)vector);
    }

    internal static unsafe void AssignJALDENORBaseFromByteVector(ByteVector* vector,
        JALDENOR_Base** _Val) {
        sgl(vector, _Val);
    }

    internal static unsafe IntTupleAllocator*
        CastToIntTupleAllocator(Block24_47* source) {
        return (IntTupleAllocator*)source;
    }

    internal static unsafe IntTupleAllocator*
        CastToIntTupleAllocatorAlt(NativeBlock24_106* source) {
        return (IntTupleAllocator*)source;
    }

    /// <summary>
    /// Swaps through int views, which keep the 32-bit patterns intact, so values above int.MaxValue
    /// survive the exchange; passing the same pointer twice leaves its value unchanged.
    /// </summary>
    internal static unsafe void
        SwapUint(uint* _Left,
            uint* _Right) {
        var _Tmp = *(int*)_Left;
        *(int*)_Left = *(int*)_Right;
        *(int*)_Right = _Tmp;
    }

    /// <summary>
    /// Views the tuple's storage as ints starting at its first byte.
    /// </summary>
    internal static unsafe int*
        CastToIntPointer(IntTupleNode* _Tuple) {
        return (int*)_Tuple;
    }

    internal static unsafe IntTupleNode* ReturnSameIntTupleArg(IntTupleNode* _Arg) {
        return _Arg;
    }

    internal static unsafe void
        DestroyIntTupleRange(IntTupleNode* _First, IntTupleNode* _Last, IntTupleAllocator* _Al) {
    }

    internal static unsafe IntTupleAllocator*
        ReturnSameIntTupleAllocator(IntTupleAllocator* allocator) {
        return allocator;
    }

    internal static unsafe uint*
        ReturnSameUintPointer(uint* _Arg) {
        return _Arg;
    }

    internal static unsafe Vector3*
        ReturnSameVector3Pointer(Vector3* _Arg) {
        return _Arg;
    }

    internal static unsafe ulong*
        ReturnSameUlongPointer(ulong* _Arg) {
        return _Arg;
    }

    internal static unsafe UlongTuple*
        ReturnSameUlongTuple(UlongTuple* _Arg) {
        return _Arg;
    }

    internal static unsafe ulong*
        ReturnSameUlongPointerAlt(ulong* _Arg) {
        return _Arg;
    }

    internal static unsafe IntTupleNode*
        ReturnSameIntTupleArgAlt(IntTupleNode* _Arg) {
        return _Arg;
    }

    internal static unsafe JALDENOR_Base**
        ReturnSameJALDENORBaseDoublePointer(JALDENOR_Base** _Arg) {
        return _Arg;
    }

    internal static unsafe void NoOpIntTupleRangeAssign(Block24_47* vector, IntTupleNode* first, IntTupleNode* last) {
    }

    /// <summary>
    /// Fixed limit equal to the guard in AllocateIntTuples; 658812288346769700 times 28 still fits
    /// in a ulong, and the vector is not read.
    /// </summary>
    internal static unsafe ulong GetIntTupleMaxSize(Block24_47* vector) {
        return 658812288346769700UL;
    }

    internal static unsafe IntTupleAllocator*
        CastToIntTupleAllocatorBase(Block24_47* source) {
        return (IntTupleAllocator*)source;
    }

    internal static unsafe ulong GetIntTupleAllocatorMaxSize(IntTupleAllocator* allocator) {
        return 658812288346769700UL;
    }

    internal static unsafe IntTupleAllocator*
        CastToIntTupleAllocatorFromEntry(NativeBlock24_106* source) {
        return (IntTupleAllocator*)source;
    }

    internal static unsafe UlongTuple*
        ReturnSameUlongTupleArg(UlongTuple* _Arg) {
        return _Arg;
    }

    internal static unsafe IntTupleNode* AllocateIntTuplesFromCount(IntTupleAllocator* _Al, ulong* _Count) {
        return AllocateIntTuples(_Al, (ulong)(*(long*)_Count));
    }

    internal static unsafe IntTupleNode* ReturnSameIntTuplePointer(IntTupleNode* _Ptr) {
        return _Ptr;
    }

    internal static unsafe IntTupleNode*
        DereferenceIntTupleIteratorAlt(IntTupleNode** _It) {
        return (IntTupleNode*)(*(long*)_It);
    }

    internal static unsafe
        void AssignJALDENORBasePointer(JALDENOR_Base** _Obj, JALDENOR_Base** source) {
        *(long*)_Obj = *(long*)source;
    }

    internal static unsafe
        void AssignJALDENORBasePointerAlt(RawBuffer* allocator, JALDENOR_Base** _Ptr,
            JALDENOR_Base** source) {
        *(long*)_Ptr = *(long*)source;
    }

    internal static unsafe
        void NoOpAijRelease(JALDENORBaseVectorBase* self) {
    }

    internal static unsafe IntTupleNode* AllocateIntTuples(IntTupleAllocator* allocator, ulong _Count) {
        if (_Count > 658812288346769700UL)
            pul();
        var size = _Count * 28UL;
        void* memory;
        if (size >= 4096UL)
            memory = pum(size);
        else if (size != 0UL)
            memory = @new(size);
        else
            memory = null;
        return (IntTupleNode*)memory;
    }

    internal static unsafe ulong*
        CastToUlongPointer(UlongTuple* _Tuple) {
        return (ulong*)_Tuple;
    }

    internal static unsafe IntTupleNode* ReturnSameIntTupleValue(IntTupleNode* _Val) {
        return _Val;
    }

    /// <summary>
    /// Byte total with the same guard and 28-byte stride as AllocateIntTuples; for example, 3
    /// tuples give 84 bytes.
    /// </summary>
    internal static ulong ComputeIntTupleByteSize(ulong _Count) {
        if (_Count > 658812288346769700UL)
            pul();
        return _Count * 28UL;
    }

    /// <summary>
    /// Copies the eight-byte value at _This_arg into pair; exactArgs only selects this overload and
    /// is never read.
    /// </summary>
    internal static unsafe ExactArgsUlongPair*
        ConstructExactArgsUlongPair(ExactArgsUlongPair* pair, NativeLayouts._Exact_args_t exactArgs, ulong* _This_arg) {
        *(long*)pair = *(long*)_This_arg;
        return pair;
    }

    internal static unsafe Vector3*
        ReturnSameVector3Arg(Vector3* _Arg) {
        return _Arg;
    }

    internal static unsafe ExactArgsUlongPair*
        ConstructExactArgsUlongPairAlt(ExactArgsUlongPair* pair, NativeLayouts._Exact_args_t exactArgs, ulong* _This_arg) {
        *(long*)pair = *(long*)_This_arg;
        return pair;
    }

    /// <summary>
    /// Stores the 64-bit value from _Arg into target unchanged and returns target.
    /// </summary>
    internal static unsafe UlongFromUlong*
        ConstructUlongFromUlong(UlongFromUlong* target, ulong* _Arg) {
        *(long*)target = *(long*)_Arg;
        return target;
    }

    /// <summary>
    /// Keeps only the low 32 bits of the 64-bit value; under the default unchecked conversion,
    /// 4294967301 becomes 5.
    /// </summary>
    internal static unsafe ExactArgsIntPair*
        ConstructIntFromUlongPair(ExactArgsIntPair* pair, NativeLayouts._Exact_args_t exactArgs, ulong* _This_arg) {
        *(int*)pair = (int)(*(long*)_This_arg);
        return pair;
    }

    internal static unsafe UlongFromUlong*
        ConstructUlongFromUlongAlt(UlongFromUlong* target, ulong* _Arg) {
        *(long*)target = *(long*)_Arg;
        return target;
    }

    /// <summary>
    /// Same low-32-bit truncation as ConstructIntFromUlongPair, without the exact-args tag.
    /// </summary>
    internal static unsafe IntFromUlong*
        ConstructIntFromUlong(IntFromUlong* target, ulong* _Arg) {
        *(int*)target = (int)(*(long*)_Arg);
        return target;
    }

    /// <summary>
    /// Math.Abs leaves NaN as NaN and turns negative infinity into positive infinity.
    /// </summary>
    internal static double AbsoluteValue(double _Xx) {
        return Math.Abs(_Xx);
    }

    internal static unsafe void NoOpHatchPluginRelease(HatchPlugin* plugin) {
    }

    internal static unsafe void NoOpHatchPluginReleaseAlt(HatchPlugin* plugin) {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IsPointOnScreen(HatchPlugin* plugin, GroupFrame pointOnScreen) {
        return false;
    }

    /// <summary>
    /// Stores the canvas address in the first eight bytes of holder without checking it for null or
    /// calling into the canvas.
    /// </summary>
    internal static unsafe CanvasHolder*
        ConstructCanvasHolder(CanvasHolder* holder, IHGM_Canvas* canvas) {
        *(long*)holder = (long)canvas;
        return holder;
    }

    internal static unsafe void ReleaseDoubleVector(Block24_33* vector) {
        sju(vector);
    }

    internal static unsafe DoubleAllocator*
        CastToDoubleAllocator(Block24_33* source) {
        return (DoubleAllocator*)source;
    }

    internal static unsafe JALDENOR_Base**
        DereferenceJALDENORBaseVectorIterator(JALDENORBaseVector* iterator) {
        return (JALDENOR_Base**)(*(long*)iterator);
    }

    internal static unsafe DoubleAllocator*
        CastToDoubleAllocatorBase(NativeBlock24_91* source) {
        return (DoubleAllocator*)source;
    }

    internal static unsafe
        void NoOpDoubleRangeRelease(double* _First, double* _Last, DoubleAllocator* _Al) {
    }

    /// <summary>
    /// These assignment helpers return target and copy nothing from source, so both objects keep
    /// their contents.
    /// </summary>
    internal static unsafe DoubleRange*
        AssignDoubleRange(DoubleRange* target, DoubleRange* source) {
        return target;
    }

    internal static unsafe DoubleRangeIterator*
        AssignDoubleRangeIterator(DoubleRangeIterator* target, DoubleRangeIterator* source) {
        return target;
    }

    internal static unsafe DoubleAllocator* AssignDoubleAllocator(DoubleAllocator* target, DoubleAllocator* source) {
        return target;
    }

    internal static unsafe double* ReturnSameDoublePointer(double* _Ptr) {
        return _Ptr;
    }

    internal static unsafe DoubleAllocator* ReturnSameDoubleAllocatorArg(DoubleAllocator* _Arg) {
        return _Arg;
    }


    internal static unsafe RawBuffer*
        ReturnSameRawBufferArgAlt(RawBuffer* _Arg) {
        return _Arg;
    }

    internal static unsafe JALDENOR_Base***
        ReturnSameJALDENORBaseTriplePointerAlt(JALDENOR_Base*** _Arg) {
        return _Arg;
    }

    internal static unsafe JALDENOR_Base**
        DereferenceJALDENORBaseTripleIterator(JALDENOR_Base*** _It) {
        return (JALDENOR_Base**)(*(long*)_It);
    }

    internal static unsafe JALDENOR_Base**
        DereferenceJALDENORBaseTripleValue(JALDENOR_Base*** _Val) {
        return (JALDENOR_Base**)(*(long*)_Val);
    }

    /// <summary>
    /// Limit for 8-byte elements, the same value used for the selected-item containers; neither
    /// this nor GetDoubleAllocatorMaxSize reads its argument.
    /// </summary>
    internal static unsafe ulong GetDoubleVectorMaxSize(Block24_33* vector) {
        return 2305843009213693951UL;
    }

    internal static unsafe DoubleAllocator*
        CastToDoubleAllocatorFromVector(Block24_33* source) {
        return (DoubleAllocator*)source;
    }

    internal static unsafe ulong GetDoubleAllocatorMaxSize(DoubleAllocator* allocator) {
        return 2305843009213693951UL;
    }

    internal static unsafe DoubleAllocator*
        CastToDoubleAllocatorFromBase(NativeBlock24_91* source) {
        return (DoubleAllocator*)source;
    }

    /// <summary>
    /// Reads the double pointer stored in the slot _Val.
    /// </summary>
    internal static unsafe double* DereferenceDoublePointerIterator(double** _Val) {
        return (double*)(*(long*)_Val);
    }
}
