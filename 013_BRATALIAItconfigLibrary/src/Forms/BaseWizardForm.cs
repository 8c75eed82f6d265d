using BRATALIA.Itconfig.Library.Utilities;
using BRATALIA.Itconfig.Library.Utilities.Configuration;
using BRATALIA.Itconfig.Library.WizardDialog;

namespace BRATALIA.Itconfig.Library.Forms
{
	/// <summary>
	/// The wizard that the configuration wizards derive from. It holds what the pages share while
	/// the wizard runs: the logging, metadata and authentication configurations being edited and
	/// the user context that server tests connect with.
	/// </summary>
	internal class BaseWizardForm : WizardForm
	{
		private LoggingConfiguration m_loggingConfiguration;
		private MetadataConfiguration m_metadataConfiguration;
		private AuthenticationConfiguration m_authenticationConfiguration;
		private UserContextUtility m_userContextUtility;

		/// <summary>
		/// The logging configuration that the logging pages edit; null until a page sets it.
		/// </summary>
		public LoggingConfiguration CurrentLoggingConfiguration
		{
			get { return m_loggingConfiguration; }
			set { m_loggingConfiguration = value; }
		}

		/// <summary>
		/// The metadata configuration; read while null, it is created from the default files.
		/// </summary>
		public MetadataConfiguration CurrentMetadataConfiguration
		{
			get
			{
				if (m_metadataConfiguration == null)
				{
					m_metadataConfiguration = new MetadataConfiguration();
				}
				return m_metadataConfiguration;
			}
			set { m_metadataConfiguration = value; }
		}

		/// <summary>
		/// The authentication configuration; read while null, it is created from the default files.
		/// </summary>
		public AuthenticationConfiguration CurrentAuthenticationConfiguration
		{
			get
			{
				if (m_authenticationConfiguration == null)
				{
					m_authenticationConfiguration = new AuthenticationConfiguration();
				}
				return m_authenticationConfiguration;
			}
			set { m_authenticationConfiguration = value; }
		}

		/// <summary>
		/// The user context that the server test pages connect with.
		/// </summary>
		public UserContextUtility CurrentUserContextUtility
		{
			get { return m_userContextUtility; }
			set { m_userContextUtility = value; }
		}
	}
}
