using System.Net;
using System.Xml;

namespace BRATALIA.Utilities.WebDav
{
  /// <summary>
  /// Implement this interface to define a new content-generator
  /// for a DavRequest.
  /// </summary>
  public interface IDavRequestBodyWriter
  {
    /// <summary>
    /// Write the body of a request.
    /// </summary>
    /// <param name="request">The 
    /// <see cref="System.Net.HttpWebRequest"/>
    /// object to write to.
    /// </param>
    void Write(HttpWebRequest request);
  }

  /// <summary>
  /// A delegate used in the implementation of XmlRequestBodyWriter
  /// </summary>
  public delegate void RequestBodyXmlWriter(XmlTextWriter xmlWriter);
}
