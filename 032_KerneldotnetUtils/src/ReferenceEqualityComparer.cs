using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Kernel.dotnet.Utils
{
    //
    // Summary:
    //     Defines methods to support the comparison of objects for reference equality.
    public class ReferenceEqualityComparer<T> : IEqualityComparer<T>
    {
        public bool Equals(T x, T y)
        {
            // For value-type T each argument is boxed separately, so this is always false.
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(T obj)
        {
            // Ignores any GetHashCode override, which keeps it consistent with ReferenceEquals.
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
