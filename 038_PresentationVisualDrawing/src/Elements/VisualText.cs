using System;
using Kernel.dotnet.MathUtils;
using Kernel.dotnet.MathUtils.Geometry;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

using Presentation.VisualDrawing.Graphics;

namespace Presentation.VisualDrawing.Elements
{
    /// <summary>
    /// Contains the text to be drawn  
    /// The text should be put in the Resource ( the Rsrc property of the VisualDrawingElement)
    /// avoit an empty Resource generates a string drawn with the defaut GDI parametters
    /// </summary>
    /// <remarks>
    /// 
    /// -position : anchor of the text
    /// -align    : specify how to position the text around the anchor
    /// -transform: the rotation and dilations are are executed at the moment of the drawing whereas the text grows with the zoom
    /// -size     : the size of the font has to be modified in the Resource, the sizemultiplier is aplied for the moment to the font without modifing the Resource
    /// if you want to set a minimum or a maximum size use device zoom and sizemultiplier  
    /// </remarks>
    public abstract class VisualText : VisualDrawingElement
    {
        //************************************* data fields ********************************* //
        private const string Name = "Text";
        /// <summary>
        /// Always a clone of the string given, so the element never shares the caller's or source
        /// element's instance.
        /// </summary>
        protected string mText;                   //content of the text  
        protected Vect2 mPosition;                //anchor[UCS] of the text in THE UCS OF THE BLOCK CONTAINING IT 
        /// <summary>
        /// Kept apart from the Resource font: measuring and drawing scale the font size by this
        /// factor without changing the Resource.
        /// </summary>
        protected double mSizeMultiplier;         //pas de taille de 1 dans le visudrawingDevice! (WPF)
        public enum Align                         //alignment of the text around the position
        {
            TopLeft,
            TopCenter,
            TopRight,
            MiddleLeft,
            MiddleCenter,
            MiddleRight,
            BottomLeft,
            BottomCenter,
            BottomRight
        };
        protected Align mAlign;
        protected VisualDrawingDevice mDevice;    //adapt the size of the Text to the dwg
        protected double mWidth;                  //dimension of the text (in function of the font)
        protected double mHeight;
        protected double mAspectRatio;            //in WPF gerer par le render view limite du glyph run!
        /// <summary>
        /// Always 1 / mAspectRatio, recomputed together with it in UpdateSize; an empty measured
        /// height makes both values non-finite.
        /// </summary>
        protected double mReciprocAspectRatio;    //usefull when creating the transform.
        /// <summary>
        /// Only the user's transforms; Transform is rebuilt from it on each change, so align and
        /// position are never composed into it twice.
        /// </summary>
        protected Matrix3x3 mUserTransform;       //store all transformation made by the user to perform a dilation and create boundingbox after each

        //*************************************** Properties ******************************** //
        public string Text
        {
            get { return mText; }
            set
            {
                Validator.Check(value, "Text property");
                mText = value;
                // Size must be measured before BuildTransform because the align offset uses mWidth
                // and mHeight.
                UpdateSize();                     //change the dimension of the window
                BuildTransform();                 //before transform because transform use size
                InvalidateBoundingBox();          //flag for update in Render
            }
        }
        public Vect2 Position
        {
            get { return mPosition; }
            set
            {
                mPosition = value;                //bounding box is defined from transform
                BuildTransform();
                InvalidateBoundingBox();
            }
        }
        public double SizeMultiplier
        {
            get { return mSizeMultiplier; }
            set
            {
                //we don't want a size of zero for the VisualText
                if (ApproximateComparer.Default.IsZero(value)) { throw (new ArgumentException("SizeMultiplier can't be set to 0.")); }
                mSizeMultiplier = value;
                // Size must be measured again before BuildTransform because the align offset uses
                // mWidth and mHeight.
                UpdateSize();
                BuildTransform();
                InvalidateBoundingBox();         //flag for update in Render
            }
        }
        public double Width { get { return mWidth; } }
        public double Height { get { return mHeight; } }

