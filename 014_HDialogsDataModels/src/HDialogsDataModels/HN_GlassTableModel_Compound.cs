/*
 * Models a named group of layers. The Components list object never changes; only its contents do,
 * and adding or removing layers raises no PropertyChanged. Only a changed Name notifies listeners.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace HDialogsDataModels
{
    /// <summary>
    /// A named group of layers inside a glass table's build-up.
    /// </summary>
    public class HN_GlassTableModel_Compound : BRANEREN_GlassTableModel_Compound
    {
        private string _name;

        /// <summary>
        /// Callers fill this list directly, as FromNative does with each layer it reads.
        /// </summary>
        public List<BRANEREN_GlassTableModel_Component> Components { get; } = new List<BRANEREN_GlassTableModel_Component>();

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name != value)
                {
                    _name = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
