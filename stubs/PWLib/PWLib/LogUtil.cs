// Replacement for the maker's library type PWLib.LogUtil: logging set-up on NLog, written from its callers.
using System.Diagnostics;
using System.IO;
using NLog;
using NLog.Config;
using NLog.Targets;
using NLog.Time;

namespace PWLib
{
    public static class LogUtil
    {
        /// <summary>Time-stamps log events with NLog's accurate local time.</summary>
        public static void UseAccurateLocalTime()
        {
            TimeSource.Current = new AccurateLocalTimeSource();
        }

        /// <summary>
        /// Sends everything logged (all loggers and levels, and System.Diagnostics.Trace output) to the file
        /// and returns the full path used; a file name without a folder goes to Paths.ZenbeTroHomeDir.
        /// </summary>
        public static string LogEverythingToFile(string filePath)
        {
            string fullPath = Path.GetFullPath(Path.Combine(Paths.ZenbeTroHomeDir, filePath));
            if (LogManager.Configuration?.FindTargetByName(fullPath) == null)
                AddTarget(new FileTarget(fullPath) { FileName = fullPath });
            return fullPath;
        }

        /// <summary>Routes every log level of every logger to the target, and Trace output into NLog.</summary>
        internal static void AddTarget(Target target)
        {
            var config = LogManager.Configuration ?? new LoggingConfiguration();
            config.AddRule(LogLevel.Trace, LogLevel.Fatal, target);
            LogManager.Configuration = config;
            if (Trace.Listeners["NLog"] == null)
                Trace.Listeners.Add(new NLogTraceListener { Name = "NLog" });
        }

        internal static void RemoveTarget(Target target)
        {
            var config = LogManager.Configuration;
            if (config == null)
                return;
            config.RemoveTarget(target.Name);
            LogManager.Configuration = config;
        }
    }
}
