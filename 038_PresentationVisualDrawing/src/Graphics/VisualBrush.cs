/*
 * Describes a fill either as a color with a fill style or as a texture given by an image or a file
 * name, plus a scale. The setters of Color, Style, Image and TextureFilename call OnBrushChanged
 * on the owning VisualGraphicsResource once one is attached, so the resource can refresh whatever
 * it builds from the brush. Copy rebuilds the brush from whichever source is set and keeps the
 * same owning resource.
 */
using System.Drawing;
using Kernel.dotnet.MathUtils.LinearAlgebra;
using Kernel.dotnet.Utils;

namespace Presentation.VisualDrawing.Graphics
{
    public class VisualBrush
    {
		#region Public members

		/// <summary>
		/// Defines the fill methods
		/// </summary>
		public enum FillStyles
		{
			Solid,
			Vertical,
			Horizontal,
			Diagonal,
			ReversedDiagonal,
            Wave,
            Stitch,
            Texture
        }

        private Vect4 mColor;
        private FillStyles mStyle;

        public Vect4 Color
        {
            get => mColor;
            set
            {
                mColor = value;
                // mResource stays null until Resource is set or a copy inherits it, and the null
                // check makes changes made before then silent.
                mResource?.OnBrushChanged( );
            }
        }

        public FillStyles Style
        {
            get => mStyle;
            set
            {
                mStyle = value;
                mResource?.OnBrushChanged( );
            }
        }

        public Image Image
        {
            get { return mImage; }
            set
            {
                mImage = value;
                mResource?.OnBrushChanged( );
            }
        }

        private Image mImage;
        private string mTextureFilename;

        public string TextureFilename
        {
            get => mTextureFilename;
            set
            {
                Validator.Check( value, "TextureFilename" );
                mTextureFilename = value;
                mResource?.OnBrushChanged( );
            }
        }


        public double TextureScale { get; set; }


        protected VisualGraphicsResource mResource;
        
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
        
		public  VisualBrush( Vect4 pColor, FillStyles pStyle )
		{
            // Texture brushes need an image or a file name, so they go through the other
            // constructors; this one accepts every other style.
            if ( pStyle == FillStyles.Texture )
            {
                throw new System.ArgumentException("This constructor can't create texture brush.");
            }

            mColor = pColor;
			mStyle = pStyle;
            
        }

        /// <summary>
        /// The scale defaults to 1.
        /// </summary>
        public VisualBrush( string pTextureFilename ) : this( pTextureFilename, 1 )
        {

        }

        public VisualBrush( string pTextureFilename, double pTextureScale )
        {
            Validator.Check( pTextureFilename, "pTextureFilename" );
            mTextureFilename = pTextureFilename;
            TextureScale = pTextureScale;
            mStyle = FillStyles.Texture;
        }

        public VisualBrush( Image pImage ) : this( pImage, 1 )
        {

        }
        /// <summary>
        /// Color keeps its default value here; only the image and the scale describe the texture.
        /// </summary>
        public VisualBrush( Image pImage, double pTextureScale )
        {
            mImage = pImage;
            TextureScale = pTextureScale;
            mStyle = FillStyles.Texture;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Picks the source in a fixed order: image, then file name, then color and style. A brush
        /// holding both an image and a file name therefore copies as an image-only brush, and the
        /// Image object itself is shared rather than duplicated.
        /// </summary>
        public virtual VisualBrush Copy()
		{
		    VisualBrush brsh;
            
            if ( mImage != null )
            {
                brsh = new VisualBrush( mImage, TextureScale );
            }
            else if ( mTextureFilename != null )
            {
                brsh = new VisualBrush( mTextureFilename, TextureScale );
            }
            else
            {
                brsh = new VisualBrush( mColor, mStyle );
            }
            // Assigned straight to the field, so a brush that has no resource yet copies without
            // going through the Resource setter's check.
            brsh.mResource = mResource;
            return brsh;
		}

        #endregion
    }
}
