/*
 * A list of infill type references over a native type list. It adds lookup by name and a native
 * clear to the bound base list, and its update only forwards to the base.
 */
using System;

namespace Kernel.dotnet.Framework
{
    public partial class InfillTypeReferenceList : BindableInfillTypeReferenceList
    {
        public unsafe InfillTypeReferenceList(H_FrameworkTypeReferenceList* n) : base(n)
        {
        }
       /// <summary>
       /// Scans the items in order and returns the first whose Name equals index exactly
       /// (case-sensitive); returns null when none matches.
       /// </summary>
       public virtual InfillTypeReferencePtr this[string index]
        {
            get
            {
                foreach (InfillTypeReferencePtr p in this)
                {
                    if (p.Name == index)
                    {
                        return p;
                    }
                }
                GC.KeepAlive(this);
                return null;
            }
        }
        public void update()
        {
            base.update();
        }
        public unsafe void ClearWithoutDelete()
        {
            Module1.hzo((NativeTypeReferenceListHandle*)native);
            GC.KeepAlive(this);
        }
    }
}
