/*
 * One selectable value of a sum-list attribute, with its raw and displayed text, a checked flag,
 * and an availability flag; setting either flag raises PropertyChanged.
 */
using System.ComponentModel;

namespace Kernel.dotnet.SumList
{
    public class HN_SumListValue : INotifyPropertyChanged
    {
        private string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        private string _displayedValue;
        public string DisplayedValue
        {
            get { return _displayedValue; }
            set { _displayedValue = value; }
        }
        private bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; raise_PropertyChanged(this, new PropertyChangedEventArgs("IsChecked")); }
        }
        private bool _isAvailable;
        public bool IsAvailable
        {
            get { return _isAvailable; }
            // The notification uses the name ForegroundColor, so bindings on that name refresh
            // when availability changes; no notification names IsAvailable.
            set { _isAvailable = value; raise_PropertyChanged(this, new PropertyChangedEventArgs("ForegroundColor")); }
        }

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }
        #endregion

        /// <summary>
        /// Copies the raw and displayed text; IsAvailable is not copied and starts false, and the
        /// checked state is copied only when implementIsChecked is true.
        /// </summary>
        public HN_SumListValue(HN_SumListValue from, bool implementIsChecked)
        {
            this._value = from._value;
            this._displayedValue = from._displayedValue;
            if (implementIsChecked)
                IsChecked = from._isChecked;
        }
        public HN_SumListValue()
        {
        }

        /// <summary>
        /// Raises PropertyChanged for any given name, including names of properties that do not
        /// raise it themselves.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        { this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    }
}
