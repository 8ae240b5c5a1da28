/*
 * Holds one patch's display text and its install progress so a WPF view can bind to it. State and
 * the four installation properties raise PropertyChanged on every set, even when the value is
 * unchanged, so a bound progress view refreshes each time something writes to them. Name,
 * Description and DescriptionRTF raise nothing, so set them before the object is bound.
 * OnPropertyChanged lets outside code raise the event for any property name through the same
 * raise_PropertyChanged path.
 */
namespace Kernel.dotnet.AutoUpdateDB
{
    using System.ComponentModel;
    using System.Windows;

    public class HN_Patch : INotifyPropertyChanged
    {
        private string _name;

        private string _description;

        private string _descriptionRTF;

        private ePatchState _state;

        private string _permanentDataInstallation;

        private string _resourceDataInstallation;

        private int _percentageInstallation;

        private int _maximumDataInstallation;

        /// <summary>
        /// Set without notification: a binding shows the value present when it first reads it, not
        /// later changes.
        /// </summary>
        public string Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }

        public string Description
        {
            get
            {
                return this._description;
            }
            set
            {
                this._description = value;
            }
        }

        public string DescriptionRTF
        {
            get
            {
                return this._descriptionRTF;
            }
            set
            {
                this._descriptionRTF = value;
            }
        }

        public ePatchState State
        {
            get
            {
                return this._state;
            }
            set
            {
                this._state = value;
                // Raised after the field is written, so handlers that read State see the new
                // value.
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("State"));
            }
        }

        public string PermanentDataInstallation
        {
            get
            {
                return this._permanentDataInstallation;
            }
            set
            {
                this._permanentDataInstallation = value;
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("PermanentDataInstallation"));
            }
        }

        public string ResourceDataInstallation
        {
            get
            {
                return this._resourceDataInstallation;
            }
            set
            {
                this._resourceDataInstallation = value;
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("ResourceDataInstallation"));
            }
        }

        public int PercentageInstallation
        {
            get
            {
                return this._percentageInstallation;
            }
            set
            {
                this._percentageInstallation = value;
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("PercentageInstallation"));
            }
        }

        public int MaximumDataInstallation
        {
            get
            {
                return this._maximumDataInstallation;
            }
            set
            {
                this._maximumDataInstallation = value;
                this.raise_PropertyChanged(this, new PropertyChangedEventArgs("MaximumDataInstallation"));
            }
        }

        /// <summary>
        /// Declared virtual so a derived class can override how handlers are added and removed.
        /// </summary>
        public virtual event PropertyChangedEventHandler PropertyChanged;

        public HN_Patch()
        {
        }

        /// <summary>
        /// Raises PropertyChanged for any name, with this object as sender. Passing null or an
        /// empty string is the usual way to tell WPF bindings that all properties changed.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        protected virtual void raise_PropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The handler list is copied to a local first, so an unsubscribe on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(sender, e);
            }
        }
    }
}
