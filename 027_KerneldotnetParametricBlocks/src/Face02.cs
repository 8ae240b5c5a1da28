/*
 * Holds the same three values as Face01, but as a separate type, so Connectable never pairs a
 * Face02 with a Face01 because it compares exact types. UpdateParameters sets width, ridge height
 * and eave height from block parameters. SynchronizeParameters copies them from a partner Face02,
 * and Read/Write store them after the base face data.
 */
using System;

using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public class Face02 : ConnectionFace
    {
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

        protected internal Face02()
        {
        }

        public Face02(Vect2 pNormal, ConnectionSide pConnectionSide, BuildingBlock pOwnerBlock)
            : base(pNormal, pConnectionSide, pOwnerBlock)
        {
        }

        /// <summary>
        /// Throws for anything that is not a Face02; given itself, it leaves the values as they
        /// are.
        /// </summary>
        public override void SynchronizeParameters(ConnectionFace pConnectionFace)
        {
            Face02 face02 = pConnectionFace as Face02;
            if (face02 == null) throw new Exception("ConnectionFace type mismatch!");

            if (face02 != this)
            {
                Width = face02.Width;
                RidgeHeight = face02.RidgeHeight;
                EveHeight = face02.EveHeight;
            }
        }

        public override void UpdateParameters(ObjectParameter paramName, object paramValue)
        {
            // Unlike Face01, only Width and Depth set Width here; Length and ConnectionWidth fall
            // through untouched. The (double) cast needs a boxed double, e.g. a boxed int throws
            // InvalidCastException.
            switch (paramName)
            {
                case ObjectParameter.Width:
                case ObjectParameter.Depth:
                    Width = (double)paramValue;
                    break;
                // RoofHeightBack and the ridge names set RidgeHeight; RoofHeightFront and the eave
                // names set EveHeight.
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

            // The order (version, base data, eave, ridge, width) must match Write exactly, since
            // the reader takes values in sequence.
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
