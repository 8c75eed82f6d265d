/*
 * After a connected base run, TestServer clears the stored repository XML, fetches it again and
 * then asks for the enterprise password-save policy, ending every handled path with TestSuccessful
 * or TestFailed. Results are kept in fields and read back through GetRepositories,
 * PolicySavePassword and ServerIs9_2 once the test has run. Access and COM errors end the test as
 * failed, while a failed cast to the newer security interface still counts as a success.
 */
using System;
using System.Security;

using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Properties;

using GARRETRAOMI;

using BRATALIA.Itconfig.Library.Forms;
using BRATALIA.AuthenticationService.SecureStringExtention;

namespace BRATALIA.Itconfig.Library.ServerTests
{
	/// <summary>
	/// Extends the GARRETRA9 test by reading the repository list and the password-save policy. The
	/// policy lookup is used to decide whether the server is 9.2 or later.
	/// </summary>
	internal class GARRETRAMetadataServerTest : GARRETRA9ServerTest
	{
		/// <summary>
		/// Repository list handed out by GetRepositories; null until a connected run fetches it.
		/// </summary>
		private string strXmlRepositories;

		// used for 9.2 check
		private bool m_policySavePassword;
		private bool m_serverIs92orLater;

		[Obsolete("Use GARRETRAMetadataServerTest(IServerDef,ServerTestForm,string,SecureString)instead", true)]
		public GARRETRAMetadataServerTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, string password) : base(serverDef, frmServerTest, username, password.ConvertToSecureString())
		{

		}

		public GARRETRAMetadataServerTest(SelviFen.IServerDef serverDef, ServerTestForm frmServerTest, string username, SecureString password) : base(serverDef, frmServerTest, username, password)
		{
			
		}

		public GARRETRAMetadataServerTest(UserContextUtility userContext, string logicalName, string serverName, ServerTestForm frmServerTest) : base(userContext, logicalName, serverName, frmServerTest)
		{}

		public override void TestServer()
		{
			base.TestServer();

			if(!this.m_isServerConnected)
			{
				return;
			}

			// Cleared only after the connection check, so a run without a connection keeps the
			// value from any earlier run.
			this.strXmlRepositories = null;

			GARRETRAOMI.IOMI iOMI = null;

			

			try
			{
				iOMI = (GARRETRAOMI.IOMI)m_garretraObject;
	
				int flags = 0;
				String bstrURI = String.Empty;

				iOMI.GetRepositories(out this.strXmlRepositories, flags, bstrURI);

				try
				{
					Array ainfo;
					// Requests one policy by name; the reply ainfo is read as rows with the name
					// in column 0 and the value in column 1.
					Array ainput =  new String[1,2] {{"sassec_local_pw_save", ""}}; 
					
					((GARRETRAOMI.ISecurity_1_1)iOMI).GetInfo("EnterprisePolicies", "", ref ainput, out ainfo);

					for (int i = ainfo.GetLowerBound(0); i <= ainfo.GetUpperBound(0); i++)
					{
						String bstrName = (String)ainfo.GetValue(i, 0);
						// The match is case-sensitive against the upper-case name; if no row
						// matches, m_policySavePassword keeps its previous value, false on a new
						// instance.
						if (bstrName.Equals("SASSEC_LOCAL_PW_SAVE"))
						{
							string value = (string)ainfo.GetValue(i, 1);
							// Only the exact string "1" turns the policy on; "0", empty or any
							// other value turns it off.
							if(value.Equals("1"))
							{
								m_policySavePassword = true;
							}
							else
							{
								m_policySavePassword = false;
							}
						}
					}

					// Set only after GetInfo returns; a COMException from it goes to the outer
					// handler and leaves the version flag unchanged.
					this.m_serverIs92orLater = true;
					
					this.TestSuccessful();
				}
				catch(System.InvalidCastException ) // since ISecurity_1_0 is depricated, loses connection to DLL
				{
					// Reaching here means the object does not implement ISecurity_1_1, which
					// counts as a pre-9.2 server; the repository XML is printed only on this path
					// and the test still passes.
					this.m_serverIs92orLater = false;
					m_statusWriter.WriteLine(Environment.NewLine + Resources.IDS_GETREPOSITORIES + Environment.NewLine);
					m_statusWriter.WriteLine(this.strXmlRepositories);
					this.TestSuccessful();
				}
			}
			catch(UnauthorizedAccessException methEx)
			{
				this.LogException(methEx);
				// Errors here mark the whole test as failed after logging.
				this.TestFailed(methEx);

			}
			catch(System.Runtime.InteropServices.COMException comEx)
			{
				this.LogCOMException(comEx);
				this.TestFailed(comEx);
			}
		}

		public string GetRepositories()
		{
			return this.strXmlRepositories;
		}

		public bool PolicySavePassword
		{
			get
			{
				return m_policySavePassword;
			}
		}

		public bool ServerIs9_2
		{
			get
			{
				return m_serverIs92orLater;
			}
		}
	}
}