        //*************************************** Flags properties ************************** //
        public override bool IsPrimitive => true;

        //************************************** Constructor ******************************** //
        #region Constructor
        protected VisualText(Guid pId)
            : base(pId)
        { }
        protected VisualText(Guid pId, Guid pLayerId, int pDrawingPriority, VisualDrawingElement pParent, Matrix3x3 pTransform,
                             VisualGraphicsResource pRsc, string pText, Vect2 pPosition,
                             double scale, Align pAlign, VisualDrawingDevice pDevice)
            : base(pId, pLayerId, pDrawingPriority, pParent, pTransform, pRsc)
        {
            Validator.Check(pText, "pText");
            VisualValidator.CheckPen(pRsc, "pRsc");
            VisualValidator.CheckBrush(pRsc, "pRsc");
            VisualValidator.CheckFont(pRsc, "pRsc");
            if (scale <= 0.0) throw (new ArgumentException("scale parameter must be greater than 0."));
            Validator.Check(pDevice, "pDevice");       //no need to verify other parameters for world coordinates

            // Same order as the Text setter: measure first, then build the transform that depends
            // on the size.
            mText = (string)pText.Clone();            //use to create a new VisualElt from the series of the clone method
            mPosition = pPosition;
            mSizeMultiplier = scale;
            mAlign = pAlign;
            mDevice = pDevice;
            // mUserTransform starts as the given transform; BuildTransform then replaces the base
            // Transform with flip, align, user and position composed.
            mUserTransform = pTransform;              //mTransform attribute in VisualdrawingElement contains mUserTransform
            UpdateSize();                             //set mWidth and mHeight, and the aspect ratio
            BuildTransform();                         //overload the transform of VisualDrawingElement
        }
        #endregion

        //******************************************* Usefull function to specify the VisualText behaviour ******************** //
        protected void UpdateSize()
        {
            VisualFont targetFont = mResource.VFont.Copy();
            // Scales a copy, so the Resource font keeps its size. Example: a 10 pt font with
            // multiplier 1.5 is measured at 15 pt.
            targetFont.Size = targetFont.Size * mSizeMultiplier;
            Vect2 textDim = mDevice.MeasureText(mText, targetFont);          //in Driving mSizeMultiplier is 1
            mWidth = textDim.x;
            mHeight = textDim.y;
            // A zero width from measuring an empty string gives an infinite or NaN ratio, as no
            // check is made here.
            mAspectRatio = mHeight / mWidth;                                 //aspectratio = height/width
            mReciprocAspectRatio = 1.0 / mAspectRatio;
        }
        protected void BuildTransform()
        {
            Matrix3x3 l_flipY = Matrix3x3.Identity;                          // The y of text and the y of the world are opposite
            l_flipY.m22 = -1.0;                                              // 1st written is last applied ! matrix are constructed 
                                                                             // in a outfit to inside way 
            Transform = l_flipY * GetAlignTransform() * mUserTransform * GetPositionTransform();
        }
        protected Matrix3x3 GetPositionTransform()
        {
            return Matrix3x3.CreateTranslation(mPosition);
        }
        /// <summary>
        /// The offset is in text space, before the Y flip, so y grows downward. Example:
        /// MiddleCenter with a 40x10 text gives (-20, 5), putting the box centre on the anchor.
        /// </summary>
        protected Matrix3x3 GetAlignTransform()
        {
            Vect2 alignVector;
            switch (mAlign)
            {
                case Align.TopLeft:
                    alignVector = new Vect2(0.0, 0.0);
                    break;
                case Align.TopCenter:
                    alignVector = new Vect2(-mWidth * 0.5, 0.0);
                    break;
                case Align.TopRight:
                    alignVector = new Vect2(-mWidth, 0.0);
                    break;
                case Align.MiddleLeft:
                    alignVector = new Vect2(0.0, mHeight * 0.5);
                    break;
                case Align.MiddleCenter:
                    alignVector = new Vect2(-mWidth * 0.5, mHeight * 0.5);
                    break;
                case Align.MiddleRight:
                    alignVector = new Vect2(-mWidth, mHeight * 0.5);
                    break;
                case Align.BottomLeft:
                    alignVector = new Vect2(0.0, mHeight);
                    break;
                case Align.BottomCenter:
                    alignVector = new Vect2(-mWidth * 0.5, mHeight);
                    break;
                case Align.BottomRight:
                    alignVector = new Vect2(-mWidth, mHeight);
                    break;
                default:
                    // Only reachable with a value outside the enum; treated like TopLeft.
                    alignVector = Vect2.Zero;
                    break;
            }
            return Matrix3x3.CreateTranslation(alignVector);
        }

