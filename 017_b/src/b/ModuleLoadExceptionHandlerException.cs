/*
 * Extends the module load exception so that it carries both the primary failure, as
 * InnerException, and a second exception, as NestedException. The nested exception is saved and
 * restored under the key "NestedException" during serialization.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;

namespace b
{
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		private Exception _NestedException;

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{			
			// The key must match the one that GetObjectData writes, or deserialization fails.
			_NestedException = (Exception)info.GetValue("NestedException", typeof(Exception));
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		public Exception NestedException
		{
			get
			{
				return _NestedException;
			}
			set
			{
				_NestedException = value;
			}
		}

		public override string ToString()
		{
			// Prints the type and message, then the primary and nested exceptions, each between
			// start and end markers. A missing part prints as empty.
			return String.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", 
				GetType(), 
				(Message == null) ? String.Empty : Message, 
				(InnerException == null) ? String.Empty : InnerException.ToString(), 
				(NestedException == null) ? String.Empty : NestedException.ToString());
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("NestedException", NestedException, typeof(Exception));
		}
	}
}
