/*
 * Base holder for the native treatment information pointer that TreatmentInformationPtr uses.
 * PointersAreEquals tests whether the two addresses are the same rather than comparing contents,
 * and its argument must be non-null. The parameterless constructor leaves the pointer null.
 */
namespace Kernel.dotnet
{
    using System;

    public class TreatmentInformationWrapper
    {
        protected unsafe H_TreatmentInformation* pointer;

        public virtual unsafe H_TreatmentInformation* ToPointer()
        {
            return this.pointer;
        }

        public virtual unsafe bool PointersAreEquals(TreatmentInformationWrapper another)
        {
            bool samePointer = this.pointer == another.ToPointer();
            GC.KeepAlive(this);
            return samePointer;
        }

        public unsafe TreatmentInformationWrapper(H_TreatmentInformation* t)
        {
            this.pointer = t;
        }

        public unsafe TreatmentInformationWrapper()
        {
            this.pointer = null;
        }
    }
}
