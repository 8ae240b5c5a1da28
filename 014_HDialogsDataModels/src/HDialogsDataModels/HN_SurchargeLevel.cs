/*
 * A bindable surcharge step made of a level and a value, both doubles, that copies to and from a
 * native H_SurchargeLevel. FromNative writes the fields directly, so loading from the kernel
 * raises no PropertyChanged. Edits made through the properties do raise it. ToNative writes both
 * fields back, completing a round trip.
 */
using System.ComponentModel;

namespace HDialogsDataModels
{
    public class HN_SurchargeLevel : BRANEREN_SurchargeLevel
    {
        /// <summary>
        /// Level and Value start at 0.0 until FromNative or the setters assign them.
        /// </summary>
        public unsafe HN_SurchargeLevel()
        {
        }

        public unsafe void FromNative(H_SurchargeLevel* surchargeLevel)
        {

            // Writing the fields rather than the properties keeps the load silent for bound views.
            this._level = NativeApi.GetSurchargeLevelLevel(surchargeLevel);
   
            this._value = NativeApi.GetSurchargeLevelValue(surchargeLevel);
   
        }

        public unsafe void ToNative(H_SurchargeLevel* surchargeLevel)
        {
   
            // Level is written before Value. Both come from the current fields, including any
            // edits made through the setters.
            NativeApi.SetSurchargeLevelLevel(surchargeLevel, this._level);
            NativeApi.SetSurchargeLevelValue(surchargeLevel, this._value);      
        }
        
        private double _level;
        public double Level
        {
            get
            {
                return this._level;
            }
            set
            {
                // This is an exact double comparison. Because NaN never equals itself, assigning
                // NaN raises the event every time.
                if (this._level != value)
                {
                    this._level = value;
                    this.OnPropertyChanged("Level");
                }
            }
        }

        private double _value;
        public double Value
        {
            get
            {
                return this._value;
            }
            set
            {
                if (this._value != value)
                {
                    this._value = value;
                    this.OnPropertyChanged("Value");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
