/*
 * Wraps a log4net logger in a COM-visible class whose level checks return short 1 or 0 instead of
 * bool. A caller normally calls SetConfigFile, then GetLogger to pick a named logger, and then the
 * write methods. Until GetLogger succeeds, every write is a no-op. GetLogger applies a default
 * configuration if none is loaded yet. The five level flags and their refresh timer are static, so
 * all Logger instances share them, while the logger reference and the disable switch belong to
 * each instance.
 */
using System.Runtime.InteropServices;
using LoggingConfigurator;
using log4net;

using System;
using System.Reflection;

namespace LoggingService
{
    public interface ILogger
    {
        void SetConfigFile(string configFilePath);
        bool IsLoggerConfigured();
        void GetLogger(string logname);
        void Debug(string message);
        void Info(string message);
        void Warn(string message);
        void Error(string message);
        void Fatal(string message);

        /// <summary>
        /// These return 1 when the level is enabled and 0 when it is not, using the TRUE and FALSE
        /// constants below.
        /// </summary>
        short IsDebugEnabled { get; }
        short IsInfoEnabled { get; }
        short IsWarnEnabled { get; }
        short IsErrorEnabled { get; }
        short IsFatalEnabled { get; }
    }

    /// <summary>
    /// With no class interface generated, COM clients reach this class only through ILogger.
    /// </summary>
    [Guid("C869EFA1-CB54-313A-89B2-05DA7933540D")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Logger : ILogger
    {
        /// <summary>
        /// Stays null until GetLogger runs on an instance whose logging is not disabled, so each
        /// write method checks it first.
        /// </summary>
        private ILog log;

        private bool loggingIsDisabled;

        /// <summary>
        /// One 60-second window is shared by all five level properties. A refresh in any of them
        /// restarts it for the others, and every new Logger also restarts it.
        /// </summary>
        static DateTime intervalStart;
        TimeSpan interval;
        /// <summary>
        /// These cached values are shared across instances. GetLogger on any instance overwrites
        /// them, and before that they are 0.
        /// </summary>
        static short isDebugEnabled;
        static short isInfoEnabled;
        static short isWarnEnabled;
        static short isErrorEnabled;
        static short isFatalEnabled;

        private const short TRUE = 1;
        private const short FALSE = 0;


        public Logger()
        {
            // Any set value disables logging, whatever it holds, and it is read only once per
            // instance, at construction.
            if (Environment.GetEnvironmentVariable("LoggingService_DisableLogging") != null)
            {
                loggingIsDisabled = true;
            }
            log = null;
            intervalStart = DateTime.Now;
        }

        public void SetConfigFile(string configFilePath)
        {
            // Skipped once the repository reports itself configured, so the first configuration
            // applied is kept.
            if (!loggingIsDisabled && !IsLoggerConfigured())
            {
                LoggingHelper.SetConfig(configFilePath);
            }
        }

        public bool IsLoggerConfigured()
        {
            if (loggingIsDisabled)
            {
                return false;
            }
            else if (LogManager.GetRepository(Assembly.GetCallingAssembly()).Configured)
            {
                return true;
            }
            return false;
        }

        public void GetLogger(string logname)
        {
            if (!loggingIsDisabled)
            {
                if (!IsLoggerConfigured())
                {
                    // Falls back to the default setup so the named logger never comes from an
                    // unconfigured repository.
                    ConfigureDefaultLogger();
                }
                log = LogManager.GetLogger(logname);
                if (log != null)
                {
                    // Takes a snapshot of all five levels at once; the properties below re-read
                    // them only after the timer runs out.
                    isDebugEnabled = (log.IsDebugEnabled == true) ? TRUE : FALSE;
                    isInfoEnabled = (log.IsInfoEnabled == true) ? TRUE : FALSE;
                    isWarnEnabled = (log.IsWarnEnabled == true) ? TRUE : FALSE;
                    isErrorEnabled = (log.IsErrorEnabled == true) ? TRUE : FALSE;
                    isFatalEnabled = (log.IsFatalEnabled == true) ? TRUE : FALSE;
                }
            }
        }

        public void Debug(string message)
        {
            if (log != null)
            {
                log.Debug(message);
            }
        }

        public void Info(string message)
        {
            if (log != null)
            {
                log.Info(message);
            }
        }

        public void Warn(string message)
        {
            if (log != null)
            {
                log.Warn(message);
            }
        }

        public void Error(string message)
        {
            if (log != null)
            {
                log.Error(message);
            }
        }

        public void Fatal(string message)
        {
            if (log != null)
            {
                log.Fatal(message);
            }
        }

        /// <summary>
        /// Returns the cached value and re-reads log4net at most once per window. For example, a
        /// read 30 s after the window starts returns the snapshot, while a read at 61 s re-reads
        /// the level and restarts the window. With log still null, it returns whatever another
        /// instance last stored, or 0.
        /// </summary>
        public short IsDebugEnabled
        {
            get
            {
                if (log != null)
                {
                    interval = DateTime.Now - intervalStart;
                    if (interval.TotalSeconds >= 60)
                    {
                        isDebugEnabled = (log.IsDebugEnabled == true) ? TRUE : FALSE;
                        intervalStart = DateTime.Now;
                    }
                }
                return isDebugEnabled;
            }
        }
        public short IsInfoEnabled
        {
            get
            {
                if (log != null)
                {
                    interval = DateTime.Now - intervalStart;
                    if (interval.TotalSeconds >= 60)
                    {
                        isInfoEnabled = (log.IsInfoEnabled == true) ? TRUE : FALSE;
                        intervalStart = DateTime.Now;
                    }
                }
                return isInfoEnabled;
            }
        }
        public short IsWarnEnabled
        {
            get
            {
                if (log != null)
                {
                    interval = DateTime.Now - intervalStart;
                    if (interval.TotalSeconds >= 60)
                    {
                        isWarnEnabled = (log.IsWarnEnabled == true) ? TRUE : FALSE;
                        intervalStart = DateTime.Now;
                    }
                }
                return isWarnEnabled;
            }
        }
        public short IsErrorEnabled
        {
            get
            {
                if (log != null)
                {
                    interval = DateTime.Now - intervalStart;
                    if (interval.TotalSeconds >= 60)
                    {
                        isErrorEnabled = (log.IsErrorEnabled == true) ? TRUE : FALSE;
                        intervalStart = DateTime.Now;
                    }
                }
                return isErrorEnabled;
            }
        }
        public short IsFatalEnabled
        {
            get
            {
                if (log != null)
                {
                    interval = DateTime.Now - intervalStart;
                    if (interval.TotalSeconds >= 60)
                    {
                        isFatalEnabled = (log.IsFatalEnabled == true) ? TRUE : FALSE;
                        intervalStart = DateTime.Now;
                    }
                }
                return isFatalEnabled;
            }
        }

        private void ConfigureDefaultLogger()
        {
            // Leaves an already loaded configuration, such as one from SetConfigFile, in place.
            if (!loggingIsDisabled && !IsLoggerConfigured())
            {
                LoggingHelper.SetDefaultConfig();
            }
        }
    }
}
