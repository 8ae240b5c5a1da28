/*
 * Wraps native constructions. CurrentJobItem gives the current job item, or null when the native
 * side has none, and Variables wraps the construction's variable list in a new H_VariableListPtr
 * on each call.
 */
using System;
using System.Runtime.CompilerServices;
using Kernel.dotnet.PartList;


namespace Kernel.dotnet
{
    public class H_ConstructionPtr : ConstructionPtrBase
    {
        public unsafe H_ConstructionPtr(H_Construction* t) : base(t) { }

        public static unsafe H_ConstructionPtr CurrentJobItem()
        {
			
			H_Construction* res = Module1.Current_Job_Item();

			return res == null ? null : new H_ConstructionPtr(res);
        }
        
        public unsafe H_VariableListPtr Variables()
        {
			H_VariableListPtr res = new H_VariableListPtr(Module1.gkd(pointer) );
			System.GC.KeepAlive(this); return res;
        }
    }
}
