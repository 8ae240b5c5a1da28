/*
 * Reads and writes fields of a native treatment information expression through Module1 accessors.
 * Flags come back as bools from nonzero bytes or integers, and each property reaches the native
 * object afresh, with GC.KeepAlive holding the wrapper until the native call returns. LengthPart
 * wraps a native part in a new LengthPartPtr on every read, and GetReader passes on a null from
 * HN_MemoryBufferReader.DecompressFrom.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Kernel.dotnet.PartList;
using Kernel.dotnet.MemoryBuffer;


namespace Kernel.dotnet.LORRETOR
{
    public class TreatmentInformationExpressionPtr : TreatmentInformationExpressionWrapper
    {
		[return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool MacroExists()
        {
			// hmw's result, viewed as an H_ActionInformation, is passed to hsr. The first byte at
			// the address hsr returns decides the result, and nonzero means true.
			bool res = *(byte*)Module1.hsr((H_ActionInformation*)Module1.hmw( pointer) ) != 0;
            System.GC.KeepAlive(this); return res; 
        }
        
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Loaded()
        {
			// This asks the same action information as MacroExists, through hss.
			bool res = Module1.hss((H_ActionInformation*)Module1.hmw( pointer) );
            System.GC.KeepAlive(this); return res; 
        }
        
        
        public unsafe int Type
        {
            get
            {
				int res = Module1.hsd(pointer); ;
                System.GC.KeepAlive(this); return res; 
            }
            
            
        }
        
        public unsafe bool DimRef
        {
			[return: MarshalAs(UnmanagedType.U1)]
            get
            {
				// A nonzero native value reads as true, and the setter stores 1 or 0; both go
				// through the object that hsg returns.
				bool res = !(Module1.gpl(Module1.hsg(pointer) ) == 0);
                System.GC.KeepAlive(this); return res; 
            }
            
			[param: MarshalAs(UnmanagedType.U1)]
            set
            {
				Module1.gpm(Module1.hsg(pointer), value?1:0 );
                System.GC.KeepAlive(this); 
            }
        }
        
        
        public unsafe bool FromeNode
        {
			[return: MarshalAs(UnmanagedType.U1)]
            get
            {
				bool res = !(Module1.gpl(Module1.hsg(pointer) ) == 0);
                System.GC.KeepAlive(this); return res; 
            }
            
			[param: MarshalAs(UnmanagedType.U1)]
            set
            {
				Module1.gpm(Module1.hsg(pointer), value?1:0 );
                System.GC.KeepAlive(this); 
            }
        }
        
        
        public unsafe bool ShowAlways
        {
			[return: MarshalAs(UnmanagedType.U1)]
            get
            {
				bool res = !(Module1.gpl(Module1.hsg(pointer) ) == 0);
                System.GC.KeepAlive(this); return res; 
            }
            
			[param: MarshalAs(UnmanagedType.U1)]
            set
            {
				Module1.gpm(Module1.hsg(pointer), value?1:0 );
                System.GC.KeepAlive(this); 
            }
        }
        
        
        public unsafe bool SplitIfNeeded
        {
			[return: MarshalAs(UnmanagedType.U1)]
            get
            {
				bool res = !(Module1.gpl(Module1.hsg(pointer) ) == 0);
                System.GC.KeepAlive(this); return res; 
            }
            
			[param: MarshalAs(UnmanagedType.U1)]
            set
            {
				Module1.gpm(Module1.hsg(pointer), value?1:0 );
                System.GC.KeepAlive(this); 
            }
        }
        
        
        public unsafe LengthPartPtr LengthPart
        {
            get
            {
				// A new LengthPartPtr is made on each read over whatever hsu returns, so two reads
				// give different objects.
				Kernel.dotnet.PartList.LengthPartPtr res = new LengthPartPtr(Module1.hsu(pointer) );
                System.GC.KeepAlive(this); return res; 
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
