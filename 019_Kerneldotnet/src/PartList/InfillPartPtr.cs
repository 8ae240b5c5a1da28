/*
 * Wraps a native infill part. Quantity casts the base pointer to H_InfillPart, gets a DimensionSet
 * through Module1.hmg and reads it with hmh on every access. Children returns the protected
 * children field as it is, null until something assigns it.
 */
namespace Kernel.dotnet.PartList
{
    using System;

    public class InfillPartPtr : PartPtr
    {
        protected Kernel.dotnet.PartList.Part_List children;

        private unsafe H_InfillPart* GetHInfillPartPtr()
        {
            return (H_InfillPart*) base.pointer;
        }

        public Kernel.dotnet.PartList.Part_List Children
        {
            get
            {
                return this.children;
            }
        }

        public unsafe double Quantity
        {
            get
            {
                double infillQuantity = Module1.hmh((DimensionSet*)Module1.hmg(((H_InfillPart*)base.pointer)));
                GC.KeepAlive(this);
                return infillQuantity;
            }
        }
    }
}
