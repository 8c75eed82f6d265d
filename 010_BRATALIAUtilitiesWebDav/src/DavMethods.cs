using System.Resources;

namespace BRATALIA.Utilities.WebDav {
	/// <summary>
	/// Names of the HTTP and DAV request methods.
	/// </summary>
    public sealed class DavMethods {

        /// <summary>
        /// Sent verbatim as the HTTP method name, so the spelling and case must stay as they are.
        /// </summary>
        public const string COPY = "COPY";
        public const string DELETE = "DELETE";
        public const string GET = "GET";
        public const string HEAD = "HEAD";
        public const string LOCK = "LOCK";
        public const string MOVE = "MOVE";
        public const string MKCOL = "MKCOL";
        public const string OPTIONS = "OPTIONS";
        public const string POST = "POST";
        public const string PROPFIND = "PROPFIND";
        public const string PROPPATCH = "PROPPATCH";
        public const string PUT = "PUT";
        public const string SEARCH = "SEARCH";
        public const string TRACE = "TRACE";
        public const string UNLOCK = "UNLOCK";

        private DavMethods() {
            // to prevent code analysis warnings about default public constructor
        }
    }
}