        //*********************************** Abstract method to redefine *******************************
        public override void Set(VisualDrawingElement pElement)
        {
            // Copies base members first; the cast throws InvalidCastException when pElement is not
            // a VisualText.
            base.Set(pElement);     //create the member

            VisualText vt = (VisualText)pElement;

            mText = (string)vt.mText.Clone();
            mPosition = vt.mPosition;
            mSizeMultiplier = vt.mSizeMultiplier;
            mAlign = vt.mAlign;
            mDevice = vt.mDevice;
            mWidth = vt.mWidth;
            mHeight = vt.mHeight;
            mAspectRatio = vt.mAspectRatio;
            mReciprocAspectRatio = vt.mReciprocAspectRatio;
            mUserTransform = vt.mUserTransform;
        }
        public override void ExecuteTransform(ref Matrix3x3 pTransform)
        {
            //Warning : when calling this method, the considered coordinate system is the one of the Parent!
            mUserTransform *= pTransform;                   //add the transformation to the original transform stored, the re-transform method replace 
                                                            //mTransform with mUser X Align X Position
            BuildTransform();                               //Overload     // Adding a translation is performed in worldcoordinate
            InvalidateBoundingBox();                        //flag for update in Render
        }
        /// <summary>
        /// Apply the transformation locally ( I.E. to the drawingelement & not to its parent )
        /// This commands will not apply the transformation to the text's scale, this is not an issue as it would be usually tedious to set it.
        /// </summary>
        public override void ExecutePrimitiveTransform(ref Matrix3x3 pTransform)
        {
            // Left-multiplies, so pTransform is applied in the text's local frame before the
            // existing user transform.
            mUserTransform = pTransform * mUserTransform;    //Note that rotation will * local line...
            BuildTransform();                                //create the transform with the mUser(avant mTransform)X Align X Position
            InvalidateBoundingBox();                         //flag for update in Render
        }

        protected override void UpdateGeometry(GeometryChange pGeometryChange)
        {
        }

        // draw the VisualText in the VisualDrawingDevice 
        public override void DrawImpl(VisualDrawingDevice pDevice)
        {
            Validator.Check(pDevice, "pDevice");                                 //test in visualDrawingDevice object
            // Every Push must be matched by the Pop below so the stack stays balanced for later
            // elements.
            Drawing.RenderStack.Push(ref mTransform);                            //define the local coordinate system
            Matrix3x3 deviceTransform = Drawing.RenderStack.Value * pDevice.TransformToDevice;
            // Every SelectResource must be matched by SelectPreviousResource so the next element
            // draws with its own resource.
            pDevice.SelectResource(mResource, mIsSelected, mHovering, mIsGrouped, !mIsSelectable);
            pDevice.DrawText(mText,                                              //overload with sizemultiplier
                             ref deviceTransform,                                //which one ?
                             mSizeMultiplier,
                             new Rectangle(mPosition.x,                          //a simple point would be sufficient
                                           mPosition.y,                          //but this ensure continuity with the other functions
                                           mWidth,     //this is what prevent 
                                           mHeight));  //a text to multiply itself infinitely!
            pDevice.SelectPreviousResource();
            Drawing.RenderStack.Pop();
        }

