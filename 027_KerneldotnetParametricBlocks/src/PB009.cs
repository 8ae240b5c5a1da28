/*
 * Models a parametric building block whose plan is a Width × Depth rectangle plus a projection
 * TWidth wide and TDepth deep. The projection starts TPosition from the left edge and extends past
 * the −Depth side, and the block's upper points sit at EveHeight or RidgeHeight. Parameter edits
 * arrive in two ways: directly through SetParameterImpl and SetDimensionValue, or from a linked
 * connection face through UpdateParametersImpl and UpdateCheckedParametersImpl. The face-driven
 * methods copy the face's width and heights into the block and push them on to the other faces.
 * GenerateVerticesImpl builds the plan outline from the current lengths, and CreateWireframe lifts
 * it into two levels of vertices, then adds edges and faces using hard-coded indices. Five
 * BlockDimension objects hold a W and a D value per length, and Read and Write store the five
 * lengths in a fixed order behind a version byte.
 */
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.MemoryBuffer;
using Kernel.dotnet.Wireframe;
using System;
using System.Collections.Generic;

namespace Kernel.dotnet.ParametricBlocks
{
    /// <summary>
    /// Adds five lengths to the heights and face handling inherited from BuildingBlock. Each length
    /// setter notifies undo/redo before changing its field. The methods that change a length or a
    /// height from outside also decide which of the three connection faces must receive the new
    /// value.
    /// </summary>
    public class PB009 : BuildingBlock, IBlock
    {
        #region Fields
        //Face0 Parameters + members 
        private double mWidth = 8000.0;
        private double mDepth = 3000;

        //Face2 Parameters + members
        private double mTPosition = 3000;
        private double mTWidth = 3000;
        /// <summary>
        /// Depth of the projection beyond the y = −Depth line. A value that the approximate
        /// comparer treats as zero switches GenerateVerticesImpl and CreateWireframe to the layout
        /// without a projection. So 0, which tDepthMinVal permits, changes the vertex count rather
        /// than producing a flat projection.
        /// </summary>
        private double mTDepth = 1500;
        /// <summary>
        /// Fixed limits returned by GetMinValue, GetMaxValue and GetAbsoluteMaxValue for the
        /// projection parameters; the main Width and Depth limits come from
        /// BuildingBlockConfiguration instead. tPositionMinVal and tWidthMinVal also feed the
        /// absolute maximum of the other parameter.
        /// </summary>
        public readonly double tPositionMinVal = 300;
        public readonly double tWidthMinVal = 600;
        public readonly double tDepthMinVal = 0;
        public readonly double tDepthMaxVal = 10000;
        /// <summary>
        /// One BlockDimension per length parameter. They are assigned in the constructor only after
        /// the connection faces are set up, and BlockDimensions hands them out keyed by parameter.
        /// </summary>
        private BlockDimension mWidthDimension;
        private BlockDimension mDepthDimension;
        private BlockDimension mTWidthDimension;
        private BlockDimension mTDepthDimension;
        private BlockDimension mTPositionDimension;

        #endregion


