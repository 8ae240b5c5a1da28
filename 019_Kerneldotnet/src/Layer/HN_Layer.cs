/*
 * Wraps a native layer as a bindable object: Selected, ReadOnly, Visible, Name and Color raise
 * PropertyChanged. Selected and Visible also pass their new value to the native layer through
 * Module1, but only while a layer pointer is held. ReadOnly, the names and the color live only in
 * managed fields. Subscriptions take a lock on the instance, and every raise goes through
 * raise_PropertyChanged, which NotifyPropertyChanged also uses for any name a caller gives.
 */
using GlmSharp;
using Kernel.dotnet.MathUtils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Layer
{
    public class HN_Layer: INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// While this is null, Selected and Visible skip their native call but still update the
        /// field and raise the event.
        /// </summary>
        private unsafe JALDENOR_Layer* _layer;
        private string _name;
        private string _exportName;
        private bool _selected;
        private bool _readOnly;
        Image _lightBulb;
        private bool _visible;
        private System.ValueType _color;
        internal unsafe JALDENOR_Layer* GetJALDENORLayer()
        {
            return _layer;
        }

        /// <summary>
        /// Returns the native layer address as an IntPtr, zero when no layer is held.
        /// </summary>
        public unsafe IntPtr GetJALDENORLayerAsIntPtr()
        {
            JALDENOR_Layer* raw = _layer;
            IntPtr ptr = (IntPtr)raw;
            GC.KeepAlive(this);
            return ptr;
        }

        /// <summary>
        /// Does nothing for either flag, so Dispose and the finalizer free nothing, the native
        /// layer included.
        /// </summary>
        protected virtual void Dispose([MarshalAs(UnmanagedType.I1)] bool disposing)
        {
        }

        ~HN_Layer()
        {
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }

        public unsafe bool Selected
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return _selected;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                // Only a real change does anything: setting the same value calls nothing natively
                // and raises no event.
                if (_selected != value)
                {
                    _selected = value;
                    JALDENOR_Layer* p = _layer;
                    if (p != null)
                    {
                        Module1.gyw(p, value);
                    }
                    string value0 = "Selected";
                    PropertyChangedEventArgs value1 = new PropertyChangedEventArgs(value0);
                    raise_PropertyChanged(this, value1);
                }
            }
        }

        public bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return _readOnly;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                if (_readOnly != value)
                {
                    _readOnly = value;
                    // The event is raised for "ReadOnly" and also for "Locked", so listeners that
                    // check for either name see the change.
                    raise_PropertyChanged(this, new PropertyChangedEventArgs("ReadOnly"));
                    string value0 = "Locked";
                    PropertyChangedEventArgs value1 = new PropertyChangedEventArgs(value0);
                    raise_PropertyChanged(this, value1);
                }
            }
        }

        public unsafe bool Visible
        {
            [return: MarshalAs(UnmanagedType.I1)]
            get
            {
                return _visible;
            }
            [param: MarshalAs(UnmanagedType.I1)]
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    JALDENOR_Layer* p = _layer;
                    if (p != null)
                    {
                        Module1.gyu(p, value);
                    }
                    string value0 = "Visible";
                    PropertyChangedEventArgs value1 = new PropertyChangedEventArgs(value0);
                    raise_PropertyChanged(this, value1);
                }
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // Strings compare by value, so setting an equal name raises nothing.
                if (_name != value)
                {
                    _name = value;
                    raise_PropertyChanged(this, new PropertyChangedEventArgs("Name"));
                }
            }
        }

        public string ExportName
        {
            get
            {
                return _exportName;
            }
            set
            {
                // ExportName raises no event, so listeners are not told when it changes.
                _exportName = value;
            }
        }

        public ValueType Color
        {
            get
            {
                return _color;
            }
            set
            {
                // Unlike the other setters, Color raises the event on every set, even when the
                // same value is given again.
                _color = value;
                raise_PropertyChanged(this, new PropertyChangedEventArgs("Color"));
            }
        }

        public void NotifyPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        private PropertyChangedEventHandler threadsafe_propertyChanged;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // MethodImplOptions.Synchronized on an instance accessor locks on this object, so
            // concurrent add and remove calls do not lose handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                threadsafe_propertyChanged = (PropertyChangedEventHandler) Delegate.Combine(threadsafe_propertyChanged, value);

                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                threadsafe_propertyChanged = (PropertyChangedEventHandler) Delegate.Remove(threadsafe_propertyChanged, value);

                GC.KeepAlive(this);
            }
        }

        [SpecialName]
        protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
        {
            // ?. reads the field once, so an event with no subscribers is skipped and a handler
            // removed during the call cannot cause a null call.
            threadsafe_propertyChanged?.Invoke(value0, value1);
        }
    }
}