        //------------------------------------------------------------------------ Snap Function ------------------------
        // Extract the snapping point for a hit 
        protected override SnapResult SnapImpl(Vect2 pPoint, double pSnapRange, VisualDrawingDevice pDevice)
        {
            return SnapResult.Null;
        }
        protected override bool SnapImpl(Line2 pLine, Vect2 pTarget, double pSnapRange, ref Vect2 pSnapPoint)
        {
            return false;
        }

        protected override Hit PickImpl(Vect2 pPoint, VisualDrawingDevice pDevice)
        {
            // Brings a view point into the text's unscaled local frame, where the box spans
            // 0..mWidth by 0..mHeight.
            Matrix3x3 mTransformToLocal = pDevice.TransformToWorld * Drawing.PickStack.Value;
            Vect2 pointPicked = mTransformToLocal.HomogeneTransform(pPoint);                   //the point of the view is transformed into the local CS
            // Length of a 3-unit view vector in local units, giving an edge tolerance of three
            // view units whatever the zoom.
            Vect2 mPixelInLocal = mTransformToLocal.AffineTransformWithoutTranslation(new Vect2(3, 0));
            double lPixel = Vect2.GetLength(mPixelInLocal);                                    //a pixel represente how many units in the local coordinate system
            Hit lhit = null;
            if ((pointPicked.x > 0)
              && (pointPicked.x < mWidth)
              && (pointPicked.y > 0)
              && (pointPicked.y < mHeight))
            { lhit = new Hit(this, Hit.Types.Inside); }

            // Later tests overwrite earlier ones, so an edge hit takes precedence over Inside, and
            // top/bottom over left/right at corners.
            if ((Math.Abs(pointPicked.x) < lPixel)
              && (pointPicked.y > 0)
              && (pointPicked.y < mHeight))
            { lhit = new Hit(this, Hit.Types.LeftEdge); }

            if ((Math.Abs(pointPicked.x - mWidth) < lPixel)
                 && (pointPicked.y > 0)
                 && (pointPicked.y < mHeight))
            { lhit = new Hit(this, Hit.Types.RightEdge); }

            if ((Math.Abs(pointPicked.y) < lPixel)
                && (pointPicked.x > 0)
                && (pointPicked.x < mWidth))
            { lhit = new Hit(this, Hit.Types.BottomEdge); }

            if ((Math.Abs(pointPicked.y - mHeight) < lPixel)
               && (pointPicked.x > 0)
               && (pointPicked.x < mWidth))
            { lhit = new Hit(this, Hit.Types.TopEdge); }

            // Null when the point is neither inside nor within tolerance of an edge.
            return lhit;
        }
        // This function uses the transform = this transform

        protected override void RecalculateBoundingBoxImpl()
        {
            Drawing.RenderStack.Push(ref mTransform);
            // All four corners are transformed because rotation or shear can make any of them the
            // extreme in X or Y.
            Vect2 p0 = Drawing.RenderStack.Value.HomogeneTransform(new Vect2(0.0, 0.0));
            Vect2 p1 = Drawing.RenderStack.Value.HomogeneTransform(new Vect2(0.0, mHeight));
            Vect2 p2 = Drawing.RenderStack.Value.HomogeneTransform(new Vect2(mWidth, 0.0));
            Vect2 p3 = Drawing.RenderStack.Value.HomogeneTransform(new Vect2(mWidth, mHeight));

            Vect2[] l_vertices = { p0, p1, p2, p3 };
            mBoundingBox = new AABB2(Vect2.MinCoords(l_vertices), Vect2.MaxCoords(l_vertices));

            Drawing.RenderStack.Pop();
        }
        public override void Accept(IVisualDrawingVisitor visitor)
        {
            visitor.Visit(this);
        }
        // output to be printed onscreen when the element is selected
        public override string ToString()
        {
            return Name;
        }
    }
}
