/*
 * Static logging facade over one shared TraceSource, plus ILog instances that tag each message
 * with a name and timestamp. The source is created lazily under DefaultTraceSourceName on first
 * use, or by Init, which replaces it while carrying over its listeners and level. Static Debug,
 * Info, Warning, Error and Trace calls go to the lazily created Default instance, whose empty name
 * adds no prefix. Every instance writes through Source, so Level and listener changes affect them
 * all.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace Kernel.dotnet.Utils
{
    /// <summary>
    /// Provides a unified logging interface.
    /// All logging functions are static.
    /// </summary>
    public class Log : ILog
    {
        /// <summary>
        /// Source name used when logging starts before any Init call.
        /// </summary>
        public const string DefaultTraceSourceName = "Torvodor";

        /// <summary>
        /// Shared by all instances and replaced on every Init call.
        /// </summary>
        private static TraceSource _source;

        public static TraceSource Source
        {
            get
            {
                CheckSource();
                return _source;
            }
        }

        private static ILog _default;

        public static ILog Default
        {
            get
            {
                // On first use CheckSource may run Init, whose start-up message re-enters this
                // getter. InitImpl sets _source before that message, so the inner call finds a
                // source and does not recurse again.
                if (_default == null)
                {
                    CheckSource();
                    _default = Create();
                }

                return _default;
            }
        }

        public static SourceLevels Level
        {
            get
            {
                CheckSource();
                return _source.Switch.Level;
            }
            set
            {
                CheckSource();
                // The level lives on the source's switch, so InitImpl copies it when Init replaces
                // the source.
                _source.Switch.Level = value;
            }
        }

        private static void NotifyApplicationStarted()
        {
            Info("******** Application started! *********");
        }

        public static void Init(string appName)
        {
            InitImpl(appName);
            NotifyApplicationStarted();
        }

        public static void Init(string appName, string logFileName)
        {
            InitImpl(appName);
            // The file listener is added before the start-up message, so that message already
            // reaches the file.
            AppendLogFileListener(logFileName);
            NotifyApplicationStarted();
        }

        private static void InitImpl(string appName)
        {
            var oldSource = _source;
            _source = new TraceSource(appName);
            // Drops the DefaultTraceListener that TraceSource adds under the name 'Default';
            // AppendDefaultLinstener can add one back.
            _source.Listeners.Remove("Default");

            if (oldSource != null)
            {
                // A repeated Init keeps earlier listeners, such as a log file, along with the
                // level. The old source is not closed and shares those listener objects.
                _source.Listeners.AddRange(oldSource.Listeners);
                _source.Switch.Level = oldSource.Switch.Level;
            }
        }

        public static void AppendLogFileListener(string logFileName)
        {
            var logListener = new TextWriterTraceListener(logFileName);
            Source.Listeners.Add(logListener);
        }

        public static void AppendConsoleListener()
        {
            var consoleListener = new ConsoleTraceListener();
            Source.Listeners.Add(consoleListener);
        }

        public static void AppendDefaultLinstener()
        {
            // A DefaultTraceListener writes to the attached debugger's output.
            var defaultListener = new DefaultTraceListener();
            Source.Listeners.Add(defaultListener);
        }

        public static void ClearListeners()
        {
            // After this, messages go nowhere until a listener is appended.
            Source.Listeners.Clear();
        }

        private static void CheckSource()
        {
            // Initializing here also writes the start-up message.
            if (_source == null) Init(DefaultTraceSourceName);
        }

        public static void Trace(TraceEventType eventType, string msg, params object[] args)
        {
            Default.Trace(eventType, msg, args);
        }

        public static void Debug(string msg, params object[] args)
        {
            Default.Debug(msg, args);
        }

        public static void Warning(string msg, params object[] args)
        {
            Default.Warning(msg, args);
        }

        public static void Info(string msg, params object[] args)
        {
            Default.Info(msg, args);
        }

        public static void Error(string msg, params object[] args)
        {
            Default.Error(msg, args);
        }

        public static void Error(Exception ex, string msg, params object[] args)
        {
            Default.Error(ex, msg, args);
        }

        /// <summary>
        /// Writes the exception with the log critical information to the default log's Source.
        /// Useful for loging exceptions usinglog levels.
        /// </summary>
        /// <param name="ex">An exception to be logged</param>
        public static void Error(Exception ex)
        {
            Default.Error(ex);
        }

        public static void Warning(Exception ex, string msg, params object[] args)
        {
            Default.Warning(ex, msg, args);
        }

        public static void Warning(Exception ex)
        {
            Default.Warning(ex);
        }

        public static void Flush()
        {
            Source.Flush();
        }

        public static string StringifyException(Exception exception)
        {
            // More than one inner or loader exception gives a list. A single wrapped exception
            // falls through and is unwrapped to the innermost one below.
            var aggregate = exception as AggregateException;
            if (aggregate != null && aggregate.InnerExceptions.Count > 1)
                return StringifyExceptions(aggregate.InnerExceptions);

            var loaderException = exception as ReflectionTypeLoadException;
            if (loaderException != null && loaderException.LoaderExceptions.Length > 1)
                return StringifyExceptions(loaderException.LoaderExceptions);

            while (exception.InnerException != null)
                exception = exception.InnerException;

            var fileNotFoundException = exception as FileNotFoundException;
            if (fileNotFoundException != null)
                return fileNotFoundException.Message + " [" + fileNotFoundException.FileName + "]";

            return exception.Message;
        }

        public static string StringifyExceptions(IEnumerable<Exception> exceptions)
        {
            // Produces a header line, then one '\t-<message>' line per exception.
            var sb = new StringBuilder("The following errors have occured:\n");
            foreach (var ex in exceptions)
                sb.AppendFormat("\t-{0}\n", ex.Message);

            return sb.ToString();
        }

        public bool AutoFlush { get; set; }

        public string Name { get; }

        /// <summary>
        /// Private, so instances come only from ForClass and Create.
        /// </summary>
        private Log(string name, bool autoFlush)
        {
            Name = name;
            AutoFlush = autoFlush;
        }

        public static ILog ForClass<T>(bool autoFlush = false)
        {
            return new Log(typeof(T).FullName, autoFlush);
        }

        public static ILog Create(string name = "", bool autoFlush = false)
        {
            return new Log(name, autoFlush);
        }

        #region Private functions

        private void TraceImpl(TraceEventType eventType, string msg, params object[] args)
        {
            // Example: Name 'App.Worker' and msg 'done' become '[<local time>] App.Worker : done',
            // with the time printed in invariant culture.
            if (!string.IsNullOrEmpty(Name))
            {
                msg = Name + " : " + msg;
            }
            msg =
                string.Format(CultureInfo.InvariantCulture, "[{0}] ", DateTime.Now) + msg;

            try
            {
                // Without args, msg is passed unformatted, so braces in it are not read as format
                // placeholders.
                if (args.Length < 1) Source.TraceEvent(eventType, 0, msg);
                else Source.TraceEvent(eventType, 0, msg, args);

                // With AutoFlush, each event is flushed to the listeners right away.
                if (AutoFlush) Source.Flush();
            }
            catch (Exception)
            {
                // The log functions shouldn't break the app.
            }
        }

        private void TraceExceptionImpl(Exception ex, string msg, TraceEventType et, params object[] args)
        {
            var bld = new StringBuilder();
            try
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    // msg is formatted here with args, and the finished text goes to TraceImpl
                    // without args, so braces in stack traces are not formatted again. If
                    // formatting throws, the text built so far is still logged.
                    bld.AppendFormat(CultureInfo.InvariantCulture, msg, args); bld.Append("\n");
                }
                if (ex != null)
                {
                    bld.AppendFormat(" An exception of type {0} occured!\n", ex.GetType().FullName);
                    // Walks the whole InnerException chain, appending each message and stack
                    // trace.
                    AppendExceptionInfo(ex, bld);
                }
            }
            catch
            {
                // The log functions shouldn't break the app.
            }

            msg = bld.ToString();
            TraceImpl(et, msg);
        }

        private static void AppendExceptionInfo(Exception ex, StringBuilder bld)
        {
            bld.Append(ex.Message); bld.Append("\n");
            bld.Append(ex.StackTrace); bld.Append("\n");

            if (ex.InnerException != null)
            {
                try
                {
                    bld.AppendFormat("\nInnerException: {0}\n", ex.InnerException.GetType().FullName);
                }
                catch
                {
                    // Mute errors inside the log. If there's an error we will simply not log this string.
                }

                AppendExceptionInfo(ex.InnerException, bld);
            }
        }

        #endregion

        #region Interface ILog implementation

        /// <summary>
        /// Explicit implementations are needed because the class also has static methods with the
        /// same signatures. They are reachable only through an ILog reference.
        /// </summary>
        void ILog.Trace(TraceEventType eventType, string msg, params object[] args)
        {
            TraceImpl(eventType, msg, args);
        }

        void ILog.Debug(string msg, params object[] args)
        {
            // Debug maps to Verbose, so it appears only when Level lets Verbose events through.
            TraceImpl(TraceEventType.Verbose, msg, args);
        }

        void ILog.Warning(string msg, params object[] args)
        {
            TraceImpl(TraceEventType.Warning, msg, args);
        }

        void ILog.Info(string msg, params object[] args)
        {
            TraceImpl(TraceEventType.Information, msg, args);
        }

        void ILog.Error(string msg, params object[] args)
        {
            TraceImpl(TraceEventType.Error, msg, args);
        }

        void ILog.Error(Exception ex, string msg, params object[] args)
        {
            TraceExceptionImpl(ex, msg, TraceEventType.Error, args);
        }

        void ILog.Error(Exception ex)
        {
            TraceExceptionImpl(ex, null, TraceEventType.Error);
        }

        void ILog.Warning(Exception ex, string msg, params object[] args)
        {
            TraceExceptionImpl(ex, msg, TraceEventType.Warning, args);
        }

        void ILog.Warning(Exception ex)
        {
            TraceExceptionImpl(ex, null, TraceEventType.Warning);
        }

        void ILog.Flush()
        {
            Source.Flush();
        }

        #endregion //Interface ILog implementation
    }
}
