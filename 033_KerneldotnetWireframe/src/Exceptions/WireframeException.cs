/*
 * Base exception from which the argument, consistency and detached-element exceptions derive, so
 * catching it catches all of them.
 */
using System;
using System.Runtime.Serialization;

namespace Kernel.dotnet.Wireframe.Exceptions
{
    public class WireframeException : Exception
    {
	    public WireframeException() { }
	    public WireframeException(string message) : base(message) { }
	    public WireframeException(string message, Exception innerException) : base(message, innerException) { }
	    public WireframeException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
