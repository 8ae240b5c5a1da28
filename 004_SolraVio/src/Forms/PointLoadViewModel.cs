/*
 * Wraps one wireframe point load for data binding. Each double property reads or writes the
 * matching field of the wrapped load and raises PropertyChanged under its own name. A load is
 * attached through PointLoad, whose setter raises only the PointLoad name, so bindings to the
 * individual values are not told that they changed when another load is attached. While no load is
 * attached, every value reads as zero.
 */
using Kernel.dotnet.Wireframe;
using System.ComponentModel;

namespace SolraVio.Forms
{
    /// <summary>
    /// Nothing here checks ranges. Any double, including a negative value or NaN, is written
    /// straight to the load.
    /// </summary>
    public class PointLoadViewModel : INotifyPropertyChanged
    {
        // Model
        private WireframePointLoad _pointLoad = null; 

        // Properties
        public event PropertyChangedEventHandler PropertyChanged;

        public PointLoadViewModel() { }

        public WireframePointLoad PointLoad
        {
            get { return _pointLoad; }
            set
            {
                // There is no equality check, so assigning the same load again still raises
                // PropertyChanged.
                _pointLoad = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(PointLoad)));
            }
        }

        public double SafetyFactor
        {
            // Returns zero when no load is attached, so a bound control shows 0 instead of failing
            // on a null load.
            get { return _pointLoad != null ? _pointLoad.SafetyFactor : 0; }
            // With no load attached the setters drop the value, as the getters show zero; an
            // unchanged value is not checked, so every other assignment raises PropertyChanged.
            set
            {
                if (_pointLoad == null) return;
                _pointLoad.SafetyFactor = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SafetyFactor)));
            }
        }

        public double Distance
        {
            // Distance and each force and moment below follow the same pattern as SafetyFactor,
            // differing only in the load field they use.
            get { return _pointLoad != null ? _pointLoad.Distance : 0; }
            set
            {
                if (_pointLoad == null) return;
                _pointLoad.Distance = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Distance)));
            }
        }

        public double ForceX
        {
            get { return _pointLoad != null ? _pointLoad.ForceX : 0; }
            set
            {
                if (_pointLoad == null) return;
                // Only the component that was written is announced, so bindings to the other
                // components are not refreshed.
                _pointLoad.ForceX = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ForceX)));
            }
        }

        public double ForceY
        {
            get { return _pointLoad != null ? _pointLoad.ForceY : 0; }
            set
            {
                if (_pointLoad == null) return;
                _pointLoad.ForceY = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ForceY)));
            }
        }

        public double ForceZ
        {
            get { return _pointLoad != null ? _pointLoad.ForceZ : 0; }
            set
            {
                if (_pointLoad == null) return;
                _pointLoad.ForceZ = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ForceZ)));
            }
        }

        public double MomentX
        {
            get { return _pointLoad != null ? _pointLoad.MomentX : 0; }
            set
            {
                if (_pointLoad == null) return;
                _pointLoad.MomentX = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MomentX)));
            }
        }

        public double MomentY
        {
            get { return _pointLoad != null ? _pointLoad.MomentY : 0; }
            set
            {
                if (_pointLoad == null) return;
                _pointLoad.MomentY = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MomentY)));
            }
        }

        public double MomentZ
        {
            get { return _pointLoad != null ? _pointLoad.MomentZ : 0; }
            set
            {
                if (_pointLoad == null) return;
                _pointLoad.MomentZ = value;

                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(MomentZ)));
            }
        }

    }
}
