/*
 * Exposes a static configuration's boundary condition: whether it is absolute, and its position,
 * taken from the absolute or the relative value according to that flag.
 */
using System;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 922, DefaultLabel = "Static Configuration")]
    public class StaticConfiguration : NativeConfigHandle
    {
        public unsafe StaticConfiguration(H_StaticConfig* t) : base(t) { }
        [ContextProperty(TranslateID = 926, DefaultLabel = "Is Boundary Condition absolute?")]
        public unsafe bool IsBoundaryConditionAbsolute
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool result = ProjectLink.StaticConfig_GetBoundaryConditionIsAbsolute(pointer);
                GC.KeepAlive(this);
                return result;
            }
        }

        [ContextProperty(TranslateID = 928, DefaultLabel = "Boundary Condition position (mm)")]
        public unsafe double BoundaryConditionPosition
        {
            get
            {
                double result;
                // The flag is read again here rather than through IsBoundaryConditionAbsolute, so
                // each read makes two kernel calls; when the flag is false, the relative value is
                // returned under the same property.
                if (ProjectLink.StaticConfig_GetBoundaryConditionIsAbsolute(pointer))
                {
                    result = ProjectLink.StaticConfig_GetBoundaryConditionAbsolute(pointer);
                }
                else
                {
                    result = ProjectLink.StaticConfig_GetBoundaryConditionRelative(pointer);
                }
                GC.KeepAlive(this);
                return result;
            }
        }
    }
}
