using System;
using System.IO;
using System.Linq;

namespace TubeBase
{
    /// <summary>
    /// The activity log: one line per entry, "yyyy-MM-dd HH:mm:ss.fff LEVEL message", appended to
    /// nqFile.ActivityLogFileName in nqDirectory.pathLog. Trace entries are written only while
    /// their switch is on.
    /// </summary>
    public static class nqLog
    {
        public static bool LogTraceWarnings, LogTraceInfos, LogTraceDebugs, LogTraceTimings;
        private static readonly object fileLock = new object();

        private static void Write(string level, string format, object[] args)
        {
            string message = args == null || args.Length == 0 ? format : string.Format(format, args);
            lock (fileLock)
            {
                File.AppendAllText(Path.Combine(nqDirectory.pathLog, nqFile.ActivityLogFileName), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + level + " " + message + Environment.NewLine);
            }
        }

        public static void LogInfo(string format, params object[] args) => Write("INFO", format, args);
        public static void LogWarning(string format, params object[] args) => Write("WARNING", format, args);
        public static void LogError(string format, params object[] args) => Write("ERROR", format, args);

        /// <summary>
        /// Logs an error and, when showMessageBox is set, shows it too.
        /// </summary>
        public static void LogError(bool showMessageBox, string format, params object[] args)
        {
            Write("ERROR", format, args);
            if (showMessageBox)
                nqMessageBox.Show(string.Format(format, args));
        }

        public static void LogTraceInfo(string format, params object[] args) { if (LogTraceInfos) Write("TRACE-INFO", format, args); }
        public static void LogTraceWarning(string format, params object[] args) { if (LogTraceWarnings) Write("TRACE-WARNING", format, args); }

        /// <summary>
        /// Logs the exception with its type, message and stack trace.
        /// </summary>
        public static void LogException(Exception ex, string context = null) => Write("EXCEPTION", "{0}{1}", new object[] { context == null ? "" : context + Environment.NewLine, ex });

        public static void LogExceptionWithCustomMessageWithID(Exception ex, string customMessage, int threadId) => LogException(ex, string.Format("Thread {0}: {1}", threadId, customMessage));

        /// <summary>
        /// Logs the command line and switches on the trace levels named in it (/LogTraceWarnings,
        /// /LogTraceInfos, /LogTraceDebugs, /LogTraceTimings).
        /// </summary>
        public static void ParseCommandLineArguments(string[] args)
        {
            LogInfo("Command line: {0}", string.Join(" ", args));
            Func<string, bool> has = name => args.Any(a => a.Equals("/" + name, StringComparison.InvariantCultureIgnoreCase));
            LogTraceWarnings |= has("LogTraceWarnings");
            LogTraceInfos |= has("LogTraceInfos");
            LogTraceDebugs |= has("LogTraceDebugs");
            LogTraceTimings |= has("LogTraceTimings");
        }
    }
}
