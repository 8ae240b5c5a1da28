/*
 * Gathers static helpers that share no state: a projective transform of point lists, mappings from
 * one enum to another enum or to text, selection propagation through parts-list trees, ribbon
 * relayout, and lookups and toggles over the tree and the scene graph. The recursive helpers walk
 * their trees depth-first and stop at the leaves. The unsafe helpers allocate a native block of
 * fixed size and construct it inside try/finally, so a throwing constructor still releases the
 * block. Each of them returns the constructed pointer, or null when allocation failed.
 */
using System;
using Ccs;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Velranex;
using DevComponents.DotNetBar;
using Framework3D.VirtualDatabase;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.SceneGraph;

internal partial class Module1
{
    /// <summary>
    /// Treats each point as the row vector (x, y, z, 1) multiplied by m. The fourth row (m41..m43)
    /// is the translation and the fourth column gives w. The result is a new list in the same
    /// order, and an empty input gives an empty list.
    /// </summary>
    internal static List<Vect3> HomogenTransform(List<Vect3> poly, Matrix4x4 m)
    {
        double distance;
        List<Vect3> list = new();
        List<Vect3>.Enumerator enumerator = poly.GetEnumerator();
        if (enumerator.MoveNext())
        {
            // The sixteen matrix entries are read once before the loop instead of once per point.
            double m21 = m.m21;
            double m11 = m.m11;
            double m31 = m.m31;
            double m41 = m.m41;
            double m22 = m.m22;
            double m12 = m.m12;
            double m32 = m.m32;
            double m42 = m.m42;
            double m23 = m.m23;
            double m13 = m.m13;
            double m33 = m.m33;
            double m43 = m.m43;
            double m24 = m.m24;
            double m14 = m.m14;
            double m34 = m.m34;
            double m44 = m.m44;
            Vect3 vect2;
            do
            {
                Vect3 current = enumerator.Current;
                double y = current.y;
                double x = current.x;
                double z = current.z;
                // Example: with an identity matrix except m41 = 5, point (1, 2, 3) gives tx = 6,
                // ty = 2, tz = 3 and w = 1, so the result is (6, 2, 3).
                double tx = ((m11 * x) + (m21 * y)) + (m31 * z) + m41;
                double ty = ((m12 * x) + (m22 * y)) + (m32 * z) + m42;
                double tz = ((m13 * x) + (m23 * y)) + (m33 * z) + m43;
                distance = ((m14 * x) + (m24 * y)) + (m34 * z) + m44;
                // Only a w whose magnitude exceeds 1E-05 is inverted. Otherwise the raw w itself
                // is used as the factor below. Example: m44 = 2 with the rest identity gives w =
                // 0.5 after inversion, halving every coordinate.
                if (Math.Abs(distance) > 1E-05)
                {
                    distance = 1.0 / distance;
                }
                vect2 = new Vect3(distance * tx, distance * ty, distance * tz);
                list.Add(vect2);
            }
            while (enumerator.MoveNext());
        }
        return list;
    }

    /// <summary>
    /// Any enum value without a case, like NoPrefix and None, yields the empty string.
    /// </summary>
    internal static string prefixToString(ePrefix prefix)
    {
        switch (prefix)
        {
            case ePrefix.A:
                return "A";

            case ePrefix.B:
                return "B";

            case ePrefix.C:
                return "C";

            case ePrefix.D:
                return "D";

            case ePrefix.AS:
                return "AS";

            case ePrefix.BS:
                return "BS";

            case ePrefix.CS:
                return "CS";

            case ePrefix.DS:
                return "DS";

            case ePrefix.AE:
                return "AE";

            case ePrefix.BE:
                return "BE";

            case ePrefix.CE:
                return "CE";

            case ePrefix.DE:
                return "DE";

            case ePrefix.NoPrefix:
            case ePrefix.None:
                return "";
        }
        return "";
    }

    /// <summary>
    /// Values other than EXTERNAL and INTERNAL map to e_unknown.
    /// </summary>
    internal static E_CrossSectionDimensionsType getCrossSectionDimensionsType(
        CrossSectionDimensionsTypeEnum dimensionsType
    )
    {
        switch (dimensionsType)
        {
            case CrossSectionDimensionsTypeEnum.EXTERNAL:
                return E_CrossSectionDimensionsType.e_external;

            case CrossSectionDimensionsTypeEnum.INTERNAL:
                return E_CrossSectionDimensionsType.e_internal;
        }
        return E_CrossSectionDimensionsType.e_unknown;
    }

