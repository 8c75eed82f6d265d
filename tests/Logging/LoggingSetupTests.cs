/*
 * Each test clears the log4net repository used by LoggingHelper's assembly and configures it
 * through LoggingHelper or LoggingService.Logger from a file built by Log4netFiles. It then logs a
 * few events and compares the file they reach, line by line. The reset has to come before
 * configuring, because a repository that is already configured ignores a later file, as the first
 * test checks. Dispose resets again and removes LoggingService_DisableLogging, so no configuration
 * or switch carries over to the next test.
 */
using System;
using System.IO;
using log4net;
using LoggingConfigurator;
using Xunit;

namespace Tests.Logging
{
    /// <summary>LoggingHelper (011) and the logging service (014) that COM clients call.</summary>
    public class LoggingSetupTests : IDisposable
    {
        private readonly string dir = Log4netFiles.NewFolder();

        public void Dispose()
        {
            Log4netFiles.Reset();
            Environment.SetEnvironmentVariable("LoggingService_DisableLogging", null);
        }

        [Fact]
        public void SetConfigLoadsTheGivenFileOnceAndTheEventReachesItsFile()
        {
            Log4netFiles.Reset();
            string logFile = Path.Combine(dir, "out.log");
            // The threshold is INFO and the pattern is "%level %message", so the Debug call below
            // is dropped and the file holds the single line "INFO hello from the helper".
            LoggingHelper.SetConfig(Log4netFiles.FileConfig(dir, logFile, "INFO", "%level %message"));
            // A second file is ignored while the repository is configured.
            LoggingHelper.SetConfig(Log4netFiles.FileConfig(Log4netFiles.NewFolder(), Path.Combine(dir, "other.log"), "DEBUG", "%message"));

            ILog log = LogManager.GetLogger("helper");
            log.Debug("hidden");
            log.Info("hello from the helper");

            Assert.Equal("INFO hello from the helper", File.ReadAllText(logFile).Trim());
            // The second config logs at DEBUG to other.log, so if it had been loaded, the Info
            // call would have created that file.
            Assert.False(File.Exists(Path.Combine(dir, "other.log")));
        }

        [Fact]
        public void SetDefaultConfigFindsThePerUserFile()
        {
            Log4netFiles.Reset();
            string home = Log4netFiles.NewFolder();
            string oldHome = Environment.GetEnvironmentVariable("HOME");
            string oldXdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            try
            {
                Environment.SetEnvironmentVariable("HOME", home);
                // Mono reads HOME once at start; the per-user folder follows XDG_CONFIG_HOME, which it reads on each call.
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, ".config"));
                string userDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "GARRETRA", "WindowsClientLogging");
                // This guards the redirect. If ApplicationData still pointed at the real profile,
                // the config file below would be written into the real user's folder.
                Assert.StartsWith(home, userDir);
                Directory.CreateDirectory(userDir);
                string logFile = Path.Combine(dir, "user.log");
                // FileConfig always names the file log4netConfig.xml, so SetDefaultConfig is
                // expected to find that name in the per-user folder.
                Log4netFiles.FileConfig(userDir, logFile, "DEBUG", "%message");

                LoggingHelper.SetDefaultConfig();
                LogManager.GetLogger("user").Debug("per-user config");

                Assert.Equal("per-user config", File.ReadAllText(logFile).Trim());
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", oldHome);
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldXdg);
            }
        }

        [Fact]
        public void LoggerLogsThroughTheHelperAndAnswersItsLevels()
        {
            Log4netFiles.Reset();
            string logFile = Path.Combine(dir, "service.log");
            var logger = new LoggingService.Logger();
            // This is checked before SetConfigFile and shows that the reset above left the
            // repository unconfigured.
            Assert.False(logger.IsLoggerConfigured());
            logger.SetConfigFile(Log4netFiles.FileConfig(dir, logFile, "WARN", "%logger %level %message"));
            // The name given here is what %logger prints in each line.
            logger.GetLogger("com.client");

            logger.Info("dropped");
            logger.Warn("careful");
            logger.Fatal("stop");

            Assert.True(logger.IsLoggerConfigured());
            // The level answers are integers, 1 or 0, rather than bools. With the threshold at
            // WARN, debug and info give 0, and warn, error and fatal give 1.
            Assert.Equal(0, logger.IsDebugEnabled);
            Assert.Equal(0, logger.IsInfoEnabled);
            Assert.Equal(1, logger.IsWarnEnabled);
            Assert.Equal(1, logger.IsErrorEnabled);
            Assert.Equal(1, logger.IsFatalEnabled);
            Assert.Equal(new[] { "com.client WARN careful", "com.client FATAL stop" }, File.ReadAllLines(logFile));
        }

        [Fact]
        public void DisabledLoggerWritesNothing()
        {
            Log4netFiles.Reset();
            // With the switch set, the Logger stays unconfigured even after SetConfigFile, so no
            // appender ever creates the file.
            Environment.SetEnvironmentVariable("LoggingService_DisableLogging", "1");
            string logFile = Path.Combine(dir, "disabled.log");
            var logger = new LoggingService.Logger();
            logger.SetConfigFile(Log4netFiles.FileConfig(dir, logFile, "DEBUG", "%message"));
            logger.GetLogger("off");
            logger.Error("never");

            Assert.False(logger.IsLoggerConfigured());
            Assert.False(File.Exists(logFile));
        }

        [Fact]
        public void ThreadContextPropertiesAndStacksReachTheEvent()
        {
            Log4netFiles.Reset();
            string logFile = Path.Combine(dir, "context.log");
            var logger = new LoggingService.Logger();
            // %property{steps} prints the stack oldest first, separated by spaces. After pushing
            // "open" then "read" it shows "[open read]", and the pop returns the top entry,
            // "read", leaving "[open]".
            logger.SetConfigFile(Log4netFiles.FileConfig(dir, logFile, "DEBUG", "%property{user} [%property{steps}] %message"));
            logger.GetLogger("context");
            var context = new LoggingService.ThreadContext();

            context.SetProperty("user", "alice");
            context.StackPush("steps", "open");
            context.StackPush("steps", "read");
            logger.Info("inside");
            Assert.Equal("read", context.StackPop("steps"));
            logger.Info("after pop");

            Assert.Equal("alice", context.GetProperty("user"));
            // A key that was never set reads back as null.
            Assert.Null(context.GetProperty("nobody"));
            Assert.Equal(new[] { "alice [open read] inside", "alice [open] after pop" }, File.ReadAllLines(logFile));
        }
    }
}
