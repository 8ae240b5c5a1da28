using System;
using System.Globalization;

namespace Kernel.dotnet.Wireframe
{
    /// <summary>
    /// Reads the values that the parametric objects hand out as object (a boxed double or int).
    /// </summary>
    public static class ParameterValue
    {
        /// <summary>
        /// The value as a double. A limit that an object does not set is null, and gives NaN, so that
        /// no comparison with it holds and nothing is clamped to it.
        /// </summary>
        public static double AsDouble(this object value)
        {
            return value == null ? double.NaN : Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }
}
