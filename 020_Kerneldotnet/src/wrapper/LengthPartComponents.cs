/*
 * Reads one native H_LengthPartComponents entry through the pointer kept by
 * LengthPartComponentsBase. The shape and side flags first call vwm with default(NodeIndex), the
 * value 0 of that enum, and then test the result. Length passes that same index to vwf. Radius and
 * Height are held in managed fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 449, DefaultLabel = "Length Part Component")]
    public class LengthPartComponents : LengthPartComponentsBase
    {
        public unsafe LengthPartComponents(H_LengthPartComponents* pointer) : base(pointer)
        {
        }

        [ContextProperty(TranslateID = 450, DefaultLabel = "Is Straight line?")]
        public unsafe bool IsStraightLine
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True only when vwg returns exactly 0.
                bool r0 = Module1.vwg(Module1.vwm(this.pointer, default(NodeIndex))) == 0;
                GC.KeepAlive(this);
                return r0;
            }
        }

        [ContextProperty(TranslateID = 451, DefaultLabel = "Length")]
        public unsafe double Length
        {
            get
            {
                // Length is always requested at the zero NodeIndex, never at another node.
                double r0 = Module1.vwf(this.pointer, default(NodeIndex));
                GC.KeepAlive(this);
                return r0;
            }
        }

        private double _radius;

        [ContextProperty(TranslateID = 452, DefaultLabel = "Radius")]
        public double Radius
        {
            get
            {
                return _radius;
            }
        }
        private double _height;

        [ContextProperty(TranslateID = 112, DefaultLabel = "Height")]
        public double Height
        {
            get
            {
                return _height;
            }
        }

        [ContextProperty(TranslateID = 459, DefaultLabel = "Is Left?")]
        public unsafe bool IsLeft
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // Only a strictly positive ahwj result counts as left; zero or a negative value
                // gives false.
                bool r0 = Module1.ahwj(Module1.vwd(Module1.vwm(this.pointer, default(NodeIndex)))) > 0;
                GC.KeepAlive(this);
                return r0;
            }
        }
    }

}
