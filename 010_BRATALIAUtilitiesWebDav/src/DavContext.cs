using System;
using System.Net;

namespace BRATALIA.Utilities.WebDav {
	/// <summary>
    /// An object that encapsulates the attributes associated with a connection context.  The
    /// context is used to associate the credentials used, the user agent and maybe other attributes
    /// involved in controlling the connection.
	/// </summary>
	/// <remarks>
    /// Subclasses can be created to change the controls used to make the request.
	/// </remarks>
	public class DavContext {

		/// <summary>Default user agent to use on requests.</summary>
		public const string DefaultUserAgent = "GARRETRA BI DAV Client/1.0";

		/// <summary>Credentials used by requests within this context.</summary>
		private NetworkCredential credentials;
		/// <summary>User agent to use when making a request.</summary>
		private string userAgent;
		/// <summary>
		/// Flag to turn on/off usage of Expect 100 Continue for write operations.
		/// Default is false, so by default it is off.
		/// </summary>
		private bool expect100Continue;
		/// <summary>
		/// Turn on or off the Nagle algorithm for connections; default is off.
		/// </summary>
		private bool useNagleAlgorithm;

		// Behaviors/Construction

        /// <summary>
        /// Constructs a context object using the supplied credentials.
        /// </summary>
        public DavContext(NetworkCredential credentials) {
            // The default user agent is used when none is given.
            CommonConstruct(credentials, DavContext.DefaultUserAgent);
        }

        /// <summary>
        /// Constructs a context object using the supplied credentials and user agent.
        /// </summary>
        public DavContext(NetworkCredential credentials, string userAgent) {
			CommonConstruct(credentials, userAgent);
		}

		/// <summary>
        /// Constructor to allow easy creation of one context based on an existing one.  This can be useful
        /// when subclassing with constructors that take parameter lists.
		/// </summary>
		/// <param name="sourceContext">The source context to copy from.</param>
		public DavContext(DavContext sourceContext) {
			// Only credentials and user agent are copied; Expect100Continue and UseNagleAlgorithm
			// reset to false.
			CommonConstruct(sourceContext.Credentials, sourceContext.UserAgent);
		}

		/// <summary>
		/// Does the body of construction or copy construction as a shared function.
		/// </summary>
        /// <param name="credentials">The credential to apply to the connection.</param>
       	/// <param name="userAgent">The user agent to use with the connection.</param>
		protected void CommonConstruct(NetworkCredential credentials, string userAgent) {
			// A null credential becomes an empty NetworkCredential, so the getter never returns
			// null right after construction.
			this.credentials = credentials == null ? new NetworkCredential() : credentials;
			// Use default if user agent is null.
			this.userAgent = userAgent == null ? DavContext.DefaultUserAgent : userAgent;
		}

		/// <summary>
		/// Gets or sets the user's credentials.
		/// </summary>
		/// <remarks>
		/// This context will use the supplied credentials to connect and perform actions with the server.
		/// </remarks>
		/// <value>A NetworkCredential object containing the user's credentials.</value>
		public NetworkCredential Credentials {
			get {
				return credentials;
			}
			set {
				// The setter does not repeat the null replacement, so null can be stored here.
				credentials = value;
			}
		}

		/// <summary>
		/// Gets or sets the user agent value sent in request headers.
		/// Defaults to <see cref="DefaultUserAgent"/>
		/// </summary>
		/// <remarks>
		/// This agent will be included in all requests made with this context.
		/// </remarks>
		/// <value>The name of the user agent.</value>
		public string UserAgent {
			get	{
				return userAgent;
			}
			set	{
				// Null can be stored here; only construction substitutes the default.
				userAgent = value;
			}
		}

		/// <summary>Gets or sets whether we send Expect 100 Continue.</summary>
		/// <remarks>
		/// Since use of Expect 100 Continue can cause problems with some proxies, this flag allows
		/// control over sending this header - on or off.  Default is off Always - which means we don't send it.
		/// </remarks>
		/// <value>True if true, false if not.</value>
		public bool Expect100Continue {
			get  {
				return expect100Continue;
			}
			set  {
				expect100Continue = value;
			}
		}

		/// <summary>
		/// Gets or sets the Boolean value that determines whether to use the Nagle algorithm.
		/// Turn on or off the Nagle algorithm for connections; default is off.
		/// </summary>
		/// <remarks>
		/// True to use the Nagle algorithm; false otherwise.
		/// </remarks>
		public bool UseNagleAlgorithm {
			get  {
				return useNagleAlgorithm;
			}
			set  {
				useNagleAlgorithm = value;
			}
		}


		/// <summary>
		/// Generate a DAV request.
		/// </summary>
		/// <remarks>
		/// Factory method which generates a <see cref="DavRequest"/> with the attributes specified by this
		/// context.
		/// </remarks>
		public DavRequest CreateRequest(string href, string method) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (method == null) {
                throw new ArgumentNullException("method");
            }
			// Each request holds this context, so later changes to the context may show up in
			// requests not yet executed.
			return new DavRequest(href, method, this);
		}
	}
}
