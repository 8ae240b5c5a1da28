/*
 * An exception with no data; its type alone reports a matrix that cannot be decomposed.
 */
using System;
namespace Kernel.dotnet.MathUtils.Exceptions
{
    public class CannotDecomposeMatrixException : Exception
    {
    }
}
