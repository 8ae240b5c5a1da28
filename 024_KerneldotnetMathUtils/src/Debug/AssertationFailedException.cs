/*
 * Exception whose message is a fixed prefix followed by the formatted message, or only the fixed
 * text when the message is null.
 */
using System;

namespace Kernel.dotnet.MathUtils.Debug
{
	public class AssertationFailedException : Exception
	{
		public AssertationFailedException(string message, params object[] args)
			:base((message == null?"Assertation failed!" : "Assertation failed: " +string.Format(message, args)))
		{
		}
	}
}
