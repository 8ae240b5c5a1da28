/*
 * Gives Module1 static native-interop helpers that work on pointers to NativeGroupEight through
 * NativeGroupThirteen records, HotPoint and IHotPoint values, and GroupFrame buffers. The
 * ValidateSlot methods cover records 061 to 105, and each returns true as a one-byte boolean. A
 * small block of IHotPoint helpers copies, forwards and dereferences pointer slots, and turns a
 * count passed by pointer into a call to the by-value AllocateHotPoints overload. The rest of the
 * file pairs identity forwarders for each record type with ApplyStep wrappers. These wrappers hand
 * a record, frames and a hot point to short-named routines or to RotateGroup and ResizeGroup. None
 * of these methods reads or writes a field.
 */
using HViews;
using NativeLayouts;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

#nullable disable

internal partial class Module1
{
    /// <summary>
    /// Returns true for any pointer, null included, because the body never dereferences _Arg. The
    /// U1 return attribute makes native callers receive the result as a single byte, 1 for true,
    /// instead of the four-byte default used for marshalled bool.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot01(NativeGroupNine.NativeRecord061* _Arg) => true;

    /// <summary>
    /// Same shape as ValidateSlot01: a one-byte true for every NativeRecord062 pointer, whether or
    /// not it is valid.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot02(NativeGroupNine.NativeRecord062* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot03(NativeGroupNine.NativeRecord063* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot04(NativeGroupNine.NativeRecord064* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot05(NativeGroupNine.NativeRecord065* _Arg) => true;

    /// <summary>
    /// From here the argument types move to NativeGroupTen, but the result is still an
    /// unconditional one-byte true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot06(NativeGroupTen.NativeRecord066* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot07(NativeGroupTen.NativeRecord067* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot08(NativeGroupTen.NativeRecord068* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot09(NativeGroupTen.NativeRecord069* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot10(NativeGroupTen.NativeRecord070* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot11(NativeGroupTen.NativeRecord071* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot12(NativeGroupTen.NativeRecord072* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot13(NativeGroupTen.NativeRecord073* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot14(NativeGroupTen.NativeRecord074* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot15(NativeGroupTen.NativeRecord075* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot16(NativeGroupTen.NativeRecord076* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot17(NativeGroupTen.NativeRecord077* _Arg) => true;

    /// <summary>
    /// First slot taking a NativeGroupEleven record; the pointer is ignored and true is returned
    /// just as for the earlier groups.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot18(NativeGroupEleven.NativeRecord078* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot19(NativeGroupEleven.NativeRecord079* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot20(NativeGroupEleven.NativeRecord080* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot21(NativeGroupEleven.NativeRecord081* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot22(NativeGroupEleven.NativeRecord082* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot23(NativeGroupEleven.NativeRecord083* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot24(NativeGroupEleven.NativeRecord084* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot25(NativeGroupEleven.NativeRecord085* _Arg) => true;

    /// <summary>
    /// NativeGroupTwelve records begin here, still answered with an unconditional true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot26(NativeGroupTwelve.NativeRecord086* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot27(NativeGroupTwelve.NativeRecord087* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot28(NativeGroupTwelve.NativeRecord088* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot29(NativeGroupTwelve.NativeRecord089* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot30(NativeGroupTwelve.NativeRecord090* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot31(NativeGroupTwelve.NativeRecord091* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot32(NativeGroupTwelve.NativeRecord092* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot33(NativeGroupTwelve.NativeRecord093* _Arg) => true;

    /// <summary>
    /// NativeGroupThirteen records begin here; the run ends at ValidateSlot45 with NativeRecord105.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot34(NativeGroupThirteen.NativeRecord094* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot35(NativeGroupThirteen.NativeRecord095* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot36(NativeGroupThirteen.NativeRecord096* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot37(NativeGroupThirteen.NativeRecord097* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot38(NativeGroupThirteen.NativeRecord098* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot39(NativeGroupThirteen.NativeRecord099* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot40(NativeGroupThirteen.NativeRecord100* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot41(NativeGroupThirteen.NativeRecord101* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot42(NativeGroupThirteen.NativeRecord102* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot43(NativeGroupThirteen.NativeRecord103* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot44(NativeGroupThirteen.NativeRecord104* _Arg) => true;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ValidateSlot45(NativeGroupThirteen.NativeRecord105* _Arg) => true;

