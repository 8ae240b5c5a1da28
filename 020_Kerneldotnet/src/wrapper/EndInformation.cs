/*
 * Exposes the angles of one native end-information record. Each getter calls its own Module1
 * accessor on every read and caches nothing.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 137, DefaultLabel = "End Information")]
    public class EndInformation : EndInformationBase
    {
        public unsafe EndInformation(H_EndInformation* t) : base(t) { }
        [ContextProperty(TranslateID = 138, DefaultLabel = "Angle (°)")]
        public unsafe double Angle
        {
            get
            {
                // No unit conversion happens here: degree and radian values are returned exactly
                // as the native accessors give them, unlike Infill's area and perimeter scaling.
                double angle = Module1.vjx(this.pointer);
                // KeepAlive keeps the wrapper reachable until the native call has returned.
                GC.KeepAlive(this);
                return angle;
            }
        }

        [ContextProperty(TranslateID = 139, DefaultLabel = "Angle Phi (°)")]
        public unsafe double AnglePhi
        {
            get
            {
                double anglePhi = Module1.vjv(this.pointer);
                GC.KeepAlive(this);
                return anglePhi;
            }
        }

        [ContextProperty(TranslateID = 140, DefaultLabel = "Angle Delta (°)")]
        public unsafe double AngleDelta
        {
            get
            {
                double angleDelta = Module1.vjw(this.pointer);
                GC.KeepAlive(this);
                return angleDelta;
            }
        }

        [ContextProperty(TranslateID = 141, DefaultLabel = "Delta (rad)")]
        public unsafe double Delta
        {
            get
            {
                // Delta and Phi are separate native reads; this class does not compute them from
                // AngleDelta or AnglePhi.
                double delta = Module1.vju(this.pointer);
                GC.KeepAlive(this);
                return delta;
            }
        }

        [ContextProperty(TranslateID = 142, DefaultLabel = "Phi (rad)")]
        public unsafe double Phi
        {
            get
            {
                double phi = Module1.vjt(this.pointer);
                GC.KeepAlive(this);
                return phi;
            }
        }
    }
}
