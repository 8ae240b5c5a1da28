/*
 * Models a single-slope building block with an L-shaped footprint. One arm, RightWidth across,
 * runs Width along negative x. A second arm, LeftWidth across, runs Depth along negative y and is
 * turned by Alpha - 90 degrees about the origin corner. GenerateVerticesImpl turns these values
 * and the inherited heights into six ground points, which CreateWireframe raises into a solid and
 * CreateDimensions annotates. Two Face01 connection faces close the arm ends, and the update,
 * set-parameter and dimension methods keep their widths, heights and normals in step with this
 * block. Read and Write store the block's own values after the base data.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.Wireframe;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Utils;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Data store for Block type 7 - Single flying shed block
    /// </summary>
    public class PB007 : BuildingBlock, IBlock
    {
        /// <summary>
        /// Defaults describe a 5000 by 5000 block with arms 3000 across. RightWidth is the across
        /// size of the arm lying along Width, and LeftWidth that of the arm lying along Depth (see
        /// GenerateVerticesImpl).
        /// </summary>
        double mWidth = 5000, mDepth = 5000, mRightWidth = 3000, mLeftWidth = 3000;
        
        /// <summary>
        /// Alpha - 90 in radians: the extra turn applied only to the Depth arm. The Alpha setter,
        /// the constructor and SetParameterImpl keep it current; Alpha 90 gives 0 and Alpha 120
        /// gives about 0.5236.
        /// </summary>
        double mSpecRotAngle; //in radians          
        /// <summary>
        /// At 90 the Depth arm stays square to the Width arm; other values tilt it through
        /// mSpecRotAngle.
        /// </summary>
        double mAlpha = 90; // in degrees
        /// <summary>
        /// Fixed bounds returned by GetMinValue and GetMaxValue for the two arm widths and Alpha.
        /// Alpha is held to 60..140 degrees, and CheckConsistency can still reject angles inside
        /// that range.
        /// </summary>
        public readonly double leftWidthMinVal = 500;
        public readonly double rightWidthMinVal = 500;
        public readonly double alphaMinVal = 60;
        public readonly double alphaMaxVal = 140;


        /// <summary>
        /// Dimension helpers for the four plan sizes, built in the constructor and used by
        /// BlockDimensions, the D and W copy methods and Get/SetDimensionValue. Height dimensions
        /// come from ShapeReference instead.
        /// </summary>
        BlockDimension mWidthDimension,
                       mDepthDimension,
                       mRightWidthDimension,
                       mLeftWidthDimension;

        /// <summary>
        /// The constructor leaves this null. It has to be assigned before CreateDimensions,
        /// ComputeShapeFromW or the height cases of Get/SetDimensionValue, which all dereference
        /// it.
        /// </summary>
        SlopeShape _shapeReference;

        /// <summary>
        /// Each setter in this class calls BlockNotifyUndoRedo with the property name before
        /// storing, so the notification runs while the old value is still in the field.
        /// </summary>
        public double Width
        {
            get { return mWidth; }
            set
            {
                BlockNotifyUndoRedo("Width");
                mWidth = value;
            }
        }

        public double Depth
        {
            get { return mDepth; }
            set
            {
                BlockNotifyUndoRedo("Depth");
                mDepth = value;
            }
        }

        public double RightWidth
        {
            get { return mRightWidth; }
            set
            {
                BlockNotifyUndoRedo("RightWidth");
                mRightWidth = value;
            }
        }

        public double LeftWidth
        {
            get { return mLeftWidth; }
            set
            {
                BlockNotifyUndoRedo("LeftWidth");
                mLeftWidth = value;
            }
        }

        /// <summary>
        /// Besides storing the angle, the setter recomputes the tilt. It does not touch the Right
        /// face's normal; SetParameterImpl's SL_ALPHA case does that.
        /// </summary>
        public double Alpha
        {
            get { return mAlpha; }
            set
            {
                BlockNotifyUndoRedo("Alpha");
                mAlpha = value;
                // For example Alpha 120 gives (120 - 90) * DEG2RAD, about 0.5236 rad.
                mSpecRotAngle = (mAlpha - 90) * BaseMath.DEG2RAD;
            }
        }

        /// <summary>
        /// Persistent shape whose EveHeight and RidgeHeight dimensions drive the height dimension
        /// lines and the height cases of Get/SetDimensionValue.
        /// </summary>
        public SlopeShape ShapeReference
        {
            get { return _shapeReference; }
            set
            {
                BlockNotifyUndoRedo("ShapeReference");
                _shapeReference = value;
            }
        }

        /// <summary>
        /// A new SingleSlopeShape is built on every read, tied to BP_RIGHTWIDTH and the right-width
        /// helper. Changes made to the returned object are not kept by this block.
        /// </summary>
        public SlopeShape Shape
        {
            get { return new SingleSlopeShape(this, ObjectParameter.BP_RIGHTWIDTH, mRightWidthDimension); }
        }

        /// <summary>
        /// Returns a fresh dictionary on each call. The left width is keyed as BP_ABSLEFTWIDTH, the
        /// same key GetParameter and SetParameterImpl use.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<ObjectParameter, BlockDimension> result = new Dictionary<ObjectParameter, BlockDimension>();
                result.Add(ObjectParameter.BP_WIDTH, mWidthDimension);
                result.Add(ObjectParameter.BP_DEPTH, mDepthDimension);
                result.Add(ObjectParameter.BP_RIGHTWIDTH, mRightWidthDimension);
                result.Add(ObjectParameter.BP_ABSLEFTWIDTH, mLeftWidthDimension);
                return result;
            }
        }

        /// <summary>
        /// At construction Alpha is still 90, so the tilt is 0 and the Depth-arm face normal stays
        /// (0, -1). Widths map crosswise: the ConnectionSide.Left face closes the Width arm and
        /// takes RightWidth, and the ConnectionSide.Right face closes the Depth arm and takes
        /// LeftWidth. The update methods keep this mapping.
        /// </summary>
        public PB007()
        {
            mSpecRotAngle = (Alpha - 90) * BaseMath.DEG2RAD;

            // Outward normal of the Depth-arm end face: (0, -1) turned by the tilt. The Width-arm
            // end face keeps (-1, 0).
            Vect2 normal = Vect2.Rotate(new Vect2(0, -1), mSpecRotAngle);

            Face01 trapezoidFace00 = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);
            Face01 trapezoidFace01 = new Face01(normal, ConnectionSide.Right, this);

            // Both faces start from the inherited eave and ridge heights, so the block's heights
            // and its faces agree from the outset.
            trapezoidFace00.RidgeHeight = RidgeHeight;
            trapezoidFace00.EveHeight = EveHeight;
            trapezoidFace00.Width = RightWidth;

            trapezoidFace01.RidgeHeight = RidgeHeight;
            trapezoidFace01.EveHeight = EveHeight;
            trapezoidFace01.Width = LeftWidth;

            // Each face gets a delegate that places its origin at the midpoint of its ground edge.
            // This lets the origin follow later changes to width, depth and angle.
            AddConnectionFace(trapezoidFace00, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            AddConnectionFace(trapezoidFace01, new OffsetCalculator(RightTrapezoidFaceOrigo));

            // Numbers the faces 0 and 1 and rebuilds the offset map for them.
            InitConnectionFaceOffset();

            // Each helper receives several PBlockDimentionCotationType entries describing how it
            // may be shown; the four helpers differ only in these entries.
            mWidthDimension = new BlockDimension(this,
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 11, 10, eBlockDimentionCotationTypeParameter.Width_MR),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_MR),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 0, 12, eBlockDimentionCotationTypeParameter.Width_ML),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 13, eBlockDimentionCotationTypeParameter.Width_MR),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 6, 6, eBlockDimentionCotationTypeParameter.Width_ML));

            mDepthDimension = new BlockDimension(this,
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 11, 11, eBlockDimentionCotationTypeParameter.Width_ML),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 11, 11, eBlockDimentionCotationTypeParameter.Width_ML),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 4, 16, eBlockDimentionCotationTypeParameter.Width_MR),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 10, 9, eBlockDimentionCotationTypeParameter.Width_MR),
                                                 new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 3, 15, eBlockDimentionCotationTypeParameter.Width_ML));
            

            mRightWidthDimension = new BlockDimension(this,
                                                      new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 6, 11, eBlockDimentionCotationTypeParameter.Width_MR),
                                                      new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 7, 7, eBlockDimentionCotationTypeParameter.Width_L),
                                                      new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 1, 13, eBlockDimentionCotationTypeParameter.Width_ML));

            mLeftWidthDimension = new BlockDimension(this, 
                                                      new PBlockDimentionCotationType(eBlockDimentionCotationType.RUndefined, 10, 10, eBlockDimentionCotationTypeParameter.Width_ML),
                                                      new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 9, 8, eBlockDimentionCotationTypeParameter.Width_R),
                                                      new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 3, 15, eBlockDimentionCotationTypeParameter.Width_MR));
        }

        /// <summary>
        /// Midpoint of the Width-arm end edge, between footprint vertices 0 (-Width, 0) and 1
        /// (-Width, -RightWidth), mapped by Transform. With the defaults the local point is (-5000,
        /// -1500, 0).
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(-Width, -RightWidth/2, 0));
        }

        /// <summary>
        /// Midpoint of the Depth-arm end edge, between vertices 3 and 4. It rotates by Rotation
        /// plus the tilt and adds Origo, the same mapping GenerateVerticesImpl uses for those
        /// vertices, so the origin follows Alpha. With the defaults the point is (-1500, -5000)
        /// before rotation.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            Vect3 result = new Vect3(-LeftWidth / 2, -Depth, 0);
            result = Vect3.Rotate(result, Rotation + mSpecRotAngle, Vect3.UnitZ);
            return Origo + result;
        }

        /// <summary>
        /// Takes a connected face's values without range checks; any ConnectionFace that is not a
        /// Face01 is ignored. Sides map crosswise: a Left face sets RightWidth and a Right face
        /// sets LeftWidth.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            Face01 face = pConnectionFace as Face01;

            if (face != null)
            {
                if (face.ConnectionSide == ConnectionSide.Left)
                    RightWidth = face.Width;
                else
                    LeftWidth = face.Width;
                
                EveHeight = face.EveHeight;
                RidgeHeight = face.RidgeHeight;
                // TotalHeight is derived as ridge plus GlobalOffsetHeightSerie, so it is set only
                // after the ridge.
                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Every face is synchronized with the incoming face and then given its own arm
                // width as BP_DEPTH. The face on the other side therefore keeps its own width
                // rather than the incoming one. The foreach casts each entry to Face01.
                foreach (Face01 f in ConnectionFaces)
                {                    

                    f.SynchronizeParameters(face);

                    if (f.ConnectionSide == ConnectionSide.Left)
                        f.UpdateParameters(ObjectParameter.BP_DEPTH, RightWidth);
                    else
                        f.UpdateParameters(ObjectParameter.BP_DEPTH, LeftWidth);                    
                }                
            }
        }

        /// <summary>
        /// Same flow as UpdateParametersImpl, but each incoming value is clamped to
        /// GetMinValue/GetMaxValue. Returns this if any value was clamped. Returns null when every
        /// value was taken as given, or when the face is not a Face01. Example: with Depth 5000 the
        /// RightWidth maximum is 4700, so a Left face of width 5200 sets RightWidth to 4700 and
        /// returns this.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            BuildingBlock result = null;

            Face01 face = pConnectionFace as Face01;

            if (face != null)
            {                                
                if (face.ConnectionSide == ConnectionSide.Left)
                {                    
                    // GetMaxValue and GetMinValue return boxed doubles for these parameters; the
                    // casts unbox them.
                    if (face.Width > (double)GetMaxValue(ObjectParameter.BP_RIGHTWIDTH))
                    {                        
                        RightWidth = (double)GetMaxValue(ObjectParameter.BP_RIGHTWIDTH);
                        result = this;
                    }
                    else if (face.Width < (double)GetMinValue(ObjectParameter.BP_RIGHTWIDTH))
                    {                        
                        RightWidth = (double)GetMinValue(ObjectParameter.BP_RIGHTWIDTH);
                        result = this;
                    }
                    else
                    {
                        RightWidth = face.Width;
                    }
                }
                else
                {
                    if (face.Width > (double)GetMaxValue(ObjectParameter.BP_ABSLEFTWIDTH))
                    {                        
                        LeftWidth = (double)GetMaxValue(ObjectParameter.BP_ABSLEFTWIDTH);
                        result = this;
                    }
                    else if (face.Width < (double)GetMinValue(ObjectParameter.BP_ABSLEFTWIDTH))
                    {                        
                        LeftWidth = (double)GetMinValue(ObjectParameter.BP_ABSLEFTWIDTH);
                        result = this;
                    }
                    else
                    {
                        LeftWidth = face.Width;
                    }
                }


                // The eave maximum depends on RidgeHeight, so the incoming ridge, capped at its
                // maximum, is set first; the ridge is checked fully after the eave.
                RidgeHeight = Math.Min(face.RidgeHeight, (double)GetMaxValue(ObjectParameter.BP_RIDGEHEIGHT));
                // The eave bounds are read after the ridge assignment above. The maximum is the
                // smaller of the configured maximum and RidgeHeight minus
                // RidgeEveMinimumDifference.
                if (face.EveHeight > (double)GetMaxValue(ObjectParameter.BP_EAVEHEIGHT))
                {
                    EveHeight = (double)GetMaxValue(ObjectParameter.BP_EAVEHEIGHT);
                    result = this;
                }
                else if (face.EveHeight < (double)GetMinValue(ObjectParameter.BP_EAVEHEIGHT))
                {
                    EveHeight = (double)GetMinValue(ObjectParameter.BP_EAVEHEIGHT);
                    result = this;
                }
                else
                {
                    EveHeight = face.EveHeight;
                }

                // The ridge minimum is EveHeight plus RidgeEveMinimumDifference, or the configured
                // minimum if that is larger, so this check must come after the eave is set. The
                // comparison uses the face's own ridge, not the value capped earlier.
                if (face.RidgeHeight > (double)GetMaxValue(ObjectParameter.BP_RIDGEHEIGHT))
                {
                    RidgeHeight = (double)GetMaxValue(ObjectParameter.BP_RIDGEHEIGHT);
                    result = this;
                }
                else if (face.RidgeHeight < (double)GetMinValue(ObjectParameter.BP_RIDGEHEIGHT))
                {
                    RidgeHeight = (double)GetMinValue(ObjectParameter.BP_RIDGEHEIGHT);
                    result = this;
                }
                else
                {
                    RidgeHeight = face.RidgeHeight;
                }

                TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;

                // Without clamping, each face only gets the synchronized values and its arm width.
                // With clamping, each face is also given this block's clamped eave and ridge after
                // synchronizing, so those values override whatever the synchronization carried
                // over.
                if (result == null)
                {
                    foreach (Face01 f in ConnectionFaces)
                    {
                        f.SynchronizeParameters(face);                        

                        if (f.ConnectionSide == ConnectionSide.Left)
                            f.UpdateParameters(ObjectParameter.BP_DEPTH, RightWidth);
                        else
                            f.UpdateParameters(ObjectParameter.BP_DEPTH, LeftWidth);                        
                    }
                }
                else
                {
                    foreach (Face01 f in ConnectionFaces)
                    {
                        f.SynchronizeParameters(face);

                        if (f.ConnectionSide == ConnectionSide.Left)
                        {
                            f.UpdateParameters(ObjectParameter.BP_DEPTH, RightWidth);
                            f.UpdateParameters(ObjectParameter.BP_EAVEHEIGHT, EveHeight);                            
                            f.UpdateParameters(ObjectParameter.BP_RIDGEHEIGHT, RidgeHeight);
                        }
                        else
                        {
                            f.UpdateParameters(ObjectParameter.BP_DEPTH, LeftWidth);
                            f.UpdateParameters(ObjectParameter.BP_EAVEHEIGHT, EveHeight);                            
                            f.UpdateParameters(ObjectParameter.BP_RIDGEHEIGHT, RidgeHeight);
                        }                        
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Several minimums depend on current values. Depth must exceed RightWidth, and Width must
        /// exceed LeftWidth, by the configured minimums, because each arm lies across the other
        /// dimension. Ridge and total height must clear the eave by RidgeEveMinimumDifference.
        /// Example: RightWidth 3000 makes the Depth minimum 3000 + MinimumDepth. Unlisted
        /// parameters return null.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.BP_DEPTH:
                    return RightWidth + BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.BP_WIDTH:
                    return LeftWidth + BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.BP_EAVEHEIGHT:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.BP_RIDGEHEIGHT:
                case ObjectParameter.BP_TOTALHEIGHT: 
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
                case ObjectParameter.BP_RIGHTWIDTH:
                    return rightWidthMinVal;
                case ObjectParameter.BP_ABSLEFTWIDTH:
                    return leftWidthMinVal;
                case ObjectParameter.SL_ALPHA:
                    return alphaMinVal;
                       
            }

            return null;
        }

        /// <summary>
        /// Depth and Width minimums here ignore the arm widths; every other parameter falls back to
        /// GetMinValue.
        /// </summary>
        public override object GetAbsoluteMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.BP_DEPTH:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.BP_WIDTH:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
            }
            return GetMinValue(paramType);
        }

        /// <summary>
        /// The eave maximum depends on RidgeHeight. Each arm maximum depends on the opposite
        /// dimension: RightWidth at most Depth - 300 and LeftWidth at most Width - 300, which is
        /// 4700 each with the defaults. Unlisted parameters return null.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.BP_DEPTH:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.BP_WIDTH:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.BP_EAVEHEIGHT:
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference);                 
                case ObjectParameter.BP_RIDGEHEIGHT:
                case ObjectParameter.BP_TOTALHEIGHT: 
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
                case ObjectParameter.BP_RIGHTWIDTH:
                    return mDepth - 300;
                case ObjectParameter.BP_ABSLEFTWIDTH:
                    return mWidth - 300;
                case ObjectParameter.SL_ALPHA:
                    return alphaMaxVal;
            }

            return null;
        }
        
        /// <summary>
        /// Arm maximums measured against the configured largest Depth and Width, less the same 300.
        /// Every other parameter falls back to GetMaxValue, which still depends on current values.
        /// </summary>
        public override object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.BP_RIGHTWIDTH:
                    return BuildingBlockConfiguration.Instance.MaximumDepth - 300;
                case ObjectParameter.BP_ABSLEFTWIDTH:
                    return BuildingBlockConfiguration.Instance.MaximumWidth - 300;
            }

            return GetMaxValue(paramType);
        }

        
        /// <summary>
        /// Answers the five block-specific parameters from the fields; heights and everything else
        /// come from the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.BP_WIDTH: return mWidth;
                case ObjectParameter.BP_DEPTH: return mDepth;
                case ObjectParameter.BP_ABSLEFTWIDTH: return mLeftWidth;
                case ObjectParameter.BP_RIGHTWIDTH: return mRightWidth;

                case ObjectParameter.SL_ALPHA: return mAlpha;
            }

            return base.GetParameter(paramType);
        }

        /// <summary>
        /// A snapshot built on every call, mixing this block's fields with the inherited heights
        /// read through their properties.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> result =
                            new Dictionary<ObjectParameter, object>()
                            {
                                {  ObjectParameter.BP_WIDTH, Width},
                                {  ObjectParameter.BP_DEPTH, Depth},
                                {  ObjectParameter.BP_RIDGEHEIGHT, RidgeHeight},
                                {  ObjectParameter.BP_EAVEHEIGHT, EveHeight},
                                {  ObjectParameter.BP_RIGHTWIDTH, RightWidth},
                                {  ObjectParameter.BP_ABSLEFTWIDTH, LeftWidth},
                                {  ObjectParameter.SL_ALPHA, Alpha},
                                {  ObjectParameter.BP_TOTALHEIGHT, TotalHeight},
                            };

            return result;
        }

        /// <summary>
        /// Stores a value and passes it on to the connection faces that carry it. Values are
        /// unboxed as double, so a boxed value of any other type throws InvalidCastException. Width
        /// and Depth update no face. The three parameters at the end, and any unlisted one, leave
        /// the block unchanged.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.BP_WIDTH:
                    Width = (double)value;
                    break;
                case ObjectParameter.BP_DEPTH:
                    Depth = (double)value;
                    break;
                case ObjectParameter.BP_RIDGEHEIGHT:
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    // Both heights go to every face, since the two faces share the block's eave
                    // and ridge.
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.BP_EAVEHEIGHT:
                    EveHeight = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        face.UpdateParameters(param, (double)value);
                    }
                    break;
                // Only the Left face, which closes the Width arm, receives the new width, as its
                // BP_DEPTH.
                case ObjectParameter.BP_RIGHTWIDTH:
                    RightWidth = (double)value;
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        if (face.ConnectionSide == ConnectionSide.Left)
                            face.UpdateParameters(ObjectParameter.BP_DEPTH, (double)value);
                    }
                    break;
                // The Right face gets the width as BP_DEPTH and a normal recomputed from Rotation
                // plus the tilt.
                case ObjectParameter.BP_ABSLEFTWIDTH:
                    LeftWidth = (double)value;
                    mSpecRotAngle = (Alpha - 90) * BaseMath.DEG2RAD;
                    Vect2 normal = Vect2.Rotate(new Vect2(0, -1), Rotation + mSpecRotAngle);
                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        if (face.ConnectionSide == ConnectionSide.Right)
                        {
                            face.UpdateParameters(ObjectParameter.BP_DEPTH, (double)value);
                            face.Normal = normal;
                        }
                    }
                    break;
                // This case reuses the normal variable declared in the BP_ABSLEFTWIDTH case,
                // because switch sections share one scope; it is assigned before use. Only the
                // Right face's normal changes here.
                case ObjectParameter.SL_ALPHA:
                    Alpha = (double)value;

                    mSpecRotAngle = (Alpha - 90) * BaseMath.DEG2RAD;
                    normal = Vect2.Rotate(new Vect2(0, -1), Rotation + mSpecRotAngle);

                    foreach (ConnectionFace face in ConnectionFaces)
                    {
                        if (face.ConnectionSide == ConnectionSide.Right)
                        {
                            face.Normal = normal;
                        }
                    }
                    break;
                // These parameters are accepted but change nothing on this block.
                case ObjectParameter.BP_ABSRIGHTWIDTH:
                    break;
                case ObjectParameter.BP_SIZE00:
                    break;
                case ObjectParameter.BP_SIZE01:
                    break;
            }
        }

        /// <summary>
        /// Only SL_ALPHA is checked here, and it is checked against the proposed angle, not the
        /// stored one. Every other parameter goes to the base class.
        /// </summary>
        public override ParameterChangeResult CheckConsistency(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.SL_ALPHA:
                    // value is in degrees; cosb and sinb are the cosine and sine of the proposed
                    // Alpha itself, not of the tilt.
                    double angleRad = BaseMath.Deg2Rad((double)value),
                    cosb = Math.Cos(angleRad), sinb = Math.Sin(angleRad);

                    // left is footprint vertex 1 in local coordinates, (-Width, -RightWidth).
                    // right is vertex 3 for the proposed angle: (-LeftWidth, -Depth) turned
                    // counterclockwise by value - 90 degrees. At 90 it is exactly (-LeftWidth,
                    // -Depth), so with the defaults the pair is (-5000, -3000) and (-3000, -5000).
                    Vect2 left = new Vect2(-mWidth, -mRightWidth),
                        right = new Vect2(-mDepth * cosb - mLeftWidth * sinb, -mDepth * sinb + mLeftWidth * cosb);
                    // The angle is accepted only when Vect2.IsLeft(right, left) holds and the two
                    // points do not coincide under ApproximateComparer(100). Otherwise the result
                    // is BPR_TowerAngleTooBig.
                    ApproximateComparer cmp = new ApproximateComparer(100);

                    if (Vect2.IsLeft(right, left) && !cmp.IsZero(right - left))
                        return ParameterChangeResult.BPR_OK;
                    return ParameterChangeResult.BPR_TowerAngleTooBig;

                default:
                    return base.CheckConsistency(param, value);
            }
        }

        /// <summary>
        /// Six footprint points in outline order: the two Width-arm end corners, the inner corner
        /// where the arms meet, the two Depth-arm end corners, and the origin corner.
        /// CreateWireframe relies on this count and order.
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>()
            {
                Transform(new Vect2(-Width, 0)),
                Transform(new Vect2(-Width, -RightWidth))
            };

            // beta is the negative of the tilt, and offset puts the inner corner on y =
            // -RightWidth at x = -offset. At Alpha 90, beta is 0 and offset equals LeftWidth, so
            // 3000 gives (-3000, -3000). At Alpha 120, beta is -30 degrees: -0.5774 * 3000 + 3000
            // / 0.8660 = -1732 + 3464 = 1732.
            double beta = (90 - Alpha) * BaseMath.DEG2RAD;
            double tanBeta = Math.Tan(beta);
            double cosBeta = Math.Cos(beta);

            double offset = tanBeta * RightWidth + LeftWidth / cosBeta;
            mActVertices.Add(Transform(new Vect2(-offset, -RightWidth)));


            // The Depth-arm end corners do not use Transform: they are rotated by Rotation plus
            // the tilt and then moved by Origo.XY, so only this arm follows Alpha.
            mActVertices.Add(Vect2.Rotate(new Vect2(-LeftWidth, -Depth), Rotation + mSpecRotAngle) + Origo.XY);
            mActVertices.Add(Vect2.Rotate(new Vect2(0, -Depth), Rotation + mSpecRotAngle) + Origo.XY);

            // The origin corner closes the outline back toward vertex 0.
            mActVertices.Add(Transform(new Vect2(0.0, 0.0)));
        }

        /// <summary>
        /// A building geometry is created according to the current parameters
        /// </summary>
        /// <param name="wireframe"></param>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            // Vertices 0-5 are the ground outline and 6-11 the same points raised, so vertex i + 6
            // sits above vertex i. The inner points 1-3 rise to EveHeight and the outer points 0,
            // 4 and 5 to RidgeHeight. The result is two roof planes, each falling from an outer
            // side to an inner one. All additions happen between BeginOperation and EndOperation.
            List<WireframeVertex> wfVertices = new List<WireframeVertex>();

            wireframe.BeginOperation(group);

            // Fills mActVertices if needed; every index below assumes its six points in order.
            EnsureVerticesGenerated();

            //0 ground vertices
            foreach (Vect2 v in mActVertices)
            {
                WireframeVertex wfv = wireframe.AddVertex(new Vect3(v.x, v.y, 0), null);
                wfVertices.Add(wfv);
            }
            //1 roof vertices

            for (int j = 0; j < mActVertices.Count; j++)
            {
                WireframeVertex wfv;
                // j 1 to 3 are the inner-side points, which form the low edge of the roof.
                if (j > 0 && j < 4)
                    wfv = wireframe.AddVertex(new Vect3(mActVertices[j].x, mActVertices[j].y, EveHeight), null);
                else 
                    wfv = wireframe.AddVertex(new Vect3(mActVertices[j].x, mActVertices[j].y, RidgeHeight), null);
                wfVertices.Add(wfv);
            }

            //3- edges
            Connection c1 = GetConnection(ConnectionFaces[0]);
            // c1 and c2 are the connections of faces 0 and 1. Edges lying on a connection face
            // carry its connection and a ground, roof, wall or back type. All other edges are
            // NotConnectionFaceEdge with no connection.
            Connection c2 = GetConnection(ConnectionFaces[1]);

            //ground edges
            AddEdge(wfVertices[0], wfVertices[1], ConnectionFaceEdgeType.GroundEdge, c1, wireframe);
            AddEdge(wfVertices[1], wfVertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                //00edge
            AddEdge(wfVertices[2], wfVertices[3], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                //00edge
            AddEdge(wfVertices[3], wfVertices[4], ConnectionFaceEdgeType.GroundEdge, c2, wireframe);
            AddEdge(wfVertices[4], wfVertices[5], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                //01edge
            AddEdge(wfVertices[5], wfVertices[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                //01edge
            //roof edges
            AddEdge(wfVertices[6], wfVertices[7], ConnectionFaceEdgeType.RoofEdge, c1, wireframe);
            AddEdge(wfVertices[7], wfVertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                  //00edge
            AddEdge(wfVertices[8], wfVertices[9], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                  //00edge
            AddEdge(wfVertices[9], wfVertices[10], ConnectionFaceEdgeType.RoofEdge, c2, wireframe);
            AddEdge(wfVertices[10], wfVertices[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                //01edge
            AddEdge(wfVertices[11], wfVertices[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                //01edge
            //sides edges
            AddEdge(wfVertices[0], wfVertices[6], ConnectionFaceEdgeType.BackEdge, c1, wireframe);
            // Vertical edges at each connection face are WallEdge at the inner corner (1 and 3)
            // and BackEdge at the outer one (0 and 4).
            AddEdge(wfVertices[1], wfVertices[7], ConnectionFaceEdgeType.WallEdge, c1, wireframe);
            AddEdge(wfVertices[2], wfVertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);                    //00edge
 
            AddEdge(wfVertices[3], wfVertices[9], ConnectionFaceEdgeType.WallEdge, c2, wireframe);
            AddEdge(wfVertices[4], wfVertices[10], ConnectionFaceEdgeType.BackEdge, c2, wireframe);

            // Roof diagonal from the raised inner corner to the raised origin corner. It splits
            // the roof into the two planar faces f4 and f5.
            AddEdge(wfVertices[8], wfVertices[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);           //00edge
            AddEdge(wfVertices[5], wfVertices[11], wireframe);     //01edge

            
            // End faces f0 and f3 are built only when no block is attached to the matching
            // connection face; otherwise that side is left without a face.
            if (ConnectionFaces[0].ConnectedBuildingBlock == null)
            {
                //f0
                WireframeFace f0 = CreateFace(wireframe, wfVertices, 0, 1, 7, 6);
                // Face IDs are ID * 100 plus the face number, so ID 12 gives 1200 to 1208. The
                // numbers for f0 and f3 stay reserved even when those faces are skipped.
                f0.BlockFaceID = ID * 100;
            }

            //f1
            WireframeFace f1 = CreateFace(wireframe, wfVertices, 1, 2, 8, 7);
            f1.BlockFaceID = ID * 100 + 1;

            //f2
            WireframeFace f2 = CreateFace(wireframe, wfVertices, 2, 3, 9, 8);
            f2.BlockFaceID = ID * 100 + 2;

            if (ConnectionFaces[1].ConnectedBuildingBlock == null)
            {
                //f3
                WireframeFace f3 = CreateFace(wireframe, wfVertices, 3, 4, 10, 9);
                f3.BlockFaceID = ID * 100 + 3;
            }

            //f4
            WireframeFace f4 = CreateFace(wireframe, wfVertices, 7, 8, 11, 6);
            // f4 spans the Width arm's roof between the two raised points on y = -RightWidth and
            // the outer ridge edge.
            f4.BlockFaceID = ID * 100 + 4;

            //f5
            WireframeFace f5 = CreateFace(wireframe, wfVertices, 8, 9, 10, 11);
            f5.BlockFaceID = ID * 100 + 5;

            //f6
            WireframeFace f6 = CreateFace(wireframe, wfVertices, 5, 4, 3, 2, 1, 0);
            // The ground face lists the outline in reverse, from 5 down to 0.
            f6.BlockFaceID = ID * 100 + 6;

            //f7
            WireframeFace f7 = CreateFace(wireframe, wfVertices, 5, 0, 6, 11);
            // f7 and f8 are the outer walls along the Width arm (5 to 0) and along the Depth arm
            // (4 to 5), both rising to the ridge.
            f7.BlockFaceID = ID * 100 + 7;

            //f8
            WireframeFace f8 = CreateFace(wireframe, wfVertices, 4, 5, 11, 10);
            f8.BlockFaceID = ID * 100 + 8;

            // EndOperation with All closes the operation opened at the start of this method.
            wireframe.EndOperation(EndOperationTasks.All);
        }

        /// <summary>
        /// Rebuilds mDimensions from scratch. It places width along the Width arm's outer side and
        /// right width at its end, then depth along the Depth arm's outer side and left width at
        /// its end. Eave and ridge follow as vertical lines at vertices 1 and 0. Depth-arm points
        /// use Rotation plus a tilt computed from Alpha here, matching GenerateVerticesImpl.
        /// </summary>
        public override void CreateDimensions()
        {
            double angle = (Alpha - 90) * BaseMath.DEG2RAD;

            mDimensions.Clear();

            Vect2 p0, p1;

            p0 = Transform(new Vect2(-Width, 0));
            p1 = Transform(new Vect2(0, 0));
            mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(p0, 0),
                                                                    new Vect3(p1, 0),
                                                                    TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)),
                                                                    ObjectParameter.BP_WIDTH, this));

            p0 = Transform(new Vect2(-Width, 0));
            p1 = Transform(new Vect2(-Width, -RightWidth));
            mDimensions.Add(mRightWidthDimension.CreateDimension(new Vect3(p0, 0), new Vect3(p1, 0),
                                                                    TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)),
                                                                    ObjectParameter.BP_RIGHTWIDTH, this));


            p0 = Vect2.Rotate(new Vect2(0, 0), Rotation + angle) + Origo.XY;
            p1 = Vect2.Rotate(new Vect2(0, -Depth), Rotation + angle) + Origo.XY;
            mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(p0, 0), new Vect3(p1, 0),
                                                                    TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0, 0)),
                                                                    ObjectParameter.BP_DEPTH, this));


            p0 = Vect2.Rotate(new Vect2(-LeftWidth, -Depth), Rotation + angle) + Origo.XY;
            p1 = Vect2.Rotate(new Vect2(0, -Depth), Rotation + angle) + Origo.XY;
            mDimensions.Add(mLeftWidthDimension.CreateDimension(new Vect3(p0, 0), new Vect3(p1, 0),
                                                                    TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)),
                                                                    ObjectParameter.BP_ABSLEFTWIDTH, this));

            p0 = Transform(new Vect2(-Width, -RightWidth));
            p1 = p0;                                      
            // Eave and ridge dimensions come from ShapeReference, so it must be set. Each line
            // runs from the ground point up to the height at the same plan position.
            mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(p0, 0), new Vect3(p1, EveHeight),
                                                     TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)),
                                                     ObjectParameter.BP_EAVEHEIGHT, this));

            p0 = Transform(new Vect2(-Width, 0));            
            p1 = p0;                                      
            mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(p0, 0), new Vect3(p1, RidgeHeight),
                                                    TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)),
                                                    ObjectParameter.BP_RIDGEHEIGHT, this));
        }


        /// <summary>
        /// Copies the four current plan values into D of the matching helpers; InitDimensions does
        /// the same for W.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mWidthDimension.D = (double)Width;
            mDepthDimension.D = (double)Depth;
            mRightWidthDimension.D = (double)RightWidth;
            mLeftWidthDimension.D = (double)LeftWidth;
        }

        public void InitDimensions()
        {
            mWidthDimension.W = (double)Width;
            mDepthDimension.W = (double)Depth;
            mRightWidthDimension.W = (double)RightWidth;
            mLeftWidthDimension.W = (double)LeftWidth;
        }

        /// <summary>
        /// UpdateDeltas runs on all four plan helpers before ShapeReference recomputes from W.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas();
            mDepthDimension.UpdateDeltas();
            mRightWidthDimension.UpdateDeltas();
            mLeftWidthDimension.UpdateDeltas();

            ShapeReference.ComputeShapeFromW();
        }

        /// <summary>
        /// This block always reports RUndefined.
        /// </summary>
        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }

        /// <summary>
        /// This block supplies no such values: every output is zero and the result is false.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            length = 0.0;
            H1 = 0.0;
            H2 = 0.0;

            return false;
        }

        /// <summary>
        /// Heights come from ShapeReference's dimensions and plan sizes from the four helpers, each
        /// through D. Other parameters go to the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.BP_EAVEHEIGHT:
                    return ShapeReference.EveHeight.D;

                case ObjectParameter.BP_DEPTH:
                    return mDepthDimension.D;

                case ObjectParameter.BP_WIDTH:
                    return mWidthDimension.D;

                case ObjectParameter.BP_RIDGEHEIGHT:
                    return ShapeReference.RidgeHeight.D;
                
                case ObjectParameter.BP_RIGHTWIDTH:
                    return mRightWidthDimension.D;
                
                case ObjectParameter.BP_ABSLEFTWIDTH:
                    return mLeftWidthDimension.D;
            }

            return base.GetDimensionValue(paramType);
        }

        /// <summary>
        /// In the plan cases, UpdateDeltas runs before D is overwritten, so it still sees the
        /// earlier D; the helper's W then goes to the base as the stored value. In the height
        /// cases, the shape is recomputed from D and both resulting heights are pushed, since
        /// changing one can move the other.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.BP_EAVEHEIGHT:
                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.BP_EAVEHEIGHT, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.BP_RIDGEHEIGHT, ShapeReference.RidgeHeight.W);
                    break;

                case ObjectParameter.BP_DEPTH:
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.BP_DEPTH, mDepthDimension.W);
                    break;

                case ObjectParameter.BP_WIDTH:
                    
                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (double)value;
                    base.SetDimensionValue(pParameter, mWidthDimension.W);
                    break;

                case ObjectParameter.BP_RIGHTWIDTH:
                    mRightWidthDimension.UpdateDeltas();
                    mRightWidthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.BP_RIGHTWIDTH, mRightWidthDimension.W);

                    // After an arm width changes, BlockUpdater refreshes the block and its shape
                    // reference. The shape is then recomputed so the heights follow the new width.
                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();                                        
                    base.SetDimensionValue(ObjectParameter.BP_EAVEHEIGHT, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.BP_RIDGEHEIGHT, ShapeReference.RidgeHeight.W);
                    
                    break;

                case ObjectParameter.BP_ABSLEFTWIDTH:
                    mLeftWidthDimension.UpdateDeltas();
                    mLeftWidthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.BP_ABSLEFTWIDTH, mLeftWidthDimension.W);

                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.BP_EAVEHEIGHT, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.BP_RIDGEHEIGHT, ShapeReference.RidgeHeight.W);
                    
                    break;

                case ObjectParameter.BP_RIDGEHEIGHT:
                    ShapeReference.RidgeHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.BP_EAVEHEIGHT, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.BP_RIDGEHEIGHT, ShapeReference.RidgeHeight.W);
                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }

        /// <summary>
        /// Needs at least two connection faces. Clears the offset map and pairs face 0 with
        /// LeftTrapezoidFaceOrigo and face 1 with RightTrapezoidFaceOrigo. CreateWireframe uses the
        /// same indices, so face 0 must be the Width-arm end face.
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
        /// Returns false at once if the buffer already holds an error. After the base data comes a
        /// version byte; if it is 0, a second byte is read in its place, and the version is not
        /// used otherwise. The values then follow in the order Write uses.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Read(buffer, linker);

            byte version = buffer.readByte("Version");
            if(version == 0)
            {
                version = buffer.readByte("Version");
            }

            // The properties, not the fields, are set, so each value raises BlockNotifyUndoRedo
            // and Alpha refreshes the tilt.
            Alpha = buffer.readDouble("Alpha");
            LeftWidth = buffer.readDouble("LeftWidth");
            RightWidth = buffer.readDouble("RightWidth");

            Depth = buffer.readDouble("Depth");
            Width = buffer.readDouble("Width");

            // Offset calculators are rebuilt so the face origins use the values just read.
            InitConnectionFaceOffset();

            return !buffer.error();
        }

        /// <summary>
        /// Writes version byte 1 after the base data, then the same five values in the order Read
        /// expects; a change in order here needs the same change in Read.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Write(buffer, linker);

            buffer.writeByte(1, "Version");
            buffer.writeDouble(Alpha, "Alpha");
            buffer.writeDouble(LeftWidth, "LeftWidth");
            buffer.writeDouble(RightWidth, "RightWidth");

            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(Width, "Width");

            return !buffer.error();
        }

        /// <summary>
        /// Type number for this block class, 7.
        /// </summary>
        public override byte GetTypeID()
        {
            return 7;
        }
    }
}