        public double Width
        {
            get
            {
                return mWidth;
            }
            // BlockNotifyUndoRedo runs before the field is written, so while it executes the
            // property still returns the old value; every length setter and ShapeReference follow
            // this order. The setter neither clamps nor informs the connection faces:
            // SetParameterImpl and the Update*Impl methods do that around it.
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
        public double TPosition
        {
            get
            {
                return mTPosition;
            }
            set
            {
                BlockNotifyUndoRedo("TPosition");
                mTPosition = value;
            }
        }
        public double TWidth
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

        public double TDepth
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
        //RidgeHeight se trouve dans la classe BuildingBlock comme celle de Eveheight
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
        /// Stays null until assigned through ShapeReference. CreateDimensions, ComputeShapeFromW,
        /// GetTiranVariables and the height cases of GetDimensionValue and SetDimensionValue all
        /// dereference it, so it has to be set before they run.
        /// </summary>
        private SlopeShape _shapeReference;

        /// <summary>
        /// Builds a new SingleSlopeShape on every read, tied to ObjectParameter.Depth and
        /// mDepthDimension. Unlike ShapeReference it is not stored, so two reads return two
        /// distinct instances.
        /// </summary>
        public SlopeShape Shape
        {
            get
            {
                return new SingleSlopeShape(this, ObjectParameter.Depth, mDepthDimension);
            }
        }

        /// <summary>
        /// Builds a fresh dictionary on each read, so callers may add to or remove from it without
        /// changing which dimension objects the block holds.
        /// </summary>
        public Dictionary<ObjectParameter, BlockDimension> BlockDimensions
        {
            get
            {
                Dictionary<ObjectParameter, BlockDimension> componentValues = new Dictionary<ObjectParameter, BlockDimension>();
                componentValues.Add(ObjectParameter.Width, mWidthDimension);
                componentValues.Add(ObjectParameter.Depth, mDepthDimension);
                componentValues.Add(ObjectParameter.TWidth, mTWidthDimension);
                componentValues.Add(ObjectParameter.TDepth, mTDepthDimension);
                componentValues.Add(ObjectParameter.TPosition, mTPositionDimension);
                return componentValues;
            }
        }


        /// <summary>
        /// Sets up the three connection faces, registers them with their anchor calculators, then
        /// creates the five dimension descriptors. Heights are copied from the base block's current
        /// values, so the faces start with the block's heights.
        /// </summary>
        public PB009()
        {
            // Direction vectors point outward: (−1, 0) and (1, 0) for the two sides, and (0, −1)
            // for the neutral face at the projection's far end.
            Face01 LeftFace = new Face01(new Vect2(-1, 0), ConnectionSide.Left, this);
            Face01 RightFace = new Face01(new Vect2(1, 0), ConnectionSide.Right, this);
            Face02 S2Face = new Face02(new Vect2(0, -1), ConnectionSide.Neutral, this);
            //Mettre hauteur faitage surface des murs sur les faces de connection id
            LeftFace.RidgeHeight = this.RidgeHeight;
            LeftFace.EveHeight = EveHeight;
            // A side face's width is the block's Depth (3000 by default), while the neutral face's
            // width is TWidth. The update methods later keep this same pairing when they copy a
            // face width back into the block.
            LeftFace.Width = Depth;
            RightFace.RidgeHeight = this.RidgeHeight;
            RightFace.EveHeight = EveHeight;
            RightFace.Width = Depth;
            S2Face.RidgeHeight = this.RidgeHeight;
            S2Face.EveHeight = EveHeight;
            S2Face.Width = TWidth;
            // Faces are added in the order left, neutral, right. Each OffsetCalculator wraps a
            // method rather than a computed point, so the anchor is recalculated from the live
            // parameters every time it is asked for.
            AddConnectionFace(LeftFace, new OffsetCalculator(LeftTrapezoidFaceOrigo));
            AddConnectionFace(S2Face, new OffsetCalculator(Shape02FaceOrigo));
            AddConnectionFace(RightFace, new OffsetCalculator(RightTrapezoidFaceOrigo));

            // Clears the calculators registered just above and rebuilds them, and assigns
            // NumericIds; see InitConnectionFaceOffset for the index mapping.
            InitConnectionFaceOffset();

            // The PBlockDimentionCotationType arguments are consumed only by BlockDimension;
            // nothing in this class reads them back.
            mWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LToiture, 9, 8, eBlockDimentionCotationTypeParameter.Width_MR), // Val : -5 <-> 8
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LDale, 1, 19, eBlockDimentionCotationTypeParameter.Width_MR), // Val : -6 <-> 19
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RDale, 6, 24, eBlockDimentionCotationTypeParameter.Width_ML), // Val : -6 <-> 24
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RToiture, 15, 15, eBlockDimentionCotationTypeParameter.Width_ML), // Val : -6 <-> 15
            });
            mDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RToiture, 9, 9, eBlockDimentionCotationTypeParameter.Width_L), // Val : -5 <-> 8 (large)
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RDale, 1, 19, eBlockDimentionCotationTypeParameter.Width_ML), // Val : -5 <-> 19 (large)
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LUndefined, 8, 17, eBlockDimentionCotationTypeParameter.Width_MR), // Val : -5 <-> 17

            });


            mTWidthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_R), // Val : -5 <-> 10
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RToiture, 13, 13, eBlockDimentionCotationTypeParameter.Width_L), // Val : -5 <-> 13
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LDale, 3, 21, eBlockDimentionCotationTypeParameter.Width_MR), // Val : -6 <-> 21
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RDale, 4, 22, eBlockDimentionCotationTypeParameter.Width_ML), // Val : -5 <-> 22

            });


            mTDepthDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LToiture, 9, 9, eBlockDimentionCotationTypeParameter.Width_L, -1), // Val : -5 <-> 8 (large)
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RToiture, 11,11, eBlockDimentionCotationTypeParameter.Width_ML), // Val : -5 <-> 10
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LDale, 1, 19, eBlockDimentionCotationTypeParameter.Width_ML, -1), // Val : -5 <-> 25
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RDale, 3, 21, eBlockDimentionCotationTypeParameter.Width_ML), // Val : -5 <-> 21

            });
            mTPositionDimension = new BlockDimension(this, new PBlockDimentionCotationType[]
            {
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LToiture, 9, 8, eBlockDimentionCotationTypeParameter.Width_MR), // Val : -5 <-> 8
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RToiture, 11, 10, eBlockDimentionCotationTypeParameter.Width_R, -1), // Val : -5 <-> 10
                new PBlockDimentionCotationType (eBlockDimentionCotationType.LDale, 1, 19, eBlockDimentionCotationTypeParameter.Width_MR), // Val : -5 <-> 19
                new PBlockDimentionCotationType (eBlockDimentionCotationType.RDale, 3, 21, eBlockDimentionCotationTypeParameter.Width_MR, -1), // Val : -5 <-> 21

            });

        }
        /// <summary>
        /// Anchor points for the side faces, recomputed on each call and passed through Transform.
        /// They sit at the midpoints of the x = ±Width/2 edges: with the defaults, (−4000, −1500)
        /// and (4000, −1500) before Transform.
        /// </summary>
        public Vect3 LeftTrapezoidFaceOrigo() { return Transform(new Vect3(-Width / 2, -Depth / 2, 0)); }
        public Vect3 RightTrapezoidFaceOrigo() { return Transform(new Vect3(Width / 2, -Depth / 2, 0)); }
        /// <summary>
        /// Centre of the projection's far edge: x = −(Width/2 − (TPosition + TWidth/2)), y =
        /// −(Depth + TDepth). The defaults give x = −(4000 − 4500) = 500 and y = −4500, the same
        /// point as vertex 4 of the 10-point outline.
        /// </summary>
        public Vect3 Shape02FaceOrigo() { return Transform(new Vect3(-(Width / 2 - (TPosition + TWidth / 2)), -(Depth + TDepth), 0)); }
        /// <summary>
        /// Unclamped counterpart of UpdateCheckedParametersImpl: copies the face's width and both
        /// heights straight into this block, then propagates them. A neutral face sets TWidth; any
        /// other side sets Depth. Faces of the same kind get the whole source face through
        /// SynchronizeParameters, while faces of the other kind get only the two heights, because
        /// their width maps to a different block parameter.
        /// </summary>
        protected override void UpdateParametersImpl(ConnectionFace pConnectionFace)
        {
            // A face whose runtime type does not match its side fails the as-cast, and then
            // nothing changes.
            if (pConnectionFace.ConnectionSide == ConnectionSide.Neutral)
            {
                Face02 Face02 = pConnectionFace as Face02;
                if (Face02 != null)
                {
                    TWidth = Face02.Width;
                    EveHeight = Face02.EveHeight;//Gere le changement de eaves height pour eaves corniere
                    RidgeHeight = Face02.RidgeHeight;//Gere le changement de ridge height  pour ridge corniere
                    // Keeps TotalHeight equal to RidgeHeight plus GlobalOffsetHeightSerie as soon
                    // as the ridge changes. GetParameters reports this value as
                    // BottomFaceRidgeHeight.
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;//Gere le changement de Total height avant premier passage dans update
                    // Walks all faces of the block, so a height change coming from one face
                    // reaches every face.
                    foreach (ConnectionFace Face in ConnectionFaces)
                    {
                        if (Face.ConnectionSide == ConnectionSide.Neutral)
                            Face.SynchronizeParameters(Face02);
                        else
                        {
                            Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, Face02.RidgeHeight);
                            Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, Face02.EveHeight);
                        }
                    }
                }
            }
            else
            {
                // Either side face sets Depth, because both span the main rectangle's depth.
                Face01 Face01 = pConnectionFace as Face01;
                if (Face01 != null)
                {
                    Depth = Face01.Width;
                    EveHeight = Face01.EveHeight;
                    RidgeHeight = Face01.RidgeHeight;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;//Gere le changement de Total height avant premier passage dans update
                    foreach (ConnectionFace Face in ConnectionFaces)
                    {
                        if (Face.ConnectionSide != ConnectionSide.Neutral)
                            Face.SynchronizeParameters(Face01);
                        else
                        {
                            Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, Face01.RidgeHeight);
                            Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, Face01.EveHeight);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Same flow as UpdateParametersImpl, except that each incoming value is first compared
        /// with GetMinValue/GetMaxValue and replaced by the limit it crosses. Returns this block if
        /// any value was replaced and null if all fitted, so a non-null result means the face asked
        /// for something the block cannot take.
        /// </summary>
        protected override BuildingBlock UpdateCheckedParametersImpl(ConnectionFace pConnectionFace)
        {
            // Set to this by any branch that clamps; later in-range values do not reset it.
            BuildingBlock blockMeetExtremum = null; //pour voir si certaines valeurs mini et max atteintes

            //Je fais moi même les vérifications sur l'Eveheight et RidgeHeight car si l'Eveheigth ou RidgeHeights est
            //supérieur au maximum => il faut limiter la hauteur des 2 en disant que cela ne sert à rien d'aller plus haut

            if (pConnectionFace.ConnectionSide == ConnectionSide.Neutral)
            {
                Face02 Face02 = pConnectionFace as Face02;
                if (Face02 != null)
                {
                    // The TWidth limits depend on the current Width and TPosition. With Width 8000
                    // and TPosition 3000 the maximum is 8000 − 3000 − 300 = 4700, so a face width
                    // of 5000 sets TWidth to 4700 and flags the block; the minimum is
                    // tWidthMinVal, 600.
                    if (Face02.Width > (double)GetMaxValue(ObjectParameter.TWidth))
                    {
                        TWidth = (double)GetMaxValue(ObjectParameter.TWidth);
                        blockMeetExtremum = this;
                    }
                    else if (Face02.Width < (double)GetMinValue(ObjectParameter.TWidth))
                    {
                        TWidth = (double)GetMinValue(ObjectParameter.TWidth);
                        blockMeetExtremum = this;
                    }
                    else
                        TWidth = Face02.Width;

                    // RidgeHeight is capped before the eave check because the eave maximum is
                    // RidgeHeight − RidgeEveMinimumDifference; using the previous ridge would test
                    // the new eave against an outdated limit. The ridge is checked again below
                    // once EveHeight is final, since the ridge minimum depends on EveHeight +
                    // RidgeEveMinimumDifference.
                    RidgeHeight = Math.Min(Face02.RidgeHeight, (double)GetMaxValue(ObjectParameter.MonopenteRidgeHeight));
                    if (Face02.EveHeight > (double)GetMaxValue(ObjectParameter.MonopenteEaveHeight))
                    {
                        EveHeight = (double)GetMaxValue(ObjectParameter.MonopenteEaveHeight);
                        blockMeetExtremum = this;
                    }
                    else if (Face02.EveHeight < (double)GetMinValue(ObjectParameter.MonopenteEaveHeight))
                    {
                        EveHeight = (double)GetMinValue(ObjectParameter.MonopenteEaveHeight);
                        blockMeetExtremum = this;
                    }
                    else
                        EveHeight = Face02.EveHeight;//Gere le changement de eaves height pour eaves corniere

                    // A ridge above the maximum ends at the same capped value as before but now
                    // flags the block. A ridge below Math.Max(MinimumRidgeHeight, EveHeight +
                    // RidgeEveMinimumDifference) is raised to that value.
                    if (Face02.RidgeHeight > (double)GetMaxValue(ObjectParameter.MonopenteRidgeHeight))
                    {
                        RidgeHeight = (double)GetMaxValue(ObjectParameter.MonopenteRidgeHeight);
                        blockMeetExtremum = this;
                    }
                    else if (Face02.RidgeHeight < (double)GetMinValue(ObjectParameter.MonopenteRidgeHeight))
                    {
                        RidgeHeight = (double)GetMinValue(ObjectParameter.MonopenteRidgeHeight);
                        blockMeetExtremum = this;
                    }
                    else
                        RidgeHeight = Face02.RidgeHeight;//Gere le changement de ridge height  pour ridge corniere

                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;//Gere le changement de Total height avant premier passage dans update
                    // No limit was hit, so the face's own values are passed on unchanged:
                    // whole-face synchronization for neutral faces, heights only for side faces.
                    if (blockMeetExtremum == null)
                    {
                        //Realiser la mise synchro des valeurs entre les përtes actives
                        foreach (ConnectionFace Face in ConnectionFaces)
                        {
                            if (Face.ConnectionSide == ConnectionSide.Neutral)
                                Face.SynchronizeParameters(Face02);
                            else
                            {
                                Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, Face02.RidgeHeight);
                                Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, Face02.EveHeight);
                            }
                        }
                    }
                    else//Si une des valeurs mini max est atteint
                    {
                        // After a limit was hit, the faces must receive the block's adjusted
                        // values rather than the values the face requested. Each face is sent its
                        // width under ObjectParameter.Depth (TWidth for the neutral face, Depth
                        // for side faces), followed by both heights.
                        foreach (ConnectionFace Face in ConnectionFaces)
                        {
                            if (Face.ConnectionSide == ConnectionSide.Neutral)
                            {
                                Face.UpdateParameters(ObjectParameter.Depth, TWidth);
                                Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, EveHeight);
                                Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, RidgeHeight);
                            }
                            else
                            {
                                Face.UpdateParameters(ObjectParameter.Depth, Depth);
                                Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, RidgeHeight);
                                Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, EveHeight);
                            }
                        }
                    }


                }
            }

            else
            {
                // Side faces go through the same clamping sequence, but the face width is checked
                // against the configured Depth limits and stored in Depth.
                Face01 Face01 = pConnectionFace as Face01;
                if (Face01 != null)
                {
                    // Example: a face width above BuildingBlockConfiguration.Instance.MaximumDepth
                    // stores that maximum in Depth, and the side faces later receive the stored
                    // Depth rather than the requested width.
                    if (Face01.Width > (double)GetMaxValue(ObjectParameter.Depth))
                    {
                        Depth = (double)GetMaxValue(ObjectParameter.Depth);
                        blockMeetExtremum = this;
                    }
                    else if (Face01.Width < (double)GetMinValue(ObjectParameter.Depth))
                    {
                        Depth = (double)GetMinValue(ObjectParameter.Depth);
                        blockMeetExtremum = this;
                    }
                    else
                        Depth = Face01.Width;
                    // Capping RidgeHeight first serves the same purpose as in the neutral branch:
                    // the eave maximum checked next is computed from it.
                    RidgeHeight = Math.Min(Face01.RidgeHeight, (double)GetMaxValue(ObjectParameter.MonopenteRidgeHeight));
                    if (Face01.EveHeight > (double)GetMaxValue(ObjectParameter.MonopenteEaveHeight))
                    {
                        EveHeight = (double)GetMaxValue(ObjectParameter.MonopenteEaveHeight);
                        blockMeetExtremum = this;
                    }
                    else if (Face01.EveHeight < (double)GetMinValue(ObjectParameter.MonopenteEaveHeight))
                    {
                        EveHeight = (double)GetMinValue(ObjectParameter.MonopenteEaveHeight);
                        blockMeetExtremum = this;
                    }
                    else
                        EveHeight = Face01.EveHeight;//Gere le changement de eaves height pour eaves corniere
                    if (Face01.RidgeHeight > (double)GetMaxValue(ObjectParameter.MonopenteRidgeHeight))
                    {
                        RidgeHeight = (double)GetMaxValue(ObjectParameter.MonopenteRidgeHeight);
                        blockMeetExtremum = this;
                    }
                    else if (Face01.RidgeHeight < (double)GetMinValue(ObjectParameter.MonopenteRidgeHeight))
                    {
                        RidgeHeight = (double)GetMinValue(ObjectParameter.MonopenteRidgeHeight);
                        blockMeetExtremum = this;
                    }
                    else
                        RidgeHeight = Face01.RidgeHeight;
                    ;//Gere le changement de ridge height  pour ridge corniere
                    // Same propagation rule as the neutral branch with the roles swapped: side
                    // faces are synchronized from the source face, and the neutral face gets only
                    // the heights.
                    if (blockMeetExtremum == null)
                    {
                        //Realiser la mise synchro des valeurs entre les përtes active
                        foreach (ConnectionFace Face in ConnectionFaces)
                        {
                            if (Face.ConnectionSide != ConnectionSide.Neutral)
                                Face.SynchronizeParameters(Face01);
                            else
                            {
                                Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, Face01.RidgeHeight);
                                Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, Face01.EveHeight);
                            }
                        }
                    }
                    else//Si une des valeurs mini max est atteint
                    {
                        foreach (ConnectionFace Face in ConnectionFaces)
                        {
                            if (Face.ConnectionSide == ConnectionSide.Neutral)
                            {
                                Face.UpdateParameters(ObjectParameter.Depth, TWidth);
                                Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, EveHeight);
                                Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, RidgeHeight);
                            }
                            else
                            {
                                Face.UpdateParameters(ObjectParameter.Depth, Depth);
                                Face.UpdateParameters(ObjectParameter.MonopenteRidgeHeight, RidgeHeight);
                                Face.UpdateParameters(ObjectParameter.MonopenteEaveHeight, EveHeight);
                            }
                        }
                    }

                }

            }

            // Null means every value from the face was taken unchanged.
            return blockMeetExtremum; ;
        }

        /// <summary>
        /// Returns boxed doubles for the listed parameters and null for any other. The callers in
        /// this class query only listed parameters; unboxing null with (double) would throw
        /// NullReferenceException.
        /// </summary>
        public override object GetMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Depth:
                    return BuildingBlockConfiguration.Instance.MinimumDepth;
                case ObjectParameter.Width:
                    // The minimum Width grows with the projection: with TWidth 3000 and TPosition
                    // 3000 it is 6000 plus MinimumWidth. This leaves room beyond the projection's
                    // right side.
                    return TWidth+TPosition+BuildingBlockConfiguration.Instance.MinimumWidth;
                case ObjectParameter.TDepth:
                    return tDepthMinVal;
                case ObjectParameter.TWidth:
                    return tWidthMinVal;
                case ObjectParameter.TPosition:
                    return tPositionMinVal;
                case ObjectParameter.MonopenteEaveHeight:
                    return BuildingBlockConfiguration.Instance.MinimumEveHeight;
                case ObjectParameter.MonopenteRidgeHeight: //Monopente RidgeHeight (MonoPente en fr)
                case ObjectParameter.BottomFaceRidgeHeight:
                    // The ridge minimum follows the current EveHeight. With EveHeight 3000 and a
                    // RidgeEveMinimumDifference of 500, the ridge cannot go below
                    // max(MinimumRidgeHeight, 3500). BottomFaceRidgeHeight shares this rule.
                    return Math.Max(BuildingBlockConfiguration.Instance.MinimumRidgeHeight, EveHeight + RidgeEveMinimumDifference);
            }
            return null;
        }

        /// <summary>
        /// Width gets a lower bound that does not depend on the projection, unlike GetMinValue's
        /// value; every other parameter falls back to GetMinValue.
        /// </summary>
        public override object GetAbsoluteMinValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return BuildingBlockConfiguration.Instance.MinimumWidth;
            }
            return GetMinValue(paramType);
        }

        /// <summary>
        /// The projection maxima depend on the current lengths and a fixed 300 margin to the right
        /// edge, so they move whenever Width, TPosition or TWidth change. Null is returned for
        /// unlisted parameters.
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
                    return tDepthMaxVal;
                case ObjectParameter.TWidth:
                    // Defaults: TWidth max = 8000 − 3000 − 300 = 4700 and TPosition max = 8000 −
                    // 3000 − 300 = 4700. Both express the same rule: TPosition + TWidth may not
                    // exceed Width − 300.
                    return mWidth - mTPosition-300;
                case ObjectParameter.TPosition:
                    return mWidth - mTWidth- 300;
                case ObjectParameter.MonopenteEaveHeight:
                    // Mirrors the ridge minimum: EveHeight may not exceed either RidgeHeight −
                    // RidgeEveMinimumDifference or the configured maximum.
                    return Math.Min(BuildingBlockConfiguration.Instance.MaximumEveHeight, RidgeHeight - RidgeEveMinimumDifference); 
                case ObjectParameter.MonopenteRidgeHeight:
                case ObjectParameter.BottomFaceRidgeHeight:
                    return BuildingBlockConfiguration.Instance.MaximumRidgeHeight;

            }

            return null;
        }

        /// <summary>
        /// Uses the largest configured Width and the smallest partner value: TWidth up to
        /// MaximumWidth − tPositionMinVal − 300, and TPosition up to MaximumWidth − tWidthMinVal −
        /// 300. Other parameters use GetMaxValue.
        /// </summary>
        public override object GetAbsoluteMaxValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.TWidth:
                    return BuildingBlockConfiguration.Instance.MaximumWidth - tPositionMinVal-300;
                case ObjectParameter.TPosition:
                    return BuildingBlockConfiguration.Instance.MaximumWidth - tWidthMinVal -300;
            }
            return GetMaxValue(paramType);
        }

        /// <summary>
        /// Reads the backing fields directly for the five lengths, so no undo notification is
        /// involved; heights and any other parameter come from the base class.
        /// </summary>
        public override object GetParameter(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.Width:
                    return mWidth;
                case ObjectParameter.Depth:
                    return mDepth;
                case ObjectParameter.TPosition:
                    return mTPosition;
                case ObjectParameter.TDepth:
                    return mTDepth;
                case ObjectParameter.TWidth:
                    return mTWidth;
            }

            return base.GetParameter(paramType);
        }

        /// <summary>
        /// Snapshot of all editable values as boxed doubles. The heights come from the base-class
        /// properties under the Monopente keys, and TotalHeight is published as
        /// BottomFaceRidgeHeight.
        /// </summary>
        public override Dictionary<ObjectParameter, object> GetParameters()
        {
            Dictionary<ObjectParameter, object> resultDict = new Dictionary<ObjectParameter, object>()
            {
                {ObjectParameter.Width,Width},
                {ObjectParameter.Depth,Depth},
                {ObjectParameter.MonopenteRidgeHeight,RidgeHeight},
                {ObjectParameter.MonopenteEaveHeight,EveHeight},
                {ObjectParameter.TPosition,TPosition},
                {ObjectParameter.TWidth,TWidth },
                {ObjectParameter.TDepth,TDepth },
                {ObjectParameter.BottomFaceRidgeHeight,TotalHeight },  
            };
            return resultDict;
        }


        /// <summary>
        /// Applies one parameter and forwards it to the connection faces that carry it. value is
        /// unboxed with (double), so it must be a boxed double; a boxed int or null throws. Width,
        /// TPosition and TDepth are only stored, because no face takes them.
        /// </summary>
        protected override void SetParameterImpl(ObjectParameter param, object value)
        {
            switch (param)
            {
                case ObjectParameter.Width:
                    Width = (double)value;
                    break;
                case ObjectParameter.Depth:
                    // Depth is the width of the side faces, so only non-neutral faces receive it,
                    // under the same key.
                    Depth = (double)value;
                    foreach (ConnectionFace Face in ConnectionFaces)
                    {
                        if (Face.ConnectionSide != ConnectionSide.Neutral)
                            Face.UpdateParameters(param, (double)value); ;
                    }

                    break;
                case ObjectParameter.MonopenteRidgeHeight:
                    // Keeps TotalHeight = RidgeHeight + GlobalOffsetHeightSerie in step, as the
                    // face-driven updates do; the ridge itself goes to every face.
                    RidgeHeight = (double)value;
                    TotalHeight = RidgeHeight + GlobalOffsetHeightSerie;
                    foreach (ConnectionFace Face in ConnectionFaces)
                    {
                        Face.UpdateParameters(param, (double)value);
                    }
                    break;
                case ObjectParameter.MonopenteEaveHeight:
                    EveHeight = (double)value;
                    foreach (ConnectionFace Face in ConnectionFaces)
                    {
                        Face.UpdateParameters(param, (double)value); ;
                    }
                    break;
                case ObjectParameter.TPosition:
                    TPosition = (double)value;
                    break;
                case ObjectParameter.TWidth:
                    // The neutral face's width is the projection width, so TWidth is sent to it
                    // under ObjectParameter.Depth, the key the update methods use for a face
                    // width.
                    TWidth = (double)value;
                    foreach (ConnectionFace Face in ConnectionFaces)
                    {
                        if (Face.ConnectionSide == ConnectionSide.Neutral)
                            Face.UpdateParameters(ObjectParameter.Depth, (double)value); ;
                    }
                    break;
                case ObjectParameter.TDepth:
                    TDepth = (double)value;
                    break;
            }
        }

        //Rappel : toutes les cordonnées sont par défaut à 0 sur Z
        protected override void GenerateVerticesImpl()
        {
            // Rebuilds the plan outline, with each local point passed through Transform. It starts
            // at (−Width/2, 0), runs down to y = −Depth, along that line and around the
            // projection, up the x = Width/2 side, and ends at the y = 0 point above the
            // projection centre. A non-zero TDepth gives 10 points; a zero TDepth gives 8.
            mActVertices = new List<Vect2>();
            mActVertices.Add(Transform(new Vect2(-Width / 2, 0))); //numéro 0
            mActVertices.Add(Transform(new Vect2(-Width / 2, -Depth)));
            // Left side of the projection where it meets the y = −Depth line: x = −(Width/2 −
            // TPosition), which is −1000 with the defaults.
            mActVertices.Add(Transform(new Vect2(-(Width / 2 - TPosition), -Depth)));

            // With a zero TDepth, one point at the projection centre on the −Depth line replaces
            // the three far-edge points, so the centre vertex that CreateWireframe lifts to the
            // ridge still exists.
            if (ApproximateComparer.Default.IsZero(TDepth))
            {
                mActVertices.Add(Transform(new Vect2(-(Width / 2 - (TPosition + TWidth / 2)), -Depth))); //Sommet C5/C6
            }
            else
            {
                // Far edge of the projection at y = −(Depth + TDepth). With the defaults the three
                // points are (−1000, −4500), (500, −4500) and (2000, −4500): left corner, centre
                // and right corner.
                mActVertices.Add(Transform(new Vect2(-(Width / 2 - TPosition), -(Depth + TDepth))));
                mActVertices.Add(Transform(new Vect2(-(Width / 2 - (TPosition + TWidth / 2)), -(Depth + TDepth))));
                mActVertices.Add(Transform(new Vect2(-(Width / 2 - (TPosition + TWidth)), -(Depth + TDepth))));
            }

            // Right side of the projection back on y = −Depth: (2000, −3000) with the defaults. It
            // is index 4 in the 8-point list and index 6 in the 10-point list.
            mActVertices.Add(Transform(new Vect2(-(Width / 2 - (TPosition + TWidth)), -Depth))); //sommet C3/C4
            mActVertices.Add(Transform(new Vect2(Width / 2, -Depth)));
            mActVertices.Add(Transform(new Vect2(Width / 2, 0))); //Sommet 6
            // Projection centre x on the y = 0 line, (500, 0) with the defaults. As the last
            // point, its upper copy is raised to RidgeHeight and shared by several of the upper
            // faces built in CreateWireframe.
            mActVertices.Add(Transform(new Vect2(-(Width / 2 - (TPosition + TWidth / 2)), 0))); //Sachant que sachant que x est égal à La position+demie Largeur croix duquel 
            // on soustrait demi largeur totale
        }
        #region Wireframe
        /// <summary>
        /// Builds the 3-D model between one BeginOperation/EndOperation pair: the outline at z = 0,
        /// the same outline again at EveHeight or RidgeHeight, then edges and faces. Their vertex
        /// indices are hard-coded for the 8-point and 10-point outlines, so any change to the order
        /// or count of points in GenerateVerticesImpl must be matched here.
        /// </summary>
        public override void CreateWireframe(WireframeModel wireframe, WireframeGroup group)
        {
            List<WireframeVertex> allVertices = new List<WireframeVertex>();
            WireframeVertex vertex;
            // Must use the same zero test as GenerateVerticesImpl, because it chooses the index
            // layout that matches the vertex list.
            bool NoThrone = ApproximateComparer.Default.IsZero(TDepth);

            //VERTICES
            wireframe.BeginOperation(group);
            // Called before mActVertices is read; both loops below use the list it leaves.
            EnsureVerticesGenerated();
            //Vertices de cote z :  0
            foreach (Vect2 point in mActVertices)
            {
                //needed for lasso select
                vertex = wireframe.AddVertex(new Vect3(point.x, point.y, 0), null);
                // The first half of allVertices holds the ground points at the same indices as
                // mActVertices, so ground index i pairs with upper index i + Count.
                allVertices.Add(vertex);
            }
            //Vertices de cote z : horizontal de la base
            for (int i = 0; i < mActVertices.Count; i++)
            {
                // Chooses which upper points go to RidgeHeight. With a projection (10 points) they
                // are i = 0, 4, 8, 9: the two y = 0 corners, the far-edge centre and the y = 0
                // centre point, giving upper indices 10, 14, 18, 19. Without a projection (8
                // points) they are i = 0, 3, 6, 7, giving upper indices 8, 11, 14, 15. All other
                // upper points sit at EveHeight.
                if (i == 0 || (i == 4 && !NoThrone) || (i > 7 && !NoThrone)
                    || ((i == 3 || i > 5) && NoThrone))
                {
                    vertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, RidgeHeight), null);
                }
                else
                    vertex = wireframe.AddVertex(new Vect3(mActVertices[i].x, mActVertices[i].y, EveHeight), null);
                allVertices.Add(vertex);
            }

            //EDGES
            Connection leftFaceLocation = GetConnection(ConnectionFaces[0]);
            Connection rightFaceLocation = GetConnection(ConnectionFaces[1]);
            Connection S2FaceLocation = GetConnection(ConnectionFaces[2]);

            // No projection: ground indices are 0–7 and upper indices are 8–15.
            if (NoThrone)
            {
                //Inferieur triangle gauche (bords inferieur ;)
                AddEdge(allVertices[0], allVertices[1], ConnectionFaceEdgeType.GroundEdge, leftFaceLocation, wireframe);
                // Ground edge 2→4 skips point 3, the collapsed projection centre, which has no
                // ground edge and takes part only through its upper copy 11.
                AddEdge(allVertices[1], allVertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                //Inferieur Rectangle Gauche
                AddEdge(allVertices[2], allVertices[4], ConnectionFaceEdgeType.GroundEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[4], allVertices[5], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                //Inferieur Fin Droit
                AddEdge(allVertices[5], allVertices[6], ConnectionFaceEdgeType.GroundEdge, S2FaceLocation, wireframe);
                AddEdge(allVertices[6], allVertices[0], ConnectionFaceEdgeType.GroundEdge, S2FaceLocation, wireframe);

                //Superieur gauche
                AddEdge(allVertices[8], allVertices[9], ConnectionFaceEdgeType.RoofEdge, leftFaceLocation, wireframe);
                AddEdge(allVertices[9], allVertices[10], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                //Superieur droit
                AddEdge(allVertices[10], allVertices[11], ConnectionFaceEdgeType.RoofEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[11], allVertices[12], ConnectionFaceEdgeType.RoofEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[12], allVertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                //Superieur ultime droit
                AddEdge(allVertices[13], allVertices[14], ConnectionFaceEdgeType.RoofEdge, S2FaceLocation, wireframe);
                AddEdge(allVertices[14], allVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                // Closes the upper outline. The upper ridge point 15 also links to 10, 11 and 12,
                // which splits the upper level into the triangles and quads created further down.
                AddEdge(allVertices[15], allVertices[8], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                //Pas cle = liés à cette cloison qui ne se referme pas =>Contour de Sommet C
                AddEdge(allVertices[10], allVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[11], allVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[12], allVertices[15], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                //Entre Inferieur et superieur
                AddEdge(allVertices[0], allVertices[8], ConnectionFaceEdgeType.BackEdge, leftFaceLocation, wireframe);
                // Verticals join ground i to upper i + 8. Ground points 3 and 7 get none, so their
                // upper copies hang only from upper edges.
                AddEdge(allVertices[1], allVertices[9], ConnectionFaceEdgeType.WallEdge, leftFaceLocation, wireframe);
                AddEdge(allVertices[2], allVertices[10], ConnectionFaceEdgeType.WallEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[4], allVertices[12], ConnectionFaceEdgeType.WallEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[5], allVertices[13], ConnectionFaceEdgeType.WallEdge, S2FaceLocation, wireframe);
                AddEdge(allVertices[6], allVertices[14], ConnectionFaceEdgeType.BackEdge, S2FaceLocation, wireframe);

                //FACES GAUCHE POUR PGN, PAS CLE
                if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, allVertices, new int[] { 0, 1, 9, 8 }).BlockFaceID = ID * 100; // Inter R1 et S1
                // A face on a connection side is created only when that connection face has no
                // ConnectedBuildingBlock; the other faces are always created. Each BlockFaceID is
                // ID × 100 plus a running offset, so block ID 3 gets 300 to 310 in this layout.
                CreateFace(wireframe, allVertices, new int[] { 1, 2, 10, 9 }).BlockFaceID = ID * 100 + 1; // Inter R1 et S2

                //FACES DROITE POUR PGN, CLE
                if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, allVertices, new int[] { 2, 4, 12, 11, 10 }).BlockFaceID = ID * 100 + 2; //Inter R1 et S3
                CreateFace(wireframe, allVertices, new int[] { 4, 5, 13, 12 }).BlockFaceID = ID * 100 + 3;  //Inter R1 et S4
                //FACE TERMINALE POUR PGN, PAS CLE
                if (ConnectionFaces[2].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, allVertices, new int[] { 5, 6, 14, 13 }).BlockFaceID = ID * 100 + 4;//Inter R1 et S5

                CreateFace(wireframe, allVertices, new int[] { 9, 10, 15, 8 }).BlockFaceID = ID * 100 + 5;//Inter R2 et S2
                CreateFace(wireframe, allVertices, new int[] { 10, 11, 15 }).BlockFaceID = ID * 100 + 6;// Inter R2 et S3
                CreateFace(wireframe, allVertices, new int[] { 11, 12, 15 }).BlockFaceID = ID * 100 + 7;//Inter R2 et S4
                CreateFace(wireframe, allVertices, new int[] { 12, 13, 14, 15 }).BlockFaceID = ID * 100 + 8;//Inter R2 et S5

                // Ground face through the four rectangle corners 6, 5, 1, 0, listed in reverse of
                // the outline order.
                CreateFace(wireframe, allVertices, new int[] { 6, 5, 1, 0 }).BlockFaceID = ID * 100 + 9;//Inter S2 et S5
                // Face on the y = 0 side through both ground corners and the upper points 8, 15
                // and 14, so its top edge rises to the ridge point 15.
                CreateFace(wireframe, allVertices, new int[] { 6, 0, 8, 15, 14 }).BlockFaceID = ID * 100 + 10;//Inter S1 et S5
            }
            else
            {
                //Inferieur coté gauche "normal" top à bottom et non bottom à left en partant du coin en bas à gauche
                AddEdge(allVertices[0], allVertices[1], ConnectionFaceEdgeType.GroundEdge, leftFaceLocation, wireframe);
                // With a projection: ground indices are 0–9 and upper indices are 10–19. Ground
                // edge 3→5 skips point 4, the far-edge centre, which takes part only through its
                // upper copy 14; the ground edges not tagged with a connection are marked
                // NotConnectionFaceEdge.
                AddEdge(allVertices[1], allVertices[2], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[2], allVertices[3], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[3], allVertices[5], ConnectionFaceEdgeType.GroundEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[5], allVertices[6], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[6], allVertices[7], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[7], allVertices[8], ConnectionFaceEdgeType.GroundEdge, S2FaceLocation, wireframe);
                AddEdge(allVertices[8], allVertices[0], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                //Superieur coté gauche "nornal" suivi du coté superieur à gauche puis le coté droit (superieuer) et enfin le coté droit
                AddEdge(allVertices[10], allVertices[11], ConnectionFaceEdgeType.RoofEdge, leftFaceLocation, wireframe);
                // The upper outline follows the ground one with 10 added, but closes through
                // 18→19→10, so the ridge point 19 lies on it.
                AddEdge(allVertices[11], allVertices[12], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[12], allVertices[13], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[13], allVertices[14], ConnectionFaceEdgeType.RoofEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[14], allVertices[15], ConnectionFaceEdgeType.RoofEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[15], allVertices[16], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[16], allVertices[17], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[17], allVertices[18], ConnectionFaceEdgeType.RoofEdge, S2FaceLocation, wireframe);
                AddEdge(allVertices[18], allVertices[19], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[19], allVertices[10], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                //Entre Inferieur et superieur
                AddEdge(allVertices[0], allVertices[10], ConnectionFaceEdgeType.BackEdge, leftFaceLocation, wireframe);
                // Verticals join ground i to upper i + 10 for every point except 4 and 9; the tag
                // of each vertical matches the connection face its wall belongs to.
                AddEdge(allVertices[1], allVertices[11], ConnectionFaceEdgeType.WallEdge, leftFaceLocation, wireframe);
                AddEdge(allVertices[2], allVertices[12], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[3], allVertices[13], ConnectionFaceEdgeType.WallEdge, rightFaceLocation, wireframe);
                //On saute le sommet 4 dans l'operation wireframe je ne comprend pas mais attention tout comme Sommet 3 et 2 sans forme une ligne
                AddEdge(allVertices[5], allVertices[15], ConnectionFaceEdgeType.WallEdge, rightFaceLocation, wireframe);
                AddEdge(allVertices[6], allVertices[16], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[7], allVertices[17], ConnectionFaceEdgeType.WallEdge, S2FaceLocation, wireframe);
                AddEdge(allVertices[8], allVertices[18], ConnectionFaceEdgeType.BackEdge, S2FaceLocation, wireframe);

                //Pas clé = liés à cette cloison qui ne se referme pas =>Contour de Sommet C
                AddEdge(allVertices[12], allVertices[19], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                // Ridge point 19 connects to upper 12, 14 and 16 (the projection's two near
                // corners and its far-edge centre), dividing the upper level into the faces with
                // offsets 7 to 10.
                AddEdge(allVertices[14], allVertices[19], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);
                AddEdge(allVertices[16], allVertices[19], ConnectionFaceEdgeType.NotConnectionFaceEdge, null, wireframe);

                //FACES 
                if (ConnectionFaces[0].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, allVertices, new int[] { 0, 1, 11, 10 }).BlockFaceID = ID * 100;  //gauche PGN => Val 100
                // In this layout only the faces with offsets 0, 3 and 6 depend on a missing
                // neighbour; the rest are always built.
                CreateFace(wireframe, allVertices, new int[] { 1, 2, 12, 11 }).BlockFaceID = ID * 100 + 1;  //interieur => Val 101
                CreateFace(wireframe, allVertices, new int[] { 2, 3, 13, 12 }).BlockFaceID = ID * 100 + 2; //Avant Throne => Val 102

                if (ConnectionFaces[1].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, allVertices, new int[] { 3, 5, 15, 14, 13 }).BlockFaceID = ID * 100 + 3; //droite PGN  => Val 103

                CreateFace(wireframe, allVertices, new int[] { 5, 6, 16, 15 }).BlockFaceID = ID * 100 + 4; // Inter R1 et S4 => Val 104
                CreateFace(wireframe, allVertices, new int[] { 6, 7, 17, 16 }).BlockFaceID = ID * 100 + 5; // Inter S1 et S4 => Val 105

                if (ConnectionFaces[2].ConnectedBuildingBlock == null)
                    CreateFace(wireframe, allVertices, new int[] { 7, 8, 18, 17 }).BlockFaceID = ID * 100 + 6; //FACE TERMINALE POUR PGN  => Val 106

                CreateFace(wireframe, allVertices, new int[] { 11, 12, 19, 10 }).BlockFaceID = ID * 100 + 7;// Inter R2 et S2 => Val 107
                CreateFace(wireframe, allVertices, new int[] { 12, 13, 14, 19 }).BlockFaceID = ID * 100 + 8;// Inter R2 et S3 => Val 108
                CreateFace(wireframe, allVertices, new int[] { 15, 16, 19, 14 }).BlockFaceID = ID * 100 + 9; //Inter R2 et S4 => Val 109
                CreateFace(wireframe, allVertices, new int[] { 16, 17, 18, 19 }).BlockFaceID = ID * 100 + 10;//Inter R2 et S5 => Val 110

                // The ground face runs the outline backwards and leaves out 4 and 9, which lie on
                // straight runs: 4 between 3 and 5 on the far edge, and 9 between 8 and 0 on y =
                // 0.
                CreateFace(wireframe, allVertices, new int[] { 8, 7, 6, 5, 3, 2, 1, 0 }).BlockFaceID = ID * 100 + 11; //Face Interieur de la base => Val 111
                // The face on the y = 0 side rises from the two ground corners through upper 10
                // and 18 to the ridge point 19.
                CreateFace(wireframe, allVertices, new int[] { 8, 0, 10, 19, 18 }).BlockFaceID = ID * 100 + 12;// Inter S1 et S5 => Val 112

            }
            // Closes the operation opened before the vertices were added.
            wireframe.EndOperation(EndOperationTasks.FilletOperand);

        }
        #endregion

        /// <summary>
        /// Rebuilds every dimension annotation from scratch: the overall width and the projection's
        /// position and width along the far-edge line, depth and projection depth stacked along the
        /// left edge, and both heights on the right side. The height dimensions come from
        /// ShapeReference, which must be set first.
        /// </summary>
        public override void CreateDimensions()
        {
            // Clearing first stops repeated calls from piling up duplicate annotations.
            mDimensions.Clear();

            //width
            Vect2 A = Transform(new Vect2(-Width / 2, -Depth - TDepth));
            Vect2 B = Transform(new Vect2(Width / 2, -Depth - TDepth));
            // Width is offset by twice the spacing, while TPosition and TWidth use one spacing on
            // the same line, so the overall width sits outside the two partial ones instead of
            // overlapping them.
            mDimensions.Add(mWidthDimension.CreateDimension(new Vect3(A, 0), new Vect3(B, 0), TransformOrientation(new Vect3(0, -2 * ParametricObjectDimension.Spacing, 0)), ObjectParameter.Width, this));

            //depth
            A = Transform(new Vect2(-Width / 2, 0));
            B = Transform(new Vect2(-Width / 2, -Depth));
            // Depth and TDepth share the same x offset and meet at (−Width/2, −Depth), forming one
            // chained run from y = 0 to the far edge: 3000 then 1500 with the defaults.
            mDimensions.Add(mDepthDimension.CreateDimension(new Vect3(A, 0), new Vect3(B, 0), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.Depth, this));

            //tDepth
            A = Transform((new Vect2(-Width / 2, -Depth)));
            B = Transform(new Vect2(-Width / 2, -Depth - TDepth));
            mDimensions.Add(mTDepthDimension.CreateDimension(new Vect3(A, 0), new Vect3(B, 0), TransformOrientation(new Vect3(-ParametricObjectDimension.Spacing, 0, 0)), ObjectParameter.TDepth, this));

            //tPosition
            A = Transform(new Vect2(-Width / 2, -Depth - TDepth));
            B = Transform(new Vect2(-Width / 2 + TPosition, -Depth - TDepth));
            // TPosition and TWidth chain end to end, from −Width/2 to −Width/2 + TPosition and
            // then on by TWidth: −4000 → −1000 → 2000 with the defaults, before Transform.
            mDimensions.Add(mTPositionDimension.CreateDimension(new Vect3(A, 0), new Vect3(B, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.TPosition, this));

            //tWidth
            A = Transform(new Vect2(-Width / 2 + TPosition, -Depth - TDepth));
            B = Transform(new Vect2(-Width / 2 + TPosition + TWidth, -Depth - TDepth));
            mDimensions.Add(mTWidthDimension.CreateDimension(new Vect3(A, 0), new Vect3(B, 0), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.TWidth, this));

            //hauteur des murs
            A = Transform(new Vect2(Width / 2, -Depth));
            B = A;
            // A and B share the plan point, so the dimension rises only in z, from 0 to EveHeight
            // at (Width/2, −Depth). It is drawn through the shape reference's EveHeight object
            // rather than a BlockDimension of this class.
            mDimensions.Add(ShapeReference.EveHeight.CreateDimension(new Vect3(A, 0), new Vect3(B, EveHeight), TransformOrientation(new Vect3(0, -ParametricObjectDimension.Spacing, 0)), ObjectParameter.MonopenteEaveHeight, this));

            //hauteur faitage
            A = Transform(new Vect2(Width / 2, 0));
            B = A;
            // Ridge height is measured at (Width/2, 0), with its offset toward +y, the opposite
            // direction from the other dimensions.
            mDimensions.Add(ShapeReference.RidgeHeight.CreateDimension(new Vect3(A, 0), new Vect3(B, RidgeHeight), TransformOrientation(new Vect3(0, ParametricObjectDimension.Spacing, 0)), ObjectParameter.MonopenteRidgeHeight, this));



        }

        /// <summary>
        /// Copies the current lengths into each dimension's D; InitDimensions copies the same
        /// values into W. Neither method touches the shape reference.
        /// </summary>
        public void ReinterpretDimensions()
        {
            mWidthDimension.D = Width;
            mDepthDimension.D = Depth;
            mTWidthDimension.D = TWidth;
            mTDepthDimension.D = TDepth;
            mTPositionDimension.D = TPosition;
        }

        public void InitDimensions()
        {
            mWidthDimension.W = Width;
            mDepthDimension.W = Depth;
            mTWidthDimension.W = TWidth;
            mTDepthDimension.W = TDepth;
            mTPositionDimension.W = TPosition;
        }

        /// <summary>
        /// Recomputes each dimension from its W: Width and TDepth pass true to UpdateDeltas, and
        /// the others use the default argument. The shape reference then runs its own
        /// recomputation, so it must be set.
        /// </summary>
        public void ComputeShapeFromW()
        {
            mWidthDimension.UpdateDeltas(true);
            mDepthDimension.UpdateDeltas();
            mTWidthDimension.UpdateDeltas();
            mTDepthDimension.UpdateDeltas(true);
            mTPositionDimension.UpdateDeltas();
            ShapeReference.ComputeShapeFromW();
        }


        public eBlockDimentionCotationType getCotationSubType()
        {
            return eBlockDimentionCotationType.RUndefined;
        }

        /// <summary>
        /// Runs ComputeShapeFromW first so that the D values read afterwards match the current W
        /// values, then returns TWidth's D and the shape reference's eave and symmetric ridge D.
        /// The result is always true.
        /// </summary>
        public bool GetTiranVariables(out double length, out double H1, out double H2)
        {
            ComputeShapeFromW();
            length = mTWidthDimension.D;
            H1 = ShapeReference.EveHeight.D;
            H2 = ShapeReference.SymmetricRidgeHeight.D;
            return true;
        }

        /// <summary>
        /// Reads D values: heights from the shape reference, lengths from this block's dimensions,
        /// and anything else from the base class.
        /// </summary>
        public override object GetDimensionValue(ObjectParameter paramType)
        {
            switch (paramType)
            {
                case ObjectParameter.MonopenteEaveHeight:
                    return ShapeReference.EveHeight.D;                  
                case ObjectParameter.Depth:
                    return mDepthDimension.D;
                case ObjectParameter.Width:
                    return mWidthDimension.D;
                case ObjectParameter.MonopenteRidgeHeight:
                    return ShapeReference.RidgeHeight.D;                   
                case ObjectParameter.TWidth:
                    return mTWidthDimension.D;
                case ObjectParameter.TDepth:
                    return mTDepthDimension.D;
                case ObjectParameter.TPosition:
                    return mTPositionDimension.D;
            }

            return base.GetDimensionValue(paramType);
        }

        /// <summary>
        /// Sets a D value and writes the resulting W back through the base class. For a length,
        /// UpdateDeltas runs before D is assigned, so the deltas come from the state before the
        /// edit. For either height, the shape recomputes from D and both height W values are
        /// written back, because ComputeShapeFromD may change both.
        /// </summary>
        public override void SetDimensionValue(ObjectParameter pParameter, object value)
        {
            switch (pParameter)
            {
                case ObjectParameter.MonopenteEaveHeight:
                    ShapeReference.EveHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.MonopenteEaveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.MonopenteRidgeHeight, ShapeReference.RidgeHeight.W);
                    break;
                case ObjectParameter.Depth:
                    mDepthDimension.UpdateDeltas();
                    mDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.Depth, mDepthDimension.W);
                    
                    // The block and its shape reference are refreshed after the new depth is
                    // applied, so ComputeShapeFromD below works from the updated depth.
                    BlockUpdater.Update(this);

                    BlockUpdater.UpdateShapeReference(this);

                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.MonopenteEaveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.MonopenteRidgeHeight, ShapeReference.RidgeHeight.W);

                    break;
                case ObjectParameter.Width:
                    mWidthDimension.UpdateDeltas();
                    mWidthDimension.D = (double)value;
                    base.SetDimensionValue(pParameter, mWidthDimension.W);
                    break;
                case ObjectParameter.TDepth:
                    mTDepthDimension.UpdateDeltas();
                    mTDepthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.TDepth, mTDepthDimension.W);
                    break;
                case ObjectParameter.TWidth:
                    mTWidthDimension.UpdateDeltas();
                    mTWidthDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.TWidth, mTWidthDimension.W);
                    break;
                case ObjectParameter.TPosition:
                    mTPositionDimension.UpdateDeltas();
                    mTPositionDimension.D = (double)value;
                    base.SetDimensionValue(ObjectParameter.TPosition, mTPositionDimension.W);
                    break;
                case ObjectParameter.MonopenteRidgeHeight:
                    ShapeReference.RidgeHeight.D = (double)value;
                    ShapeReference.ComputeShapeFromD();
                    base.SetDimensionValue(ObjectParameter.MonopenteEaveHeight, ShapeReference.EveHeight.W);
                    base.SetDimensionValue(ObjectParameter.MonopenteRidgeHeight, ShapeReference.RidgeHeight.W);
                    break;

                // Any other parameter bypasses the dimension objects entirely.
                default:
                    base.SetDimensionValue(pParameter, value);
                    break;
            }
        }


        /// <summary>
        /// Sets NumericIds and rebuilds the offset calculators. The indices follow the order in
        /// which the constructor adds the faces: index 0 gets the left anchor, index 1 the
        /// projection-end anchor, index 2 the right anchor. It needs at least three entries in
        /// ConnectionFaces.
        /// </summary>
        public override void InitConnectionFaceOffset()
        {
            // NumericIds differ from list positions: the face at index 1 gets 2 and the face at
            // index 2 gets 1.
            ConnectionFaces[0].NumericId = 0;
            ConnectionFaces[1].NumericId = 2;
            ConnectionFaces[2].NumericId = 1;
            // Clearing first lets the constructor and Read both call this method without adding a
            // second entry per face.
            mOffsetCalculators.Clear();
            mOffsetCalculators.Add(ConnectionFaces[0], new OffsetCalculator(LeftTrapezoidFaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[1], new OffsetCalculator(Shape02FaceOrigo));
            mOffsetCalculators.Add(ConnectionFaces[2], new OffsetCalculator(RightTrapezoidFaceOrigo));

        }

        #region File

        /// <summary>
        /// Reads the base block, then this class's fields in the order Write produces them. The
        /// lengths go through the property setters, so each one triggers BlockNotifyUndoRedo.
        /// </summary>
        public override bool Read(BRANEREN_MemoryReader buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;
            base.Read(buffer, linker);

            byte version = buffer.readByte("Version");
            // A version byte of 0 is followed by a second version byte, which replaces it; the
            // version value is not used after this.
            if (version == 0)
            {
                version = buffer.readByte("Version");
            }
            Depth = buffer.readDouble("Depth");
            TDepth = buffer.readDouble("TDepth");
            TPosition = buffer.readDouble("TPosition");
            TWidth = buffer.readDouble("TWidth");
            Width = buffer.readDouble("Width");
            // Offsets are rebuilt after the lengths are loaded. The return value reflects only the
            // buffer's error state after all reads.
            InitConnectionFaceOffset();

            return !buffer.error();
        }

        /// <summary>
        /// Writes the base data, then a version byte of 1, then Depth, TDepth, TPosition, TWidth
        /// and Width. Read expects exactly this order, so both methods must change together.
        /// </summary>
        public override bool Write(BRANEREN_MemoryWriter buffer, ContextLinker linker)
        {
            if (buffer.error()) return false;

            base.Write(buffer, linker);

            buffer.writeByte(1, "Version");
            buffer.writeDouble(Depth, "Depth");
            buffer.writeDouble(TDepth, "TDepth");
            buffer.writeDouble(TPosition, "TPosition");
            buffer.writeDouble(TWidth, "TWidth");
            buffer.writeDouble(Width, "Width");

            return !buffer.error();
        }


        public override byte GetTypeID()
        {
            return 9;
        }

        #endregion



    }
}
