/*
 * Models a block whose plan has a straight back edge and a front edge that steps twice, roofed by
 * one plane that rises from eave height at the back edge (y = -Depth) to ridge height at y = 0 and
 * carries on at the same slope across the steps. The constructor creates a left and a right
 * connection face. UpdateParametersImpl, UpdateCheckedParametersImpl and SetParameterImpl keep
 * Depth, the heights and the cut depths in step with those faces in both directions: the left face
 * carries Depth and the ridge, and the right face carries Depth + CutDepth1 + CutDepth2 and the
 * ridge extended to that width. GenerateVerticesImpl lays out the eight plan corners, and
 * CreateWireframe and CreateDimensions build the solid and its measurement lines from them.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils.LinearAlgebra;

using MemoryBuffer = Kernel.dotnet.MemoryBuffer;
using Utils = Kernel.dotnet.Utils;
using Wireframe = Kernel.dotnet.Wireframe;

namespace Kernel.dotnet.ParametricBlocks
{
    public partial class PB005 : BuildingBlock
    {
        /// <summary>
        /// Field initializers have already set Depth 3000 and cut depths -500 and 500, so on a new
        /// block the right face is 3000 + (-500) + 500 = 3000 wide and its cut ridge equals
        /// RidgeHeight. The left face is registered first and the right second, and
        /// InitConnectionFaceOffset relies on that index order.
        /// </summary>
        public PB005() : base()
        {
            // The left face gets (-1, 0) and the right face (1, 0), matching the plan end edges at
            // x = -CutPositon and x = Width - CutPositon.
            Face01 lFace = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);
            Face01 rFace = new Face01(new Vect2(1, 0), ConnectionSide.Right, this);

            lFace.RidgeHeight = RidgeHeight;
            lFace.EveHeight = EveHeight;
            lFace.Width = Depth;

            // Slope is the height gained per unit of plan depth, measured from the back edge.
            // Example: ridge 6000, eave 3000 and depth 3000 give slope 1; with cut depths -500 and
            // 1000 the right face is 3500 wide and its ridge is 3500 * 1 + 3000 = 6500.
            var slope = (RidgeHeight - EveHeight) / Depth;
            var cutRidge = ((Depth + CutDepth1 + CutDepth2) * slope) + EveHeight;
            rFace.RidgeHeight = cutRidge;
            rFace.EveHeight = EveHeight;
            rFace.Width = Depth + CutDepth1 + CutDepth2;

            // Each face is paired with the method that computes its origin;
            // InitConnectionFaceOffset rebuilds the same pairs.
            AddConnectionFace(lFace, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            AddConnectionFace(rFace, new OffsetCalculator(RightTrapezoidFaceOrigo));

            InitConnectionFaceOffset();
        }

        /// <summary>
        /// Midpoint of the left end edge, which runs from y = 0 to y = -Depth at x = -CutPositon,
        /// passed through Transform.
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(-CutPositon, -Depth / 2, 0));
        }

        /// <summary>
        /// Midpoint of the right end edge, which runs from y = -Depth to y = CutDepth1 + CutDepth2,
        /// so its centre is (CutDepth1 + CutDepth2 - Depth) / 2. With the defaults that is (-500 +
        /// 500 - 3000) / 2 = -1500, the same as the left.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(Width - CutPositon, (CutDepth1 + CutDepth2 - Depth) / 2, 0));
        }

        /// <summary>
        /// Adopts a neighbouring face's values without range checks; a face that is not a Face01 is
        /// ignored. The face's side decides how its width and ridge map back to Depth and
        /// RidgeHeight. After that, every face of this block is synchronised from it and given the
        /// depth and ridge for its own side.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 connectionFace = pConnectionFace as Face01;

            if (connectionFace != null)
            {
                if (connectionFace.ConnectionSide == ConnectionSide.Left)
                {
                    Depth = connectionFace.Width;
                    RidgeHeight = connectionFace.RidgeHeight;
                }
                else
                {
                    // A right face is Depth + CutDepth1 + CutDepth2 wide, so both cut depths are
                    // subtracted to recover Depth.
                    Depth = connectionFace.Width - CutDepth1 - CutDepth2;
                    // Follows the face's own slope back from its width to Depth to find the height
                    // at y = 0. Example: face width 3500, ridge 6500, eave 3000 and cuts -500 and
                    // 1000 give Depth 3000 and ridge 6500 + 1 * (3000 - 3500) = 6000. A face width
                    // of zero makes this a non-finite double rather than an exception.
                    RidgeHeight = connectionFace.RidgeHeight + (((connectionFace.RidgeHeight - connectionFace.EveHeight) / connectionFace.Width) * (Depth - connectionFace.Width));
                }
                EveHeight = connectionFace.EveHeight;
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // The typed foreach casts each element, so any face in ConnectionFaces that is not
                // a Face01 throws InvalidCastException.
                foreach (Face01 lFace in ConnectionFaces)
                {
                    // Synchronisation comes first, so the per-side depth and ridge written below
                    // are the last values each face receives.
                    lFace.SynchronizeParameters(connectionFace);

                    if (lFace.ConnectionSide == ConnectionSide.Left)
                    {
                        lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth);
                        lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, RidgeHeight);
                    }
                    else
                    {
                        lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth + CutDepth1 + CutDepth2);
                        // The slope comes from this block's updated Depth and heights, so the
                        // right face's ridge is recomputed with the constructor's formula rather
                        // than copied from the source face.
                        var slope = (RidgeHeight - EveHeight) / Depth;
                        var cutRidge = ((Depth + CutDepth1 + CutDepth2) * slope) + EveHeight;
                        lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, cutRidge);
                    }
                }
            }
        }

        /// <summary>
        /// Maps face values to block values as UpdateParametersImpl does, but clamps each one to
        /// GetMinValue and GetMaxValue. Returns this when any value had to be clamped and null when
        /// every face value was taken as given.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock rChangedBuildingBlock = null;

            Face01 connectionFace = pConnectionFace as Face01;

            if (connectionFace != null)
            {
                if (connectionFace.ConnectionSide == ConnectionSide.Left)
                {
                    // Example: if the face is wider than the configured maximum depth, Depth
                    // becomes that maximum and the method will return this.
                    if (connectionFace.Width > (double)GetMaxValue(Wireframe.ObjectParameter.PB_Depth))
                    {
                        Depth = (double)GetMaxValue(Wireframe.ObjectParameter.PB_Depth);

                        rChangedBuildingBlock = this;
                    }
                    else if (connectionFace.Width < (double)GetMinValue(Wireframe.ObjectParameter.PB_Depth))
                    {
                        Depth = (double)GetMinValue(Wireframe.ObjectParameter.PB_Depth);

                        rChangedBuildingBlock = this;
                    }
                    else
                        Depth = connectionFace.Width;

                    // The ridge minimum depends on EveHeight, which here still holds its value
                    // from before this call because the eave is clamped last.
                    if (connectionFace.RidgeHeight > (double)GetMaxValue(Wireframe.ObjectParameter.FB_RidgeHeight))
                    {
                        RidgeHeight = (double)GetMaxValue(Wireframe.ObjectParameter.FB_RidgeHeight);

                        rChangedBuildingBlock = this;
                    }
                    else if (connectionFace.RidgeHeight < (double)GetMinValue(Wireframe.ObjectParameter.FB_RidgeHeight))
                    {
                        RidgeHeight = (double)GetMinValue(Wireframe.ObjectParameter.FB_RidgeHeight);

                        rChangedBuildingBlock = this;
                    }
                    else
                        RidgeHeight = connectionFace.RidgeHeight;

                }
                else
                {
                    // Depth is derived from the face width minus both cut depths before it is
                    // clamped, as in UpdateParametersImpl.
                    if (connectionFace.Width - CutDepth1 - CutDepth2 > (double)GetMaxValue(Wireframe.ObjectParameter.PB_Depth))
                    {
                        Depth = (double)GetMaxValue(Wireframe.ObjectParameter.PB_Depth);
                        rChangedBuildingBlock = this;
                    }
                    else if (connectionFace.Width - CutDepth1 - CutDepth2 < (double)GetMinValue(Wireframe.ObjectParameter.PB_Depth))
                    {
                        Depth = (double)GetMinValue(Wireframe.ObjectParameter.PB_Depth);
                        rChangedBuildingBlock = this;
                    }
                    else
                        Depth = connectionFace.Width - CutDepth1 - CutDepth2;

                    // The candidate ridge uses the Depth already clamped above, so a clamped depth
                    // also moves the ridge along the face's slope before the ridge itself is
                    // checked.
                    if ((connectionFace.RidgeHeight + ((connectionFace.RidgeHeight - connectionFace.EveHeight) / connectionFace.Width) * (Depth - connectionFace.Width)) > (double)GetMaxValue(Wireframe.ObjectParameter.FB_RidgeHeight))
                    {
                        RidgeHeight = (double)GetMaxValue(Wireframe.ObjectParameter.FB_RidgeHeight);
                        rChangedBuildingBlock = this;
                    }
                    else if ((connectionFace.RidgeHeight + ((connectionFace.RidgeHeight - connectionFace.EveHeight) / connectionFace.Width) * (Depth - connectionFace.Width)) < (double)GetMinValue(Wireframe.ObjectParameter.FB_RidgeHeight))
                    {
                        RidgeHeight = (double)GetMinValue(Wireframe.ObjectParameter.FB_RidgeHeight);
                        rChangedBuildingBlock = this;
                    }
                    else
                        RidgeHeight = connectionFace.RidgeHeight + (((connectionFace.RidgeHeight - connectionFace.EveHeight) / connectionFace.Width) * (Depth - connectionFace.Width));
                }

                // The eave maximum is RidgeHeight minus RidgeEveMinimumDifference, and RidgeHeight
                // has just been set, so the eave is checked against the new ridge.
                if (connectionFace.EveHeight > (double)GetMaxValue(Wireframe.ObjectParameter.FB_EveHeight))
                {
                    EveHeight = (double)GetMaxValue(Wireframe.ObjectParameter.FB_EveHeight);
                    rChangedBuildingBlock = this;
                }
                else if (connectionFace.EveHeight < (double)GetMinValue(Wireframe.ObjectParameter.FB_EveHeight))
                {
                    EveHeight = (double)GetMinValue(Wireframe.ObjectParameter.FB_EveHeight);
                    rChangedBuildingBlock = this;
                }
                else
                    EveHeight = connectionFace.EveHeight;

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // With no clamping, the faces are synchronised from the source face exactly as in
                // UpdateParametersImpl.
                if (rChangedBuildingBlock == null)
                {
                    foreach (Face01 lFace in ConnectionFaces)
                    {
                        lFace.SynchronizeParameters(connectionFace);

                        if (lFace.ConnectionSide == ConnectionSide.Left)
                        {
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth);
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, RidgeHeight);
                        }
                        else
                        {
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth + CutDepth1 + CutDepth2);
                            var slope = (RidgeHeight - EveHeight) / Depth;
                            var cutRidge = ((Depth + CutDepth1 + CutDepth2) * slope) + EveHeight;
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, cutRidge);

                        }
                    }
                }
                else
                {
                    // After a clamp, SynchronizeParameters is skipped and the eave is written
                    // explicitly, so every face gets this block's clamped depth, ridge and eave
                    // rather than the source face's values.
                    foreach (Face01 lFace in ConnectionFaces)
                    {
                        if (lFace.ConnectionSide == ConnectionSide.Left)
                        {
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth);
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, RidgeHeight);
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_EveHeight, EveHeight);
                        }
                        else
                        {
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth + CutDepth1 + CutDepth2);
                            var slope = (RidgeHeight - EveHeight) / Depth;
                            var cutRidge = ((Depth + CutDepth1 + CutDepth2) * slope) + EveHeight;
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, cutRidge);
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_EveHeight, EveHeight);
                        }
                    }
                }
            }

            return rChangedBuildingBlock;
        }

        /// <summary>
        /// Returns a boxed double for each listed parameter and null for any other. The casts to
        /// double in this class use only depth, ridge and eave, all of which are listed.
        /// </summary>
        public override object GetMinValue(Wireframe.ObjectParameter paramType)
        {
            switch (paramType)
            {
                case Wireframe.ObjectParameter.PB_Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;

                case Wireframe.ObjectParameter.PB_Width:
                    // Width must leave room for the cut position, the cut width and a further
                    // cutWidthMinVal; with the defaults that is 2000 + 1000 + 300 = 3300.
                    return mCutPosition + mCupWidth + cutWidthMinVal;

                case Wireframe.ObjectParameter.FB_EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;

                case Wireframe.ObjectParameter.FB_RidgeHeight:
                case Wireframe.ObjectParameter.PB_TotalHeight:
                    // Ridge and total height share one lower bound: the configured minimum ridge
                    // or the eave plus RidgeEveMinimumDifference, whichever is larger.
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + BuildingBlock.RidgeEveMinimumDifference);

                case Wireframe.ObjectParameter.PB_BlockCutPosition1:
                    return cutPositionMinVal;

                case Wireframe.ObjectParameter.PB_BlockCutWidth:
                    return cutWidthMinVal;

                case Wireframe.ObjectParameter.PB_BlockCutD1:
                    // CutDepth1 may range over ±(Depth - 300), so Depth 3000 gives -2700 to 2700.
                    // CutDepth2 is bounded by Depth + CutDepth1 instead, so the defaults give
                    // ±(3000 - 500 - 300) = ±2200.
                    return -(mDepth - 300);
                case Wireframe.ObjectParameter.PB_BlockCutD2:
                    return -(mDepth + CutDepth1 - 300);
            }

            return (null);
        }

        /// <summary>
        /// For the two cut depths the bound comes from the configured MaximumDepth instead of the
        /// current Depth; every other parameter falls back to GetMinValue.
        /// </summary>
        public override object GetAbsoluteMinValue(Wireframe.ObjectParameter paramType)
        {
            switch (paramType)
            {
                case Wireframe.ObjectParameter.PB_BlockCutD1:
                    return -(BuildingBlockConfiguration.Instance.MaximumDepth - 300);
                case Wireframe.ObjectParameter.PB_BlockCutD2:
                    return -(2 * BuildingBlockConfiguration.Instance.MaximumDepth - 300);
            }

            return GetMinValue(paramType);
        }

        /// <summary>
        /// Upper bounds that mirror GetMinValue. The eave is capped both by the configured maximum
        /// eave and by the current ridge minus RidgeEveMinimumDifference.
        /// </summary>
        public override object GetMaxValue(Wireframe.ObjectParameter paramType)
        {
            switch (paramType)
            {
                case Wireframe.ObjectParameter.PB_Depth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;

                case Wireframe.ObjectParameter.PB_Width:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;

                case Wireframe.ObjectParameter.FB_EveHeight:
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - BuildingBlock.RidgeEveMinimumDifference);

                case Wireframe.ObjectParameter.FB_RidgeHeight:
                case Wireframe.ObjectParameter.PB_TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;

                case Wireframe.ObjectParameter.PB_BlockCutPosition1:
                    // Cut position and cut width limit each other. With width 4000 and the
                    // defaults, the position may reach 4000 - 1000 - 300 = 2700 and the cut width
                    // 4000 - 2000 - 300 = 1700.
                    return (mWidth - mCupWidth - 300);

                case Wireframe.ObjectParameter.PB_BlockCutWidth:
                    return (mWidth - mCutPosition - 300);

                case Wireframe.ObjectParameter.PB_BlockCutD1:
                    return mDepth - 300;
                case Wireframe.ObjectParameter.PB_BlockCutD2:
                    return (mDepth + CutDepth1 - 300);
            }

            return (null);
        }

        public override object GetAbsoluteMaxValue(Wireframe.ObjectParameter paramType)
        {
            switch (paramType)
            {
                // Cut depths are limited by the configured MaximumDepth, as in GetAbsoluteMinValue
                // with the sign reversed; other parameters defer to GetMaxValue.
                case Wireframe.ObjectParameter.PB_BlockCutD1:
                    return BuildingBlockConfiguration.Instance.MaximumDepth - 300;
                case Wireframe.ObjectParameter.PB_BlockCutD2:
                    return 2 * BuildingBlockConfiguration.Instance.MaximumDepth - 300;
            }

            return GetMaxValue(paramType);
        }

        /// <summary>
        /// Both cut depths report cutLimitAroundZero (200) as their band around zero; every other
        /// parameter reports 0.
        /// </summary>
        public override double GetInvalidParameterRangeAroundZero(Wireframe.ObjectParameter paramType)
        {
            switch (paramType)
            {
                case Wireframe.ObjectParameter.PB_BlockCutD1:
                case Wireframe.ObjectParameter.PB_BlockCutD2:
                    return cutLimitAroundZero;
            }

            return 0;
        }

        /// <summary>
        /// Cut depths are stored signed but reported as magnitudes, and SetParameterImpl restores
        /// the sign when a magnitude is set. Ridge, eave and total height come from the base class.
        /// </summary>
        public override object GetParameter(Wireframe.ObjectParameter paramType)
        {
            switch (paramType)
            {
                case Wireframe.ObjectParameter.PB_Width:
                    return mWidth;

                case Wireframe.ObjectParameter.PB_Depth:
                    return mDepth;

                case Wireframe.ObjectParameter.PB_BlockCutD1:
                    return Math.Abs(mCutDepth1);

                case Wireframe.ObjectParameter.PB_BlockCutD2:
                    return Math.Abs(mCutDepth2);

                case Wireframe.ObjectParameter.PB_BlockCutPosition1:
                    return mCutPosition;
                case Wireframe.ObjectParameter.PB_BlockCutWidth:
                    return CutWidth;

                default:
                    return base.GetParameter(paramType);
            }
        }

        /// <summary>
        /// Snapshot of all nine editable values; cut width and both cut depths are given as
        /// absolute values, matching GetParameter.
        /// </summary>
        public override Dictionary<Wireframe.ObjectParameter, object> GetParameters()
        {
            Dictionary<Wireframe.ObjectParameter, object> rParameters = new Dictionary<Wireframe.ObjectParameter, object>
            {
               { Wireframe.ObjectParameter.PB_Width, Width },
               { Wireframe.ObjectParameter.PB_Depth, Depth },
               { Wireframe.ObjectParameter.FB_RidgeHeight, RidgeHeight },
               { Wireframe.ObjectParameter.FB_EveHeight, EveHeight },
               { Wireframe.ObjectParameter.PB_BlockCutPosition1, CutPositon },
               { Wireframe.ObjectParameter.PB_BlockCutWidth, Math.Abs(CutWidth)},
               { Wireframe.ObjectParameter.PB_BlockCutD1, Math.Abs(CutDepth1) },
               { Wireframe.ObjectParameter.PB_BlockCutD2, Math.Abs(CutDepth2) },
               { Wireframe.ObjectParameter.PB_TotalHeight, TotalHeight }
            };

            return rParameters;
        }

        /// <summary>
        /// Writes one parameter and passes the effects on to the connection faces. Width, cut width
        /// and cut position change only this block, because neither face's width or ridge depends
        /// on them. Every value must be a boxed double; unboxing any other boxed type throws
        /// InvalidCastException.
        /// </summary>
        protected override void SetParameterImpl(Wireframe.ObjectParameter param, object value)
        {
            switch (param)
            {
                case Wireframe.ObjectParameter.PB_Width:
                    Width = (double)value;
                    break;

                case Wireframe.ObjectParameter.PB_Depth:
                    // A new Depth with unchanged heights changes the slope, so the right face gets
                    // both a new width and a new cut ridge. Example: ridge 6000, eave 3000, depth
                    // raised to 4000 and cuts -500 and 500 give slope 0.75 and right ridge 4000 *
                    // 0.75 + 3000 = 6000.
                    Depth = (double)value;
                    foreach (Face01 lFace in ConnectionFaces)
                    {
                        if (lFace.ConnectionSide == ConnectionSide.Left)
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth);
                        else
                        {
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth + CutDepth1 + CutDepth2);



                            //Cut sides

                            var slope = (RidgeHeight - EveHeight) / Depth;

                            var cutRidge = ((Depth + CutDepth1 + CutDepth2) * slope) + EveHeight;

                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, cutRidge);

                        }
                    }
                    break;

                case Wireframe.ObjectParameter.FB_RidgeHeight:
                    // The left face takes the new ridge as it is; the right face's ridge is
                    // extended along the slope, because its width differs by the cut depths.
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (ConnectionFace lFace in ConnectionFaces)
                    {
                        if (lFace.ConnectionSide == ConnectionSide.Left)
                            lFace.UpdateParameters(param, (double)value);
                        else
                        {

                            //Cut side
                            var slope = (RidgeHeight - EveHeight) / Depth;

                            var cutRidge = ((Depth + CutDepth1 + CutDepth2) * slope) + EveHeight;

                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, cutRidge);
                        }
                    }
                    break;

                case Wireframe.ObjectParameter.FB_EveHeight:
                    // TotalHeight is left alone because the ridge does not change. Every face
                    // receives the eave, and the right face's ridge is recomputed because the
                    // slope depends on the eave.
                    EveHeight = (double)value;
                    foreach (ConnectionFace lFace in ConnectionFaces)
                    {
                        lFace.UpdateParameters(param, (double)value);
                        if (lFace.ConnectionSide == ConnectionSide.Right)
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, ((Depth + CutDepth1 + CutDepth2) * ((RidgeHeight - EveHeight) / Depth)) + EveHeight);
                    }
                    break;

                case Wireframe.ObjectParameter.PB_BlockCutWidth:
                    CutWidth = (double)value;
                    break;

                case Wireframe.ObjectParameter.PB_BlockCutPosition1:
                    CutPositon = (double)value;
                    break;

                case Wireframe.ObjectParameter.PB_BlockCutD1:
                    // The incoming value is a magnitude and keeps the stored sign, so setting 800
                    // while CutDepth1 is -500 gives -800. A stored value of exactly zero has sign
                    // 0, so it stays zero whatever value is passed.
                    CutDepth1 = (double)value * Math.Sign(CutDepth1); //should be same sign as before
                    foreach (ConnectionFace lFace in ConnectionFaces)
                    {
                        if (lFace.ConnectionSide == ConnectionSide.Right)
                        {
                            // Only the right face depends on the cut depths, so only its width and
                            // ridge are refreshed.
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth + CutDepth1 + CutDepth2);
                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, ((Depth + CutDepth1 + CutDepth2) * ((RidgeHeight - EveHeight) / Depth)) + EveHeight);
                        }
                    }

                    break;
                case Wireframe.ObjectParameter.PB_BlockCutD2:
                    // Uses the same sign rule as CutDepth1.
                    CutDepth2 = (double)value * Math.Sign(CutDepth2);
                    foreach (ConnectionFace lFace in ConnectionFaces)
                    {
                        if (lFace.ConnectionSide == ConnectionSide.Right)
                        {
                            lFace.UpdateParameters(Wireframe.ObjectParameter.PB_Depth, Depth + CutDepth1 + CutDepth2);


                            //Cut sides

                            var slope = (RidgeHeight - EveHeight) / Depth;

                            var cutRidge = ((Depth + CutDepth1 + CutDepth2) * slope) + EveHeight;

                            lFace.UpdateParameters(Wireframe.ObjectParameter.FB_RidgeHeight, cutRidge);
                        }
                    }
                    break;


                // These height parameters are accepted and have no effect; any parameter not
                // listed falls through in the same way.
                case Wireframe.ObjectParameter.PB_Height1:
                case Wireframe.ObjectParameter.PB_Height2:
                case Wireframe.ObjectParameter.PB_Height3:
                case Wireframe.ObjectParameter.PB_Height4:
                    break;
            }
        }

        /// <summary>
        /// Lists the eight plan corners in this order: the left end edge (0 to 1), the back edge (1
        /// to 2), the right end edge (2 to 3), then back along the stepped front through both cut
        /// levels to the origin (7). CreateWireframe depends on exactly this count and order.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>
            {
                Transform(new Vect2(-CutPositon, 0)),
                Transform(new Vect2(-CutPositon, -Depth)),
                Transform(new Vect2(Width - CutPositon, -Depth)),
                Transform(new Vect2(Width - CutPositon, CutDepth1 + CutDepth2)),
                Transform(new Vect2(CutWidth, CutDepth1 + CutDepth2)),
                Transform(new Vect2(CutWidth, CutDepth1)),
                Transform(new Vect2(0, CutDepth1)),
                Transform(new Vect2(0, 0))
            };
        }

        /// <summary>
        /// Builds a closed solid. The eight plan corners at z = 0 become vertices 0 to 7, and the
        /// same corners raised to roof height become 8 to 15, so top vertex i + 8 stands above
        /// ground vertex i. Edges and faces are wired by these fixed indices inside one
        /// BeginOperation/EndOperation pair, and normals are calculated at the end.
        /// </summary>
        public override void CreateWireframe(Wireframe.WireframeModel wireframe, Wireframe.WireframeGroup group)
        {
            List<Wireframe.WireframeVertex> lVertices = new List<Wireframe.WireframeVertex>();

            wireframe.BeginOperation(group);

            //Vertices on the ground
            EnsureVerticesGenerated();

            foreach (Vect2 lVertex2 in mActVertices)
            {
                Wireframe.WireframeVertex lVertex = wireframe.AddVertex(new Vect3(lVertex2.x, lVertex2.y, 0), null);
                lVertices.Add(lVertex);
            }

            //Vertices at the eave height
            double k = (RidgeHeight - EveHeight) / Depth;

            // eg2 is the roof height over the first cut level (y = CutDepth1) and eg3 the height
            // over the second (y = CutDepth1 + CutDepth2), both on slope k measured from the back
            // edge. Example: depth 3000, ridge 6000, eave 3000 and cuts -500 and 500 give eg2 =
            // 2500 + 3000 = 5500 and eg3 = 6000.
            double eg2 = ((mDepth + CutDepth1) * k) + EveHeight;

            double eg3 = ((mDepth + CutDepth1 + CutDepth2) * k) + EveHeight;


            for (int i = 0; i < mActVertices.Count; i++)
            {
                Wireframe.WireframeVertex lVertex;
                // Each corner's height follows its y: corners 0 and 7 lie on y = 0 and get the
                // ridge, 1 and 2 lie on the back edge and get the eave, 5 and 6 lie on the first
                // cut level and 3 and 4 on the second.
                if (i == 0 || i == 7)
                    lVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight), null);
                else if (i == 1 || i == 2)
                    lVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight), null);
                else if (i == 5 || i == 6)
                    lVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, eg2), null);
                else
                    lVertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, eg3), null);

                lVertices.Add(lVertex);
            }

            //Ground line vertices
            Connection lGroundConnectionFace0 = GetConnection(ConnectionFaces[0]);
            // ConnectionFaces[0] is the left face and [1] the right, in the order the constructor
            // registered them; the edges on each end are tagged with that face's connection.
            Connection lGroundConnectionFace1 = GetConnection(ConnectionFaces[1]);
            // Ground edges 0-1 and 2-3 are the two end edges; the rest of the ground loop is plain
            // outline.
            AddEdge(lVertices[0], lVertices[1], ConnectionFaceEdgeType.GroundEdge, lGroundConnectionFace0, wireframe);
            AddEdge(lVertices[1], lVertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[2], lVertices[3], ConnectionFaceEdgeType.GroundEdge, lGroundConnectionFace1, wireframe);
            AddEdge(lVertices[3], lVertices[4], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[4], lVertices[5], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[5], lVertices[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[6], lVertices[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[7], lVertices[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

            //Eave line vertices
            AddEdge(lVertices[8], lVertices[9], ConnectionFaceEdgeType.RoofEdge, lGroundConnectionFace0, wireframe);
            AddEdge(lVertices[9], lVertices[10], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[10], lVertices[11], ConnectionFaceEdgeType.RoofEdge, lGroundConnectionFace1, wireframe);
            AddEdge(lVertices[11], lVertices[12], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[12], lVertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[13], lVertices[14], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[14], lVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(lVertices[15], lVertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

            //Connectors
            AddEdge(lVertices[0], lVertices[8], ConnectionFaceEdgeType.BackEdge, lGroundConnectionFace0, wireframe);
            AddEdge(lVertices[1], lVertices[9], ConnectionFaceEdgeType.WallEdge, lGroundConnectionFace0, wireframe);
            AddEdge(lVertices[2], lVertices[10], ConnectionFaceEdgeType.WallEdge, lGroundConnectionFace1, wireframe);
            AddEdge(lVertices[3], lVertices[11], ConnectionFaceEdgeType.BackEdge, lGroundConnectionFace1, wireframe);
            // The vertical edges along the stepped front are added with no type and no connection.
            AddEdge(lVertices[4], lVertices[12], wireframe);
            AddEdge(lVertices[5], lVertices[13], wireframe);
            AddEdge(lVertices[6], lVertices[14], wireframe);
            AddEdge(lVertices[7], lVertices[15], wireframe);

            //Faces
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                CreateFace(wireframe, lVertices, new int[] { 0, 1, 9, 8 }).BlockFaceID = ID * 100;

            // BlockFaceID is ID * 100 plus a face index from 0 to 9, so with ID 7 the back wall is
            // 701.
            CreateFace(wireframe, lVertices, new int[] { 1, 2, 10, 9 }).BlockFaceID = ID * 100 + 1;

            // An end wall is created only when no block is connected to that face, so two joined
            // blocks get no wall between them.
            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                CreateFace(wireframe, lVertices, new int[] { 2, 3, 11, 10 }).BlockFaceID = ID * 100 + 2;

            // The roof follows the top loop and the floor follows the ground loop in reverse, so
            // their windings are opposite; the last five faces close the stepped front.
            CreateFace(wireframe, lVertices, new int[] { 9, 10, 11, 12, 13, 14, 15, 8 }).BlockFaceID = ID * 100 + 3;
            CreateFace(wireframe, lVertices, new int[] { 7, 6, 5, 4, 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 4;
            CreateFace(wireframe, lVertices, new int[] { 7, 0, 8, 15 }).BlockFaceID = ID * 100 + 5;
            CreateFace(wireframe, lVertices, new int[] { 6, 7, 15, 14 }).BlockFaceID = ID * 100 + 6;
            CreateFace(wireframe, lVertices, new int[] { 5, 6, 14, 13 }).BlockFaceID = ID * 100 + 7;
            CreateFace(wireframe, lVertices, new int[] { 4, 5, 13, 12 }).BlockFaceID = ID * 100 + 8;
            CreateFace(wireframe, lVertices, new int[] { 3, 4, 12, 11 }).BlockFaceID = ID * 100 + 9;

            wireframe.EndOperation(Wireframe.EndOperationTasks.NORMALS_CALCULATE);
        }

        /// <summary>
        /// Rebuilds the dimension list from scratch: plan lengths on the ground, offset sideways by
        /// multiples of the shared spacing, then two vertical heights. Each dimension is tied to
        /// the parameter it edits.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            double spacing = Wireframe.ParametricObjectDimension.Spacing;

            //Width
            Vect2 p1 = Transform(new Vect2(-CutPositon, -Depth));
            Vect2 p2 = Transform(new Vect2(Width - CutPositon, -Depth));
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, 0),
                    TransformOrientation(new Vect3(0, -spacing, 0)),
                    Wireframe.ObjectParameter.PB_Width, this,
                    false, false
                )
            );

            //CutPosition
            p1 = Transform(new Vect2(-CutPositon, 0));
            p2 = Transform(new Vect2(0, 0));
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, 0),
                    TransformOrientation(new Vect3(0, +spacing, 0)),
                    Wireframe.ObjectParameter.PB_BlockCutPosition1, this,
                    false, false
                )
            );

            //CutWidth
            p1 = Transform(new Vect2(0, 0));
            p2 = Transform(new Vect2(CutWidth, 0));
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, 0),
                    TransformOrientation(new Vect3(0, +spacing, 0)),
                    Wireframe.ObjectParameter.PB_BlockCutWidth, this,
                    false, false
                )
            );

            //Depth
            p1 = Transform(new Vect2(-CutPositon, 0));
            // Depth sits two spacings out so that it clears the CutDepth1 dimension, which is
            // drawn on the same line one spacing out.
            p2 = Transform(new Vect2(-CutPositon, -Depth));
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, 0),
                    TransformOrientation(new Vect3(-2 * spacing, 0, 0)),
                    Wireframe.ObjectParameter.PB_Depth, this,
                    false, false
                )
            );

            //Cut2
            p1 = Transform(new Vect2(-CutPositon, 0));
            // CutDepth1 is measured along the left end line from y = 0 to the first cut level;
            // CutDepth2 is measured along the right end line from that level to the second.
            p2 = Transform(new Vect2(-CutPositon, CutDepth1));
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, 0),
                    TransformOrientation(new Vect3(-spacing, 0, 0)),
                    Wireframe.ObjectParameter.PB_BlockCutD1, this,
                    false, false
                )
            );

            //Cut3
            p1 = Transform(new Vect2(Width - CutPositon, CutDepth1));
            p2 = Transform(new Vect2(Width - CutPositon, CutDepth1 + CutDepth2));
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, 0),
                    TransformOrientation(new Vect3(spacing, 0, 0)),
                    Wireframe.ObjectParameter.PB_BlockCutD2, this,
                    false, false
                )
            );

            //eave height
            p1 = Transform(new Vect2(Width - CutPositon, -Depth));
            // Start and end share the same plan point and differ only in z, which gives a vertical
            // dimension from the ground to the eave at the back right corner.
            p2 = p1;
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, EveHeight),
                    TransformOrientation(new Vect3(0, -spacing, 0)),
                    Wireframe.ObjectParameter.FB_EveHeight, this,
                    false, false
                )
            );

            //height 2
            p1 = Transform(new Vect2(Width - CutPositon, 0));
            // Ridge height is shown vertically on the right end line at y = 0.
            p2 = p1;
            mDimensions.Add(
                new BuildingBlockDimension(
                    new Vect3(p1, 0), new Vect3(p2, RidgeHeight),
                    TransformOrientation(new Vect3(0, spacing, 0)),
                    Wireframe.ObjectParameter.FB_RidgeHeight, this,
                    false, false
                )
            );
        }

        /// <summary>
        /// Needs both faces at indices 0 and 1. Clearing first lets this run again, after Read for
        /// example, without registering a face twice.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;

            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }
    }

}
