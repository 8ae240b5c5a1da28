/*
 * Times a block from construction to Dispose with a stopwatch, sending a start line and a
 * completion line with the elapsed milliseconds through a callback that defaults to
 * Console.WriteLine.
 */
using System;
using System.Diagnostics;

namespace Kernel.dotnet.MathUtils
{
	public class MeasureTime : IDisposable
	{
		private Stopwatch _stopwatch = new Stopwatch();

		/// <summary>
		/// Can be read while the block runs; after Dispose stops the stopwatch, it keeps the final
		/// time.
		/// </summary>
		public long ElapsedMilliseconds
		{
			get
			{
				return _stopwatch.ElapsedMilliseconds;
			}
		}

		public delegate void MessageHandler(string msg, params object[] args);

		MessageHandler Msg;
		private string _operationName;
		public MeasureTime(string operationName)
			: this(operationName, Console.WriteLine)
		{ }
		public MeasureTime(string operationName, MessageHandler messageHandler)
		{
			Msg = messageHandler;
			// The start message is sent before the stopwatch starts, so the cost of printing it is
			// not timed.
			Msg("{0} ...", operationName);
			_stopwatch.Start();
			_operationName = operationName;
		}

		public void Dispose()
		{
			_stopwatch.Stop();
			Msg("\t{0} completed in {1} ms", _operationName, _stopwatch.ElapsedMilliseconds);
		}
	}
}
