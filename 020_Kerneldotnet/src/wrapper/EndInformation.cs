using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 137, DefaultLabel = "End Information")]
    public class EndInformation : EndInformationBase
    {
        public unsafe EndInformation(H_EndInformation* t) : base(t) { }
        /// <summary>
        /// Degree values sit next to the radian values Delta and Phi; each is read separately from
        /// native.
        /// </summary>
        [ContextProperty(TranslateID = 138, DefaultLabel = "Angle (°)")]
        public unsafe double Angle
        {
            get
            {
                double num = Module1.vjx(this.pointer);
                GC.KeepAlive(this);
                return num;
            }
        }

        [ContextProperty(TranslateID = 139, DefaultLabel = "Angle Phi (°)")]
        public unsafe double AnglePhi
        {
            get
            {
                double num = Module1.vjv(this.pointer);
                GC.KeepAlive(this);
                return num;
            }
        }

        [ContextProperty(TranslateID = 140, DefaultLabel = "Angle Delta (°)")]
        public unsafe double AngleDelta
        {
            get
            {
                double num = Module1.vjw(this.pointer);
                GC.KeepAlive(this);
                return num;
            }
        }

        [ContextProperty(TranslateID = 141, DefaultLabel = "Delta (rad)")]
        public unsafe double Delta
        {
            get
            {
                double num = Module1.vju(this.pointer);
                GC.KeepAlive(this);
                return num;
            }
        }

        [ContextProperty(TranslateID = 142, DefaultLabel = "Phi (rad)")]
        public unsafe double Phi
        {
            get
            {
                double num = Module1.vjt(this.pointer);
                GC.KeepAlive(this);
                return num;
            }
        }
    }
}
