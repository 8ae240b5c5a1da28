/*
 * Holds text style settings (family name, a size above zero, bold, italic and underline) and
 * reports every change through OnFontChanged on the owning VisualGraphicsResource once Resource
 * has been set. Changes made before that are stored without notice. Copy makes a separate font
 * with the same values that reports to the same resource.
 */
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Presentation.VisualDrawing.Graphics
{
    public class VisualFont
    {
        #region Private members
		private string mFamilyName;
		private double mSize;
        private bool mIsBold;
        private bool mIsItalic;
        private bool mIsUnderlined;

        private VisualGraphicsResource mResource;

		#endregion

		#region Public properties

		public string FamilyName
		{
			get => mFamilyName;
		    set
			{
                Validator.Check( value, "FamilyName property" );
                mFamilyName = value;
                mResource?.OnFontChanged();
			}
		}
		
		public double Size
		{
			get => mSize;
		    set
			{
				// Zero and negative sizes are rejected here and in the constructor, so Size stays
				// greater than 0.
				if ( value <= 0 ) throw new System.ArgumentException( "pSize parameter must be greater than 0." );

                mSize = value;
                mResource?.OnFontChanged();
			}
		}

        public bool IsBold
        {
            get { return mIsBold; }
            set
            {
                mIsBold = value;
                mResource?.OnFontChanged();
            }
        }
        public bool IsItalic
        {
            get { return mIsItalic; }
            set
            {
                mIsItalic = value;
                mResource?.OnFontChanged();
            }
        }
        public bool IsUnderLined
        {
            get { return mIsUnderlined; }
            set
            {
                mIsUnderlined = value;
                mResource?.OnFontChanged();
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

		#endregion

		#region Contructor(s)

        public VisualFont( string pFamilyName, double pSize, bool pIsBold, bool pIsItalic, bool pIsUnderLined )
		{
            Validator.Check( pFamilyName, "pFamilyName" );
            // Both checks throw before any field is set, so a failed construction leaves no
            // partially built font.
            if ( pSize <= 0.0 ) throw new System.ArgumentException( "pSize parameter must be greater than 0." );

			mFamilyName = pFamilyName;
			mSize = pSize;
            mIsBold = pIsBold;
            mIsItalic = pIsItalic;
            mIsUnderlined = pIsUnderLined;
        }

        #endregion

        public VisualFont Copy()
        {
            // The resource is assigned straight to the field, so a font with no resource can be
            // copied without the Resource setter's check.
            return new VisualFont( (string)mFamilyName.Clone(), mSize, mIsBold, mIsItalic, mIsUnderlined )
            {
                mResource = mResource
            };
        }
    }
}
