/*
 * Adds property-change notification to the choice wrapper. Subscribers are kept in one multicast
 * delegate, and OnPropertyChanged raises the event with this instance as sender and the given
 * property name, as H_Choice8Ptr does when its index changes.
 */
using Kernel.dotnet.SceneGraph;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet
{
  public class ObservableChoice8Base : Choice8Base, INotifyPropertyChanged
  {
      public unsafe ObservableChoice8Base(H_Choice8* t) : base(t) { }
    private PropertyChangedEventHandler propertyChangedHandler;

    public virtual event PropertyChangedEventHandler PropertyChanged
    {
      [MethodImpl(MethodImplOptions.Synchronized)]
      add
      {
        // The synchronized add and remove accessors lock on this instance, so concurrent
        // subscriptions are not lost.
        this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Combine(propertyChangedHandler, value);
        GC.KeepAlive(this);
      }
      [MethodImpl(MethodImplOptions.Synchronized)]
      remove
      {
        this.propertyChangedHandler = (PropertyChangedEventHandler) Delegate.Remove(propertyChangedHandler, value);
        GC.KeepAlive(this);
      }
    }

    [SpecialName]
    protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
    {
      // Reading the handler into a local keeps the null check and the call consistent if a handler
      // is removed meanwhile.
      PropertyChangedEventHandler propertyChanged = this.propertyChangedHandler;
      if (propertyChanged == null)
        return;
      propertyChanged(value0, value1);
    }

    public void OnPropertyChanged(string propertyName)
    {
      this.raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
