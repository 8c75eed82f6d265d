/*
 * Turns a RequestBodyXmlWriter delegate into a request body. The delegate writes indented UTF-8
 * XML without a byte order mark into a memory buffer, and that buffer is logged, sized and then
 * copied into the request stream.
 */
using System.Text;
using System.Xml;
using System.Net;
using System.IO;

using log4net;

namespace BRATALIA.Utilities.WebDav
{
  /// <summary>
  /// A standard writer that uses the RequestBodyXmlWriter delegate, used in DavRequest.
  /// </summary>
  public class XmlRequestBodyWriter : IDavRequestBodyWriter
  {
    RequestBodyXmlWriter writerDelegate;
    private static readonly ILog Log = LogManager.GetLogger(typeof(XmlRequestBodyWriter));

    private XmlRequestBodyWriter()
    { }

    public XmlRequestBodyWriter(RequestBodyXmlWriter writerDelegate)
    {
      this.writerDelegate = writerDelegate;
    }

    public void Write(HttpWebRequest request)
    {
      if (writerDelegate != null)
      {
        request.ContentType = "text/xml";
        using (MemoryStream bodyStream = new MemoryStream())
        {
          Encoding encoding = new UTF8Encoding(false);
          XmlTextWriter xwriter = new XmlTextWriter(bodyStream, encoding);

          xwriter.Formatting = Formatting.Indented;

          // The delegate must flush the writer before returning, as the shown delegates do,
          // because the buffer and Content-Length are taken from the stream right after this call.
          writerDelegate(xwriter);

          byte[] buffer = bodyStream.ToArray();
          Log.Debug(ASCIIEncoding.ASCII.GetString(buffer));

          request.ContentLength = bodyStream.Length;
          xwriter.Close();

          using (Stream requestStream = request.GetRequestStream())
          {
            requestStream.Write(buffer, 0, buffer.Length);
          }
        }
      }
    }
  }
}
