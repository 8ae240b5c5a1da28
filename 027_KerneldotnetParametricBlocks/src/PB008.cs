/*
 * Defines a parametric building block with a six-corner footprint. The outline sides are Width and
 * Depth, the two arm widths are RightWidth and LeftWidth, and the left arm is turned by Alpha
 * about the corner at (-LeftWidth, -RightWidth). Values reach the block by three paths: parameter
 * edits through SetParameterImpl, dimension edits through SetDimensionValue, and neighbour changes
 * through the two connection faces via UpdateParametersImpl or UpdateCheckedParametersImpl.
 * GenerateVerticesImpl, the face-origin methods and CreateWireframe later read the state those
 * paths write. The pivot and turn-angle fields are cached from the widths and Alpha and must be
 * refreshed when those change. Read and Write persist the five shape values in one fixed order.
 */
using System;
using System.Collections.Generic;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;



namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// InitConnectionFaceOffset and CreateWireframe treat ConnectionFaces index 0 as the left face
    /// and index 1 as the right face, the order in which the constructor adds them.
    /// </summary>
    public class PB008 : BuildingBlock, IBlock
    {   
        /// <summary>
        /// Left-arm turn in radians, computed as (Alpha - 90) converted from degrees. Alpha 90
        /// gives 0 and Alpha 120 gives about 0.524, so the left arm is square to the right arm only
        /// at 90.
        /// </summary>
        private double mSpecRotAngle;
        /// <summary>
        /// Pivot for that turn in local coordinates, (-LeftWidth, -RightWidth, 0), which is also
        /// footprint vertex 5. It is rebuilt after width changes so that LeftTrapezoidFaceOrigo
        /// does not rotate about an outdated point.
        /// </summary>
        private Vect3 mSpecRotCenter;

        /// <summary>
        /// With these defaults the outline is 5000 by 5000, each arm is 3000 wide, and the arms
        /// meet at a right angle; GenerateVerticesImpl shows the resulting corners.
        /// </summary>
        private double mWidth = 5000;
        private double mDepth = 5000;
        private double mRightWidth = 3000;
        private double mLeftWidth = 3000;
        private double mAlpha = 90;

        /// <summary>
        /// One dimension object per linear parameter. ReinterpretDimensions sets their D values,
        /// InitDimensions sets their W values, and SetDimensionValue uses both; the cotation tables
        /// passed in the constructor are used as given.
        /// </summary>
        private BlockDimension mWidthDimension;
        private BlockDimension mDepthDimension;
        private BlockDimension mRightWidthDimension;
        private BlockDimension mLeftWidthDimension;

        /// <summary>
        /// Shape whose eave and ridge dimensions serve the height values. CreateDimensions,
        /// ComputeShapeFromW, GetDimensionValue and SetDimensionValue all dereference it, so it has
        /// to be assigned before they run.
        /// </summary>
        private SlopeShape _shapeReference;

        /// <summary>
        /// Each setter calls BlockNotifyUndoRedo with the property name before the field is
        /// overwritten, so that call still sees the old value. No setter checks the new value;
        /// bounds are only reported by GetMinValue and GetMaxValue.
        /// </summary>
        public double Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                BlockNotifyUndoRedo("Width");
                mWidth = value;
            }
        }

        public double Depth
        {
            get
            {
                return mDepth;
            }
            set
            {
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
            }
        }

        public double RightWidth
        {
            get
            {
                return mRightWidth;
            }
            set
            {
                BlockNotifyUndoRedo("RightWidth");
                mRightWidth = value;
            }
        }

        public double LeftWidth
        {
            get
            {
                return mLeftWidth;
            }
            set
            {
                BlockNotifyUndoRedo("LeftWidth");
                mLeftWidth = value;
            }
        }

        /// <summary>
        /// Unlike the other setters, this one also refreshes mSpecRotAngle, so assigning Alpha
        /// alone, as Read does, restores the turn. For example, 90 degrees maps to 0 radians.
        /// </summary>
        public double Alpha
        {
            get
            {
                return mAlpha;
            }
            set
            {
                BlockNotifyUndoRedo("Alpha");
                mAlpha = value;
                mSpecRotAngle = (Alpha - 90.0) * (Math.PI / 180.0);
            }
        }

        public SlopeShape ShapeReference
        {
            get
            {
                return _shapeReference;
            }
            set
            {
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
            }
        }


        //SlopeShape
        public SlopeShape Shape
        {
            // Builds a new SingleSlopeShape on every read, tied to LWidth_R and the right-width
            // dimension. It is a separate object from ShapeReference, which is what the dimension
            // code uses.
            get
            {
                return new SingleSlopeShape(this, ObjectParameter.LWidth_R, mRightWidthDimension);
            }
        }



        #region Constructor
        /// <summary>
        /// Relies on the field defaults, so Alpha is 90, the turn is 0 and the left face normal is
        /// (0, 1), while the right face normal points along +x. Both faces take their heights from
        /// the base block's current RidgeHeight and EveHeight.
        /// </summary>
        public PB008()
        {
            mSpecRotAngle = (Alpha - 90.0) * (Math.PI / 180.0);
            mSpecRotCenter = new Vect3(-LeftWidth, -RightWidth, 0.0);
            Vect2 specNormal = Vect2.Rotate(new Vect2(0.0, 1.0), mSpecRotAngle);

            Face01 leftConnectionFace = new Face01(specNormal, ConnectionSide.Left, this);
            Face01 rightConnectionFace = new Face01(new Vect2(1.0, 0.0), ConnectionSide.Right, this);

            leftConnectionFace.RidgeHeight = RidgeHeight;
            leftConnectionFace.EveHeight = EveHeight;
            leftConnectionFace.Width = LeftWidth;

            rightConnectionFace.RidgeHeight = RidgeHeight;
            rightConnectionFace.EveHeight = EveHeight;
            rightConnectionFace.Width = RightWidth;

            // Each face gets an offset calculator here. InitConnectionFaceOffset then clears and
            // rebuilds that map and assigns numeric ids 0 and 1.
            AddConnectionFace(leftConnectionFace, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            AddConnectionFace(rightConnectionFace, new OffsetCalculator(RightTrapezoidFaceOrigo));
            InitConnectionFaceOffset();

            //Init Dimensions
            mWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[] {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_R),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 5, 16, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 0, 12, eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 6, 6, eBlockDimentionCotationTypeParameter.Width_ML)
            });
            mDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType[] {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 11, 11, eBlockDimentionCotationTypeParameter.Width_L),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 5, 16, eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 4, 15, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 10, 9, eBlockDimentionCotationTypeParameter.Width_MR)
            });
            mRightWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[] {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RUndefined, 7, 7, eBlockDimentionCotationTypeParameter.Width_ML),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 6, 11, eBlockDimentionCotationTypeParameter.Width_R),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 0, 12, eBlockDimentionCotationTypeParameter.Width_MR)
            });
            mLeftWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[] {
                new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 9, 8, eBlockDimentionCotationTypeParameter.Width_MR),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 10, 10, eBlockDimentionCotationTypeParameter.Width_L),
                new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 4, 15, eBlockDimentionCotationTypeParameter.Width_ML)
            });

        }
        #endregion

        #region ConnectionFace

        /// <summary>
        /// Returns the midpoint of the left arm's end edge, between vertices 3 and 4. The unturned
        /// point (-LeftWidth/2, Depth - RightWidth) is shifted to the pivot, turned about Z by
        /// mSpecRotAngle, shifted back, and then passed through Transform. With the defaults the
        /// point before Transform is (-1500, 2000), midway between (0, 2000) and (-3000, 2000).
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo()
        {
            Vect3 unrotated = new Vect3(-LeftWidth / 2.0, Depth - RightWidth, 0.0) - mSpecRotCenter;
            unrotated = Vect3.Rotate(unrotated, mSpecRotAngle, Vect3.UnitZ);

            unrotated = unrotated + mSpecRotCenter;

            return this.Transform(unrotated);
        }

        /// <summary>
        /// Midpoint of the right end edge, between vertices 0 and 1, at x = Width - LeftWidth. With
        /// the defaults it is (2000, -1500) before Transform, and it does not depend on Alpha.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return this.Transform(new Vect3((Width - LeftWidth), (-RightWidth / 2), 0.0));
        }

        /// <summary>
        /// Takes a neighbour's face values without range checks: the matching arm width, both
        /// heights and TotalHeight. It then refreshes every face. Input that is not a Face01 is
        /// ignored.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 connectionFace01 = pConnectionFace as Face01;
            if (connectionFace01 != null)
            {
                if (connectionFace01.ConnectionSide == ConnectionSide.Left)
                    LeftWidth = connectionFace01.Width;
                else
                    RightWidth = connectionFace01.Width;
                EveHeight = connectionFace01.EveHeight;
                RidgeHeight = connectionFace01.RidgeHeight;
                // Each method here that sets the ridge directly also keeps TotalHeight equal to
                // the ridge plus the global height offset.
                TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                // LDepth is set after SynchronizeParameters, so each face ends up with its own arm
                // width whatever the copy carried.
                foreach (Face01 cf in ConnectionFaces)
                {
                    cf.SynchronizeParameters(connectionFace01);
                    if (cf.ConnectionSide == ConnectionSide.Left)
                        cf.UpdateParameters(ObjectParameter.LDepth, LeftWidth);
                    else
                        cf.UpdateParameters(ObjectParameter.LDepth, RightWidth);
                }
                // Rebuilt last because one of the widths may just have changed. The turn angle is
                // left as it is because Alpha is not touched here.
                mSpecRotCenter = new Vect3(-LeftWidth, -RightWidth, 0.0);
            }
        }

        /// <summary>
        /// Follows the same flow as UpdateParametersImpl but clamps each incoming value to this
        /// block's bounds. It returns this when anything was clamped, and null when everything fit
        /// or the face is not a Face01. Example with the defaults: a left face width of 6000
        /// exceeds Width - 300 = 4700, so LeftWidth becomes 4700 and the method returns this.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock retVal = null;
            Face01 connectionFace01 = pConnectionFace as Face01;
            if (connectionFace01 != null)
            {
                if (connectionFace01.ConnectionSide == ConnectionSide.Left)
                {
                    if (connectionFace01.Width > (double)GetMaxValue(ObjectParameter.LWidth_L))
                    {
                        LeftWidth = (double)GetMaxValue(ObjectParameter.LWidth_L);
                        retVal = this;
                    }
                    else if (connectionFace01.Width < (double)GetMinValue(ObjectParameter.LWidth_L))
                    {
                        LeftWidth = (double)GetMinValue(ObjectParameter.LWidth_L);
                        retVal = this;
                    }
                    else
                    {
                        LeftWidth = connectionFace01.Width;
                    }
                }
                else
                {
                    if (connectionFace01.Width > (double)GetMaxValue(ObjectParameter.LWidth_R))
                    {
                        RightWidth = (double)GetMaxValue(ObjectParameter.LWidth_R);
                        retVal = this;
                    }
                    else if (connectionFace01.Width < (double)GetMinValue(ObjectParameter.LWidth_R))
                    {
                        RightWidth = (double)GetMinValue(ObjectParameter.LWidth_R);
                        retVal = this;
                    }
                    else
                    {
                        RightWidth = connectionFace01.Width;
                    }
                }
                // The eave height maximum also stays RidgeHeight - RidgeEveMinimumDifference below
                // the ridge, so it uses the incoming ridge capped at the ridge maximum.
                RidgeHeight = Math.Min(connectionFace01.RidgeHeight, (double)GetMaxValue(ObjectParameter.LRidgeAltitude));
                // GetMaxValue(LHeight) now sees the capped ridge from the line above, and the
                // ridge minimum below sees the eave set here. These two checks must therefore keep
                // this order.
                if (connectionFace01.EveHeight > (double)GetMaxValue(ObjectParameter.LHeight))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.LHeight);
                    retVal = this;
                }
                else if (connectionFace01.EveHeight < (double)GetMinValue(ObjectParameter.LHeight))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.LHeight);
                    retVal = this;
                }
                else
                {
                    EveHeight = connectionFace01.EveHeight;
                }
                // The test uses the incoming value, so a ridge already trimmed by the Math.Min
                // above is reported as clamped here as well. The minimum is the larger of the
                // configured ridge minimum and the new EveHeight plus RidgeEveMinimumDifference.
                if (connectionFace01.RidgeHeight > (double)GetMaxValue(ObjectParameter.LRidgeAltitude))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.LRidgeAltitude);
                    retVal = this;
                }
                else if (connectionFace01.RidgeHeight < (double)GetMinValue(ObjectParameter.LRidgeAltitude))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.LRidgeAltitude);
                    retVal = this;
                }
                else
                {
                    RidgeHeight = connectionFace01.RidgeHeight;
                }
                TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                // When nothing was clamped, the faces only need the new widths. After a clamp, the
                // corrected eave and ridge are also written to every face, so each face carries
                // the values this block kept rather than the incoming ones.
                if (retVal == null)
                {
                    foreach (Face01 cf in ConnectionFaces)
                    {
                        cf.SynchronizeParameters(connectionFace01);
                        if (cf.ConnectionSide == ConnectionSide.Left)
                            cf.UpdateParameters(ObjectParameter.LDepth, LeftWidth);
                        else
                            cf.UpdateParameters(ObjectParameter.LDepth, RightWidth);
                    }
                }
                else
                {
                    foreach (Face01 cf in ConnectionFaces)
                    {
                        cf.SynchronizeParameters(connectionFace01);
                        if (cf.ConnectionSide == ConnectionSide.Left)
                        {
                            cf.UpdateParameters(ObjectParameter.LDepth, LeftWidth);
                            cf.UpdateParameters(ObjectParameter.LHeight, EveHeight);
                            cf.UpdateParameters(ObjectParameter.LRidgeAltitude, RidgeHeight);
                        }
                        else
                        {
                            cf.UpdateParameters(ObjectParameter.LDepth, RightWidth);
                            cf.UpdateParameters(ObjectParameter.LHeight, EveHeight);
                            cf.UpdateParameters(ObjectParameter.LRidgeAltitude, RidgeHeight);
                        }
                    }
                }
                mSpecRotCenter = new Vect3(-LeftWidth, -RightWidth, 0.0);
            }
            return retVal;
        }

        /// <summary>
        /// Fixed bounds: each arm is at least 500 and Alpha lies between 60 and 140 degrees. Over
        /// that range sin(Alpha) stays between about 0.64 and 1, which keeps the divisor normal.y
        /// in GenerateVerticesImpl nonzero while Depth is positive.
        /// </summary>
        public readonly double leftWidthMinVal = 500.0;
        public readonly double rightWidthMinVal = 500.0;
        public readonly double alphaMinVal = 60.0;
        public readonly double alphaMaxVal = 140.0;

        /// <summary>
        /// The minimums depend on the current state. Depth must be at least RightWidth plus the
        /// configured minimum depth, Width at least LeftWidth plus the configured minimum width,
        /// and the ridge at least RidgeEveMinimumDifference above the current eave. Parameters not
        /// listed return null.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.LDepth:
                    return RightWidth + BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.LWidth:
                    return LeftWidth + BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.LHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.LRidgeAltitude:
                case ObjectParameter.LTotalHeight:
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + BuildingBlock.RidgeEveMinimumDifference);
                case ObjectParameter.LWidth_R:
                    return rightWidthMinVal;
                case ObjectParameter.LWidth_L:
                    return leftWidthMinVal;
                case ObjectParameter.LAlpha:
                    return alphaMinVal;
            }
            return null;
        }

        /// <summary>
        /// Gives the configured floors for Depth and Width without the arm-width term; every other
        /// parameter falls through to GetMinValue.
        /// </summary>
        public override object GetAbsoluteMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.LDepth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.LWidth:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
            }
            return GetMinValue(paramType);
        }

        /// <summary>
        /// Arm widths are capped 300 below the current outline: RightWidth below Depth and
        /// LeftWidth below Width, which gives 4700 for both with the defaults. The eave cap moves
        /// with the current ridge, and unlisted parameters return null.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.LDepth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.LWidth:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.LHeight:
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - BuildingBlock.RidgeEveMinimumDifference);
                case ObjectParameter.LRidgeAltitude:
                case ObjectParameter.LTotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.LWidth_R:
                    return mDepth - 300.0;
                case ObjectParameter.LWidth_L:
                    return mWidth - 300.0;
                case ObjectParameter.LAlpha:
                    return alphaMaxVal;
            }
            return null;
        }

        /// <summary>
        /// Applies the same 300 margin as GetMaxValue, measured from the configured maximum depth
        /// and width instead of the current ones.
        /// </summary>
        public override object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.LWidth_R:
                    return BuildingBlockConfiguration.Instance.MaximumDepth - 300.0;
                case ObjectParameter.LWidth_L:
                    return BuildingBlockConfiguration.Instance.MaximumWidth - 300.0;
            }
            return GetMaxValue(paramType);
        }
        #endregion

        #region Parameters
        /// <summary>
        /// The five shape values come straight from the fields; heights and all other parameters
        /// are answered by the base block.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.LWidth:
                    return mWidth;
                case ObjectParameter.LDepth:
                    return mDepth;
                case ObjectParameter.LWidth_L:
                    return mLeftWidth;
                case ObjectParameter.LWidth_R:
                    return mRightWidth;
                case ObjectParameter.LAlpha:
                    return mAlpha;
            }
            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Builds a new snapshot on every call holding all eight values, including the heights kept
        /// by the base block.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> retVal = new Dictionary<ObjectParameter, object>
            {
                { ObjectParameter.LWidth, Width },
                { ObjectParameter.LDepth, Depth },
                { ObjectParameter.LRidgeAltitude, RidgeHeight },
                { ObjectParameter.LHeight, EveHeight },
                { ObjectParameter.LWidth_R, RightWidth },
                { ObjectParameter.LWidth_L, LeftWidth },
                { ObjectParameter.LAlpha,  Alpha },
                { ObjectParameter.LTotalHeight, TotalHeight }
            };
            return retVal;
        }

        /// <summary>
        /// Applies one value without range checks, and the casts require value to be a boxed
        /// double. Width and Depth only change their fields, because neither the pivot nor the face
        /// normals depend on them. The face-origin methods read the fields each time they are
        /// called.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case (ObjectParameter.LWidth):
                    Width = (double)value;
                    break;
                case (ObjectParameter.LDepth):
                    Depth = (double)value;
                    break;
                // Ridge and eave edits are forwarded to both faces under the same parameter id,
                // and the ridge edit also refreshes TotalHeight.
                case (ObjectParameter.LRidgeAltitude):
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + BuildingBlock.GlobalOffsetHeightSerie;
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.UpdateParameters(param, (double)value);
                    }
                    break;
                case (ObjectParameter.LHeight):
                    EveHeight = (double)value;
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.UpdateParameters(param, (double)value);
                    }
                    break;
                // An arm width becomes the LDepth of the face on that side only. Only the matching
                // component of the pivot changes, because the pivot is (-LeftWidth, -RightWidth).
                case (ObjectParameter.LWidth_R):

                    RightWidth = (double)value;
                    this.mSpecRotCenter.y = -RightWidth;
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        if (cf.ConnectionSide == ConnectionSide.Right)
                            cf.UpdateParameters(ObjectParameter.LDepth, (double)value);
                    }

                    break;
                // The left face normal is recomputed with the block's Rotation added to the Alpha
                // turn, whereas the constructor uses the turn alone.
                case (ObjectParameter.LWidth_L):

                    LeftWidth = (double)value;
                    this.mSpecRotCenter.x = -LeftWidth;
                    this.mSpecRotAngle = (Alpha - 90.0) * (Math.PI / 180.0);
                    Vect2 specNormal = Vect2.Rotate(new Vect2(0.0, 1.0), Rotation + mSpecRotAngle);
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        if (cf.ConnectionSide == ConnectionSide.Left)
                        {
                            cf.UpdateParameters(ObjectParameter.LDepth, (double)value);
                            cf.Normal = specNormal;
                        }
                    }

                    break;
                // A new Alpha only turns the left face normal; arm widths and face depths stay as
                // they are. The normal is (0, 1) turned by Rotation plus (Alpha - 90) in radians,
                // so Alpha 120 with Rotation 0 turns it by about 0.524.
                case (ObjectParameter.LAlpha):
                    Alpha = (double)value;
                    this.mSpecRotAngle = (Alpha - 90.0) * (Math.PI / 180.0);
                    specNormal = Vect2.Rotate(new Vect2(0.0, 1.0), Rotation + mSpecRotAngle);
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        if (cf.ConnectionSide == ConnectionSide.Left)
                            cf.Normal = specNormal;
                    }
                    break;
                // These four parameters are accepted and have no effect on this block.
                case ObjectParameter.LEveHeightAngleFromOutside:
                    break;
                case ObjectParameter.LAngleDeviationFromAlpha:
                    break;
                case ObjectParameter.LRoofDepth:
                    break;
                case ObjectParameter.LRoofWidth:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// For Alpha, original is (Width, RightWidth), the vector from vertex 5 to vertex 1. actual
        /// is the vector from vertex 5 to vertex 3 that the proposed angle would produce. The
        /// result is OK only if Vect2.IsLeft holds for actual against original and the comparer
        /// built with 200 does not treat their difference as zero; otherwise it is Conflicted. At
        /// 90 degrees with the defaults, actual is (3000, 5000) against (5000, 3000). Other
        /// parameters go to the base.
        /// </summary>
        public override ParametricObject.ParameterChangeResult CheckConsistency(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.LAlpha:
                    double alphaR = BaseMath.Deg2Rad((double)value);
                    double cosAlpha = Math.Cos(alphaR);
                    double sinAlpha = Math.Sin(alphaR);
                    Vect2 original = new Vect2(mWidth, mRightWidth);
                    Vect2 actual = new Vect2(mDepth * cosAlpha + mLeftWidth * sinAlpha, mDepth * sinAlpha - mLeftWidth * cosAlpha);
                    ApproximateComparer comparer = new ApproximateComparer(200);
                    if (Vect2.IsLeft(actual, original) && !comparer.IsZero(actual - original))
                        return ParametricObject.ParameterChangeResult.OK;
                    else
                        return ParametricObject.ParameterChangeResult.Conflicted;
            }
            return base.CheckConsistency(param, value);
        }

        /// <summary>
        /// Builds the six footprint corners in local coordinates, and Transform maps each one to
        /// world space. Vertex 5 is the pivot, vertex 4 lies Depth along the Alpha direction from
        /// it, vertex 3 is LeftWidth further at a right angle, and vertex 2 is where a line from
        /// vertex 3 parallel to side 5-4 meets y = 0. With the defaults the corners are
        /// (2000,-3000), (2000,0), (0,0), (0,2000), (-3000,2000) and (-3000,-3000) before
        /// Transform.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();
            double alphaR = BaseMath.Deg2Rad(Alpha);
            double cosAlpha = Math.Cos(alphaR);
            double sinAlpha = Math.Sin(alphaR);
            // This angle is Alpha minus 90 degrees, the direction square to the left arm, since
            // cos(a - 90) = sin a and sin(a - 90) = -cos a.
            double cos90MinusAlpha = Math.Cos(alphaR - Math.PI / 2.0);
            double sin90MinusAlpha = Math.Sin(alphaR - Math.PI / 2.0);
            Vect2 wP5 = new Vect2(-this.LeftWidth, -this.RightWidth);
            Vect2 wP4 = wP5 + new Vect2(cosAlpha * this.Depth, sinAlpha * this.Depth);
            Vect2 normal = -Vect2.Normalize(new Vect2(cosAlpha * this.Depth, sinAlpha * this.Depth));
            Vect2 wP3 = wP4 + new Vect2(cos90MinusAlpha * this.LeftWidth, sin90MinusAlpha * this.LeftWidth);
            // The step length -wP3.y / normal.y makes the y parts cancel. With the defaults wP3 is
            // (0, 2000) and normal is (0, -1), so the step is 2000 and wP2 is (0, 0).
            Vect2 wP2 = wP3 + normal * (-wP3.y / normal.y);


            // The list order matters: CreateWireframe and CreateDimensions index these entries by
            // position. Entries 0 and 1 are the right end edge and entries 3 and 4 are the left
            // end edge, the same edges whose midpoints the face-origin methods compute.
            mActVertices.Add(Transform(new Vect2(this.Width - this.LeftWidth, -this.RightWidth)));
            mActVertices.Add(Transform(new Vect2(this.Width - this.LeftWidth, 0.0)));
            mActVertices.Add(Transform(wP2));
            mActVertices.Add(Transform(wP3));
            mActVertices.Add(Transform(wP4));
            mActVertices.Add(Transform(wP5));
        }

        #region CAD
        /// <summary>
        /// Adds twelve vertices between one BeginOperation and EndOperation pair. Vertices 0 to 5
        /// are the footprint at z = 0, and vertex i + 6 sits above footprint vertex i. The bottom
        /// ring, top ring and uprights are added first, then the faces.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> verts = new List<WireframeVertex>();
            wireframe.BeginOperation(group);

            EnsureVerticesGenerated();

            foreach (Vect2 v in mActVertices)
            {
                WireframeVertex vert = wireframe.AddVertex(new Vect3(v.x, v.y, 0.0));
                verts.Add(vert);
            }
            for (int i = 0; i < mActVertices.Count; i++)
            {
                WireframeVertex vertex1;
                // Footprint vertices 1, 2 and 3 are lifted to RidgeHeight, and vertices 0, 4 and 5
                // to EveHeight.
                if (i > 0 && i < 4)
                    vertex1 = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else
                    vertex1 = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                verts.Add(vertex1);
            }
            // connection01 belongs to face index 0 on edge 3-4, and connection02 to face index 1
            // on edge 0-1. Only edges on those two end walls are given a connection and a
            // connection edge type.
            Connection connection01 = GetConnection(ConnectionFaces[0]);
            Connection connection02 = GetConnection(ConnectionFaces[1]);

            AddEdge(verts[0], verts[1], ConnectionFaceEdgeType.GroundEdge, connection02, wireframe);
            AddEdge(verts[1], verts[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(verts[2], verts[3], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(verts[3], verts[4], ConnectionFaceEdgeType.GroundEdge, connection01, wireframe);
            AddEdge(verts[4], verts[5], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(verts[5], verts[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

            AddEdge(verts[6], verts[7], ConnectionFaceEdgeType.RoofEdge, connection02, wireframe);
            AddEdge(verts[7], verts[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(verts[8], verts[9], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(verts[9], verts[10], ConnectionFaceEdgeType.RoofEdge, connection01, wireframe);
            AddEdge(verts[10], verts[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(verts[11], verts[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

            AddEdge(verts[0], verts[6], ConnectionFaceEdgeType.WallEdge, connection02, wireframe);
            AddEdge(verts[1], verts[7], ConnectionFaceEdgeType.BackEdge, connection02, wireframe);
            AddEdge(verts[3], verts[9], ConnectionFaceEdgeType.BackEdge, connection01, wireframe);
            AddEdge(verts[4], verts[10], ConnectionFaceEdgeType.WallEdge, connection01, wireframe);
            AddEdge(verts[5], verts[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            AddEdge(verts[11], verts[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
            // The vertical at the inner corner, vertex 2, uses the overload that takes no edge
            // type or connection.
            AddEdge(verts[2], verts[8], wireframe);

            // An end wall is created only while its face has no connected block, so that side
            // stays open toward the neighbour. All other faces are created every time.
            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
            {
                // BlockFaceID is ID * 100 plus a fixed slot from 0 to 8, so a block with ID 7 uses
                // 700 to 708. Slots 0 and 1 are missing whenever their end walls are skipped.
                WireframeFace face1 = CreateFace(wireframe, verts, new int[] { 0, 1, 7, 6 });
                face1.BlockFaceID = ID * 100;
            }

            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
            {
                WireframeFace face2 = CreateFace(wireframe, verts, new int[] { 3, 4, 10, 9 });
                face2.BlockFaceID = ID * 100 + 1;
            }

            WireframeFace face3 = CreateFace(wireframe, verts, new int[] { 4, 5, 11, 10 });
            face3.BlockFaceID = ID * 100 + 2;
            WireframeFace face4 = CreateFace(wireframe, verts, new int[] { 5, 0, 6, 11 });
            face4.BlockFaceID = ID * 100 + 3;
            WireframeFace face5 = CreateFace(wireframe, verts, new int[] { 10, 11, 8, 9 });
            face5.BlockFaceID = ID * 100 + 4;
            WireframeFace face6 = CreateFace(wireframe, verts, new int[] { 11, 6, 7, 8 });
            face6.BlockFaceID = ID * 100 + 5;

            // The floor lists the footprint in reverse, from 5 down to 0, so its winding is
            // opposite to the order of the vertex list.
            WireframeFace face7 = CreateFace(wireframe, verts, new int[] { 5, 4, 3, 2, 1, 0 });
            face7.BlockFaceID = ID * 100 + 6;
            WireframeFace face8 = CreateFace(wireframe, verts, new int[] { 2, 3, 9, 8 });
            face8.BlockFaceID = ID * 100 + 7;
            WireframeFace face9 = CreateFace(wireframe, verts, new int[] { 1, 2, 8, 7 });
            face9.BlockFaceID = ID * 100 + 8;

            wireframe.EndOperation(EndOperationTasks.CreateFaces);
        }

        /// <summary>
        /// Clears and rebuilds the six dimension lines from the world-space vertices. Width runs
        /// along 5 to 0, RightWidth along 0 to 1, Depth along 4 to 5 and LeftWidth along 3 to 4,
        /// and the eave and ridge are vertical lines at vertices 0 and 1. ShapeReference must be
        /// set before this runs.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            this.EnsureVerticesGenerated();
            Vect2 v1 = this.mActVertices[5];
            Vect2 v2 = this.mActVertices[0];

            mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.LWidth, this));

            v1 = this.mActVertices[0];
            v2 = this.mActVertices[1];

            mDimensions.Add(mRightWidthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.LWidth_R, this));
            v1 = this.mActVertices[4];
            v2 = this.mActVertices[5];

            // These two sides turn with Alpha and the vertices are already in world space. The
            // offset is therefore the side direction turned a quarter turn and scaled by Spacing,
            // rather than a local offset sent through TransformOrientation.
            Vect2 n = Vect2.Rotate(Vect2.Normalize(v1 - v2), Math.PI / 2.0);

            mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), new Vect3(n * ParametricObjectDimension.Spacing, 0), ObjectParameter.LDepth, this));

            v1 = this.mActVertices[3];
            v2 = this.mActVertices[4];

            n = Vect2.Rotate(Vect2.Normalize(v1 - v2), Math.PI / 2.0);

            mDimensions.Add(mLeftWidthDimension.CreateDimension(new Vect3(v1, 0), new Vect3(v2, 0), new Vect3(n * ParametricObjectDimension.Spacing, 0), ObjectParameter.LWidth_L, this));

            v1 = this.mActVertices[0];
            v2 = v1;
            mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(v1, 0), new Vect3(v2, EveHeight), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.LHeight, this));

            v1 = this.mActVertices[1];
            v2 = v1;
            mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(v1, 0), new Vect3(v2, RidgeHeight), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.LRidgeAltitude, this));
        }

        /// <summary>
        /// Copies the current shape values into D of each linear dimension; the heights are not
        /// touched and nothing is recomputed.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mWidthDimension.D = Width;
            mDepthDimension.D = Depth;
            mRightWidthDimension.D = RightWidth;
            mLeftWidthDimension.D = LeftWidth;
        }

        /// <summary>
        /// Copies the current shape values into W of each linear dimension; ComputeShapeFromW is
        /// the step that acts on them.
        /// </summary>
        public void InitDimensions()
        {
            mWidthDimension.W = Width;
            mDepthDimension.W = Depth;
            mRightWidthDimension.W = RightWidth;
            mLeftWidthDimension.W = LeftWidth;
        }
        /// <summary>
        /// Refreshes the deltas, passing true for width and depth and the default for the two arm
        /// widths, then lets ShapeReference derive its values from W. ShapeReference must not be
        /// null here.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas(true);
            mDepthDimension.UpdateDeltas(true);
            mRightWidthDimension.UpdateDeltas();
            mLeftWidthDimension.UpdateDeltas();


            ShapeReference.ComputeShapeFromW();
        }
        /// <summary>
        /// Returns RUndefined regardless of the block's state.
        /// </summary>
        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }
        /// <summary>
        /// Reports no values: all three outputs are zero and the result is false.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0;
            H1 = 0;
            H2 = 0;
            return false;
        }




        #endregion

        #region BlockDimension
        /// <summary>
        /// Heights are read from ShapeReference's dimensions and the four lengths from this block's
        /// own dimension objects; anything else comes from the base.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.LHeight:
                    return ShapeReference.EveHeight.D;
                case ObjectParameter.LDepth:
                    return mDepthDimension.D;
                case ObjectParameter.LWidth:
                    return mWidthDimension.D;
                case ObjectParameter.LRidgeAltitude:
                    return ShapeReference.RidgeHeight.D;
                case ObjectParameter.LWidth_R:
                    return mRightWidthDimension.D;
                case ObjectParameter.LWidth_L:
                    return mLeftWidthDimension.D;

            }

            return base.GetDimensionValue(paramType);
        }
        /// <summary>
        /// Each length case refreshes the deltas first, writes the shown value into D, and then
        /// hands W to the base, so the base receives W as it stands after D is set. Height edits go
        /// through ShapeReference, which recomputes both heights from D, and both heights are
        /// passed on.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.LHeight:

                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.LHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.LRidgeAltitude, ShapeReference.RidgeHeight.W);

                    break;
                case ObjectParameter.LDepth:
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.LDepth, mDepthDimension.W);


                    break;
                case ObjectParameter.LWidth:
                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (double)value;
                    base.SetDimensionValue(pParameter, mWidthDimension.W);


                    break;
                // Once the width is applied, BlockUpdater refreshes the block and its shape
                // reference. Only then are the heights recomputed from D and sent on, so that
                // recomputation runs after the width change.
                case ObjectParameter.LWidth_R:
                    mRightWidthDimension.UpdateDeltas();
                    mRightWidthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.LWidth_R, mRightWidthDimension.W);

                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.LHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.LRidgeAltitude, ShapeReference.RidgeHeight.W);

                    break;
                case ObjectParameter.LWidth_L:
                    mLeftWidthDimension.UpdateDeltas();
                    mLeftWidthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.LWidth_L, mLeftWidthDimension.W);


                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.LHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.LRidgeAltitude, ShapeReference.RidgeHeight.W);

                    break;
                case ObjectParameter.LRidgeAltitude:

                    ShapeReference.RidgeHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.LHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.LRidgeAltitude, ShapeReference.RidgeHeight.W);


                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;

            }
        }



        /// <summary>
        /// Creates a new map on every call holding the four linear dimensions. The height
        /// dimensions belong to ShapeReference and are not included.
        /// </summary>
        public System.Collections.Generic.Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {

                System.Collections.Generic.Dictionary<ObjectParameter, BlockDimension> retVal = new System.Collections.Generic.Dictionary<ObjectParameter, BlockDimension>();

                retVal.Add(ObjectParameter.LWidth, mWidthDimension);
                retVal.Add(ObjectParameter.LDepth, mDepthDimension);
                retVal.Add(ObjectParameter.LWidth_R, mRightWidthDimension);
                retVal.Add(ObjectParameter.LWidth_L, mLeftWidthDimension);
                return retVal;
            }
        }
        #endregion

        #region ConnectionFace
        /// <summary>
        /// Called by the constructor and by Read. It clears the calculator map before adding, so
        /// repeated calls leave one entry per face.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 1;

            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(RightTrapezoidFaceOrigo));
        }
        #endregion

        #region BRANEREN_BinaryData

        /// <summary>
        /// Reads the base data first, then a version byte; a zero byte is followed by a second
        /// version byte, which replaces it. The five doubles are read in the order Write uses and
        /// assigned through the properties, so Alpha's setter refreshes the turn angle; the pivot
        /// and offset calculators are rebuilt afterwards. Returns false if the buffer is already in
        /// error or ends up in error.
        /// </summary>
        public override bool Read(MemoryBuffer.BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error() == true)
                return false;

            base.Read(buffer, linker);

            byte version = buffer.readByte("Version");
            if (version == 0)
            {
                version = buffer.readByte("Version");
            }

            Alpha = buffer.readDouble("Alpha");
            Depth = buffer.readDouble("Depth");
            LeftWidth = buffer.readDouble("LeftWidth");
            RightWidth = buffer.readDouble("RightWidth");
            Width = buffer.readDouble("Width");
            mSpecRotCenter = new Vect3(-LeftWidth, -RightWidth, 0.0);

            InitConnectionFaceOffset();

            return !buffer.error();
        }

        /// <summary>
        /// Writes version 1 unconditionally, followed by Alpha, Depth, LeftWidth, RightWidth and
        /// Width; Read depends on this exact order.
        /// </summary>
        public override bool Write(MemoryBuffer.BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error() == true)
                return false;

            base.Write(buffer, linker);

            buffer.writeByte(1, "Version");
            buffer.writeDouble(Alpha, "Alpha");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(LeftWidth, "LeftWidth");
            buffer.writeDouble(RightWidth, "RightWidth");
            buffer.writeDouble(Width, "Width");

            return !buffer.error();
        }

        /// <summary>
        /// Fixed type number 8 for this block class.
        /// </summary>
        public override byte GetTypeID()
        {
            return 8;
        }

        #endregion

    }

}
