/*
 * Declares approximate-equality contracts for ApproximateComparer and ApproximateComparerF, each
 * contravariant in T and optionally given a comparer.
 */
namespace Kernel.dotnet.MathUtils
{
    public interface IApproximateEquatableF<in T>
    {
        bool ApproximateEquals(T other);
        bool ApproximateEquals(T other, ref ApproximateComparerF apx);
    }

    public interface IApproximateEquatable<in T>
    {
        bool ApproximateEquals(T other);
        bool ApproximateEquals(T other, ref ApproximateComparer apx);
    }
}
