/*
 * Holds a raw pointer to a native treatment information expression for derived wrappers and never
 * allocates or frees the record. PointersAreEquals compares addresses, so wrappers over separate
 * but equal records compare unequal. Two wrappers built with the parameterless constructor compare
 * equal, since both pointers are null.
 */
namespace Kernel.dotnet
{
    using System;

    public class TreatmentInformationExpressionWrapper
    {
        protected unsafe H_TreatmentInformationExpression* pointer;

        public virtual unsafe H_TreatmentInformationExpression* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe bool PointersAreEquals(TreatmentInformationExpressionWrapper another)
        {
            bool samePointer = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return samePointer;
        }

        public unsafe TreatmentInformationExpressionWrapper(H_TreatmentInformationExpression* t)
        {
            this.pointer = t;
        }

        public unsafe TreatmentInformationExpressionWrapper()
        {
            this.pointer = null;
        }
    }
}
