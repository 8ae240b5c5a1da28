/*
 * Adds PropertyChanged notification to a native-handle wrapper built from a DbId pointer.
 * Subscribers are kept in one combined delegate. OnPropertyChanged raises the event with this
 * object as sender and the given property name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{
    public class ObservableObject : NativeHandleWrapper, INotifyPropertyChanged
    {
        public unsafe ObservableObject(DbId* t) : base(t) { }
        private PropertyChangedEventHandler propertyChangedHandler;

        public virtual event PropertyChangedEventHandler PropertyChanged
        {
            // Synchronized add and remove lock on the instance, so concurrent subscriptions do not
            // lose each other's changes to the combined delegate.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
                GC.KeepAlive(this);
            }
        }

        protected virtual void raise_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The handler is read into a local first, so a concurrent remove cannot null it
            // between the check and the call.
            PropertyChangedEventHandler handler = propertyChangedHandler;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        public void OnPropertyChanged(string propertyName)
        {
            raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
