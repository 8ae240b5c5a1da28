/*
 * Pairs a primary exception, held as InnerException, with a later one held as NestedException.
 * ToString sets out both in marked sections under the type name and message. Serialization stores
 * NestedException under the key NestedException so that the protected constructor can restore it.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
#nullable disable
namespace f
{
  [Serializable]
  internal class ModuleLoadExceptionHandlerException : ModuleLoadException
  {
    private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";
    private System.Exception eca;

    public ModuleLoadExceptionHandlerException(string message, System.Exception innerException, System.Exception nestedException) : base(message, innerException)
    {
      NestedException = nestedException;
    }

	public System.Exception NestedException
    {
      get => eca;
      set => eca = value;
    }

	public override string ToString()
    {
      string message;
      if (InnerException != null)
      {
          message = InnerException.ToString();
      }
      else
      {
          message = string.Empty;
      }
      string nested;
      if (NestedException != null)
      {
          nested = NestedException.ToString();
      }
      else
      {
          nested = string.Empty;
      }
      // Each null part becomes an empty string. For example, with no nested exception the text
      // between the nested start and end markers is empty.
      return string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", GetType(), (Message == null) ? string.Empty : Message, (message == null) ? string.Empty : message, (nested == null) ? string.Empty : nested);
    }

	[SecurityCritical]
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);
      info.AddValue("NestedException", NestedException, typeof (System.Exception));
    }

	protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
        // The key and type must match the AddValue call in GetObjectData, or the nested exception
        // is not restored.
        eca = (System.Exception)info.GetValue("NestedException", typeof(System.Exception));
    }
  }
}
