using System;
using Kernel.dotnet.Error;

namespace Kernel.dotnet.Framework
{
    // The model object of one element of a framework (a node, an edge, an infill): the kernel
    // generates it from the element's type reference, the framework and the parameters of the
    // element's place (the edge ends meeting in a node, the edge's neighbours, the infill's
    // polygon). A type whose generation fails gives no model object (null).
    public partial class NodeTypeReferencePtr
    {
        public unsafe EndNodeType GenerateModelObject(FrameworkPtr framework, EdgeEndInNodeData[] parameters, ObjectId editId, H_ErrorPtr error)
        {
            HM_EndNodeType* result = Module1.TypeReference_GenerateEndNodeType(this.pointer, framework.ToPointer(), parameters.Length);
            GC.KeepAlive(this);
            return result == null ? null : new EndNodeType(result);
        }
    }

    public partial class EdgeTypeReferencePtr
    {
        public unsafe EndEdgeType GenerateModelObject(FrameworkPtr framework, EndEdgeTypeModelParameter parameter, ObjectId editId, H_ErrorPtr error)
        {
            HM_EndEdgeType* result = Module1.TypeReference_GenerateEndEdgeType(this.pointer, framework.ToPointer());
            GC.KeepAlive(this);
            return result == null ? null : new EndEdgeType(result);
        }

        /// <summary>
        /// The static data of the type's profile for a bar of the given length (SI units): Young's
        /// modulus, Poisson's ratio, weight, resistance, area, section moduli and moments of
        /// inertia. False, with the kernel's messages, when the profile has none.
        /// </summary>
        public unsafe bool GetStaticsData(double length, ref double e, ref double poisson, ref double weight, ref double resistance, ref double area,
            ref double w1, ref double w2, ref double ix, ref double iy, ref string message1, ref string message2)
        {
            double* values = stackalloc double[9];
            sbyte* text1 = null;
            sbyte* text2 = null;
            bool found = Module1.TypeReference_GetStaticsData(this.pointer, length, values, &text1, &text2);
            GC.KeepAlive(this);
            if (text1 != null)
                message1 = new string(text1);
            if (text2 != null)
                message2 = new string(text2);
            if (!found)
                return false;
            e = values[0];
            poisson = values[1];
            weight = values[2];
            resistance = values[3];
            area = values[4];
            w1 = values[5];
            w2 = values[6];
            ix = values[7];
            iy = values[8];
            return true;
        }
    }

    public partial class InfillTypeReferencePtr
    {

        public unsafe EndInfillType GenerateModelObject(FrameworkPtr framework, EndInfillTypeModelParameter parameter, ObjectId editId, H_ErrorPtr error)
        {
            HM_EndInfillType* result = Module1.TypeReference_GenerateEndInfillType(this.pointer, framework.ToPointer());
            GC.KeepAlive(this);
            return result == null ? null : new EndInfillType(result);
        }
    }
}
