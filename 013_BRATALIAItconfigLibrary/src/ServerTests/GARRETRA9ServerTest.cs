/*
 * Runs a version-9 server check on top of the base connection test. Once the base test reports a
 * connection, it writes a status block and then a per-category attribute listing to the shared
 * status writer, advancing the progress bar as it goes. Both steps read the same COM object held
 * by the base class, query it through optional interfaces, and skip a step when the object lacks
 * that interface. COM errors are logged and swallowed, as are access errors in the information
 * step, so a failing status step does not stop the information step from running.
 */
using System;

using GARRETRA;
using GARRETRAOMI;

using BRATALIA.Itconfig.Library.Utilities;
using System.Windows.Forms;
using BRATALIA.Itconfig.Library.Properties;
using BRATALIA.Itconfig.Library.Forms;
using System.Security;

namespace BRATALIA.Itconfig.Library.ServerTests
{
	internal class GARRETRA9ServerTest : GARRETRAServerTest
	{
		/// <summary>
		/// Marked obsolete with the error flag, so any caller passing a plain string password fails
		/// to compile; the SecureString overload is the usable one.
		/// </summary>
		[Obsolete("Use GARRETRA9ServerTest(IserverDef,ServerTestForm,string,SecureString) instead", true)]
		public GARRETRA9ServerTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, string password) : base(serverDef, frmServerTest, username, password)
		{}

		public GARRETRA9ServerTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, SecureString password) : base(serverDef, frmServerTest, username, password)
		{}

		public GARRETRA9ServerTest(UserContextUtility userContext, string logicalName, string serverName, ServerTestForm frmServerTest) : base(userContext, logicalName, serverName, frmServerTest)
		{}

		public override void TestServer()
		{
			base.TestServer();

			// The base test sets m_isServerConnected; without a connection m_garretraObject cannot
			// be queried, so both detail steps are skipped.
			if(!this.m_isServerConnected)
			{
				return;
			}

			// Status runs before information, so its block appears first in the status writer
			// output.
			this.TestServerStatus();
			this.TestServerInformation();
		}

		private void TestServerInformation()
		{
			this.IncrementProgressBar();
			
			try
			{
				// Querying with as yields null when the object lacks the interface, and then
				// nothing is written for this step.
				GARRETRAIOMCommon.IServerInformation myServerInformation = this.m_garretraObject as GARRETRAIOMCommon.IServerInformation;

				if(myServerInformation != null)
				{
					m_statusWriter.WriteLine(Resources.IDS_SERVERINFO_INTRO);

					// get the list of categories supported by the server
					// Returns a 1-dimensional array of String.
					Array categories = myServerInformation.ListCategories();

					foreach(string strCategory in categories)
					{
						m_statusWriter.WriteLine();
						m_statusWriter.WriteLine(Resources.IDS_SERVERINFO_CATEGORY + "\t" + strCategory);
						// get the list of attributes supported by the specified category on the server
						//Returns a 2-dimensional array in the form of: Array(0) = name, Array(1) = value, Array(2) = type, Array(3) = operating type, Array(4) = actual value
						GARRETRAIOMCommon.IFilteredList attributeList = myServerInformation.UseCategory(strCategory, "");

						if(attributeList != null)
						{
							long value64;

							Array strArray;
							attributeList.GetAttributes("", out strArray);
							int attributeIndex;
							// strArray holds parallel arrays indexed by attributeIndex: element 0
							// the names, element 3 the type names and element 4 the values; the
							// loop count comes from the name array.
							for(attributeIndex = 0; attributeIndex < ((Array)strArray.GetValue(0)).GetLength(0); attributeIndex++)
							{
								m_statusWriter.Write(((Array)strArray.GetValue(0)).GetValue(attributeIndex));
								m_statusWriter.Write(":  ");

								string strType = (string)((Array)strArray.GetValue(3)).GetValue(attributeIndex);
								object oValue = ((Array)strArray.GetValue(4)).GetValue(attributeIndex);

								if(strType == "Int64")
								{
									// Int64 values arrive as decimal and are scaled by 10000, then
									// truncated toward zero, e.g. 1.23456 becomes 12345.6 and
									// prints 12345.
									value64 = (long)((decimal)oValue * 10000);
									m_statusWriter.WriteLine(value64.ToString());
								}
								else
								{
									m_statusWriter.WriteLine(oValue.ToString());
								}
							}
						}
						else
						{
							m_statusWriter.WriteLine(Resources.IDS_SERVERINFO_NOVALUES);
						}
							
					}
				}
			}
			catch(UnauthorizedAccessException methEx)
			{
				// Only access and COM errors are caught here; they are logged and the method
				// returns, keeping whatever output was already written.
				this.LogException(methEx);
			}
			catch(System.Runtime.InteropServices.COMException comEx)
			{
				this.LogCOMException(comEx);
			}
		}

		private void TestServerStatus()
		{
			try
			{
				this.IncrementProgressBar();

				// get the server information from the server
				GARRETRAIOMCommon.IServerStatus serverStatus = this.m_garretraObject as GARRETRAIOMCommon.IServerStatus;
				// Without the status interface the step returns before writing any heading.
				if(serverStatus == null)
				{
					return;
				}

				this.UpdateStatusText(Resources.IDS_GARRETRA9_SERVERSTATUS);

				// set the sever info variables
				Array status;
				serverStatus.ServerStatusGetInfo(out status);

				m_statusWriter.WriteLine(Resources.IDS_INTRO);
				m_statusWriter.WriteLine(Resources.IDS_MACHINEDNSNAME + serverStatus.ServerStatusDNSName);
				// Indices 1 to 5 of the status array are written after their matching resource
				// labels; index 0 is read separately below.
				m_statusWriter.WriteLine(Resources.IDS_SASVERSIONLONG + (string)status.GetValue(1));
				m_statusWriter.WriteLine(Resources.IDS_OSNAME + (string)status.GetValue(2));
				m_statusWriter.WriteLine(Resources.IDS_OSFAMILY + (string)status.GetValue(3));
				m_statusWriter.WriteLine(Resources.IDS_OSVERSION + (string)status.GetValue(4));
				m_statusWriter.WriteLine(Resources.IDS_CLIENTUSERID + (string)status.GetValue(5));

				//Server to test must be a metadata server to return this information. 
				string strRetrieved = (string)status.GetValue(0);

				// Second progress increment of this step, so a successful status query advances
				// the bar twice and the information step once more.
				this.IncrementProgressBar();

				m_statusWriter.WriteLine();
			}
			catch(System.Runtime.InteropServices.COMException comEx)
			{
				this.LogCOMException(comEx);
			}
		}
	}
}
