/*
 * Reads and writes the length of a native treatment through hrr and hrs, viewing the pointer as an
 * H_TreatmentInformation. GetReader returns null when HN_MemoryBufferReader.DecompressFrom does.
 */
using System;
using System.Runtime.CompilerServices;
using Kernel.dotnet.MemoryBuffer;


namespace Kernel.dotnet.LORRETOR
{
    public class Treatment2InformationDrillingPtr : Treatment2InformationPtrBase
    {
        
        public unsafe double Length
        {
            get
            {
				double res = Module1.hrr((H_TreatmentInformation*)pointer);
                System.GC.KeepAlive(this); return res; 
            }
            
            set
            {
				Module1.hrs((H_TreatmentInformation*)pointer, value );
                System.GC.KeepAlive(this); 
            }
            
            
        }
        
        
		public unsafe HN_MemoryBufferReader GetReader()
		{

			Kernel.dotnet.MemoryBuffer.HN_MemoryBufferReader res =  HN_MemoryBufferReader.DecompressFrom(new HN_Blob(0L));
			if(res == null)
			{
				System.GC.KeepAlive(this);
            	return null;
			}
            	
    		return res;
		}
    }
    
}
