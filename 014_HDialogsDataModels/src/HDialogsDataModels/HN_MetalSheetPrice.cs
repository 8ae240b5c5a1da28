/*
 * Holds one priced metal sheet: palette and article identifiers, width and height, painted face
 * count, price per square and a description. The properties store values with no validation or
 * notification. Clone returns a new instance with every field copied across.
 */
using System;

namespace HDialogsDataModels
{
    /// <summary>
    /// No constructor is declared, so the implicit parameterless one is used, which Clone relies
    /// on.
    /// </summary>
    public class HN_MetalSheetPrice : ICloneable
    {
        private string _paletteId;

        private int _width;

        private int _height;

        private int _numberPaintedFaces;

        private double _pricePerSquare;

        private string _articleId;

        private string _description;

        public string PaletteID
        {
            get
            {
                return _paletteId;
            }
            set
            {
                _paletteId = value;
            }
        }

        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }

        public int Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }

        public int NumberPaintedFaces
        {
            get
            {
                return _numberPaintedFaces;
            }
            set
            {
                _numberPaintedFaces = value;
            }
        }

        public double PricePerSquare
        {
            get
            {
                return _pricePerSquare;
            }
            set
            {
                _pricePerSquare = value;
            }
        }

        public string ArticleID
        {
            get
            {
                return _articleId;
            }
            set
            {
                _articleId = value;
            }
        }

        public string Description
        {
            get
            {
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Copies all seven fields. The strings are shared by reference, which is harmless because
        /// strings are immutable.
        /// </summary>
        public virtual object Clone()
        {
            HN_MetalSheetPrice hN_MetalSheetPrice = new HN_MetalSheetPrice();
            // Fields are written directly, so any logic later added to the property setters would
            // not run here.
            hN_MetalSheetPrice._paletteId = _paletteId;
            hN_MetalSheetPrice._width = _width;
            hN_MetalSheetPrice._height = _height;
            hN_MetalSheetPrice._numberPaintedFaces = _numberPaintedFaces;
            hN_MetalSheetPrice._pricePerSquare = _pricePerSquare;
            hN_MetalSheetPrice._articleId = _articleId;
            hN_MetalSheetPrice._description = _description;
            object result = hN_MetalSheetPrice;
            // Keeps this instance alive until the copy is finished.
            GC.KeepAlive(this);
            return result;
        }
    }
}
