// Stand-in for the native kernel's frame and framework type references, as far as the 3D
// framework (003_Framework3D) uses them. A frame record holds what the framework writes into it
// (sash count, edge type indexes, the place of its cross section) and nothing else: no construction type (0) and no text
// variables; its type lists are kernel lists, one of each kind, the node, edge and infill lists beginning with "---". A type reference keeps the element classes set for it. A type reference's model
// object is a new empty block of the kernel's end type.
using System;
using System.Collections.Generic;

internal unsafe partial class Module1
{
    private sealed class FrameRecord
    {
        internal int SashNumber;
        internal readonly List<int> EdgeTypeIndexes = new List<int>();
        // The frame's node, edge, infill, add-on infill and composition type lists.
        internal readonly IntPtr[] TypeLists = new IntPtr[5];
        internal readonly float[][] CrossSectionVectors = { new[] { float.MaxValue, float.MaxValue, float.MaxValue }, new[] { float.MaxValue, float.MaxValue, float.MaxValue } };
    }

    private static readonly Dictionary<IntPtr, FrameRecord> frameRecords = new Dictionary<IntPtr, FrameRecord>();

    private static H_FrameworkTypeReferenceList* FrameTypeList(H_3DFramework* frame, int kind)
    {
        FrameRecord record = Frame(frame);
        if (record.TypeLists[kind] == IntPtr.Zero)
        {
            record.TypeLists[kind] = (IntPtr)NativeHeap.Block(sizeof(H_FrameworkTypeReferenceList));
            // A frame's node, edge, infill and add-on infill lists begin with their root type,
            // "---" (no type), which the editor keeps at index 0.
            if (kind < 4)
            {
                H_FrameworkTypeReference* root = TypeReference_Create();
                TypeReference_SetName(root, "---");
                TypeReferences((void*)record.TypeLists[kind]).Add((IntPtr)root);
            }
        }
        return (H_FrameworkTypeReferenceList*)record.TypeLists[kind];
    }

    internal static H_FrameworkTypeReferenceList* Framework_NodeTypes(H_3DFramework* frame) { return FrameTypeList(frame, 0); }
    internal static H_FrameworkTypeReferenceList* Framework_EdgeTypes(H_3DFramework* frame) { return FrameTypeList(frame, 1); }
    internal static H_FrameworkTypeReferenceList* Framework_InfillTypes(H_3DFramework* frame) { return FrameTypeList(frame, 2); }
    internal static H_FrameworkTypeReferenceList* Framework_AddonInfillTypes(H_3DFramework* frame) { return FrameTypeList(frame, 3); }
    internal static H_FrameworkTypeReferenceList* Framework_CompositionTypes(H_3DFramework* frame) { return FrameTypeList(frame, 4); }

    private static FrameRecord Frame(H_3DFramework* frame)
    {
        lock (frameRecords)
        {
            FrameRecord record;
            if (!frameRecords.TryGetValue((IntPtr)frame, out record))
                frameRecords[(IntPtr)frame] = record = new FrameRecord();
            return record;
        }
    }

    internal static int Framework_GetConstructionType(H_3DFramework* frame) { return 0; }
    internal static void Framework_SetSashNumber(H_3DFramework* frame, int count) { Frame(frame).SashNumber = count; }
    internal static void Framework_ClearEdgeTypeIndexes(H_3DFramework* frame) { Frame(frame).EdgeTypeIndexes.Clear(); }
    internal static void Framework_AddEdgeTypeIndex(H_3DFramework* frame, int index) { Frame(frame).EdgeTypeIndexes.Add(index); }
    internal static sbyte* Framework_Gets(H_3DFramework* frame, sbyte* name) { return null; }
    // The cross section's vectors: 0 its vertical position, 1 the normal of its covering face's plane.
    internal static void Framework_GetCrossSectionVector(H_3DFramework* frame, int which, float* x, float* y, float* z)
    {
        float[] v = Frame(frame).CrossSectionVectors[which];
        *x = v[0]; *y = v[1]; *z = v[2];
    }
    internal static void Framework_SetCrossSectionVector(H_3DFramework* frame, int which, float x, float y, float z)
    {
        Frame(frame).CrossSectionVectors[which] = new[] { x, y, z };
    }

    internal static HM_EndNodeType* TypeReference_GenerateEndNodeType(H_FrameworkTypeReference* type, H_3DFramework* frame, int edgeEnds)
    {
        return (HM_EndNodeType*)NativeHeap.Block(sizeof(HM_EndNodeType));
    }
    internal static HM_EndEdgeType* TypeReference_GenerateEndEdgeType(H_FrameworkTypeReference* type, H_3DFramework* frame)
    {
        return (HM_EndEdgeType*)NativeHeap.Block(sizeof(HM_EndEdgeType));
    }
    internal static HM_EndInfillType* TypeReference_GenerateEndInfillType(H_FrameworkTypeReference* type, H_3DFramework* frame)
    {
        return (HM_EndInfillType*)NativeHeap.Block(sizeof(HM_EndInfillType));
    }
    internal static HM_EndEdgeType* TypeReference_GetEndEdgeType(H_FrameworkTypeReference* type)
    {
        return (HM_EndEdgeType*)NativeHeap.Block(sizeof(HM_EndEdgeType));
    }

    private static readonly Dictionary<IntPtr, List<int>> typeClasses = new Dictionary<IntPtr, List<int>>();

    private static List<int> Classes(H_FrameworkTypeReference* type)
    {
        lock (typeClasses)
        {
            List<int> classes;
            if (!typeClasses.TryGetValue((IntPtr)type, out classes))
                typeClasses[(IntPtr)type] = classes = new List<int>();
            return classes;
        }
    }

    internal static void TypeReference_ClearClasses(H_FrameworkTypeReference* type) { Classes(type).Clear(); }
    internal static void TypeReference_AddClass(H_FrameworkTypeReference* type, int value) { Classes(type).Add(value); }
    internal static int TypeReference_GetClassCount(H_FrameworkTypeReference* type) { return Classes(type).Count; }
    internal static int TypeReference_GetClass(H_FrameworkTypeReference* type, int index) { return Classes(type)[index]; }

    // The stand-in's end types hold no variables, so no dimension offset either.
    internal static bool HM_EndEdgeType_GetCotationOffsetd(HM_EndEdgeType* endType, double* value) { return false; }

    // The static data of a type's profile as the kernel's catalogue holds it for the type (Young's
    // modulus, Poisson's ratio, weight, resistance, area, section moduli, moments of inertia: SI
    // units); false, with no message, for a type that holds none.
    internal static void TypeReference_SetStaticsData(IntPtr type, double[] values) { NativeRecordValues.Set((void*)type, "StaticsData", values); }
    internal static bool TypeReference_GetStaticsData(H_FrameworkTypeReference* type, double length, double* values, sbyte** message1, sbyte** message2)
    {
        double[] data = NativeRecordValues.Get<double[]>(type, "StaticsData");
        for (int i = 0; data != null && i < data.Length; i++)
            values[i] = data[i];
        return data != null;
    }
    // An infill's weight is that of its glass: 2.5 kg/m2 for each millimetre of its thickness.
    internal static bool HM_EndInfillType_GetWeight(HM_EndInfillType* endType, double* value)
    {
        *value = 2.5 * HM_EndInfillType_GetThickness(endType);
        return true;
    }


}
