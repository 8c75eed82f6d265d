/*
 * Wraps one WebDAV call to a single href. The HttpWebRequest is created lazily from the DavContext
 * settings, and callers may add headers to it. One of the Execute methods then writes an optional
 * body through an IDavRequestBodyWriter, sends the request and records the HTTP status. Execute
 * parses a non-empty response body as XML and returns it, while ExecuteIgnoreResponse reads only
 * the status and headers. Request headers, response headers and the parsed document are dumped
 * through log4net when debug logging is on. Because the request object is cached, headers must be
 * added and the body written before an Execute call sends it.
 */
using System;
using System.Text;
using System.Net;
using System.IO;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;

using log4net;

namespace BRATALIA.Utilities.WebDav
{
  /// <summary>
  /// A Dav web request, associated with a particular resource
  /// </summary>
  public sealed class DavRequest
  {
    static readonly ILog Log = LogManager.GetLogger(typeof(DavRequest));

    string href;
    string method;
    HttpStatusCode status;
    DavContext context;
    volatile HttpWebRequest request;

    private DavRequest()
    { }

    public DavRequest(string href, string method, DavContext context)
    {
      this.href = href;
      this.method = method;
      this.context = context;
      // Status holds MultipleChoices until an Execute call stores the real response code or an
      // error code.
      this.status = HttpStatusCode.MultipleChoices;
    }

    #region Properties

    public string Href
    {
      get { return href; }
    }

    public string Method
    {
      get { return method; }
      set { method = value; }
    }

    public DavContext Context
    {
      get { return context; }
      set { context = value; }
    }

    public HttpStatusCode Status
    {
      get { return status; }
    }
    
    public HttpWebRequest Request
    {
      get
      {
        // Locks on the instance so that concurrent first reads create only one HttpWebRequest.
        // Every later read returns the same object, so headers added through it go into the
        // request that Execute sends.
        lock(this)
        {
          if (request == null)
          {
            request = (HttpWebRequest)WebRequest.Create(new Uri(href));
            request.ProtocolVersion = HttpVersion.Version11;
            request.Method = method;
            request.UserAgent = Context.UserAgent;
            request.Credentials = Context.Credentials;
            request.KeepAlive = true;
            // These two settings go on the ServicePoint, which is shared by requests to the same
            // host, so they affect more than this one request.
            request.ServicePoint.Expect100Continue = context.Expect100Continue;
            request.ServicePoint.UseNagleAlgorithm = context.UseNagleAlgorithm;
          }

          return request;
        }
      }
    }

    #endregion

    #region Logging

