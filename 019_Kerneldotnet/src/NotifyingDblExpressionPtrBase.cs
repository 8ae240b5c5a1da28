/*
 * Makes double expression wrappers observable. H_DblExpressionPtr raises PropertyChanged through
 * OnPropertyChanged each time its Value setter has written to the native object, and listeners
 * subscribe through the synchronized add and remove accessors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;


namespace Kernel.dotnet
{
    public class NotifyingDblExpressionPtrBase : DblExpressionPtrBase, INotifyPropertyChanged
    {
        public unsafe NotifyingDblExpressionPtrBase(H_DblExpression* t) : base(t) { }
		private PropertyChangedEventHandler propertyChangedHandler;
		
		public virtual event PropertyChangedEventHandler PropertyChanged
	    {
			[MethodImpl(MethodImplOptions.Synchronized)]
	        add
	        {
				// Delegate.Combine returns a new delegate, so the field is replaced rather than
				// changed in place, and a raise already holding the old delegate still calls the
				// old set of handlers.
				propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Combine(propertyChangedHandler, value);
				System.GC.KeepAlive(this); 
	        }

			[MethodImpl(MethodImplOptions.Synchronized)]
	        remove
	        {
				propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
				System.GC.KeepAlive(this); 
	        }

		}
	    
	    #region RaiseEventHandler
	    
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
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
