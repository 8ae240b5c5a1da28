using System;

namespace Kernel.dotnet.MathUtils
{
  /// <summary>
  /// Represents a generic exception that should be thrown by math algorithms
  /// when something goes wrong there.
  /// </summary>
  public class MathAlgorithmException : Exception
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="MathAlgorithmException"/> class.
    /// </summary>
    /// <param name="message">The message that describes the error.</param>
    /// <param name="innerException">The exception that is the cause of the
    /// current exception, or a null reference (Nothing in Visual Basic) 
    /// if no inner exception is specified.</param>
    public MathAlgorithmException(string message, Exception innerException = null)
      : base(message, innerException)
    {
    }
  }
}
