/*
 * Configures log4net for the executing assembly's repository from an XML file, but only while that
 * repository is still unconfigured. SetDefaultConfig tries a file under the per-user application
 * data folder and then the same relative path under the all-users folder. SetConfig takes the path
 * from the caller. Both use ConfigureAndWatch, so later edits to the file are reloaded.
 */
using System;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Config;
using log4net.Repository;

namespace LoggingConfigurator
{
    public sealed class LoggingHelper
    {
        /// <summary>
        /// Private constructor keeps the class from being instantiated; all its members are static.
        /// </summary>
        private LoggingHelper()
        {
            
        }

        public static void SetDefaultConfig()
        {
            ILoggerRepository rep = LogManager.GetRepository(Assembly.GetExecutingAssembly());
            // An already configured repository is left untouched, so the first configuration
            // applied wins.
            if (!rep.Configured)
            {
                string configPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                    @"\" + @"GARRETRA\WindowsClientLogging\log4netConfig.xml";
                if (File.Exists(configPath))
                {
                    XmlConfigurator.ConfigureAndWatch(new FileInfo(configPath));
                }
                else
                {
                    // try all users location
                   configPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                        @"\" + @"GARRETRA\WindowsClientLogging\log4netConfig.xml";
                    // If neither file exists, logging stays unconfigured and no error is raised.
                    if (File.Exists(configPath))
                    {
                        XmlConfigurator.ConfigureAndWatch(new FileInfo(configPath));
                    }
                }
            }
        }

        public static void SetConfig(string configFile)
        {
            ILoggerRepository rep = LogManager.GetRepository(Assembly.GetExecutingAssembly());
            // A missing file is ignored silently, just as in SetDefaultConfig.
            if (!rep.Configured && File.Exists(configFile))
            {
                XmlConfigurator.ConfigureAndWatch(new FileInfo(configFile));
            }
        }
    }
}
