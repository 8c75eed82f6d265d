/*
 * Builds the lookup tables and server definition objects that the library's forms work with, and
 * performs small setup and error-display tasks. GetListDataSource fills a typed dataset with fixed
 * display strings and codes, and checks the registry and the disk to decide which encryption
 * algorithms to offer. The longer CreateServerDef overload calls the shorter one and then adds
 * security package settings. CreateDefaultFolders makes folders under the machine-wide and
 * per-user application data roots, and CreateDefaultLoggersXml writes a logging file into one of
 * them; creating the folders first avoids the directory-not-found failure that would make the
 * writer return false. ParseExceptionMessage turns exception text, which may be XML, into readable
 * text, and DisplayException shows an exception in a dialog; the static logger is the only state
 * the methods share.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Globalization;
using System.Xml;
using System.Reflection;
using System.Runtime.InteropServices;

using Microsoft.Win32;
using SelviFen;

using BRATALIA.Itconfig.Library.Forms;
using log4net;
using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.Utilities
{
    /// <summary>
    /// This class holds static methods that are used throughout the library.
    /// </summary>

    class StaticMethods
    {
        // Make this class private so no objects will be created
        private StaticMethods() { }

        /// <summary>
        /// Accepts the inclusive range 1 to 65535, which excludes port 0. For example, 0 and 65536
        /// give false while 1 and 65535 give true. CreateServerDef uses this to decide whether to
        /// assign a port at all.
        /// </summary>
        public static bool IsPortValid(int port)
        {
            if (port < 1 || port > 65535)
                return false;

            return true;
        }

        /// <summary>
        /// Returns a new dataset on every call, with no caching. Rows go into each table in the
        /// order shown, so anything that reads a table in sequence sees that order.
        /// </summary>
        public static ListDataSet GetListDataSource()
        {
            ListDataSet listDataSource = new ListDataSet();

            // Each server type row pairs a localized display name with a fixed class identifier
            // string. The identifier is stored verbatim, so editing its text changes what the row
            // carries.
            listDataSource.ServerTypes.AddServerTypesRow(
                Resources.IDS_SERVER_WORKSPACE, "440196D4-90F0-11D0-9F41-00A024BB830C");
            listDataSource.ServerTypes.AddServerTypesRow(
                Resources.IDS_SERVER_POOLEDWS, "620963ee-32bf-4128-bf5f-4b0df8ff90eb");
            listDataSource.ServerTypes.AddServerTypesRow(
                Resources.IDS_SERVER_METADATA, "0217E202-B560-11DB-AD91-001083FF6836");
            listDataSource.ServerTypes.AddServerTypesRow(
                Resources.IDS_SERVER_OLAP, "F3F46472-1E31-11D5-87C2-00C04F38F9F6");
            listDataSource.ServerTypes.AddServerTypesRow(
                Resources.IDS_SERVER_STP, "15931E31-667F-11D5-8804-00C04F35AC8C");
            listDataSource.ServerTypes.AddServerTypesRow(
                Resources.IDS_SERVER_SPAWNER, "6A829631-BE4A-4CFF-82F6-B378705DF34C");
            listDataSource.ServerTypes.AddServerTypesRow(
                Resources.IDS_SERVER_TABLE, "e803e04b-aaf0-4c74-86a6-f7008aa702dc");

            // The protocol rows pair display names with the codes 0 to 3. BridgeProtocol repeats
            // only the first two names, with the same codes 0 and 1.
            listDataSource.Protocols.AddProtocolsRow(Resources.IDS_PROTOCOL_IOMBRIDGE, 0L);
            listDataSource.Protocols.AddProtocolsRow(Resources.IDS_PROTOCOL_IOMSBRIDGE, 1L);
            listDataSource.Protocols.AddProtocolsRow(Resources.IDS_PROTOCOL_COM, 2L);
            listDataSource.Protocols.AddProtocolsRow(Resources.IDS_PROTOCOL_DCOM, 3L);

            listDataSource.BridgeProtocol.AddBridgeProtocolRow(Resources.IDS_PROTOCOL_IOMBRIDGE, 0L);
            listDataSource.BridgeProtocol.AddBridgeProtocolRow(Resources.IDS_PROTOCOL_IOMSBRIDGE, 1L);

            // These codes differ from the Protocols table for the same names: here the bridge name
            // carries 2 and COM carries 0. A code value therefore means different things in the
            // two tables.
            listDataSource.ActualProtocols.AddActualProtocolsRow(Resources.IDS_PROTOCOL_IOMBRIDGE, 2L);
            listDataSource.ActualProtocols.AddActualProtocolsRow(Resources.IDS_PROTOCOL_COM, 0L);

            // Holds a single row, the bridge name with code 2, which matches its code in
            // ActualProtocols.
            listDataSource.ActualBridgeProtocol.AddActualBridgeProtocolRow(Resources.IDS_PROTOCOL_IOMBRIDGE, 2L);

            // The encryption level codes run 0 for none, 1 for credentials and 2 for everything.
            listDataSource.EncryptionLevels.AddEncryptionLevelsRow(Resources.IDS_ENCRYPT_NONE, 0L);
            listDataSource.EncryptionLevels.AddEncryptionLevelsRow(Resources.IDS_ENCRYPT_CREDENTIALS, 1L);
            listDataSource.EncryptionLevels.AddEncryptionLevelsRow(Resources.IDS_ENCRYPT_ALL, 2L);

            // SASP is added before the registry check, so Algorithms has at least this one row
            // whatever the check finds.
            listDataSource.Algorithms.AddAlgorithmsRow(Resources.IDS_ALGORITHM_SASP);
            // Check if RC2 and RC4 are installed
            RegistryKey keyLocalMachine = Registry.LocalMachine;
            // Declared outside the try block so that the finally block can close the key even when
            // opening it or reading from it throws.
            RegistryKey garretraKeySecure = null;
            try
            {
                // OpenSubKey returns null when the key is absent; then only SASP is offered.
                garretraKeySecure = keyLocalMachine.OpenSubKey("SOFTWARE\\Garretra Institute Inc.\\Common Data\\Shared Files\\Secure");

                // Stays false if the key is missing or the DLL is not found under the folder named
                // by the key's Path value.
                bool rc2Installed = false;
                // The only fail safe way to check if GARRETRA RC2/RC4 is installed is to
                // check if tcpdcapi.dll exists
                if (garretraKeySecure != null && File.Exists(garretraKeySecure.GetValue("Path") + "\\tcpdcapi.dll"))
                {
                    rc2Installed = true;
                }

                // When the DLL is present, five more algorithms follow SASP, for six rows in all.
                // Otherwise SASP is the only choice.
                if (rc2Installed)
                {
                    // RC2 and RC4 supported
                    listDataSource.Algorithms.AddAlgorithmsRow(Resources.IDS_ALGORITHM_RC2);
                    listDataSource.Algorithms.AddAlgorithmsRow(Resources.IDS_ALGORITHM_RC4);
                    listDataSource.Algorithms.AddAlgorithmsRow(Resources.IDS_ALGORITHM_DES);
                    listDataSource.Algorithms.AddAlgorithmsRow(Resources.IDS_ALGORITHM_3DES);
                    listDataSource.Algorithms.AddAlgorithmsRow(Resources.IDS_ALGORITHM_AES);
                }
            }
            catch (System.Security.SecurityException)
            {
                // Do nothing
            }
            finally
            {
                // Both keys are closed whichever path is taken.
                if (garretraKeySecure != null)
                    garretraKeySecure.Close();

                if (keyLocalMachine != null)
                    keyLocalMachine.Close();
            }

            // Setup Logging Level
            listDataSource.LoggingLevel1.AddLoggingLevel1Row(Resources.IDS_FUNC_DEBUG);
            // The same five levels, DEBUG through FATAL, go into each of the three logging level
            // tables in identical order.
            listDataSource.LoggingLevel1.AddLoggingLevel1Row(Resources.IDS_FUNC_INFO);
            listDataSource.LoggingLevel1.AddLoggingLevel1Row(Resources.IDS_FUNC_WARN);
            listDataSource.LoggingLevel1.AddLoggingLevel1Row(Resources.IDS_FUNC_ERROR);
            listDataSource.LoggingLevel1.AddLoggingLevel1Row(Resources.IDS_FUNC_FATAL);

            // Second copy of the same five levels.
            listDataSource.LoggingLevel2.AddLoggingLevel2Row(Resources.IDS_FUNC_DEBUG);
            listDataSource.LoggingLevel2.AddLoggingLevel2Row(Resources.IDS_FUNC_INFO);
            listDataSource.LoggingLevel2.AddLoggingLevel2Row(Resources.IDS_FUNC_WARN);
            listDataSource.LoggingLevel2.AddLoggingLevel2Row(Resources.IDS_FUNC_ERROR);
            listDataSource.LoggingLevel2.AddLoggingLevel2Row(Resources.IDS_FUNC_FATAL);

            // Third copy of the same five levels.
            listDataSource.LoggingLevel3.AddLoggingLevel3Row(Resources.IDS_FUNC_DEBUG);
            listDataSource.LoggingLevel3.AddLoggingLevel3Row(Resources.IDS_FUNC_INFO);
            listDataSource.LoggingLevel3.AddLoggingLevel3Row(Resources.IDS_FUNC_WARN);
            listDataSource.LoggingLevel3.AddLoggingLevel3Row(Resources.IDS_FUNC_ERROR);
            listDataSource.LoggingLevel3.AddLoggingLevel3Row(Resources.IDS_FUNC_FATAL);


             // Setup Network (Security) Authentication Package
            listDataSource.AuthPackages.AddAuthPackagesRow(Resources.IDS_FUNC_NONE, String.Empty);
            // The None row stores an empty value. The other packages store their display text as
            // the value too, so the stored value depends on the resource text.
            listDataSource.AuthPackages.AddAuthPackagesRow(Resources.IDS_FUNC_KERBEROS, 
                Resources.IDS_FUNC_KERBEROS);
            listDataSource.AuthPackages.AddAuthPackagesRow(Resources.IDS_FUNC_NEGOTIATE, 
                Resources.IDS_FUNC_NEGOTIATE);
            listDataSource.AuthPackages.AddAuthPackagesRow(Resources.IDS_FUNC_NTLM,
                Resources.IDS_FUNC_NTLM);


           
            // Every table has been filled by this point. A SecurityException while reading the
            // registry leaves only the SASP algorithm row.
            return listDataSource;
        }

        /// <summary>
        /// Creates an new ServerDef object with necessary information.
        /// </summary>
        /// <param name="machineDNSName">The DNS name of the server machine,
        /// or null to leave it unset.</param>
        /// <param name="classID">The interface to connect to,
        /// for instance the Stored Process Server, the Metadata Server,
        /// etc.</param>
        /// <param name="protocol">The SelviFen.Protocols to
        /// use to connect with.</param>
        /// <param name="port">The port number to use if the
        /// protocol being used is ProtocolBridgeSSL or ProtocolBridge.
        /// Otherwise, the value passed will be ignored.</param>
        /// <param name="serviceName">The service name to connect with
        /// if the protocol being used is ProtocolBridgeSSL or
        /// ProtocolBridge.  Otherwise, the value passed will be ignored.</param>
        /// <param name="encryptionAlgorithm">The encryption algorithm to
        /// use when using the ProtocolBridgeSSL or ProtocolBridge
        /// protocols.  Otherwise, the value passed will be ignored.</param>
        /// <param name="encryptionLevel">The encryption level.  This value is
        /// only applicable when using protocols ProtocolBridgeSSL or ProtocolBridge.
        /// Otherwise, the value passed will be ignored.</param>
        /// <param name="logicalName">The server's logical name.</param>
        /// <param name="serverName">The machine name of the server
        /// to connect to.</param>
        /// <param name="svid">Optional SVID passed as an extra name/value pair.</param>

        public static ServerDef CreateServerDef(string machineDNSName, string classID, Protocols protocol,
                                                int port, string serviceName, string encryptionAlgorithm,
                                                EncryptionLevels encryptionLevel,
                                                string logicalName, string serverName, string svid)
        {
            // A new instance, so any property not assigned below keeps the ServerDef default
            // value.
            ServerDef sd = new ServerDef();
            

            sd.ClassIdentifier = classID;
            sd.Protocol = protocol;
            // A null DNS name is skipped rather than assigned, which leaves the default in place.
            if (machineDNSName != null)
                sd.MachineDNSName = machineDNSName;

            // Fill IOM-PROTOCOL-BRIDGE info
            if (protocol == Protocols.ProtocolBridgeSSL ||
                protocol == Protocols.ProtocolBridge)
            {
                // An out-of-range port is ignored without any error. For example, port 0 leaves
                // Port at its default, while 8591 is assigned.
                if(IsPortValid(port))
                    sd.Port = port;
                if (serviceName != null)
                    sd.ServiceName = serviceName;
                // Unlike port and service name, the algorithm and level are assigned as given,
                // null included, whenever a bridge protocol is chosen.
                sd.BridgeEncryptionAlgorithm = encryptionAlgorithm;
                sd.BridgeEncryptionLevel = encryptionLevel;
            }

            // Fill out other info
            sd.LogicalName = logicalName;
            // Logical name and server name are copied for every protocol, null included.
            sd.Name = serverName;
            // Only a non-empty SVID is used, and it sets the whole ExtraNameValuePairs value. For
            // example, svid "A1" gives "SVID=A1".
            if (svid != null && svid.Length > 0)
                sd.ExtraNameValuePairs = "SVID=" + svid;

            return sd;
        }

        /// <summary>
        /// Turns null security arguments into empty strings and then builds the base definition
        /// through the shorter overload.
        /// </summary>
        public static ServerDef CreateServerDef(string machineDNSName, string classID, Protocols protocol,
                                        int port, string serviceName, string encryptionAlgorithm,
                                        EncryptionLevels encryptionLevel,
                                        string logicalName, string serverName,
                                        string securityPackage, string servicePrinipalName,
                                        string securityPackageList, string svid)
        {
            // Normalizing here means the three bridge security properties below are never assigned
            // null.
            if (securityPackage == null)
                securityPackage = String.Empty;
            if (securityPackageList == null)
                securityPackageList = String.Empty;
            if (servicePrinipalName == null)
                servicePrinipalName = String.Empty;

            // Port, service name, encryption and SVID follow the rules of the shorter overload
            // exactly.
            ServerDef sd =
                StaticMethods.CreateServerDef(machineDNSName, classID, protocol, port,
                                                serviceName, encryptionAlgorithm, encryptionLevel,
                                                logicalName, serverName, svid);
            // These three properties are set for every protocol, not only the bridge protocols.
            // This differs from the port and service settings of the shorter overload.
            sd.BridgeSecurityPackage = securityPackage;
            sd.BridgeServicePrincipalName = servicePrinipalName;
            sd.BridgeSecurityPackageList = securityPackageList;

            return sd;
        }

        /// <summary>
        /// Creates the default loggers.xml file
        /// </summary>
        /// <param name="overwrite">Whether or not to overwrite the existing file.
        /// The existing file will be deleted before trying to create a new file.</param>
        public static bool CreateDefaultLoggersXml(bool overwrite)
        {
            // Any failure is caught, including a missing WindowsClientLogging folder or denied
            // access. The exception is logged at debug level and the method returns false.
            try
            {
                // The file lives under the machine-wide common application data folder, not the
                // per-user one.
                string fileName = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
                                  "\\GARRETRA\\WindowsClientLogging\\loggers.xml";
                FileInfo fi = new FileInfo(fileName);
                // The else belongs to the inner if. An existing file is deleted only when
                // overwrite is true; otherwise the method returns false without touching it. A
                // caller therefore gets false both for "already present" and for "failed".
                if (fi.Exists)
                    if (overwrite)
                        fi.Delete();
                    else
                        return false;

                // The XML is built line by line as text rather than through an XML API. Tag
                // balance has to be kept by hand when lines are edited.
                StringBuilder loggers = new StringBuilder();
                loggers.AppendLine("<saslog4net>");
                loggers.AppendLine(" <loggers>");
                // The loggers section lists logger names without levels. Levels are set in the
                // log4net section below.
                loggers.AppendLine("     <logger name=\"BRATALIA\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.GARRETRAComb\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.GARRETRAComb.Raw\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.GARRETRAComb.Event\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.GARRETRAComb.Method\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.GARRETRAComb.Packet\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.Itconfig\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.AuthenticationService\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.AuthenticationService.ClientUserContext\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.AuthenticationService.ClientUserContext.UserContext\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.AuthenticationService.ConnectionFactory\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.AuthenticationService.ConnectionFactory.ConnectionService\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.Metadata\"/>");
                loggers.AppendLine("     <logger name=\"BRATALIA.EAM\"/>");
                loggers.AppendLine(" </loggers>");
                loggers.AppendLine(" <log4net>");
                // The file appender block is written inside an XML comment, so it is present in
                // the file but inactive.
                loggers.AppendLine("     <!--");
                loggers.AppendLine("     <appender name=\"FileAppender\" type=\"log4net.Appender.FileAppender\">");
                loggers.AppendLine("         <file value=\"${TMP}\\\\SASWCLog.txt\" />");
                loggers.AppendLine("         <lockingModel type=\"log4net.Appender.FileAppender+MinimalLock\"/>");
                loggers.AppendLine("         <appendToFile value=\"true\" />");
                loggers.AppendLine("");
                loggers.AppendLine("         <layout type=\"log4net.Layout.PatternLayout\">");
                loggers.AppendLine("             <conversionPattern value=\"%date %-5level [%thread] %logger{2} - %message%newline\" />");
                loggers.AppendLine("         </layout>");
                loggers.AppendLine("     </appender>");
                loggers.AppendLine("     -->");
                loggers.AppendLine("");
                // The event log appender is the only active appender. Its FATAL threshold drops
                // anything less severe.
                loggers.AppendLine("     <appender name=\"EventLogAppender\" type=\"log4net.Appender.EventLogAppender\" >");
                loggers.AppendLine("         <layout type=\"log4net.Layout.PatternLayout\">");
                loggers.AppendLine("             <conversionPattern value=\"[%thread] %logger{2} - %message%newline\" />");
                loggers.AppendLine("         </layout>");
                loggers.AppendLine("         <threshold value=\"FATAL\"/>");
                loggers.AppendLine("     </appender>");
                loggers.AppendLine("");
                loggers.AppendLine("     <!-- Set default FATAL which will go to Event Log -->");
                // The root level FATAL together with the event log appender means that, by
                // default, only fatal messages are recorded.
                loggers.AppendLine("     <root>");
                loggers.AppendLine("         <level value=\"FATAL\" />");
                loggers.AppendLine("         <!-- <appender-ref ref=\"FileAppender\" /> -->");
                loggers.AppendLine("         <appender-ref ref=\"EventLogAppender\"/>");
                loggers.AppendLine("     </root>");
                loggers.AppendLine("");
                loggers.AppendLine("     <!-- GARRETRA Combridge -->");
                // The DEBUG override for the bridge logger is also written commented out, as a
                // template to enable by hand.
                loggers.AppendLine("     <!--");
                loggers.AppendLine("     <logger name=\"BRATALIA.GARRETRAComb\">");
                loggers.AppendLine("       <level value=\"DEBUG\" />");
                loggers.AppendLine("     </logger>");
                loggers.AppendLine("     -->");
                loggers.AppendLine("");
                loggers.AppendLine(" </log4net>");
                loggers.AppendLine("</saslog4net>");

                // CreateText writes UTF-8 text. Any file at this path has already been deleted
                // above, so the file is newly created.
                StreamWriter stream = fi.CreateText();
                stream.Write(loggers.ToString());
                stream.Close();

                // True only when the file was newly written during this call.
                return true;
            }
            catch (Exception ex)
            {
                // The exception goes to the logger at debug level only, so a failure is invisible
                // unless debug logging is enabled.
                log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.IDS_FUNC_DEBUG, ex);
                return false;
            }
        }

        /// <summary>
        /// Creates the default folders if they don't exist
        /// </summary>
        public static bool CreateDefaultFolders()
        {
            // Stays true unless some folder fails. A failure does not stop the loop, so later
            // folders are still attempted.
            bool success = true;
            // Machine-wide root, shared by all users.
            string localCommonAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // Per-user roaming root. Each relative path below is created under both roots.
            string localAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // Each entry starts with a backslash because it is appended directly to a root path
            // with no separator.
            ArrayList dirs = new ArrayList();
            dirs.Add("\\GARRETRA\\MetadataServer");
            dirs.Add("\\GARRETRA\\WindowsClientLogging");
            dirs.Add("\\GARRETRA\\AuthenticationService");

            // For each relative path, the same create-and-recover steps run first under the common
            // root and then under the user root.
            foreach (string s in dirs)
            {
                DirectoryInfo dirCommonApplicationData = new DirectoryInfo(localCommonAppDataFolder + s);
                // An existing folder is left alone and nothing is logged.
                if (!dirCommonApplicationData.Exists)
                {
                    // Folder does not exist
                    try
                    {
                        // Create directory
                        dirCommonApplicationData.Create();

                        log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER + dirCommonApplicationData.FullName);
                    }
                    catch (IOException ex)
                    {
                        // Check to see if file of the same name exists which will cause failure
                        FileInfo fi = new FileInfo(localCommonAppDataFolder + s);
                        // A regular file with the folder's name makes Create throw IOException.
                        // That file is deleted and creation is tried once more.
                        if (fi.Exists)
                        {
                            try
                            {
                                // File with same name exists
                                fi.Delete();

                                // Create directory
                                dirCommonApplicationData.Create();

                                log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER + dirCommonApplicationData.FullName);
                            }
                            catch (Exception ex2)
                            {
                                log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER_FAILED + dirCommonApplicationData.FullName, ex2);
                                // A failure on the retry is logged and recorded. The loop then
                                // moves on.
                                success = false;
                            }
                        }
                        else
                        {
                            // Any other IOException is logged and recorded. Exceptions that are
                            // not IOExceptions, such as UnauthorizedAccessException, are not
                            // caught here and reach the caller.
                            log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER_FAILED + dirCommonApplicationData.FullName, ex);
                            success = false;
                        }
                    }
                }

                // Same steps as above, under the per-user root.
                DirectoryInfo dirApplicationData = new DirectoryInfo(localAppDataFolder + s);
                if (!dirApplicationData.Exists)
                {
                    // Folder does not exist
                    try
                    {
                        // Create directory
                        dirApplicationData.Create();

                        log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER + dirApplicationData.FullName);
                    }
                    catch (IOException ex)
                    {
                        // Check to see if file of the same name exists which will cause failure
                        FileInfo fi = new FileInfo(localAppDataFolder + s);
                        // Same recovery when a file blocks the per-user folder: delete it and
                        // retry once.
                        if (fi.Exists)
                        {
                            try
                            {
                                // File with same name exists
                                fi.Delete();

                                // Create directory
                                dirApplicationData.Create();

                                log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER + dirApplicationData.FullName);
                            }
                            catch (Exception ex2)
                            {
                                log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER_FAILED + dirApplicationData.FullName, ex2);
                                success = false;
                            }
                        }
                        else
                        {
                            // Logged and recorded as a failure, as with the common root.
                            log.Debug(BRATALIA.Itconfig.Library.Properties.Resources.LOG_CREATEFOLDER_FAILED + dirApplicationData.FullName, ex);
                            success = false;
                        }
                    }
                }

            }
            // False if at least one folder under either root could not be made.
            return success;
        }

        /// <summary>
        /// Shows the exception in a modal dialog. The call blocks until the user closes it, after
        /// which the form is closed and disposed.
        /// </summary>
        public static void DisplayException(Exception ex)
        {
            DisplayExceptionForm form = new DisplayExceptionForm(ex);
            form.ShowDialog();
            form.Close();
            form.Dispose();
        }

        /// <summary>
        /// Tries the exception message as XML, then the inner exception's message. The XML is read
        /// in one of two shapes, a connectionAttempts document or a bare Exceptions root. Known
        /// status codes add a localized hint. If nothing usable results, the raw message is
        /// returned.
        /// </summary>
        public static string ParseExceptionMessage(Exception ex)
        {
            StringBuilder sb = new StringBuilder();
            // Filled from the XML status element, or from a COMException code when there is no
            // status. It selects a hint in the switch below.
            string bridgeErrorCode = null;

            // Check if error is an XML, which is most likely from calling an IOM
            string exs = ex.Message;
            XmlDocument doc = new XmlDocument();
            // With no resolver, external DTDs or entities named in the message text are not
            // fetched while parsing.
            doc.XmlResolver = null;

            try
            {
                doc.LoadXml(exs);
            }
            catch (XmlException)
            {
                // Only one level of inner exception is tried. A deeper exception's message is
                // never parsed.
                if (ex.InnerException != null)
                {
                    try
                    {
                        doc.LoadXml(ex.InnerException.Message);
                    }
                    catch (XmlException)
                    {
                        doc = null;
                    }
                }
                else
                {
                    doc = null;
                }
            }

            if (doc != null)
            {
                // The first of the two XML shapes. SelectSingleNode takes the first description
                // when there are several attempts.
                XmlNode nodeErrors = doc.SelectSingleNode("/connectionAttempts/connectionAttempt/description");
                XmlElement elementErrors = nodeErrors as XmlElement;
                if (elementErrors != null)
                {
                    // An empty description adds nothing. The buffer can then stay empty, and the
                    // check near the end falls back to the raw message.
                    if (elementErrors.ChildNodes.Count > 0)
                    {
                        // Each GARRETRA message is followed by a blank line; when there are none, the
                        // whole description text is used instead.
                        XmlNodeList exceptions = elementErrors.SelectNodes("Exceptions/Exception/GARRETRAMessage");
                        if (exceptions.Count > 0)
                        {
                            foreach (XmlNode exception in exceptions)
                            {
                                sb.Append(exception.InnerText + Environment.NewLine + Environment.NewLine);
                            }
                        }
                        else
                        {
                            sb.Append(elementErrors.InnerText + Environment.NewLine);
                        }
                    }
                }
                else
                {
                    // The other accepted form is a bare Exceptions root; when it has no GARRETRA
                    // messages the document's full text is used.
                    XmlNodeList exceptions = doc.SelectNodes("/Exceptions/Exception/GARRETRAMessage");
                    // In this shape each message gets one newline, while the connectionAttempts
                    // shape gives each message a blank line.
                    if (exceptions.Count > 0)
                    {
                        foreach (XmlNode exception in exceptions)
                        {
                            sb.Append(exception.InnerText + Environment.NewLine);
                        }
                    }
                    else
                    {
                        // With no messages, the text of every node in the parsed document is used
                        // as a whole.
                        sb.Append(doc.InnerText + Environment.NewLine + Environment.NewLine);
                    }
                }

                // The status is read whichever shape matched. It is found only in the
                // connectionAttempts shape.
                XmlNode nodeErrorCode = doc.SelectSingleNode("/connectionAttempts/connectionAttempt/status");
                XmlElement elementErrorCode = nodeErrorCode as XmlElement;
                if (elementErrorCode != null)
                {
                    string errorCode = elementErrorCode.InnerText;
                    if (errorCode != null && errorCode.Length > 0)
                    {
                        bridgeErrorCode = errorCode;
                    }
                }

                // With no status text, a COMException supplies its ErrorCode, formatted in decimal
                // with the invariant culture. An UnauthorizedAccessException instead adds a fixed
                // localized message and leaves the code empty.
                if (bridgeErrorCode == null || bridgeErrorCode.Length == 0)
                {
                    if (ex is COMException)
                        bridgeErrorCode = ((COMException)ex).ErrorCode.ToString(CultureInfo.InvariantCulture);
                    else if (ex is UnauthorizedAccessException)
                        sb.Append(Resources.IDS_UNAUTHORIZED_ACCESS + Environment.NewLine + Environment.NewLine);
                }

                if (bridgeErrorCode != null && bridgeErrorCode.Length > 0 && bridgeErrorCode != null)
                {
                    // Cases are compared as exact, case-sensitive strings. For example,
                    // "0x8004210a" in lower case would not match the "0x8004210A" label and falls
                    // to default.
                    switch (bridgeErrorCode)
                    {
                        case "1326":    // ERROR_INVALID_PASSWORD */
                        case "1330":    // ERROR_PASSWORD_EXPIRED */
                        case "0x8007052e":  // ERROR_LOGON_FAILURE */
                        case "0x80070005":  // E_ACCESSDENIED */
                        case "0x8004210A":  // SASIOM_DAEMONERR_COULDNOTIMPERSONATE */
                        case "0x80070532":  // ERROR_CURRENT_USER_NOT_TRUSTED */
                           sb.Append(Resources.IDS_BRIDGE_ACCESSDENIED + Environment.NewLine + Environment.NewLine);
                            break;
                        case "0x80042746":
                        case "0x80080005":
                            sb.Append(Resources.IDS_SERVEREXECUTIONFAILED + Environment.NewLine + Environment.NewLine);
                            break;
                        case "0x8002801d":  // DISP_E_TYPEMISMATCH
                            sb.Append(Resources.ERR_REINSTALL_CLIENT + Environment.NewLine + Environment.NewLine);
                            break;
                        case "0x80041001":
                            sb.Append(Resources.IDS_FAILEDTOSTARTSERVER + Environment.NewLine + Environment.NewLine);
                            break;
                        // An unlisted code adds no hint. The text collected from the XML stands
                        // alone.
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Reached when neither message parsed as XML. The raw outer message is used, not
                // the inner one.
                sb.Append(ex.Message + Environment.NewLine + Environment.NewLine);
            }

            // Guards against an empty result, for example parsed XML whose description element had
            // no children.
            if (sb.Length == 0)
            {
                sb.Append(ex.Message + Environment.NewLine + Environment.NewLine);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Checks whether a file exists and can be opened for reading.
        /// </summary>
        /// <param name="fi">File to check</param>
        public static bool CheckFileExists(FileInfo fi)
        {
            // A null FileInfo or a file that does not exist gives false without any attempt to
            // open it.
            if (fi != null && fi.Exists)
            {
                try
                {
                    // Opening for read with FileShare.ReadWrite lets a file that another process
                    // has open for writing still count as readable. Only
                    // UnauthorizedAccessException is turned into false; other IOExceptions, such
                    // as a sharing conflict, reach the caller.
                    FileStream fs = fi.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                    fs.Close();
                    return true;
                }
                catch (UnauthorizedAccessException)
                {
                    return false;
                }

            }
            else
                return false;
        }

        // Logger
        // Use reflection to get fully qualified class name
        private static readonly ILog log =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
