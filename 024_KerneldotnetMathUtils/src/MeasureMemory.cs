/*
 * Reports the change in managed heap size, in MB, between construction and Dispose through a
 * message callback that defaults to Console.WriteLine; meant for a using statement.
 */
using System;

namespace Kernel.dotnet.MathUtils
{
	public class MeasureMemory : IDisposable
	{
		public delegate void MessageHandler(string msg, params object[] args);

		MessageHandler Msg;
		private readonly long _totalStartBytes;
		readonly string _operationName;
		public double MemoryChangeMB { get; private set; }

		public MeasureMemory(string operationName)
			: this(operationName, Console.WriteLine)
		{ }
		/// <summary>
		/// Only derived classes can supply their own callback; the start message is sent before the
		/// baseline reading, so any allocation it makes falls before the measured span.
		/// </summary>
		protected MeasureMemory(string operationName, MessageHandler messageHandler)
		{
			_operationName = operationName;
			Msg = messageHandler;
			Msg("{0} ...", operationName);
			_totalStartBytes = GC.GetTotalMemory(true);
		}
		public void Dispose()
		{
			// Passing true forces a collection first, so only memory still reachable at the end
			// counts toward the change.
			long totalEndBytes = GC.GetTotalMemory(true);
			this.MemoryChangeMB = (totalEndBytes - _totalStartBytes) / 1024.0 / 1024.0;
			Msg("{0} completed. Memory change: {1:+##.####;-##.####;0} MB "
				, _operationName, MemoryChangeMB);
		}
	}
}
