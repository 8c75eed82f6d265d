/*
 * Checks a spawner server by running the shared connection test and then querying the connected
 * object for two listings, which it writes to the status writer. The first listing holds the
 * defined servers and the second the launched servers. Each entry gives its logical name, server
 * name, class id and a type label from WriteServerType, and launched entries also give their
 * process owner. The progress bar advances once after the defined listing and once more at the
 * end. A COM error fails the test, while an access-denied error only adds a note and still ends in
 * success.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using BRATALIA.AuthenticationService.SecureStringExtention;
using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Properties;

namespace BRATALIA.Itconfig.Library.ServerTests
{
    /// <summary>
    /// ZalnoFenTest is the implementation of GARRETRA9ServerTest for the spawner server.
    /// </summary>
    class ZalnoFenTest : GARRETRA9ServerTest
    {
        /// <summary>
        /// Any call to this overload fails to compile because the error flag is set; the string
        /// password would be converted with ConvertToSecureString.
        /// </summary>
        [Obsolete("Use RenroZoServerTest(IServerDef,ServerTestForm,stringSecureString)instead", true)]
        public ZalnoFenTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, string password)
            : base(serverDef, frmServerTest, username, password.ConvertToSecureString())
        { }

        public ZalnoFenTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, SecureString password)
            : base(serverDef, frmServerTest, username, password)
        {
        }

        public ZalnoFenTest(UserContextUtility userContext, String logicalName, String serverName, ServerTestForm frmServerTest)
            : base(userContext, logicalName, serverName, frmServerTest) { }


        override public void TestServer()
        {
            // The base test sets m_isServerConnected and m_garretraObject; nothing below is valid
            // unless it connected.
            base.TestServer();
            if (!m_isServerConnected)
                return;

            // The cast sits outside the try block, so if m_garretraObject does not implement
            // ISpawnerInformation, the resulting InvalidCastException is not handled by the
            // catches below.
            ObjectSpawner.ISpawnerInformation gSpawner = (ObjectSpawner.ISpawnerInformation)m_garretraObject;

            try
            {
                Array arServerNames;
                Array arLogicalName;
                Array arServerClasses;
                // The three out arrays are read as parallel lists: entry i of each describes the
                // same server. The loop bound comes from arLogicalName alone, so the other arrays
                // are expected to be at least as long.
                gSpawner.ListDefinedServers("", out arLogicalName, out arServerNames, out arServerClasses);
                if (arLogicalName.Length == 0)
                    m_statusWriter.WriteLine(Resources.IDS_SPAWNER_NONEDEFINED);
                else
                    m_statusWriter.WriteLine(Resources.IDS_SPAWNER_DEFINED);
                for (int i = 0; i < arLogicalName.Length; i++)
                {
                    m_statusWriter.WriteLine();
                    m_statusWriter.WriteLine(Resources.IDS_SPAWNER_LOGICALNAME + "\t" + arLogicalName.GetValue(i));
                    m_statusWriter.WriteLine(Resources.IDS_SERVERNAME + "\t" + arServerNames.GetValue(i));
                    m_statusWriter.WriteLine(Resources.IDS_CLASSID + "\t" + arServerClasses.GetValue(i));
                    // Writes the type label on the same line and ends it with the resolved type
                    // name.
                    WriteServerType(arServerClasses, i);
                }
                IncrementProgressBar();
                m_statusWriter.WriteLine();

                Array arOwners;
                // Reuses the same array variables, so the defined-server results are overwritten
                // here; the last out value is discarded and only arOwners is added for the
                // launched listing.
                gSpawner.ListLaunchedServers("", out arLogicalName, out arServerNames, out arServerClasses, out arOwners, out _);
                if (arLogicalName.Length == 0)
                    m_statusWriter.WriteLine(Resources.IDS_SPAWNER_NONELAUNCHED);
                else
                    m_statusWriter.WriteLine(Resources.IDS_SPAWNER_LAUNCHED);
                for (int i = 0; i < arLogicalName.Length; i++)
                {
                    m_statusWriter.WriteLine();
                    m_statusWriter.WriteLine(Resources.IDS_SPAWNER_LOGICALNAME + "\t" + arLogicalName.GetValue(i));
                    m_statusWriter.WriteLine(Resources.IDS_SERVERNAME + "\t" + arServerNames.GetValue(i));
                    m_statusWriter.WriteLine(Resources.IDS_CLASSID + "\t" + arServerClasses.GetValue(i));
                    WriteServerType(arServerClasses, i);
                    m_statusWriter.WriteLine(Resources.IDS_SPAWNER_PROCESSOWNER + "\t" + arOwners.GetValue(i));
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Unlike a COM error, this path falls through to the final progress increment and
                // TestSuccessful, so a possibly partial listing still counts as a pass with a
                // not-admin note.
                m_statusWriter.WriteLine();
                m_statusWriter.WriteLine(Resources.IDS_SERVER_NOTADMIN);
            }
            catch (COMException gCOMException)
            {
                // Logs, marks the test failed and returns, which skips the last progress increment
                // and the success report.
                LogCOMException(gCOMException);
                TestFailed(gCOMException);
                return;
            }
            IncrementProgressBar();
            TestSuccessful();
        }

        /// <summary>
        /// Compares the class id at index i case-insensitively against six fixed ids; the first
        /// match picks the label and anything else prints the unknown text. For example, the OLAP
        /// id written in lower case still selects IDS_SERVER_OLAP.
        /// </summary>
        private void WriteServerType(Array serverClasses, int i)
        {
            m_statusWriter.Write(Resources.IDS_SERVERTYPE + "  ");
            string classValue = serverClasses.GetValue(i).ToString();
            // metadata
            if (String.Compare(classValue, "0217E202-B560-11DB-AD91-001083FF6836", true) == 0)
                m_statusWriter.WriteLine(Resources.IDS_SERVER_METADATA);
            // olap
            else if (String.Compare(classValue, "F3F46472-1E31-11D5-87C2-00C04F38F9F6", true) == 0)
                m_statusWriter.WriteLine(Resources.IDS_SERVER_OLAP);
            // pooled workspace
            else if (String.Compare(classValue, "620963ee-32bf-4128-bf5f-4b0df8ff90eb", true) == 0)
                m_statusWriter.WriteLine(Resources.IDS_SERVER_POOLEDWS);
            // stored process
            else if (String.Compare(classValue, "15931E31-667F-11D5-8804-00C04F35AC8C", true) == 0)
                m_statusWriter.WriteLine(Resources.IDS_SERVER_STP);
            // workspace server
            else if (String.Compare(classValue, "440196D4-90F0-11D0-9F41-00A024BB830C", true) == 0)
                m_statusWriter.WriteLine(Resources.IDS_SERVER_WORKSPACE);
            // scheduling server
            else if (String.Compare(classValue, "B379C9C1-89E0-4E72-BA43-6A416899B5DD", true) == 0)
                m_statusWriter.WriteLine(Resources.IDS_SERVER_SCHEDULING);
            else
                m_statusWriter.WriteLine(Resources.IDS_UNKNOWN);
        }
    }
}
