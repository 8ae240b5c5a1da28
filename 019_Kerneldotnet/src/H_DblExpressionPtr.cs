/*
 * A native double expression whose value binds through PropertyChanged: the getter reads hwg each
 * time, and the setter writes through hwf and then raises the event.
 */
using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_DblExpressionPtr : NotifyingDblExpressionPtrBase
    {
        public unsafe H_DblExpressionPtr(H_DblExpression* t) : base(t) { }

        /// <summary>A new native expression of the value; the list it is added to takes it over.</summary>
        public static unsafe H_DblExpressionPtr Create(double value)
        {
            // Setting Value raises PropertyChanged, but a new wrapper has no handlers yet, so
            // Create(2.5) just stores 2.5 natively.
            H_DblExpressionPtr res = new H_DblExpressionPtr((H_DblExpression*)Module1.CreateDblExpression());
            res.Value = value;
            return res;
        }
      	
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
                OnPropertyChanged("Value");
            }
        }
 
    }
}
