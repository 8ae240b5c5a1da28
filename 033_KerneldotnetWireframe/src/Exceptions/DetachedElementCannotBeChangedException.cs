/*
 * Declares a wireframe exception with the four usual constructors, each handing its arguments to
 * WireframeException; the last one rebuilds an instance from serialized data.
 */
using System;
using System.Runtime.Serialization;

namespace Kernel.dotnet.Wireframe.Exceptions
{
    public class DetachedElementCannotBeChangedException : WireframeException
    {
	    public DetachedElementCannotBeChangedException() {}
	    public DetachedElementCannotBeChangedException(string message) : base(message) { }
	    public DetachedElementCannotBeChangedException(string message, Exception innerException) : base(message, innerException) { }
	    public DetachedElementCannotBeChangedException(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }
}
