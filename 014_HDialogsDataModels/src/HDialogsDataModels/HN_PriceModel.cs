/*
 * Wraps a native price in a private 168-byte native copy. The constructor allocates and constructs
 * that block, then calls akjj with the held copy first and the given price second. FromNative
 * repeats that call, ToNative calls akjj with the caller's price first, and GetNativePrice hands
 * out the held pointer itself. Disposing frees the block and clears the pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;

namespace HDialogsDataModels 
{
	unsafe public class HN_PriceModel: BRANEREN_PriceModel, IDisposable
	{  
		private H_Price* _nativePrice;
		private PropertyChangedEventHandler PropertyChangedEvent;



		//managed Constructors
		public unsafe HN_PriceModel(H_Price* price)
		{
			H_Price* H_Price_Native = (H_Price*) HModelManageDialogNative.swig.@new(168);

			// If the native constructor throws, constructed stays false and the finally frees the
			// raw 168-byte block. On success the block belongs to _nativePrice.
			bool constructed = false;
			try
			{
				// A null allocation leaves _nativePrice null.
				_nativePrice = H_Price_Native != null ? MNH_Price.akjk(H_Price_Native) : null;
				constructed = true;
			}
			finally
			{
				if(!constructed)
					HModelManageDialogNative.swig.delete((void*) H_Price_Native, 168);
			}

            HModelManageDialogNative.swig.akjj(_nativePrice, price);
        }

	   


		//managed methods
		private unsafe void DeletePriceNative()
		{
			// Frees the same 168 bytes the constructor allocated. Clearing the field stops
			// GetNativePrice from returning the freed address afterwards.
			HModelManageDialogNative.swig.delete((void*) _nativePrice, 168);
			_nativePrice = null;
		}
		


	   public unsafe void FromNative(H_Price* price)
	   {

           HModelManageDialogNative.swig.akjj(_nativePrice, price);
       }

       public unsafe void ToNative(H_Price* price)
	   {
		   HModelManageDialogNative.swig.akjj(price, _nativePrice);
	   }
	   
	   public unsafe H_Price* GetNativePrice()
	   {
		   // Returns the owned pointer itself, which becomes null after Dispose.
		   return _nativePrice;
	   }
	   
	   public virtual unsafe event PropertyChangedEventHandler PropertyChanged
	   {
		   [MethodImpl(MethodImplOptions.Synchronized)]
		   add
		   {
				PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Combine(PropertyChangedEvent, value);
		   }
		   [MethodImpl(MethodImplOptions.Synchronized)]
		   remove
		   {
				PropertyChangedEvent = (PropertyChangedEventHandler)System.Delegate.Remove(PropertyChangedEvent, value);
		   }
	   }

	   
	   [SpecialName]
	   protected virtual void raise_PropertyChanged(Object value0, PropertyChangedEventArgs value1)
	   {
		   PropertyChangedEventHandler eventHandler = PropertyChangedEvent;
		   if(eventHandler != null)
		   {
			   eventHandler(value0, value1);
			   return;
		   }
		   
		   return;
	   }

	

	   protected void OnPropertyChanged(String propertyName)
	   {
		   raise_PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	   }


	   [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (!disposing)
            {
                Dispose_ThrowsException();
            }
            else
            {
                Dispose_CleansUpUnmanaged();
            }
        }

        private void Dispose_ThrowsException()
        {
            ((IDisposable)this).Dispose();
        }

        private void Dispose_CleansUpUnmanaged()
        {
            DeletePriceNative();
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

	}

}
