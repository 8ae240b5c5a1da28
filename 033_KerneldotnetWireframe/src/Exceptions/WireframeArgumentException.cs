/*
 * Declares a wireframe exception with the four usual constructors, each passing its arguments to
 * WireframeException; the last restores an instance from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Kernel.dotnet.Wireframe.Exceptions
{
    public class WireframeArgumentException : WireframeException
    {
	    public WireframeArgumentException() {}
	    public WireframeArgumentException(string message) : base(message) { }
	    public WireframeArgumentException(string message, Exception innerException) : base(message, innerException) { }
	    public WireframeArgumentException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
