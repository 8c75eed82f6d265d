namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System.Xml;

    /// <summary>
    /// RootLogger is a class that abstracts a log4net root logger tag
    /// </summary>
    internal class RootLogger : LoggerBase
    {
        /// <summary>
        /// Creates an instance of a RootLogger
        /// </summary>
        /// <param name="elem">Root logger Xml Element from log4net.config</param>
        public RootLogger(XmlElement elem) : base (elem)
        {

        }

        /// <summary>
		/// Initializes a new instance of the <see cref="RootLogger"/> class.
		/// </summary>
		/// <param name="level">The level.</param>
		public RootLogger(string level) : base (level)
		{
			
		}
    }
}
