/*
 * A dimension that carries only an angle: the base receives NaN for its three vectors, and Value
 * reads and writes the stored angle directly. Serialization writes a version byte, then the base
 * data, then the angle, and Read consumes them in that same order.
 */
using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MemoryBuffer;

namespace Kernel.dotnet.Wireframe
{
    public class AngleDimension : ParametricObjectDimension
    {
        private double _angleValue;
        #region Constructor
        public AngleDimension() : base() { }

        public AngleDimension(double angle, ObjectParameter param, ParametricObject obj, bool isLockable = false, bool isLocked = false)
            : base(Vect3.NaN, Vect3.NaN, Vect3.NaN, param, obj, isLockable, isLocked)
        {
            _angleValue = angle;
        }
        #endregion

        #region Properties
        public override double Value
        {
            get
            {
                return _angleValue;
            }
            set
            {
                _angleValue = value;
            }
        }
        #endregion

        #region Serialization
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            // You can read the version number to check compatibility with your file
            byte version = buffer.readByte("Version");

            // The base data sits between the version byte and the angle, so this call must stay
            // between those two reads to match Write.
            base.Read(buffer, linker);

            this.Value = buffer.readDouble("AngleValue");

            // Success is judged from the buffer's error flag after all reads.
            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            buffer.writeByte(0, "Version");

            base.Write(buffer, linker);

            buffer.writeDouble(this.Value, "AngleValue");

            return !buffer.error();
        }
        #endregion
    }
}
