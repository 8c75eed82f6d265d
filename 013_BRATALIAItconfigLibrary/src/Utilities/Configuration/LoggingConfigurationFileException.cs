/*
 * Defines an internal exception that carries a caller-supplied string alongside the usual message
 * and inner exception, exposing it read-only through FileToDelete.
 */
using System;
using System.Configuration;
using log4net.Repository;
using BRATALIA.Itconfig.Library.Utilities;
using log4net;

namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
	internal class LoggingConfigurationFileException : System.ApplicationException 
	{
		/// <summary>
		/// Set only in the constructors; with no setter, the value stays fixed once the exception
		/// exists.
		/// </summary>
		private string m_strFileToDelete;

		public string FileToDelete
		{
			get {return m_strFileToDelete;}
		}

		/// <summary>
		/// Passes no message, so the base exception's default message applies.
		/// </summary>
		public LoggingConfigurationFileException( string fileToDelete )
		{
			m_strFileToDelete = fileToDelete;
		}

		public LoggingConfigurationFileException( string message, string fileToDelete ) : base( message )
		{
			m_strFileToDelete = fileToDelete;
		}

		public LoggingConfigurationFileException(string message, Exception inner, string fileToDelete ) :base(message, inner)
		{
			m_strFileToDelete = fileToDelete;
		}
	}
}