    /// <summary>
    /// Values other than HORIZONTAL and VERTICAL map to e_unknown.
    /// </summary>
    internal static E_ViewCrossSectionDirection getCrossSectionDirection(
        CrossSectionDirectionEnum direction
    )
    {
        switch (direction)
        {
            case CrossSectionDirectionEnum.HORIZONTAL:
                return E_ViewCrossSectionDirection.e_horizontal;

            case CrossSectionDirectionEnum.VERTICAL:
                return E_ViewCrossSectionDirection.e_vertical;
        }
        return E_ViewCrossSectionDirection.e_unknown;
    }

    /// <summary>
    /// Selects the part before its children, then recurses depth-first, so every descendant part
    /// receives the same propagating selection. A part without children ends the recursion.
    /// </summary>
    internal static void PropagateSelectionToChildrenParts(HN_PL_Part summaryPart)
    {
        summaryPart.SelectWithPropagationToIncludedPartsAndGraphicsRepresentations(true);
        List<HN_PL_Part>.Enumerator enumerator = summaryPart.GetChildrenParts().GetEnumerator();
        if (enumerator.MoveNext())
        {
            do
            {
                PropagateSelectionToChildrenParts(enumerator.Current);
            }
            while (enumerator.MoveNext());
        }
    }

    /// <summary>
    /// Returns true when the included part ends up selected. A part with no graphics
    /// representations is selected directly. Otherwise it is selected only if at least one
    /// representation was matched through the native selected-included-part object.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool MakeDeepSelections(
        HN_PL_IncludedPart includedPart,
        H_PartsList_SelectedIncludedPart* selectedIncludedPart
    )
    {
        // Constant true, used below as the value pdg must return for a representation to count as
        // selected.
        var isSelected = true;
        if (includedPart.GetGraphicsRepresentations().Count == 0)
        {
            includedPart.Select(true);
            return true;
        }

        H_PartsList_SelectedVisualPart* selectedVisualPart2;
        // Despite the name, one matching representation is enough to set this to true.
        var isFullySelectedIncludedPart = false;
        List<HN_PL_GraphicRepresentation>.Enumerator enumerator =
            includedPart.GetGraphicsRepresentations().GetEnumerator();
        if (enumerator.MoveNext())
        {
            do
            {
                HN_PL_GraphicRepresentation current = enumerator.Current;
                // A 48-byte native block is allocated for each representation and built by pdk
                // from that representation's native graph object.
                H_PartsList_SelectedVisualPart* selectedVisualPart1 =
                    (H_PartsList_SelectedVisualPart*)@new(48UL);
                bool freed = false;
                try
                {
                    if (selectedVisualPart1 != null)
                    {
                        selectedVisualPart2 = pdk(
                            selectedVisualPart1,
                            current.GetNativeGraphObject()
                        );
                    }
                    else
                    {
                        selectedVisualPart2 = null;
                    }
                    // Reached only if pdk did not throw. If it did, the finally block deletes the
                    // raw allocation so it is not leaked.
                    freed = true;
                }
                finally
                {
                    if (!freed)
                    {
                        delete(selectedVisualPart1, 48UL);
                    }
                }
                pdj(selectedVisualPart2, true);
                // pdh receives the temporary and returns a separate pointer. That pointer is the
                // one tested below, after the temporary has been passed to pcg and deleted.
                H_PartsList_SelectedVisualPart* ptr = pdh(selectedIncludedPart, selectedVisualPart2);
                if (selectedVisualPart2 != null)
                {
                    pcg(selectedVisualPart2);
                    delete(selectedVisualPart2, 48UL);
                }
                if (ptr != null && pdg(ptr) == isSelected)
                {
                    current.Select();
                    isFullySelectedIncludedPart = true;
                }
            }
            while (enumerator.MoveNext());
        }
        // Called even when nothing matched, so the included part is explicitly set to unselected
        // in that case.
        includedPart.Select(isFullySelectedIncludedPart);
        return isFullySelectedIncludedPart;
    }

    internal static int MakeMfcColor(int A_iColor)
    {
        return 0;
    }

    /// <summary>
    /// Only children that are RibbonBar recalculate their layout; other controls are skipped. The
    /// panel's PerformLayout runs after every bar has recalculated.
    /// </summary>
    internal static void UpdateRibbonTabLayout(RibbonPanel ribbonPanel)
    {
        IEnumerator enumerator = ribbonPanel.Controls.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                if (enumerator.Current is RibbonBar ribbonBar)
                {
                    ribbonBar.RecalcLayout();
                }
            }
        }
        finally
        {
            // IEnumerator itself is not IDisposable, so the enumerator is disposed only when its
            // runtime type supports it.
            if (enumerator is IDisposable disposable)
            {
                disposable.Dispose();
            }
        }
        ribbonPanel.PerformLayout();
    }

    /// <summary>
    /// Lists the part types treated as permanent data; any type not named here, including
    /// VELRANEX_PT_JOB, gives false.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isPermanentData(VELRANEX_pt_type type) =>
        type switch
        {
            VELRANEX_pt_type.VELRANEX_PT_BALCONYWALL
            or VELRANEX_pt_type.VELRANEX_PT_BALCONYWALLELEMENTS
            or VELRANEX_pt_type.VELRANEX_PT_BALLUST
            or VELRANEX_pt_type.VELRANEX_PT_BALUSTRADEELEMENTS
            or VELRANEX_pt_type.VELRANEX_PT_BASEMENTWALL
            or VELRANEX_pt_type.VELRANEX_PT_BONDSTRUT
            or VELRANEX_pt_type.VELRANEX_PT_BRACINGELEMENTS
            or VELRANEX_pt_type.VELRANEX_PT_CEILING
            or VELRANEX_pt_type.VELRANEX_PT_COMPONENT
            or VELRANEX_pt_type.VELRANEX_PT_CONSOLE
            or VELRANEX_pt_type.VELRANEX_PT_COVERINGLOWER
            or VELRANEX_pt_type.VELRANEX_PT_COVERINGUPPER
            or VELRANEX_pt_type.VELRANEX_PT_COVERINGUPPERPIRHFLAT
            or VELRANEX_pt_type.VELRANEX_PT_COVERINGUPPERPIRLFLAT
            or VELRANEX_pt_type.VELRANEX_PT_CUTBACK
            or VELRANEX_pt_type.VELRANEX_PT_DENSEFRAME
            or VELRANEX_pt_type.VELRANEX_PT_DENSEFRAMEELEMENTS
            or VELRANEX_pt_type.VELRANEX_PT_DGOPTIONMARK
            or VELRANEX_pt_type.VELRANEX_PT_FENCE
            or VELRANEX_pt_type.VELRANEX_PT_FOUNDATION
            or VELRANEX_pt_type.VELRANEX_PT_FRAMEELEMENTS
            or VELRANEX_pt_type.VELRANEX_PT_FRAMEWORK
            or VELRANEX_pt_type.VELRANEX_PT_FRAMEWORK_OLD
            or VELRANEX_pt_type.VELRANEX_PT_GENERICFRAME
            or VELRANEX_pt_type.VELRANEX_PT_GENERICFRAMEELEMENTS
            or VELRANEX_pt_type.VELRANEX_PT_INFILL
            or VELRANEX_pt_type.VELRANEX_PT_INFILLELEMENT
            or VELRANEX_pt_type.VELRANEX_PT_MANSARDROOF
            or VELRANEX_pt_type.VELRANEX_PT_MANSARDROOFBUILDING
            or VELRANEX_pt_type.VELRANEX_PT_MULLION
            or VELRANEX_pt_type.VELRANEX_PT_PARAPET
            or VELRANEX_pt_type.VELRANEX_PT_PLATFORM
            or VELRANEX_pt_type.VELRANEX_PT_PORCHLOWER
            or VELRANEX_pt_type.VELRANEX_PT_PORCHUPPER
            or VELRANEX_pt_type.VELRANEX_PT_PUMPCELL
            or VELRANEX_pt_type.VELRANEX_PT_RIDGECAPPING
            or VELRANEX_pt_type.VELRANEX_PT_ROOF
            or VELRANEX_pt_type.VELRANEX_PT_ROOF3D
            or VELRANEX_pt_type.VELRANEX_PT_ROOFHATCH
            or VELRANEX_pt_type.VELRANEX_PT_ROOFOBJECT
            or VELRANEX_pt_type.VELRANEX_PT_ROOFTRUSS
            or VELRANEX_pt_type.VELRANEX_PT_ROOFTRUSSBAR
            or VELRANEX_pt_type.VELRANEX_PT_RVKELEMENT
            or VELRANEX_pt_type.VELRANEX_PT_SHEETING
            or VELRANEX_pt_type.VELRANEX_PT_SIDECANOPY
            or VELRANEX_pt_type.VELRANEX_PT_STAIR
            or VELRANEX_pt_type.VELRANEX_PT_STOREY
            or VELRANEX_pt_type.VELRANEX_PT_STRUCTURE
            or VELRANEX_pt_type.VELRANEX_PT_SUPPORT
            or VELRANEX_pt_type.VELRANEX_PT_SWIRLLARMFRAME
            or VELRANEX_pt_type.VELRANEX_PT_TOW
            or VELRANEX_pt_type.VELRANEX_PT_UPPERFLAT
            or VELRANEX_pt_type.VELRANEX_PT_UPPERFLATPIRH
            or VELRANEX_pt_type.VELRANEX_PT_UPPERFLATPIRL
            or VELRANEX_pt_type.VELRANEX_PT_INFILLPIECES
            or VELRANEX_pt_type.VELRANEX_PT_LEG => true,
            _ => false,
        };

    /// <summary>
    /// Walks up through Parent until it reaches a node of type VELRANEX_PT_JOB. Returns null if the
    /// root is reached without finding one or if the start node is null.
    /// </summary>
    internal static HN_Job GetJobItemFromNode(HN_TreeNode selectedNode)
    {
        if (selectedNode == null)
        {
            return null;
        }
        if (selectedNode.TypeObject == VELRANEX_pt_type.VELRANEX_PT_JOB)
        {
            // ItemData is cast directly, so a job node whose ItemData is not an HN_Job throws
            // InvalidCastException instead of returning null.
            return (HN_Job)selectedNode.ItemData;
        }
        // Recurses through each ancestor in turn. The depth of recursion equals the distance from
        // the node to its job ancestor or to the root.
        return GetJobItemFromNode(selectedNode.Parent);
    }

    /// <summary>
    /// Sets ShowIndicators on every ExecutionInfill reachable through Children. Recursion stops at
    /// an ExecutionInfill, so infills nested beneath another infill are left unchanged.
    /// </summary>
    internal static void SetInfillIndicatorsVisible(
        GraphElement elem,
        [MarshalAs(UnmanagedType.U1)] bool infillIndicatorsVisible
    )
    {
        IEnumerator<GraphElement> enumerator = elem.Children.GetEnumerator();
        try
        {
            while (enumerator.MoveNext())
            {
                GraphElement current = enumerator.Current;
                if (current is ExecutionInfill executionInfill)
                {
                    executionInfill.ShowIndicators = infillIndicatorsVisible;
                }
                else
                {
                    SetInfillIndicatorsVisible(current, infillIndicatorsVisible);
                }
            }
        }
        finally
        {
            if (enumerator != null)
            {
                enumerator.Dispose();
            }
        }
    }

    /// <summary>
    /// Allocates a 1256-byte native block and builds the dialog in it with jxl, passing the given
    /// parent window. The caller receives the pointer, which is null if allocation returned null.
    /// </summary>
    internal static unsafe VCDlgConstrTabFramework3D* MakeDlgConstrTabFramework3DWithParent(
        H_Construction* Construction,
        uint uiFrameworkNumber,
        CWnd* pParent
    )
    {
        CDlgConstrTabFramework3D* memory = (CDlgConstrTabFramework3D*)@new(1256UL);
        bool constructed = false;
        CDlgConstrTabFramework3D* dialog;
        try
        {
            if (memory != null)
            {
                dialog = jxl(memory, Construction, uiFrameworkNumber, pParent);
            }
            else
            {
                dialog = null;
            }
            constructed = true;
        }
        finally
        {
            // Runs only when jxl threw: the block is passed with gsd to ___CxxCallUnwindDelDtor
            // before the exception continues.
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&gsd), (void*)memory);
            }
        }
        // The constructed pointer is returned reinterpreted as VCDlgConstrTabFramework3D* without
        // further checks.
        return (VCDlgConstrTabFramework3D*)dialog;
    }

    /// <summary>
    /// Same allocation, construction and unwind handling as MakeDlgConstrTabFramework3DWithParent,
    /// but null is passed to jxl in place of the parent. The pParent argument therefore goes
    /// unused.
    /// </summary>
    internal static unsafe VCDlgConstrTabFramework3D* MakeDlgConstrTabFramework3D(
        H_Construction* Construction,
        uint uiFrameworkNumber,
        CWnd* pParent
    )
    {
        CDlgConstrTabFramework3D* memory = (CDlgConstrTabFramework3D*)@new(1256UL);
        bool constructed = false;
        CDlgConstrTabFramework3D* dialog;
        try
        {
            if (memory != null)
            {
                dialog = jxl(memory, Construction, uiFrameworkNumber, null);
            }
            else
            {
                dialog = null;
            }
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                ___CxxCallUnwindDelDtor((delegate*<void*, void>)(&gsd), (void*)memory);
            }
        }
        return (VCDlgConstrTabFramework3D*)dialog;
    }
}
