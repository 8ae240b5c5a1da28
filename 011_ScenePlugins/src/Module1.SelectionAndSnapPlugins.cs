/*
 * Helpers that work on native objects as raw memory: most of them store, read, compare or step a
 * 64-bit address kept in the first 8 bytes of a block, or give back the same address under another
 * type. Iterators are built by writing that word, compared by that word alone, and moved by a
 * fixed stride of 8 or 592 bytes, and read helpers turn the current word back into a typed
 * pointer. Array allocation turns an element count into a byte size under an overflow bound, sends
 * sizes of 4096 bytes or more to pum and smaller ones to @new, and the matching release helpers
 * pass delete the element width. A pair of signed index slots maps a negative stored value n to -1
 * - n on read, and the visit helpers hand those indices to xvt, xvu, xwh or xwj with a
 * default-built step. No state is kept here: everything the methods share lives in the blocks the
 * caller passes in, so each block must be set up by its init or bind helper before it is read,
 * stepped or compared.
 */
using System;

#pragma warning disable SA1649 // File name should match first type name
internal static partial class Module1
#pragma warning restore SA1649 // File name should match first type name
{
#pragma warning disable SA1300 // Element should begin with upper-case letter
    /// <summary>
    /// Dereferences _Val once and returns the handle stored there; _Val must point at a readable
    /// 8-byte slot, because nothing here checks it for null.
    /// </summary>
    internal static unsafe JALDENOR_TextGroup** ReadTextGroupHandle(JALDENOR_TextGroup*** _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *_Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The body is empty, so a call with any self and any point, null included, leaves both objects
    /// as they were and returns at once.
    /// </summary>
    internal static unsafe void HandlePoint3DSelection(SelectionIn3DPluginNative* self, JALDENOR_Point3D* pointOnScene)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }

#pragma warning disable CA1707 // Identifiers should not contain underscores
    /// <summary>
    /// Stores the canvas pointer in the first 8 bytes of self; the other BindCanvasTo* helpers use
    /// the same layout.
    /// </summary>
    internal static unsafe eq.__l2.bat* BindCanvasToBat(eq.__l2.bat* self, IHGM_Canvas* canvas)
#pragma warning restore CA1707 // Identifiers should not contain underscores
    {
        *(long*)self = (long)canvas;
        // Returning self lets a caller set up the block and use it in the same expression. The
        // canvas address is stored as a 64-bit value, and a null canvas is stored as zero.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The body is empty, so neither the plugin nor the frame passed in is read or changed by a
    /// call.
    /// </summary>
    internal static unsafe void HandleSelectionPoint(SelectionPluginNative* self, glm.GroupFrame* pointOnScene)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The first 8 bytes of the move object are read as a group address. Nothing is checked, so
    /// self must be non-null, and the result is the stored address as it stands, null included.
    /// </summary>
    internal static unsafe JALDENOR_Group* ReadMoveGroupTarget(MoveGroup* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *(JALDENOR_Group**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

#pragma warning disable CA1709 // Identifiers should be cased correctly
    internal static unsafe void ReleaseSharedBlock(NativeLayouts.bbr* self)
#pragma warning restore CA1709 // Identifiers should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // One address is passed to xpq under two views, bez and bfa. This works because
        // CastToBezBase and CastToBfaBase show that both views start at the very same byte as the
        // object, with no offset applied.
        xpq((NativeLayouts.bez*)self, (NativeLayouts.bfa*)self);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Reads the first 8 bytes of the count object and hands them to xjo only when they are
    /// non-zero, so an empty count is a no-op.
    /// </summary>
    internal static unsafe void ReleaseSharedCount(boost.detail.shared_count* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        ulong counter;
        // The word is read as a signed long and converted to ulong, which keeps every bit: an
        // address with the top bit set turns into a large ulong, not a negative number, and only
        // an exact zero skips the call to xjo.
        counter = (ulong)*(long*)self;
        if (counter != 0ul)
        {
            xjo(counter);
        }
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CA1822 // Mark members as static

    /// <summary>
    /// All three values come in by value, so they are copies. Even a body that changed them could
    /// not change the caller's values; as written the body is empty and the call has no effect.
    /// </summary>
    internal static void ClearAnyPointerTriple(boost.detail.sp_any_pointer first, boost.detail.sp_any_pointer second, boost.detail.sp_any_pointer third)
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CA1822 // Mark members as static

    /// <summary>
    /// Gives CallDoNothing and the four NoOpVisitor methods one shared empty target, so each of
    /// those ends in a call that changes no state.
    /// </summary>
    internal static void DoNothing()
#pragma warning restore CA1822 // Mark members as static
#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.signals2.trackable* AssignTrackable(boost.signals2.trackable* self, boost.signals2.trackable* other)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Self is viewed as bbt and handed to xpc with null as the second argument; self is then
        // returned so that assignments can be chained in one expression.
        xpc((boost.bbt*)self, null);
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter
#pragma warning disable CA1801 // Review unused parameters

    /// <summary>
    /// The body is empty, so the pointer is left exactly as it was; null goes through in the same
    /// way as any other address.
    /// </summary>
    internal static unsafe void ReleaseRawPointer(void* pointer)
#pragma warning restore CA1801 // Review unused parameters
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }

#pragma warning disable SA1300 // Element should begin with upper-case letter
    /// <summary>
    /// Sets the guard's first byte to 1. TransferScopeGuard writes the same value into the source
    /// guard after copying from it.
    /// </summary>
    internal static unsafe void ArmScopeGuard(boost.multi_index.detail.scope_guard_impl_base* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(sbyte*)self = 1;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Copies the flag byte from other into self and then sets other's flag to 1. The order
    /// matters, because setting it first would copy 1 into self.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe boost.multi_index.detail.scope_guard_impl_base* TransferScopeGuard(boost.multi_index.detail.scope_guard_impl_base* self, boost.multi_index.detail.scope_guard_impl_base* other)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(byte*)self = *(byte*)other;
        *(sbyte*)other = 1;
        // Returning self allows chained assignment. By this point other holds 1 whatever its
        // earlier value, while self holds the byte that other held before the call.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Runs xkt on the object first. Only when bit 0 of flags is set is the 152-byte block itself
    /// freed; otherwise the storage stays with the caller.
    /// </summary>
    internal static unsafe void* DestroyMoveGroup(MoveGroup* self, uint flags)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // xkt runs before the delete check because, once bit 0 has freed the block, touching the
        // object would read memory that no longer belongs to it. With flags 3, bit 0 is set and
        // the block is freed; with flags 2, bit 0 is clear and the block stays with the caller.
        xkt(self);
        // Any other bits in flags are ignored; only bit 0 controls the delete.
        if (0u != (flags & 1u))
        {
            // The 152 passed here is the size of the whole move object and must match the size
            // used when that object was allocated.
            delete(self, 152ul);
        }

        // The pointer is returned even after delete, so callers must not dereference it when bit 0
        // was set.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    /// <summary>
    /// The bool goes across as a single byte (U1), matching a native one-byte bool; a wider
    /// marshalling would not fit that layout.
    /// </summary>
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsSelectableDrawingGroup(SelectionPluginNative* self, JALDENOR_Group* group)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The null check must come first, because zam and zeo both dereference the group.
        if (group == null)
        {
            return false;
        }

        // zam returns the group's type; every type other than the drawing group falls through to
        // the final false, so only drawing groups reach the drawing-type test.
        if (OBJECT_GROUP_TYPE.DRAWING_GROUP == zam(group))
        {
            H_DrawingTypeInformation* drawingInfo;
            // This is reached only for drawing groups, so the cast to H_DrawingTypeInformation
            // relies on the type check above.
            drawingInfo = zeo(group);
            // zki is called a second time only when the first comparison fails; a plan drawing
            // returns true at once, a section drawing after the second test, and every other
            // drawing type ends in false.
            if (DRAWING_TYPES_INFORMATION.PLAN_DRAWING == zki(drawingInfo) || DRAWING_TYPES_INFORMATION.SECTION_DRAWING == zki(drawingInfo))
            {
                return true;
            }
        }

        // Reached for a group that is not a drawing group, or for a drawing group whose drawing
        // type is neither plan nor section.
        return false;
    }
#pragma warning disable CA1707 // Identifiers should not contain underscores

    /// <summary>
    /// Same one-word layout as BindCanvasToBat: the canvas address fills the first 8 bytes, and
    /// self is returned for chaining.
    /// </summary>
    internal static unsafe es.__l2.bbd* BindCanvasToBbd(es.__l2.bbd* self, IHGM_Canvas* canvas)
#pragma warning restore CA1707 // Identifiers should not contain underscores
    {
        *(long*)self = (long)canvas;
        return self;
    }
#pragma warning disable CA1707 // Identifiers should not contain underscores

    /// <summary>
    /// The third canvas binder; like the other two, it writes only the first 8 bytes, so any later
    /// bytes of the block keep whatever they held before.
    /// </summary>
    internal static unsafe es.__l2.bbe* BindCanvasToBbe(es.__l2.bbe* self, IHGM_Canvas* canvas)
#pragma warning restore CA1707 // Identifiers should not contain underscores
    {
        *(long*)self = (long)canvas;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1313 // Parameter names should begin with lower-case letter

    /// <summary>
    /// Work is done only when selection turns off; activating the selection changes nothing here.
    /// </summary>
    internal static unsafe void OnSelectionActiveChanged(SelectionPluginNative* self, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool active)
#pragma warning restore SA1313 // Parameter names should begin with lower-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Turning selection on returns at once. Turning it off runs the chain zax, then zcl, then
        // zkb, with each result fed to the next call, innermost first.
        if (!active)
        {
            // The plugin pointer is reinterpreted as JALDENOR_ScenePlugin, so SelectionPluginNative
            // must begin with that layout.
            zkb(zcl(zax((JALDENOR_ScenePlugin*)self)));
        }
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Steps the stored address by 8 bytes, which is one pointer-sized element.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock19* AdvanceStdIterator(NativeLayouts.EightByteBlock19* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = *(long*)self + 8L;
        // For example, a stored address of 4096 becomes 4104, the next 8-byte slot; self is
        // returned so a step can be used inside a larger expression.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// Reads the current slot address as a pointer into an array of command pointers. Together with
    /// AdvanceStdIterator, a walk reads the slot, handles it, then steps 8 bytes to the next one.
    /// </summary>
    internal static unsafe H_ConstructionCommand** ReadConstructionCommandList(NativeLayouts.EightByteBlock19* self)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *(H_ConstructionCommand***)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsStdIteratorNotEqual(NativeLayouts.bby* self, NativeLayouts.bby* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Only the stored addresses are compared, so two iterators that point at the same slot
        // count as equal whatever else their blocks hold.
        return !(*(long*)self == *(long*)_Right);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bbz* ResetStdNode(NativeLayouts.bbz* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Self is handed to xnw under the bcb view; this relies on bbz and bcb keeping the node
        // address in the same first word, as ReadStdNodeValueSlot and ReadNodeSlot both assume.
        xnw((NativeLayouts.bcb*)self);
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// With a stored node address of 4096, the value slot returned is at 4128; the node itself is
    /// not read, only the stored address is offset.
    /// </summary>
    internal static unsafe NativeLayouts.bca* ReadStdNodeValueSlot(NativeLayouts.bbz* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The node's value slot is taken to start 32 bytes past the node address held in the first
        // 8 bytes.
        return (NativeLayouts.bca*)(*(long*)self + 32L);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1861 // Avoid constant arrays as arguments

    /// <summary>
    /// The body is empty, so the object is left untouched and its memory is not released here.
    /// </summary>
    internal static unsafe void NoOpBciDispose(boost.bci* self)
#pragma warning restore CA1861 // Avoid constant arrays as arguments
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Gives back its argument unchanged; nothing is read or written, so a null argument comes back
    /// as null.
    /// </summary>
    internal static unsafe boost.bci* ReturnBciSelf(boost.bci* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Reads the pointer that AssignForeignWeakPointer writes: after assigning p, this returns p
    /// exactly, since both go through the same first 8 bytes.
    /// </summary>
    internal static unsafe boost.signals2.detail.foreign_weak_ptr_impl_base* ReadForeignWeakPointer(boost.bcj* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *(boost.signals2.detail.foreign_weak_ptr_impl_base**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// A plain store of the new pointer into the first word; the previous value is overwritten and
    /// not returned, and self is returned for chaining.
    /// </summary>
    internal static unsafe boost.bcj* AssignForeignWeakPointer(boost.bcj* self, boost.signals2.detail.foreign_weak_ptr_impl_base* p)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)p;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Another identity helper: the argument comes back unchanged and no memory is touched.
    /// </summary>
    internal static unsafe boost.bck* ReturnBckSelf(boost.bck* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bcl* ReturnBclSelf(boost.bcl* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bcm* ReturnBcmSelf(boost.bcm* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns self as passed; like the other ReturnBc* helpers, it lets a typed pointer be used
    /// where the same typed pointer is expected.
    /// </summary>
    internal static unsafe boost.bcn* ReturnBcnSelf(boost.bcn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bco* ReturnBcoSelf(boost.bco* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bcp* ReturnBcpSelf(boost.bcp* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bcq* ReturnBcqSelf(boost.bcq* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity again: no field is read, so even an invalid address is returned without a fault.
    /// </summary>
    internal static unsafe boost.bcr* ReturnBcrSelf(boost.bcr* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bcs* ReturnBcsSelf(boost.bcs* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable CA1709 // Identifiers should be cased correctly

    internal static unsafe void ReleaseSharedNodeBlock(NativeLayouts.bdn* self)
#pragma warning restore CA1709 // Identifiers should be cased correctly
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same double-view call as ReleaseSharedBlock: the bdn object is given to xpq both as bez
        // and as bfa, and the cast helpers below confirm that both views share the object's start
        // address.
        xpq((NativeLayouts.bez*)self, (NativeLayouts.bfa*)self);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// The iterator is a single word: the node address goes into the first 8 bytes, and self is
    /// returned so the new iterator can be used at once.
    /// </summary>
    internal static unsafe NativeLayouts.bbz* InitBbzNode(NativeLayouts.bbz* self, NativeLayouts.bek* node, NativeLayouts.bel* list)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)node;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool AreIteratorsEqual(NativeLayouts.bby* self, NativeLayouts.bby* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The opposite of IsStdIteratorNotEqual for the same layout: for any pair of inputs,
        // exactly one of the two returns true.
        return *(long*)self == *(long*)_Right;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The step is 8 bytes, one pointer slot, not one byte; from a stored 8192, the iterator moves
    /// to 8200, where ReadByteIteratorList then reads the next command pointer.
    /// </summary>
    internal static unsafe NativeLayouts.bby* AdvanceByteIterator(NativeLayouts.bby* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = *(long*)self + 8L;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// The stored address is returned as a pointer to a command-pointer slot; it is valid only
    /// while the iterator lies within the array it was set up for.
    /// </summary>
    internal static unsafe H_ConstructionCommand** ReadByteIteratorList(NativeLayouts.bby* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *(H_ConstructionCommand***)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same 32-byte offset as ReadStdNodeValueSlot; if the node layout changes, both helpers have
    /// to change together, or one of them will return a pointer into the wrong field.
    /// </summary>
    internal static unsafe NativeLayouts.bca* ReadNodeSlot(NativeLayouts.bcb* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The value slot sits at a fixed offset of 32 bytes from the stored node address.
        return (NativeLayouts.bca*)(*(long*)self + 32L);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// Stores only the node address in the first word, matching InitBbzNode, so iterators made by
    /// either helper compare and read in the same way.
    /// </summary>
    internal static unsafe NativeLayouts.bcb* InitNodeListIterator(NativeLayouts.bcb* self, NativeLayouts.bek* _Pnode, NativeLayouts.bel* _Plist)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// A pure reinterpretation: the returned pointer holds the same address as self, with no offset
    /// and no copy.
    /// </summary>
    internal static unsafe NativeLayouts.bep* CastToNodeAllocator(NativeLayouts.bcd* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bep*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The copy runs from self into target, not the other way: target's first word takes self's
    /// first word, self is left as it was, and target is returned so the new iterator can be used
    /// in place.
    /// </summary>
    internal static unsafe NativeLayouts.bbg* CopyAllocatorPointer(NativeLayouts.bcd* self, NativeLayouts.bbg* target)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)target = *(long*)self;
        return target;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns self; the second allocator is not read, so the call copies no state between the two.
    /// </summary>
    internal static unsafe NativeLayouts.bep* ReturnAllocatorSelf(NativeLayouts.bep* self, NativeLayouts.bep* _Al)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Empty body: the object stays as it was and no memory is released.
    /// </summary>
    internal static unsafe void NoOpBesDispose(boost.bes* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The bez view starts at the same address as the bdn object, which the double-view call in
    /// ReleaseSharedNodeBlock depends on.
    /// </summary>
    internal static unsafe NativeLayouts.bez* CastToBezBase(NativeLayouts.bdn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bez*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Also returns the object's own address, now as bfa; InitializeBdnStorage passes the same view
    /// to xpz.
    /// </summary>
    internal static unsafe NativeLayouts.bfa* CastToBfaBase(NativeLayouts.bdn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bfa*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// The bel view is the beg object at offset zero; the address is unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.bel* CastToBelBase(NativeLayouts.beg* self)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bel*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns self without reading or writing either block, so the assignment leaves both
    /// allocators byte for byte as they were.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.bep* AssignAllocatorOperator(NativeLayouts.bep* self, NativeLayouts.bep* other)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// Records the node address in the first word; GetEdgeRelationFromBbg later reads the relation
    /// 16 bytes past that address.
    /// </summary>
    internal static unsafe NativeLayouts.bbg* InitBbgNodeIterator(NativeLayouts.bbg* self, NativeLayouts.bft* _Pnode, NativeLayouts.bfu* _Plist)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Empty body: self is not overwritten with _Right, so both iterators keep their own stored
    /// addresses.
    /// </summary>
    internal static unsafe void NoOpCopyByteIterator(NativeLayouts.bby* self, NativeLayouts.bby* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Reinterprets the 16-byte block as bep at the same address, with no offset.
    /// </summary>
    internal static unsafe NativeLayouts.bep* CastToBepFromBfw(NativeLayouts.NativeBlock16_1* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bep*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bep* CastCdToBep(NativeLayouts.bcd* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bep*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Reads the first word of the bau object as a bdm pointer; the result is the stored address,
    /// null included.
    /// </summary>
    internal static unsafe NativeLayouts.bdm* ReadBdmFromBau(NativeLayouts.bau* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *(NativeLayouts.bdm**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same start address, now typed as bfa.
    /// </summary>
    internal static unsafe NativeLayouts.bfa* CastBghToBfa(NativeLayouts.NativeBlock16_7* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bfa*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1801 // Review unused parameters
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// The value that xpz returns is written as a 64-bit word into the first 8 bytes of the object,
    /// which is passed to xpz under its bfa view, the same address.
    /// </summary>
    internal static unsafe void InitializeBdnStorage(NativeLayouts.bdn* self)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore CA1801 // Review unused parameters
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = xpz((NativeLayouts.bfa*)self);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identical reinterpretation to CastToBepFromBfw; either one gives the same address for the
    /// same block.
    /// </summary>
    internal static unsafe NativeLayouts.bep* CastBfwToBep(NativeLayouts.NativeBlock16_1* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bep*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity: the ByteVector pointer goes back to the caller unchanged.
    /// </summary>
    internal static unsafe NativeLayouts.ByteVector* ReturnRdArg(NativeLayouts.ByteVector* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.ByteVector* ReturnRdArgAlt(NativeLayouts.ByteVector* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity for a value pointer; like ReturnRdArg, nothing is dereferenced.
    /// </summary>
    internal static unsafe NativeLayouts.ByteVector* ReturnRdValue(NativeLayouts.ByteVector* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// The body is empty, so neither buffer is changed and their contents are not exchanged.
    /// </summary>
    internal static unsafe void NoOpSwapRe(NativeLayouts.RawBuffer* _Left, NativeLayouts.RawBuffer* _Right)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// The 32 passed to delete must match the 32-byte element width used by AllocateBftArray.
    /// </summary>
    internal static unsafe void DeallocateBftNode(NativeLayouts.bep* _Al, NativeLayouts.bft* _Ptr)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        delete(_Ptr, 32ul);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1801 // Review unused parameters

    /// <summary>
    /// Returns _Val as it was passed; no bytes are read.
    /// </summary>
    internal static unsafe NativeLayouts.bez* ReturnBezValue(NativeLayouts.bez* _Val)
#pragma warning restore CA1801 // Review unused parameters
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bel* ReturnBelValue(NativeLayouts.bel* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns the byte size for _Count 40-byte elements; AllocateBjbArray repeats the same bound
    /// and multiplication inline before it picks an allocator.
    /// </summary>
    internal static ulong ComputeByteSize40(ulong _Count)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The guard keeps _Count * 40 within ulong: 461168601842738790 * 40 =
        // 18446744073709551600, the largest multiple of 40 that fits, so one more element would
        // wrap the product.
        if (461168601842738790ul < _Count)
        {
            // pul is called instead of letting the multiplication wrap to a small byte count.
            pul();
        }

        // With 3 elements this returns 120 bytes; each element is taken as 40 bytes wide.
        return _Count * 40ul;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1313 // Parameter names should begin with lower-case letter

    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeLayouts.bet* AssignBetOperator(NativeLayouts.bet* self, NativeLayouts.bet* other)
#pragma warning restore SA1313 // Parameter names should begin with lower-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Returns self without copying from other, so after the assignment both blocks keep their
        // previous contents.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// A negative stored index is mapped back with -1 - which: a stored -1 gives 0 and -3 gives 2.
    /// A non-negative index is returned unchanged.
    /// </summary>
    internal static unsafe int ReadBbmIndex(boost.bbm* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The index sits in the first 4 bytes as a signed 32-bit value; IsBbmNegative tests the
        // same field, and SetBbmWhichArg writes it.
        int which = *(int*)self;
        if (which < 0)
        {
            // -1 - which cannot overflow for any negative int: the smallest value, -2147483648,
            // maps to 2147483647, and every result is zero or above.
            return -1 - which;
        }

        return which;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same mapping as ReadBbmIndex: a negative stored index n yields -1 - n.
    /// </summary>
    internal static unsafe int ReadBbnIndex(boost.bbn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same 4-byte field as in the bbm case, written by SetBbnWhichArg; the two layouts share
        // the read and remap code but not their storage.
        int which = *(int*)self;
        if (which < 0)
        {
            // A stored -2 gives 1 and -1 gives 0, so the negative range -1 down to -2147483648
            // maps onto 0 up to 2147483647.
            return -1 - which;
        }

        return which;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns the object's address as void*, with no offset; GetBesStorage does the same.
    /// </summary>
    internal static unsafe void* GetBesAsVoid(boost.bes* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bes* ReturnBesSelf(boost.bes* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Allocates room for _Count elements of 40 bytes each. A count of zero yields null rather than
    /// a zero-sized block, and an oversized count goes through pul before any size is computed.
    /// </summary>
    internal static unsafe NativeLayouts.bjb* AllocateBjbArray(NativeLayouts.bfa* self, ulong _Count)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same bound as ComputeByteSize40, so the byte count below never wraps.
        if (461168601842738790ul < _Count)
        {
            // Counts above the bound go to pul before the multiplication, so the byte count is not
            // taken from a product that has wrapped around.
            pul();
        }

        // The count times the 40-byte element width; a count of 3 needs 120 bytes, well under the
        // 4096 split.
        ulong byteCount = _Count * 40ul;
        void* block;
        // Requests of 4096 bytes or more take the pum path and smaller ones take @new. A block
        // from one path must be released through the matching path. For example, 103 elements need
        // 4120 bytes and go to pum, while 102 need 4080 and go to @new.
        if (4096ul <= byteCount)
        {
            // Sizes of 4096 bytes and up are served by pum; the size passed is the full byte
            // count, not the element count.
            block = pum(byteCount);
        }
        else if (0ul != byteCount)
        {
            // Any non-zero size below 4096, for example one element of 40 bytes, is served by
            // @new.
            block = @new(byteCount);
        }
        else
        {
            // A count of zero gives zero bytes, so neither allocator runs and null is returned; a
            // caller has to read this null as an empty array.
            block = null;
        }

        return (NativeLayouts.bjb*)block;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    /// <summary>
    /// True exactly when the stored index is negative, which is the case ReadBbmIndex remaps.
    /// </summary>
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBbmNegative(boost.bbm* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reads the same 4-byte field as ReadBbmIndex, so a true result here means that
        // ReadBbmIndex will return -1 minus the stored value.
        return *(int*)self < 0;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    /// <summary>
    /// True exactly when the stored index is negative, which is the case ReadBbnIndex remaps.
    /// </summary>
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBbnNegative(boost.bbn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Tests the bbn index field in the same way; after SetBbnWhichArg(self, -4) this returns
        // true and ReadBbnIndex returns 3.
        return *(int*)self < 0;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// The storage starts at the object's own address, so the address is given back as void* with
    /// no offset.
    /// </summary>
    internal static unsafe void* GetAlignedStorageAddress(boost.detail.aligned_storage.bjv* self)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity for a ColumnId pointer; no fields are read.
    /// </summary>
    internal static unsafe ExcelConfiguration.ColumnId* ReturnColumnIdArg(ExcelConfiguration.ColumnId* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe ExcelConfiguration.ImportType* ReturnImportTypeArg(ExcelConfiguration.ImportType* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns self; the pointer argument is not read or stored, so the block is left as it was.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* ReturnSpAnyPointerSelf(boost.detail.sp_any_pointer* self, boost.bbt* pointer)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same as ReturnSpAnyPointerSelf but with an int pointer argument; self comes back unchanged.
    /// </summary>
    internal static unsafe boost.detail.sp_any_pointer* ReturnSpAnyPointerSelfAlt(boost.detail.sp_any_pointer* self, int* pointer)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity for an allocator pointer.
    /// </summary>
    internal static unsafe NativeLayouts.bep* ReturnBepArg(NativeLayouts.bep* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bbg* ReturnBbgArg(NativeLayouts.bbg* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// The 40 passed to delete must match the 40-byte element width used by AllocateBjbArray.
    /// </summary>
    internal static unsafe void DeallocateBjbNode(NativeLayouts.bfa* _Al, NativeLayouts.bjb* _Ptr)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Frees one 40-byte element through delete; the allocator argument is not consulted, and
        // the pointer goes straight to delete.
        delete(_Ptr, 40ul);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// Same release as DeallocateBftNode: one 32-byte element through delete.
    /// </summary>
    internal static unsafe void DeallocateBftNodeAlt(NativeLayouts.bep* _Al, NativeLayouts.bft* _Ptr)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        delete(_Ptr, 32ul);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Empty body: the slot and the object it points at are left unchanged.
    /// </summary>
    internal static unsafe void NoOpBftObject(NativeLayouts.bft** _Obj)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bfb* ReturnBfbArg(NativeLayouts.bfb* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Copies the address held in source into _Obj. Source is not cleared, so afterwards both slots
    /// hold the same address.
    /// </summary>
    internal static unsafe void CopyBjbObjectPointer(NativeLayouts.bjb** _Obj, NativeLayouts.bjb** source)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)_Obj = *(long*)source;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Copies the stored bft address from source to _Obj in the same way; source keeps its value.
    /// </summary>
    internal static unsafe void CopyBftObjectPointer(NativeLayouts.bft** _Obj, NativeLayouts.bft** source)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)_Obj = *(long*)source;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Stores the new pointer and returns the old one, so the caller becomes responsible for the
    /// returned pointer.
    /// </summary>
    internal static unsafe NativeLayouts.bft* SwapBftPointer(NativeLayouts.bft** _Val, NativeLayouts.bft** _New_val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // If _Val holds A and _New_val holds B, then afterwards _Val holds B, _New_val still holds
        // B, and A is returned.
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (NativeLayouts.bft*)previous;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Forwards the pointer to xsi and returns its double unchanged; no conversion or scaling
    /// happens here.
    /// </summary>
    internal static unsafe double GetAxoValue(glm.axo* v)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return xsi(v);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe void ResetBkfStorage(NativeLayouts.bkf* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Self goes to xtg under the bkg view; ResetBkvStorage does the same for bkv, so both
        // depend on sharing bkg's layout from their first byte.
        xtg((NativeLayouts.bkg*)self);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The bdm pointer is read as a ColumnId pointer at the same address; IsColumnIdLess then
    /// compares the first int found there.
    /// </summary>
    internal static unsafe ExcelConfiguration.ColumnId* CastToColumnId(NativeLayouts.bdm* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (ExcelConfiguration.ColumnId*)_Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Returns null for every type passed in; the block and the type information are not read.
    /// </summary>
    internal static unsafe void* GetNullStorage(boost.detail.bkm* self, type_info* type)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return null;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBbgNotEqual(NativeLayouts.bbg* self, NativeLayouts.bbg* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Word comparison of the stored node addresses; it is false exactly when IsBbgEqual is
        // true.
        return !(*(long*)self == *(long*)_Right);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBbgEqual(NativeLayouts.bbg* self, NativeLayouts.bbg* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Two iterators are equal when they hold the same node address; nothing at that address is
        // read.
        return *(long*)self == *(long*)_Right;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// With a stored node address of 8192, the relation is returned at 8208; the node is not
    /// dereferenced, only offset.
    /// </summary>
    internal static unsafe EdgePartEdgeRelation* GetEdgeRelationFromBbg(NativeLayouts.bbg* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The relation is read at byte offset 16 from the stored node address.
        return (EdgePartEdgeRelation*)(*(long*)self + 16L);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Writes the raw index with no remapping, so a negative value written here reads back through
    /// ReadBbnIndex as -1 - value.
    /// </summary>
    internal static unsafe void SetBbnWhichArg(boost.bbn* self, int which_arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(int*)self = which_arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    /// <summary>
    /// Identity for the bfa view.
    /// </summary>
    internal static unsafe NativeLayouts.bfa* ReturnBfaSelf(NativeLayouts.bfa* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe void ResetBkvStorage(NativeLayouts.bkv* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same reset path as ResetBkfStorage: the object is viewed as bkg and passed to xtg.
        xtg((NativeLayouts.bkg*)self);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Allocates room for _Count elements of 32 bytes each. It uses the same 4096-byte split and
    /// null-on-zero rule as AllocateBjbArray.
    /// </summary>
    internal static unsafe NativeLayouts.bft* AllocateBftArray(NativeLayouts.bep* self, ulong _Count)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // 576460752303423487 * 32 = 18446744073709551584, the largest multiple of 32 that fits in
        // ulong, so larger counts are rejected before the multiply.
        if (576460752303423487ul < _Count)
        {
            // The bound here is set for 32-byte elements, so a count that passes cannot wrap when
            // multiplied by 32.
            pul();
        }

        // For example, 128 elements give 4096 bytes, which is the first size that takes the pum
        // path.
        ulong byteCount = _Count * 32ul;
        void* block;
        // 128 elements make 4096 bytes and go to pum, while 127 make 4064 bytes and go to @new.
        if (4096ul <= byteCount)
        {
            block = pum(byteCount);
        }
        else if (0ul != byteCount)
        {
            // Small non-zero requests, for example one 32-byte element, are served by @new.
            block = @new(byteCount);
        }
        else
        {
            // Zero elements give zero bytes and a null result, so no allocator is called.
            block = null;
        }

        // The block is returned as a bft pointer whichever path served it; the caller cannot tell
        // from the pointer which path that was.
        return (NativeLayouts.bft*)block;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Matches the limit enforced in ComputeByteSize40 and AllocateBjbArray, so a size check
    /// against this value never lets through a count whose byte size would overflow.
    /// </summary>
    internal static unsafe ulong GetBdnMaxSize(NativeLayouts.bdn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The value is floor(ulong.MaxValue / 40): 18446744073709551615 divided by 40 is
        // 461168601842738790 with remainder 15.
        return 461168601842738790ul;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bfa* CastBdnToBfa(NativeLayouts.bdn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bfa*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Same limit as GetBdnMaxSize; the allocator parameter is not read.
    /// </summary>
    internal static unsafe ulong GetBfaMaxSize(NativeLayouts.bfa* allocator)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Returns the same constant as GetBdnMaxSize, so both report one limit.
        return 461168601842738790ul;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bfa* CastBghToBfaAlt(NativeLayouts.NativeBlock16_7* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same reinterpretation as CastBghToBfa; both give the block's own address as bfa.
        return (NativeLayouts.bfa*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// Releases a single 4-byte int.
    /// </summary>
    internal static unsafe void DeleteIntBuffer(int* x)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The size passed to delete is 4, the width of the single int that x points at.
        delete(x, 4ul);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity for an edge relation pointer.
    /// </summary>
    internal static unsafe EdgePartEdgeRelation* ReturnEdgeRelationSelf(EdgePartEdgeRelation* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same exchange as SwapBftPointer: the new value is stored and the old one is returned, and
    /// _New_val keeps its value.
    /// </summary>
    internal static unsafe NativeLayouts.bft* SwapBftPointerAlt(NativeLayouts.bft** _Val, NativeLayouts.bft** _New_val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (NativeLayouts.bft*)previous;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Copies the stored bft address from source into _Obj, leaving source as it was.
    /// </summary>
    internal static unsafe void CopyBftObjectPointerAlt(NativeLayouts.bft** _Obj, NativeLayouts.bft** source)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)_Obj = *(long*)source;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Exchanges in place: _Val takes the new value and the previous value is returned.
    /// </summary>
    internal static unsafe ulong SwapUlongValue(ulong* _Val, ulong* _New_val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The read through long keeps all 64 bits: a stored 18446744073709551615 is read as -1 and
        // returned as 18446744073709551615 again.
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (ulong)previous;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// A third copy helper with the same effect: _Obj takes source's address, and source is
    /// unchanged.
    /// </summary>
    internal static unsafe void CopyBftObjectPointerB(NativeLayouts.bft** _Obj, NativeLayouts.bft** source)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)_Obj = *(long*)source;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Exchange for a bjb slot: with A in _Val and B in _New_val, _Val ends holding B and A is
    /// returned.
    /// </summary>
    internal static unsafe NativeLayouts.bjb* SwapBjbPointer(NativeLayouts.bjb** _Val, NativeLayouts.bjb** _New_val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (NativeLayouts.bjb*)previous;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    internal static unsafe void DeallocateBjbNodeAlt(NativeLayouts.bfa* _Al, NativeLayouts.bjb* _Ptr)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same release as DeallocateBjbNode: delete with the 40-byte element width.
        delete(_Ptr, 40ul);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Empty body: the slot is not cleared and its object is not released.
    /// </summary>
    internal static unsafe void NoOpBjbObject(NativeLayouts.bjb** _Obj)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Empty body: the edge relation is neither destroyed nor freed here.
    /// </summary>
    internal static unsafe void NoOpEdgeDestroy(NativeLayouts.bep* allocator, EdgePartEdgeRelation* _Ptr)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity for a bdm pointer.
    /// </summary>
    internal static unsafe NativeLayouts.bdm* ReturnBdmArg(NativeLayouts.bdm* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns the slot address as passed, not the pointer stored in it.
    /// </summary>
    internal static unsafe NativeLayouts.bjb** ReturnBjbPointerSelf(NativeLayouts.bjb** _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bjb** ReturnBjbPointerArg(NativeLayouts.bjb** _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Also returns the slot address itself; nothing is dereferenced.
    /// </summary>
    internal static unsafe NativeLayouts.bft** ReturnBftPointerSelf(NativeLayouts.bft** _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bft** ReturnBftPointerArg(NativeLayouts.bft** _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity; ReturnBdmArg does the same.
    /// </summary>
    internal static unsafe NativeLayouts.bdm* ReturnBdmValue(NativeLayouts.bdm* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Empty body: neither the allocator nor the pointed-to object is changed.
    /// </summary>
    internal static unsafe void NoOpBdmPointer(NativeLayouts.bfa* allocator, NativeLayouts.bdm* _Ptr)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The new value comes from an untyped slot but is copied as the same 8-byte pointer.
    /// </summary>
    internal static unsafe NativeLayouts.bjb* SwapBjbWithVoid(NativeLayouts.bjb** _Val, void** _New_val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // If _Val holds A and the untyped slot holds B, then _Val ends holding B and A is returned
        // as a bjb pointer.
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (NativeLayouts.bjb*)previous;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The same exchange for a bft slot; the source slot keeps its value.
    /// </summary>
    internal static unsafe NativeLayouts.bft* SwapBftWithVoid(NativeLayouts.bft** _Val, void** _New_val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        long previous = *(long*)_Val;
        *(long*)_Val = *(long*)_New_val;
        return (NativeLayouts.bft*)previous;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Stores only the node address; the resulting iterator is a single word, like the others in
    /// this file.
    /// </summary>
    internal static unsafe NativeLayouts.blb* InitBlbIterator(NativeLayouts.blb* self, NativeLayouts.bjb* _Pnode, NativeLayouts.bez* _Plist)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same result as GetBesAsVoid: the object's own address as void*.
    /// </summary>
    internal static unsafe void* GetBesStorage(boost.bes* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    /// <summary>
    /// Orders ColumnId values by their first int field only, so ids that are equal in that field
    /// count as equivalent.
    /// </summary>
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsColumnIdLess(NativeLayouts.bfb* self, ExcelConfiguration.ColumnId* _Left, ExcelConfiguration.ColumnId* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // With first ints 3 and 5 the result is true; with 5 and 5 it is false in both directions,
        // so the two ids count as equivalent and neither sorts before the other.
        return *(int*)_Left < *(int*)_Right;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The bez view of bdn at the same address, as CastToBezBase also gives.
    /// </summary>
    internal static unsafe NativeLayouts.bez* CastBdnToBez(NativeLayouts.bdn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bez*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The bfb view at the same address; IsColumnIdLess receives its comparer through this type.
    /// </summary>
    internal static unsafe NativeLayouts.bfb* CastBdnToBfb(NativeLayouts.bdn* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bfb*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Empty body: the visitor is left unchanged.
    /// </summary>
    internal static unsafe void NoOpCopyInto(boost.detail.variant.copy_into* self)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Writes the raw index with no remapping; ReadBbmIndex undoes a negative encoding.
    /// </summary>
    internal static unsafe void SetBbmWhichArg(boost.bbm* self, int which_arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(int*)self = which_arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Reinterprets the 16-byte block as bfb, with no offset.
    /// </summary>
    internal static unsafe NativeLayouts.bfb* CastBjaToBfb(NativeLayouts.NativeBlock16_12* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (NativeLayouts.bfb*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe EdgePartEdgeRelation* ReturnEdgeArg(EdgePartEdgeRelation* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns the slot address itself; ReturnBftPointerRefAlt is identical.
    /// </summary>
    internal static unsafe NativeLayouts.bft** ReturnBftPointerRef(NativeLayouts.bft** _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bft** ReturnBftPointerRefAlt(NativeLayouts.bft** _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same as CastToColumnId: one address, new type.
    /// </summary>
    internal static unsafe ExcelConfiguration.ColumnId* CastToColumnIdAlt(NativeLayouts.bdm* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (ExcelConfiguration.ColumnId*)_Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Copies the bjb address from source into _Obj; both slots then hold the same address.
    /// </summary>
    internal static unsafe void CopyBjbObjectPointerAlt(NativeLayouts.bjb** _Obj, NativeLayouts.bjb** source)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)_Obj = *(long*)source;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bez* ReturnBezSelf(NativeLayouts.bez* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Just calls DoNothing, so a call here changes no state either.
    /// </summary>
    internal static void CallDoNothing()
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        DoNothing();
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bjb** ReturnBjbPointerArgAlt(NativeLayouts.bjb** _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Starts the visit from a default step with null which/type markers; xvt receives both indices
    /// unchanged.
    /// </summary>
    internal static unsafe void VisitVariantInternal1(int internal_which, int logical_which, boost.detail.variant.copy_into* visitor, void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Both the fallback tag and the step are built with default, so each call starts from the
        // same zeroed values.
        boost.bbm.has_fallback_type_ fallback = default(boost.bbm.has_fallback_type_);
        boost.mpl.bbl step = default(boost.mpl.bbl);
        // Both indices reach xvt exactly as they were passed; any remapping of a negative index is
        // left to xvt.
        xvt(internal_which, logical_which, visitor, storage, step, fallback, null, null);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The bbn version of VisitVariantInternal1: same default fallback and step, but with the bbn
    /// fallback type and xvu as the target.
    /// </summary>
    internal static unsafe void VisitVariantInternal2(int internal_which, int logical_which, boost.detail.variant.copy_into* visitor, void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        boost.bbn.has_fallback_type_ fallback = default(boost.bbn.has_fallback_type_);
        boost.mpl.bbl step = default(boost.mpl.bbl);
        xvu(internal_which, logical_which, visitor, storage, step, fallback, null, null);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Only internal_which, the visitor, the storage, t and a fresh default step reach xwh; the
    /// fallback and tag arguments are not passed on.
    /// </summary>
    internal static unsafe void VisitVariantWithTypeTag(int internal_which, boost.detail.variant.copy_into* visitor, void* storage, boost.bbt* t, boost.bbm.has_fallback_type_ fallback, int tag)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        boost.mpl.bbl step = default(boost.mpl.bbl);
        xwh(internal_which, visitor, storage, t, step);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Ends in DoNothing, so no visitor is applied to the storage.
    /// </summary>
    internal static unsafe void NoOpVisitorApplyUnrolled(int internalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* unrolled, boost.bbm.has_fallback_type_ fallback, int tag)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        DoNothing();
    }

#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// This full-argument form also just calls DoNothing; neither which index affects anything.
    /// </summary>
    internal static unsafe void NoOpVisitorApplyFull(int internalWhich, int logicalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.mpl.bbp step, boost.bbm.has_fallback_type_ fallback, boost.mpl.blg* which, boost.detail.variant.blh* type)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        DoNothing();
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// The bbn counterpart of VisitVariantWithTypeTag: a default step is built and the call goes to
    /// xwj with t as a bbu.
    /// </summary>
    internal static unsafe void VisitVariantTagged2(int internal_which, boost.detail.variant.copy_into* visitor, void* storage, boost.bbu* t, boost.bbn.has_fallback_type_ fallback, int tag)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        boost.mpl.bbl step = default(boost.mpl.bbl);
        xwj(internal_which, visitor, storage, t, step);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Ends in DoNothing, like NoOpVisitorApplyUnrolled, but for the bbn fallback type.
    /// </summary>
    internal static unsafe void NoOpVisitorApply2(int internalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.detail.variant.apply_visitor_unrolled* unrolled, boost.bbn.has_fallback_type_ fallback, int tag)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        DoNothing();
    }

#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Same empty effect as NoOpVisitorApplyFull, for the bbn fallback type.
    /// </summary>
    internal static unsafe void NoOpVisitorApply3(int internalWhich, int logicalWhich, boost.detail.variant.copy_into* visitor, void* storage, boost.mpl.bbp step, boost.bbn.has_fallback_type_ fallback, boost.mpl.blg* which, boost.detail.variant.blh* type)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        DoNothing();
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The storage address itself is typed as bbu, with no dereference. ReadBbuFromBlm instead
    /// reads a bbu address stored in the first word.
    /// </summary>
    internal static unsafe boost.bbu* CastStorageToBbu(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.bbu*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Views the storage as blm; ReadBbuFromBlm then reads the bbu pointer kept in its first 8
    /// bytes.
    /// </summary>
    internal static unsafe boost.detail.variant.blm* CastStorageToBlm(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.detail.variant.blm*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Types the storage address directly, with no dereference; compare ReadForeignVoidWeakFromBln,
    /// which reads a stored pointer.
    /// </summary>
    internal static unsafe boost.signals2.detail.foreign_void_weak_ptr* CastStorageToForeignVoidWeak(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.signals2.detail.foreign_void_weak_ptr*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Views the storage as bln so that ReadForeignVoidWeakFromBln can read the pointer held at its
    /// start.
    /// </summary>
    internal static unsafe boost.detail.variant.bln* CastStorageToBln(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.detail.variant.bln*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.signals2.detail.foreign_void_weak_ptr* ReadForeignVoidWeakFromBln(boost.detail.variant.bln* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Returns the address stored in the first word, which differs from
        // CastStorageToForeignVoidWeak, which returns the storage address itself.
        return *(boost.signals2.detail.foreign_void_weak_ptr**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bbu* ReadBbuFromBlm(boost.detail.variant.blm* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reads the stored bbu address; the result is null if that word is zero.
        return *(boost.bbu**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Types the storage address as bbt, with no offset and no read.
    /// </summary>
    internal static unsafe boost.bbt* CastStorageToBbt(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.bbt*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Views the storage as blk; ReadBbtFromBlk then reads the bbt address it holds.
    /// </summary>
    internal static unsafe boost.detail.variant.blk* CastStorageToBlk(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.detail.variant.blk*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Returns the storage address typed as foreign_void_shared_ptr, without a dereference.
    /// </summary>
    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* CastStorageToForeignVoidShared(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.signals2.detail.foreign_void_shared_ptr*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Views the storage as bll so ReadForeignVoidSharedFromBll can read the pointer held in it.
    /// </summary>
    internal static unsafe boost.detail.variant.bll* CastStorageToBll(void* storage)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return (boost.detail.variant.bll*)storage;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.signals2.detail.foreign_void_shared_ptr* ReadForeignVoidSharedFromBll(boost.detail.variant.bll* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reads the pointer stored in the first 8 bytes, one level of indirection past
        // CastStorageToForeignVoidShared.
        return *(boost.signals2.detail.foreign_void_shared_ptr**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe boost.bbt* ReadBbtFromBlk(boost.detail.variant.blk* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reads the bbt address stored at the start of the blk object.
        return *(boost.bbt**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Writes into result and also returns it, so a call can be chained; result may be passed as
    /// left or right only if xxf allows aliasing.
    /// </summary>
    internal static unsafe glm.GroupFrame* AddMfVectors(glm.GroupFrame* result, glm.GroupFrame* left, glm.GroupFrame* right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The sum is produced by xxf; this wrapper only adds the return of result.
        xxf(result, left, right);
        return result;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Writes left minus right into result through xxi and returns result.
    /// </summary>
    internal static unsafe glm.GroupFrame* SubtractMfVectors(glm.GroupFrame* result, glm.GroupFrame* left, glm.GroupFrame* right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Argument order matters here: the result is left minus right, so swapping left and right
        // flips the sign of every component.
        xxi(result, left, right);
        return result;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Empty body: a placement delete releases nothing, and the memory at where stays owned by
    /// whoever supplied it.
    /// </summary>
    internal static unsafe void delete(void* pointer, void* where, cm.__clr_placement_new_t tag)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore IDE1006 // Naming Styles
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1313 // Parameter names should begin with lower-case letter
#pragma warning disable IDE0060 // Remove unused parameter

    /// <summary>
    /// Allocates nothing; the caller-supplied address is returned for construction in place, and
    /// size is ignored.
    /// </summary>
    internal static unsafe void* PlacementNew(ulong size, void* _Where, cm.__clr_placement_new_t tag)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore SA1313 // Parameter names should begin with lower-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The returned address is _Where itself, so an object built there lives in the caller's
        // memory.
        return _Where;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.EightByteBlock35* AdvanceWcIterator(NativeLayouts.EightByteBlock35* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = *(long*)self + 8L;
        // Steps 8 bytes, one pointer slot: from a stored 12288 the iterator moves to 12296, and
        // ReadMfFromWc then reads the frame pointer found there.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// Returns the stored word as a frame pointer; it is only as valid as the iterator's current
    /// position.
    /// </summary>
    internal static unsafe glm.GroupFrame* ReadMfFromWc(NativeLayouts.EightByteBlock35* self)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *(glm.GroupFrame**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsVuNotEqual(NativeLayouts.EightByteBlock12* self, NativeLayouts.EightByteBlock12* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Compares stored addresses only; it is false exactly when IsVuEqual is true.
        return !(*(long*)self == *(long*)_Right);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Advances by 592 bytes, one whole element; it must stay equal to the element size or the
    /// iterator lands inside an element.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock18* AdvanceBnrIterator(NativeLayouts.EightByteBlock18* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = *(long*)self + 592L;
        // From a base address B, three steps give B + 1776; the stride has to be the same as in
        // AdvanceBnpIterator.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// The stored word is returned as the line address itself, so with the 592-byte stride, the
    /// line at index 2 from base B is at B + 1184.
    /// </summary>
    internal static unsafe JALDENOR_Line* ReadLineFromBnr(NativeLayouts.EightByteBlock18* self)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return *(JALDENOR_Line**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBnpNotEqual(NativeLayouts.bnp* self, NativeLayouts.bnp* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Word comparison for the bnp iterator; two iterators on the same line are equal.
        return !(*(long*)self == *(long*)_Right);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Copies the first word of the azy container into the iterator and returns the iterator; the
    /// container is not changed.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock18* CopyAzyToBnr(NativeLayouts.azy* self, NativeLayouts.EightByteBlock18* target)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)target = *(long*)self;
        return target;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    /// <summary>
    /// Stores the line address as the iterator's only word; the container argument is not recorded.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock18* InitBnrNode(NativeLayouts.EightByteBlock18* self, JALDENOR_Line* line, NativeLayouts._Container_base0* container)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)line;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsVuEqual(NativeLayouts.EightByteBlock12* self, NativeLayouts.EightByteBlock12* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // True when both iterators hold the same address; the frames they point at are not
        // compared.
        return *(long*)self == *(long*)_Right;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    internal static unsafe NativeLayouts.EightByteBlock12* AdvanceVuIterator(NativeLayouts.EightByteBlock12* self)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = *(long*)self + 8L;
        // Steps the vu iterator 8 bytes, one frame-pointer slot; this differs from the 592-byte
        // stride of the line iterators.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    internal static unsafe glm.GroupFrame* ReadMfFromVu(NativeLayouts.EightByteBlock12* self)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reads the frame pointer at the iterator's current address.
        return *(glm.GroupFrame**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBnpEqual(NativeLayouts.bnp* self, NativeLayouts.bnp* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The opposite of IsBnpNotEqual for the same inputs.
        return *(long*)self == *(long*)_Right;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// Same 592-byte stride as AdvanceBnrIterator; both iterators have to agree on the element
    /// size.
    /// </summary>
    internal static unsafe NativeLayouts.bnp* AdvanceBnpIterator(NativeLayouts.bnp* self)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = *(long*)self + 592L;
        // From a stored address of 0, one step gives 592 and two give 1184, one whole line each.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe JALDENOR_Line* ReadLineFromBnp(NativeLayouts.bnp* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The same read as ReadLineFromBnr, for the bnp layout.
        return *(JALDENOR_Line**)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    internal static unsafe NativeLayouts.bnp* InitBnpNode(NativeLayouts.bnp* self, JALDENOR_Line* _Parg, NativeLayouts._Container_base0* _Pvector)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)_Parg;
        // The address of _Parg becomes the iterator's word; _Pvector is not stored.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe NativeLayouts.bns* CastAzyToBns(NativeLayouts.azy* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reinterprets the container as bns at the same address.
        return (NativeLayouts.bns*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// Empty body: the line range from first to last is not read or changed.
    /// </summary>
    internal static unsafe void NoOpAzyLines(NativeLayouts.azy* self, JALDENOR_Line* first, JALDENOR_Line* last)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// Empty body: self is not overwritten with _Right.
    /// </summary>
    internal static unsafe void NoOpVuAssign(NativeLayouts.EightByteBlock12* self, NativeLayouts.EightByteBlock12* _Right)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1062

    /// <summary>
    /// Empty body for the bnp iterator as well.
    /// </summary>
    internal static unsafe void NoOpBnpAssign(NativeLayouts.bnp* self, NativeLayouts.bnp* _Right)
#pragma warning restore CA1062
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe NativeLayouts.bns* CastBntToBns(NativeLayouts.NativeBlock24_6* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same address, now typed as bns.
        return (NativeLayouts.bns*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// The float is widened to double before Math.Pow, so the result keeps double precision. For
    /// example, 2f and -1 give 0.5.
    /// </summary>
    internal static double RaiseFloatToPower(float _Left, int _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Both arguments are widened to double; Math.Pow(0, -1) gives positive infinity, and a NaN
        // base gives NaN for every exponent except 0, which gives 1.
        return Math.Pow(_Left, _Right);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Identity for the 24-byte block pointer.
    /// </summary>
    internal static unsafe NativeLayouts.TwentyFourByteBlock07* ReturnBadSelf(NativeLayouts.TwentyFourByteBlock07* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe JALDENOR_Line* ReturnLinePointer(JALDENOR_Line* _Ptr)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Identity: the line pointer is returned as passed.
        return _Ptr;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe JALDENOR_Line* ReturnLineArg(JALDENOR_Line* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Empty body: neither the point before the move nor the point after it is read.
    /// </summary>
    internal static unsafe void HandleSnapPointMove(SnapPluginNative* self, JALDENOR_Point3D* insertPointBeforeMove, JALDENOR_Point3D* insertPointAfterMove)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Stores the address of the group-pointer array in the iterator's first word and returns self.
    /// </summary>
    internal static unsafe ew.__l3.bnv* InitBnvGroupIterator(ew.__l3.bnv* self, JALDENOR_Group** groups)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)groups;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Same one-word setup as InitBnvGroupIterator, for the other iterator type.
    /// </summary>
    internal static unsafe ew.__l18.bnw* InitBnwGroupIterator(ew.__l18.bnw* self, JALDENOR_Group** groups)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)groups;
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    /// <summary>
    /// Empty body: the selected scene point is not handled here.
    /// </summary>
    internal static unsafe void HandleSnapPointSelection(SnapPluginNative* self, glm.GroupFrame* pointOnScene)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1707 // Identifiers should not contain underscores

    internal static unsafe et.__l2.bnx* BindCanvasToBnx(et.__l2.bnx* self, IHGM_Canvas* canvas)
#pragma warning restore CA1707 // Identifiers should not contain underscores
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)canvas;
        // The canvas address is written into the first 8 bytes, in the same layout as the other
        // canvas binders.
        return self;
    }
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    internal static unsafe SnapPointVisualizer.SnapPointsGroup** ReadSnapPointsGroupList(NativeLayouts.Block24_26* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
    {
        // The first word of the 24-byte block is read as a pointer to its array of group pointers;
        // CopyBocToBnz copies this same word into an iterator.
        return *(SnapPointVisualizer.SnapPointsGroup***)self;
    }
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable CA1709 // Identifiers should be cased correctly
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe void AssignSnapPointsGroup(NativeLayouts.Block24_26* self, SnapPointVisualizer.SnapPointsGroup** _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
#pragma warning restore CA1709 // Identifiers should be cased correctly
#pragma warning restore CA1702 // Compound words should be cased correctly
    {
        // The block and the slot holding the value are handed to ybr; no bytes are changed here.
        ybr(self, _Val);
    }
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe void ResetSnapPointsGroups(NativeLayouts.Block24_26* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
#pragma warning restore CA1702 // Compound words should be cased correctly
    {
        // Passes the block to ybe and returns nothing, so any result has to be read from the block
        // afterwards.
        ybe(self);
    }
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    internal static unsafe SnapPointVisualizer.TranslatedReferencePoint* ReadTranslatedReferencePoint(NativeLayouts.Block24_27* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
    {
        // Reads the first word of the 24-byte block as a pointer to translated reference points.
        return *(SnapPointVisualizer.TranslatedReferencePoint**)self;
    }
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable CA1709 // Identifiers should be cased correctly
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe void ClearTranslatedReferencePoints(NativeLayouts.Block24_27* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
#pragma warning restore CA1709 // Identifiers should be cased correctly
#pragma warning restore CA1702 // Compound words should be cased correctly
    {
        // Passes the block to ybg; the block is changed only through that call.
        ybg(self);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe NativeLayouts.bod* CastBobToBod(NativeLayouts.Block24_27* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reinterprets the 24-byte block as bod at the same address.
        return (NativeLayouts.bod*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe NativeLayouts.boe* CastBocToBoe(NativeLayouts.Block24_26* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // The boe view of the group-list block, with no offset.
        return (NativeLayouts.boe*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe NativeLayouts.bod* CastBofToBod2(NativeLayouts.NativeBlock24_85* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same address, now as bod.
        return (NativeLayouts.bod*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe NativeLayouts.boe* CastBogToBoe2(NativeLayouts.NativeBlock24_84* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same address, now as boe.
        return (NativeLayouts.boe*)self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    internal static unsafe SnapPointVisualizer.TranslatedReferencePoint* ReturnTranslatedReferencePointArg(SnapPointVisualizer.TranslatedReferencePoint* _Arg)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Identity for a translated reference point pointer.
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1707 // Identifiers should not contain underscores

    internal static unsafe void NoOpSnapPointsRange(SnapPointVisualizer.SnapPointsGroup** _First, SnapPointVisualizer.SnapPointsGroup** _Last, NativeLayouts.boe* _Al)
#pragma warning restore CA1707 // Identifiers should not contain underscores
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBoaNotEqual(NativeLayouts.EightByteBlock08* self, NativeLayouts.EightByteBlock08* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Compares the stored slot addresses; it is false exactly when IsBoaEqual is true.
        return !(*(long*)self == *(long*)_Right);
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.EightByteBlock32* CopyBocToBnz(NativeLayouts.Block24_26* self, NativeLayouts.EightByteBlock32* target)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)target = *(long*)self;
        // Target receives the first word of the group-list block and is returned; it then holds
        // the same array address that ReadSnapPointsGroupList reports.
        return target;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly

    internal static unsafe NativeLayouts.boe* ReturnBoeSelf(NativeLayouts.boe* self)
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Identity for the boe view.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe NativeLayouts.bod* ReturnBodSelf(NativeLayouts.bod* self)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Identity for the bod view.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    internal static unsafe NativeLayouts.EightByteBlock32* InitBnzNode(NativeLayouts.EightByteBlock32* self, SnapPointVisualizer.SnapPointsGroup** group, NativeLayouts._Container_base0* container)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)group;
        // Stores the group slot address; ReadSnapPointsGroupFromBnz reads back exactly this value.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
    [return:System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]

    internal static unsafe bool IsBoaEqual(NativeLayouts.EightByteBlock08* self, NativeLayouts.EightByteBlock08* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // True when both iterators hold the same slot address.
        return *(long*)self == *(long*)_Right;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter

    internal static unsafe NativeLayouts.EightByteBlock08* InitBoaNode(NativeLayouts.EightByteBlock08* self, SnapPointVisualizer.SnapPointsGroup** _Parg, NativeLayouts._Container_base0* _Pvector)
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        *(long*)self = (long)_Parg;
        // Same one-word setup as InitBnzNode, for the boa iterator type.
        return self;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable CA1707 // Identifiers should not contain underscores

    internal static unsafe void NoOpBocSwap(NativeLayouts.Block24_26* self, SnapPointVisualizer.SnapPointsGroup** first, SnapPointVisualizer.SnapPointsGroup** last)
#pragma warning restore CA1707 // Identifiers should not contain underscores
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe void NoOpBoaAssign(NativeLayouts.EightByteBlock08* self, NativeLayouts.EightByteBlock08* _Right)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
    }
#pragma warning disable SA1311 // Static readonly fields should begin with upper-case letter
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe _GUID* ReturnGuidArg(_GUID* _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
#pragma warning restore SA1311 // Static readonly fields should begin with upper-case letter
    {
        // Identity for a GUID pointer; the GUID bytes are not read.
        return _Arg;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe JALDENOR_ReferencePoint* ReturnReferencePointValue(JALDENOR_ReferencePoint* _Val)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Identity for a reference point pointer.
        return _Val;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable IDE0060 // Remove unused parameter

    internal static unsafe SnapPointVisualizer.SnapPointsGroup** ReadSnapPointsGroupFromBnz(NativeLayouts.EightByteBlock32* _It)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Reads the group slot address stored in the iterator's first word.
        return *(SnapPointVisualizer.SnapPointsGroup***)_It;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter
#pragma warning disable CA1702 // Compound words should be cased correctly
#pragma warning disable IDE0060 // Remove unused parameter

    internal static unsafe SnapPointVisualizer.SnapPointsGroup** ReadSnapPointsGroupFromBnzAlt(NativeLayouts.EightByteBlock32* _It)
#pragma warning restore IDE0060 // Remove unused parameter
#pragma warning restore CA1702 // Compound words should be cased correctly
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Same read as ReadSnapPointsGroupFromBnz; both give the same slot address for the same
        // iterator.
        return *(SnapPointVisualizer.SnapPointsGroup***)_It;
    }
#pragma warning disable SA1300 // Element should begin with upper-case letter

    internal static unsafe SnapPointVisualizer.SnapPointsGroup** ReturnSnapPointsGroupArg(SnapPointVisualizer.SnapPointsGroup** _Arg)
#pragma warning restore SA1300 // Element should begin with upper-case letter
    {
        // Identity for the group-pointer slot.
        return _Arg;
    }
}
