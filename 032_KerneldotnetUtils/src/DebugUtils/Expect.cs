/*
 * Extension methods that throw when a condition fails. The ShouldBe methods throw a plain
 * Exception carrying the message. The Arg methods throw ArgumentNullException or ArgumentException
 * naming the argument.
 */
using System;
using System.Linq;

namespace Kernel.dotnet.Utils.DebugUtils
{
	/// <summary>
	/// Assertion helpers that throw an exception when an expectation is not met.
	/// </summary>
	public static class Expect
	{
		public static void ShouldBeTrue(this bool value, string message = "")
		{
			if (!value)
			{
				throw new Exception(message);
			}
		}

		public static void ShouldBeFalse(this bool value, string message = "")
		{
			if (value)
			{
				throw new Exception(message);
			}
		}

		public static void ShouldNotBeNull(this object obj, string message = "")
		{
			if (obj == null)
			{
				throw new Exception(message);
			}
		}
		public static void ArgShouldNotBeNull(this object obj, string argName)
		{
			if (obj == null)
			{
				throw new ArgumentNullException(argName);
			}
		}

		public static void ArgShouldNotBeEmpty<T>(this System.Collections.Generic.IEnumerable<T> obj, string argName)
		{
			// Any() starts enumerating the sequence, so a single-pass source loses the element it
			// reads.
			if (!obj.Any())
			{
				throw new ArgumentException("Sequence is empty!", argName);
			}
		}

		public static void ArgShouldNotBeEmpty<T>(this T[] obj, string argName)
		{
			if (obj.Length == 0)
			{
				throw new ArgumentException("Sequence is empty!", argName);
			}
		}
	}
}
