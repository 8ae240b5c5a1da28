/*
 * Holds the limit settings for the X and Y axes: a relative and an absolute value each, flags that
 * switch the absolute limits on, a split-axis flag and a formula index per axis. Every setter
 * raises PropertyChanged with the property's name, so bound views update on each change. CopyFrom
 * moves all nine settings from another instance through these setters.
 */
using Kernel.dotnet.Database;
using System.Reflection.Emit;


using System;
using System.ComponentModel;

using System.Windows;

namespace Framework3D.Static3D
{
	[Serializable]    //for Clone generation
	public class Static3DLimits : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Defaults: both relative limits 200, both absolute limits 3, all flags true and both
        /// formula indices -1.
        /// </summary>
        int _RelativeX = 200;
        public int RelativeX
        {
            get
            {
                return _RelativeX;
            }
            set
            {
                _RelativeX = value;
                // The event is raised on every assignment, even when the value does not change.
                // The name string must match the property name, or listeners keyed on that name
                // will miss the change.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("RelativeX"));
            }
        }


        /// <summary>
        /// Absolute limit for X; AbsoluteXIsActive switches it on.
        /// </summary>
        int _AbsoluteX = 3;
        public int AbsoluteX
        {
            get
            {
                return _AbsoluteX;
            }
            set
            {
                _AbsoluteX = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AbsoluteX"));
            }
        }

        /// <summary>
        /// Relative limit for Y, the counterpart of RelativeX.
        /// </summary>
        int _RelativeY = 200;
        public int RelativeY
        {
            get
            {
                return _RelativeY;
            }
            set
            {
                _RelativeY = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("RelativeY"));
            }
        }

        /// <summary>
        /// Absolute limit for Y; AbsoluteYIsActive switches it on.
        /// </summary>
        int _AbsoluteY = 3;
        public int AbsoluteY
        {
            get
            {
                return _AbsoluteY;
            }
            set
            {
                _AbsoluteY = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AbsoluteY"));
            }
        }

        /// <summary>
        /// Starts true, so the X absolute limit is active by default.
        /// </summary>
        bool _AbsoluteXIsActive = true;
        public bool AbsoluteXIsActive
        {
            get
            {
                return _AbsoluteXIsActive;
            }
            set
            {
                _AbsoluteXIsActive = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AbsoluteXIsActive"));
            }
        }

        /// <summary>
        /// Starts true, so the Y absolute limit is active by default.
        /// </summary>
        bool _AbsoluteYIsActive = true;
        public bool AbsoluteYIsActive
        {
            get
            {
                return _AbsoluteYIsActive;
            }
            set
            {
                _AbsoluteYIsActive = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("AbsoluteYIsActive"));
            }
        }

        /// <summary>
        /// Starts true; it is raised and copied like the other settings.
        /// </summary>
        bool _SplitAxis = true;
        public bool SplitAxis
        {
            get
            {
                return _SplitAxis;
            }
            set
            {
                _SplitAxis = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SplitAxis"));
            }
        }

        /// <summary>
        /// Starts at -1 until a formula index is assigned.
        /// </summary>
        int _FormulaX = -1;
        public int FormulaX
        {
            get
            {
                return _FormulaX;
            }
            set
            {
                _FormulaX = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("FormulaX"));
            }
        }

        /// <summary>
        /// Starts at -1, like FormulaX.
        /// </summary>
        int _FormulaY = -1;
        public int FormulaY
        {
            get
            {
                return _FormulaY;
            }
            set
            {
                _FormulaY = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("FormulaY"));
            }
        }

        /// <summary>
        /// Copying goes through the setters, so listeners on this instance get nine PropertyChanged
        /// events. Listeners on src are not copied. src must not be null.
        /// </summary>
        public void CopyFrom(Static3DLimits src)
        {
            RelativeX = src.RelativeX;
            RelativeY = src.RelativeY;
            AbsoluteX = src.AbsoluteX;
            AbsoluteY = src.AbsoluteY;
            AbsoluteXIsActive = src.AbsoluteXIsActive;
            AbsoluteYIsActive = src.AbsoluteYIsActive;
            SplitAxis = src.SplitAxis;
            FormulaX = src.FormulaX;
            FormulaY = src.FormulaY;
        }
    }
}
