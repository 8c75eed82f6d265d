/*
 * Adds a workspace check to a server test. Once the base test has connected, it uses the connected
 * object as a Workspace, attaches six language-service handlers and submits a small program. It
 * then writes the returned log, the listing and the collected event trace to the status writer.
 * The handlers share one StringBuilder and two counters, which TestServer reads after Submit
 * returns. COM errors are logged and reported as a failure.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Threading;

using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.Utilities;

using GARRETRA;

using SelviFen;

namespace BRATALIA.Itconfig.Library.ServerTests
{
    internal class GARRETRAWorkspaceServerTest : GARRETRA9ServerTest
    {
        #region Members

        /// <summary>
        /// Taken from the base test's connected object in TestServer; the event handlers never use
        /// it.
        /// </summary>
        private Workspace m_garretraWorkspace;

        /// <summary>
        /// Event trace holding one line per handled event; it is created in TestServer before any
        /// handler is attached.
        /// </summary>
        private StringBuilder m_sbEventLog;

        /// <summary>
        /// Step errors seen during the submit; a value above zero fails the test.
        /// </summary>
        private int m_intErrorCount = 0;
        /// <summary>
        /// Every handled event, step errors included; zero fails the test.
        /// </summary>
        private int m_intEventCount = 0;

        #endregion

        #region Constructor

        /// <summary>
        /// With error set to true, any call to this plain-string password overload is a compile
        /// error, so callers have to use the SecureString overload.
        /// </summary>
        [Obsolete("Use GARRETRAWorkspaceServerTest(IServerDef,ServerTestForm,stringSecureString)instead", error: true)]
        public GARRETRAWorkspaceServerTest(IServerDef serverDef, ServerTestForm frmServerTest, string username,
            string password)
            :
            base(serverDef, frmServerTest, username, password)
        {
        }

        public GARRETRAWorkspaceServerTest(IServerDef serverDef, ServerTestForm frmServerTest, string username,
            SecureString password)
            :
            base(serverDef, frmServerTest, username, password)
        {
        }

        /// <summary>
        /// Builds the test from a user context and a logical and server name, all passed unchanged
        /// to the base test.
        /// </summary>
        public GARRETRAWorkspaceServerTest(UserContextUtility userContext, string logicalName, string serverName,
            ServerTestForm frmServerTest)
            :
            base(userContext, logicalName, serverName, frmServerTest)
        {
        }

        #endregion

        #region Test

        /// <summary>
        /// The program submitted to the workspace: one data step and one procedure step.
        /// </summary>
        private const string TEST_PROGRAM = "data work.itconfig; test = 1; run; proc print data=work.itconfig; run;";

        /// <summary>
        /// The events that TEST_PROGRAM raises: DatastepStart, DatastepComplete, ProcStart,
        /// ProcComplete and SubmitComplete.
        /// </summary>
        private const int EXPECTED_EVENTS = 5;

        /// <summary>
        /// After the connection, status and information tests, submits TEST_PROGRAM and logs the
        /// program's log and output and the language events it raised. The test fails when no
        /// event arrived or a step reported an error.
        /// </summary>
        public override void TestServer()
        {
            base.TestServer();
            // The base test sets this flag; without a connection there is no workspace object to
            // cast, so the workspace steps are skipped.
            if (!m_isServerConnected)
            {
                return;
            }

            UpdateStatusText(Resources.IDS_STATUS_TESTWORKSPACE);
            IncrementProgressBar();
            try
            {
                m_garretraWorkspace = (Workspace)m_garretraObject;
                // A fresh builder per run means the trace shows only the events of this submit.
                m_sbEventLog = new StringBuilder();
                LanguageService languageService = m_garretraWorkspace.LanguageService;
                languageService.DatastepStart += LanguageService_DatastepStart;
                languageService.DatastepComplete += LanguageService_DatastepComplete;
                languageService.ProcStart += LanguageService_ProcStart;
                languageService.ProcComplete += LanguageService_ProcComplete;
                languageService.StepError += LanguageService_StepError;
                languageService.SubmitComplete += LanguageService_SubmitComplete;
                // The handlers are attached first because events raised before subscription would
                // not be counted.
                languageService.Submit(TEST_PROGRAM);
                IncrementProgressBar();

                m_statusWriter.WriteLine();
                m_statusWriter.WriteLine(Resources.IDS_WORKSPACEINFO);
                m_statusWriter.WriteLine();
                m_statusWriter.WriteLine(Resources.IDS_SASLOG_OUTPUT);
                // Int32.MaxValue as the line limit asks for everything buffered in a single flush;
                // FlushList below uses the same limit.
                m_statusWriter.WriteLine(languageService.FlushLog(Int32.MaxValue));
                m_statusWriter.WriteLine(Resources.IDS_SASLIST_OUTPUT);
                m_statusWriter.WriteLine(languageService.FlushList(Int32.MaxValue));
                m_statusWriter.WriteLine(Resources.IDS_EVENT_OUTPUT);
                m_statusWriter.Write(m_sbEventLog.ToString());
                m_statusWriter.WriteLine(Resources.IDS_EVENTS_TOTAL + m_intEventCount.ToString(CultureInfo.CurrentCulture));
                m_statusWriter.WriteLine(Resources.IDS_EVENTS_EXPECTED + EXPECTED_EVENTS.ToString(CultureInfo.CurrentCulture));
                m_statusWriter.WriteLine(Resources.IDS_EVENTS_ERRORS + m_intErrorCount.ToString(CultureInfo.CurrentCulture));
                m_statusWriter.WriteLine();

                // Only an empty run or a step error fails. EXPECTED_EVENTS is just printed for
                // comparison: 4 events with 0 errors still passes, while 6 events with 1 error
                // fails.
                if (m_intEventCount == 0 || m_intErrorCount > 0)
                {
                    // StepError raises both counters, so any error implies at least one event, and
                    // ERR_NOEVENTS is chosen only when nothing was counted at all.
                    string message = m_intEventCount == 0 ? Resources.ERR_NOEVENTS : Resources.ERR_EVENTS;
                    m_statusWriter.WriteLine(message);
                    TestFailed(new ApplicationException(message));
                    return;
                }
                IncrementProgressBar();
                TestSuccessful();
            }
            catch (COMException comEx)
            {
                // The exception is written to the log before the failure is reported.
                LogCOMException(comEx);
                TestFailed(comEx);
            }
        }

        #endregion

        #region Events

        private void LanguageService_DatastepComplete()
        {
            m_sbEventLog.Append(BRATALIA.Itconfig.Library.Properties.Resources.IDS_DATASTEP_COMPLETE);
            m_sbEventLog.Append(System.Environment.NewLine);
            // Interlocked keeps each increment of the shared counter atomic.
            Interlocked.Increment(ref m_intEventCount);
        }

        private void LanguageService_DatastepStart()
        {
            m_sbEventLog.Append(BRATALIA.Itconfig.Library.Properties.Resources.IDS_DATASTEP_START);
            m_sbEventLog.Append(System.Environment.NewLine);
            Interlocked.Increment(ref m_intEventCount);
        }

        private void LanguageService_ProcComplete(string Procname)
        {
            m_sbEventLog.Append(BRATALIA.Itconfig.Library.Properties.Resources.IDS_PROC_COMPLETE + Procname);
            m_sbEventLog.Append(System.Environment.NewLine);
            Interlocked.Increment(ref m_intEventCount);
        }

        private void LanguageService_ProcStart(string Procname)
        {
            m_sbEventLog.Append(BRATALIA.Itconfig.Library.Properties.Resources.IDS_PROC_START + Procname);
            m_sbEventLog.Append(System.Environment.NewLine);
            Interlocked.Increment(ref m_intEventCount);
        }

        private void LanguageService_StepError()
        {
            // Every step error is recorded with the data-step error text, whatever kind of step
            // failed.
            m_sbEventLog.Append(BRATALIA.Itconfig.Library.Properties.Resources.IDS_DATASTEP_ERROR);
            m_sbEventLog.Append(System.Environment.NewLine);
            Interlocked.Increment(ref m_intEventCount);
            // An error is counted twice over: once as an event and once as an error.
            Interlocked.Increment(ref m_intErrorCount);
        }

        private void LanguageService_SubmitComplete(int Sasrc)
        {
            m_sbEventLog.Append(BRATALIA.Itconfig.Library.Properties.Resources.IDS_SUBMIT_COMPLETE);
            // The completion text and the program's return code go on the same trace line, for
            // example the completion text followed by the return-code label and 0.
            m_sbEventLog.Append(BRATALIA.Itconfig.Library.Properties.Resources.IDS_SUBMIT_SASRC +
                                Sasrc.ToString(CultureInfo.CurrentCulture));
            m_sbEventLog.Append(System.Environment.NewLine);
            Interlocked.Increment(ref m_intEventCount);
        }

        #endregion
    }
}
