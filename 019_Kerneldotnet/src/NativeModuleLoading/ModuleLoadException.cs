using System;
using System.Runtime.ConstrainedExecution;
using System.Runtime.Serialization;
using System.Security;
using System.Threading;

namespace NativeModuleLoading
{
	#region public member ModuleLoadException
	// The exception that is thrown when a C++/CLI module fails to load.
	[Serializable]
	class ModuleLoadException : Exception
	{
		// The standard E constructor used during deserialization of the exception.
		protected ModuleLoadException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// The standard E constructor used for nested module loading exceptions.
		public ModuleLoadException(String message, Exception innerException) : base(message, innerException)
		{
		}

		// The standard E constructor used for primary module loading exceptions.
		public ModuleLoadException(String message) : base(message)
		{
		}

		//
		// Main description text.
		//
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";
	}
	#endregion

	#region public member ModuleLoadExceptionHandlerException
	// The exception that is thrown when a C++/CLI module fails to load and the exception handler fails too.
	[Serializable]
	class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		// The exception that was thrown when the intializer or the exception handler ran.
		System.Exception _NestedException;

		// The standard constructor used when the initializer or the exception handler failed.
		public ModuleLoadExceptionHandlerException(String message, Exception innerException, Exception nestedException) : base(message, innerException) {
			// May be null when only the primary exception occurred; ToString then prints an empty
			// nested section.
			NestedException = nestedException;
		}

		// Used during deserialization to get this exception object back from stream, wherein it was serialized.
		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The name key must match the one written in GetObjectData, or deserialization fails.
			NestedException = ((Exception)(info.GetValue(nameof(NestedException), typeof(Exception))));
		}

		public Exception NestedException
		{
			get { return _NestedException; }
			set { _NestedException = value; }
		}

		// Description format for ToString().
		const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		// This is what's given when you "print" the exception. Gives details of self, with info on primary and nested exceptions.
		public override string ToString()
		{
			// Null inner or nested exceptions print as empty text instead of throwing.
			string innerExceptionText = InnerException != null ? InnerException.ToString() : string.Empty;
			string nestedExceptionText = NestedException != null ? NestedException.ToString() : string.Empty;

			String message = String.Format(
				formatString,
				GetType(), // The type of this exception
				Message ?? string.Empty, // This exception's message string.
				innerExceptionText, // The string for the inner (primary) exception.
				nestedExceptionText // The string for the nested exception (if any) that occured in the initializer and the exception handler.
			);

			return message;
		}

		// Serialize all the classes for Serializable
		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			// Without this the nested exception is lost when the exception crosses a serialization
			// boundary.
			info.AddValue(nameof(NestedException), NestedException, typeof(Exception));
		}
	}
	#endregion
}

namespace NativeModuleLoading
{
	#region public member ModuleUninitializer
	// This class provides a list of delegates to call when the AppDomain is unloading.  These functions
	// must be "Constrained Regions", and will be called sequentially.
	class ModuleUninitializer : System.Collections.Stack
	{
		// This protects the list.
		static object _lock = new object();

		/// <summary>
		/// Created at type load, which registers the unload hooks once per AppDomain.
		/// </summary>
		static internal ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		// Add a handler to the list.
		[System.Security.SecuritySafeCritical]
		internal void AddHandler(EventHandler handler)
		{
			bool taken = false;
			try
			{
				// Entering the lock inside the constrained region lets the finally release it even
				// under asynchronous aborts.
				System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
				Monitor.Enter(_lock, ref taken);
				// This handler MUST be CER
				System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate(handler);
				// A stack, so handlers run in reverse order of registration at unload.
				this.Push(handler);
			}
			finally
			{
				if (taken)
				{
					Monitor.Exit(_lock);
				}
			}
		}

		// Add default handlers
		[System.Security.SecuritySafeCritical]
		private ModuleUninitializer()
		{
			// Delegate needs to be CER, and the delegate will invoke functions that must be CER.
			EventHandler uninit = new EventHandler(this.SingletonDomainUnload);

			// Hooking both events makes cleanup run on domain unload and on process exit; each
			// handler may therefore run twice.
			AppDomain.CurrentDomain.DomainUnload += uninit;
			AppDomain.CurrentDomain.ProcessExit += uninit;
		}

		[SecurityCritical]
		[PrePrepareMethod]
		void SingletonDomainUnload(Object source, EventArgs arguments)
		{
			bool taken = false;
			try
			{
				System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
				// Blocks AddHandler while the handlers run, so the stack cannot change during
				// enumeration.
				Monitor.Enter(_lock, ref taken);
				// Enumerator IS CER
				foreach (EventHandler handler in this)
				{
					// Handlers must be CER.
					handler.Invoke(source, arguments);
				}
			}
			finally
			{
				if (taken)
				{
					Monitor.Exit(_lock);
				}
			}
		}
	}
	#endregion
}
