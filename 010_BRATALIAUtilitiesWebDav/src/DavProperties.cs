using System.Resources;

namespace BRATALIA.Utilities.WebDav {
	/// <summary>
	/// Names of the DAV properties.
	/// </summary>
    public sealed class DavProperties {

		// From DAV Protocol, RFC2518 and also RFC2518 - http://www.ietf.org/rfc/rfc2518.txt
        public const string CREATIONDATE = "creationdate";
        /// <summary>
        /// Local names in the DAV: namespace; the code queries them without a prefix.
        /// </summary>
        public const string DISPLAYNAME = "displayname";
        public const string GETCONTENTLANGUAGE = "getcontentlanguage";
        public const string GETCONTENTLENGTH = "getcontentlength";
        public const string GETCONTENTTYPE = "getcontenttype";
        public const string GETETAG = "getetag";
        public const string GETLASTMODIFIED = "getlastmodified";
        public const string RESOURCETYPE = "resourcetype";
        public const string LOCKDISCOVERY = "lockdiscovery";
        public const string SOURCE = "source";
        public const string SUPPORTEDLOCK = "supportedlock";

        private DavProperties() {
            // to prevent code analysis warnings about default public constructor
        }
    }
}
