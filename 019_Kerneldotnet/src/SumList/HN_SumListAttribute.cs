/*
 * Describes one column of a sum list: its name, display name, value type, editability, position,
 * current values, and ordering and filter state. The copy constructor deep-copies the values, so
 * edits on the copy leave the source untouched. Internal attributes can never be checked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Kernel.dotnet.SumList
{
    public class HN_SumListAttribute : INotifyPropertyChanged
    {
        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _displayedName;
        public string DisplayedName
        {
            get { return _displayedName; }
            set { _displayedName = value; }
        }
        private Type _valuesType;
        public Type ValuesType
        {
            get { return _valuesType; }
            set { _valuesType = value; }
        }
        private bool _isEditable;
        public bool IsEditable
        {
            get { return _isEditable; }
            set { _isEditable = value; }
        }
        private bool _isInternal;
        public bool IsInternal
        {
            get { return _isInternal; }
            set { _isInternal = value; }
        }
        private bool _isChecked;
        public bool IsChecked
        {
            get 
            {
                // Internal attributes always read as unchecked, whatever _isChecked holds.
                return _isInternal ? false : _isChecked;
            }
            set 
            {
                // Writes to an internal attribute are dropped without raising PropertyChanged.
                if (!_isInternal)
                {
                    _isChecked = value;
                    this.raise_PropertyChanged(this, new PropertyChangedEventArgs("IsChecked"));
                }
            }
        }
        private int _displayIndex;
        public int DisplayIndex
        {
            get { return _displayIndex; }
            set { _displayIndex = value; }
        }
        /// <summary>
        /// May be null; the copy constructor then leaves the copy's list null as well rather than
        /// making an empty one.
        /// </summary>
        public List<HN_SumListValue> CurrentValues;
        public eOrderBy OrderBy;
        public bool HasFilters;
        public bool FiltersChanged;

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }        
        #endregion

        public HN_SumListAttribute(HN_SumListAttribute from, bool implementIsChecked)
        {
            this._name = from._name;
            this._displayedName = from._displayedName;
            this._valuesType = from._valuesType;
            // _isInternal is copied before the IsChecked setter runs below, so the setter's
            // internal check sees the copied flag.
            this._isInternal = from._isInternal;
            this._isEditable = from._isEditable;
            this._displayIndex = from._displayIndex;
            if (from.CurrentValues != null)
            {
                this.CurrentValues = new List<HN_SumListValue>();
                foreach (var v in from.CurrentValues)
                {
                    // For every value, create a new "own" one
                    HN_SumListValue fromValue = new HN_SumListValue(v, true);
                    CurrentValues.Add(fromValue);
                }
            }
            this.OrderBy = from.OrderBy;
            this.HasFilters = from.HasFilters;
            this.FiltersChanged = from.FiltersChanged;

            // When implementIsChecked is false the copy stays unchecked; when true the value goes
            // through the setter, which raises nothing here because no handler can be attached to
            // a new object yet.
            if (implementIsChecked)
                this.IsChecked = from._isInternal ? false : from._isChecked;
        }
        public HN_SumListAttribute()
        {
        }

        /// <summary>
        /// Lets callers raise PropertyChanged for any name, for the properties whose setters do not
        /// raise it themselves.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        { this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
    }
}
