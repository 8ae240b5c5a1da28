internal partial class Module1
{
    /// <summary>
    /// Returns its argument unchanged, as does each Return...Pointer method from here down to
    /// ReturnAngPointer. Nothing is read through the pointer, so a null argument comes back as null
    /// and no record type needs to be complete for the call to work.
    /// </summary>
    internal static unsafe df.NativeGroupTen.NativeRecord075 *ReturnAqiPointer(df.NativeGroupTen.NativeRecord075 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord074 *ReturnAqhPointer(df.NativeGroupTen.NativeRecord074 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord073 *ReturnAqgPointer(df.NativeGroupTen.NativeRecord073 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord072 *ReturnAqfPointer(df.NativeGroupTen.NativeRecord072 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord071 *ReturnAqePointer(df.NativeGroupTen.NativeRecord071 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord070 *ReturnAqdPointer(df.NativeGroupTen.NativeRecord070 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord069 *ReturnAqcPointer(df.NativeGroupTen.NativeRecord069 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord068 *ReturnAqbPointer(df.NativeGroupTen.NativeRecord068 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord067 *ReturnAqaPointer(df.NativeGroupTen.NativeRecord067 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe df.NativeGroupTen.NativeRecord066 *ReturnApzPointer(df.NativeGroupTen.NativeRecord066 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe db.NativeGroupNine.NativeRecord065 *ReturnApyPointer(db.NativeGroupNine.NativeRecord065 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe db.NativeGroupNine.NativeRecord064 *ReturnApxPointer(db.NativeGroupNine.NativeRecord064 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe db.NativeGroupNine.NativeRecord063 *ReturnApwPointer(db.NativeGroupNine.NativeRecord063 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe db.NativeGroupNine.NativeRecord062 *ReturnApvPointer(db.NativeGroupNine.NativeRecord062 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe db.NativeGroupNine.NativeRecord061 *ReturnApuPointer(db.NativeGroupNine.NativeRecord061 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe db.NativeGroupNine.NativeRecord060 *ReturnAptPointer(db.NativeGroupNine.NativeRecord060 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord059 *ReturnApsPointer(cx.NativeGroupEight.NativeRecord059 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord058 *ReturnAprPointer(cx.NativeGroupEight.NativeRecord058 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord057 *ReturnApqPointer(cx.NativeGroupEight.NativeRecord057 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord056 *ReturnAppPointer(cx.NativeGroupEight.NativeRecord056 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord055 *ReturnApoPointer(cx.NativeGroupEight.NativeRecord055 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord054 *ReturnApnPointer(cx.NativeGroupEight.NativeRecord054 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord053 *ReturnApmPointer(cx.NativeGroupEight.NativeRecord053 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord052 *ReturnAplPointer(cx.NativeGroupEight.NativeRecord052 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cx.NativeGroupEight.NativeRecord051 *ReturnApkPointer(cx.NativeGroupEight.NativeRecord051 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord050 *ReturnApjPointer(cy.NativeGroupSeven.NativeRecord050 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord049 *ReturnApiPointer(cy.NativeGroupSeven.NativeRecord049 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord048 *ReturnAphPointer(cy.NativeGroupSeven.NativeRecord048 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord047 *ReturnApgPointer(cy.NativeGroupSeven.NativeRecord047 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord046 *ReturnApfPointer(cy.NativeGroupSeven.NativeRecord046 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord045 *ReturnApePointer(cy.NativeGroupSeven.NativeRecord045 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord044 *ReturnApdPointer(cy.NativeGroupSeven.NativeRecord044 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord043 *ReturnApcPointer(cy.NativeGroupSeven.NativeRecord043 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord042 *ReturnApbPointer(cy.NativeGroupSeven.NativeRecord042 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord041 *ReturnApaPointer(cy.NativeGroupSeven.NativeRecord041 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord040 *ReturnAozPointer(cy.NativeGroupSeven.NativeRecord040 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord039 *ReturnAoyPointer(cy.NativeGroupSeven.NativeRecord039 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord038 *ReturnAoxPointer(cy.NativeGroupSeven.NativeRecord038 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord037 *ReturnAowPointer(cy.NativeGroupSeven.NativeRecord037 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord036 *ReturnAovPointer(cy.NativeGroupSeven.NativeRecord036 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord035 *ReturnAouPointer(cy.NativeGroupSeven.NativeRecord035 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord034 *ReturnAotPointer(cy.NativeGroupSeven.NativeRecord034 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord033 *ReturnAosPointer(cy.NativeGroupSeven.NativeRecord033 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord032 *ReturnAorPointer(cy.NativeGroupSeven.NativeRecord032 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord031 *ReturnAoqPointer(cy.NativeGroupSeven.NativeRecord031 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord030 *ReturnAopPointer(cy.NativeGroupSeven.NativeRecord030 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord029 *ReturnAooPointer(cy.NativeGroupSeven.NativeRecord029 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cy.NativeGroupSeven.NativeRecord028 *ReturnAonPointer(cy.NativeGroupSeven.NativeRecord028 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord027 *ReturnAomPointer(da.NativeGroupSix.NativeRecord027 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord026 *ReturnAolPointer(da.NativeGroupSix.NativeRecord026 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord025 *ReturnAokPointer(da.NativeGroupSix.NativeRecord025 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord024 *ReturnAojPointer(da.NativeGroupSix.NativeRecord024 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord023 *ReturnAoiPointer(da.NativeGroupSix.NativeRecord023 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord022 *ReturnAohPointer(da.NativeGroupSix.NativeRecord022 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord021 *ReturnAogPointer(da.NativeGroupSix.NativeRecord021 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord020 *ReturnAofPointer(da.NativeGroupSix.NativeRecord020 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord019 *ReturnAoePointer(da.NativeGroupSix.NativeRecord019 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe da.NativeGroupSix.NativeRecord018 *ReturnAodPointer(da.NativeGroupSix.NativeRecord018 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dc.NativeGroupFive.NativeRecord017 *ReturnAocPointer(dc.NativeGroupFive.NativeRecord017 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dc.NativeGroupFive.NativeRecord016 *ReturnAobPointer(dc.NativeGroupFive.NativeRecord016 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dc.NativeGroupFive.NativeRecord015 *ReturnAoaPointer(dc.NativeGroupFive.NativeRecord015 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dc.NativeGroupFive.NativeRecord014 *ReturnAnzPointer(dc.NativeGroupFive.NativeRecord014 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dc.NativeGroupFive.NativeRecord013 *ReturnAnxPointer(dc.NativeGroupFive.NativeRecord013 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dc.NativeGroupFive.NativeRecord012 *ReturnAnwPointer(dc.NativeGroupFive.NativeRecord012 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dc.NativeGroupFive.NativeRecord011 *ReturnAnvPointer(dc.NativeGroupFive.NativeRecord011 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupFour.NativeRecord010 *ReturnAnuPointer(cz.NativeGroupFour.NativeRecord010 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupThree.NativeRecord009 *ReturnAntPointer(cz.NativeGroupThree.NativeRecord009 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupTwo.NativeRecord008 *ReturnAnsPointer(cz.NativeGroupTwo.NativeRecord008 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupTwo.NativeRecord007 *ReturnAnrPointer(cz.NativeGroupTwo.NativeRecord007 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupTwo.NativeRecord006 *ReturnAnqPointer(cz.NativeGroupTwo.NativeRecord006 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupTwo.NativeRecord005 *ReturnAnpPointer(cz.NativeGroupTwo.NativeRecord005 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupTwo.NativeRecord004 *ReturnAnoPointer(cz.NativeGroupTwo.NativeRecord004 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupTwo.NativeRecord003 *ReturnAnnPointer(cz.NativeGroupTwo.NativeRecord003 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe cz.NativeGroupTwo.NativeRecord002 *ReturnAnmPointer(cz.NativeGroupTwo.NativeRecord002 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dj.NativeGroupOne.NativeRecord001 *ReturnAnlPointer(dj.NativeGroupOne.NativeRecord001 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dj.NativeGroupOne.ank *ReturnAnkPointer(dj.NativeGroupOne.ank *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dj.NativeGroupOne.anj *ReturnAnjPointer(dj.NativeGroupOne.anj *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dk.__l2.PointerTargetG *ReturnAniPointer(dk.__l2.PointerTargetG *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dk.__l2.anh *ReturnAnhPointer(dk.__l2.anh *_Arg)
    {
        return _Arg;
    }

    internal static unsafe dk.__l2.ang *ReturnAngPointer(dk.__l2.ang *_Arg)
    {
        return _Arg;
    }

    internal static unsafe void *AllocateRefCountBlock(NativeLayouts._Ref_count_base *a, type_info *A_0)
    {
        return null;
    }

    internal static unsafe void ReleaseRefCountBlock(NativeLayouts._Ref_count_base *a)
    {
    }

    internal static unsafe void delete(void *A_0, void *A_1, bh.__clr_placement_new_t A_2)
    {
    }

    /// <summary>
    /// Builds nothing and allocates nothing. The size argument is ignored and the caller's storage
    /// address comes back as is, so whatever is later constructed there lives in memory the caller
    /// already owns and must release itself.
    /// </summary>
    internal static unsafe void *PlacementNew(ulong _, void *_Where, bh.__clr_placement_new_t A_2)
    {
        return _Where;
    }

    /// <summary>
    /// Reinterprets the awo pointer as awq at the same address and passes it to the same wev call
    /// that ReleaseAwqHandle makes. The data at that address is then read through the awq layout.
    /// </summary>
    internal static unsafe void ReleaseAwoHandle(NativeLayouts.awo *a)
    {
        wev((NativeLayouts.awq *)a);
    }

    /// <summary>
    /// Follows the same pattern as ReleaseAwoHandle. The awp pointer is reinterpreted as awr, so
    /// this call and ReleaseAwrHandle reach wez with the same address.
    /// </summary>
    internal static unsafe void ReleaseAwpHandle(NativeLayouts.awp *a)
    {
        wez((NativeLayouts.awr *)a);
    }

    /// <summary>
    /// Writes the canvas pointer into the first eight bytes of the handle and returns the handle,
    /// so the call can serve as an expression. Any earlier value in that slot is overwritten
    /// without being read.
    /// </summary>
    internal static unsafe eo.__l2.awn *BindCanvasToHandle(eo.__l2.awn *a, IHGM_Canvas *b)
    {
        *(long *)a = (long)b;
        return a;
    }

    internal static unsafe void HandleLineDistanceKey(LineDistancePluginNative *a, int keyCode, bool *stopPropagate, bool altPressed, bool shiftPressed, bool ctrlPressed)
    {
        // Either named key code passes the plugin to wdw. Because this is a separate if and not an
        // else-if, the help check below still runs for the same key code.
        if (keyCode == EscapeKeyCode || keyCode == DeleteKeyCode)
            wdw(a);
        // The two literal key codes open a new help dialog instance on every press. No instance is
        // cached, and the modifier flags play no part in the decision.
        if (keyCode == 47 || keyCode == 72)
            new HCadModulePlugins.Dlg_HelpDimensionSnapPoint().ShowDialog();
    }

    internal static unsafe double MeasureReferenceDistance(JALDENOR_ReferencePoint *startPoint, JALDENOR_ReferencePoint *endPoint)
    {
        return 0d;
    }

    internal static unsafe void ReleaseAwqHandle(NativeLayouts.awq *a)
    {
        wev(a);
    }

    internal static unsafe void ReleaseAwrHandle(NativeLayouts.awr *a)
    {
        wez(a);
    }

    /// <summary>
    /// This is pi over two, rounded to the nearest float. That is 90 degrees expressed in radians.
    /// </summary>
    internal static float QuarterTurnRadians()
    {
        return 1.5707964f;
    }

    /// <summary>
    /// Returns true when the first eight bytes at _Left are nonzero. A handle holding 0 gives
    /// false. A_1 is not read.
    /// </summary>
    internal static unsafe bool IsNullHandle(NativeLayouts.sl *_Left, void *A_1)
    {
        return !(*(long *)_Left == 0L);
    }

    /// <summary>
    /// This is the exact inverse of IsNullHandle: true only when the first eight bytes at _Left are
    /// 0.
    /// </summary>
    internal static unsafe bool IsNullHandleNegated(NativeLayouts.sl *_Left, void *A_1)
    {
        return *(long *)_Left == 0L;
    }

    /// <summary>
    /// These handle-returning helpers pass their argument straight back without reading it, so they
    /// work on null as well.
    /// </summary>
    internal static unsafe NativeLayouts.awo *ReturnAwoHandle(NativeLayouts.awo *_Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.afu *ReturnAfuHandle(NativeLayouts.afu *_Val)
    {
        return _Val;
    }

    internal static unsafe void NoOpAgaCopy(NativeLayouts.aga *_Left, NativeLayouts.aga *_Right)
    {
    }

    internal static unsafe NativeLayouts.awp *ReturnAwpHandle(NativeLayouts.awp *_Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.qh *ReturnQhHandle(NativeLayouts.qh *_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Exchanges the two pointer values through a temporary. If _Left holds P and _Right holds Q,
    /// afterwards _Left holds Q and _Right holds P. The points themselves are not touched.
    /// </summary>
    internal static unsafe void SwapReferencePoints(JALDENOR_ReferencePoint **_Left, JALDENOR_ReferencePoint **_Right)
    {
        // The old left value must be saved before the overwrite on the next line, or both slots
        // would end up holding the right value.
        JALDENOR_ReferencePoint *tmp = (JALDENOR_ReferencePoint *)*(long *)_Left;
        *(long *)_Left = *(long *)_Right;
        *(long *)_Right = (long)tmp;
    }

    internal static unsafe NativeLayouts.aga *ReturnAgaHandle(NativeLayouts.aga *a)
    {
        return a;
    }

    /// <summary>
    /// Treats the first eight bytes of the su block as a pointer and returns it. The block is not
    /// checked, so a zero there yields a null H_AdditionalData pointer.
    /// </summary>
    internal static unsafe H_AdditionalData *ReadAdditionalData(NativeLayouts.su *a)
    {
        return (H_AdditionalData *)*(long *)a;
    }

    internal static unsafe NativeLayouts.aga *ReturnAgaAlias(NativeLayouts.aga *_Arg)
    {
        return _Arg;
    }

    internal static unsafe JALDENOR_ReferencePoint **ReturnReferencePointSlot(JALDENOR_ReferencePoint **_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Storage is released only when _Dealloc is true. With false the method does nothing, which
    /// leaves the 16-byte block with its owner.
    /// </summary>
    internal static unsafe void ReleaseAwwBuffer(NativeLayouts.aww *a, bool _Dealloc)
    {
        if (_Dealloc)
            delete(a, 16uL);
    }

    /// <summary>
    /// Uses the same conditional release as ReleaseAwwBuffer, with the same 16-byte size handed to
    /// delete.
    /// </summary>
    internal static unsafe void ReleaseAwxBuffer(NativeLayouts.awx *a, bool _Dealloc)
    {
        if (_Dealloc)
            delete(a, 16uL);
    }

    internal static unsafe NativeLayouts.qh *ReturnQhAlias(NativeLayouts.qh *_Arg)
    {
        return _Arg;
    }

    internal static unsafe JALDENOR_LineDimension *ReturnLineDimension(JALDENOR_LineDimension *_Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.aws *ReturnAwsHandle(NativeLayouts.aws *a)
    {
        return a;
    }

    internal static unsafe NativeLayouts.awt *ReturnAwtHandle(NativeLayouts.awt *a)
    {
        return a;
    }

    /// <summary>
    /// This overload differs from the one above only in its tag type. It also returns _Where
    /// unchanged and allocates nothing.
    /// </summary>
    internal static unsafe void *PlacementNew(ulong _, void *_Where, ai.__clr_placement_new_t A_2)
    {
        return _Where;
    }

    /// <summary>
    /// Passes the scene on through the JALDENOR_ScenePlugin base view of the modificator.
    /// </summary>
    internal static unsafe void ApplySceneToModificator(ModificatorPluginNative *a, JALDENOR_Scene *scene)
    {
        zev((JALDENOR_ScenePlugin *)a, scene);
    }

    internal static unsafe void ModificatorPointOnScene(ModificatorPluginNative *a, glm.GroupFrame *pointOnScene)
    {
    }

    internal static unsafe void ModificatorDrawOnCanvas(ModificatorPluginNative *a, IHGM_Canvas *canvas)
    {
    }

    internal static unsafe void ModificatorProcessItem(ModificatorPluginNative *a, JALDENOR_Base *item)
    {
    }

    /// <summary>
    /// Reads the first eight bytes of the 24-byte block as an axe pointer. The block's other bytes
    /// are not read here.
    /// </summary>
    internal static unsafe NativeLayouts.axe *ReadAxdTarget(NativeLayouts.Block24_42 *a)
    {
        return (NativeLayouts.axe *)*(long *)a;
    }

    internal static unsafe void ResetAxdHandle(NativeLayouts.Block24_42 *a)
    {
        wis(a);
    }

    /// <summary>
    /// This is a reinterpreting cast. The same address is returned under the axf type, and no data
    /// is converted or copied.
    /// </summary>
    internal static unsafe NativeLayouts.axf *CastToAxf(NativeLayouts.Block24_42 *a)
    {
        return (NativeLayouts.axf *)a;
    }

    internal static unsafe NativeLayouts.axf *CastAxgToAxf(NativeLayouts.NativeBlock24_101 *a)
    {
        return (NativeLayouts.axf *)a;
    }

    /// <summary>
    /// Delegates the assignment to wjh and then returns the destination, so assignments can be
    /// chained as in a = b = c.
    /// </summary>
    internal static unsafe glm.Vector3 *AssignVectorPoint(glm.Vector3 *a, glm.Vector3 *x)
    {
        wjh(a, x);
        return a;
    }

    /// <summary>
    /// Reads the iterator's stored eight-byte value as the address of a JALDENOR_Base pointer slot.
    /// This is the element the iterator currently designates.
    /// </summary>
    internal static unsafe JALDENOR_Base **ReadBaseItemPointer(NativeLayouts.EightByteBlock16 *_It)
    {
        return (JALDENOR_Base **)*(long *)_It;
    }

    internal static unsafe void ReleaseBaseItemSlot(NativeLayouts.RawBuffer *_, JALDENOR_Base **_Ptr)
    {
    }

    internal static unsafe NativeLayouts.axf *ReturnAxfHandle(NativeLayouts.axf *a)
    {
        return a;
    }

    /// <summary>
    /// Looks up the pointer that _Val refers to, not _Val itself. The search runs over the
    /// half-open range [_First, _Last).
    /// </summary>
    internal static unsafe JALDENOR_Base **FindBaseItemByValue(JALDENOR_Base **_First, JALDENOR_Base **_Last, JALDENOR_Base **_Val)
    {
        // Dereferences _Val first, because the search below compares raw eight-byte values.
        // Matching is by pointer identity, so two distinct objects with equal contents do not
        // match.
        JALDENOR_Base *valPointer = (JALDENOR_Base *)*(long *)_Val;
        // The search helper returns the address of the first equal slot. When no slot matches, the
        // result is _Last, which callers compare against the range end.
        return (JALDENOR_Base **)__std_find_trivial_8(_First, _Last, valPointer);
    }

    /// <summary>
    /// Copies the eight-byte iterator value from _UIt into _It. Both then designate the same slot.
    /// </summary>
    internal static unsafe void AssignBaseIterator(NativeLayouts.EightByteBlock16 *_It, JALDENOR_Base ***_UIt)
    {
        *(long *)_It = *(long *)_UIt;
    }

    internal static unsafe NativeLayouts.axe *ReturnAxeHandle(NativeLayouts.axe *_Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The first parameter is not consulted. zeu runs on _Ptr and the storage is never freed here,
    /// unlike DeleteTransformMatrix with bit 0 set.
    /// </summary>
    internal static unsafe void ResetTransformMatrixSlot(NativeLayouts.axf *_, NativeLayouts.axe *_Ptr)
    {
        zeu((JALDENOR_TransformMatrix *)_Ptr);
    }

    /// <summary>
    /// This is a deleting destructor. The matrix contents are always cleared through zeu, but the
    /// 136-byte block itself is freed only when bit 0 of deleteFlags is set. With the bit clear, the caller
    /// still owns the storage, for example for an object built in place.
    /// </summary>
    internal static unsafe void *DeleteTransformMatrix(NativeLayouts.axe *_, uint deleteFlags)
    {
        zeu((JALDENOR_TransformMatrix *)_);
        // Only the lowest bit is tested, so other flag bits passed in deleteFlags have no effect here.
        if ((deleteFlags & 1u) != 0u)
            delete(_, 136uL);
        return _;
    }

    /// <summary>
    /// Runs zeu on the matrix without releasing its 136-byte storage, so the caller keeps ownership
    /// of the block.
    /// </summary>
    internal static unsafe void ClearTransformMatrix(NativeLayouts.axe *_)
    {
        zeu((JALDENOR_TransformMatrix *)_);
    }

    /// <summary>
    /// Stores the slot address as the iterator's only eight-byte value. The slot is not
    /// dereferenced, so a null or end pointer is stored as is.
    /// </summary>
    internal static unsafe void AssignSxIterator(NativeLayouts.sx *a, JALDENOR_Base **_It)
    {
        *(long *)a = (long)_It;
    }

    internal static unsafe bool AlwaysTrue(JALDENOR_Base **_Val)
    {
        return true;
    }

    /// <summary>
    /// Performs the same linear search as FindBaseItemByValue, but takes the sought pointer
    /// directly instead of reading it through an extra indirection.
    /// </summary>
    internal static unsafe JALDENOR_Base **FindBaseItemPointer(JALDENOR_Base **_First, JALDENOR_Base **_Last, JALDENOR_Base *_Val)
    {
        return (JALDENOR_Base **)__std_find_trivial_8(_First, _Last, _Val);
    }

    internal static unsafe JALDENOR_Base ***ReturnBaseIteratorSlot(JALDENOR_Base ***_Arg)
    {
        return _Arg;
    }

    internal static unsafe JALDENOR_Base **ReturnBaseItemSlot(JALDENOR_Base **_Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Here the sought value arrives as a ulong. The comparison is still on the raw 64-bit pattern,
    /// so this finds the same slot as the pointer form for the same bits.
    /// </summary>
    internal static unsafe JALDENOR_Base **FindBaseItemByValueRaw(JALDENOR_Base **_First, JALDENOR_Base **_Last, ulong _Val)
    {
        return (JALDENOR_Base **)__std_find_trivial_8(_First, _Last, _Val);
    }

    /// <summary>
    /// Stores the MoveFromPointHelper pointer in the first eight bytes and returns the object. The
    /// helper is not dereferenced and no ownership is taken.
    /// </summary>
    internal static unsafe g.__l2.axk *InitMoveFromPointHelperK(g.__l2.axk *a, MoveFromPointHelper *_This)
    {
        *(long *)a = (long)_This;
        return a;
    }

    /// <summary>
    /// Does the same as InitMoveFromPointHelperK for the axl type. Both keep only the raw helper
    /// address.
    /// </summary>
    internal static unsafe g.__l2.axl *InitMoveFromPointHelperL(g.__l2.axl *a, MoveFromPointHelper *_This)
    {
        *(long *)a = (long)_This;
        return a;
    }

    internal static unsafe g.__l2.axk *ReturnHelperKHandle(g.__l2.axk *_Arg)
    {
        return _Arg;
    }

    internal static unsafe g.__l2.axl *ReturnHelperLHandle(g.__l2.axl *_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Frees the 16-byte block only when _Dealloc is true. A false flag leaves the memory
    /// untouched.
    /// </summary>
    internal static unsafe void ReleaseAxmBuffer(NativeLayouts.axm *a, bool _Dealloc)
    {
        if (_Dealloc)
            delete(a, 16uL);
    }

    internal static unsafe void ReleaseAxnBuffer(NativeLayouts.axn *a, bool _Dealloc)
    {
        if (_Dealloc)
            delete(a, 16uL);
    }

    internal static unsafe bool HelperKIsValid(g.__l2.axk *_Arg)
    {
        return true;
    }

    internal static unsafe bool HelperLIsValid(g.__l2.axl *_Arg)
    {
        return true;
    }

    internal static unsafe g.__l2.axl *ReturnHelperLValue(g.__l2.axl *_Val)
    {
        return _Val;
    }

    internal static unsafe g.__l2.axl *ReturnHelperLAlias(g.__l2.axl *_Arg)
    {
        return _Arg;
    }

    internal static unsafe g.__l2.axk *ReturnHelperKValue(g.__l2.axk *_Val)
    {
        return _Val;
    }

    internal static unsafe g.__l2.axk *ReturnHelperKAlias(g.__l2.axk *_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copies the stored eight-byte helper address from the source into a and returns a. Afterwards
    /// both objects point at the same helper.
    /// </summary>
    internal static unsafe g.__l2.axl *AssignHelperL(g.__l2.axl *a, g.__l2.axl *_)
    {
        *(long *)a = *(long *)_;
        return a;
    }

    /// <summary>
    /// Performs the same eight-byte copy for the axk type. No helper object is cloned.
    /// </summary>
    internal static unsafe g.__l2.axk *AssignHelperK(g.__l2.axk *a, g.__l2.axk *_)
    {
        *(long *)a = *(long *)_;
        return a;
    }

    internal static unsafe g.__l2.axl *ReturnHelperLRef(g.__l2.axl *_Arg)
    {
        return _Arg;
    }

    internal static unsafe g.__l2.axk *ReturnHelperKRef(g.__l2.axk *_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// This third PlacementNew overload hands back _Where for its own tag type. The size argument
    /// is ignored.
    /// </summary>
    internal static unsafe void *PlacementNew(ulong _, void *_Where, ao.__clr_placement_new_t A_2)
    {
        return _Where;
    }

    /// <summary>
    /// Reinterprets afu as aga at the same address. Code reached through the result reads the afu
    /// memory with the aga layout.
    /// </summary>
    internal static unsafe NativeLayouts.aga *CastAfuToAga(NativeLayouts.afu *a)
    {
        return (NativeLayouts.aga *)a;
    }

    internal static unsafe NativeLayouts.aga *ReturnAgaWithAllocator(NativeLayouts.aga *a, NativeLayouts.aga *_Al)
    {
        return a;
    }

    internal static unsafe NativeLayouts.aga *AssignAgaCopy(NativeLayouts.aga *a, NativeLayouts.aga *_)
    {
        return a;
    }

    internal static unsafe NativeLayouts.aga *CastAgcToAga(NativeLayouts.NativeBlock24_5 *a)
    {
        return (NativeLayouts.aga *)a;
    }

    /// <summary>
    /// Swaps in the new value and hands back the old one. If the slot held G1 and _New_val points
    /// at G2, the slot ends holding G2 and G1 is returned.
    /// </summary>
    internal static unsafe JALDENOR_Group **ExchangeGroupSlot(JALDENOR_Group ***_Val, void **_New_val)
    {
        // The old value must be read before the write below, because once the write runs it is
        // gone.
        JALDENOR_Group **oldVal = (JALDENOR_Group **)*(long *)_Val;
        *(long *)_Val = *(long *)_New_val;
        return oldVal;
    }

    internal static unsafe NativeLayouts.RawBuffer *ReturnReHandle(NativeLayouts.RawBuffer *_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Follows the same exchange pattern as ExchangeGroupSlot for a JALDENOR_Base pointer slot. The
    /// displaced value is returned so the caller can dispose of it.
    /// </summary>
    internal static unsafe JALDENOR_Base **ExchangeBaseSlot(JALDENOR_Base ***_Val, void **_New_val)
    {
        JALDENOR_Base **oldVal = (JALDENOR_Base **)*(long *)_Val;
        *(long *)_Val = *(long *)_New_val;
        return oldVal;
    }

    /// <summary>
    /// Releases the block only when its stored eight-byte value is nonzero, so an empty handle
    /// produces no call to rrt.
    /// </summary>
    internal static unsafe void FreeAxuBlock(NativeLayouts.axu *a)
    {
        // The signed value is reinterpreted as unsigned, so every nonzero bit pattern counts as
        // present, including ones that would be negative as a long.
        ulong old = (ulong)*(long *)a;
        if (old != 0uL)
            rrt(old);
    }

    internal static unsafe NativeLayouts.DoubleAllocator *ReturnZaHandle(NativeLayouts.DoubleAllocator *a)
    {
        return a;
    }

    /// <summary>
    /// 2305843009213693951 is 2^61 - 1, the largest count whose eight-byte total still fits in 64
    /// bits. 2^61 elements times 8 would wrap to 0.
    /// </summary>
    internal static unsafe void ReserveAfuCapacity(NativeLayouts.afu *a, ulong _Newcapacity)
    {
        // Any request above the bound goes to wmf before wmg is called. A request exactly at the
        // bound still passes on to wmg.
        if (_Newcapacity > 2305843009213693951uL)
            wmf();
        wmg(a, _Newcapacity);
    }

    /// <summary>
    /// Returns the same bound that ReserveAfuCapacity checks. The two values must stay equal, or
    /// reported and enforced limits would disagree.
    /// </summary>
    internal static unsafe ulong MaxAfuCapacity(NativeLayouts.afu *_)
    {
        return 2305843009213693951uL;
    }

    /// <summary>
    /// Uses the same 2^61 - 1 bound as AllocateGroupArray for eight-byte group pointers.
    /// </summary>
    internal static unsafe ulong MaxAgaCapacity(NativeLayouts.aga *_)
    {
        return 2305843009213693951uL;
    }

    internal static unsafe NativeLayouts.aga *ReturnAgaAllocator(NativeLayouts.aga *_Arg)
    {
        return _Arg;
    }

    internal static unsafe JALDENOR_Group ***ReturnGroupIterator(JALDENOR_Group ***_Arg)
    {
        return _Arg;
    }

    internal static unsafe JALDENOR_Group ***ReturnGroupIteratorAlias(JALDENOR_Group ***_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Dereferences the iterator once to reach the group pointer slot it designates. The group
    /// object is not touched.
    /// </summary>
    internal static unsafe JALDENOR_Group **ReadGroupIteratorTarget(JALDENOR_Group ***_It)
    {
        return (JALDENOR_Group **)*(long *)_It;
    }

    internal static unsafe JALDENOR_Group **ReadGroupSlot(JALDENOR_Group ***_Val)
    {
        return (JALDENOR_Group **)*(long *)_Val;
    }

    /// <summary>
    /// Reads the count as a signed long and converts it to ulong. A stored -1 becomes
    /// 18446744073709551615, which is above the limit checked in AllocateGroupArray.
    /// </summary>
    internal static unsafe JALDENOR_Group **AllocateGroupsFromCount(NativeLayouts.aga *_Al, ulong *_Count)
    {
        return AllocateGroupArray(_Al, (ulong)*(long *)_Count);
    }

    internal static unsafe void NoOpAxvRelease(NativeLayouts.axv *a)
    {
    }

    /// <summary>
    /// Sizes a raw array of group pointers at eight bytes each. The allocator argument is not read.
    /// </summary>
    internal static unsafe JALDENOR_Group **AllocateGroupArray(NativeLayouts.aga *_, ulong _Count)
    {
        // This guard keeps the multiplication below from overflowing. For example, 2^61 would give
        // 2^61 * 8 = 2^64, which wraps to 0 bytes.
        if (_Count > 2305843009213693951uL)
            pul();
        ulong size = _Count * 8uL;
        void *result;
        // The allocation route depends on the byte size. 512 pointers make 4096 bytes and go to
        // pum, 3 pointers make 24 bytes and go to @new, and 0 pointers return null with no
        // allocation.
        if (size >= 4096uL)
            result = pum(size);
        else if (size != 0uL)
            result = @new(size);
        else
            result = null;
        return (JALDENOR_Group **)result;
    }

    internal static unsafe JALDENOR_Group ***ReturnGroupSlotAlias(JALDENOR_Group ***_Arg)
    {
        return _Arg;
    }

    internal static unsafe JALDENOR_Group **ReturnGroupPointer(JALDENOR_Group **_Ptr)
    {
        return _Ptr;
    }

    internal static unsafe JALDENOR_Group **ReturnGroupPointerAlias(JALDENOR_Group **_Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Writes the group pointer held at a into the slot _Ptr. The allocator parameter is not used
    /// and the previous slot value is discarded.
    /// </summary>
    internal static unsafe void AssignGroupPointer(NativeLayouts.aga *_, JALDENOR_Group **_Ptr, JALDENOR_Group **a)
    {
        *(long *)_Ptr = *(long *)a;
    }

    /// <summary>
    /// This overload for the bt tag type likewise returns the given storage address without
    /// allocating.
    /// </summary>
    internal static unsafe void *PlacementNew(ulong _, void *_Where, bt.__clr_placement_new_t A_2)
    {
        return _Where;
    }

    internal static unsafe void MoveWithSnapPointOnScene(MoveWithSnapPointsPluginNative *a, glm.GroupFrame *pointOnScene)
    {
    }

    /// <summary>
    /// This follows the same deleting-destructor pattern for FirstObjectToSnap. wnj always runs,
    /// and the 336-byte block is freed only when bit 0 of deleteFlags is set.
    /// </summary>
    internal static unsafe void *DeleteFirstObjectToSnap(FirstObjectToSnap *_, uint deleteFlags)
    {
        wnj(_);
        if ((deleteFlags & 1u) != 0u)
            delete(_, 336uL);
        return _;
    }

    /// <summary>
    /// Delegates the copy to zer with both sides viewed as JALDENOR_TransformMatrix at their own
    /// addresses. The destination is returned so the call can be chained.
    /// </summary>
    internal static unsafe NativeLayouts.ayd *AssignTransformMatrix(NativeLayouts.ayd *a, NativeLayouts.ayd *_)
    {
        zer((JALDENOR_TransformMatrix *)a, (JALDENOR_TransformMatrix *)_);
        return a;
    }

    internal static unsafe void ClearTransformMatrixAyd(NativeLayouts.ayd *_)
    {
        zeu((JALDENOR_TransformMatrix *)_);
    }

    /// <summary>
    /// Keeps only the plugin's address in the first eight bytes. The InitSnapHelper methods below
    /// all follow this pattern, each for its own type.
    /// </summary>
    internal static unsafe fc.__l5.aye *InitSnapHelperE(fc.__l5.aye *a, MoveWithSnapPointsPluginNative *_This)
    {
        *(long *)a = (long)_This;
        return a;
    }

    internal static unsafe fc.__l5.ayf *InitSnapHelperF(fc.__l5.ayf *a, MoveWithSnapPointsPluginNative *_This)
    {
        *(long *)a = (long)_This;
        return a;
    }

    /// <summary>
    /// Views the snap plugin through its JALDENOR_ScenePlugin base and calls zfq with false. No
    /// other state on the plugin is changed here.
    /// </summary>
    internal static unsafe void DetachSnapPlugin(MoveWithSnapPointsPluginNative *_)
    {
        zfq((JALDENOR_ScenePlugin *)_, false);
    }

    internal static unsafe fg.__l14.ayh *InitSnapHelperH(fg.__l14.ayh *a, MoveWithSnapPointsPluginNative *_This)
    {
        *(long *)a = (long)_This;
        return a;
    }

    internal static unsafe fg.__l20.ayi *InitSnapHelperI(fg.__l20.ayi *a, MoveWithSnapPointsPluginNative *_This)
    {
        *(long *)a = (long)_This;
        return a;
    }

    internal static unsafe fg.__l26.ayj *InitSnapHelperJ(fg.__l26.ayj *a, MoveWithSnapPointsPluginNative *_This)
    {
        *(long *)a = (long)_This;
        return a;
    }

    /// <summary>
    /// Returns the qh pointer held in the first eight bytes of the block, without validating it.
    /// </summary>
    internal static unsafe NativeLayouts.qh *ReadQhFromAyl(NativeLayouts.EightByteBlock37 *a)
    {
        return (NativeLayouts.qh *)*(long *)a;
    }

    /// <summary>
    /// Two iterators differ exactly when their stored eight-byte addresses differ. Nothing else in
    /// the block takes part in the comparison.
    /// </summary>
    internal static unsafe bool AreIteratorsNotEqual(NativeLayouts.EightByteBlock15 *a, NativeLayouts.EightByteBlock15 *_Right)
    {
        return *(long *)a != *(long *)_Right;
    }

    /// <summary>
    /// Reads the first eight bytes of the 24-byte block as an aya pointer.
    /// </summary>
    internal static unsafe NativeLayouts.aya *ReadAyaFromAyn(NativeLayouts.Block24_46 *a)
    {
        return (NativeLayouts.aya *)*(long *)a;
    }

    /// <summary>
    /// Hands the whole 24-byte block to wqh. Any pointers read from it beforehand, such as through
    /// ReadAyaFromAyn, should not be relied on after this call.
    /// </summary>
    internal static unsafe void ClearAynContainer(NativeLayouts.Block24_46 *a)
    {
        wqh(a);
    }

    /// <summary>
    /// Returns the pointer held in the first eight bytes of the command block.
    /// </summary>
    internal static unsafe IH_Command **ReadCommandSlot(NativeLayouts.Block24_22 *a)
    {
        return (IH_Command **)*(long *)a;
    }

    /// <summary>
    /// Passes the slot pointer to wro together with the container. The write itself happens there,
    /// not here.
    /// </summary>
    internal static unsafe void WriteCommandSlot(NativeLayouts.Block24_22 *a, IH_Command **_Val)
    {
        wro(a, _Val);
    }

    internal static unsafe void ClearAxzContainer(NativeLayouts.Block24_22 *a)
    {
        wqj(a);
    }

    /// <summary>
    /// Copies the first eight bytes of the source block into result and returns result, so the
    /// caller receives the value through its own storage.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock37 *AssignAylFromUz(NativeLayouts.Block24_43 *a, NativeLayouts.EightByteBlock37 *result)
    {
        *(long *)result = *(long *)a;
        return result;
    }

    /// <summary>
    /// Reports presence by testing the first eight bytes for nonzero. A zero value gives false.
    /// </summary>
    internal static unsafe bool HasQhElements(NativeLayouts.qh *a)
    {
        return !(*(long *)a == 0L);
    }

    /// <summary>
    /// Stores the node pointer as the iterator's value and returns the iterator.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock37 *InitAylFromQh(NativeLayouts.EightByteBlock37 *a, NativeLayouts.qh *_Pnode, NativeLayouts._Container_base0 *_Pcont)
    {
        *(long *)a = (long)_Pnode;
        return a;
    }

    /// <summary>
    /// Moves the iterator back by one eight-byte slot, that is, one IH_Command pointer. An iterator
    /// at 1024 moves to 1016, and it is not checked against the start of the range.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock31 *StepBackAxy(NativeLayouts.EightByteBlock31 *a)
    {
        *(long *)a -= 8L;
        return a;
    }

    /// <summary>
    /// Returns the command slot the iterator currently designates, without reading the command it
    /// points to.
    /// </summary>
    internal static unsafe IH_Command **ReadCommandFromAxy(NativeLayouts.EightByteBlock31 *a)
    {
        return (IH_Command **)*(long *)a;
    }

    /// <summary>
    /// Compares the two stored addresses for equality. It is the counterpart of
    /// AreIteratorsNotEqual.
    /// </summary>
    internal static unsafe bool AreIteratorsEqual(NativeLayouts.EightByteBlock15 *a, NativeLayouts.EightByteBlock15 *_Right)
    {
        return *(long *)a == *(long *)_Right;
    }

    /// <summary>
    /// This iterator steps in 16-byte elements, so one advance from 1000 gives 1016. No end check
    /// is made.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock15 *AdvanceAym(NativeLayouts.EightByteBlock15 *a)
    {
        *(long *)a += 16L;
        return a;
    }

    internal static unsafe NativeLayouts.qh *ReadQhFromAym(NativeLayouts.EightByteBlock15 *a)
    {
        return (NativeLayouts.qh *)*(long *)a;
    }

    /// <summary>
    /// Stores the element pointer and returns the iterator. The _Pvector argument leaves no trace
    /// in the result.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock15 *InitAymFromQh(NativeLayouts.EightByteBlock15 *a, NativeLayouts.qh *_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(long *)a = (long)_Parg;
        return a;
    }

    /// <summary>
    /// Reinterprets the block as ayo at the same address, with no copy or conversion.
    /// </summary>
    internal static unsafe NativeLayouts.ayo *CastAynToAyo(NativeLayouts.Block24_46 *a)
    {
        return (NativeLayouts.ayo *)a;
    }

    internal static unsafe NativeLayouts.ayp *CastAxzToAyp(NativeLayouts.Block24_22 *a)
    {
        return (NativeLayouts.ayp *)a;
    }

    /// <summary>
    /// Copies the container's first eight bytes into the iterator result, so the iterator starts at
    /// the element address stored there.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock31 *AssignAxyFromAxz(NativeLayouts.Block24_22 *_This, NativeLayouts.EightByteBlock31 *result)
    {
        *(long *)result = *(long *)_This;
        return result;
    }

    /// <summary>
    /// Stores the slot address as the iterator's position and returns it for chaining.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock31 *InitAxyFromCommand(NativeLayouts.EightByteBlock31 *_This, IH_Command **_Pnode, NativeLayouts._Container_base0 *_Pcont)
    {
        *(long *)_This = (long)_Pnode;
        return _This;
    }

    /// <summary>
    /// Steps back by one eight-byte command pointer, just as StepBackAxy does for its own type.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock07 *StepBackAyq(NativeLayouts.EightByteBlock07 *_This)
    {
        *(long *)_This -= 8L;
        return _This;
    }

    internal static unsafe IH_Command **ReadCommandFromAyq(NativeLayouts.EightByteBlock07 *_This)
    {
        return (IH_Command **)*(long *)_This;
    }

    /// <summary>
    /// Records the slot address as the iterator's position.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock07 *InitAyqFromCommand(NativeLayouts.EightByteBlock07 *_This, IH_Command **_Parg, NativeLayouts._Container_base0 *_Pvector)
    {
        *(long *)_This = (long)_Parg;
        return _This;
    }

    internal static unsafe void NoOpAymAssign(NativeLayouts.EightByteBlock15 *_Left, NativeLayouts.EightByteBlock15 *_Right)
    {
    }

    internal static unsafe NativeLayouts.ayo *CastAyrToAyo(NativeLayouts.NativeBlock24_105 *a)
    {
        return (NativeLayouts.ayo *)a;
    }

    internal static unsafe NativeLayouts.ayp *CastAysToAyp(NativeLayouts.NativeBlock24_80 *a)
    {
        return (NativeLayouts.ayp *)a;
    }

    /// <summary>
    /// Returns true only when the stored eight bytes are zero. This matches IsNullHandleNegated,
    /// not HasQhElements.
    /// </summary>
    internal static unsafe bool IsQhNotNull(NativeLayouts.qh *_Left, void *A_1)
    {
        return *(long *)_Left == 0L;
    }

    /// <summary>
    /// Views the aya block as a slot holding a transform matrix pointer. The address does not
    /// change.
    /// </summary>
    internal static unsafe JALDENOR_TransformMatrix **CastAyaToTransformMatrix(NativeLayouts.aya *a)
    {
        return (JALDENOR_TransformMatrix **)a;
    }

    /// <summary>
    /// Compares the raw eight-byte values, so only a position difference counts.
    /// </summary>
    internal static unsafe bool AreAykNotEqual(NativeLayouts.ayk *_Left, NativeLayouts.ayk *_Right)
    {
        return *(long *)_Left != *(long *)_Right;
    }

    internal static unsafe NativeLayouts.aya *ReturnAyaAlias(NativeLayouts.aya *_Arg)
    {
        return _Arg;
    }

    internal static unsafe void DestroyCommandRange(IH_Command **_First, IH_Command **_Last, NativeLayouts.ayp *_Al)
    {
    }

    internal static unsafe IH_Command **ReturnCommandSlot(IH_Command **_Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.vl *ReturnVlHandle(NativeLayouts.vl *_Val)
    {
        return _Val;
    }

    internal static unsafe NativeLayouts.EightByteBlock31 *ReturnAxyAlias(NativeLayouts.EightByteBlock31 *_Arg)
    {
        return _Arg;
    }

    internal static unsafe NativeLayouts.TwentyFourByteBlock84 *ReturnAytHandle(NativeLayouts.TwentyFourByteBlock84 *_Val)
    {
        return _Val;
    }

    /// <summary>
    /// Performs the same zer delegation as AssignTransformMatrix and returns the destination.
    /// </summary>
    internal static unsafe NativeLayouts.ayd *AssignTransformMatrixAlt(NativeLayouts.ayd *a, NativeLayouts.ayd *_)
    {
        zer((JALDENOR_TransformMatrix *)a, (JALDENOR_TransformMatrix *)_);
        return a;
    }

    /// <summary>
    /// Reinterprets ayk as the eight-byte iterator type at the same address, without copying.
    /// </summary>
    internal static unsafe NativeLayouts.EightByteBlock31 *CastAykToAxy(NativeLayouts.ayk *a)
    {
        return (NativeLayouts.EightByteBlock31 *)a;
    }

    /// <summary>
    /// Returns true whenever the two stored addresses differ. It is the loop-continue test for
    /// iterators of this type.
    /// </summary>
    internal static unsafe bool AreAyqNotEqual(NativeLayouts.EightByteBlock07 *_Left, NativeLayouts.EightByteBlock07 *_Right)
    {
        return *(long *)_Left != *(long *)_Right;
    }

    internal static unsafe NativeLayouts.ayo *ReturnAyoHandle(NativeLayouts.ayo *a)
    {
        return a;
    }

    internal static unsafe NativeLayouts.ayp *ReturnAypHandle(NativeLayouts.ayp *a)
    {
        return a;
    }

    /// <summary>
    /// Returns true only when both iterators hold the same address.
    /// </summary>
    internal static unsafe bool AreAyqEqual(NativeLayouts.EightByteBlock07 *a, NativeLayouts.EightByteBlock07 *_Right)
    {
        return *(long *)a == *(long *)_Right;
    }

    internal static unsafe void NoOpAyqAssign(NativeLayouts.EightByteBlock07 *_Left, NativeLayouts.EightByteBlock07 *_Right)
    {
    }
}
