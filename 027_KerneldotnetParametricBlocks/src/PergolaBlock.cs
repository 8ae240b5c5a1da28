/*
 * Shared base for the pergola blocks. Each block is a rectangle Width wide and Depth deep in
 * block-local coordinates, spanning x from -Width/2 to Width/2 and y from 0 back to -Depth, with a
 * flat top because eave and ridge heights start equal. The Width and Depth setters record an undo
 * step and then run the post-set hook, so every assignment goes through that path, including those
 * made while reading a buffer. Parameter edits arrive through SetParameterImpl and are pushed to
 * the connection faces, while the subclasses supply the face origins and the per-face wiring.
 * Persistence writes a version byte, then Depth and Width, and reading rebuilds the face offset
 * map afterwards.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.ParametricBlocks;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.ParametricBlocks
{
    public abstract class PergolaBlock : BuildingBlock
    {
        #region Properties
        public int VerticalIndex { get; protected set; }
        public int HorizontalIndex { get; protected set; }

        public double Width
        {
            get { return mWidth; }
            // The undo notification comes before the assignment, while mWidth still holds the old
            // value, and AfterParameterSet runs only after the new value is stored.
            set
            {
                BlockNotifyUndoRedo("Width");
                mWidth = value;
                AfterParameterSet();
            }
        }

        public double Depth
        {
            get { return mDepth; }
            set
            {
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
                AfterParameterSet();
            }
        }
        #endregion Properties

        #region Fields
        /// <summary>
        /// Default size in the same units as the heights set in the constructor: 4000 wide by 3500
        /// deep under a 2500 top.
        /// </summary>
        protected double mWidth = 4000.0;
        protected double mDepth = 3500.0;
        #endregion Fields

        #region Ctors
        protected PergolaBlock()
        {
            // Eave equals ridge, so the top starts flat, and SetParameterImpl keeps the two equal
            // whenever either height is edited.
            mRidgeHeight = 2500.0;
            mEveHeight = mRidgeHeight;
        }
        #endregion Ctors

        #region OffsetParameters
        /// <summary>
        /// Origin used by the left face's offset calculator; each subclass places it on the edge
        /// where that face sits.
        /// </summary>
        public abstract Vect3 LeftTrapezoidFaceOrigo();

        public abstract Vect3 RightTrapezoidFaceOrigo();

        protected bool IsLeftConnectionFace(ConnectionFace face)
        {
            return face.ConnectionSide == ConnectionSide.PergolaLeft;
        }

        protected bool IsRightConnectionFace(ConnectionFace face)
        {
            return face.ConnectionSide == ConnectionSide.PergolaRight;
        }

        /// <summary>
        /// The connection face on the given side; null when the block has none there.
        /// </summary>
        protected ConnectionFace SideFace(ConnectionSide side)
        {
            // Linear scan of the faces; if two faces share a side, the first one in
            // ConnectionFaces is returned.
            foreach (ConnectionFace face in ConnectionFaces)
                if (face.ConnectionSide == side)
                    return face;
            return null;
        }
        #endregion OffsetParameters

        #region Overrides
        /// <summary>
        /// Returns false for every pergola type.
        /// </summary>
        public override bool HideFacesWithHiddenEdges
        {
            get { return false; }
        }
        /// <summary>
        /// Lower bounds come from the shared configuration singleton. Both connection spacings
        /// return the current mDepth, the same value GetMaxValue gives, so a subclass spacing check
        /// accepts only a face width equal to Depth. For example, with Depth 3500 a face width of
        /// 4000 is clamped to 3500. Any parameter not listed returns null, and a (double) cast of
        /// that null throws.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.HeightEve:
                case ObjectParameter.EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.HeightRidge:
                case ObjectParameter.TotalHeight:
                case ObjectParameter.RidgeHeight:
                    return BuildingBlockConfiguration.Instance.MinimumRidgeHeight;
                case ObjectParameter.HorizontalConnectionSpacing:
                case ObjectParameter.VerticalConnectionSpacing:
                    return mDepth;
            }
            return null;
        }
        /// <summary>
        /// The upper bound for eave height is the maximum ridge height, not a separate eave
        /// maximum.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.HeightEve:
                case ObjectParameter.HeightRidge:
                case ObjectParameter.TotalHeight:
                case ObjectParameter.EveHeight:
                case ObjectParameter.RidgeHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.HorizontalConnectionSpacing:
                case ObjectParameter.VerticalConnectionSpacing:
                    return mDepth;
            }
            return null;
        }
        /// <summary>
        /// Only Width and Depth are answered here; every other parameter, heights included, falls
        /// through to the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width: return Width;
                case ObjectParameter.Depth: return Depth;
                default:
                    return base.GetParameter(paramType);
            }
        }
        /// <summary>
        /// Builds a new dictionary on each call holding only these five entries, with nothing taken
        /// from the base class.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> parameters = new Dictionary<ObjectParameter, object>
                {
                    { ObjectParameter.Width, Width },
                    { ObjectParameter.Depth, Depth },
                    { ObjectParameter.HeightRidge, RidgeHeight },
                    { ObjectParameter.HeightEve, EveHeight },
                    { ObjectParameter.TotalHeight, TotalHeight }
                };
            return parameters;
        }
        /// <summary>
        /// Pergolas keep their own geometry when joined: the base connection is created, then its
        /// wall, roof and back merge flags are turned off.
        /// </summary>
        protected override Connection CreateConnection(BuildingBlock pBuildingBlock)
        {
            Connection connection = base.CreateConnection(pBuildingBlock);
            connection.MergeWall = false;
            connection.MergeRoof = false;
            connection.MergeBack = false;
            return connection;
        }
        /// <summary>
        /// Width only updates the block, while Depth also goes to every face. Either height
        /// parameter sets both eave and ridge to the same value: 2800 gives eave 2800, ridge 2800
        /// and TotalHeight 2800 plus GlobalOffsetHeightSerie, and both heights are pushed to each
        /// face. Any other parameter is ignored and not passed to the base.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.Width:
                    Width = (double)value;
                    break;
                case ObjectParameter.Depth:
                    Depth = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces)
                        face.UpdateParameters(param, (double)value);
                    break;
                case ObjectParameter.HeightEve:
                case ObjectParameter.HeightRidge:
                    EveHeight = (double)value;
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(ObjectParameter.HeightEve, (double)value);
                        face.UpdateParameters(ObjectParameter.HeightRidge, (double)value);
                    }
                    break;
            }
        }
        /// <summary>
        /// Rebuilds the three dimension lines from scratch: width along the back edge at y =
        /// -Depth, depth along the left edge at x = -Width/2, and eave height as a vertical line at
        /// the back-right corner. Points go through Transform and offsets through
        /// TransformOrientation, so all three follow the block's placement.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();

            Vect2 start = Transform(new Vect2(-Width / 2.0, -Depth));
            Vect2 end = Transform(new Vect2(Width / 2.0, -Depth));
            mDimensions.Add(new BuildingBlockDimension(new Vect3(start, 0), new Vect3(end, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.Width, this));

            start = Transform(new Vect2(-Width / 2.0, 0));
            end = Transform(new Vect2(-Width / 2.0, -Depth));
            mDimensions.Add(new BuildingBlockDimension(new Vect3(start, 0), new Vect3(end, 0), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.Depth, this));

            start = Transform(new Vect2(Width / 2.0, -Depth));
            end = start;
            mDimensions.Add(new BuildingBlockDimension(new Vect3(start, 0), new Vect3(end, EveHeight), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.HeightEve, this));
        }
        protected override void GenerateVerticesImpl()
        {
            // The four footprint corners are listed in a fixed order: front-left, back-left,
            // back-right, front-right. With 4000 by 3500 they are (-2000,0), (-2000,-3500),
            // (2000,-3500) and (2000,0) before Transform, and the subclass wireframes index these
            // positions directly.
            mActVertices = new List<Vect2>
            {
                Transform(new Vect2(-Width / 2.0, 0)),
                Transform(new Vect2(-Width / 2.0, -Depth)),
                Transform(new Vect2(Width / 2.0, -Depth)),
                Transform(new Vect2(Width / 2.0, 0))
            };
        }

       

        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            base.Read(buffer, linker);

            byte version = buffer.readByte("Version");
            // A version byte of 0 is followed by another version byte, which is read in its place.
            if (version == 0)
                version = buffer.readByte("Version");

            // Reads Depth then Width, the same order Write uses; the properties raise undo
            // notifications and AfterParameterSet as the values load.
            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");

            // Rebuilds face indices and offset calculators once the base data and sizes are in
            // place.
            InitConnectionFaceOffset();

            return !buffer.error();
        }
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            // Writes base data first, then a version byte of 1, then Depth and Width; Read expects
            // exactly this layout.
            base.Write(buffer, linker);

            // Software version
            buffer.writeByte(1, "Version");

            buffer.writeDouble(mDepth, "Depth");
            buffer.writeDouble(mWidth, "Width");

            return !buffer.error();
        }
        #endregion Overrides
    }
}
