/*
 * Describes a line style (color, width and dash style, with an optional dash pattern) and calls
 * OnPenChanged on the owning VisualGraphicsResource when Color, Width or Style change after
 * Resource has been set. Copy produces a new pen that reports to the same resource.
 */
using System;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Presentation.VisualDrawing.Graphics
{
    public class VisualPen
    {
		#region Public members

		/// <summary>
		/// Defines the line drawing styles
		/// </summary>
		public enum LineStyles
		{
			Solid,
			Dash,
			Dot,
			DashDot,
			DashDotDot,
			Custom
		}

        #endregion

        #region Private members
		
        private LineStyles mStyle;
		private int mWidth;
		private Vect4 mColor;

        /// <summary>
        /// Null until Resource is set, and changes made before then are not reported.
        /// </summary>
        private VisualGraphicsResource mResource;

		#endregion

		#region Public properties

        public Vect4 Color
		{
			get => mColor;
		    set
			{
				mColor = value;
                mResource?.OnPenChanged();
			}
		}

		public int Width
		{
			get => mWidth;
		    set
			{
				// Widths below 1 are rejected through this setter.
				if ( value < 1 )
				{ throw new ArgumentException("Width must be greater than or equal to 1."); }

				mWidth = value;
                mResource?.OnPenChanged();
			}
		}

        public LineStyles Style
        {
            get => mStyle;
            set
            {
                mStyle = value;
                mResource?.OnPenChanged();
            }
        }

        public VisualGraphicsResource Resource
		{
			get => mResource;
		    set
			{
                Validator.Check( value, "Resource" );
				mResource = value;
			}
		}
        public float[] DashPattern { get; set; }

        #endregion

        #region Contructor(s)

        public VisualPen( Vect4 pColor, int pWidth, LineStyles pStyle)
		{
			mColor = pColor;
			mWidth = pWidth;
            mStyle = pStyle;
        }
        #endregion

        #region Methods

        public VisualPen Copy()
		{
			// The copy shares the same DashPattern array, so changing its elements affects both
			// pens. The resource is assigned to the field directly, so a pen without one copies
			// without the setter's check.
			return new VisualPen( mColor, mWidth, mStyle)
            {
                mResource = mResource, DashPattern = DashPattern
            };
		}
        #endregion
    }
}
