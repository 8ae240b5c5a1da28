using System;
using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// Creates an Object class with id and name for the data types.
    /// </summary>
    public class HN_DataType : INotifyPropertyChanged
    {
        /// <summary>
        /// data types class constructor
        /// </summary>
        /// <param name="name"></param>
        /// <param name="typeId"></param>
        public HN_DataType(string name, int typeId)
        {
            // The fields are set directly, so construction raises no PropertyChanged.
            _name = name;
            _id = typeId;
        }

        int _id;

        /// <summary>
        /// Gets or sets the Id
        /// </summary>
        public virtual int Id
        {
            get
            {
                return _id;
            }
            set
            {
                // Notification fires only on a real change, so assigning the same Id again raises
                // nothing.
                if (value != _id)
                {
                    _id = value;
                    OnPropertyChanged("Id");
                }
            }
        }

        string _name;
        /// <summary>
        /// Gets or sets the data types name
        /// </summary>
        public virtual string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // String != compares by value, ordinal and case-sensitive, so "abc" replaced by
                // "ABC" notifies, while an equal string in a new instance does not.
                if (value != _name)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }
        /// <summary>
        /// Compares two objects
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public override bool Equals(object o)
        {
            // Two items are equal only when both Id and Name match. A null argument or
            // DBNull.Value, as read from a data row, compares unequal.
            if (o == null)
            {
                return false;
            }
            if (o == DBNull.Value)
            {
                return false;
            }
            HN_DataType other = o as HN_DataType;
            if (other == null)
            {
                return false;
            }
            if (other._id != this._id)
            {
                return false;
            }
            if (other._name != this._name)
            {
                return false;
            }
            return true;
        }

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Property Changed
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// On Property Changed
        /// </summary>
        /// <param name="propertyName"></param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The handler is copied to a local so that an unsubscribe on another thread between
            // the check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
