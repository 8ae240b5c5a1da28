/*
 * Holds a database id's fabricator prefix and raises PropertyChanged for "Name" whenever the name
 * changes; HN_DbIDModel listens and passes it on as "Prefix".
 */
using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// The fabricator prefix of a database id ("K", "A", ...); the pickers bind their prefix
    /// combo box to its Name.
    /// </summary>
    public class HN_DbIdFabricator : INotifyPropertyChanged
    {
        private string _name;

        public HN_DbIdFabricator()
        {
        }

        public HN_DbIdFabricator(string name)
        {
            _name = name;
        }

        public string Name
        {
            get { return _name; }
            set
            {
                // An equal value raises no event, so setting "K" again leaves bindings quiet.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("Name");
                }
            }
        }

        public override string ToString()
        {
            // Null without a name; HN_DbIDModel.ToString then gives "\12" for code 12.
            return _name;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Read once, so a handler removed in between can't make the call fail.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
