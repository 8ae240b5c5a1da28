/*
 * Models a block whose floor plan is a rectangle with one corner notched out, and whose height
 * changes linearly across its depth from RidgeHeight down to EveHeight; its parameters become a 3D
 * wireframe, dimension lines and a binary record. The left connection face spans the full Depth,
 * while the right one spans Depth + CutDepth. Because of that, every change to Depth, CutDepth,
 * RidgeHeight or EveHeight recomputes the right face's ridge height from the same slope.
 * UpdateParametersImpl and UpdateCheckedParametersImpl take values from a connected face, convert
 * them into this block's Depth and RidgeHeight, and push the results back to both faces; the
 * checked variant first clamps them to GetMinValue and GetMaxValue. The faces sit at index 0
 * (left) and 1 (right) of ConnectionFaces, an order the constructor sets and that
 * InitConnectionFaceOffset and CreateWireframe rely on.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Local frame: the origin is the inner corner of the notch, x runs along Width, and y runs
    /// from the line y = 0 down to -Depth. CutPositon is the x distance from the left edge to that
    /// corner.
    /// </summary>
    public class PB004 : BuildingBlock
    {
        #region Members
        /// <summary>
        /// Default footprint is 4000 by 3000, with the notch corner 2000 from the left edge.
        /// </summary>
        private double mWidth = 4000.0;
        private double mDepth = 3000.0;
        private double mCutPosition = 2000.0;
        /// <summary>
        /// Signed value. A negative value makes the right side shorter than Depth (default right
        /// face width 3000 - 500 = 2500); a positive value makes it reach past y = 0.
        /// </summary>
        private double mCutDepth = -500.0;

        /// <summary>
        /// Lower bound that GetMinValue returns for CutPosition.
        /// </summary>
        public readonly double cutPositionMinVal = 300.0;
        public readonly double cutDepthMaxVal = 10000.0;
        /// <summary>
        /// Returned by GetInvalidParameterRangeAroundZero for CutDepth only.
        /// </summary>
        public readonly double cutLimitAroundZero = 200.0;
        #endregion

        #region Getter, Setter
        public double Width { get => mWidth; set => mWidth = value; }
        public double Depth { get => mDepth; set => mDepth = value; }
        public double CutPositon { get => mCutPosition; set => mCutPosition = value; }
        /// <summary>
        /// Stored with its sign. GetParameter and GetParameters report its absolute value, and
        /// SetParameterImpl reapplies the stored sign.
        /// </summary>
        public double CutDepth { get => mCutDepth; set => mCutDepth = value; }
        #endregion

        #region Constructor
        public PB004()
        {
            var f1 = new Face01(new Vect2(-1.0, 0.0), ConnectionSide.Left, this);
            var f2 = new Face01(new Vect2(1.0, 0.0), ConnectionSide.Right, this);

            // RidgeHeight and EveHeight are whatever the base class holds at this point; the right
            // face gets the height found at y = CutDepth on the same linear profile.
            f1.RidgeHeight = RidgeHeight;
            f1.EveHeight = EveHeight;
            f1.Width = Depth;
            // Height gain per unit of y. Example with RidgeHeight 5000, EveHeight 3000, Depth
            // 3000, CutDepth -500: slope 2000/3000, right face width 2500, right ridge 2500 * 2/3
            // + 3000 ≈ 4666.7.
            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;

            f2.RidgeHeight = rightRidgeHeight;
            f2.EveHeight = EveHeight;
            f2.Width = Depth + CutDepth;

            // This call order makes ConnectionFaces[0] the left face and [1] the right face, which
            // later code indexes directly.
            AddConnectionFace(f1, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            AddConnectionFace(f2, new OffsetCalculator(RightTrapezoidFaceOrigo));

            // Clears mOffsetCalculators, registers both faces again and assigns NumericId 0 and 1.
            InitConnectionFaceOffset();
        }
        #endregion

        /// <summary>
        /// Midpoint of the left edge, at x = -CutPositon and y = -Depth/2, mapped through Transform
        /// at ground level.
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(-CutPositon,-Depth / 2,0));
        }

        /// <summary>
        /// The right edge spans y from -Depth to CutDepth, so its midpoint is CutDepth - (Depth +
        /// CutDepth)/2. The defaults give -500 - 1250 = -1750, halfway between -3000 and -500.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(Width - CutPositon, -(-CutDepth+((Depth+CutDepth)/2)), 0));
        }

        /// <summary>
        /// Copies Depth, RidgeHeight and EveHeight from a Face01 and converts them when the passed
        /// face is on the right side; it then writes the block's values back into every face. Faces
        /// that are not Face01 change nothing.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            var face = pConnectionFace as Face01;

            if(face != null)
            {
                if (face.ConnectionSide == ConnectionSide.Left)
                {
                    Depth = face.Width;
                    RidgeHeight = face.RidgeHeight;
                }
                else
                {
                    // Undoes the Depth + CutDepth width and extrapolates the ridge along the
                    // face's own slope. Example: face width 2500, ridge 4666.7, eave 3000 and
                    // CutDepth -500 give Depth 3000 and RidgeHeight 4666.7 + (1666.7/2500) * 500 =
                    // 5000.
                    Depth = face.Width - CutDepth;
                    RidgeHeight = face.RidgeHeight + (face.RidgeHeight - face.EveHeight) / face.Width * (Depth - face.Width);
                }
                // The right face needs a positive width Depth + CutDepth; zero (within the
                // comparer's tolerance) or negative throws. Depth and RidgeHeight have already
                // been assigned above when this throws.
                if (MathUtils.ApproximateComparer.Default.IsZero((Depth + CutDepth)) || (Depth + CutDepth) < 0.0)
                    throw new InvalidSynchronizedParameterException();
                EveHeight = face.EveHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Each face first takes over the incoming face's parameters, then gets the length
                // and ridge height for its own side. The right face therefore ends with Depth +
                // CutDepth and the recomputed ridge.
                foreach (Face01 item in ConnectionFaces)
                {
                    item.SynchronizeParameters(face);

                    if (item.ConnectionSide == ConnectionSide.Left)
                    {
                        item.UpdateParameters(ObjectParameter.Length, Depth);
                        item.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
                    }
                    else
                    {
                        item.UpdateParameters(ObjectParameter.Length, Depth + CutDepth);
                        var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
                        var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
                        item.UpdateParameters(ObjectParameter.RidgeHeight, rightRidgeHeight);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same conversion as UpdateParametersImpl, but clamps Depth, RidgeHeight and
        /// EveHeight to GetMinValue/GetMaxValue. Returns this when any clamp fired. Returns null
        /// otherwise, including when the face is not a Face01.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock modifiedBlock = null;
            var face = pConnectionFace as Face01;

            if (face != null)
            {
                if(face.ConnectionSide == ConnectionSide.Left)
                {
                    if(face.Width > (double)GetMaxValue(ObjectParameter.Depth))
                    {
                        Depth = (double)GetMaxValue(ObjectParameter.Depth);
                        modifiedBlock = this;
                    }
                    else if (face.Width < (double)GetMinValue(ObjectParameter.Depth))
                    {
                        Depth = (double)GetMinValue(ObjectParameter.Depth);
                        modifiedBlock = this;
                    }
                    else
                        Depth = face.Width;

                    // The RidgeHeight bounds read the current EveHeight, which is only replaced
                    // further down; the EveHeight bounds later read the RidgeHeight set here.
                    // Reordering these checks changes which limits apply.
                    if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))
                    {
                        RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                        modifiedBlock = this;
                    }
                    else if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                    {
                        RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                        modifiedBlock = this;
                    }
                    else
                        RidgeHeight = face.RidgeHeight;
                }
                else
                {
                    // The right face spans Depth + CutDepth, so its width is converted back before
                    // the Depth range check; width 2500 with CutDepth -500 is checked as 3000.
                    if (face.Width - CutDepth > (double)GetMaxValue(ObjectParameter.Depth))
                    {
                        Depth = (double)GetMaxValue(ObjectParameter.Depth);
                        modifiedBlock = this;
                    }
                    else if (face.Width - CutDepth < (double)GetMinValue(ObjectParameter.Depth))
                    {
                        Depth = (double)GetMinValue(ObjectParameter.Depth);
                        modifiedBlock = this;
                    }
                    else
                        Depth = face.Width - CutDepth;

                    // Extrapolates with the Depth chosen above, which may be clamped, so a clamped
                    // depth also shifts the ridge.
                    if (face.RidgeHeight + (face.RidgeHeight - face.EveHeight)/face.Width*(Depth - face.Width) > (double)GetMaxValue(ObjectParameter.RidgeHeight))
                    {
                        RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                        modifiedBlock = this;
                    }
                    else if (face.RidgeHeight + (face.RidgeHeight - face.EveHeight) / face.Width * (Depth - face.Width) < (double)GetMinValue(ObjectParameter.RidgeHeight))
                    {
                        RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                        modifiedBlock = this;
                    }
                    else
                        RidgeHeight = face.RidgeHeight + (face.RidgeHeight-face.EveHeight)/face.Width*(Depth-face.Width);
                }

                if (face.EveHeight > (double)GetMaxValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.EveHeight);
                    modifiedBlock = this;
                }
                else if (face.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.EveHeight);
                    modifiedBlock = this;
                }
                else
                    EveHeight = face.EveHeight;

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                // Without a clamp, the faces first take the incoming face's parameters. With a
                // clamp, that step is skipped and EveHeight is pushed explicitly, so the faces
                // carry the clamped values.
                if (modifiedBlock == null)
                {
                    foreach (Face01 item in ConnectionFaces)
                    {
                        item.SynchronizeParameters(face);
                        if (item.ConnectionSide == ConnectionSide.Left)
                        {
                            item.UpdateParameters(ObjectParameter.Length, Depth);
                            item.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
                        }
                        else
                        {
                            item.UpdateParameters(ObjectParameter.Length, Depth + CutDepth);
                            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
                            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
                            item.UpdateParameters(ObjectParameter.RidgeHeight, rightRidgeHeight);
                        }
                    }
                }
                else
                {
                    foreach (Face01 item in ConnectionFaces)
                    {
                        if (item.ConnectionSide == ConnectionSide.Left)
                        {
                            item.UpdateParameters(ObjectParameter.Length, Depth);
                            item.UpdateParameters(ObjectParameter.RidgeHeight, RidgeHeight);
                            item.UpdateParameters(ObjectParameter.EveHeight, EveHeight);
                        }
                        else
                        {
                            item.UpdateParameters(ObjectParameter.Length, Depth + CutDepth);
                            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
                            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
                            item.UpdateParameters(ObjectParameter.RidgeHeight, rightRidgeHeight);
                            item.UpdateParameters(ObjectParameter.EveHeight, EveHeight);
                        }
                    }
                }
            }
            return modifiedBlock;
        }

        /// <summary>
        /// Returns boxed values, and null for parameters not listed. The RidgeHeight and
        /// TotalHeight minimum is at least EveHeight + RidgeEveMinimumDifference, so raising
        /// EveHeight raises it.
        /// </summary>
        public override object GetMinValue(Wireframe.ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return System.Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
                case ObjectParameter.CutPosition:
                    return cutPositionMinVal;
                case ObjectParameter.CutDepth:
                    // Ties the lowest CutDepth to the current depth so the right face keeps a
                    // width of at least 300; Depth 3000 gives -2700 and a right face width of 300.
                    return -(mDepth - 300.0);
            }

            return null;
        }
        /// <summary>
        /// Matches GetMinValue except for CutDepth, whose bound uses the configured maximum depth
        /// instead of the current Depth.
        /// </summary>
        public override object GetAbsoluteMinValue(Wireframe.ObjectParameter paramType)
        {
            switch(paramType)
            {
                case ObjectParameter.CutDepth:
                    return -(BuildingBlockConfiguration.Instance.MaximumDepth - 300.0);
            }

            return GetMinValue(paramType);
        }

        public override object GetMaxValue(Wireframe.ObjectParameter paramType)
        {
            switch(paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.EveHeight:
                    // The eave ceiling stays RidgeEveMinimumDifference below the current
                    // RidgeHeight.
                    return System.Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.CutPosition:
                    // With Width 4000, the cut position may go up to 3960.
                    return mWidth*0.99;
                case ObjectParameter.CutDepth:
                    // Depth 3000 gives 2700; together with GetMinValue, the CutDepth range is
                    // ±(Depth - 300).
                    return mDepth-300.0;
            }

            return null;
        }
        /// <summary>
        /// The CutDepth bound comes from the configured maximum depth; every other parameter defers
        /// to GetMaxValue.
        /// </summary>
        public override object GetAbsoluteMaxValue(Wireframe.ObjectParameter paramType)
        {
            switch(paramType)
            {
                case ObjectParameter.CutDepth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth - 300.0;
            }

            return GetMaxValue(paramType);
        }
        public override double GetInvalidParameterRangeAroundZero(Wireframe.ObjectParameter paramType)
        {
            return paramType == ObjectParameter.CutDepth ? cutLimitAroundZero : 0.0;
        }

        /// <summary>
        /// CutDepth is reported as a magnitude without its sign; parameters not handled here fall
        /// back to the base class.
        /// </summary>
        public override object GetParameter(Wireframe.ObjectParameter paramType)
        {
            switch(paramType)
            {
                case ObjectParameter.Width:
                    return mWidth;
                case ObjectParameter.Depth:
                    return mDepth;
                case ObjectParameter.CutDepth:
                    return System.Math.Abs(mCutDepth);
                case ObjectParameter.CutPosition:
                    return mCutPosition;
            }

            return base.GetParameter(paramType);
        }

        /// <summary>
        /// CutDepth is again reported as an absolute value, matching GetParameter.
        /// </summary>
        public override Dictionary<Wireframe.ObjectParameter, object> GetParameters()
        {
            Dictionary<Wireframe.ObjectParameter, object> result = new Dictionary<ObjectParameter, object>
            {
                { Wireframe.ObjectParameter.Width, Width },
                { Wireframe.ObjectParameter.Depth, Depth },
                { Wireframe.ObjectParameter.RidgeHeight, RidgeHeight },
                { Wireframe.ObjectParameter.EveHeight, EveHeight },
                { Wireframe.ObjectParameter.CutPosition, CutPositon },
                { Wireframe.ObjectParameter.CutDepth, System.Math.Abs(CutDepth)},
                { Wireframe.ObjectParameter.TotalHeight, TotalHeight }
            };
            return result;
        }

        /// <summary>
        /// Applies one parameter and pushes it to the connection faces that depend on it. Width and
        /// CutPosition change only the footprint, because neither face's length or height uses
        /// them.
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
                    // The left face gets Depth directly; the right face gets Depth + CutDepth and
                    // a ridge height recomputed from the new slope.
                    foreach (var item in ConnectionFaces)
                    {
                        if (item.ConnectionSide == ConnectionSide.Left)
                            item.UpdateParameters(param, (double)value);
                        else
                        {
                            item.UpdateParameters(param, Depth+CutDepth);
                            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
                            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
                            item.UpdateParameters(ObjectParameter.RidgeHeight, rightRidgeHeight);
                        }
                    }
                    break;
                case ObjectParameter.RidgeHeight:
                    RidgeHeight = (double)value;
                    // TotalHeight is kept in step with RidgeHeight, as in both update methods.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach(var item in ConnectionFaces)
                    {
                        if (item.ConnectionSide == ConnectionSide.Left)
                            item.UpdateParameters(param, (double)value);
                        else
                        {
                            // This equals RidgeHeight + CutDepth * (RidgeHeight - EveHeight) /
                            // Depth; for example, 5000 - 500 * 2000/3000 ≈ 4666.7.
                            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
                            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
                            item.UpdateParameters(ObjectParameter.RidgeHeight, rightRidgeHeight);
                        }
                            
                    }
                    break;
                case ObjectParameter.EveHeight:
                    EveHeight = (double)value;
                    foreach(var item in ConnectionFaces)
                    {
                        // Both faces take the new eave. The right face's ridge also depends on
                        // EveHeight, so it is recomputed afterwards.
                        item.UpdateParameters(param, (double)value);
                        if (item.ConnectionSide == ConnectionSide.Right)
                        {
                            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
                            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
                            item.UpdateParameters(ObjectParameter.RidgeHeight, rightRidgeHeight);
                        }
                    }
                    break;
                case ObjectParameter.CutPosition:
                    CutPositon = (double)value;
                    break;
                case ObjectParameter.CutDepth:
                    // value is a magnitude, as GetParameter reports it, and the stored sign is
                    // reapplied: stored -500 with value 800 gives -800. When CutDepth is currently
                    // 0, Math.Sign returns 0 and the result stays 0 for any value.
                    CutDepth = (double)value * Math.Sign(CutDepth);
                    foreach (var item in ConnectionFaces)
                    {
                        // Only the right face's width and ridge depend on CutDepth.
                        if (item.ConnectionSide == ConnectionSide.Right)
                        {
                            item.UpdateParameters(ObjectParameter.Depth, Depth + CutDepth);
                            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
                            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
                            item.UpdateParameters(ObjectParameter.RidgeHeight, rightRidgeHeight);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Six footprint corners in local coordinates, mapped through Transform. The defaults give
        /// (-2000,0), (-2000,-3000), (2000,-3000), (2000,-500), (0,-500), (0,0): an L shape missing
        /// the rectangle x 0..2000, y -500..0, listed counterclockwise before the transform.
        /// CreateWireframe depends on this order.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>()
            {
                Transform(new Vect2(-CutPositon,0)),
                Transform(new Vect2(-CutPositon,-Depth)),
                Transform(new Vect2(Width-CutPositon,-Depth)),
                Transform(new Vect2(Width-CutPositon,CutDepth)),
                Transform(new Vect2(0,CutDepth)),
                Transform(new Vect2(0,0))
            };
        }

        /// <summary>
        /// Builds twelve vertices: six at ground level, then the same six raised to roof height, so
        /// vertex i+6 sits above vertex i. It then links them with edges and creates the faces, all
        /// inside one BeginOperation/EndOperation pair.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> vertices = new List<WireframeVertex>();

            wireframe.BeginOperation(group);

            // mActVertices must be current before the loops below read it.
            EnsureVerticesGenerated();
            WireframeVertex v;
            foreach (var point in mActVertices)
            {
                v = wireframe.AddVertex(new Vect3(point.x, point.y, 0.0));
                vertices.Add(v);
            }

            // Roof heights follow z = EveHeight + (y + Depth) * (RidgeHeight - EveHeight) / Depth.
            // Corners 1 and 2 (y = -Depth) get EveHeight, corners 3 and 4 (y = CutDepth) get
            // rightRidgeHeight, and corners 0 and 5 (y = 0) get RidgeHeight, so all six roof
            // points lie in one plane.
            var heightDifference2 = (RidgeHeight - EveHeight) / Depth;
            var rightRidgeHeight = (Depth + CutDepth) * heightDifference2 + EveHeight;
            for (int i = 0; i < mActVertices.Count; i++)
            {
                if (i == 1 || i == 2)
                    v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                else if (i == 3 || i == 4)
                    v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, rightRidgeHeight));
                else
                    v = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                vertices.Add(v);
            }

            // Index 0 is the left face and index 1 the right face, in the order the constructor
            // added them.
            var connLeft = GetConnection(ConnectionFaces[0]);
            var connRight = GetConnection(ConnectionFaces[1]);

            // Ground loop. Only the edges lying on a connection face carry its connection: 0-1 on
            // the left and 2-3 on the right.
            AddEdge(vertices[0], vertices[1], ConnectionFaceEdgeType.GroundEdge, connLeft, wireframe);
            AddEdge(vertices[1], vertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[2], vertices[3], ConnectionFaceEdgeType.GroundEdge, connRight, wireframe);
            AddEdge(vertices[3], vertices[4], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[4], vertices[5], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[5], vertices[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

            // Roof loop, mirroring the ground loop with indices shifted by six.
            AddEdge(vertices[6], vertices[7], ConnectionFaceEdgeType.RoofEdge, connLeft, wireframe);
            AddEdge(vertices[7], vertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[8], vertices[9], ConnectionFaceEdgeType.RoofEdge, connRight, wireframe);
            AddEdge(vertices[9], vertices[10], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[10], vertices[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[11], vertices[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

            // Vertical edges at the four connection-face corners. The corners at y = -Depth (1, 2)
            // are wall edges; those at y = 0 and y = CutDepth (0, 3) are back edges.
            AddEdge(vertices[0], vertices[6], ConnectionFaceEdgeType.BackEdge, connLeft, wireframe);
            AddEdge(vertices[1], vertices[7], ConnectionFaceEdgeType.WallEdge, connLeft, wireframe);
            AddEdge(vertices[2], vertices[8], ConnectionFaceEdgeType.WallEdge, connRight, wireframe);
            AddEdge(vertices[3], vertices[9], ConnectionFaceEdgeType.BackEdge, connRight, wireframe);

            // The two notch corners get plain vertical edges with no connection type.
            AddEdge(vertices[5], vertices[11], wireframe);
            AddEdge(vertices[4], vertices[10], wireframe);

            // A wall on a connection face is created only when no block is attached there.
            // BlockFaceID is ID * 100 plus a fixed slot 0..7 (ID 12 gives 1200 to 1207), so the
            // slots stay the same when a wall is skipped.
            if(ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, vertices, new int[] { 0, 1, 7, 6 }).BlockFaceID = ID*100;
            CreateFace(wireframe, vertices, new int[] { 1, 2, 8, 7 }).BlockFaceID = ID*100 + 1;
            if(ConnectionFaces[1].ConnectedBuildingBlock == null)
                CreateFace(wireframe, vertices, new int[] { 2, 3, 9, 8 }).BlockFaceID = ID * 100 + 2;
            // Roof and floor; the floor lists the ground ring in the opposite winding to the roof.
            CreateFace(wireframe, vertices, new int[] { 7, 8, 9, 10, 11, 6 }).BlockFaceID = ID*100+3;
            CreateFace(wireframe, vertices, new int[] { 5, 4, 3, 2, 1, 0 }).BlockFaceID = ID*100+4;
            // Remaining walls: along y = 0 (5,0,6,11), along the notch side at x = 0 (4,5,11,10),
            // and along the notch side at y = CutDepth (3,4,10,9).
            CreateFace(wireframe, vertices, new int[] { 5, 0, 6, 11 }).BlockFaceID = ID*100+5;
            CreateFace(wireframe, vertices, new int[] { 4, 5, 11, 10 }).BlockFaceID = ID*100+6;
            CreateFace(wireframe, vertices, new int[] { 3, 4, 10, 9 }).BlockFaceID = ID*100+7;

            wireframe.EndOperation();
        }

        /// <summary>
        /// Rebuilds the dimension list: four plan dimensions at z = 0 and two vertical ones. Each
        /// is offset by ParametricObjectDimension.Spacing along the direction vector passed to
        /// TransformOrientation.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            var p1 = Transform(new Vect2(-CutPositon, -Depth));
            var p2 = Transform(new Vect2(Width-CutPositon, -Depth));

            // Width is measured along the edge y = -Depth and offset in -y.
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(p1, 0.0),
                new Vect3(p2, 0.0),
                TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0.0)),
                ObjectParameter.Width, this, false, false));

            // CutPosition runs from the left edge to the notch corner along y = 0.
            p1 = Transform(new Vect2(-CutPositon, 0.0));
            p2 = Transform(new Vect2(0.0, 0.0));
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(p1, 0.0),
                new Vect3(p2, 0.0),
                TransformOrientation(new Vect3(0.0, ParametricObjectDimension.Spacing, 0.0)),
                ObjectParameter.CutPosition, this, false, false));

            // Depth runs along the left edge, offset in -x.
            p1 = Transform(new Vect2(-CutPositon, 0.0));
            p2 = Transform(new Vect2(-CutPositon, -Depth));
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(p1, 0.0),
                new Vect3(p2, 0.0),
                TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0.0, 0.0)),
                ObjectParameter.Depth, this, false, false));

            // CutDepth is measured at the right side's x, from y = 0 to y = CutDepth.
            p1 = Transform(new Vect2(Width-CutPositon, 0.0));
            p2 = Transform(new Vect2(Width-CutPositon, CutDepth));
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(p1, 0.0),
                new Vect3(p2, 0.0),
                TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0.0, 0.0)),
                ObjectParameter.CutDepth, this, false, false));

            // EveHeight rises from the corner at (Width - CutPositon, -Depth).
            p1 = Transform(new Vect2(Width-CutPositon, -Depth));
            p2 = p1;
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(p1, 0.0),
                new Vect3(p2, EveHeight),
                TransformOrientation(new Vect3(0.0, -ParametricObjectDimension.Spacing, 0.0)),
                ObjectParameter.EveHeight, this, false, false));

            // RidgeHeight rises from (Width - CutPositon, 0), the right side's x on the line y =
            // 0.
            p1 = Transform(new Vect2(Width-CutPositon, 0.0));
            p2 = p1;
            mDimensions.Add(new BuildingBlockDimension(
                new Vect3(p1, 0.0),
                new Vect3(p2, RidgeHeight),
                TransformOrientation(new Vect3(0.0, ParametricObjectDimension.Spacing, 0.0)),
                ObjectParameter.RidgeHeight, this, false, false));
        }

        /// <summary>
        /// Expects at least two faces in left, right order. Clearing first lets this run more than
        /// once, as Read does after loading.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }

        #region Serialization
        /// <summary>
        /// Reads the fields after the base record in exactly the order Write emits them: version
        /// byte, CutDepth, CutPositon, Depth, Width. It returns false if the buffer already had an
        /// error, and otherwise reports whether the buffer is still error-free.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Read(buffer, linker);
            byte version = buffer.readByte("Version");
            CutDepth = buffer.readDouble("CutDepth");
            CutPositon = buffer.readDouble("CutPositon");
            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");
            // Re-registers the offset calculators so they see the loaded dimensions.
            InitConnectionFaceOffset();
            return !buffer.error();
        }
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;
            base.Write(buffer, linker);
            // Format version 0, written before the block's own fields.
            byte version = 0;
            buffer.writeByte(version, "Version");
            buffer.writeDouble(CutDepth, "CutDepth");
            buffer.writeDouble(CutPositon, "CutPositon");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(Width, "Width");
            return !buffer.error();
        }
        public override byte GetTypeID()
        {
            return 4;
        }
        #endregion
    }
}
