using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.Framework
{
    // What the 3D framework reads from and writes into the kernel's frame: its construction
    // (building) type, the sash count and the edge type indexes of a single rectangle, and the
    // frame's text variables (the edge types of the sash sides), and where its cross section was
// taken.
    public partial class FrameworkPtr
    {
        public unsafe BuildingTypeEnum FrameworkConstructionType
        {
            get
            {
                int result = Module1.Framework_GetConstructionType(pointer);
                GC.KeepAlive(this);
                return (BuildingTypeEnum)result;
            }
        }

        public unsafe int SashNumber
        {
            set
            {
                Module1.Framework_SetSashNumber(pointer, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>The edge type indexes around a single rectangle; null clears them.</summary>
        public unsafe List<int> EdgeTypeIndexes
        {
            set
            {
                Module1.Framework_ClearEdgeTypeIndexes(pointer);
                if (value != null)
                    foreach (int index in value)
                        Module1.Framework_AddEdgeTypeIndex(pointer, index);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Where the cross section of the frame was last placed (float.MaxValue when it never was).</summary>
        public unsafe GlmSharp.vec3 CrossSectionVerticalPosition
        {
            get
            {
                GlmSharp.vec3 result;
                Module1.Framework_GetCrossSectionVector(pointer, 0, &result.x, &result.y, &result.z);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.Framework_SetCrossSectionVector(pointer, 0, value.x, value.y, value.z);
                GC.KeepAlive(this);
            }
        }

        /// <summary>The normal of the covering face's plane that the cross section was taken in.</summary>
        public unsafe GlmSharp.vec3 CrossSectionCovFacePlaneNormVect
        {
            get
            {
                GlmSharp.vec3 result;
                Module1.Framework_GetCrossSectionVector(pointer, 1, &result.x, &result.y, &result.z);
                GC.KeepAlive(this);
                return result;
            }
            set
            {
                Module1.Framework_SetCrossSectionVector(pointer, 1, value.x, value.y, value.z);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// The text of the named variable; value is left as it was, and false returned, when the
        /// frame has none.
        /// </summary>
        public unsafe bool Gets(string name, ref string value)
        {
            IntPtr text = Marshal.StringToHGlobalAnsi(name);
            try
            {
                sbyte* result = Module1.Framework_Gets(pointer, (sbyte*)text);
                GC.KeepAlive(this);
                if (result == null)
                    return false;
                value = Marshal.PtrToStringAnsi((IntPtr)result);
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(text);
            }
        }
    }
}
