/*
 * Models a building block whose footprint is a trapezoid. The back edge is Width long at local y =
 * 0, the front edge lies at y = -Depth and is inset by DeltaLeft and DeltaRight, and the two
 * slanted sides are the left and right connection faces. Width, Depth and the deltas are held
 * here, while eave, ridge and total height come from the base class. When a neighbour's face
 * changes, UpdateParametersImpl or the clamping UpdateCheckedParametersImpl back-solve Depth from
 * that face's width and recompute every face normal; SetParameterImpl pushes the user's edits out
 * to the faces. GenerateVerticesImpl builds the footprint that CreateWireframe raises into a solid
 * with ridge-high back corners and eave-high front corners, and Read and Write store the four
 * dimensions in one fixed order.
 */
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using System;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Connection face 0 is the left slanted side and face 1 the right one, because the constructor
    /// adds them in that order; CreateWireframe and InitConnectionFaceOffset index them by position
    /// on that basis.
    /// </summary>
    public class PB006 : BuildingBlock
    {
        private double mDepth = 3000.0; // y
        private double mWidth = 4000.0; // x
        /// <summary>
        /// Inset along x of the front-left corner from the back-left corner, so the front-left
        /// corner sits at x = -Width/2 + DeltaLeft; a negative value moves it outward instead.
        /// </summary>
        private double mDeltaLeft = 300.0;
        /// <summary>
        /// Inset of the front-right corner, which sits at x = Width/2 - DeltaRight.
        /// </summary>
        private double mDeltaRight = 300.0;
        /// <summary>
        /// These setters only store the value; SetParameterImpl is the path that also updates
        /// widths and normals on the connection faces.
        /// </summary>
        public double Depth { get { return mDepth; } set { mDepth = value; } }
        public double Width { get { return mWidth; } set { mWidth = value; } }
        public double DeltaLeft { get { return mDeltaLeft; } set { mDeltaLeft = value; } }
        public double DeltaRight { get { return mDeltaRight; } set { mDeltaRight = value; } }

        /// <summary>
        /// Field initializers run before this body, so the faces are sized from the defaults: the
        /// left width is sqrt(3000² + 300²) ≈ 3014.96.
        /// </summary>
        public PB006()
        {
            // Each slant angle is atan(delta / Depth); with the defaults that is atan(0.1) ≈
            // 0.0997 rad. The local named angleRight is built from DeltaLeft and tilts the left
            // normal, and angleLeft is built from DeltaRight and tilts the right normal.
            double angleLeft = Math.Atan(DeltaRight / Depth);
            double angleRight = Math.Atan(DeltaLeft / Depth);
            // The left normal starts at -x and the right at +x, turned in opposite directions so
            // that each stays perpendicular to its inward-leaning side.
            var n1 = Vect2.Rotate(new Vect2(-1, 0), angleRight);
            var n2 = Vect2.Rotate(new Vect2(1, 0), -angleLeft);
            Face01 cfl = new Face01(n1, ConnectionSide.Left, this);
            Face01 cfr = new Face01(n2, ConnectionSide.Right, this);
            cfl.RidgeHeight = RidgeHeight;
            cfl.EveHeight = EveHeight;
            // A face's width is the length of its slanted side, the hypotenuse of Depth and that
            // side's delta.
            cfl.Width = Math.Sqrt(Depth * Depth + DeltaLeft * DeltaLeft);
            cfr.RidgeHeight = RidgeHeight;
            cfr.EveHeight = EveHeight;
            cfr.Width = Math.Sqrt(Depth * Depth + DeltaRight * DeltaRight);
            AddConnectionFace(cfl, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            AddConnectionFace(cfr, new OffsetCalculator(RightTrapezoidFaceOrigo));
            // The offset calculators are rebuilt here so that both faces also get their NumericId
            // values 0 and 1.
            InitConnectionFaceOffset();
        }

        /// <summary>
        /// Returns the midpoint of the left slanted side, halfway between (-W/2, 0) and (-W/2 + DL,
        /// -D); the defaults give (-1850, -1500, 0) before Transform.
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(-Width / 2 + DeltaLeft / 2, -Depth / 2, 0));
        }

        /// <summary>
        /// Midpoint of the right slanted side; the defaults give (1850, -1500, 0) before Transform.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(Width / 2 - DeltaRight / 2, -Depth / 2, 0));
        }

        /// <summary>
        /// Adopts the geometry of a changed Face01 from a neighbour without any range checks; other
        /// face types are ignored.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            if(pConnectionFace is Face01)
            {
                var wcf = (Face01)pConnectionFace;
                // Inverts the width formula, Depth = sqrt(width² - delta²), using the delta of the
                // side the face is on. A width of 3014.96 with a delta of 300 gives back 3000; a
                // width below the delta makes Math.Sqrt return NaN.
                if (wcf.ConnectionSide == ConnectionSide.Left)
                    Depth = Math.Sqrt(wcf.Width * wcf.Width - DeltaLeft * DeltaLeft);
                else
                    Depth = Math.Sqrt(wcf.Width * wcf.Width - DeltaRight * DeltaRight);
                EveHeight = wcf.EveHeight;
                RidgeHeight = wcf.RidgeHeight;
                // TotalHeight is kept at the ridge plus the series offset wherever the ridge
                // changes.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                // Each face is synchronized, then its normal is recomputed from the new Depth plus
                // the block's Rotation, because a different Depth changes both slant angles.
                foreach (ConnectionFace cf in ConnectionFaces)
                {
                    cf.SynchronizeParameters(wcf);
                    double angleLeft = Math.Atan(DeltaRight / Depth);
                    double angleRight = Math.Atan(DeltaLeft / Depth);
                    var n1 = Vect2.Rotate(new Vect2(-1, 0), Rotation + angleRight);
                    var n2 = Vect2.Rotate(new Vect2(1, 0), Rotation - angleLeft);
                    if (cf.ConnectionSide == ConnectionSide.Left)
                        cf.Normal = n1;
                    else
                        cf.Normal = n2;
                }
            }
        }

        /// <summary>
        /// Same adoption as UpdateParametersImpl, but each value is clamped to this block's limits.
        /// It returns this when any clamp fired and null when everything fitted or the face is not
        /// a Face01.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace) // returns the building bloc it changed
        {
            BuildingBlock result = null;
            if (pConnectionFace is Face01)
            {
                var wcf = (Face01)pConnectionFace;
                // Depth is solved from the incoming width, then compared against the configured
                // minimum and maximum depth; on a clamp the block is marked as changed.
                if(wcf.ConnectionSide == ConnectionSide.Left)
                {
                    // Depth
                    if (Math.Sqrt(wcf.Width * wcf.Width - DeltaLeft * DeltaLeft) > (double)GetMaxValue(ObjectParameter.BUILDINGBLOCK_DEPTH))
                    {
                        // The clamped Depth no longer matches the neighbour's width, which is why
                        // the face-update branch below recomputes the widths.
                        Depth = (double)GetMaxValue(ObjectParameter.BUILDINGBLOCK_DEPTH); result = this;
                    }
                    else if (Math.Sqrt(wcf.Width * wcf.Width - DeltaLeft * DeltaLeft) < (double)GetMinValue(ObjectParameter.BUILDINGBLOCK_DEPTH))
                    {
                        Depth = (double)GetMinValue(ObjectParameter.BUILDINGBLOCK_DEPTH); result = this;
                    }
                    else Depth = Math.Sqrt(wcf.Width * wcf.Width - DeltaLeft * DeltaLeft);
                }
                else
                {
                    // Depth
                    if (Math.Sqrt(wcf.Width * wcf.Width - DeltaRight * DeltaRight) > (double)GetMaxValue(ObjectParameter.BUILDINGBLOCK_DEPTH))
                    {
                        Depth = (double)GetMaxValue(ObjectParameter.BUILDINGBLOCK_DEPTH); result = this;
                    }
                    else if (Math.Sqrt(wcf.Width * wcf.Width - DeltaRight * DeltaRight) < (double)GetMinValue(ObjectParameter.BUILDINGBLOCK_DEPTH))
                    {
                        Depth = (double)GetMinValue(ObjectParameter.BUILDINGBLOCK_DEPTH); result = this;
                    }
                    else Depth = Math.Sqrt(wcf.Width * wcf.Width - DeltaRight * DeltaRight);
                }
                // Eve height
                // Its maximum uses the incoming ridge capped at the ridge maximum, not the old ridge.
                RidgeHeight = Math.Min(wcf.RidgeHeight, (double)GetMaxValue(ObjectParameter.BLOCKFACE_HEIGHT));
                // With RidgeHeight at 5000 and a minimum ridge-eave difference of 500, an incoming
                // eave of 4900 exceeds the maximum of 4500, so the eave is clamped to 4500 and
                // result is set.
                if (wcf.EveHeight > (double)GetMaxValue(ObjectParameter.BLOCKFACE_EVE_HEIGHT))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.BLOCKFACE_EVE_HEIGHT); result = this;
                }
                else if (wcf.EveHeight < (double)GetMinValue(ObjectParameter.BLOCKFACE_EVE_HEIGHT))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.BLOCKFACE_EVE_HEIGHT); result = this;
                }
                else EveHeight = wcf.EveHeight;
                // Ridge height
                if (wcf.RidgeHeight > (double)GetMaxValue(ObjectParameter.BLOCKFACE_HEIGHT))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.BLOCKFACE_HEIGHT); result = this;
                }
                else if (wcf.RidgeHeight < (double)GetMinValue(ObjectParameter.BLOCKFACE_HEIGHT))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.BLOCKFACE_HEIGHT); result = this;
                }
                else RidgeHeight = wcf.RidgeHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                // When nothing was clamped, the faces can take the neighbour's values directly.
                if (result == null)
                {
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.SynchronizeParameters(wcf);
                        double angleLeft = Math.Atan(DeltaRight / Depth);
                        double angleRight = Math.Atan(DeltaLeft / Depth);
                        var n1 = Vect2.Rotate(new Vect2(-1, 0), Rotation + angleRight);
                        var n2 = Vect2.Rotate(new Vect2(1, 0), Rotation - angleLeft);
                        if (cf.ConnectionSide == ConnectionSide.Left)
                            cf.Normal = n1;
                        else
                            cf.Normal = n2;
                    }
                }
                else
                {
                    // After clamping, the faces are pushed values one at a time so that they take
                    // the clamped eave and ridge. The width is the hypotenuse of the clamped Depth
                    // and the delta of each side.
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        // With the clamped defaults of Depth 3000 and delta 300, each face
                        // receives a width of ≈ 3014.96.
                        cf.UpdateParameters(ObjectParameter.BLOCKFACE_WIDTH, Math.Sqrt(Depth * Depth + (cf.ConnectionSide == ConnectionSide.Left ? DeltaLeft * DeltaLeft : DeltaRight * DeltaRight)));
                        cf.UpdateParameters(ObjectParameter.BLOCKFACE_EVE_HEIGHT, EveHeight);
                        cf.UpdateParameters(ObjectParameter.PARAMVALUE_14, RidgeHeight);
                        double angleLeft = Math.Atan(DeltaRight / Depth);
                        double angleRight = Math.Atan(DeltaLeft / Depth);
                        var n1 = Vect2.Rotate(new Vect2(-1, 0), Rotation + angleRight);
                        var n2 = Vect2.Rotate(new Vect2(1, 0), Rotation - angleLeft);
                        if (cf.ConnectionSide == ConnectionSide.Left)
                            cf.Normal = n1;
                        else
                            cf.Normal = n2;
                    }
                }
            }
            // A non-null result tells the caller that this block's values differ from what the
            // neighbour asked for.
            return result;
        }

        /// <summary>
        /// Returns null for any parameter not listed here, so callers that cast the result must ask
        /// only for listed parameters.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {   
            switch (paramType)
            {
                case ObjectParameter.BUILDINGBLOCK_DEPTH: return BuildingBlockConfiguration.Instance.MinimumDepth;
                // The minimum Width keeps the front edge, Width - DeltaLeft - DeltaRight, at least
                // 300 long; with the defaults that is 300 + 300 + 300 = 900.
                case ObjectParameter.PARAMVALUE_1: return mDeltaLeft + mDeltaRight + 300;
                case ObjectParameter.BLOCKFACE_EVE_HEIGHT: return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.BLOCKFACE_HEIGHT:
                // Ridge and total height share one lower bound: the configured minimum ridge, or
                // the eave plus the required ridge-eave gap, whichever is larger.
                case ObjectParameter.BUILDINGBLOCK_TOTALHEIGHT: return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
                case ObjectParameter.PARAMVALUE_16: return Math.Abs(DeltaLeft) < 0 ? mWidth - mDeltaRight - 300 : -2 * mWidth;
                case ObjectParameter.PARAMVALUE_17: return Math.Abs(DeltaRight) < 0 ? mWidth - mDeltaLeft - 300 : -2 * mWidth;
            }
            return null;
        }

        /// <summary>
        /// Only the two deltas get wider absolute bounds, ±2 × the configured maximum width; every
        /// other parameter falls back to GetMinValue.
        /// </summary>
        public override object GetAbsoluteMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.PARAMVALUE_16: return -2 * BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.PARAMVALUE_17: return -2 * BuildingBlockConfiguration.Instance.MaximumWidth;
            }
            return GetMinValue(paramType);
        }

        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.BUILDINGBLOCK_DEPTH: return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.PARAMVALUE_1: return BuildingBlockConfiguration.Instance.MaximumWidth;
                // The eave is capped both by configuration and by staying
                // RidgeEveMinimumDifference below the current ridge.
                case ObjectParameter.BLOCKFACE_EVE_HEIGHT: return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);
                case ObjectParameter.BLOCKFACE_HEIGHT:
                case ObjectParameter.BUILDINGBLOCK_TOTALHEIGHT: return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                // The bound Width - DeltaRight - 300 keeps the front edge at least 300 long; with
                // the defaults that is 4000 - 300 - 300 = 3400.
                case ObjectParameter.PARAMVALUE_16: return Math.Abs(DeltaLeft) < 0 ? -2 * mWidth : mWidth - mDeltaRight - 300;
                case ObjectParameter.PARAMVALUE_17: return Math.Abs(DeltaRight) < 0 ? -2 * mWidth : mWidth - mDeltaLeft - 300;
            }
            return null;
        }

        public override object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.PARAMVALUE_16: return 2 * BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.PARAMVALUE_17: return 2 * BuildingBlockConfiguration.Instance.MaximumWidth;
            }
            return GetMaxValue(paramType);
        }

        /// <summary>
        /// The deltas are reported as magnitudes; SetParameterImpl restores the stored sign when a
        /// value comes back.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.PARAMVALUE_1: return mWidth;
                case ObjectParameter.BUILDINGBLOCK_DEPTH: return mDepth;
                case ObjectParameter.PARAMVALUE_16: return Math.Abs(mDeltaLeft);
                case ObjectParameter.PARAMVALUE_17: return Math.Abs(mDeltaRight);
            }
            // Heights and all other parameters are answered by the base class.
            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Builds a fresh snapshot of the editable values, with the deltas again as absolute
        /// values.
        /// </summary>
        public override System.Collections.Generic.Dictionary<ObjectParameter, object> GetParameters()
        {
            System.Collections.Generic.Dictionary<ObjectParameter, object> res = new System.Collections.Generic.Dictionary<ObjectParameter, object>() {
                {ObjectParameter.PARAMVALUE_1, Width},{ObjectParameter.BUILDINGBLOCK_DEPTH, Depth},
                {ObjectParameter.BLOCKFACE_HEIGHT, RidgeHeight},{ObjectParameter.BLOCKFACE_EVE_HEIGHT, EveHeight},
                {ObjectParameter.PARAMVALUE_16, Math.Abs(DeltaLeft)},{ObjectParameter.PARAMVALUE_17, Math.Abs(DeltaRight)},
                {ObjectParameter.BUILDINGBLOCK_TOTALHEIGHT, TotalHeight}
            };
            return res;
        }

        /// <summary>
        /// Applies one user edit, then pushes its effects to the connection faces so that
        /// neighbours can follow; parameters not listed are ignored.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                // A new Depth changes both slanted sides, so every face gets a new width and a new
                // normal.
                case ObjectParameter.BUILDINGBLOCK_DEPTH: Depth = (double)value;
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        double angleLeft = Math.Atan(DeltaRight / Depth);
                        double angleRight = Math.Atan(DeltaLeft / Depth);
                        var n1 = Vect2.Rotate(new Vect2(-1, 0), Rotation + angleRight);
                        var n2 = Vect2.Rotate(new Vect2(1, 0), Rotation - angleLeft);
                        if (cf.ConnectionSide == ConnectionSide.Left)
                        {
                            cf.UpdateParameters(ObjectParameter.BLOCKFACE_WIDTH, Math.Sqrt(Depth * Depth + DeltaLeft * DeltaLeft));
                            cf.Normal = n1;
                        }
                        else
                        {
                            cf.UpdateParameters(ObjectParameter.BLOCKFACE_WIDTH, Math.Sqrt(Depth * Depth + DeltaRight * DeltaRight));
                            cf.Normal = n2;
                        }
                    }
                    break;
                // Width changes neither slanted side, so no face is touched; only the vertices
                // built later use it.
                case ObjectParameter.PARAMVALUE_1: Width = (double)value; break;
                case ObjectParameter.PARAMVALUE_16:
                    // The incoming magnitude takes the sign of the current DeltaLeft: with
                    // DeltaLeft at -200, a value of 500 becomes -500. The sign test is made
                    // through ApproximateComparer.
                    DeltaLeft = (double)value * (ApproximateComparer.Default.IsLess(DeltaLeft, 0) ? -1 : 1);
                    // Only the left face depends on DeltaLeft, so only it gets a new width and
                    // normal.
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        if (cf.ConnectionSide == ConnectionSide.Left)
                        {
                            cf.UpdateParameters(ObjectParameter.BLOCKFACE_WIDTH, Math.Sqrt(Depth * Depth + DeltaLeft * DeltaLeft));
                            double angleLeft = Math.Atan(DeltaLeft / Depth);
                            var n1 = Vect2.Rotate(new Vect2(-1, 0), Rotation + angleLeft);
                            cf.Normal = n1;
                        }
                    }
                    break;
                case ObjectParameter.PARAMVALUE_17:
                    // Same sign handling as DeltaLeft, applied to the right side.
                    DeltaRight = (double)value * (ApproximateComparer.Default.IsLess(DeltaRight, 0) ? -1 : 1);
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        if (cf.ConnectionSide == ConnectionSide.Right)
                        {
                            cf.UpdateParameters(ObjectParameter.BLOCKFACE_WIDTH, Math.Sqrt(Depth * Depth + DeltaRight * DeltaRight));
                            double angleRight = Math.Atan(DeltaRight / Depth);
                            var n2 = Vect2.Rotate(new Vect2(1, 0), Rotation - angleRight);
                            cf.Normal = n2;
                        }
                    }
                    break;
                case ObjectParameter.BLOCKFACE_EVE_HEIGHT:
                    // The eave value is passed to every face unchanged; no clamping happens here.
                    EveHeight = (double)value;
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.BLOCKFACE_HEIGHT:
                    RidgeHeight = (double)value;
                    // TotalHeight is kept at the ridge plus the series offset, as in the update
                    // methods.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (ConnectionFace cf in ConnectionFaces) 
                    {
                        cf.UpdateParameters(param, (double)value);
                    }
                    break;
                // Angle and alfa edits are accepted and ignored; this block has no such parameter.
                case ObjectParameter.BLOCKFACE_ANGLE: break;
                case ObjectParameter.BLOCKFACE_ALFA: break;
            }
        }

        /// <summary>
        /// The corner order is back-left, front-left, front-right, back-right; with the defaults
        /// that is (-2000, 0), (-1700, -3000), (1700, -3000), (2000, 0) before Transform.
        /// CreateWireframe relies on this order.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new System.Collections.Generic.List<Vect2>()
            {
                Transform(new Vect2(-Width / 2, 0)),
                Transform(new Vect2(-Width / 2 + DeltaLeft, -Depth)),
                Transform(new Vect2(Width / 2 - DeltaRight, -Depth)),
                Transform(new Vect2(Width / 2, 0))
            };
        }

        /// <summary>
        /// Raises the footprint into eight vertices, links its edges to the two connections, and
        /// creates the faces between one BeginOperation and EndOperation pair.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            System.Collections.Generic.List<WireframeVertex> vertices = new System.Collections.Generic.List<WireframeVertex>();
            wireframe.BeginOperation(group);
            // mActVertices must be filled before the loops below read it.
            EnsureVerticesGenerated();

            WireframeVertex vert;
            // Indices 0-3 are the ground corners at z = 0.
            foreach (Vect2 v in mActVertices)
            {
                vert = wireframe.AddVertex(new Vect3(v.x, v.y, 0), null);
                vertices.Add(vert);
            }
            // Indices 4-7 lie above 0-3 in the same order: the front corners (1 and 2) rise to
            // EveHeight and the back corners (0 and 3) to RidgeHeight, so the roof slopes down
            // toward the front.
            for (int i = 0; i < mActVertices.Count; i++)
            {
                if (i > 0 && i < 3)
                    vert = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight), null);
                else
                    vert = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight), null);
                vertices.Add(vert);
            }

            Connection c1 = GetConnection(ConnectionFaces[0]);
            Connection c2 = GetConnection(ConnectionFaces[1]);

            // The edges of the left side (0-1, 4-5, 0-4, 1-5) carry c1 and those of the right side
            // carry c2; front and back edges carry no connection.
            AddEdge(vertices[0], vertices[1], ConnectionFaceEdgeType.GroundEdge, c1, wireframe);
            AddEdge(vertices[1], vertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[2], vertices[3], ConnectionFaceEdgeType.GroundEdge, c2, wireframe);
            AddEdge(vertices[3], vertices[0], wireframe);
            AddEdge(vertices[4], vertices[5], ConnectionFaceEdgeType.RoofEdge, c1, wireframe);
            AddEdge(vertices[5], vertices[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[6], vertices[7], ConnectionFaceEdgeType.RoofEdge, c2, wireframe);
            AddEdge(vertices[7], vertices[4], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(vertices[0], vertices[4], ConnectionFaceEdgeType.BackEdge, c1, wireframe);
            AddEdge(vertices[1], vertices[5], ConnectionFaceEdgeType.WallEdge, c1, wireframe);
            AddEdge(vertices[2], vertices[6], ConnectionFaceEdgeType.WallEdge, c2, wireframe);
            AddEdge(vertices[3], vertices[7], ConnectionFaceEdgeType.BackEdge, c2, wireframe);
            // A side wall is created only while no block is connected on that face. The side faces
            // keep their fixed ids, so with ID 12 the faces are numbered 1200 to 1205.
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, vertices, new int[] { 0, 1, 5, 4 }).BlockFaceID = ID * 100;
            CreateFace(wireframe, vertices, new int[] { 1, 2, 6, 5 }).BlockFaceID = ID * 100 + 1;
            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                CreateFace(wireframe, vertices, new int[] { 2, 3, 7, 6 }).BlockFaceID = ID * 100 + 2;
            CreateFace(wireframe, vertices, new int[] { 5, 6, 7, 4 }).BlockFaceID = ID * 100 + 3;
            // The floor lists the ground corners in reverse order, so its winding is opposite to
            // the roof's.
            CreateFace(wireframe, vertices, new int[] { 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 4;
            CreateFace(wireframe, vertices, new int[] { 3, 0, 4, 7 }).BlockFaceID = ID * 100 + 5;

            wireframe.EndOperation(EndOperationTasks.UpdateOberserverObjectList);
        }

        /// <summary>
        /// Rebuilds the dimension list from scratch. Each entry spans two points and is tagged with
        /// the parameter it measures, offset by the standard spacing.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            Vect2 v1 = Transform(new Vect2(-Width / 2, 0));
            Vect2 v2 = Transform(new Vect2(Width / 2, 0));
            mDimensions.Add(new BuildingBlockDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.PARAMVALUE_1, this));
            v1 = Transform(new Vect2(-Width / 2, -Depth));
            // The left delta is measured along the front line, from the point in line with the
            // back-left corner to the front-left corner.
            v2 = Transform(new Vect2(-Width / 2 + DeltaLeft, -Depth));
            mDimensions.Add(new BuildingBlockDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.PARAMVALUE_16, this));
            v1 = Transform(new Vect2(Width / 2, -Depth));
            v2 = Transform(new Vect2(Width / 2 - DeltaRight, -Depth));
            mDimensions.Add(new BuildingBlockDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.PARAMVALUE_17, this));
            v1 = Transform(new Vect2(-Width / 2, 0));
            v2 = Transform(new Vect2(-Width / 2, -Depth));
            mDimensions.Add(new BuildingBlockDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.BUILDINGBLOCK_DEPTH, this));
            v1 = Transform(new Vect2(Width / 2, -Depth));
            v2 = v1;
            // The eave is measured vertically at (Width/2, -Depth), on the front line and level in
            // x with the back-right corner.
            mDimensions.Add(new BuildingBlockDimension(new Vect3(v1, 0), new Vect3(v2, EveHeight), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.BLOCKFACE_EVE_HEIGHT, this));
            v1 = Transform(new Vect2(Width / 2, 0));
            v2 = v1;
            // The ridge is measured vertically at the back-right corner.
            mDimensions.Add(new BuildingBlockDimension(new Vect3(v1, 0), new Vect3(v2, RidgeHeight), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.BLOCKFACE_HEIGHT, this));
        }

        /// <summary>
        /// Pairs face 0 with the left side midpoint and face 1 with the right one. The list is
        /// cleared first, so repeated calls leave no stale entries.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }

        /// <summary>
        /// Fields must be read in the order Write stores them: version, DeltaLeft, DeltaRight,
        /// Depth, Width. The version byte is read but not checked.
        /// </summary>
        public override bool Read(MemoryBuffer.BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            base.Read(buffer, linker);
            byte ver = buffer.readByte("Version");
            DeltaLeft = buffer.readDouble("DeltaLeft");
            DeltaRight = buffer.readDouble("DeltaRight");
            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");
            // Rebuilds the offset calculators after the dimensions are loaded.
            InitConnectionFaceOffset();
            return !buffer.error();
        }

        public override bool Write(MemoryBuffer.BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            base.Write(buffer, linker);
            // Version byte 0 comes before the four doubles that Read expects in this order.
            buffer.writeByte(0, "Version");
            buffer.writeDouble(DeltaLeft, "DeltaLeft");
            buffer.writeDouble(DeltaRight, "DeltaRight");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(Width, "Width");
            return !buffer.error();
        }

        public override byte GetTypeID()
        {
            return 6;
        }
    }
}
