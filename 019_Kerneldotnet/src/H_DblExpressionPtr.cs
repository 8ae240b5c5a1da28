using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_DblExpressionPtr : NotifyingDblExpressionPtrBase
    {
      	
        /// <summary>
        /// Reads are forwarded to native code each time and are not cached.
        /// </summary>
        public unsafe double Value
        {
            get
            {
				double res = Module1.hwg(pointer); ;
                System.GC.KeepAlive(this); return res; 
            }
            set
            {
				Module1.hwf(pointer, value);
                // Notifies after the native write, even when the value is unchanged.
                OnPropertyChanged("Value");
            }
        }
 
    }
}
