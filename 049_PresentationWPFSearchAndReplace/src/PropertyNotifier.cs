using System.ComponentModel;
using System.Runtime.CompilerServices;
using Kernel.dotnet;
using Kernel.dotnet.SearchAndReplace;

namespace Presentation.WPF.SearchAndReplace
{
    /// <summary>
    /// Base for view models bound by the dialog; a bound control refreshes only when the setter
    /// raises PropertyChanged with that property's name.
    /// </summary>
    public class PropertyNotifier : INotifyPropertyChanged
    {
        /// <summary>
        /// This event allows this class to be an  
        /// observable object... 
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This routine raises the event for this object's   
        /// properties. 
        /// </summary>
        /// <param name="propertyName">This string should be the name  
        /// of the property whose value changed, or null if all of the  
        /// properties have changed.</param>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Raise the PropertyChanged event, passing the name of the property whose value has changed.
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
