/*
 * Bundles the pens, brushes and font used to draw an element in each interaction state: basic,
 * selected, hovering, grouped and not selectable. Each pen, brush or font it takes in gets its
 * Resource set to this instance, so later edits to that object call back OnPenChanged,
 * OnBrushChanged or OnFontChanged, which subclasses implement. The state variants default to
 * copies of the basic pen or brush, and the not-selectable variant is a grey copy of the basic
 * one, rebuilt by the Set methods and the basic pen setter. A reference counter can be raised and
 * lowered by callers but can't go below zero.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Presentation.VisualDrawing.Graphics
{
    public abstract class VisualGraphicsResource : IDisposable
    {
        protected VisualPen mVBasicPen;
        protected VisualPen mVSelectedPen;
        protected VisualPen mVHoveringPen;
        protected VisualPen mVGroupedPen;
        /// <summary>
        /// Has no public setter; it is built only by SetNotSelectablePen or copied in Set.
        /// </summary>
        protected VisualPen mVNotSelectablePen;

        protected VisualBrush mVBasicBrush;
        protected VisualBrush mVSelectedBrush;
        protected VisualBrush mVHoveringBrush;
        protected VisualBrush mVGroupedBrush;
        protected VisualBrush mVNotSelectableBrush;

        protected VisualFont mVFont;

        #region Public properties

        public Guid Id { get; }
        public int  RefCount { get; private set; }

        /// <summary>
        /// Only the basic pen decides; the state pens are not checked.
        /// </summary>
        public bool HasPen => mVBasicPen != null;

        public bool HasBrush => mVBasicBrush != null;

        public bool HasFont => mVFont != null;

        public VisualPen VBasicPen
        {
            get => mVBasicPen;
            set
            {
                // value must not be null, because the next line dereferences it. Only state pens
                // that are still null receive copies, so pens set earlier are kept; the
                // not-selectable pen is rebuilt each time.
                mVBasicPen           = value;
                mVBasicPen.Resource = this;
                mVSelectedPen = mVSelectedPen ?? value.Copy();
                mVHoveringPen = mVHoveringPen ?? value.Copy();
                mVGroupedPen  = mVGroupedPen ?? value.Copy();
                SetNotSelectablePen();
                OnPenChanged();
            }
        }
        public VisualPen VSelectedPen
        {
            get => mVSelectedPen;
            set
            {
                // Assigning here leaves the not-selectable pen alone, since it follows only the
                // basic pen.
                mVSelectedPen        = value;
                mVSelectedPen.Resource = this;
                OnPenChanged();
            }
        }

        public VisualPen VHoveringPen
        {
            get => mVHoveringPen;
            set
            {
                mVHoveringPen        = value;
                mVHoveringPen.Resource = this;
                OnPenChanged();
            }
        }
        public VisualPen VGroupedPen
        {
            get => mVGroupedPen;
            set
            {
                mVGroupedPen        = value;
                mVGroupedPen.Resource = this;
                OnPenChanged();
            }
        }
        public VisualBrush VBasicBrush
        {
            get => mVBasicBrush;
            set
            {
                // Unlike SetBrush, this setter leaves the state and not-selectable brushes as they
                // are.
                mVBasicBrush         = value;
                mVBasicBrush.Resource = this;
                OnBrushChanged();
            }
        }
        public VisualBrush VSelectedBrush
        {
            get => mVSelectedBrush;
            set
            {
                mVSelectedBrush        = value;
                mVSelectedBrush.Resource = this;
                OnBrushChanged();
            }
        }
        public VisualBrush VHoveringBrush
        {
            get => mVHoveringBrush;
            set
            {
                mVHoveringBrush        = value;
                mVHoveringBrush.Resource = this;
                OnBrushChanged();
            }
        }
        public VisualBrush VGroupedBrush
        {
            get => mVGroupedBrush;
            set
            {
                mVGroupedBrush        = value;
                mVGroupedBrush.Resource = this;
                OnBrushChanged();
            }
        }
        public VisualFont VFont
        {
            get => mVFont;
            set
            {
                // value must not be null, since its Resource is set right away.
                mVFont          = value;
                mVFont.Resource = this;
                OnFontChanged();
            }
        }

        /// <summary>
        /// Reads the alpha of all five pens, so it throws a NullReferenceException when the basic
        /// pen is null. For example, a hovering pen with alpha 0.5 makes it true, while an alpha of
        /// 0.999995 counts as opaque.
        /// </summary>
        public bool HasTransparentPen =>
            mVBasicPen.Color.w   < 0.99999 || mVSelectedPen.Color.w    < 0.99999 || mVHoveringPen.Color.w < 0.99999 ||
            mVNotSelectablePen.Color.w < 0.99999 || mVGroupedPen.Color.w < 0.99999;

        #endregion

        #region Constructors

        protected VisualGraphicsResource(Guid pId)
        {
            Id       = pId;
            RefCount = 0;
        }

        #endregion

        #region Public Methods

        public abstract VisualGraphicsResource Clone();
		public virtual  void                   Dispose() { GC.Collect(); }

        #endregion

        /// <summary>
        /// Unlike the VBasicPen setter, this replaces every state pen with a fresh copy. Passing
        /// null clears the basic pen so HasPen turns false, but the earlier state pens and
        /// not-selectable pen stay in their fields.
        /// </summary>
        public void SetPen(VisualPen pPen)
        {
            mVBasicPen = pPen;

            if ( pPen != null )
            {
                mVBasicPen.Resource = this;
                mVSelectedPen = pPen.Copy();
                mVHoveringPen = pPen.Copy();
                mVGroupedPen = pPen.Copy();
            }

            SetNotSelectablePen();

            OnPenChanged();
        }

        public void SetPens( VisualPen pBasicPen, VisualPen pSelectedPen, VisualPen pHoveringPen, VisualPen pGroupedPen )
        {
            mVBasicPen    = pBasicPen;
            if ( pBasicPen != null )
            {
                // Each missing state pen falls back to its own copy of the basic pen. For example,
                // given only a basic pen and a selected pen, hovering and grouped become two
                // separate copies.
                mVSelectedPen = pSelectedPen ?? mVBasicPen.Copy();
                mVHoveringPen = pHoveringPen ?? mVBasicPen.Copy();
                mVGroupedPen = pGroupedPen ?? mVBasicPen.Copy();

                mVBasicPen.Resource    = this;
                mVSelectedPen.Resource = this;
                mVHoveringPen.Resource = this;
                mVGroupedPen.Resource  = this;
            }

            SetNotSelectablePen();

            OnPenChanged();
        }

        /// <summary>
        /// Does nothing when there is no basic pen.
        /// </summary>
        protected void SetNotSelectablePen()
        {
            if ( mVBasicPen != null )
            {
                mVNotSelectablePen       = mVBasicPen.Copy();
                mVNotSelectablePen.Color = GetDimmedColor( mVBasicPen.Color );
            }
        }

        /// <summary>
        /// Follows the same pattern as SetPen, for brushes.
        /// </summary>
        public void SetBrush( VisualBrush pBrush )
        {
            mVBasicBrush = pBrush;

            if ( pBrush != null )
            {
                mVBasicBrush.Resource = this;
                mVSelectedBrush = pBrush.Copy();
                mVHoveringBrush = pBrush.Copy();
                mVGroupedBrush  = pBrush.Copy();
            }

            SetNotSelectableBrush();

            OnBrushChanged();
        }

        public void SetBrushes( VisualBrush pBasicBrush,
                                VisualBrush pSelectedBrush,
                                VisualBrush pHoveringBrush,
                                VisualBrush pGroupedBrush )
        {
            mVBasicBrush = pBasicBrush;

            if ( pBasicBrush != null )
            {
                mVSelectedBrush = pSelectedBrush == null ? mVBasicBrush.Copy() : pSelectedBrush;
                mVHoveringBrush = pHoveringBrush == null ? mVBasicBrush.Copy() : pHoveringBrush;
                mVGroupedBrush  = pGroupedBrush == null ? mVBasicBrush.Copy() : pGroupedBrush;

                mVBasicBrush.Resource    = this;
                mVSelectedBrush.Resource = this;
                mVHoveringBrush.Resource = this;
                mVGroupedBrush.Resource  = this;
            }

            SetNotSelectableBrush();

            OnBrushChanged();
        }

        protected void SetNotSelectableBrush()
        {
            if ( mVBasicBrush != null )
            {
                // The copy keeps the basic brush's texture source and style; only Color is
                // replaced.
                mVNotSelectableBrush       = mVBasicBrush.Copy();
                mVNotSelectableBrush.Color = GetDimmedColor( mVBasicBrush.Color );
            }
        }

        public void SetFont( VisualFont pFont )
        {
            // pFont must not be null, since its Resource is set straight away.
            mVFont          = pFont;
            mVFont.Resource = this;
            OnFontChanged();
        }

        /// <summary>
        /// Set another resource as this resource.
        /// </summary>
        public void Set( VisualGraphicsResource pRsc )
        {
            Validator.Check( pRsc, "pRsc" );

            if ( pRsc.mVBasicPen != null )
            {
                // Copies are taken so this resource does not share pen objects with pRsc; the
                // source must hold all five pens whenever its basic pen is present.
                mVBasicPen      = pRsc.mVBasicPen.Copy();
                mVSelectedPen   = pRsc.mVSelectedPen.Copy();
                mVHoveringPen   = pRsc.mVHoveringPen.Copy();
                mVGroupedPen    = pRsc.mVGroupedPen.Copy();
                mVNotSelectablePen = pRsc.mVNotSelectablePen.Copy();
                // Copy carries over the source's resource, so Resource is reset to this; without
                // that, edits to these pens would notify pRsc.
                mVBasicPen.Resource = mVSelectedPen.Resource = mVHoveringPen.Resource = mVGroupedPen.Resource = mVNotSelectablePen.Resource = this;
            }
            else
            {
                mVBasicPen      = null;
                mVSelectedPen   = null;
                mVHoveringPen   = null;
                mVGroupedPen    = null;
                mVNotSelectablePen = null;
            }

            if ( pRsc.mVBasicBrush != null )
            {
                mVBasicBrush      = pRsc.mVBasicBrush.Copy();
                mVSelectedBrush   = pRsc.mVSelectedBrush.Copy();
                mVHoveringBrush   = pRsc.mVHoveringBrush.Copy();
                mVGroupedBrush    = pRsc.mVGroupedBrush.Copy();
                mVNotSelectableBrush = pRsc.mVNotSelectableBrush.Copy();
                mVBasicBrush.Resource = mVSelectedBrush.Resource = mVHoveringBrush.Resource = mVGroupedBrush.Resource = mVNotSelectableBrush.Resource = this;
            }
            else
            {
                mVBasicBrush      = null;
                mVSelectedBrush   = null;
                mVHoveringBrush   = null;
                mVGroupedBrush    = null;
                mVNotSelectableBrush = null;
            }

            mVFont = pRsc.mVFont != null ? pRsc.mVFont.Copy() : null;
            if ( mVFont != null ) mVFont.Resource = this;

            // All three notifications fire, even for parts that ended up null.
            OnBrushChanged();
            OnPenChanged();
            OnFontChanged();
        }

       /// <summary>
       /// For components between 0 and 1, maps the average of red, green and blue into the range
       /// 0.6 to 1 and returns a grey with the original alpha. For (1,0,0,1) the average is 1/3, so
       /// shadow = 0.6 + 0.333 × 0.4 ≈ 0.733 and the result is (0.733, 0.733, 0.733, 1).
       /// </summary>
       private static Vect4 GetDimmedColor(Vect4 pColor)
       {
            double dimm = 0.6;
            double avg    = ( pColor.x + pColor.y + pColor.z ) / 3;
            double shadow = dimm + avg * ( 1 - dimm );

            return new Vect4( shadow, shadow, shadow, pColor.w );
       }

       /// <summary>
       /// Called after changes made here, and from the pen setters once their Resource points here.
       /// </summary>
       public abstract void OnPenChanged();

       public abstract void OnBrushChanged();

       public abstract void OnFontChanged();

         /// <summary>
		/// Increments reference counter by one.
		/// </summary>
		public void IncRefCounter() { RefCount++; }

		/// <summary>
		/// Decrements reference counter by one. If the counter is already zero, throws an exception.
		/// </summary>
		public void DecRefCounter()
		{
			if ( RefCount == 0 ) throw new Exception( "Reference counter can't go under zero." );

			RefCount--;
		}
    }
}
