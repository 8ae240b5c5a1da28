/*
 * Keeps one shared logger that reads per-category settings from Logs/logInformation.txt when it is
 * first created, then filters and writes messages to debug output and to per-category .log files.
 * GetInstance builds the instance on its first call, and the constructor parses the configuration
 * into a list of definitions, one per category. Write, ValidateLog and IsCategoryEnabled each look
 * the category up in that list. A static counter numbers each message that reaches an output and
 * can stop in the debugger at a configured count. DeleteInstance drops the instance, so the next
 * GetInstance rereads the configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace HLoggerManager
{
    public enum eCategory
    {
        None = 0,
        Debug,          //  1
        OpenGL,         //  2
        Thermal,        //  3
        Solar,          //  4
        Statics,        //  5
        DynamicSelection,//  6
        License,        //  7
        Updater,        //  8
        ReportGenerator,//  9
        Panel,          //  10
        ConfigurationFile,//  11
        Trims,//  12
        General,//  13
        Execution,//  14
        INTERNAL,//  15
        CLR//  16
    };

    /// <summary>
    /// The order matters because ValidateLog compares with &gt;=, so LOW &lt; MEDIUM &lt; HIGH &lt;
    /// CRITICAL. Warning, Error and ERROR are aliases, so the configuration file may use any of
    /// these spellings and Enum.Parse returns the shared value.
    /// </summary>
    public enum eSeverity

    {
        None = 0,
        LOW,
        MEDIUM,
        HIGH,
        CRITICAL,
        Warning = MEDIUM,
        Error = HIGH,
        ERROR = HIGH
    };
    public class LogCLR : IDisposable
    {

        /// <summary>
        /// One definition is made per configured category and filled from its ForCategory block.
        /// Severity is the lowest level that ValidateLog lets through.
        /// </summary>
        private class LogDefinition
        {
            public eCategory Category ;
            public bool UseSTDOUT ;
            public bool UseFile ;
            public eSeverity Severity;
            public string FileName;
        }

        private static LogCLR _instance;

        /// <summary>
        /// Static message counter that only advances when a message reaches an enabled output.
        /// Because it is static, DeleteInstance does not reset it.
        /// </summary>
        private static int _indice;

        /// <summary>
        /// This is a relative path, so the log folder and the configuration file resolve against
        /// the current working directory.
        /// </summary>
        private String _logDirectory = "Logs";
        private String _logInformationFileName = "logInformation.txt";
        private string _dateFormat;

        private String _extensionLogs = ".log";

        private bool _eraseFile;
        private bool _showBreakNb;

        private List<LogDefinition> _logDefinitions = new List<LogDefinition>();

        /// <summary>
        /// Write calls Debugger.Break when the counter equals this value. The default of -1 is not
        /// reached by a counter that counts up from zero.
        /// </summary>
        private int _breakAt = -1;

        private bool _acceptATLTRACE;
        public bool UseATLTRACE;
        public String SourceFile;
        public int SourceLine;

        private LogCLR()
        {                        
            readConfigurationFile();
        }

        private void releaseResources()
        {
        }

        static LogCLR()
        {
            
        }

        /// <summary>
        /// Creates the instance lazily, and reading the configuration file happens as part of that
        /// first call.
        /// </summary>
        public static LogCLR GetInstance()
        {
            if (_instance == null)
            {
                _instance = new LogCLR();
            }            
            return _instance;
        }


        /// <summary>
        /// After this, the next GetInstance builds a fresh instance and parses the configuration
        /// file again.
        /// </summary>
        public static void DeleteInstance()
        {
            if (_instance != null)
                _instance.Dispose();

            _instance = null;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ValidateLog(eCategory category, eSeverity severity)
        {
            LogDefinition definition = GetInstance().findDefinitionByCategory(category);
            if (definition != null)
            {
                if (severity >= definition.Severity)
                {
                    if (definition.UseFile ||
                        definition.UseSTDOUT)
                    {
                        return true;
                    }
                }
            }
            GC.KeepAlive(this);
            return false;
        }

        /// <summary>
        /// Does not compare severity; that filter lives in ValidateLog. The method writes to every
        /// enabled output whenever the category has a definition, and it treats message as a
        /// composite format string filled from args.
        /// </summary>
        public void Write(eCategory category, eSeverity severity, string message, params Object [] args)
        {
            LogDefinition definition = findDefinitionByCategory(category);
            if (definition == null)
            {
                return;
            }
            
            string date = "";

            if (_showBreakNb)
            {
                // With ShowBreakNb on, the third counted message is prefixed "(N°2) ", the same
                // number that BreakAt compares against.
                message = $"(N°{_indice}) {message}";
            }

            if (!String.IsNullOrEmpty(_dateFormat))
            {
                DateTime now = DateTime.Now;
                date = $"[{now.ToString(_dateFormat)}]";
            }

            if (definition.UseSTDOUT)
            {
                // The debug line is formatted first and then stripped of newline characters, so
                // newlines that come from args are removed as well.
                Debug.WriteLine(string.Format("[" + category.ToString() + "] " + message, args).Replace("\n", ""));
            }

            if (definition.UseFile && !String.IsNullOrEmpty(definition.FileName))
            {
                // For example, FileName logThermal gives logThermal.log inside the Logs folder.
                String currentFilename = Path.Combine(_logDirectory, definition.FileName + _extensionLogs);

                // When PrintDate is unset, date is empty and the line starts with a single space.
                message = $"{date} {message}";
                
                {
                    string newLine = "\n";
                    // Newlines are stripped from the template before formatting and exactly one is
                    // appended, so each call adds one line. Newlines inside args survive, because
                    // they are inserted later by string.Format.
                    message = message.Replace(newLine, "") + newLine;
                }
                File.AppendAllText(currentFilename, string.Format(message, args));
            }

            // The counter is checked after output, so with BreakAt 3 the break fires on the fourth
            // counted message, whose number (N°3) was already written.
            if (definition.UseFile ||
                definition.UseSTDOUT)
            {
                if (_indice == _breakAt)
                {
                    Debugger.Break();
                }
                _indice++;
            }
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsCategoryEnabled(eCategory category)
        {
            LogDefinition definition = findDefinitionByCategory(category);
            if (definition == null)
            {
                return false;
            }

            return definition.UseFile ||
                   definition.UseSTDOUT;
        }

        /// <summary>
        /// Blank lines and lines starting with # are skipped, and each remaining line splits at its
        /// first space into key and value. Per-category keys apply to the most recent ForCategory
        /// line and are ignored before the first one. A parse failure drops only the line that
        /// caused it.
        /// </summary>
        private void readConfigurationFile()
        {
            string fullPathName = Path.Combine(_logDirectory, _logInformationFileName);
            LogDefinition  definition = null;

            if (Directory.Exists(_logDirectory) && File.Exists(fullPathName))
            {
                string[] informations = File.ReadAllLines(fullPathName);
                int numberinformationsLine = 0;
                foreach (string line in informations)
                {
                    string LineTrimer = line.Trim();
                    if (!string.IsNullOrEmpty(LineTrimer) && LineTrimer[0] != '#')
                    {
                        string[] dataSplitBySpace = LineTrimer.Split(" ".ToCharArray(), 2);
                        if (dataSplitBySpace.Length == 2)
                        {
                            string value = dataSplitBySpace[1];
                            string key = dataSplitBySpace[0];
                            try
                            {
                                if (key == "ForCategory")
                                {
                                    // For example, "ForCategory Thermal" creates a definition with
                                    // FileName logThermal and a CRITICAL threshold. A repeated
                                    // category reuses the existing definition, so later keys
                                    // update it.
                                    eCategory currentCategory = (eCategory)Enum.Parse(typeof(eCategory), value);
                                    definition = findDefinitionByCategory(currentCategory);
                                    if (definition == null)
                                    {
                                        definition = new LogDefinition();
                                        definition.Category = currentCategory;
                                        definition.Severity = eSeverity.CRITICAL;
                                        definition.FileName = String.Format("log{0}", value);

                                        _logDefinitions.Add(definition);
                                        numberinformationsLine++;
                                    }
                                }
                                else if (key == "AcceptATLTRACE")
                                {
                                    // Any nonzero integer means true. Non-numeric text throws, and
                                    // the catch below skips the line.
                                    int resu = int.Parse(value) == 0 ? 0 : 1;
                                    _acceptATLTRACE = resu == 1 ? true : false;

                                }
                                else if (key == "EraseFile")
                                {
                                    int resu = int.Parse(value) == 0 ? 0 : 1;
                                    _eraseFile = resu == 1 ? true : false;
                                }
                                else if (key == "PrintDate")
                                {
                                    _dateFormat = value;
                                }
                                else if (key == "BreakAt")
                                {
                                    _breakAt = int.Parse(value);
                                }
                                else if (key == "ShowBreakNb")
                                {
                                    int resu = int.Parse(value) == 0 ? 0 : 1;
                                    _showBreakNb = resu == 1 ? true : false;
                                }
                                else if (definition != null)
                                {
                                    if (key == "UseSTOUT")
                                    {
                                        int resu = int.Parse(value) == 0 ? 0 : 1;
                                        definition.UseSTDOUT = resu == 1 ? true : false;
                                    }
                                    else if (key == "UseFile")
                                    {
                                        int resu = int.Parse(value) == 0 ? 0 : 1;
                                        definition.UseFile = resu == 1 ? true : false;
                                    }
                                    else if (key == "SeverityLevel")
                                    {
                                        definition.Severity = (eSeverity)Enum.Parse(typeof(eSeverity), value);
                                    }
                                    else if (key == "FileName")
                                    {
                                        definition.FileName = value;
                                    }
                                }

                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }

                // Runs only after the whole file is parsed and only when the file exists. It
                // deletes every .log file in the folder once, at construction.
                if (_eraseFile)
                {
                    eraseLogFiles();
                }
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Linear search that returns the first definition for the category, or null when the
        /// category was not configured.
        /// </summary>
        private LogDefinition findDefinitionByCategory(eCategory category)
        {
            for (int i = 0; i < _logDefinitions.Count; ++i)
            {
                if (_logDefinitions[i].Category == category)
                {
                    LogDefinition tmp = _logDefinitions[i];
                    GC.KeepAlive(this);
                    return tmp;
                }                
            }
            GC.KeepAlive(this);
            return null;
        }

        private void eraseLogFiles()
        {
            string formatfiles = "*" + _extensionLogs;
            string [] logfiles = Directory.GetFiles(_logDirectory, formatfiles);
            for (int i = 0; i < logfiles.Length; ++i)
            {
                File.Delete(logfiles[i]);
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
                releaseResources();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    };
}
