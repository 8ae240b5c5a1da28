using System;
using System.Runtime.CompilerServices;


namespace Kernel.dotnet
{
    public class H_ArticleExpressionPtr : NotifyingArticleExpressionPtrBase
    {
        
        /// <summary>
        /// The native pt_type value is cast straight to ePermanentData, so the two enums must keep
        /// matching numeric values.
        /// </summary>
        public unsafe ePermanentData DataType
        {
            get
            {
				Kernel.dotnet.MemoryBuffer.CCS_pt_type res =  (Kernel.dotnet.MemoryBuffer.CCS_pt_type)Module1.hus(pointer );
                System.GC.KeepAlive(this); return (Kernel.dotnet.ePermanentData)res; 
            }
            
            set
            {
				Module1.hut(pointer, (Kernel.dotnet.MemoryBuffer.CCS_pt_type)value);
                // Raised after every set, even when the value did not change.
                OnPropertyChanged("DataType");	
            }
            
            
        }
    }
    
}
