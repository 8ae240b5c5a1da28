/*
 * A bindable dimension style: a name paired with a text style. Each setter raises PropertyChanged
 * when the stored reference or string changes. The parameterless constructor makes a fresh default
 * text style, while the other constructor keeps the caller's instance, which stays shared with the
 * caller.
 */
using System.ComponentModel;

namespace HDialogsDataModels
{
    public class HN_DimensionStyleItem : BRANEREN_DimensionStyleItem
    {
        public HN_DimensionStyleItem(string styleName, HN_TextStyleItem textStyle)
        {
            this._styleName = styleName;
            // The constructors set the fields directly, so no change events are raised during
            // construction.
            this._textStyle = textStyle;
        }
        public HN_DimensionStyleItem()
        {
            this._styleName = "New Dimension Style";
            // A fresh HN_TextStyleItem is created, so default dimension styles never share a text
            // style.
            this._textStyle = new HN_TextStyleItem();
        }

        private string _styleName = null;
        public string StyleName
        {
            get
            {
                return this._styleName;
            }
            set
            {
                if (this._styleName != value)
                {
                    this._styleName = value;
                    this.OnPropertyChanged("StyleName");
                }
            }
        }
        private HN_TextStyleItem _textStyle = null;
        public HN_TextStyleItem TextStyle
        {
            get { return this._textStyle; }
            set
            {
                // This compares references. Assigning a different instance with identical content
                // still raises TextStyle, and edits made inside the text style raise events only
                // on that object.
                if (this._textStyle != value)
                {
                    this._textStyle = value;
                    this.OnPropertyChanged("TextStyle");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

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