    public static void LogWebHeaders(string source, WebHeaderCollection myWebHeaderCollection)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug(String.Format(CultureInfo.InvariantCulture, "Dumping {0} Header:", source));
        for (int i = 0; i < myWebHeaderCollection.Count; i++)
        {
          String headerName = myWebHeaderCollection.GetKey(i);
          String[] values = myWebHeaderCollection.GetValues(headerName);

          if (values.Length != 0)
          {
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "The values of '{0}' header are : ", headerName));
            for (int j = 0; j < values.Length; j++)
              Log.Debug(String.Format(CultureInfo.InvariantCulture, "\t{0}", values[j]));
          }
          else
            Log.Debug("There is no value associated with the header");
        }
        Log.Debug("======================================");
      }
    }

    public static void LogStream(string source, Stream myStream)
    {
      if (Log.IsDebugEnabled)
      {
        Log.Debug(source);
        using (System.IO.TextReader tr =
          new System.IO.StreamReader(myStream))
          Log.Debug(tr.ReadToEnd());
        Log.Debug("======================================");
        // The stream is read to its end and closed here, so a caller cannot reuse it after
        // logging; when debug logging is off it is neither read nor closed.
        myStream.Close();
      }
    }

    public static void LogCookies(CookieCollection cookies)
    {
      if (Log.IsDebugEnabled)
      {
        if (cookies.Count == 0)
        {
          Log.Debug("No cookies.");
          Log.Debug("======================================");
        }
        else
        {
          foreach (Cookie acookie in cookies)
          {
            Log.Debug("Cookie:");
            // Cookie values are masked with asterisks on both this line and the string line, so
            // only names and metadata reach the log.
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "{0} = {1}", acookie.Name, "****"));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Domain: {0}", acookie.Domain));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Path: {0}", acookie.Path));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Port: {0}", acookie.Port));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Secure: {0}", acookie.Secure));

            Log.Debug(String.Format(CultureInfo.InvariantCulture, "When issued: {0}", acookie.TimeStamp));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Expires: {0} (expired? {1})",
                acookie.Expires, acookie.Expired));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Don't save: {0}", acookie.Discard));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Comment: {0}", acookie.Comment));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Uri for comments: {0}", acookie.CommentUri));
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "Version: RFC {0}",
                acookie.Version == 1 ? "2109" : "2965"));

            // Show the string representation of the cookie.
            Log.Debug(String.Format(CultureInfo.InvariantCulture, "String: {0}", acookie.Name + "=****"));
            Log.Debug("======================================");
          }
        }
      }
    }

    private static void LogXmlDoc(XmlDocument doc)
    {
      if (Log.IsDebugEnabled)
      {
        if (doc == null)
        {
          Log.Debug("No xml.");
          Log.Debug("======================================");
        }
        else
        {
          StringWriter sw = new StringWriter(CultureInfo.InvariantCulture);
          XmlTextWriter xtw = new XmlTextWriter(sw);
          xtw.Formatting = Formatting.Indented;
          doc.WriteTo(xtw);
          Log.Debug(sw.ToString());
          Log.Debug("======================================");
        }
      }
    }

    #endregion
    #region General Execution

    /// <summary>
    /// Execute the request, with the given request body.
    /// </summary>
    /// <param name="bodyWriter">Request body.</param>
    /// <returns>the XML response, if any, null if none.</returns>
    public IXPathNavigable Execute(IDavRequestBodyWriter bodyWriter)
    {
      XmlDocument xdoc = null;
      // Reading Request creates the HttpWebRequest if needed; headers the caller added earlier are
      // already on it.
      HttpWebRequest hwr = this.Request;

      // write body
      if (bodyWriter != null)
        bodyWriter.Write(hwr);

      // Logged after the body writer runs, so headers it sets, such as Content-Type, appear in the
      // dump.
      LogWebHeaders("Request", hwr.Headers);

      // actually execute, and get response
      try
      {
        // GetResponse throws WebException for error status codes as well as for network failures,
        // which is why status is also set in the catch block.
        using (HttpWebResponse hwresp = (HttpWebResponse)hwr.GetResponse())
        {
          status = hwresp.StatusCode;

          LogWebHeaders("Response", hwresp.Headers);


          StringBuilder sb = new StringBuilder();
          using (TextReader reader = new StreamReader(hwresp.GetResponseStream()))
            sb.Append(reader.ReadToEnd());

          // An empty body leaves xdoc null, so callers get null rather than an empty document. A
          // non-empty body that is not well-formed XML makes LoadXml throw XmlException, which is
          // not caught here.
          if (sb.Length > 0)
          {
            xdoc = new XmlDocument();
            xdoc.LoadXml(sb.ToString());
          }

        }
      }
      catch (WebException we)
      {
        // A failure that carries a response, for example 404, records that code. A failure with no
        // response at all, such as a refused connection, is recorded as Gone. The exception is
        // then rethrown, so Status is what stays on the instance for the caller to inspect.
        if (we.Response != null)
          status = ((HttpWebResponse)we.Response).StatusCode;
        else
          status = HttpStatusCode.Gone;

        throw;
      }

      LogXmlDoc(xdoc);

      return xdoc;
    }

    public void ExecuteIgnoreResponse()
    {
      ExecuteIgnoreResponse(null);
    }

    public void ExecuteIgnoreResponse(IDavRequestBodyWriter bodyWriter)
    {
      HttpWebRequest hwr = this.Request;

      // write body
      if (bodyWriter != null)
        bodyWriter.Write(hwr);

      LogWebHeaders("Request", hwr.Headers);

      try
      {
        // The response is disposed at once and its body is never read; only the status and headers
        // are used.
        using (HttpWebResponse hwresp = (HttpWebResponse)hwr.GetResponse())
        {
          status = hwresp.StatusCode;

          LogWebHeaders("Response", hwresp.Headers);
        }
      }
      catch (WebException we)
      {
        if (we.Response != null)
          status = ((HttpWebResponse)we.Response).StatusCode;
        else
          status = HttpStatusCode.Gone;

        throw;
      }
    }
    #endregion
  }
}
