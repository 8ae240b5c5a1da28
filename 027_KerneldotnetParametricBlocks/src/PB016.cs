/*
 * Models a parametric building block whose footprint is an L-shape: a main body Width wide and
 * Depth deep, plus a tail TWidth wide that extends TDepth further along negative local Y at the
 * left end. Changes arrive from connected neighbours through UpdateParametersImpl or
 * UpdateCheckedParametersImpl, or from the user through SetParameterImpl and SetDimensionValue.
 * Each path writes the block's own fields and then pushes eaves and ridge heights to its
 * connection faces. Geometry is built on demand: GenerateVerticesImpl fills mActVertices, and
 * CreateWireframe lifts that outline to eaves and ridge heights and adds edges and faces. Four
 * BlockDimension objects and ShapeReference keep the D and W values used by the dimension and
 * tirant code. Read and Write serialize the four own parameters in a fixed order after the base
 * data.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;
using System.Linq;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.SceneGraph;
using Kernel.dotnet.MathUtils;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Block type 16 (see GetTypeID); it adds Width, Depth, TWidth and TDepth to the heights that
    /// the BuildingBlock base holds.
    /// </summary>
    public class PB016 : BuildingBlock, IBlock
    {
        #region data accessors

        public Double Width
        {
            get
            {
                return mWidth;
            }
            set
            {
                // The undo/redo notification is raised while mWidth still holds the old value, and
                // the same pattern is used in every setter below.
                BlockNotifyUndoRedo("Width");
                mWidth = value;
            }
        }
 
        public Double Depth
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

        /// <summary>
        /// Derived from Width and TWidth and never stored, so changing either one moves the tail's
        /// position. With the defaults, 6000 - 3000 = 3000. It is also the X distance from the
        /// tail's centre line to the centre of the right end, offset by TWidth/2.
        /// </summary>
        public Double TPosition
        {
            get
            {
                return (Width - TWidth);
            }
        }

        /// <summary>
        /// Width of the tail. It is also the width that the tail-end connection face (Face02)
        /// reports, and the UpdateParametersImpl family copies it from that face.
        /// </summary>
        public Double TWidth
        {
            get
            {
                return mTWidth;
            }
            set
            {
                BlockNotifyUndoRedo("TWidth");
                mTWidth = value;
            }
        }

        /// <summary>
        /// Length of the tail beyond the main body's front line. Zero is allowed, and vertex and
        /// wireframe generation then switch to a layout with one corner fewer.
        /// </summary>
        public Double TDepth
        {
            get
            {
                return mTDepth;
            }
            set
            {
                BlockNotifyUndoRedo("TDepth");
                mTDepth = value;
            }
        }

        /// <summary>
        /// Stored slope shape used by CreateDimensions, ComputeShapeFromW, GetTiranVariables and
        /// the height cases of the dimension accessors. It must be assigned before any of those
        /// runs, because nothing in this class assigns it.
        /// </summary>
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

        /// <summary>
        /// Builds a new SingleSlopeShape on every read, tied to the Depth parameter and
        /// mDepthDimension. It is separate from the stored ShapeReference, so changes made to the
        /// returned object are not kept.
        /// </summary>
        public SlopeShape Shape
        {
            get
            {
                return new SingleSlopeShape(this, ObjectParameter.Depth, mDepthDimension);


            }

        }

        /// <summary>
        /// Builds a new dictionary on every call, holding only the four plan dimensions. The eaves
        /// and ridge dimensions live in ShapeReference, not here.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<ObjectParameter, BlockDimension> result = new Dictionary<ObjectParameter, BlockDimension>();
                result.Add(ObjectParameter.Width, this.mWidthDimension);
                result.Add(ObjectParameter.Depth, this.mDepthDimension);
                result.Add(ObjectParameter.TWidth, this.mTWidthDimension);
                result.Add(ObjectParameter.TDepth, this.mTDepthDimension);
                return result;
            }

        }
        #endregion

        #region data members
        /// <summary>
        /// Default size: a 6000 x 3000 body with a 3000-wide, 1500-long tail, which gives TPosition
        /// = 3000 and a total footprint depth of 4500.
        /// </summary>
        private Double mWidth = 6000.0;
        private Double mDepth = 3000.0;
        private Double mTWidth = 3000.0;
        private Double mTDepth = 1500.0;
        private BlockDimension mWidthDimension;
        private BlockDimension mDepthDimension;
        private BlockDimension mTWidthDimension;
        private BlockDimension mTDepthDimension;
        private SlopeShape _shapeReference;


        /// <summary>
        /// Fixed limits returned by GetMinValue/GetMaxValue for the tail. TDepth may reach 0, which
        /// removes the tail's front corner from the outline.
        /// </summary>
        public readonly double tWidthMinVal = 600.0;
        public readonly double tDepthMinVal = 0.0;
        public readonly double tDepthMaxVal = 10000.0;
        #endregion

        #region construction


        /// <summary>
        /// Creates the two connection faces, registers them with their origin calculators, rebuilds
        /// the offset mapping and then creates the four plan dimensions. The property defaults
        /// above are already set when this runs, so the faces start from the default sizes.
        /// </summary>
        public PB016()
        {
            // Face01 faces +X with side Right and spans the right end wall, so its width is Depth.
            // Face02 faces -Y with side Neutral and spans the tail end, so its width is TWidth.
            Face01 conFace01 = new Face01(new Vect2(1.0, 0.0), ConnectionSide.Right, this);
            Face02 conFace02 = new Face02(new Vect2(0.0, -1.0), ConnectionSide.Neutral, this);

            // Both faces start with the block's current eaves and ridge heights, so a freshly
            // placed neighbour sees matching heights.
            conFace01.RidgeHeight = this.RidgeHeight;
            conFace01.EveHeight = this.EveHeight;
            conFace01.Width = Depth;

            conFace02.RidgeHeight = this.RidgeHeight;
            conFace02.EveHeight = this.EveHeight;
            conFace02.Width = this.TWidth;

            // Face02 is added before Face01. InitConnectionFaceOffset and CreateWireframe index
            // ConnectionFaces[0] as the tail end and [1] as the right end, which relies on this
            // order.
            AddConnectionFace(conFace02, Shape02FaceOrigo);
            AddConnectionFace(conFace01, RightTrapezoidFaceOrigo);

            // Re-registers the offset calculators by index and sets the faces' NumericId values;
            // see InitConnectionFaceOffset.
            InitConnectionFaceOffset();


            // Each PBlockDimentionCotationType entry pairs a cotation type with two integers and a
            // parameter selector. These entries feed BlockDimension's UpdateDeltas when converting
            // between D and W.
            this.mWidthDimension = new BlockDimension(this,
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 7, 6, eBlockDimentionCotationTypeParameter.Width_R),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 15, eBlockDimentionCotationTypeParameter.Width_MR),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 4, 4, eBlockDimentionCotationTypeParameter.Width_ML),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 5, 19, eBlockDimentionCotationTypeParameter.Width_ML)
                  );

            this.mDepthDimension = new BlockDimension(this,
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_R),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 4, 18, eBlockDimentionCotationTypeParameter.Width_MR),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.LUndefined, 12, 12, eBlockDimentionCotationTypeParameter.Width_ML)

                  );

            this.mTWidthDimension = new BlockDimension(this,
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 7, 6, eBlockDimentionCotationTypeParameter.Width_R),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 9, 9, eBlockDimentionCotationTypeParameter.Width_L),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 1, 15, eBlockDimentionCotationTypeParameter.Width_MR),
                  new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 16, eBlockDimentionCotationTypeParameter.Width_ML)

                  );

            // Two of the TDepth entries pass an extra -1.0 argument that the other dimensions do
            // not use.
            this.mTDepthDimension = new BlockDimension(this,
                 new PBlockDimentionCotationType(eBlockDimentionCotationType.RToiture, 9, 8, eBlockDimentionCotationTypeParameter.Width_MR),
                 new PBlockDimentionCotationType(eBlockDimentionCotationType.LToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_R, -1.0),
                 new PBlockDimentionCotationType(eBlockDimentionCotationType.RDale, 2, 16, eBlockDimentionCotationTypeParameter.Width_MR),
                 new PBlockDimentionCotationType(eBlockDimentionCotationType.LDale, 4, 18, eBlockDimentionCotationTypeParameter.Width_MR, -1.0)
                 );
        }

        #endregion

        #region face offsetcalculators
        /// <summary>
        /// Origin of the right-end face (Face01): the midpoint of the wall at X = TPosition +
        /// TWidth/2 and Y = -Depth/2. With the defaults this is (3000 + 1500, -1500) = (4500,
        /// -1500) before Transform places it in world space.
        /// </summary>
        public Vect3 RightTrapezoidFaceOrigo()
        {
            return Transform(new Vect3(TPosition + TWidth/2.0, (-Depth)/2.0, 0.0));
        }

        /// <summary>
        /// Origin of the tail-end face (Face02): the midpoint of the tail's front line, (0, -(Depth
        /// + TDepth)). With the defaults this is (0, -4500).
        /// </summary>
        public Vect3 Shape02FaceOrigo()
        {
            return Transform(new Vect3(0.0, -(Depth + TDepth),0.0));
        }
        #endregion

        #region parameter dependencies
        /// <summary>
        /// Copies a neighbour's values into this block without limits. A Neutral Face02 drives
        /// TWidth and a non-Neutral Face01 drives Depth. Any other combination of side and face
        /// type changes nothing.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            // The Neutral side is the tail end. Only a Face02 there updates TWidth, while the
            // right end (any non-Neutral side) only responds to Face01.
            if (pConnectionFace.ConnectionSide == ConnectionSide.Neutral)
            {
                if (pConnectionFace is Face02)
                {
                    Face02 cf = (Face02)pConnectionFace;

                    this.TWidth = cf.Width;
                    this.EveHeight = cf.EveHeight;
                    this.RidgeHeight = cf.RidgeHeight;
                    // TotalHeight is always kept as the ridge height plus the series height
                    // offset, and every path that sets the ridge repeats this line.
                    this.TotalHeight = this.RidgeHeight + GlobalOffsetHeightSerie;


                    // Faces on the same side as the source take all of its parameters through
                    // SynchronizeParameters. Faces on the other side only receive the two heights,
                    // since their width belongs to a different dimension of the block.
                    foreach (ConnectionFace cn in this.ConnectionFaces)
                    {
                        if (cn.ConnectionSide == ConnectionSide.Neutral)
                            cn.SynchronizeParameters(cf);
                        else
                        {
                            cn.UpdateParameters(ObjectParameter.RidgeHeight, cf.RidgeHeight);
                            cn.UpdateParameters(ObjectParameter.EveHeight, cf.EveHeight);
                        }

                    }
                }
                


            }
            else
            {
                if (pConnectionFace is Face01)
                {
                    Face01 cf = (Face01)pConnectionFace;

                    this.Depth = cf.Width;
                    this.EveHeight = cf.EveHeight;
                    this.RidgeHeight = cf.RidgeHeight;
                    this.TotalHeight = this.RidgeHeight + GlobalOffsetHeightSerie;


                    // Mirror of the Neutral branch: here the non-Neutral faces are synchronized
                    // with the Face01 source and the Neutral tail face only receives heights.
                    foreach (ConnectionFace cn in this.ConnectionFaces)
                    {
                        if (cn.ConnectionSide != ConnectionSide.Neutral)
                            cn.SynchronizeParameters(cf);
                        else
                        {
                            cn.UpdateParameters(ObjectParameter.RidgeHeight, cf.RidgeHeight);
                            cn.UpdateParameters(ObjectParameter.EveHeight, cf.EveHeight);
                        }

                    }
                }
               
            }

        }

        /// <summary>
        /// Same routing as UpdateParametersImpl, but each incoming value is clamped to
        /// GetMinValue/GetMaxValue. Example: with Width 6000 the TWidth maximum is 5700, so an
        /// incoming tail width of 7000 sets TWidth to 5700 and marks the block. The return value is
        /// this block when any value was clamped and null when all values fit.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            // Stays null unless a clamp occurs. Any clamped parameter sets it, and later
            // parameters that fit do not reset it.
            BuildingBlock buildingBlockDelete = null;

            if (pConnectionFace.ConnectionSide == ConnectionSide.Neutral)
            {
                if (pConnectionFace is Face02)
                {
                    Face02 cf = (Face02)pConnectionFace;

                    #region TWidth
                    // The TWidth limits depend on the current Width (max = Width - 300), so the
                    // clamp is measured against the width before this update.
                    if (cf.Width > (double)GetMaxValue(ObjectParameter.TWidth))

                    {
                        this.TWidth = (double)GetMaxValue(ObjectParameter.TWidth);
                        buildingBlockDelete = this;
                    }
                    else if (cf.Width < (double)GetMinValue(ObjectParameter.TWidth))
                    {
                        this.TWidth = (double)GetMinValue(ObjectParameter.TWidth);
                        buildingBlockDelete = this;

                    }
                    else
                        this.TWidth = cf.Width;
                    #endregion

                    #region Eaves

                    // Eaves are checked before the ridge. The eaves maximum uses the incoming
                    // ridge height, capped at its maximum, and the ridge minimum then uses the
                    // eaves height just set.
                    this.RidgeHeight = Math.Min(cf.RidgeHeight, (double)GetMaxValue(ObjectParameter.RidgeHeight));
                    if (cf.EveHeight > (double)GetMaxValue(ObjectParameter.EveHeight))
                    {
                        this.EveHeight = (double)GetMaxValue(ObjectParameter.EveHeight);
                        buildingBlockDelete = this;

                    }
                    else if (cf.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))

                    {
                        this.EveHeight = (double)GetMinValue(ObjectParameter.EveHeight);
                        buildingBlockDelete = this;
                    }
                    else
                        this.EveHeight = cf.EveHeight;
                    #endregion

                    #region Ridge
                    if (cf.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))

                    {
                        this.RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                        buildingBlockDelete = this;
                    }
                    else if (cf.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                    {
                        this.RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                        buildingBlockDelete = this;

                    }
                    else
                        this.RidgeHeight = cf.RidgeHeight;

                    this.TotalHeight = this.RidgeHeight + GlobalOffsetHeightSerie;

                    #endregion

                    

                    // Unlike UpdateParametersImpl, faces on the source's own side are not
                    // synchronized here. Only faces on the other side receive the clamped heights.
                    foreach (ConnectionFace cn in this.ConnectionFaces)
                    {
                        if (cn.ConnectionSide != ConnectionSide.Neutral)
                        {
                            cn.UpdateParameters(ObjectParameter.RidgeHeight, this.RidgeHeight);
                            cn.UpdateParameters(ObjectParameter.EveHeight, this.EveHeight);
                        }

                    }

                }
            }
            else
            {
                if (pConnectionFace is Face01)
                {
                    Face01 cf = (Face01)pConnectionFace;
                    #region Depth

                    // The Depth limits come from BuildingBlockConfiguration only, so they do not
                    // depend on any other parameter of this block.
                    if (cf.Width > (double)GetMaxValue(ObjectParameter.Depth))

                    {
                        this.Depth = (double)GetMaxValue(ObjectParameter.Depth);
                        buildingBlockDelete = this;
                    }
                    else if (cf.Width < (double)GetMinValue(ObjectParameter.Depth))
                    {
                        this.Depth = (double)GetMinValue(ObjectParameter.Depth);
                        buildingBlockDelete = this;


                    }
                    else
                        this.Depth = cf.Width;
                    #endregion

                    #region Eaves

                    // Ridge is provisionally capped first so the EveHeight maximum, which reads
                    // the ridge field, is computed from the incoming ridge rather than the stale
                    // one.
                    this.RidgeHeight = Math.Min(cf.RidgeHeight, (double)GetMaxValue(ObjectParameter.RidgeHeight));
                    if (cf.EveHeight > (double)GetMaxValue(ObjectParameter.EveHeight))
                    {
                        this.EveHeight = (double)GetMaxValue(ObjectParameter.EveHeight);
                        buildingBlockDelete = this;

                    }
                    else if (cf.EveHeight < (double)GetMinValue(ObjectParameter.EveHeight))

                    {
                        this.EveHeight = (double)GetMinValue(ObjectParameter.EveHeight);
                        buildingBlockDelete = this;

                    }
                    else
                        this.EveHeight = cf.EveHeight;
                    #endregion

                    #region Ridge
                    if (cf.RidgeHeight > (double)GetMaxValue(ObjectParameter.RidgeHeight))

                    {
                        this.RidgeHeight = (double)GetMaxValue(ObjectParameter.RidgeHeight);
                        buildingBlockDelete = this;
                    }
                    else if (cf.RidgeHeight < (double)GetMinValue(ObjectParameter.RidgeHeight))
                    {
                        this.RidgeHeight = (double)GetMinValue(ObjectParameter.RidgeHeight);
                        buildingBlockDelete = this;
                    }
                    else
                        this.RidgeHeight = cf.RidgeHeight;

                    this.TotalHeight = this.RidgeHeight + GlobalOffsetHeightSerie;

                    #endregion

                    

                    // Only the Neutral tail face receives the clamped heights in this branch; the
                    // non-Neutral faces are left for the source side to handle.
                    foreach (ConnectionFace cn in this.ConnectionFaces)
                    {
                        if (cn.ConnectionSide == ConnectionSide.Neutral)
                        {
                            cn.UpdateParameters(ObjectParameter.RidgeHeight, this.RidgeHeight);
                            cn.UpdateParameters(ObjectParameter.EveHeight, this.EveHeight);
                        }

                    }

                }
            }

            // A non-null result tells the caller that the neighbour's values could not be matched
            // exactly and that this block was the one limited.
            return buildingBlockDelete;
        }

        #endregion

        #region parameter accessors
        /// <summary>
        /// Returns a boxed double for each listed parameter and null for any other. Callers that
        /// cast the result to double must only pass listed parameters.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.Width:
                    // Width can never go below the tail width plus the configured minimum, so the
                    // main body beside the tail always keeps at least MinimumWidth.
                    return TWidth + BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.TDepth:
                    return this.tDepthMinVal;
                case ObjectParameter.TWidth:
                    return this.tWidthMinVal;
                case ObjectParameter.EveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    // The ridge minimum moves with the eaves. Example: eaves 2500 and difference
                    // 300 give max(MinimumRidgeHeight, 2800).
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
            }

            // Reached for any parameter not handled above, including unknown ones.
            return null;
        }

        /// <summary>
        /// Upper limits, with the same null rule for unlisted parameters as GetMinValue.
        /// </summary>
        public override object GetMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MaximumDepth;
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MaximumWidth;
                case ObjectParameter.TDepth:
                    return this.tDepthMaxVal;
                case ObjectParameter.TWidth:
                    // Reads the field directly, so the bound follows the current width. The
                    // defaults give 6000 - 300 = 5700.
                    return mWidth-300.0;
                case ObjectParameter.EveHeight:
                    // Eaves must stay at least RidgeEveMinimumDifference below the current ridge.
                    // This is why the checked update caps the ridge before testing the eaves.
                    return mRidgeHeight - RidgeEveMinimumDifference;
                case ObjectParameter.RidgeHeight:
                case ObjectParameter.TotalHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;
            }

            return null;
        }

        /// <summary>
        /// For TWidth, returns the bound that would apply at the largest allowed Width rather than
        /// the current one. Every other parameter falls through to GetMaxValue.
        /// </summary>
        public override object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.TWidth:
                    return BuildingBlockConfiguration.Instance.MaximumWidth - 300.0;
            }

            return GetMaxValue(paramType);
        }

        /// <summary>
        /// Returns the raw field values for the four plan parameters and leaves heights and
        /// anything else to the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {

            switch (paramType)
            {
                case ObjectParameter.Width:
                    return mWidth;

                case ObjectParameter.Depth:
                    return mDepth;

                case ObjectParameter.TDepth:
                    return mTDepth;

                case ObjectParameter.TWidth:
                    return mTWidth;

            }



            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Builds a new snapshot dictionary with seven entries. Each key is added once, so
        /// Dictionary.Add does not throw.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> result = new Dictionary<ObjectParameter, object>();

            result.Add(ObjectParameter.Width, this.Width);
            result.Add(ObjectParameter.Depth, this.Depth);
            result.Add(ObjectParameter.RidgeHeight, this.RidgeHeight);
            result.Add(ObjectParameter.EveHeight, this.EveHeight);
            result.Add(ObjectParameter.TWidth, this.TWidth);
            result.Add(ObjectParameter.TDepth, this.TDepth);
            result.Add(ObjectParameter.TotalHeight, this.TotalHeight);

            return result;
        }

        #endregion

        #region parameter mutators

        /// <summary>
        /// Applies a single user-set parameter and pushes it to the connection faces that depend on
        /// it. Parameters without a case are ignored, and value must be a boxed double for the
        /// cases shown.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {

            switch (param)
            {
                case ObjectParameter.Width:
                    Width = (double)(value);
                    // TPosition is read after Width has changed, so Width - TPosition gives back
                    // the current TWidth. The tail keeps its width and TPosition absorbs the
                    // change. Example: Width 6000 to 7000 with TWidth 3000 leaves TWidth 3000 and
                    // moves TPosition from 3000 to 4000.
                    TWidth = Width - TPosition;

                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        // The Neutral tail face measures its width along the tail, so it is sent
                        // TWidth under the Depth key.
                        if (cf.ConnectionSide == ConnectionSide.Neutral)
                            cf.UpdateParameters(ObjectParameter.Depth, TWidth);
                    }
                    break;


                case ObjectParameter.TWidth:
                    TWidth = (double)(value);

                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        if (cf.ConnectionSide == ConnectionSide.Neutral)
                            cf.UpdateParameters(ObjectParameter.Depth, TWidth);
                    }

                    break;


                case ObjectParameter.Depth:
                    Depth = (double)(value);

                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        // Depth is the width of the right-end walls, so only the non-Neutral faces
                        // receive it.
                        if (cf.ConnectionSide != ConnectionSide.Neutral)
                            cf.UpdateParameters(param, (double)(value));
                    }

                    break;

                case ObjectParameter.RidgeHeight:

                    RidgeHeight = (double)(value);
                    // Ridge changes keep TotalHeight in step and reach every face, whatever its
                    // side.
                    TotalHeight = this.RidgeHeight + GlobalOffsetHeightSerie;

                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.UpdateParameters(param, (double)(value));

                    }

                    break;

                case ObjectParameter.EveHeight:
                    EveHeight = (double)(value);
                    foreach (ConnectionFace cf in ConnectionFaces)
                    {
                        cf.UpdateParameters(param, (double)(value));
                    }
                    break;

                // TDepth changes no face width. It only moves the tail-end face origin, which
                // Shape02FaceOrigo computes on demand.
                case ObjectParameter.TDepth:
                    TDepth = (double)(value);
                    break;
            }

        }
        #endregion

        #region polygon / mesh generation

        /// <summary>
        /// Builds the footprint outline in local coordinates, then transforms it to world space.
        /// There are 8 corners, or 7 when TDepth is zero. With the defaults the points are
        /// (-1500,0), (-1500,-4500), (0,-4500), (1500,-4500), (1500,-3000), (4500,-3000), (4500,0),
        /// (0,0).
        /// </summary>
        protected override void GenerateVerticesImpl()
        {
            mActVertices = new List<Vect2>();

            // The tail is centred on local X = 0, so it spans -TWidth/2..TWidth/2 and the main
            // body extends to TPosition + TWidth/2 on the right.
            mActVertices.Add(Transform(new Vect2(-TWidth/2, 0)));
            mActVertices.Add(Transform(new Vect2(-TWidth / 2, -(Depth + TDepth))));
            // The midpoint of the tail's front line is kept as its own vertex because
            // CreateWireframe lifts this index to ridge height.
            mActVertices.Add(Transform(new Vect2(0.0, -(Depth + TDepth))));
            // When the tail has zero length, its front-right corner would coincide with the next
            // vertex (TWidth/2, -Depth), so it is skipped. Every later index shifts down by one,
            // which the wireframe code relies on.
            if (!ApproximateComparer.Default.IsZero(TDepth))
            {
                mActVertices.Add(Transform(new Vect2( TWidth / 2, -(Depth + TDepth))));
            }
            mActVertices.Add(Transform(new Vect2(TWidth / 2, -Depth)));
            mActVertices.Add(Transform(new Vect2(TWidth / 2 + TPosition, -Depth)));
            mActVertices.Add(Transform(new Vect2(TWidth / 2 + TPosition, 0)));
            // The closing midpoint of the back line, also lifted to ridge height in the wireframe.
            mActVertices.Add(Transform(new Vect2(0, 0)));
        }


        #endregion

        #region wireframe generation

        /// <summary>
        /// Builds the 3D wireframe with two rings of the outline, one at ground and one at roof
        /// level, and picks one of two hard-coded edge and face layouts depending on whether TDepth
        /// is zero. The indices below assume exactly 7 or 8 outline vertices.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> blockVertices = new List<WireframeVertex>();
            List<WireframeVertex> waistCoatVertices = new List<WireframeVertex>();


            WireframeVertex wv;
            // Uses the same zero test as GenerateVerticesImpl, so the chosen layout always matches
            // the vertex count.
            bool noTDepth = ApproximateComparer.Default.IsZero(TDepth);

            wireframe.BeginOperation(group);

            // The outline is generated first if needed. Ground vertices then take indices 0..n-1
            // in blockVertices.
            EnsureVerticesGenerated();
            foreach (Vect2 vert in mActVertices)
            {
                wv = wireframe.AddVertex(new Vect3(vert.x, vert.y, 0.0));
                blockVertices.Add(wv);
            }

            // The top ring takes indices n..2n-1, so top vertex i sits at blockVertices[n + i].
            for(int i = 0; i < mActVertices.Count; i++)
            {
                // && binds tighter than ||, so the test reads: index 2 always, indices 6 and 7
                // with a tail, and indices 5 and 6 without one. In both layouts these are the
                // tail-front midpoint, the right-back corner and the back midpoint, which are
                // raised to RidgeHeight; every other top vertex sits at EveHeight.
                if (i == 2 || (i == 6 || i == 7) && !noTDepth
                    || (i==5 || i == 6) && noTDepth
                    )
                    wv = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight));
                else
                    wv = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight));
                blockVertices.Add(wv);
            }
            // ConnectionFaces[0] is the tail-end face (see InitConnectionFaceOffset), so edges
            // named with rightConnection belong to the tail end. Edges named with leftConnection
            // belong to the right end.
            Connection leftConnection = GetConnection(this.ConnectionFaces[1]);
            Connection rightConnection = GetConnection(this.ConnectionFaces[0]);

            // Zero-tail layout: ground indices 0..6 and top indices 7..13, with 9, 12 and 13 at
            // ridge height.
            if (noTDepth)
            {
                AddEdge(blockVertices[0], blockVertices[1], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                // The ground edge runs straight from corner 1 to corner 3. Ground vertex 2 lies on
                // that line and gets no edge.
                AddEdge(blockVertices[1], blockVertices[3], ConnectionFaceEdgeType.GroundEdge, rightConnection, wireframe);
                AddEdge(blockVertices[3], blockVertices[4], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[4], blockVertices[5], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe);
                AddEdge(blockVertices[5], blockVertices[0], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe);

                AddEdge(blockVertices[7], blockVertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[8], blockVertices[9], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(blockVertices[9], blockVertices[10], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(blockVertices[10], blockVertices[11], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[11], blockVertices[12], ConnectionFaceEdgeType.RoofEdge, leftConnection, wireframe);
                AddEdge(blockVertices[12], blockVertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[13], blockVertices[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                // Roof lines from the raised tail-front midpoint (9) and corner 10 to the raised
                // back midpoint (13) split the roof into the three roof faces created below.
                AddEdge(blockVertices[9], blockVertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[10], blockVertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[0], blockVertices[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                AddEdge(blockVertices[1], blockVertices[8], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(blockVertices[3], blockVertices[10], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(blockVertices[4], blockVertices[11], ConnectionFaceEdgeType.WallEdge, leftConnection, wireframe);
                AddEdge(blockVertices[5], blockVertices[12], ConnectionFaceEdgeType.BackEdge, leftConnection, wireframe);

                // Face ids are ID * 100 plus a local index, so each face maps back to this block.
                // The ids here run from +0 to +7.
                CreateFace(wireframe, blockVertices, 0, 1, 8, 7).BlockFaceID = ID * 100;
                // The end wall on the tail side is created only while no block is connected there,
                // so a neighbour's wall is not doubled. The right-end wall below follows the same
                // rule.
                if(this.ConnectionFaces[0].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, blockVertices, 1, 3, 10, 9, 8).BlockFaceID = ID * 100 + 1;
                CreateFace(wireframe, blockVertices, 3, 4, 11, 10).BlockFaceID = ID * 100 + 2;
                if (this.ConnectionFaces[1].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, blockVertices, 4, 5, 12, 11).BlockFaceID = ID * 100 + 3;
                CreateFace(wireframe, blockVertices, 7, 8, 9, 13).BlockFaceID = ID * 100 + 4;
                CreateFace(wireframe, blockVertices, 9, 10, 13).BlockFaceID = ID * 100 + 5;
                CreateFace(wireframe, blockVertices, 10, 11, 12, 13).BlockFaceID = ID * 100 + 6;
                // The floor lists its corners in reverse order so its winding is opposite to the
                // roof's.
                CreateFace(wireframe, blockVertices, 5, 4, 1, 0).BlockFaceID = ID * 100+ 7; 
            }

            else
            {
                // Tail layout: ground indices 0..7 and top indices 8..15, with 10, 14 and 15 at
                // ridge height.
                AddEdge(blockVertices[0], blockVertices[1], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[1], blockVertices[3], ConnectionFaceEdgeType.GroundEdge, rightConnection, wireframe);
                AddEdge(blockVertices[3], blockVertices[4], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[4], blockVertices[5], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[5], blockVertices[6], ConnectionFaceEdgeType.GroundEdge, leftConnection, wireframe);
                AddEdge(blockVertices[6], blockVertices[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                AddEdge(blockVertices[8], blockVertices[9], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[9], blockVertices[10], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(blockVertices[10], blockVertices[11], ConnectionFaceEdgeType.RoofEdge, rightConnection, wireframe);
                AddEdge(blockVertices[11], blockVertices[12], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[12], blockVertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[13], blockVertices[14], ConnectionFaceEdgeType.RoofEdge, leftConnection, wireframe);
                AddEdge(blockVertices[14], blockVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[15], blockVertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);


                // Vertical edges join each ground corner to the top vertex eight places later.
                // Those touching a connection face carry its connection and edge type.
                AddEdge(blockVertices[0], blockVertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[1], blockVertices[9], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(blockVertices[3], blockVertices[11], ConnectionFaceEdgeType.WallEdge, rightConnection, wireframe);
                AddEdge(blockVertices[4], blockVertices[12], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[5], blockVertices[13], ConnectionFaceEdgeType.WallEdge, leftConnection, wireframe);
                AddEdge(blockVertices[6], blockVertices[14], ConnectionFaceEdgeType.BackEdge, leftConnection, wireframe);
                // The roof lines from 10 and 12 to the raised back midpoint 15 bound the three
                // roof faces.
                AddEdge(blockVertices[10], blockVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(blockVertices[12], blockVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                CreateFace(wireframe, blockVertices, 0, 1, 9, 8).BlockFaceID = ID * 100;
                if (this.ConnectionFaces[0].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, blockVertices, 1, 3, 11, 10, 9).BlockFaceID = ID * 100 + 1;
                CreateFace(wireframe, blockVertices, 3, 4, 12, 11).BlockFaceID = ID * 100 + 2;
                CreateFace(wireframe, blockVertices, 4, 5, 13, 12).BlockFaceID = ID * 100 + 3;
                if (this.ConnectionFaces[1].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, blockVertices, 5, 6, 14, 13).BlockFaceID = ID * 100 + 4;
                CreateFace(wireframe, blockVertices, 8, 9, 10, 15).BlockFaceID = ID * 100 + 5;
                CreateFace(wireframe, blockVertices, 11, 12, 15, 10).BlockFaceID = ID * 100 + 6;
                CreateFace(wireframe, blockVertices, 12, 13, 14, 15).BlockFaceID = ID * 100 + 7;
                // The floor is a hexagon in reverse order. It skips ground vertex 2, which lies on
                // the edge from 1 to 3. The ids in this layout run from +0 to +8.
                CreateFace(wireframe, blockVertices, 6, 5, 4, 3, 1, 0).BlockFaceID = ID * 100 + 8;

            } 

            // Closes the operation opened by BeginOperation; every vertex, edge and face above
            // belongs to that one operation.
            wireframe.EndOperation();
        }
        #endregion

        #region Dimension


        /// <summary>
        /// Rebuilds all six dimension lines. mDimensions is cleared first, so repeated calls do not
        /// add to the list. It reads ShapeReference for the two heights, which must therefore be
        /// set.
        /// </summary>
        public override void CreateDimensions()
        {
            mDimensions.Clear();
            Vect2 start, end;

            // The Width line runs along the tail's front line from X = -TWidth/2 to TPosition +
            // TWidth/2, a length of exactly Width. With the defaults it runs from -1500 to 4500,
            // which is 6000.
            start = Transform(new Vect2(-TWidth /2 , -Depth - TDepth));
            end = Transform(new Vect2(TWidth /2 + TPosition, -Depth - TDepth));

            // Offset by two spacings in -Y so it sits outside the TWidth line, which uses one
            // spacing on the same side.
            mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(start, 0.0), new Vect3(end, 0.0),
                base.TransformOrientation(new Vect3(0.0, -2 * ParametricObjectDimension.Spacing, 0.0)),

                ObjectParameter.Width, this));

            // The Depth line follows the right end wall from the back line (Y = 0) to the body's
            // front line (Y = -Depth), offset one spacing in +X.
            start = Transform(new Vect2(TWidth /2 + TPosition, 0.0));
            end = Transform(new Vect2(TWidth/2 + TPosition, -Depth));

            mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(start, 0.0), new Vect3(end, 0.0),
                base.TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0.0, 0.0)),

                ObjectParameter.Depth, this));

            // TDepth is measured on the same X as Depth and continues from Y = -Depth to -(Depth +
            // TDepth), so the two lines are collinear.
            start = Transform(new Vect2(TWidth /2 + TPosition, -Depth));
            end =  Transform(new Vect2(TWidth / 2 + TPosition, -Depth-TDepth));


            mDimensions.Add(mTDepthDimension.CreateDimension(new Vect3(start, 0.0), new Vect3(end, 0.0),
              base.TransformOrientation(new Vect3(ParametricObjectDimension.Spacing, 0.0, 0.0)),
              ObjectParameter.TDepth, this));

            start = Transform(new Vect2(-TWidth/2, -Depth - TDepth));
            end = Transform(new Vect2(TWidth/2, -Depth-TDepth));

            mDimensions.Add(mTWidthDimension.CreateDimension(new Vect3(start, 0.0), new Vect3(end, 0.0),
                base.TransformOrientation(new Vect3(0.0, -ParametricObjectDimension.Spacing, 0.0)),
                ObjectParameter.TWidth, this));

            // A vertical dimension at the front-right corner of the bounding box. Start and end
            // share X and Y, and only the Z values (0 and EveHeight) differ.
            start = Transform(new Vect2(TWidth/2 + TPosition, -Depth-TDepth));
            end = start;


            
            mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(start, 0.0), new Vect3(end, this.EveHeight),
                base.TransformOrientation(new Vect3(0.0, -ParametricObjectDimension.Spacing, 0.0)),
                
                ObjectParameter.EveHeight, this));

            // The ridge height is measured vertically at the right-back corner, one of the
            // vertices that CreateWireframe raises to RidgeHeight.
            start = Transform(new Vect2(TWidth/2 + TPosition,0.0));
            end = start;
            

            mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(start,0.0),  new Vect3(end,this.RidgeHeight), 
                base.TransformOrientation(new Vect3(0.0, ParametricObjectDimension.Spacing, 0.0)),
                ObjectParameter.RidgeHeight, this));
        }
        #endregion

        #region TirantGenerator



        /// <summary>
        /// Copies the current parameter values into each plan dimension's D.
        /// </summary>
        public void ReinterpretDimensions()
        {
            this.mWidthDimension.D = this.Width;
            this.mDepthDimension.D = this.Depth;
            mTWidthDimension.D = this.TWidth;
            this.mTDepthDimension.D = this.TDepth;
        }

        /// <summary>
        /// Copies the current parameter values into each plan dimension's W; used together with
        /// ComputeShapeFromW.
        /// </summary>
        public void InitDimensions()
        {
            this.mWidthDimension.W = this.Width;
            this.mDepthDimension.W = this.Depth;
            mTWidthDimension.W = this.TWidth;
            this.mTDepthDimension.W = this.TDepth;
        }
        /// <summary>
        /// Updates the deltas of the four plan dimensions and then recomputes the slope shape from
        /// W. Width and TDepth pass true to UpdateDeltas, while Depth and TWidth use the default
        /// call.
        /// </summary>
        public void ComputeShapeFromW()
        {
            this.mWidthDimension.UpdateDeltas(true);
            this.mDepthDimension.UpdateDeltas();
            this.mTWidthDimension.UpdateDeltas();
            this.mTDepthDimension.UpdateDeltas(true);
            
            ShapeReference.ComputeShapeFromW();
        }
        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }


        /// <summary>
        /// Recomputes the shape first so the returned values reflect the current W values. Returns
        /// the TWidth D as length, the eaves D as H1 and the symmetric ridge D as H2, and always
        /// returns true.
        /// </summary>
        public bool GetTiranVariables(out Double length, out Double H1, out Double H2)
        {
            this.ComputeShapeFromW();

            length = this.mTWidthDimension.D;
            H1 = this.ShapeReference.EveHeight.D;
            H2 = this.ShapeReference.SymmetricRidgeHeight.D;
            return true;
        }

        
        /// <summary>
        /// Heights are read from ShapeReference and plan sizes from this block's own dimensions.
        /// Anything else goes to the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.EveHeight:
                    return this.ShapeReference.EveHeight.D;
                case ObjectParameter.Depth:
                    return this.mDepthDimension.D;
                case ObjectParameter.Width:
                    return this.mWidthDimension.D;
                case ObjectParameter.RidgeHeight:
                    return this.ShapeReference.RidgeHeight.D;
                case ObjectParameter.TWidth:
                    return mTWidthDimension.D;
                case ObjectParameter.TDepth:
                    return mTDepthDimension.D;
            }

            return base.GetDimensionValue(paramType);
        }
        
        /// <summary>
        /// Each case stores the incoming D and then writes the matching W back through the base
        /// setter. Height cases first recompute the shape from D and write both heights back, since
        /// changing one changes the slope.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.EveHeight:

                    this.ShapeReference.EveHeight.D = (Double)value;

                    this.ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, this.ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, this.ShapeReference.RidgeHeight.W);


                    break;
                case ObjectParameter.Depth:


                    // Deltas are refreshed before D is assigned, so they come from the state
                    // before this edit.
                    this.mDepthDimension.UpdateDeltas();
                    this.mDepthDimension.D = (Double)value;


                    base.SetDimensionValue(ObjectParameter.Depth, this.mDepthDimension.W);


                    // A depth change alters the slope, so the block and its shape reference are
                    // refreshed before the shape is recomputed from D. The resulting eaves and
                    // ridge W values are then written back.
                    BlockUpdater.Update(this);
                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, this.ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, this.ShapeReference.RidgeHeight.W);
                    break;
                // The Width, TDepth and TWidth cases follow one pattern: refresh deltas, set D,
                // write W. They do not recompute the shape.
                case ObjectParameter.Width:

                    this.mWidthDimension.UpdateDeltas();
                    this.mWidthDimension.D = (Double)value;

                    base.SetDimensionValue(pParameter, this.mWidthDimension.W);

                    break;



                case ObjectParameter.TDepth:

                    this.mTDepthDimension.UpdateDeltas();
                    this.mTDepthDimension.D = (Double)value;

                    base.SetDimensionValue(pParameter, this.mTDepthDimension.W);

                    break;

                case ObjectParameter.TWidth:

                    this.mTWidthDimension.UpdateDeltas();
                    this.mTWidthDimension.D = (Double)value;

                    base.SetDimensionValue(pParameter, this.mTWidthDimension.W);

                    break;

                case ObjectParameter.RidgeHeight:

                    this.ShapeReference.RidgeHeight.D = (Double)value;

                    this.ShapeReference.ComputeShapeFromD();

                    base.SetDimensionValue(ObjectParameter.EveHeight, this.ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.RidgeHeight, this.ShapeReference.RidgeHeight.W);

                    break;
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }

        /// <summary>
        /// Maps each connection face, by list position, to its origin calculator. Index 0 is the
        /// tail end and index 1 the right end. It is called from the constructor and after Read.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            // The numeric ids are the reverse of the list positions: the tail-end face gets 1 and
            // the right-end face gets 0.
            this.ConnectionFaces[0].NumericId = 1;
            this.ConnectionFaces[1].NumericId = 0;


            // Cleared first so that repeated calls (construction, then each Read) rebuild the
            // mapping instead of adding to it.
            this.mOffsetCalculators.Clear();


            this.mOffsetCalculators.Add(this.ConnectionFaces[0], this.Shape02FaceOrigo);
            this.mOffsetCalculators.Add(this.ConnectionFaces[1], this.RightTrapezoidFaceOrigo);

        }
        #endregion
        #region Save/Load
        /// <summary>
        /// Reads the base data and then this block's fields. It returns false at once if the buffer
        /// is already in error, and otherwise reports whether any read failed.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Read(buffer, linker);

            // If the first version byte is 0, a second byte is read as the version.
            byte version = buffer.readByte("Version");

            if (version == 0)
            {
                version = buffer.readByte("Version");
            }

            // The field order must match Write exactly: Depth, TDepth, TWidth, Width. Each
            // assignment goes through its property setter, so undo/redo notifications are raised
            // during loading.
            this.Depth = buffer.readDouble("Depth");
            this.TDepth = buffer.readDouble("TDepth");
            this.TWidth = buffer.readDouble("TWidth");
            this.Width = buffer.readDouble("Width");


            // The offset calculators are rebuilt after loading so they are bound to this
            // instance's connection faces.
            InitConnectionFaceOffset();


            return !buffer.error();
        }


        /// <summary>
        /// Writes the base data, a version byte of 1 and the four plan parameters in the order that
        /// Read expects.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error())
                return false;

            base.Write(buffer, linker);

            buffer.writeByte(1, "Version");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(TDepth, "TDepth");
            buffer.writeDouble(TWidth, "TWidth");
            buffer.writeDouble(Width, "Width");
            
            return !buffer.error();
        }

        #endregion
        /// <summary>
        /// Returns a fixed type id for this block class; it does not depend on any instance state.
        /// </summary>
        public override Byte GetTypeID()
        {
            return 16;
        }

        
    }

}
