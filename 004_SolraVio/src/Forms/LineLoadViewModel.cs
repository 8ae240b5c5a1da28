/*
 * Exposes one WireframeLineLoad to data binding as double properties: its safety factor, distance,
 * length, and start and end force components. Each getter reads the wrapped load. Each setter
 * writes to the load and then raises PropertyChanged with that property's own name, so a bound
 * form can see the change. While no load is assigned, every getter reports 0, but the setters
 * write straight to the load, so LineLoad must be assigned before any of them is set.
 */
using System.ComponentModel;
using Kernel.dotnet.Wireframe;

namespace SolraVio.Forms
{
    public class LineLoadViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// The wrapped load; every forwarding property reads and writes this object directly, and
        /// the view model keeps no values of its own.
        /// </summary>
        private WireframeLineLoad _lineLoad;

        public WireframeLineLoad LineLoad
        {
            get => _lineLoad;
            // Replacing the load raises a notification under the name LineLoad only; the names
            // passed to PropertyChangedEventArgs are string literals and must match the property
            // names for bindings to react.
            set
            {
                _lineLoad = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("LineLoad"));
            }
        }

        public double SafetyFactor
        {
            // The null check lets a form bind before a load is set: each getter then yields 0
            // instead of throwing.
            get => _lineLoad is null ? 0 : _lineLoad.SafetyFactor;
            set
            {
                _lineLoad.SafetyFactor = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SafetyFactor"));
            }
        }

        public double Distance
        {
            get => _lineLoad is null ? 0 : _lineLoad.Distance;
            set
            {
                _lineLoad.Distance = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Distance"));
            }
        }

        public double Length
        {
            get => _lineLoad is null ? 0 : _lineLoad.Length;
            set
            {
                _lineLoad.Length = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Length"));
            }
        }

        /// <summary>
        /// Force components are forwarded one axis at a time, X, Y and Z for the start and again
        /// for the end, each to the member of the load with the same name.
        /// </summary>
        public double ForceStartX
        {
            get => _lineLoad is null ? 0 : _lineLoad.ForceStartX;
            set
            {
                _lineLoad.ForceStartX = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ForceStartX"));
            }
        }

        public double ForceStartY
        {
            get => _lineLoad is null ? 0 : _lineLoad.ForceStartY;
            set
            {
                _lineLoad.ForceStartY = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ForceStartY"));
            }
        }

        public double ForceStartZ
        {
            get => _lineLoad is null ? 0 : _lineLoad.ForceStartZ;
            set
            {
                _lineLoad.ForceStartZ = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ForceStartZ"));
            }
        }

        public double ForceEndX
        {
            get => _lineLoad is null ? 0 : _lineLoad.ForceEndX;
            set
            {
                _lineLoad.ForceEndX = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ForceEndX"));
            }
        }

        public double ForceEndY
        {
            get => _lineLoad is null ? 0 : _lineLoad.ForceEndY;
            set
            {
                _lineLoad.ForceEndY = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ForceEndY"));
            }
        }

        public double ForceEndZ
        {
            get => _lineLoad is null ? 0 : _lineLoad.ForceEndZ;
            set
            {
                _lineLoad.ForceEndZ = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ForceEndZ"));
            }
        }

        /// <summary>
        /// Raised by every setter after the value is stored, even when the new value equals the old
        /// one.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
