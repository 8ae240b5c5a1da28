/*
 * An immutable record of item number, width, height and price. The constructor sets all four
 * fields, and the properties only read them back.
 */
using Kernel.dotnet;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1217, DefaultLabel = "Grid Value")]
    public class GridValue
    {
        #region Attributes

        /// <summary>
        /// There are no setters, so a GridValue never changes after construction. To change a
        /// value, build a new instance.
        /// </summary>
        string _itemNumber;
        int _width;
        int _height;
        double _price;
        
        #endregion

        #region Constructors
        /// <summary>
        /// Stores the arguments as given: a null itemNumber, or a negative size or price, is kept
        /// unchanged.
        /// </summary>
        public GridValue(string itemNumber, int width, int height, double price)
        {
            this._itemNumber = itemNumber;
            this._width = width;
            this._height = height;
            this._price = price;
        }
        #endregion

        #region Properties
        [ContextProperty(TranslateID = 216, DefaultLabel = "Item number")]
        public string ItemNumber
        {
            get
            {
                return this._itemNumber;
            }
        }
        [ContextProperty(TranslateID = 65, DefaultLabel = "Width")]
        public int Width
        {
            get
            {
                return this._width;
            }
        }
        [ContextProperty(TranslateID = 112, DefaultLabel = "Height")]
        public int Height
        {
            get
            {
                return this._height;
            }
        }
        [ContextProperty(TranslateID = 111, DefaultLabel = "Price")]
        public double Price
        {
            get
            {
                return this._price;
            }
        }
        #endregion
    }
}
