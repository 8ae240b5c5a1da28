/*
 * Internal serializable exception whose constructors forward to System.Exception. The Nested
 * constant gives fixed text for a second exception that follows the one that stopped the C++
 * module from loading.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
#nullable disable
namespace f
{
  [Serializable]
  internal class ModuleLoadException : System.Exception
  {
    protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public ModuleLoadException(string message, System.Exception innerException) : base(message, innerException)
    {
    }

    public ModuleLoadException(string message) : base(message)
    {
    }

	public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
  }
}
