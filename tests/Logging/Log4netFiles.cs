using System;
using System.IO;
using log4net;
using log4net.Repository;

namespace Tests.Logging
{
    /// <summary>Temporary folders and log4net config files for the logging tests.</summary>
    internal static class Log4netFiles
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "itconfig-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>Unconfigures the process's default repository so that the code under test configures it anew.</summary>
        public static ILoggerRepository Reset()
        {
            ILoggerRepository rep = LogManager.GetRepository(typeof(LoggingConfigurator.LoggingHelper).Assembly);
            rep.Shutdown();
            rep.ResetConfiguration();
            rep.Configured = false;
            return rep;
        }

        /// <summary>A config whose root logs at the given level to a file through a pattern layout.</summary>
        public static string FileConfig(string dir, string logFile, string level, string pattern)
        {
            string config = Path.Combine(dir, "log4netConfig.xml");
            File.WriteAllText(config,
                "<log4net>" +
                "<appender name=\"file\" type=\"log4net.Appender.FileAppender\">" +
                "<file value=\"" + logFile + "\" /><appendToFile value=\"true\" />" +
                "<lockingModel type=\"log4net.Appender.FileAppender+MinimalLock\" />" +
                "<layout type=\"log4net.Layout.PatternLayout\"><conversionPattern value=\"" + pattern + "%newline\" /></layout>" +
                "</appender>" +
                "<root><level value=\"" + level + "\" /><appender-ref ref=\"file\" /></root>" +
                "</log4net>");
            return config;
        }
    }
}
