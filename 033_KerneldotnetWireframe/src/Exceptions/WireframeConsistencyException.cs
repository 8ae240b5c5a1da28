/*
 * Declares a wireframe exception with the four usual constructors, each passing its arguments to
 * WireframeException; the last restores an instance from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Kernel.dotnet.Wireframe.Exceptions
{
    public class WireframeConsistencyException : WireframeException
    {
	    public WireframeConsistencyException() {}
	    public WireframeConsistencyException(string message) : base(message) { }
	    public WireframeConsistencyException(string message, Exception innerException) : base(message, innerException) { }
	    public WireframeConsistencyException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
