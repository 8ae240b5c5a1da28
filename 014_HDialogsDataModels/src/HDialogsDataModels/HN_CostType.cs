/*
 * Wraps one native cost-type record as a bindable object. FromNative reads the record's text and
 * normalises it to exactly three characters. It also reads the character at position 3 as the edit
 * code. The constructor simply runs FromNative, so every instance starts from a native record.
 * Text can be read and written. Edit can only be written.
 */
using System;
using System.ComponentModel;

namespace HDialogsDataModels
{
    public class HN_CostType : BRANEREN_CostType
    {
        private string _text = null;
        /// <summary>
        /// Holds the edit code as a boxed char.
        /// </summary>
        private ValueType _edit = null;

        public unsafe HN_CostType(H_CostType* costType)
        {
            this.FromNative(costType);
        }

        public unsafe void FromNative(H_CostType* costType)
        {
            // Copies the native text into a managed string.
            this._text = new string(NativeApi.GetCostTypeText(costType));

            string text = this._text;
            // Padding to six with '0' means the three-character cut below cannot fail on short
            // text. For example, "AB" becomes "AB0000" and then "AB0".
            text = text.PadRight(6, '0');

            this._text = text;


            this._text = text.Substring(0, 3);

            // The edit code is read straight from the native record at offset 3, not from the
            // padded managed text.
            sbyte* sbyte_edit_edit = NativeApi.GetCostTypeCharAt(costType, 3);
            // The signed byte is cast to char, so a byte above 127 would become a char from the
            // top of the 16-bit range.
            this._edit = (char)(*sbyte_edit_edit);
        }
        

        

       

        #region Custom implementation of properties

        public string Text
        {
            set
            {
                if (this._text != value)
                {
                    this._text = value;
                    this.OnPropertyChanged("Text");
                }
            }
            get { return this._text; }
        }

        /// <summary>
        /// Edit has no getter. Only the first character of the assigned string is kept.
        /// </summary>
        public string Edit
        {
            set
            {
                // Null or empty input is ignored, so the stored code stays as it was and no event
                // is raised.
                if (string.IsNullOrEmpty(value)==false)
                {
                    char _value = value[0];

                    var converted_value = (ValueType)_value;
                    ValueType converted_value_boxed = converted_value;
                    if (this._edit != converted_value_boxed)
                    {
                        this._edit = converted_value_boxed;
                        this.OnPropertyChanged("Edit");
                    }
                }
            }
        }
        #endregion


        #region Event association

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
