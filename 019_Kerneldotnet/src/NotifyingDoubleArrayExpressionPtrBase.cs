/*
 * Gives double array expression wrappers a PropertyChanged event kept in one delegate with locked
 * add and remove. Unlike its sibling bases it has no OnPropertyChanged, so derived code raises
 * through raise_PropertyChanged with its own sender and arguments.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;


namespace Kernel.dotnet
{
    public class NotifyingDoubleArrayExpressionPtrBase : DoubleArrayExpressionPtrBase, INotifyPropertyChanged
    {
        public unsafe NotifyingDoubleArrayExpressionPtrBase(H_DblArrayExpression* t) : base(t) { }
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
				propertyChangedHandler = (PropertyChangedEventHandler)Delegate.Remove(propertyChangedHandler, value);
				System.GC.KeepAlive(this); 
	        }

		}
	    
	    #region RaiseEventHandler
	    
		protected virtual void raise_PropertyChanged(object value0, PropertyChangedEventArgs value1)
		{
			// The field is read once, so a handler list emptied during the call does not make it
			// throw.
			PropertyChangedEventHandler methodOuts0 = propertyChangedHandler;
			if(methodOuts0 != null)
				methodOuts0.Invoke(value0, value1);
		}
	    #endregion
	    
    }
}
