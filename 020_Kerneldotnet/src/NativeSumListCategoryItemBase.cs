/*
 * Holds a raw H_SumListCategoryItem pointer for derived wrappers, exposes it through ToPointer,
 * frees it in native code through Release, and compares wrappers by address.
 */
using System;

namespace Kernel.dotnet
{
    public class NativeSumListCategoryItemBase
    {
        protected unsafe global::H_SumListCategoryItem* pointer;
        public unsafe NativeSumListCategoryItemBase(global::H_SumListCategoryItem* t)
        {
            pointer = t;
        }
        public virtual unsafe global::H_SumListCategoryItem* ToPointer()
        {
            return pointer;
        }
        public virtual unsafe void Release()
        {
            // Only a set pointer goes to wwd and then to delete with 72; the field is cleared
            // afterwards, so a repeated Release skips both calls.
            if (pointer != null)
            {
                global::Module1.wwd(pointer);
                global::Module1.delete((void*)(pointer), 72);
            }
            pointer = null;
        }
        public virtual unsafe bool PointersAreEquals(Kernel.dotnet.NativeSumListCategoryItemBase another)
        {
            // Equal only for the same address; a null another throws.
            bool _ret_val_0 = (pointer == another.ToPointer());
            GC.KeepAlive(this);
            return _ret_val_0;
        }
    }
}
