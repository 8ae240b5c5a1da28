/*
 * A bindable text style made of a font name, an integer size and a style name. Each setter raises
 * PropertyChanged only when the new value differs from the stored one. The constructors assign the
 * fields directly, so building an instance raises no events. The parameterless constructor
 * supplies a usable default style, which HN_DimensionStyleItem relies on when it creates a new
 * dimension style.
 */
using System;
using System.ComponentModel;

namespace HDialogsDataModels
{
    public class HN_TextStyleItem : BRANEREN_TextStyleItem
    {
        public HN_TextStyleItem(string styleName, int size, string fontName)
        {
            // The caller's values are stored without checks. A null font name or a zero or
            // negative size is accepted.
            this._fontName = fontName;
            this._size = size;
            this._styleName = styleName;
        }

        public HN_TextStyleItem()
        {
            // The defaults are font "Arial", size 5 and the name "New Text Style".
            this._fontName = "Arial";
            this._size = 5;
            this._styleName = "New Text Style";
        }

        private string _fontName = null;
        public string FontName
        {
            get
            {
                return this._fontName;
            }
            set
            {
                // String comparison here is by value, so assigning an equal string raises no
                // event.
                if (this._fontName != value)
                {
                    this._fontName = value;
                    this.OnPropertyChanged("FontName");
                }
            }
        }

        private int _size;
        public int Size
        {
            get { return this._size; }
            set
            {
                // The size is not range-checked, so any int is stored and reported.
                if (this._size != value)
                {
                    this._size = value;
                    this.OnPropertyChanged("Size");
                }
            }
        }

        private string _styleName = null;
        public string StyleName
        {
            get { return this._styleName; }
            set
            {
                if (this._styleName != value)
                {
                    this._styleName = value;
                    this.OnPropertyChanged("StyleName");
                }
            }
        }
        
        private ValueType _color;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber that detaches between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
