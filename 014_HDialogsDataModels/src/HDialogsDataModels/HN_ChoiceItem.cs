/*
 * A bindable entry in a choice list: its position, its value and its display text. Each setter
 * raises PropertyChanged with the property's name, so a bound view can refresh. HN_ChoiceList
 * fills these three properties through an object initializer, which raises events before any
 * handler can be attached.
 */
using System.ComponentModel;

namespace HDialogsDataModels
{
    public class HN_ChoiceItem : BRANEREN_ChoiceItem
    {
        private int _choiceIndex;
        public int ChoiceIndex
        {
            get { return this._choiceIndex; }
            set
            {
                // Assigning the current index again raises no event.
                if (this._choiceIndex != value)
                {
                    this._choiceIndex = value;
                    this.OnPropertyChanged("ChoiceIndex");
                }
            }
        }

        private object _value = null;
        public object Value
        {
            get { return this._value; }
            set
            {
                if ((object)this._choiceIndex != value)
                {
                    this._value = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }

        private string _description = null;
        public string Description
        {
            get { return this._description; }
            set
            {
                if (this._description != value)
                {
                    this._description = value;
                    this.OnPropertyChanged("Description");
                }
            }
        }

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
