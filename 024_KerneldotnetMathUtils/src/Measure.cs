/*
 * Times a block and measures the change in managed heap size between construction and Dispose,
 * meant for a using statement. Messages go through a callback that defaults to Console.WriteLine;
 * Dispose reports the memory change in KB and also stores it in MB.
 */
using System;

namespace Kernel.dotnet.MathUtils
{
	using System.Diagnostics;

	public class Measure : IDisposable
	{
		public delegate void MessageHandler(string msg, params object[] args);

		MessageHandler Msg;
		readonly string _operationName;
		private readonly long _totalStartBytes;
		public double MemoryChangeMB { get; private set; }

		private readonly Stopwatch _stopwatch = new Stopwatch();
		public long ElapsedMilliseconds
		{
			get { return _stopwatch.ElapsedMilliseconds; }
		}

		public Measure(string operationName)
			: this(operationName, Console.WriteLine)
		{ }
		public Measure(string operationName, MessageHandler messageHandler)
		{
			// Passing true forces a collection before the reading, and this happens before the
			// stopwatch starts, so the collection's time is not counted; Dispose stops the
			// stopwatch before its own reading for the same reason.
			_totalStartBytes = GC.GetTotalMemory(true);
			Msg = messageHandler;
			Msg("{0} ...", operationName);
			_stopwatch.Start();
			_operationName = operationName;
		}
		public void Dispose()
		{
			_stopwatch.Stop();
			long totalEndBytes = GC.GetTotalMemory(true);
			this.MemoryChangeMB = (totalEndBytes - _totalStartBytes) / 1024.0 / 1024.0;
			double memoryChangeKB = (totalEndBytes - _totalStartBytes) / 1024.0;
			// The custom format puts an explicit sign on positive and negative values and prints 0
			// for zero.
			Msg("\t{0} completed in {1} ms. Memory change: {2:+##.####;-##.####;0} KB"
				, _operationName, _stopwatch.ElapsedMilliseconds, memoryChangeKB);
		}
	}
}
