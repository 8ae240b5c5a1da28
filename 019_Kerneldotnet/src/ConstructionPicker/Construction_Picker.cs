using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Media;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Kernel.dotnet.Error;
using static global::Module1;
namespace Kernel.dotnet.ConstructionPicker
{
    /// <summary>
    /// C# version of the construction picker element
    /// </summary>
    public class HM_PickerElement : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Type of the element
        /// </summary>
        private eElementType _type;

        /// <summary>
        /// Name of the construction
        /// </summary>
        private string _description;

        /// <summary>
        /// Help description of the construction
        /// </summary>
        private string _helpDescription;

        /// <summary>
        /// Id of the construction
        /// </summary>
        private string _id;

        /// <summary>
        /// Date of the last modification of the construction
        /// </summary>
        private string _lastModification;

        /// <summary>
        /// Image of 3D cross-section of the construction
        /// </summary>
        private System.Windows.Media.Imaging.BitmapImage _img;

        /// <summary>
        /// True if the item is selected inside the list, false otherwise
        /// </summary>
        private bool _isItemSelected;

        /// <summary>
        /// True if the item can contain other elements, false otherwise
        /// </summary>
        private bool _isContainer;

        /// <summary>
        /// True if the item will be flipped after the selection
        /// </summary>
        private bool _hasToBeFlipped;

        /// <summary>
        /// Index number for displaying the elements at the right order
        /// </summary>
        private int _indexOrder;

        /// <summary>
        /// Backing delegate for PropertyChanged; it stays null while there are no subscribers.
        /// </summary>
        private PropertyChangedEventHandler _propertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Add and remove lock on this instance, so concurrent subscriptions do not lose
            // handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value);
                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // The handler is copied to a local so that an unsubscribe on another thread between
            // the null check and the call cannot cause a null call.
            var handler = _propertyChanged;
            if (handler != null)
            {
                handler(value0, value1);
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        /// <param name="d">Description of the construction</param>
        /// <param name="i">Id of the construction</param>
        /// <param name="t">Type (toutes les constructions, favoris etc ...) </param>
        public HM_PickerElement(string d, string i, string lm, eElementType t)
        {
            // HelpDescription, IMG and the selection flags keep their defaults until set; IMG
            // stays null until an image is assigned.
            _description = d;
            _id = i;
            _type = t;
            _lastModification = lm;
            _img = null;
        }

        private void Finalize()
        {
        }

        /// <summary>
        /// Type, Description, ID, LastModification, IsContainer and IndexOrder raise no change
        /// notification, so a bound view does not refresh when they change after binding.
        /// </summary>
        public eElementType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        public System.Windows.Media.Imaging.BitmapImage IMG
        {
            get { return _img; }
            set
            {
                _img = value;
                // The name must match the property name exactly, or bindings will not refresh.
                var propertyname = "IMG";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        public string HelpDescription
        {
            get { return _helpDescription; }
            set
            {
                _helpDescription = value;
                var propertyname = "HelpDescription";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }

        public string LastModification
        {
            get { return _lastModification; }
            set { _lastModification = value; }
        }

        public bool IsItemSelected
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isItemSelected; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _isItemSelected = value;
                var propertyname = "IsItemSelected";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        public bool IsContainer
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _isContainer; }
            [param: MarshalAs(UnmanagedType.U1)]
            set { _isContainer = value; }
        }

        public bool HasToBeFlipped
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _hasToBeFlipped; }
            [param: MarshalAs(UnmanagedType.U1)]
            set
            {
                _hasToBeFlipped = value;
                var propertyname = "HasToBeFlipped";
                raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }

        public int IndexOrder
        {
            get { return _indexOrder; }
            set { _indexOrder = value; }
        }

        protected void OnPropertyChanged(string name)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Finalize has an empty body, so neither branch releases anything.
            if (!disposing)
                Finalize();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// C# version of the construction picker element
    /// </summary>
    public class HM_Construction : HM_PickerElement
    {
        public HM_Construction(string d, string i, string lm) : base(d, i, lm, eElementType.Construction)
        {

        }
    }

    /// <summary>
    /// C# version of the construction picker menu group
    /// </summary>
    public class HM_Group : HM_PickerElement
    {
        /// <summary>
        /// List of sub-groups
        /// </summary>
        private List<HM_Group> _group;

        /// <summary>
        /// List of constructions
        /// </summary>
        private ObservableCollection<HM_Construction> _constructions;

        public List<HM_Group> Groups
        {
            get { return _group; }
            set { _group = value; }
        }

        public ObservableCollection<HM_Construction> Constructions
        {
            get { return _constructions; }
            set { _constructions = value; }
        }

        /// <summary>
        /// Default constructors
        /// </summary>
        /// <param name="d">Name of the group</param>
        /// <param name="i">Id of the group</param>
        /// <param name="lm">Date of the last modification</param>
        public HM_Group(string d, string i, string lm) : base(d, i, lm, eElementType.Group)
        {
            bool constructed = false;
            try
            {
                // Groups are containers by default; IsContainer raises no notification.
                IsContainer = true;
                _group = new List<HM_Group>();
                _constructions = new ObservableCollection<HM_Construction>();
                constructed = true;
            }
            finally
            {
                // If setup throws, Dispose is called before the exception is rethrown; it frees
                // nothing here, and the exception still propagates.
                if (!constructed)
                {
                    Dispose(true);
                }
            }
        }
    }


}
