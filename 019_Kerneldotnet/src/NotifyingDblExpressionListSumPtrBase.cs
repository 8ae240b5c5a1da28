/*
 * Gives double expression list sums a PropertyChanged event. Subscribers join one delegate under a
 * lock on the instance, and OnPropertyChanged builds event arguments from a property name and
 * hands them to raise_PropertyChanged, which derived classes can override.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;


namespace Kernel.dotnet
{
    public class NotifyingDblExpressionListSumPtrBase : DblExpressionListSumPtrBase, INotifyPropertyChanged
    {
        public unsafe NotifyingDblExpressionListSumPtrBase(H_DblExpressionListSum* t) : base(t) { }
		private PropertyChangedEventHandler propertyChangedHandler;
		
		public virtual event PropertyChangedEventHandler PropertyChanged
	    {
			[MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
				propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
				System.GC.KeepAlive(this); 
	        }

			[MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
				// Removing a handler that was never added leaves the list unchanged.
				propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
				System.GC.KeepAlive(this); 
	        }

		}
	    
	    #region RaiseEventHandler
	    
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// Nothing happens when no handler is attached.
			PropertyChangedEventHandler methodOuts0 = propertyChangedHandler;
			if(methodOuts0 != null)
				methodOuts0.Invoke(value0, value1);
		}
        
	    public void OnPropertyChanged(string propertyName)
	    {
			raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	    }
	    #endregion
	    
    }
}