    /// <summary>
    /// Copies the IHotPoint pointer held at source into the slot at _Obj. Only the pointer value
    /// moves; the hot point itself is neither copied nor touched, so both slots then refer to the
    /// same object. Both arguments must be non-null.
    /// </summary>
    internal static unsafe void CopyHotPointer(IHotPoint** _Obj, IHotPoint** source)
    {
        *_Obj = *source;
    }

    /// <summary>
    /// Reads _Count once and passes the value to the overload that takes the count as a ulong. For
    /// example, a pointer to 4 becomes AllocateHotPoints(_Al, 4). _Count must be non-null, and
    /// later changes to the pointed-to count do not affect this call.
    /// </summary>
    internal static unsafe IHotPoint** AllocateHotPoints(Allocator* _Al, ulong* _Count)
    {
        return AllocateHotPoints(_Al, *_Count);
    }

    /// <summary>
    /// Returns the slot pointer unchanged; nothing is read through it, so null comes back as null.
    /// </summary>
    internal static unsafe IHotPoint** ForwardPointer01(IHotPoint** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Writes the pointer held at source into the slot at _Ptr, with the same effect on the two
    /// slots as CopyHotPointer. The hot point object is shared, not duplicated.
    /// </summary>
    internal static unsafe void AssignHotPointer(Allocator* allocator, IHotPoint** _Ptr, IHotPoint** source)
    {
        *_Ptr = *source;
    }

    /// <summary>
    /// Reads one level through the iterator slot _It and returns the IHotPoint** stored there. _It
    /// must be non-null, but the returned pointer is not checked.
    /// </summary>
    internal static unsafe IHotPoint** DereferenceHotPointer(IHotPoint*** _It) => *_It;

    /// <summary>
    /// The body is empty, so a call leaves the range from _First to _Last and the allocator exactly
    /// as they were.
    /// </summary>
    internal static unsafe void ReleaseHotPoints(IHotPoint** _First, IHotPoint** _Last, Allocator* _Al)
    {
    }

    /// <summary>
    /// Forwarders come in pairs for each record type, one taking _Val and one taking _Arg. Both
    /// return the pointer untouched and never dereference it, so they accept null.
    /// </summary>
    internal static unsafe NativeGroupThirteen.NativeRecord105* ForwardPointer02(NativeGroupThirteen.NativeRecord105* _Val) => _Val;

    /// <summary>
    /// Passes the record and hot point unchanged to tll. Nothing is returned, so any result can
    /// only come back through the memory those pointers reach.
    /// </summary>
    internal static unsafe void ApplyStep01(NativeGroupThirteen.NativeRecord105* _Obj, HotPoint* _Arg1) => tll(_Obj, _Arg1);

    internal static unsafe NativeGroupThirteen.NativeRecord105* ForwardPointer03(NativeGroupThirteen.NativeRecord105* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord104* ForwardPointer04(NativeGroupThirteen.NativeRecord104* _Val) => _Val;

    /// <summary>
    /// Gives the caller-owned result buffer to tlj and then returns that same pointer, so the call
    /// can be used as an expression. Note that tlj takes _Obj first and result second, unlike this
    /// method's own parameter order.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep02(GroupFrame* result, NativeGroupThirteen.NativeRecord104* _Obj, HotPoint* _Arg1)
    {
      tlj(_Obj, result, _Arg1);
      // The returned pointer is the caller's buffer, not a new frame, so it stays valid only as
      // long as the caller keeps that buffer alive.
      return result;
    }

    internal static unsafe NativeGroupThirteen.NativeRecord104* ForwardPointer05(NativeGroupThirteen.NativeRecord104* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord103* ForwardPointer06(NativeGroupThirteen.NativeRecord103* _Val) => _Val;

    /// <summary>
    /// Dereferences _Arg1 so tlh receives the frame rather than its address. _Arg1 must therefore
    /// point to an initialized GroupFrame, while hotPoint is still passed as a pointer.
    /// </summary>
    internal static unsafe void ApplyStep03(NativeGroupThirteen.NativeRecord103* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tlh(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupThirteen.NativeRecord103* ForwardPointer07(NativeGroupThirteen.NativeRecord103* _Arg) => _Arg;

    /// <summary>
    /// In group Thirteen, as the record number falls, the wrappers cycle through three shapes: a
    /// two-pointer pass-through, a result-returning form, and a frame-by-value form. Records 102,
    /// 101 and 100 repeat the cycle begun by 105, 104 and 103.
    /// </summary>
    internal static unsafe NativeGroupThirteen.NativeRecord102* ForwardPointer08(NativeGroupThirteen.NativeRecord102* _Val) => _Val;

    /// <summary>
    /// Two-pointer pass-through like ApplyStep01, with tlf as the target.
    /// </summary>
    internal static unsafe void ApplyStep04(NativeGroupThirteen.NativeRecord102* _Obj, HotPoint* _Arg1) => tlf(_Obj, _Arg1);

    internal static unsafe NativeGroupThirteen.NativeRecord102* ForwardPointer09(NativeGroupThirteen.NativeRecord102* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord101* ForwardPointer10(NativeGroupThirteen.NativeRecord101* _Val) => _Val;

    /// <summary>
    /// Result-returning form like ApplyStep02: result goes to tld in second position and the same
    /// pointer is returned.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep05(GroupFrame* result, NativeGroupThirteen.NativeRecord101* _Obj, HotPoint* _Arg1)
    {
      tld(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupThirteen.NativeRecord101* ForwardPointer11(NativeGroupThirteen.NativeRecord101* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord100* ForwardPointer12(NativeGroupThirteen.NativeRecord100* _Val) => _Val;

    /// <summary>
    /// Frame-by-value form like ApplyStep03: *_Arg1 is read here, so a null _Arg1 fails before tlb
    /// is reached.
    /// </summary>
    internal static unsafe void ApplyStep06(NativeGroupThirteen.NativeRecord100* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tlb(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupThirteen.NativeRecord100* ForwardPointer13(NativeGroupThirteen.NativeRecord100* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord099* ForwardPointer14(NativeGroupThirteen.NativeRecord099* _Val) => _Val;

    /// <summary>
    /// Starts the third cycle, NativeRecord099 down to 097, with a pass-through to tkz.
    /// </summary>
    internal static unsafe void ApplyStep07(NativeGroupThirteen.NativeRecord099* _Obj, HotPoint* _Arg1) => tkz(_Obj, _Arg1);

    internal static unsafe NativeGroupThirteen.NativeRecord099* ForwardPointer15(NativeGroupThirteen.NativeRecord099* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord098* ForwardPointer16(NativeGroupThirteen.NativeRecord098* _Val) => _Val;

    /// <summary>
    /// Returns the caller's result pointer after tkx has been given it, so the caller must supply a
    /// buffer.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep08(GroupFrame* result, NativeGroupThirteen.NativeRecord098* _Obj, HotPoint* _Arg1)
    {
      tkx(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupThirteen.NativeRecord098* ForwardPointer17(NativeGroupThirteen.NativeRecord098* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord097* ForwardPointer18(NativeGroupThirteen.NativeRecord097* _Val) => _Val;

    /// <summary>
    /// Passes the frame read from _Arg1 to tkv along with the unchanged hotPoint pointer.
    /// </summary>
    internal static unsafe void ApplyStep09(NativeGroupThirteen.NativeRecord097* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tkv(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupThirteen.NativeRecord097* ForwardPointer19(NativeGroupThirteen.NativeRecord097* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord096* ForwardPointer20(NativeGroupThirteen.NativeRecord096* _Val) => _Val;

    /// <summary>
    /// Last cycle of group Thirteen, records 096 to 094, beginning with a pass-through to tkt.
    /// </summary>
    internal static unsafe void ApplyStep10(NativeGroupThirteen.NativeRecord096* _Obj, HotPoint* _Arg1) => tkt(_Obj, _Arg1);

    internal static unsafe NativeGroupThirteen.NativeRecord096* ForwardPointer21(NativeGroupThirteen.NativeRecord096* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord095* ForwardPointer22(NativeGroupThirteen.NativeRecord095* _Val) => _Val;

    /// <summary>
    /// tkr receives the record, then the result buffer, then the hot point; the method returns
    /// result.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep11(GroupFrame* result, NativeGroupThirteen.NativeRecord095* _Obj, HotPoint* _Arg1)
    {
      tkr(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupThirteen.NativeRecord095* ForwardPointer23(NativeGroupThirteen.NativeRecord095* _Arg) => _Arg;

    internal static unsafe NativeGroupThirteen.NativeRecord094* ForwardPointer24(NativeGroupThirteen.NativeRecord094* _Val) => _Val;

    /// <summary>
    /// Ends the group Thirteen wrappers; as in the other frame-by-value forms, *_Arg1 is read
    /// before tkp runs.
    /// </summary>
    internal static unsafe void ApplyStep12(NativeGroupThirteen.NativeRecord094* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tkp(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupThirteen.NativeRecord094* ForwardPointer25(NativeGroupThirteen.NativeRecord094* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord093* ForwardPointer26(NativeGroupTwelve.NativeRecord093* _Val) => _Val;

    /// <summary>
    /// Group Twelve drops the three-shape cycle. It alternates between this result-returning form,
    /// here calling tkn, and a RotateGroup wrapper.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep13(GroupFrame* result, NativeGroupTwelve.NativeRecord093* _Obj, HotPoint* _Arg1)
    {
      tkn(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTwelve.NativeRecord093* ForwardPointer27(NativeGroupTwelve.NativeRecord093* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord092* ForwardPointer28(NativeGroupTwelve.NativeRecord092* _Val) => _Val;

    /// <summary>
    /// Copies *_Arg1 into a local before the call, then reads the first eight bytes of the record
    /// as a long. It passes that value, the frame copy and the constants 3 and 1 to RotateGroup.
    /// _Obj must point to at least eight readable bytes. Because frame is a local copy, nothing
    /// RotateGroup does to it reaches the caller's frame.
    /// </summary>
    internal static unsafe void ApplyStep14(NativeGroupTwelve.NativeRecord092* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      // The four RotateGroup calls in this file use the constant pairs (3, 1), (2, 0), (1, 3) and
      // (0, 2) for records 092, 090, 088 and 086. In each pair the second value is the first plus
      // two, modulo four; for example, (3 + 2) mod 4 = 1.
      RotateGroup(*(long*) _Obj, frame, 3, 1);
    }

    internal static unsafe NativeGroupTwelve.NativeRecord092* ForwardPointer29(NativeGroupTwelve.NativeRecord092* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord091* ForwardPointer30(NativeGroupTwelve.NativeRecord091* _Val) => _Val;

    /// <summary>
    /// Result-returning form between two RotateGroup wrappers; tkj gets result second and the
    /// pointer is handed back.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep15(GroupFrame* result, NativeGroupTwelve.NativeRecord091* _Obj, HotPoint* _Arg1)
    {
      tkj(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTwelve.NativeRecord091* ForwardPointer31(NativeGroupTwelve.NativeRecord091* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord090* ForwardPointer32(NativeGroupTwelve.NativeRecord090* _Val) => _Val;

    /// <summary>
    /// Same copy-then-call as ApplyStep14, with the record's leading long and the pair (2, 0).
    /// </summary>
    internal static unsafe void ApplyStep16(NativeGroupTwelve.NativeRecord090* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      RotateGroup(*(long*) _Obj, frame, 2, 0);
    }

    internal static unsafe NativeGroupTwelve.NativeRecord090* ForwardPointer33(NativeGroupTwelve.NativeRecord090* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord089* ForwardPointer34(NativeGroupTwelve.NativeRecord089* _Val) => _Val;

    /// <summary>
    /// tkf is given the buffer and the same result pointer is returned, so the call adds no
    /// allocation.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep17(GroupFrame* result, NativeGroupTwelve.NativeRecord089* _Obj, HotPoint* _Arg1)
    {
      tkf(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTwelve.NativeRecord089* ForwardPointer35(NativeGroupTwelve.NativeRecord089* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord088* ForwardPointer36(NativeGroupTwelve.NativeRecord088* _Val) => _Val;

    /// <summary>
    /// Same copy-then-call as ApplyStep14, this time with the pair (1, 3).
    /// </summary>
    internal static unsafe void ApplyStep18(NativeGroupTwelve.NativeRecord088* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      RotateGroup(*(long*) _Obj, frame, 1, 3);
    }

    internal static unsafe NativeGroupTwelve.NativeRecord088* ForwardPointer37(NativeGroupTwelve.NativeRecord088* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord087* ForwardPointer38(NativeGroupTwelve.NativeRecord087* _Val) => _Val;

    /// <summary>
    /// Last result-returning form in group Twelve, passing result to tkb.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep19(GroupFrame* result, NativeGroupTwelve.NativeRecord087* _Obj, HotPoint* _Arg1)
    {
      tkb(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTwelve.NativeRecord087* ForwardPointer39(NativeGroupTwelve.NativeRecord087* _Arg) => _Arg;

    internal static unsafe NativeGroupTwelve.NativeRecord086* ForwardPointer40(NativeGroupTwelve.NativeRecord086* _Val) => _Val;

    /// <summary>
    /// Final RotateGroup wrapper, using the pair (0, 2) and the first eight bytes of
    /// NativeRecord086.
    /// </summary>
    internal static unsafe void ApplyStep20(NativeGroupTwelve.NativeRecord086* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      RotateGroup(*(long*) _Obj, frame, 0, 2);
    }

    internal static unsafe NativeGroupTwelve.NativeRecord086* ForwardPointer41(NativeGroupTwelve.NativeRecord086* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord085* ForwardPointer42(NativeGroupEleven.NativeRecord085* _Val) => _Val;

    /// <summary>
    /// Group Eleven keeps the alternation of group Twelve, with ResizeGroup in place of
    /// RotateGroup; this step passes result to tjw.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep21(GroupFrame* result, NativeGroupEleven.NativeRecord085* _Obj, HotPoint* _Arg1)
    {
      tjw(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupEleven.NativeRecord085* ForwardPointer43(NativeGroupEleven.NativeRecord085* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord084* ForwardPointer44(NativeGroupEleven.NativeRecord084* _Val) => _Val;

    /// <summary>
    /// Mirrors ApplyStep14 but calls ResizeGroup. It passes the record's first eight bytes as a
    /// long, a local copy of the frame, and the constants 3 and 1.
    /// </summary>
    internal static unsafe void ApplyStep22(NativeGroupEleven.NativeRecord084* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      // ResizeGroup receives the same four constant pairs as RotateGroup, in the same order, (3,
      // 1), (2, 0), (1, 3), (0, 2), here for records 084, 082, 080 and 078.
      ResizeGroup(*(long*) _Obj, frame, 3, 1);
    }

    internal static unsafe NativeGroupEleven.NativeRecord084* ForwardPointer45(NativeGroupEleven.NativeRecord084* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord083* ForwardPointer46(NativeGroupEleven.NativeRecord083* _Val) => _Val;

    /// <summary>
    /// Hands result to tjs in second position and returns it unchanged.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep23(GroupFrame* result, NativeGroupEleven.NativeRecord083* _Obj, HotPoint* _Arg1)
    {
      tjs(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupEleven.NativeRecord083* ForwardPointer47(NativeGroupEleven.NativeRecord083* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord082* ForwardPointer48(NativeGroupEleven.NativeRecord082* _Val) => _Val;

    /// <summary>
    /// Resize wrapper with the pair (2, 0); _Obj must point to at least eight readable bytes for
    /// the long read.
    /// </summary>
    internal static unsafe void ApplyStep24(NativeGroupEleven.NativeRecord082* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      ResizeGroup(*(long*) _Obj, frame, 2, 0);
    }

    internal static unsafe NativeGroupEleven.NativeRecord082* ForwardPointer49(NativeGroupEleven.NativeRecord082* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord081* ForwardPointer50(NativeGroupEleven.NativeRecord081* _Val) => _Val;

    /// <summary>
    /// Result-returning form calling tjo; the caller owns the buffer both before and after.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep25(GroupFrame* result, NativeGroupEleven.NativeRecord081* _Obj, HotPoint* _Arg1)
    {
      tjo(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupEleven.NativeRecord081* ForwardPointer51(NativeGroupEleven.NativeRecord081* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord080* ForwardPointer52(NativeGroupEleven.NativeRecord080* _Val) => _Val;

    /// <summary>
    /// Resize wrapper with the pair (1, 3), reading the leading long of NativeRecord080.
    /// </summary>
    internal static unsafe void ApplyStep26(NativeGroupEleven.NativeRecord080* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      ResizeGroup(*(long*) _Obj, frame, 1, 3);
    }

    internal static unsafe NativeGroupEleven.NativeRecord080* ForwardPointer53(NativeGroupEleven.NativeRecord080* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord079* ForwardPointer54(NativeGroupEleven.NativeRecord079* _Val) => _Val;

    /// <summary>
    /// tjk receives the record, the result buffer and the hot point, and the buffer pointer is
    /// returned.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep27(GroupFrame* result, NativeGroupEleven.NativeRecord079* _Obj, HotPoint* _Arg1)
    {
      tjk(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupEleven.NativeRecord079* ForwardPointer55(NativeGroupEleven.NativeRecord079* _Arg) => _Arg;

    internal static unsafe NativeGroupEleven.NativeRecord078* ForwardPointer56(NativeGroupEleven.NativeRecord078* _Val) => _Val;

    /// <summary>
    /// Last ResizeGroup wrapper, pair (0, 2); the local frame copy keeps any change by ResizeGroup
    /// away from *_Arg1.
    /// </summary>
    internal static unsafe void ApplyStep28(NativeGroupEleven.NativeRecord078* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint)
    {
      GroupFrame frame = *_Arg1;
      ResizeGroup(*(long*) _Obj, frame, 0, 2);
    }

    internal static unsafe NativeGroupEleven.NativeRecord078* ForwardPointer57(NativeGroupEleven.NativeRecord078* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord077* ForwardPointer58(NativeGroupTen.NativeRecord077* _Val) => _Val;

    /// <summary>
    /// Group Ten returns to the three-shape cycle of group Thirteen, starting with this
    /// pass-through to tjg.
    /// </summary>
    internal static unsafe void ApplyStep29(NativeGroupTen.NativeRecord077* _Obj, HotPoint* _Arg1) => tjg(_Obj, _Arg1);

    internal static unsafe NativeGroupTen.NativeRecord077* ForwardPointer59(NativeGroupTen.NativeRecord077* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord076* ForwardPointer60(NativeGroupTen.NativeRecord076* _Val) => _Val;

    /// <summary>
    /// Result-returning form; tje gets result second and this method returns it.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep30(GroupFrame* result, NativeGroupTen.NativeRecord076* _Obj, HotPoint* _Arg1)
    {
      tje(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTen.NativeRecord076* ForwardPointer61(NativeGroupTen.NativeRecord076* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord075* ForwardPointer62(NativeGroupTen.NativeRecord075* _Val) => _Val;

    /// <summary>
    /// Frame-by-value form: tjc gets *_Arg1, so _Arg1 must point to an initialized frame.
    /// </summary>
    internal static unsafe void ApplyStep31(NativeGroupTen.NativeRecord075* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tjc(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupTen.NativeRecord075* ForwardPointer63(NativeGroupTen.NativeRecord075* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord074* ForwardPointer64(NativeGroupTen.NativeRecord074* _Val) => _Val;

    /// <summary>
    /// Second cycle of group Ten, records 074 to 072, opening with a pass-through to tja.
    /// </summary>
    internal static unsafe void ApplyStep32(NativeGroupTen.NativeRecord074* _Obj, HotPoint* _Arg1) => tja(_Obj, _Arg1);

    internal static unsafe NativeGroupTen.NativeRecord074* ForwardPointer65(NativeGroupTen.NativeRecord074* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord073* ForwardPointer66(NativeGroupTen.NativeRecord073* _Val) => _Val;

    /// <summary>
    /// tiy is handed the caller's buffer, and the same pointer is the return value.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep33(GroupFrame* result, NativeGroupTen.NativeRecord073* _Obj, HotPoint* _Arg1)
    {
      tiy(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTen.NativeRecord073* ForwardPointer67(NativeGroupTen.NativeRecord073* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord072* ForwardPointer68(NativeGroupTen.NativeRecord072* _Val) => _Val;

    /// <summary>
    /// Reads the frame through _Arg1 and passes it to tiw with the unchanged hotPoint.
    /// </summary>
    internal static unsafe void ApplyStep34(NativeGroupTen.NativeRecord072* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tiw(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupTen.NativeRecord072* ForwardPointer69(NativeGroupTen.NativeRecord072* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord071* ForwardPointer70(NativeGroupTen.NativeRecord071* _Val) => _Val;

    /// <summary>
    /// Third cycle of group Ten, records 071 to 069, opening with a pass-through to tiu.
    /// </summary>
    internal static unsafe void ApplyStep35(NativeGroupTen.NativeRecord071* _Obj, HotPoint* _Arg1) => tiu(_Obj, _Arg1);

    internal static unsafe NativeGroupTen.NativeRecord071* ForwardPointer71(NativeGroupTen.NativeRecord071* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord070* ForwardPointer72(NativeGroupTen.NativeRecord070* _Val) => _Val;

    /// <summary>
    /// Result-returning form calling tis with result second.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep36(GroupFrame* result, NativeGroupTen.NativeRecord070* _Obj, HotPoint* _Arg1)
    {
      tis(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTen.NativeRecord070* ForwardPointer73(NativeGroupTen.NativeRecord070* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord069* ForwardPointer74(NativeGroupTen.NativeRecord069* _Val) => _Val;

    /// <summary>
    /// Frame-by-value form ending the third cycle; tiq receives the dereferenced frame.
    /// </summary>
    internal static unsafe void ApplyStep37(NativeGroupTen.NativeRecord069* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tiq(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupTen.NativeRecord069* ForwardPointer75(NativeGroupTen.NativeRecord069* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord068* ForwardPointer76(NativeGroupTen.NativeRecord068* _Val) => _Val;

    /// <summary>
    /// Final cycle of group Ten, records 068 to 066, opening with a pass-through to tio.
    /// </summary>
    internal static unsafe void ApplyStep38(NativeGroupTen.NativeRecord068* _Obj, HotPoint* _Arg1) => tio(_Obj, _Arg1);

    internal static unsafe NativeGroupTen.NativeRecord068* ForwardPointer77(NativeGroupTen.NativeRecord068* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord067* ForwardPointer78(NativeGroupTen.NativeRecord067* _Val) => _Val;

    /// <summary>
    /// tim is given result second, and the same pointer is returned for use as an expression.
    /// </summary>
    internal static unsafe GroupFrame* ApplyStep39(GroupFrame* result, NativeGroupTen.NativeRecord067* _Obj, HotPoint* _Arg1)
    {
      tim(_Obj, result, _Arg1);
      return result;
    }

    internal static unsafe NativeGroupTen.NativeRecord067* ForwardPointer79(NativeGroupTen.NativeRecord067* _Arg) => _Arg;

    internal static unsafe NativeGroupTen.NativeRecord066* ForwardPointer80(NativeGroupTen.NativeRecord066* _Val) => _Val;

    /// <summary>
    /// Last group Ten wrapper; *_Arg1 is read before tik is called.
    /// </summary>
    internal static unsafe void ApplyStep40(NativeGroupTen.NativeRecord066* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tik(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupTen.NativeRecord066* ForwardPointer81(NativeGroupTen.NativeRecord066* _Arg) => _Arg;

    internal static unsafe NativeGroupNine.NativeRecord065* ForwardPointer82(NativeGroupNine.NativeRecord065* _Val) => _Val;

    /// <summary>
    /// Pass-through of the NativeRecord065 pointer and hot point to tih.
    /// </summary>
    internal static unsafe void ApplyStep41(NativeGroupNine.NativeRecord065* _Obj, HotPoint* _Arg1) => tih(_Obj, _Arg1);

    internal static unsafe NativeGroupNine.NativeRecord065* ForwardPointer83(NativeGroupNine.NativeRecord065* _Arg) => _Arg;

    internal static unsafe NativeGroupNine.NativeRecord064* ForwardPointer84(NativeGroupNine.NativeRecord064* _Val) => _Val;

    internal static unsafe NativeGroupNine.NativeRecord064* ForwardPointer85(NativeGroupNine.NativeRecord064* _Arg) => _Arg;

    internal static unsafe NativeGroupNine.NativeRecord063* ForwardPointer86(NativeGroupNine.NativeRecord063* _Val) => _Val;

    /// <summary>
    /// Frame-by-value form: tid gets the frame read from _Arg1 and the hotPoint pointer.
    /// </summary>
    internal static unsafe void ApplyStep42(NativeGroupNine.NativeRecord063* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => tid(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupNine.NativeRecord063* ForwardPointer87(NativeGroupNine.NativeRecord063* _Arg) => _Arg;

    internal static unsafe NativeGroupNine.NativeRecord062* ForwardPointer88(NativeGroupNine.NativeRecord062* _Val) => _Val;

    /// <summary>
    /// Pass-through of the NativeRecord062 pointer and hot point to tib.
    /// </summary>
    internal static unsafe void ApplyStep43(NativeGroupNine.NativeRecord062* _Obj, HotPoint* _Arg1) => tib(_Obj, _Arg1);

    internal static unsafe NativeGroupNine.NativeRecord062* ForwardPointer89(NativeGroupNine.NativeRecord062* _Arg) => _Arg;

    internal static unsafe NativeGroupNine.NativeRecord061* ForwardPointer90(NativeGroupNine.NativeRecord061* _Val) => _Val;

    internal static unsafe NativeGroupNine.NativeRecord061* ForwardPointer91(NativeGroupNine.NativeRecord061* _Arg) => _Arg;

    internal static unsafe NativeGroupNine.NativeRecord060* ForwardPointer92(NativeGroupNine.NativeRecord060* _Val) => _Val;

    /// <summary>
    /// Takes NativeRecord060, one below the range of the ValidateSlot methods. As in ApplyStep42,
    /// the frame is read through _Arg1 and passed to thx by value.
    /// </summary>
    internal static unsafe void ApplyStep44(NativeGroupNine.NativeRecord060* _Obj, GroupFrame* _Arg1, HotPoint* hotPoint) => thx(_Obj, *_Arg1, hotPoint);

    internal static unsafe NativeGroupNine.NativeRecord060* ForwardPointer93(NativeGroupNine.NativeRecord060* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord059* ForwardPointer94(NativeGroupEight.NativeRecord059* _Val) => _Val;

    /// <summary>
    /// Unlike the single-frame wrappers, both frames are passed to tht as pointers and are not
    /// dereferenced here. Null pointers therefore reach tht unchanged, and any write through them
    /// lands in the caller's frames.
    /// </summary>
    internal static unsafe void ApplyStep45(NativeGroupEight.NativeRecord059* _Obj, GroupFrame* _Arg1, GroupFrame* second) => tht(_Obj, _Arg1, second);

    internal static unsafe NativeGroupEight.NativeRecord059* ForwardPointer95(NativeGroupEight.NativeRecord059* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord058* ForwardPointer96(NativeGroupEight.NativeRecord058* _Val) => _Val;

    internal static unsafe NativeGroupEight.NativeRecord058* ForwardPointer97(NativeGroupEight.NativeRecord058* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord057* ForwardPointer98(NativeGroupEight.NativeRecord057* _Val) => _Val;

    internal static unsafe NativeGroupEight.NativeRecord057* ForwardPointer99(NativeGroupEight.NativeRecord057* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord056* ForwardPointer100(NativeGroupEight.NativeRecord056* _Val) => _Val;

    internal static unsafe NativeGroupEight.NativeRecord056* ForwardPointer101(NativeGroupEight.NativeRecord056* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord055* ForwardPointer102(NativeGroupEight.NativeRecord055* _Val) => _Val;

    /// <summary>
    /// Same two-frame-pointer shape as ApplyStep45, handing both frames to thl in their given
    /// order.
    /// </summary>
    internal static unsafe void ApplyStep46(NativeGroupEight.NativeRecord055* _Obj, GroupFrame* _Arg1, GroupFrame* second) => thl(_Obj, _Arg1, second);

    internal static unsafe NativeGroupEight.NativeRecord055* ForwardPointer103(NativeGroupEight.NativeRecord055* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord054* ForwardPointer104(NativeGroupEight.NativeRecord054* _Val) => _Val;

    /// <summary>
    /// Passes three frame pointers after the record, in order. They share one type, so swapping
    /// second and third changes what thj receives without any compile error.
    /// </summary>
    internal static unsafe void ApplyStep47(NativeGroupEight.NativeRecord054* _Obj, GroupFrame* _Arg1, GroupFrame* second, GroupFrame* third) => thj(_Obj, _Arg1, second, third);

    internal static unsafe NativeGroupEight.NativeRecord054* ForwardPointer105(NativeGroupEight.NativeRecord054* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord053* ForwardPointer106(NativeGroupEight.NativeRecord053* _Val) => _Val;

    internal static unsafe NativeGroupEight.NativeRecord053* ForwardPointer107(NativeGroupEight.NativeRecord053* _Arg) => _Arg;

    internal static unsafe NativeGroupEight.NativeRecord052* ForwardPointer108(NativeGroupEight.NativeRecord052* _Val) => _Val;

    internal static unsafe NativeGroupEight.NativeRecord052* ForwardPointer109(NativeGroupEight.NativeRecord052* _Arg) => _Arg;

    /// <summary>
    /// Last forwarder here, for NativeRecord051; like the others it returns _Val unchanged without
    /// reading it.
    /// </summary>
    internal static unsafe NativeGroupEight.NativeRecord051* ForwardPointer110(NativeGroupEight.NativeRecord051* _Val) => _Val;
}
