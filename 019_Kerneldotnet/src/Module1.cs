internal partial class Module1
{
    /// <summary>
    /// All teardown work is done in TidyCjState; this wrapper only forwards the pointer.
    /// </summary>
    internal static unsafe void ReleaseCjState(std.cj* self)
    {
        TidyCjState(self);
    }
    internal static unsafe void ReleaseCrState(std.cr* self)
    {

    }
    internal static unsafe void ReleaseCsState(std.cs* self)
    {

    }
    internal static unsafe void ReleaseCtBuffer(std.ct._Bxty* self)
    {

    }
    internal static unsafe void ReleaseCuBuffer(std.cu._Bxty* self)
    {

    }
    internal static unsafe void DestroyPointerRange(CCS_pt_type* _First, CCS_pt_type* _Last, std.da* _Al)
    {

    }
    /// <summary>
    /// Fixed bound 0x7ffffffffffffffe, that is 2^63 − 2, one below MaxSize; self is not read.
    /// </summary>
    internal static unsafe ulong MaxSizeMinusOne(std.ch* self)
    {
        return 0x7ffffffffffffffe;
    }
    /// <summary>
    /// Returns 2^63 − 1, the largest signed 64-bit value, whatever self holds.
    /// </summary>
    internal static unsafe ulong MaxSize(std.cf* self)
    {
        return 0x7fffffffffffffff;
    }
    internal static unsafe sbyte* GrowBuffer(std.cy* _Al, ulong* _Capacity)
    {
        *(long*)_Capacity += 1;
        var _temp = *_Capacity;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        *(long*)_Capacity += -1;
        return (sbyte*)rhs;
    }
    internal static unsafe CCS_pt_type* AllocatePointerArray(std.da* self, ulong _Count)
    {
        if (_Count > 0x3fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 4;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (CCS_pt_type*)rhs;
    }
    internal static unsafe char* AllocateCharArray(std.cx* self, ulong _Count)
    {
        if (_Count > 0x7fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 2;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (char*)rhs;
    }
    internal static unsafe void CleanupFp(std.fp* self)
    {
        TidyFp(self);
    }
    internal static unsafe void CleanupFq(std.fq* self)
    {
        TidyFq(self);
    }
    /// <summary>
    /// The same address is passed twice, once as the node list (std.hk) and once as its allocator
    /// (std.hl), so FreeHkNodes sees both views of one object.
    /// </summary>
    internal static unsafe void ResetGgState(std.gg* self)
    {
        FreeHkNodes((std.hk*)self, (std.hl*)self);
    }
    internal static unsafe void DestroyJobItemRange(H_JobItem** _First, H_JobItem** _Last, std.ht* _Al)
    {

    }
    internal static unsafe std.hy* AllocateRecords40(std.hl* self, ulong _Count)
    {
        if (_Count > 0x666666666666666)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 40;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.hy*)rhs;
    }
    internal static unsafe void ResetHzState(std.hz* self)
    {
        TidyHz(self);
    }
    /// <summary>
    /// Forwards to FreeBlock32, which does the whole release.
    /// </summary>
    internal static unsafe void ReleaseIaState(std.ia* self)
    {
        FreeBlock32(self);
    }
    /// <summary>
    /// Treats the first 8 bytes of self as the address of a 32-byte head block. EraseIcTree runs
    /// over the tree reached from that head first, and only afterwards is the head returned with a
    /// sized delete of 32 bytes. The field inside self still holds the released address afterwards,
    /// so it has to be reset before any reuse.
    /// </summary>
    internal static unsafe void FreeBlock32(std.ia* self)
    {
        EraseIcTree((std.ic*)self, *(long*)self);
        delete((void*)*(long*)self, 32ul);
    }
    internal static unsafe std.fg* AllocateHandleArray(std.ib* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.fg*)rhs;
    }
    internal static unsafe void NoOpIh(std.ih* self)
    {

    }
    /// <summary>
    /// Casts to std.ij and orphans through the same routine as ResetIkIterator, so both iterator
    /// kinds share that layout at their start.
    /// </summary>
    internal static unsafe void ResetIiIterator(std.ii* self)
    {
        OrphanIjIterator((std.ij*)self);
    }
    internal static unsafe void ResetIkIterator(std.ik* self)
    {
        OrphanIjIterator((std.ij*)self);
    }
    /// <summary>
    /// Same 8-byte sizing and thresholds as AllocateHandleArray, typed as an array of H_JobItem
    /// pointers.
    /// </summary>
    internal static unsafe H_JobItem** AllocateJobItemArray(std.ht* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (H_JobItem**)rhs;
    }
    internal static unsafe void delete(void* pointer, void* place, q.__clr_placement_new_t tag)
    {
    }
    internal static unsafe void ReleaseJuState(std.ju* self)
    {
        TidyJu(self);
    }
    internal static unsafe void ReleaseCwState(std.cw* self)
    {
        TidyCw(self);
    }
    /// <summary>
    /// Stores only the node pointer, into the iterator's first 8 bytes. _Plist is accepted but not
    /// recorded, so the iterator keeps no link to its list. Returning self lets the call serve as
    /// an expression.
    /// </summary>
    internal static unsafe std.jx* InitNodeIterator(std.jx* self, std.jv* _Pnode, std.jw* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    internal static unsafe void DestroySearchResultRange(std.ju* self, H_SearchAndReplaceDataResult* first, H_SearchAndReplaceDataResult* last)
    {

    }
    internal static unsafe H_SearchAndReplaceDataResult* AllocateSearchResults(std.jy* self, ulong _Count)
    {
        if (_Count > 0x249249249249249)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 112;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (H_SearchAndReplaceDataResult*)rhs;
    }
    /// <summary>
    /// The result comes entirely from CompareCString. The U1 marshalling returns the bool to native
    /// callers as one byte.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool EqualsCString(std.cf* _Left, sbyte* _Right)
    {
        return CompareCString(_Left, _Right);
    }
    /// <summary>
    /// Returns the same address with its type dropped; nothing is read or copied.
    /// </summary>
    internal static unsafe void* AsPointer(ATL.ATLImplementationDetails.CAtlStringMgrStaticInitializer* self)
    {
        return self;
    }
    internal static unsafe void InitStaticStringManager()
    {
        CreateStaticStringManager();
    }
    /// <summary>
    /// Writes hr into the first 4 bytes of the exception object and returns the same pointer; no
    /// other field is set.
    /// </summary>
    internal static unsafe ATL.CAtlException* InitWithHResult(ATL.CAtlException* self, int hr)
    {
        *(int*)self = hr;
        return self;
    }
    internal static unsafe void NoOpRefCountBase(std._Ref_count_base* self)
    {

    }
    /// <summary>
    /// Returns null for every typeInfo, whatever type it names.
    /// </summary>
    internal static unsafe void* NullTypeInfo(std._Ref_count_base* self, type_info* typeInfo)
    {
        return null;
    }
    internal static unsafe void NoOpMd(std.md* self)
    {

    }
    internal static unsafe void ResetSharedAlloc(std.mh* self)
    {
        FreeMlNodes((std.ml*)self, (std.mm*)self);
    }
    internal static unsafe std.mi* InitListIterator(std.mi* self, std.mk* _Pnode, std.ml* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    internal static unsafe std.mk* AllocateTreeNodes(std.mm* self, ulong _Count)
    {
        if (_Count > 0x3ffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 64;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.mk*)rhs;
    }
    internal static unsafe void ClearMrState(std.mr* self)
    {
        ClearMq((std.mq*)self);
    }
    internal static unsafe void ResetMapHead(std.fk* self)
    {
        FreeHnNodes((std.hn*)self, (std.ho*)self);
    }
    internal static unsafe std.ig* AllocateListNodes72(std.ho* self, ulong _Count)
    {
        if (_Count > 0x38e38e38e38e38e)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 72;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.ig*)rhs;
    }
    internal static unsafe void ResetNodeList(std.nh* self)
    {
        ClearNg((std.ng*)self);
    }
    internal static unsafe void ReleaseOcState(std.oc* self)
    {
        TidyOc(self);
    }
    internal static unsafe void ReleaseOdState(std.od* self)
    {
        TidyOd(self);
    }
    /// <summary>
    /// Same 8-byte element sizing as AllocateHandleArray, returned as std.nu pointers.
    /// </summary>
    internal static unsafe std.nu* AllocatePointerArrayOl(std.ol* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.nu*)rhs;
    }
    internal static unsafe std.oj* AllocateRecords56(std.om* self, ulong _Count)
    {
        if (_Count > 0x492492492492492)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 56;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.oj*)rhs;
    }
    internal static unsafe void NoOpOp(std.op* self)
    {

    }
    /// <summary>
    /// The guard's first field holds an address. A zero value skips ClearGuardTarget entirely, so
    /// an empty guard releases nothing.
    /// </summary>
    internal static unsafe void ReleaseClearGuard(std.nw._Clear_guard* self)
    {
        ulong ptr;
        ptr = (ulong)(*(long*)self);
        if (ptr != 0)
        {
            ClearGuardTarget(ptr);
        }
    }
    internal static unsafe void DestroyGraphElementRange(SceneGraph.GraphElement** _First, SceneGraph.GraphElement** _Last, std.ov* _Al)
    {

    }
    /// <summary>
    /// Same 8-byte sizing as the other pointer-array allocators: 512 GraphElement pointers is the
    /// first count to reach the 4096-byte aligned path.
    /// </summary>
    internal static unsafe SceneGraph.GraphElement** AllocateGraphElementArray(std.ov* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (SceneGraph.GraphElement**)rhs;
    }
    /// <summary>
    /// Treats p as the row vector (x, y, z, 1) multiplied by m. So m41..m43 add the translation,
    /// and the fourth column (m14, m24, m34, m44) produces w, by which the result is divided. When
    /// |w| is 0.00001 or less the method returns Vect3.Zero instead of dividing. Example: with the
    /// identity matrix w is 1 and p comes back unchanged; with m44 = 2 and the rest identity, (2,
    /// 4, 6) becomes (1, 2, 3).
    /// </summary>
    internal static Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 HomogeneTransform3D(Kernel.dotnet.MathUtils.LinearAlgebra.Vect3 p, Kernel.dotnet.MathUtils.LinearAlgebra.Matrix4x4 m)
    {
        var y = p.y;
        var x = p.x;
        var z = p.z;
        var w = m.m14 * x + m.m24 * y + m.m34 * z + m.m44;
        if (System.Math.Abs(w) > 0.00001)
        {
            // The reciprocal is taken once so that all three components are scaled with a
            // multiply.
            w = 1.0 / w;
            return new((m.m11 * x + m.m21 * y + m.m31 * z + m.m41) * w, (m.m12 * x + m.m22 * y + m.m32 * z + m.m42) * w, (m.m13 * x + m.m23 * y + m.m33 * z + m.m43) * w);
        }
        return Kernel.dotnet.MathUtils.LinearAlgebra.Vect3.Zero;
    }
    internal static unsafe void ResetPcState(std.pc* self)
    {
        FreePiNodes((std.pi*)self, (std.pj*)self);
    }
    /// <summary>
    /// Calls BuyPjHeadNode with self viewed as std.pj and stores the node it returns as the first
    /// field of self.
    /// </summary>
    internal static unsafe void InitPeFromPj(std.pe* self)
    {
        *(long*)self = BuyPjHeadNode((std.pj*)self);
    }
    /// <summary>
    /// Hands a fixed HRESULT to AtlThrow. The unchecked cast is needed because the hex literal is
    /// larger than int.MaxValue.
    /// </summary>
    internal static void ThrowOutOfMemory()
    {
        AtlThrow(unchecked((int)0x8007000E));
    }
    internal static unsafe void DestroyUIntRange(uint* _First, uint* _Last, std.db* _Al)
    {

    }
    /// <summary>
    /// Casts to std.po and uses TidyPo, the same routine that ReleasePpState uses.
    /// </summary>
    internal static unsafe void ReleasePnState(std.pn* self)
    {
        TidyPo((std.po*)self);
    }
    /// <summary>
    /// Same 40-byte sizing as AllocateRecords40, including the limit 0x666666666666666 and the
    /// 102/103 record split around 4096 bytes.
    /// </summary>
    internal static unsafe std.ph* AllocateRecords40Pj(std.pj* self, ulong _Count)
    {
        if (_Count > 0x666666666666666)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 40;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.ph*)rhs;
    }
    internal static unsafe void ReleasePpState(std.pp* self)
    {
        TidyPo((std.po*)self);
    }
    internal static unsafe void DestroyInfillRange(H_Infill** _First, H_Infill** _Last, std.pt* _Al)
    {

    }
    /// <summary>
    /// Same 8-byte pointer-array sizing, producing H_Infill pointer slots.
    /// </summary>
    internal static unsafe H_Infill** AllocateInfillArray(std.pt* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (H_Infill**)rhs;
    }
    internal static unsafe uint* AllocateUIntArray(std.db* self, ulong _Count)
    {
        if (_Count > 0x3fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 4;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (uint*)rhs;
    }
    internal static unsafe void delete(void* pointer, void* place, af.__clr_placement_new_t tag)
    {
    }
    /// <summary>
    /// Returns a constant 0 no matter what self holds.
    /// </summary>
    internal static unsafe int GetEncodingStatus(std.py* self)
    {
        return 0;
    }
    /// <summary>
    /// Returns a constant 6 as the per-character maximum.
    /// </summary>
    internal static unsafe int GetMaxEncodingLength(std.py* self)
    {
        return 6;
    }
    /// <summary>
    /// Always false; self is not consulted.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static unsafe bool HasStateDependentEncoding(std.py* self)
    {
        return false;
    }
    /// <summary>
    /// All input conversion happens in ConvertInputCore; this method only forwards every argument
    /// unchanged.
    /// </summary>
    internal static unsafe int ConvertInput(std.py* self, _Mbstatet* _State, sbyte* _First1, sbyte* _Last1, ulong _Count)
    {
        return ConvertInputCore(self, _State, _First1, _Last1, _Count);
    }
    /// <summary>
    /// Writes nothing. It sets *_Mid2 back to _First2, so zero bytes are reported as produced, and
    /// it returns the fixed code 3. The state and end pointer are ignored.
    /// </summary>
    internal static unsafe int ConvertNoOp(std.py* self, _Mbstatet* unusedState, sbyte* _First2, sbyte* unusedLast, sbyte** _Mid2)
    {
        *(long*)_Mid2 = (long)_First2;
        return 3;
    }
    internal static unsafe void ReleaseQgState(std.qg* self)
    {
        TidyQg(self);
    }
    internal static unsafe void DestroyShortRange(short* _First, short* _Last, std.qh* _Al)
    {

    }
    /// <summary>
    /// Same 2-byte sizing as AllocateCharArray, typed as short: 2048 elements is the first count to
    /// reach 4096 bytes.
    /// </summary>
    internal static unsafe short* AllocateShortArray(std.qh* self, ulong _Count)
    {
        if (_Count > 0x7fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 2;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (short*)rhs;
    }
    internal static unsafe void delete(void* pointer, void* place, ac.__clr_placement_new_t tag)
    {

    }
    internal static unsafe void ReleaseRqState(std.rq* self)
    {
        TidyRq(self);
    }
    internal static unsafe void ReleaseRsState(std.rs* self)
    {
        TidyRs(self);
    }
    internal static unsafe void ReleaseRuState(std.ru* self)
    {
        TidyRu(self);
    }
    /// <summary>
    /// Writes the node that FindKey returns into the result slot the caller supplies, then hands
    /// back result. The caller therefore provides the storage for the iterator.
    /// </summary>
    internal static unsafe std.rl* FindKeyInto(std.rv* self, std.rl* result, std.cf* _Keyval)
    {
        *(long*)result = FindKey(self, _Keyval);
        return result;
    }
    internal static unsafe void ReleaseRwState(std.rw* self)
    {
        TidyRw(self);
    }
    internal static unsafe std.sc* InitRxIterator(std.sc* self, std.rx* _Pnode, std.ry* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    /// <summary>
    /// Maps _Mode bits to a new flag set. The value-1 bit chooses the starting value: 0 when it is
    /// set, 4 when it is clear. A clear value-2 bit adds 2, a set value-8 bit adds 8, and a set
    /// value-4 bit adds 0x10. Traces: _Mode 1 gives 0 | 2 = 2; _Mode 2 gives 4; _Mode 3 gives 0;
    /// _Mode 10 gives 4 | 8 = 12; _Mode 5 gives 0 | 2 | 0x10 = 0x12.
    /// </summary>
    internal static int ComputeOpenMode(int _Mode)
    {
        int flags = 0;
        int readFlag;
        if ((_Mode & 1) != 0)
        {
            readFlag = flags;
        }
        else
        {
            readFlag = 4;
        }
        flags = readFlag;
        if ((_Mode & 2) == 0)
        {
            flags = (flags | 2);
        }
        if ((_Mode & 8) != 0)
        {
            flags = (flags | 8);
        }
        if ((_Mode & 4) != 0)
        {
            flags = (flags | 0x10);
        }
        return flags;
    }
    internal static unsafe void DestroyGlassTableRange(HP_GlassTable** _First, HP_GlassTable** _Last, std.sd* _Al)
    {

    }
    internal static unsafe void DestroyPointerArrayRange(std.rd** _First, std.rd** _Last, std.sf* _Al)
    {

    }
    internal static unsafe void NoOpSj(std.sj* self)
    {

    }
    internal static unsafe std.cf* AllocateRecords32(std.dc* self, ulong _Count)
    {
        if (_Count > 0x7ffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 32;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.cf*)rhs;
    }
    internal static unsafe void ResetRdState(std.rd* self)
    {
        FreeRyNodes((std.ry*)self, (std.sm*)self);
    }
    /// <summary>
    /// Returns the same address viewed as std.sm, the allocator view that the node routines work
    /// on.
    /// </summary>
    internal static unsafe std.sm* AsSmPointer(std.rv* self)
    {
        return (std.sm*)self;
    }
    internal static unsafe std.rz* AllocateRecords32Se(std.se* self, ulong _Count)
    {
        if (_Count > 0x7ffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 32;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.rz*)rhs;
    }
    /// <summary>
    /// Same 8-byte sizing as AllocateHandleArray, returning slots for std.rd pointers.
    /// </summary>
    internal static unsafe std.rd** AllocatePointerArrayRd(std.sf* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.rd**)rhs;
    }
    /// <summary>
    /// Same 8-byte sizing, returning slots for HP_GlassTable pointers.
    /// </summary>
    internal static unsafe HP_GlassTable** AllocateGlassTableArray(std.sd* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (HP_GlassTable**)rhs;
    }
    internal static unsafe std.rx* AllocateRecords96(std.sm* self, ulong _Count)
    {
        if (_Count > 0x2aaaaaaaaaaaaaa)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 96;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.rx*)rhs;
    }
    internal static unsafe void delete(void* pointer, void* place, ae.__clr_placement_new_t tag)
    {
    }
    internal static unsafe void ResetSxState(std.sx* self)
    {
        FreeSyNodes((std.sy*)self, (std.sz*)self);
    }
    internal static unsafe void ReleaseHqState(std.hq* self)
    {
        TidyHq(self);
    }
    internal static unsafe void DestroyIntRange(int* _First, int* _Last, std.hx* _Al)
    {

    }
    /// <summary>
    /// Reads the stored pointer and calls TidyCw only when it is nonzero, so an empty holder
    /// releases nothing.
    /// </summary>
    internal static unsafe void ReleaseTaBuffer(std.ta* self)
    {
        ulong ptr;
        ptr = (ulong)(*(long*)self);
        if (ptr != 0)
        {
            TidyCw(ptr);
        }
    }
    /// <summary>
    /// Same 4-byte sizing as AllocateUIntArray, typed as int.
    /// </summary>
    internal static unsafe int* AllocateIntArray(std.hx* self, ulong _Count)
    {
        if (_Count > 0x3fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 4;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (int*)rhs;
    }
    internal static unsafe void ReleaseTfState(std.tf* self)
    {
        TidyTf(self);
    }
    /// <summary>
    /// Returns the number of wide characters needed for the first _count bytes, plus one. Counts
    /// above 0x7fffffff are rejected with ArgumentOutOfRangeException because the API takes an int.
    /// Passing a null output buffer with size 0 makes MultiByteToWideChar report only the needed
    /// length. A zero length for nonempty input raises ArgumentException, while _count 0 yields 0 +
    /// 1 = 1. Example: 5 single-byte characters yield 6.
    /// </summary>
    internal static unsafe ulong GetWideCharCount(sbyte* _str, ulong _count)
    {
        if (_count > 0x7fffffff)
        {
            throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
        }
        var length = MultiByteToWideChar(3, 0, _str, (int)_count, null, 0);
        if (length == 0 && _count != 0)
        {
            throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
        }
        return length + 1;
    }
    internal static unsafe void ResetTuState(std.tu* self)
    {
        FreeUhNodes((std.uh*)self, (std.uj*)self);
    }
    internal static unsafe void ResetTvState(std.tv* self)
    {
        FreeUlNodes((std.ul*)self, (std.un*)self);
    }
    /// <summary>
    /// Passes the raw 8-byte value stored at self to CloseMyHandle.
    /// </summary>
    internal static unsafe void ReleaseMyHandle(msclr.interop.details.my* self)
    {
        CloseMyHandle(*(long*)self);
    }
    internal static unsafe std.uj* AsUjPointer(std.ty* self)
    {
        return (std.uj*)self;
    }
    internal static unsafe std.uk* InitUfIterator(std.uk* self, std.uf* _Pnode, std.ug* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    internal static unsafe std.un* AsUnPointer(std.ub* self)
    {
        return (std.un*)self;
    }
    /// <summary>
    /// Stores the head node from BuySmHeadNode, with self viewed as std.sm, into the first field of
    /// self.
    /// </summary>
    internal static unsafe void ResetRvState(std.rv* self)
    {
        *(long*)self = BuySmHeadNode((std.sm*)self);
    }
    internal static unsafe std.ui* AllocateRecords80(std.uj* self, ulong _Count)
    {
        if (_Count > 0x333333333333333)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 80;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.ui*)rhs;
    }
    /// <summary>
    /// Same 80-byte sizing and thresholds as AllocateRecords80, typed as std.um.
    /// </summary>
    internal static unsafe std.um* AllocateRecords80Un(std.un* self, ulong _Count)
    {
        if (_Count > 0x333333333333333)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 80;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.um*)rhs;
    }
    /// <summary>
    /// Same 32-byte sizing as AllocateRecords32: 128 records is the first count to reach the
    /// aligned path.
    /// </summary>
    internal static unsafe std.ur* AllocateRecords32Uw(std.uw* self, ulong _Count)
    {
        if (_Count > 0x7ffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 32;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.ur*)rhs;
    }
    /// <summary>
    /// Same 32-byte sizing again, typed as std.us.
    /// </summary>
    internal static unsafe std.us* AllocateRecords32Ux(std.ux* self, ulong _Count)
    {
        if (_Count > 0x7ffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 32;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.us*)rhs;
    }
    internal static unsafe void ResetVnState(std.vn* self)
    {
        ClearVj((std.vj*)self);
    }
    internal static unsafe void ResetVoState(std.vo* self)
    {
        ClearVl((std.vl*)self);
    }
    internal static unsafe void ResetVpState(std.vp* self)
    {
        ClearSo((std.so*)self);
    }
    internal static unsafe void ReleaseVvState(std.vv* self)
    {
        TidyVv(self);
    }
    /// <summary>
    /// The first 8 bytes of the block hold a GCHandle stored as an IntPtr. The managed target is
    /// recovered through that handle and cast to HN_Scene, and the cast throws InvalidCastException
    /// if the target is some other type.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Kernel.dotnet.HN_Scene GetHandleTarget(NativeBlock* self)
    {
        var ptr = (System.IntPtr)(*(long*)self);
        return (Kernel.dotnet.HN_Scene)((System.Runtime.InteropServices.GCHandle)ptr).Target;
    }
    /// <summary>
    /// Has the same body as GetHandleTarget and does no extra check before the cast.
    /// </summary>
    [System.Security.SecuritySafeCritical]
    internal static unsafe Kernel.dotnet.HN_Scene GetHandleTargetChecked(NativeBlock* self)
    {
        var ptr = (System.IntPtr)(*(long*)self);
        return (Kernel.dotnet.HN_Scene)((System.Runtime.InteropServices.GCHandle)ptr).Target;
    }
    /// <summary>
    /// Frees the GCHandle and then zeroes the stored value, so the block no longer refers to the
    /// released handle.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeHandle(NativeBlock* self)
    {
        var ptr = (System.IntPtr)(*(long*)self);
        ((System.Runtime.InteropServices.GCHandle)ptr).Free();
        *(long*)self = 0;
    }
    /// <summary>
    /// Does not share the source handle. It allocates a new GCHandle to the same target, so both
    /// blocks end up owning separate handles and each must be freed on its own.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NativeBlock* CopyHandleFrom(NativeBlock* self, NativeBlock* source)
    {
        var ptr = (System.IntPtr)(*(long*)source);
        *(long*)self = (long)((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(((System.Runtime.InteropServices.GCHandle)ptr).Target)).ToPointer();
        return self;
    }
    /// <summary>
    /// Allocates a GCHandle whose target is null and stores it, so that GetHandleTarget later
    /// returns null and FreeHandle still has a handle to free.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecuritySafeCritical]
    internal static unsafe NativeBlock* AllocEmptyHandle(NativeBlock* self)
    {
        *(long*)self = (long)((System.IntPtr)System.Runtime.InteropServices.GCHandle.Alloc(null)).ToPointer();
        return self;
    }
    internal static unsafe void delete(void* pointer, void* place, ad.__clr_placement_new_t tag)
    {
    }
    internal static unsafe void delete(void* pointer, void* place, aa.__clr_placement_new_t tag)
    {
    }
    /// <summary>
    /// The mask 12288 covers the bits 4096 and 8192, and the value 8192 selects the second of the
    /// two. Returns _Iosbase for chaining.
    /// </summary>
    internal static unsafe std.ios_base* SetIosFlags(std.ios_base* _Iosbase)
    {
        SetIosFlagsMasked(_Iosbase, 8192, 12288);
        return _Iosbase;
    }
    internal static unsafe void ResetMvState(std.mv* self)
    {
        FreeMzNodes((std.mz*)self, (std.na*)self);
    }
    internal static unsafe void ReleaseLaState(ATL.la* self)
    {
        ReleaseKx((ATL.kx*)self);
    }
    /// <summary>
    /// Checks its inputs in a fixed order. A zero _SourceSize returns 0 before any pointer is
    /// inspected, so null pointers are accepted in that case. A null destination or source sets
    /// errno to 22, calls _invalid_parameter_noinfo and returns 22. A destination smaller than the
    /// source does the same with 34. Only after all checks pass does memmove copy the bytes, and it
    /// tolerates overlapping buffers. Example: _DestinationSize 8 with _SourceSize 16 returns 34
    /// and copies nothing.
    /// </summary>
    internal static unsafe int CopyMemorySafe(void* _Destination, ulong _DestinationSize, void* _Source, ulong _SourceSize)
    {
        if (_SourceSize == 0)
        {
            return 0;
        }
        if (_Destination == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_Source == null)
        {
            *_errno() = 22;
            _invalid_parameter_noinfo();
            return 22;
        }
        if (_DestinationSize < _SourceSize)
        {
            *_errno() = 34;
            _invalid_parameter_noinfo();
            return 34;
        }
        memmove(_Destination, _Source, _SourceSize);
        return 0;
    }
    /// <summary>
    /// Win32 string resources are grouped sixteen to a block, so the block number is id / 16 + 1.
    /// Example: id 35 gives 35 &gt;&gt; 4 = 2, plus 1, which is 3. Returns null when FindResourceW
    /// finds no block; otherwise LoadStringResourceImage extracts the entry.
    /// </summary>
    internal static unsafe ATL.ATLSTRINGRESOURCEIMAGE* LoadAtlStringResource(HINSTANCE__* hInstance, uint id)
    {
        ATL.ATLSTRINGRESOURCEIMAGE* result = null;
        var resource = FindResourceW(hInstance, (ushort)((id >> 4) + 1), (ushort)6);
        if (resource == null)
        {
            return result;
        }
        return LoadStringResourceImage(hInstance, resource, id);
    }
    /// <summary>
    /// Returns a signed angle in radians from v1 to v2. The dot product is clamped to [-1, 1]
    /// first, because rounding can push it slightly outside and Acos would then return NaN. The
    /// sign comes from the z component of the cross product of the 2D vectors widened to 3D:
    /// positive gives +angle, zero or negative gives −angle. Inputs are treated as unit vectors.
    /// Example: (1,0) to (0,1) gives +π/2, and the reverse gives −π/2.
    /// </summary>
    internal static float OrientedAngle(GlmSharp.vec2 v1, GlmSharp.vec2 v2)
    {
        float result;
        var angle = (float)System.Math.Acos(Clamp(GlmSharp.vec2.Dot(v2, v1), -1.0, 1.0));
        var cross = GlmSharp.vec3.Cross(new GlmSharp.vec3(v1), new GlmSharp.vec3(v2));
        if (cross.z > 0f)
        {
            result = angle;
        }
        else
        {
            result = -angle;
        }
        return result;
    }
    /// <summary>
    /// Sums the signed turning angle at every vertex and reports clockwise when the total is
    /// negative. Fewer than three points return false. Only Item1 of each tuple is used. Example:
    /// (0,0),(0,1),(1,1),(1,0) turns −π/2 at every corner, totals −2π, and returns true.
    /// </summary>
    [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsClockwise(System.Collections.Generic.List<System.Tuple<GlmSharp.vec2, bool>> polygon)
    {
        if (polygon.Count < 3)
        {
            return false;
        }

        var firstPoint = polygon[0].Item1;
        var firstEdge = polygon[1].Item1 - firstPoint;
        var firstDirection = firstEdge.Normalized;
        var lastPoint = polygon[polygon.Count - 1].Item1;
        var closingEdge = polygon[0].Item1 - lastPoint;
        var closingDirection = closingEdge.Normalized;
        // Turn at vertex 0, from the closing edge (last to first) onto the first edge.
        var angleSum = OrientedAngle(closingDirection, firstDirection) + 0f;
        var endPoint = polygon[polygon.Count - 1].Item1;
        var wrapEdge = polygon[0].Item1 - endPoint;
        var wrapDirection = wrapEdge.Normalized;
        var beforeLastPoint = polygon[polygon.Count - 2].Item1;
        var lastEdge = polygon[polygon.Count - 1].Item1 - beforeLastPoint;
        // Turn at the last vertex, from the edge entering it onto the edge that wraps back to
        // point 0.
        angleSum = (float)(OrientedAngle(lastEdge.Normalized, wrapDirection) + (double)angleSum);
        // The loop covers the remaining vertices 1 through Count − 2, measuring at each the turn
        // from the edge coming from index − 1 onto the edge to index + 1.
        var index = 1UL;
        if (index < (ulong)(long)(polygon.Count - 1))
        {
            do
            {
                var current = (int)index;
                var currentPoint = polygon[current].Item1;
                var previous = index - 1UL;
                var nextEdge = polygon[(int)(previous + 2UL)].Item1 - currentPoint;
                var nextDirection = nextEdge.Normalized;
                var previousPoint = polygon[(int)previous].Item1;
                var previousEdge = polygon[current].Item1 - previousPoint;
                angleSum = (float)(OrientedAngle(previousEdge.Normalized, nextDirection) + (double)angleSum);
                index += 1UL;
            } while (index < (ulong)(long)(polygon.Count - 1));
        }
        return angleSum < 0f;
    }
    internal static unsafe void ReleaseCkState(std.ck* self)
    {
        TidyCk(self);
    }
    /// <summary>
    /// Keeps only _Parg, in the first 8 bytes; _Pvector is not recorded.
    /// </summary>
    internal static unsafe std.wq* InitWqFromGc(std.wq* self, std.gc* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }
    internal static unsafe std.gc* AllocateRecords16(std.xb* self, ulong _Count)
    {
        if (_Count > 0xfffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 16;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.gc*)rhs;
    }
    /// <summary>
    /// Same 16-byte sizing as AllocateRecords16, typed as Type_Bewerking_Simplified_ptr.
    /// </summary>
    internal static unsafe Type_Bewerking_Simplified_ptr* AllocateRecords16Xf(std.xf* self, ulong _Count)
    {
        if (_Count > 0xfffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 16;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (Type_Bewerking_Simplified_ptr*)rhs;
    }
    /// <summary>
    /// Both operands are viewed as std.cf strings and copied through AssignCString, so the
    /// assignment covers only what AssignCString copies.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe std.xx* AssignXx(std.xx* self, std.xx* other)
    {
        AssignCString((std.cf*)self, (std.cf*)other);
        return self;
    }
    internal static unsafe void ResetXzState(std.xz* self)
    {
        TidyXz(self);
    }
    internal static unsafe void ResetYqState(std.yq* self)
    {
        TidyYq(self);
    }
    internal static unsafe void ReleaseHmState(std.hm* self)
    {
        TidyHm(self);
    }
    internal static unsafe void DestroyFrameworkTypeRefRange(H_FrameworkTypeReference** _First, H_FrameworkTypeReference** _Last, std.hu* _Al)
    {

    }
    /// <summary>
    /// Same 8-byte pointer-array sizing, returning H_FrameworkTypeReference pointer slots.
    /// </summary>
    internal static unsafe H_FrameworkTypeReference** AllocateFrameworkTypeRefArray(std.hu* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (H_FrameworkTypeReference**)rhs;
    }
    internal static unsafe void ReleaseZbState(std.zb* self)
    {
        TidyZb(self);
    }
    internal static unsafe void DestroyTypeClassIdRange(H_TypeClassID* _First, H_TypeClassID* _Last, std.ze* _Al)
    {

    }
    internal static unsafe void NoOpZf(std.zf* self)
    {

    }
    /// <summary>
    /// Same 16-byte sizing as AllocateRecords16, producing H_TypeClassID entries.
    /// </summary>
    internal static unsafe H_TypeClassID* AllocateTypeClassIdArray(std.ze* self, ulong _Count)
    {
        if (_Count > 0xfffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 16;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (H_TypeClassID*)rhs;
    }
    /// <summary>
    /// Stores the patch pointer as the iterator's only state; _Pvector is ignored.
    /// </summary>
    internal static unsafe std.zi* InitZiFromPatch(std.zi* self, Update.s_patch* _Parg, std._Container_base0* _Pvector)
    {
        *(long*)self = (long)_Parg;
        return self;
    }
    internal static unsafe void ResetZmState(std.zm* self)
    {
        FreeZsNodes((std.zs*)self, (std.zu*)self);
    }
    /// <summary>
    /// Passes the collection to FreeAadNodes twice, once viewed as std.aad and once as std.aaf.
    /// </summary>
    internal static unsafe void ResetZwState(ArticleCollection* self)
    {
        FreeAadNodes((std.aad*)self, (std.aaf*)self);
    }
    internal static unsafe void ReleaseZxState(NativeMachineList* self)
    {
        TidyNativeMachineList(self);
    }
    internal static unsafe void ReleaseZyState(NativeValueBlock* self)
    {
        TidyNativeValueBlock(self);
    }
    internal static unsafe std.aae* InitAaeIterator(std.aae* self, std.aac* _Pnode, std.aad* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
    /// <summary>
    /// Stores the head node from BuyAafHeadNode into the first field of self, with self also
    /// serving as the std.aaf allocator view.
    /// </summary>
    internal static unsafe void ResetAabState(std.aab* self)
    {
        *(long*)self = BuyAafHeadNode((std.aaf*)self);
    }
    /// <summary>
    /// Calls TidyNativeValueBlock only when the stored pointer is nonzero, the same zero check as
    /// ReleaseTaBuffer.
    /// </summary>
    internal static unsafe void ReleaseAahBuffer(std.aah* self)
    {
        ulong ptr;
        ptr = (ulong)(*(long*)self);
        if (ptr != 0)
        {
            TidyNativeValueBlock(ptr);
        }
    }
    /// <summary>
    /// Same 72-byte sizing as AllocateListNodes72, typed as std.aac.
    /// </summary>
    internal static unsafe std.aac* AllocateListNodes72Aaf(std.aaf* self, ulong _Count)
    {
        if (_Count > 0x38e38e38e38e38e)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 72;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (std.aac*)rhs;
    }
    /// <summary>
    /// Same 8-byte sizing as the other pointer arrays, used here for H_Machine pointers.
    /// </summary>
    internal static unsafe H_Machine** AllocateMachineArray(std.aag* self, ulong _Count)
    {
        if (_Count > 0x1fffffffffffffff)
        {
            ThrowBadArrayNewLength();
        }
        var _temp = _Count * 8;
        void* rhs;
        if (_temp >= 4096)
        {
            rhs = AllocateManuallyAligned(_temp);
        }
        else if (_temp != 0)
        {
            rhs = @new(_temp);
        }
        else
        {
            rhs = null;
        }
        return (H_Machine**)rhs;
    }
    /// <summary>
    /// A nonzero stored pointer is destroyed with DestroyMachineLengthArticle and then returned
    /// with a sized delete of 136 bytes, in that order, so the object is torn down before its
    /// memory is released. A zero pointer does nothing, and the field is not cleared afterwards.
    /// </summary>
    internal static unsafe void ReleaseZvMachineLength(std.zv* self)
    {
        H_MachineLengthArticle* article;
        ulong address;
        address = (ulong)(*(long*)self);
        if (address != 0)
        {
            article = (H_MachineLengthArticle*)address;
            DestroyMachineLengthArticle(article);
            delete((void*)article, 136ul);
        }
    }
    internal static unsafe void delete(void* pointer, void* place, u.__clr_placement_new_t tag)
    {
    }
    internal static unsafe Kernel.dotnet.SendMail* AssignSendMail(Kernel.dotnet.SendMail* self, Kernel.dotnet.SendMail* other)
    {
        return self;
    }
    /// <summary>
    /// Like the other iterator initialisers, it records only the node pointer and drops _Plist.
    /// </summary>
    internal static unsafe std.aal* InitAalIterator(std.aal* self, std.aao* _Pnode, std.aap* _Plist)
    {
        *(long*)self = (long)_Pnode;
        return self;
    }
}
