/*
 * A connection face described by a width, a ridge height and an eave height. UpdateParameters maps
 * a block parameter change onto one of these three values. SynchronizeParameters copies all three
 * from a partner Face01 so that two connected faces match, and Read/Write append them after the
 * base face data.
 */
using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public class Face01 : ConnectionFace
    {
        /// <summary>
        /// No initial values, so a face made with the parameterless constructor starts at 0 until
        /// Read or UpdateParameters sets them.
        /// </summary>
        private double mWidth;
        private double mRidgeHeight;
        private double mEveHeight;

        public double Width
        {
            get { return mWidth; }
            set { mWidth = value; }
        }

        public double RidgeHeight
        {
            get { return mRidgeHeight; }
            set { mRidgeHeight = value; }
        }

        public double EveHeight
        {
            get { return mEveHeight; }
            set { mEveHeight = value; }
        }

        protected internal Face01()
        {
        }

        public Face01(Vect2 pNormal, ConnectionSide pConnectionSide, BuildingBlock pOwnerBlock)
            : base(pNormal, pConnectionSide, pOwnerBlock)
        {
        }

        /// <summary>
        /// Throws for any face that is not a Face01; passing this face itself changes nothing.
        /// </summary>
        public override void SynchronizeParameters(ConnectionFace pConnectionFace)
        {
            Face01 face01 = pConnectionFace as Face01;
            if (face01 == null) throw new Exception("ConnectionFace type mismatch!");

            if (face01 != this)
            {
                Width = face01.Width;
                RidgeHeight = face01.RidgeHeight;
                EveHeight = face01.EveHeight;
            }
        }

        public override void UpdateParameters(ObjectParameter paramName, object paramValue)
        {
            // Each value is unboxed with a (double) cast, so paramValue must be a boxed double; a
            // boxed int or float throws InvalidCastException. Width, Length, ConnectionWidth and
            // Depth all set Width, e.g. a Length of 4.5 sets Width to 4.5.
            switch (paramName)
            {
                case ObjectParameter.Width:
                    Width = (double)paramValue;
                    break;
                case ObjectParameter.Length:
                    Width = (double)paramValue;
                    break;
                case ObjectParameter.ConnectionWidth:
                case ObjectParameter.Depth:
                    Width = (double)paramValue;
                    break;
                // The back roof height sets the ridge height and the front roof height sets the
                // eave height, as do the blocks' own height names; other parameters are ignored.
                case ObjectParameter.RoofHeightBack:
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.RIDGE_HEIGHT:
                case ObjectParameter.HeightRidge:
                    RidgeHeight = (double)paramValue;
                    break;
                case ObjectParameter.RoofHeightFront:
                case ObjectParameter.EveHeight:
                case ObjectParameter.EVE_HEIGHT:
                case ObjectParameter.HeightEve:
                    EveHeight = (double)paramValue;
                    break;
            }
        }

        public override bool Read(BRANEREN_MemoryReader buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;

            // The version byte comes before the base face data, and the three values follow in the
            // order eave, ridge, width, which Write must match.
            byte version = buffer.readByte("Version");
            base.Read(buffer, linker);
            EveHeight = buffer.readDouble("EveHeight");
            RidgeHeight = buffer.readDouble("RidgeHeight");
            Width = buffer.readDouble("Width");

            return !buffer.error();
        }

        public override bool Write(BRANEREN_MemoryWriter buffer, BuildingBlockContextLinker linker)
        {
            if (buffer.error()) return false;

            buffer.writeByte(0, "Version");
            base.Write(buffer, linker);
            buffer.writeDouble(EveHeight, "EveHeight");
            buffer.writeDouble(RidgeHeight, "RidgeHeight");
            buffer.writeDouble(Width, "Width");

            return !buffer.error();
        }
    }
}
