/*
 * Loads one log4net configuration file into appender and logger collections, lets callers edit
 * them and writes them back. It also switches a per-user or all-users configuration on and off by
 * renaming the file. Both constructors first run SetupDefaults, which builds the all-users and
 * current-user folder paths and reads the known logger names from loggers.xml. Only then do they
 * pick the file and call LoadXml. SaveChanges and ConfigurationXml push the collections into the
 * shared XmlDocument before it is saved or returned, and the editability and existence properties
 * query the disk on every read.
 */
namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System;
    using System.IO;
    using System.Reflection;
    using System.Xml;
    using System.Xml.Schema;
    using System.Security.Principal;
    using System.Threading;
    using System.Collections;

    using BRATALIA.Itconfig.Library.Properties;
    
    using log4net;
    
    /// <summary>
    /// One instance owns the loaded XmlDocument, its path and the two collections built from it,
    /// and its members read and replace these fields without any locking.
    /// </summary>
    internal class LoggingConfiguration
    {
        private static readonly ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private XmlDocument m_xmlDocument;
        private String m_strAllUsersPath;
        private String m_strCurrentUserPath;
        /// <summary>
        /// The live and the disabled configuration sit in the same folder and differ only in file
        /// name. Enabling and disabling rename one into the other.
        /// </summary>
        private String m_strLoggingFileName = "log4netConfig.xml";
        private String m_strDisabledLoggingFileName = "log4netConfig.disabled.xml";
        private String m_strLoggingDefaultsFileName = "loggers.xml";
        private String m_strConfigFolder = @"\GARRETRA\WindowsClientLogging\";
        private String m_strLoggingConfigFile;
        /// <summary>
        /// Logger names read from loggers.xml by SetupDefaults. The list stays empty when that file
        /// could not be read or recreated.
        /// </summary>
        private ArrayList m_arrLoggerNames;

        /// <summary>
        /// Results of the last CheckFileAccess run. They are read only through properties that
        /// rerun the check first.
        /// </summary>
        private bool m_allUsersIsEditable;
        private bool m_currUserIsEditable;
        /// <summary>
        /// Set to NotSpecified when the instance is built from an explicit path.
        /// </summary>
        private LoggingConfigFile m_loadedConfigFile;

        private AppenderCollection m_appenders;
        private LoggerCollection m_loggers;        

        /// <summary>
        /// The explicit path is used as given. SetupDefaults still runs, so the folder paths and
        /// logger names exist for enabling, disabling and loading defaults.
        /// </summary>
        public LoggingConfiguration(String path)
        {
            SetupDefaults();
            m_strLoggingConfigFile = path;
            
            m_loadedConfigFile = LoggingConfigFile.NotSpecified;            
            
            LoadXml();
        }

        /// <summary>
        /// SetupDefaults must run before the switch, because the folder paths it builds are joined
        /// with file names here.
        /// </summary>
        public LoggingConfiguration(LoggingConfigFile fileToLoad)
        {
            SetupDefaults();
            m_loadedConfigFile = fileToLoad;

            switch (fileToLoad)
            {
                case LoggingConfigFile.CurrentUser:
                    m_strLoggingConfigFile = m_strCurrentUserPath + m_strLoggingFileName;
                    break;

                case LoggingConfigFile.AllUsers:
                    m_strLoggingConfigFile = m_strAllUsersPath + m_strLoggingFileName;                    
                    break;

                // Any value other than CurrentUser, NotSpecified included, loads the all-users
                // file.
                default:
                    m_strLoggingConfigFile = m_strAllUsersPath + m_strLoggingFileName;
                    break;
            }

            LoadXml();
        }

        private void SetupDefaults()
        {
            // m_strConfigFolder begins and ends with a backslash, so file names can be appended
            // directly. For example, CommonApplicationData plus the folder plus loggers.xml gives
            // ...\GARRETRA\WindowsClientLogging\loggers.xml.
            m_strAllUsersPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + m_strConfigFolder;
            m_strCurrentUserPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + m_strConfigFolder;

            m_arrLoggerNames = new ArrayList();

            XmlDocument doc = new XmlDocument();

            try
            {
                // Only a missing file and malformed XML are handled below. Other failures, such as
                // DirectoryNotFoundException for a missing folder or UnauthorizedAccessException,
                // leave the constructor as exceptions.
                doc.Load(m_strAllUsersPath + m_strLoggingDefaultsFileName);
            }
            catch (FileNotFoundException fnfex)
            {
                // A missing file calls CreateDefaultLoggersXml with false and malformed XML calls
                // it with true, and either case then reloads once. A failed reload is only logged
                // at debug level, which leaves doc empty so the loop below finds no loggers.
                bool fileCreated = StaticMethods.CreateDefaultLoggersXml(false);

                try
                {
                    if (fileCreated)
                        doc.Load(m_strAllUsersPath + m_strLoggingDefaultsFileName);
                }
                catch (Exception exc)
                {
                    log.Debug(Resources.IDS_FUNC_DEBUG, exc);
                }

                if (!fileCreated)
                {
                    if (log != null)
                    {
                        log.Error(Resources.ERR_ERROR + Resources.ERR_LOGGERS_NOTFOUND + Resources.ERR_REINSTALL_CLIENT, fnfex);
                    }
                    // Only a file that could not be recreated skips the loop below; a recreated
                    // one fills LoggerNames.
                    return;
                }
            }
            catch (XmlException xmlex)
            {
                // Same recovery as for a missing file, with true passed and the invalid-file
                // message logged if recreation fails.
                bool fileCreated = StaticMethods.CreateDefaultLoggersXml(true);

                try
                {
                    if (fileCreated)
                        doc.Load(m_strAllUsersPath + m_strLoggingDefaultsFileName);
                }
                catch (Exception exc)
                {
                    log.Debug(Resources.IDS_FUNC_DEBUG, exc);
                }

                if (!fileCreated)
                {
                    if (log != null)
                    {
                        log.Error(Resources.ERR_ERROR + Resources.ERR_LOGGERS_INVALID + Resources.ERR_REINSTALL_CLIENT, xmlex);
                    }
                    return;
                }
            }

            // Every logger element anywhere in loggers.xml contributes its name, in document
            // order, and duplicates are kept.
            XmlNodeList arrLoggers = doc.GetElementsByTagName("logger");
            foreach (XmlElement logger in arrLoggers)
            {
                String loggerName = logger.GetAttribute("name");
                m_arrLoggerNames.Add(loggerName);
            }
        }


        /// <summary>
        /// Replaces m_xmlDocument and rebuilds both collections from it. After a schema error, XML
        /// error or missing file, the document falls back to a bare log4net root, so those cases
        /// yield empty collections instead of an exception. Any other exception propagates to the
        /// caller.
        /// </summary>
        private void LoadXml()
        {
            m_xmlDocument = new XmlDocument();

            try
            {
                m_xmlDocument.Load(m_strLoggingConfigFile);
            }
            catch (XmlSchemaException schemaex)
            {
                // Parse errors are shown to the user through DisplayException, while a missing
                // file is only logged.
                StaticMethods.DisplayException(schemaex);
                m_appenders = new AppenderCollection();
                m_loggers = new LoggerCollection();
                m_xmlDocument.LoadXml(@"<log4net />");
            }
            catch (XmlException xmlex)
            {
                StaticMethods.DisplayException(xmlex);
                m_appenders = new AppenderCollection();
                m_loggers = new LoggerCollection();
                m_xmlDocument.LoadXml(@"<log4net />");
            }
            catch (FileNotFoundException fnfex)
            {
                log.Error(Resources.ERR_ERROR, fnfex);
                m_appenders = new AppenderCollection();
                m_loggers = new LoggerCollection();
                m_xmlDocument.LoadXml(@"<log4net />");
            }

            // The log4net element is found at any depth, so a section nested inside a larger file
            // still loads. Only the first match is used.
            XmlNodeList arrLog4Net = m_xmlDocument.GetElementsByTagName("log4net", m_xmlDocument.NamespaceURI);

            XmlElement elemLog4Net = null;
            if (arrLog4Net.Count > 0)
                elemLog4Net = (XmlElement)arrLog4Net[0];
            
            // With no log4net element the collections keep whatever values they held before this
            // call.
            if (elemLog4Net != null)
            {
                m_appenders = new AppenderCollection();
                m_appenders.ParseAppenders(elemLog4Net);

                m_loggers = new LoggerCollection();
                m_loggers.ParseLoggers(elemLog4Net);
            }
        }

        /// <summary>
        /// Decides both editable flags by trying to open a file for exclusive read-write access. In
        /// each folder it probes the live file, else the disabled file, else a probe file that it
        /// creates and deletes. A missing folder counts as not editable. The all-users folder is
        /// probed only for members of the Administrators role. Only UnauthorizedAccessException
        /// means not editable, so other IO errors, such as a file held open by another process,
        /// reach the caller.
        /// </summary>
        private void CheckFileAccess()
        {
            // This makes Thread.CurrentPrincipal a WindowsPrincipal, which the cast on the next
            // line relies on.
            AppDomain.CurrentDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal principal = (WindowsPrincipal)Thread.CurrentPrincipal;
            WindowsIdentity id = (WindowsIdentity)principal.Identity;

            if (principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                DirectoryInfo allUserDirectory = new DirectoryInfo(m_strAllUsersPath);
                if (allUserDirectory.Exists)
                {
                    FileInfo currentFile = new FileInfo(m_strAllUsersPath + m_strLoggingFileName);

                    if (!currentFile.Exists)
                        currentFile = new FileInfo(m_strAllUsersPath + m_strDisabledLoggingFileName);
                    
                    if (currentFile.Exists)
                    {
                        try
                        {
                            // OpenOrCreate on an existing file neither truncates nor rewrites it,
                            // so the probe leaves the configuration's content unchanged.
                            FileStream stream = currentFile.Open(
                                FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);

                            stream.Close();
                            m_allUsersIsEditable = true;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            m_allUsersIsEditable = false;
                        }
                    }
                    else
                    {
                        // With neither file present, touch_itconfig tests whether the folder
                        // accepts new files and is then deleted.
                        FileInfo probeFile = new FileInfo(allUserDirectory.FullName + @"\touch_itconfig");

                        try
                        {
                            FileStream stream = probeFile.Open(
                                FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                            stream.Close();
                            probeFile.Delete();
                            m_allUsersIsEditable = true;
                        }
                        catch (UnauthorizedAccessException)
                        {
                            m_allUsersIsEditable = false;
                        }
                    }
                }
                else
                {
                    m_allUsersIsEditable = false;
                }                
            }
            else
            {
                m_allUsersIsEditable = false;
            }

            // The current-user folder is probed for every user, with the same steps as the
            // all-users folder.
            DirectoryInfo currUserDirectory = new DirectoryInfo(m_strCurrentUserPath);
            if (currUserDirectory.Exists)
            {
                FileInfo currentFile = new FileInfo(m_strCurrentUserPath + m_strLoggingFileName);

                if (!currentFile.Exists)
                    currentFile = new FileInfo(m_strCurrentUserPath + m_strDisabledLoggingFileName);

                if (currentFile.Exists)
                {
                    try
                    {
                        FileStream stream = currentFile.Open(
                            FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                        stream.Close();
                        m_currUserIsEditable = true;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        m_currUserIsEditable = false;
                    }
                }
                else
                {
                    FileInfo probeFile = new FileInfo(currUserDirectory.FullName + @"\touch_itconfig");

                    try
                    {
                        FileStream stream = probeFile.Open(
                            FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                        stream.Close();
                        probeFile.Delete();
                        m_currUserIsEditable = true;
                    }
                    catch (UnauthorizedAccessException)
                    {
                        m_currUserIsEditable = false;
                    }
                }
            }
            else
            {
                m_currUserIsEditable = false;
            }
        }

        /// <summary>
        /// Overwrites the loaded configuration file with the saslog4net/log4net section of
        /// loggers.xml and reloads it, discarding any unsaved edits in the collections. Unlike
        /// SetupDefaults, it logs a missing or malformed defaults file as an error before trying to
        /// recreate it. The defaults must have a saslog4net root with a log4net child. If they do
        /// not, or could not be loaded, loggersElement is null and reading OuterXml throws.
        /// </summary>
        public void LoadGARRETRADefaultSettings()
        {
            String defaultsGARRETRAFile = m_strAllUsersPath + m_strLoggingDefaultsFileName;
            XmlDocument defDoc = new XmlDocument();

            try
            {
                defDoc.Load(defaultsGARRETRAFile);
            }
            catch (FileNotFoundException fnfex)
            {
                if (log != null)
                {
                    log.Error(Resources.ERR_ERROR + Resources.ERR_LOGGERS_NOTFOUND + Resources.ERR_REINSTALL_CLIENT, fnfex);
                }

                bool fileCreated = StaticMethods.CreateDefaultLoggersXml(false);

                try
                {
                    if (fileCreated)
                        defDoc.Load(defaultsGARRETRAFile);
                }
                catch (Exception exc)
                {
                    log.Debug(Resources.IDS_FUNC_DEBUG, exc);
                }
            }
            catch (XmlException xmlex)
            {                
                if (log != null)
                {
                    log.Error(Resources.ERR_ERROR + Resources.ERR_LOGGERS_INVALID + Resources.ERR_REINSTALL_CLIENT, xmlex);
                }

                bool fileCreated = StaticMethods.CreateDefaultLoggersXml(true);

                try
                {
                    if (fileCreated)
                        defDoc.Load(defaultsGARRETRAFile);
                }
                catch (Exception exc)
                {
                    log.Debug(Resources.IDS_FUNC_DEBUG, exc);
                }
            }

            XmlElement loggersElement = (XmlElement)defDoc.SelectSingleNode("saslog4net/log4net");

            XmlDocument newDoc = new XmlDocument();
            // Copying the section into a new document makes log4net the root of the saved file,
            // which the root-relative lookup in UpdateAppenders expects.
            newDoc.LoadXml(loggersElement.OuterXml);
            newDoc.Save(m_strLoggingConfigFile);

            LoadXml();
        }

        /// <summary>
        /// Saves the current appenders and loggers to the configuration file
        /// </summary>
        /// <returns>True if successful, false otherwise</returns>
        public bool SaveChanges()
        {
            // The collections are merged into m_xmlDocument before saving, so the in-memory
            // document keeps those changes even when the save fails.
            try
            {
                m_appenders.UpdateAppenders(m_xmlDocument);
                m_loggers.UpdateLoggers(m_xmlDocument);
                m_xmlDocument.Save(m_strLoggingConfigFile);
            }
            catch (IOException ioex)
            {
                // On an IO failure the merged document is written beside the target with a .tmp
                // suffix before the error is shown. An exception from that second save is not
                // caught here.
                m_xmlDocument.Save(m_strLoggingConfigFile + ".tmp");                
                StaticMethods.DisplayException(ioex);
                return false;
            }
            catch (XmlException xmlex)
            {
                // XML errors are shown and reported as false. Other exception types, such as
                // UnauthorizedAccessException, reach the caller.
                StaticMethods.DisplayException(xmlex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Renames the disabled file to the live name in the chosen folder. Existence is checked
        /// before permission, so a missing disabled file is reported even without rights, and
        /// reading the editable property reruns CheckFileAccess. An existing live file is never
        /// overwritten: the call throws with the disabled file's path and leaves both files alone.
        /// </summary>
        public void EnableLoggingConfiguration(LoggingConfigFile fileToEnable)
        {
            string enablingFileName = null;
            string enableToFileName = null;

            if (fileToEnable == LoggingConfigFile.AllUsers)
            {
                if (AllUsersDisabledFileExists)
                {
                    if (AllUsersIsEditable)
                    {
                        enablingFileName = m_strAllUsersPath + m_strDisabledLoggingFileName;

                        enableToFileName = m_strAllUsersPath + m_strLoggingFileName;
                    }
                    else
                        throw new ApplicationException(Resources.IDS_NOPERMISSION);
                }
                else
                    throw new ApplicationException(Resources.IDS_NOFILETOENABLE);
            }
            else if (fileToEnable == LoggingConfigFile.CurrentUser)
            {
                if (CurrentUserDisabledFileExists)
                {
                    if (CurrentUserIsEditable)
                    {
                        enablingFileName = m_strCurrentUserPath + m_strDisabledLoggingFileName;

                        enableToFileName = m_strCurrentUserPath + m_strLoggingFileName;
                    }
                    else
                        throw new ApplicationException(Resources.IDS_NOPERMISSION);
                }
                else
                    throw new ApplicationException(Resources.IDS_NOFILETOENABLE);
            }
            else
            {
                throw new ArgumentException(Resources.IDS_UNSUPPORTED, fileToEnable.ToString());
            }

            FileInfo enablingFile = new FileInfo(enablingFileName);
            FileInfo enableToFile = new FileInfo(enableToFileName);

            if (enableToFile.Exists)
            {
                throw new LoggingConfigurationFileException(
                    Resources.IDS_ALREADYENABLED + System.Environment.NewLine + System.Environment.NewLine + enablingFile.FullName,
                    enablingFile.FullName);
            }
            else
            {
                enablingFile.MoveTo(enableToFileName);
            }
        }

        /// <summary>
        /// Renames the live file to the disabled name. Unlike enabling, any existing disabled copy
        /// is deleted first. For example, with both log4netConfig.xml and
        /// log4netConfig.disabled.xml present, the disabled one is removed and the live one takes
        /// its name.
        /// </summary>
        public void DisableLoggingConfiguration(LoggingConfigFile fileToDisable)
        {
            string disablingFileName = null;
            string disableToFileName = null;

            if (fileToDisable == LoggingConfigFile.AllUsers)
            {
                if (AllUsersFileExists)
                {
                    if (AllUsersIsEditable)
                    {
                        disablingFileName = m_strAllUsersPath + m_strLoggingFileName;

                        disableToFileName = m_strAllUsersPath + m_strDisabledLoggingFileName;
                    }
                    else
                        throw new ApplicationException(Resources.IDS_NOPERMISSION);
                }
                else
                    throw new ApplicationException(Resources.IDS_NOFILETODISABLE);
            }
            else if (fileToDisable == LoggingConfigFile.CurrentUser)
            {
                if (CurrentUserFileExists)
                {
                    if (CurrentUserIsEditable)
                    {
                        disablingFileName = m_strCurrentUserPath + m_strLoggingFileName;

                        disableToFileName = m_strCurrentUserPath + m_strDisabledLoggingFileName;
                    }
                    else
                        throw new ApplicationException(Resources.IDS_NOPERMISSION);
                }
                else
                    throw new ApplicationException(Resources.IDS_NOFILETODISABLE);
            }
            else
            {
                throw new ArgumentException(Resources.IDS_UNSUPPORTED, fileToDisable.ToString());
            }

            FileInfo disablingFile = new FileInfo(disablingFileName);
            FileInfo disableToFile = new FileInfo(disableToFileName);

            if (disableToFile.Exists)
            {
                disableToFile.Delete();
            }

            disablingFile.MoveTo(disableToFileName);
        }

        /// <summary>
        /// Read-only representation of a file in the constructor
        /// </summary>
        public LoggingConfigFile LoadedConfigFile
        {
            get { return m_loadedConfigFile; }
        }

        /// <summary>
        /// Each read reruns CheckFileAccess, which touches the disk, may create and delete a probe
        /// file and refreshes both flags.
        /// </summary>
        public bool AllUsersIsEditable
        {
            get
            {
                CheckFileAccess();
                return m_allUsersIsEditable;
            }
        }

        /// <summary>
        /// Same check as AllUsersIsEditable, which refreshes both flags together.
        /// </summary>
        public bool CurrentUserIsEditable
        {
            get
            {
                CheckFileAccess();
                return m_currUserIsEditable;
            }
        }

        /// <summary>
        /// Reading this property merges the collections into m_xmlDocument, changing the in-memory
        /// document even though nothing is saved.
        /// </summary>
        public String ConfigurationXml
        {
            get
            {
                m_appenders.UpdateAppenders(m_xmlDocument);
                m_loggers.UpdateLoggers(m_xmlDocument);
                return m_xmlDocument.OuterXml;
            }
        }

        /// <summary>
        /// Returns the field itself, so edits made through it are what SaveChanges writes.
        /// </summary>
        public AppenderCollection Appenders
        {
            get { return m_appenders; }
        }

        public LoggerCollection Loggers
        {
            get { return m_loggers; }
        }

        public String FileName
        {
            get { return m_strLoggingConfigFile; }
        }

        /// <summary>
        /// Returns the field itself, filled once at construction.
        /// </summary>
        public ArrayList LoggerNames
        {
            get { return m_arrLoggerNames; }
        }



        /// <summary>
        /// Each existence property builds its path anew and asks StaticMethods.CheckFileExists on
        /// every read.
        /// </summary>
        public bool AllUsersFileExists
        {
            get
            {
                FileInfo current = new FileInfo(m_strAllUsersPath + m_strLoggingFileName);
                return StaticMethods.CheckFileExists(current);
            }
        }

        public bool AllUsersDisabledFileExists
        {
            get
            {
                FileInfo current = new FileInfo(m_strAllUsersPath + m_strDisabledLoggingFileName);
                return StaticMethods.CheckFileExists(current);
            }
        }

        public bool CurrentUserFileExists
        {
            get
            {
                FileInfo current = new FileInfo(m_strCurrentUserPath + m_strLoggingFileName);
                return StaticMethods.CheckFileExists(current);
            }
        }

        public bool CurrentUserDisabledFileExists
        {
            get
            {
                FileInfo current = new FileInfo(m_strCurrentUserPath + m_strDisabledLoggingFileName);
                return StaticMethods.CheckFileExists(current);
            }
        }

        /// <summary>
        /// These name properties only join folder and file name and do not look at the disk.
        /// </summary>
        public String CurrentUserFileName
        {
            get { return m_strCurrentUserPath + m_strLoggingFileName; }
        }

        public String CurrentUserDisabledFileName
        {
            get { return m_strCurrentUserPath + m_strDisabledLoggingFileName; }
        }

        public String AllUsersFileName
        {
            get { return m_strAllUsersPath + m_strLoggingFileName; }
        }

        public String AllUsersDisabledFileName
        {
            get { return m_strAllUsersPath + m_strDisabledLoggingFileName; }
        }
    }
}
