/*
 * Serializable exception with a parameterless constructor and a serialization constructor. Neither
 * does anything beyond the System.Exception base.
 */
using System;
using System.Runtime.Serialization;
using System.Security;

#nullable disable
namespace f
{
  [Serializable]
  internal class OpenMPWithMultipleAppdomainsException : System.Exception
  {
    protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public OpenMPWithMultipleAppdomainsException()
    {
    }
  }
}
