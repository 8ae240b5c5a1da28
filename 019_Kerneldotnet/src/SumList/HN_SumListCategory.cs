/*
 * Holds a sum-list category: name, description, an Id built from a code and a name joined by a
 * slash, report identifiers, an SQL request and its attributes. Most setters raise
 * PropertyChanged, and setting either Id part also raises it for Id. CopyFrom copies all of this
 * from another category, deep-copying each attribute with its checked state, and the copy
 * constructor is a CopyFrom onto a new object.
 */
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace Kernel.dotnet.SumList
{
    public class HN_SumListCategory : INotifyPropertyChanged
    {
        #region Fields and Properties
        private ObservableCollection<HN_SumListAttribute> _attributes;

        private string _name;
        public string Name
        {
            get { return _name; }
            set { _name = value; this.raise_PropertyChanged(this, new PropertyChangedEventArgs("Name")); }
        }
        private string _description;
        public string Description
        {
            get { return _description; }
            set { _description = value; this.raise_PropertyChanged(this, new PropertyChangedEventArgs("Description")); }
        }
        public string Id
        {
            get
            {
                // For example, code "K" and name "Sales" give "K/Sales"; a default category gives
                // "K/" because its name part is empty.
                return _idCode + '/' + _idName;
            }
            set
            {
                // Id is announced before the split, even when the value holds no usable slash.
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("Id"));
                int idx = value.IndexOf('/');
                // Splits at the first slash and requires at least one character before it:
                // "K/Sales/2" gives code "K" and name "Sales/2", while "Sales" or "/Sales" leave
                // both parts unchanged.
                if (idx > 0)
                {
                    CategoryIdCode = value.Substring(0, idx);
                    CategoryIdName = value.Substring(idx + 1, value.Length - idx - 1);
                }
            }
        }
        private string _idCode;
        public string CategoryIdCode
        {
            get { return _idCode; }
            set 
            { 
                _idCode = value;
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("CategoryIdCode"));
                // Id depends on this part, so bound views showing Id are told to refresh too.
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("Id"));
            }
        }
        private string _idName;
        public string CategoryIdName
        {
            get { return _idName; }
            set 
            { 
                _idName = value;
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("CategoryIdName"));
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("Id"));
            }
        }
        private bool _isReference;
        public bool IsReference
        {
            get { return _isReference; }
            set { _isReference = value; }
        }
        private bool _isChecked;
        public bool IsChecked
        {
            get { return _isChecked; }
            set { _isChecked = value; this.raise_PropertyChanged(this, new PropertyChangedEventArgs("IsChecked")); }
        }
        private bool _isSavedNeeded;
        public bool IsSaveNeeded
        {
            get { return _isSavedNeeded; }
            set { _isSavedNeeded = value; this.raise_PropertyChanged(this, new PropertyChangedEventArgs("IsSaveNeeded")); }
        }
        private string _baseSqlRequest;
        public string BaseSQLRequest
        {
            get { return _baseSqlRequest; }
            set { _baseSqlRequest = value; this.raise_PropertyChanged(this, new PropertyChangedEventArgs("BaseSQLRequest")); }
        }
        private int _displayIndex;
        public int DisplayIndex
        {
            get { return _displayIndex; }
            set { _displayIndex = value; }
        }
        private bool _printStatus;
        private string _asciiReportId;
        public string AsciiReportName
        {
            get { return _asciiReportName; }
            set { _asciiReportName = value; this.raise_PropertyChanged(this, new PropertyChangedEventArgs("AsciiReportName")); }
        }
        private string _asciiReportName;
        public string AsciiReportId
        {
            get { return _asciiReportId; }
            set { _asciiReportId = value; this.raise_PropertyChanged(this, new PropertyChangedEventArgs("AsciiReportId")); }
        }
        public ObservableCollection<HN_SumListAttribute> Attributes
        {
            get { return _attributes; }
            set { _attributes = value; }
        }
        #endregion

        #region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, e);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Skips the default constructor, so _attributes is null when CopyFrom runs and CopyFrom
        /// creates it; IsChecked and IsSaveNeeded are not copied and start false.
        /// </summary>
        public HN_SumListCategory(HN_SumListCategory from)
        {
            CopyFrom(from);
        }
        public HN_SumListCategory()
        {
            // A new category has an empty attribute collection and the code "K" for both the
            // category id and the ASCII report id.
            this._attributes = new ObservableCollection<HN_SumListAttribute>();
            _asciiReportId = "K";
            _asciiReportName = string.Empty;
            _idCode = "K";
            _idName = string.Empty;
            _description = string.Empty;
            _name = string.Empty;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Linear search returning the first attribute whose Name equals name by ordinal
        /// comparison, or null when none does.
        /// </summary>
        public HN_SumListAttribute getAttributeByName(string name)
        {
            foreach (HN_SumListAttribute a in _attributes)
            {
                if (a.Name == name)
                    return a;
            }
            return null;
        }

        public void CopyFrom(HN_SumListCategory from)
        {
            // Copied through the setters so listeners see each change; the paired Id notifications
            // come from the id-part setters.
            Name = from._name;
            Description = from._description;
            CategoryIdCode = from._idCode;
            CategoryIdName = from._idName;
            // IsReference and DisplayIndex are assigned directly to their fields and raise no
            // notification.
            _isReference = from._isReference;
            BaseSQLRequest = from._baseSqlRequest;
            _displayIndex = from._displayIndex;
            AsciiReportId = from._asciiReportId;
            AsciiReportName = from._asciiReportName;
            // An existing collection is cleared in place rather than replaced, so views bound to
            // Attributes keep the same instance and see the reset.
            if (this._attributes == null)
                _attributes = new ObservableCollection<HN_SumListAttribute>();
            else
                _attributes.Clear();
            foreach (HN_SumListAttribute a in from._attributes)
            {
                // Each attribute is a new copy with its values and checked state, so later edits
                // to either category do not reach the other's attributes.
                HN_SumListAttribute newAtt = new HN_SumListAttribute(a, true);
                _attributes.Add(newAtt);
            }
        }
        public void OnPropertyChanged(string propertyName)
        { this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName)); }
        #endregion
    }
}
