/*
 * Adds INotifyPropertyChanged to article expression wrappers. Handlers are kept in one multicast
 * delegate, and OnPropertyChanged, which derived setters call after a native write, sends the
 * event with this wrapper as sender.
 */
using System;
using System.Runtime.CompilerServices;
using System.ComponentModel;


namespace Kernel.dotnet
{
    public class NotifyingArticleExpressionPtrBase : ArticleExpressionPtrBase, INotifyPropertyChanged
    {
        public unsafe NotifyingArticleExpressionPtrBase(H_ArticleExpression* t) : base(t) { }
		private PropertyChangedEventHandler propertyChangedHandler;
		
		public virtual event PropertyChangedEventHandler PropertyChanged
	    {
			// Synchronized locks this instance, so concurrent add and remove calls do not lose
			// handlers. Delegate.Combine with a null value leaves the list as it was.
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
			// The local copy keeps a handler removed on another thread between the null test and
			// the call from causing a NullReferenceException.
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
