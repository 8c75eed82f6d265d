namespace BRATALIA.Itconfig.Library.Utilities.Configuration
{
    using System.Xml;

    /// <summary>
    /// AspNetTraceAppender is a class that abstracts the log4net AspNetTraceAppender
    /// </summary>
    internal class AspNetTraceAppender : Appender
    {
        public AspNetTraceAppender(XmlElement elem) : base (elem)
        {
            // No elem null check here, so any null handling rests on the base constructor.
            AppenderType = AppenderType.AspNetTraceAppender;
        }

        public AspNetTraceAppender(string name, string patternLayout)
            : base(name, patternLayout)
        {
            AppenderType = AppenderType.AspNetTraceAppender;
        }
    }
}
