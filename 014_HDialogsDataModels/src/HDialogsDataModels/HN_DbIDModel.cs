using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// A database id as the dialogs edit it: fabricator prefix, code and the description that
    /// belongs to it. The prefix object is kept for the life of the model, so bindings to its
    /// Name stay valid.
    /// </summary>
    public class HN_DbIDModel : INotifyPropertyChanged
    {
        private readonly HN_DbIdFabricator _prefix;
        private string _code;
        private string _description;

        public HN_DbIDModel()
            : this(null, null, null)
        {
        }

        public HN_DbIDModel(string prefix, string code, string description)
        {
            _prefix = new HN_DbIdFabricator(prefix);
            _prefix.PropertyChanged += (s, e) => OnPropertyChanged("Prefix");
            _code = code;
            _description = description;
        }

        public HN_DbIdFabricator Prefix
        {
            get { return _prefix; }
        }

        public string Code
        {
            get { return _code; }
            set
            {
                if (_code != value)
                {
                    _code = value;
                    OnPropertyChanged("Code");
                }
            }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        /// The id as the database writes it: prefix, backslash, code ("K\12").
        /// </summary>
        public override string ToString()
        {
            return _prefix.Name + @"\" + _code;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
