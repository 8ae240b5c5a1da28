/*
 * Adds a Release to the PermanentData wrapper by passing its pointer, cast to PtObject, to
 * Module1.uzd with 0.
 */
using System;

namespace Kernel.dotnet.wrapper
{
    [ContextClass(TranslateID = 1084, DefaultLabel = "Database Object")]
    public class DatabaseObject : PermanentDataBase
    {
        public unsafe DatabaseObject(PermanentData* t) : base(t) { }
        public unsafe void Release()
        {
            Module1.uzd((global::PtObject*)this.pointer, 0L);
            GC.KeepAlive(this);
        }
    }
}
