/*
 * Internal serializable exception in namespace f. Its message, message-plus-inner and
 * serialization constructors pass straight to System.Exception.
 */
using System;
using System.Runtime.Serialization;
#nullable disable
namespace f
{
  [Serializable]
  internal class Exception : System.Exception
  {
    protected Exception(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public Exception(string message, System.Exception innerException) : base(message, innerException)
    {
    }

    public Exception(string message) : base(message)
    {
    }
  }
}
