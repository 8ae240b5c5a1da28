using System.Diagnostics;
using System;

namespace Kernel.dotnet.Utils
{
    /// <summary>
    /// Provides string logging capability.
    /// </summary>
    public interface ILog
    {
        #region Methods

        /// <summary>
        /// Sends a trace with the specified event type, message, and formatting.
        /// </summary>
        /// <param name="eventType">One of the System.Diagnostics.TraceEventType values
        /// specifying what '.TraceEvent' switch the message is being sent to.</param>
        /// <param name="msg">The message to sent to the '.TraceEvent' switch.</param>
        /// <param name="args">An array containing zero or more objects to format using
        /// the specified format when printing the message.</param>
        void Trace(TraceEventType eventType, string msg, params object[] args);

        /// <summary>
        /// Sends a Debug message with the specified format using
        /// the default .NET format method.
        /// </summary>
        void Debug(string msg, params object[] args);

        /// <summary>
        /// Sends a Warning message with the specified format using
        /// the default .NET format method.
        /// </summary>
        void Warning(string msg, params object[] args);

        /// <summary>
        /// Sends an Info message with the specified format using
        /// the default .NET format method.
        /// </summary>
        void Info(string msg, params object[] args);

        /// <summary>
        /// Sends an Error message with the specified format using
        /// the default .NET format method.
        /// </summary>
        void Error(string msg, params object[] args);
        /// <summary>
        /// Carries an exception along with a formatted message. A call like Error("text", ex) binds
        /// to Error(string, params object[]), and ex then becomes a format argument.
        /// </summary>
        void Error(Exception ex,string msg, params object[] args);
        /// <summary>
        /// Logs the exception with no extra message text.
        /// </summary>
        void Error(Exception ex);

        /// <summary>
        /// Sends a Warning message with the specified format using
        /// the default .NET format method.
        /// </summary>
        void Warning(Exception ex,string msg, params object[] args);
        /// <summary>
        /// The Warning counterpart of Error(Exception). An exception passed after a string likewise
        /// binds to Warning(string, params object[]).
        /// </summary>
        void Warning(Exception ex);

        /// <summary>
        /// Flush the log queue and syncronously wait to return.
        /// </summary>
        void Flush();

        #endregion Methods
    }
}
