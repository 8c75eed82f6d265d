/*
 * Static helpers that send one-off WebDAV requests for an href through DavContext.CreateRequest.
 * They use PROPFIND with depth 0 to read one DAV: property or to test existence, and MOVE to
 * relocate a resource. Property reads send a propfind body naming the property. They then pick the
 * prop element of a 200 OK propstat with an XPath compiled once, and return the named child's
 * text.
 */
using System;
using System.Xml;
using System.Net;
using System.Xml.XPath;
using System.Globalization;

namespace BRATALIA.Utilities.WebDav
{
  /// <summary>
  /// A DavResource is a sort of meta-resource used to handle information and operations
  /// about a server-side target that isn't directly related to a particular resource
  /// </summary>
  public sealed class DavResource
  {
    private DavResource()
    { }

    #region Properties Convenience Methods

    /// <summary>
    /// Holds property names and exposes a delegate that writes a propfind body listing each name as
    /// an empty DAV: element, for use with XmlRequestBodyWriter.
    /// </summary>
    private class PropertyRequestWriter
    {
      protected string[] propertiesToRequest;

      public PropertyRequestWriter(params string[] propertiesToRequest)
      {
        this.propertiesToRequest = propertiesToRequest;
      }

      public RequestBodyXmlWriter WriterDelegate
      {
        get
        {
          return new RequestBodyXmlWriter(GetPropertiesRequestBodyWriter);
        }
      }

      /// <summary>
      /// Only prop is closed explicitly; WriteEndDocument closes the open propfind root. The final
      /// Flush matters because XmlRequestBodyWriter reads its memory stream right after this
      /// returns.
      /// </summary>
      void GetPropertiesRequestBodyWriter(XmlTextWriter xwriter)
      {
        xwriter.WriteStartDocument();
        xwriter.WriteStartElement("D", "propfind", "DAV:");
        xwriter.WriteStartElement("prop", "DAV:");

        foreach (string s in propertiesToRequest)
        {
          xwriter.WriteElementString(s, "DAV:", "");
        }

        xwriter.WriteEndElement();
        xwriter.WriteEndDocument();
        xwriter.Flush();
      }
    }

    #endregion
    #region Accessors for particular well-known proerties

    private static XPathExpression GetPropertyXPath;

    // performance improvement: compile xpath only once
    static DavResource()
    {
      // The throwaway one-element document only supplies a navigator to compile with; the prefix D
      // in the expression is bound later through SetContext.
      XmlDocument doc = new XmlDocument();
      XmlElement context = doc.CreateElement("root");
      doc.AppendChild(context);
      XmlNode text = doc.CreateTextNode("text");
      context.AppendChild(text);

      GetPropertyXPath = doc.CreateNavigator().Compile(@"/D:multistatus/D:response[D:propstat/D:status=""HTTP/1.1 200 OK""]/D:propstat/D:prop");
    }

    public static DateTime GetLastModifiedTimeUtc(string href, DavContext context)
    {
      // Parse throws ArgumentNullException when GetNamedProperty returns null because no 200 OK
      // prop was found, and FormatException when the text is not a date.
      return DateTime.Parse(GetNamedProperty(href, context, "getlastmodified"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
    }

    public static DateTime GetCreationDateUtc(string href, DavContext context)
    {
      return DateTime.Parse(GetNamedProperty(href, context, "creationdate"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
    }

    public static string GetNamedProperty(string href, DavContext context, string propertyName)
    {
      if (propertyName == null)
        throw new ArgumentNullException("propertyName");


      // set up request
      DavRequest request = context.CreateRequest(href, "PROPFIND");
      // Depth 0 limits the PROPFIND to the resource itself rather than its members.
      request.Request.Headers.Add("depth", "0");

      PropertyRequestWriter requestWriter = new PropertyRequestWriter(propertyName);

      IXPathNavigable responseDoc = request.Execute(
        new XmlRequestBodyWriter(requestWriter.WriterDelegate));

      // response handling
      XPathNavigator nav = responseDoc.CreateNavigator();

      XmlNamespaceManager nsm = new XmlNamespaceManager(nav.NameTable);
      nsm.AddNamespace("D", "DAV:");

      // The shared compiled expression gets the namespace manager before each selection, because
      // its prefix D is resolved through that context.
      GetPropertyXPath.SetContext(nsm);

      XPathNodeIterator myNodeIterator = nav.Select(GetPropertyXPath);

      // Returns null when no response element reports 200 OK for the property.
      if (!myNodeIterator.MoveNext())
      {
        return null;
      }

      // select the string value of the node
      string result;

      if (!(myNodeIterator.Current is IHasXmlNode))
      {
        throw new WebException();
      }
      else
      {
        // Example: for creationdate the expression is string(D:creationdate/text()). An empty
        // element yields an empty string, not null.
        XPathExpression subNodeXpath = myNodeIterator.Current.Compile(String.Format(CultureInfo.InvariantCulture, "string(D:{0}/text())", propertyName));
        subNodeXpath.SetContext(nsm);
        result = (string)myNodeIterator.Current.Evaluate(subNodeXpath);
      }

      return result;
    }

    #endregion

    /// <summary>
    /// Returns false only when the server answers 404. Any other error status, and any failure
    /// without a response, is rethrown.
    /// </summary>
    internal static bool InternalExists(string href, DavContext context)
    {
      try
      {
        DavRequest davReq = context.CreateRequest(href, "PROPFIND");
        davReq.Request.Headers.Add("Depth", "0");

        davReq.ExecuteIgnoreResponse(
          new XmlRequestBodyWriter(new RequestBodyXmlWriter(InternalExistsRequestBodyWriter)));

        return true;
      }
      catch (WebException wex)
      {
        HttpWebResponse hwresp = (HttpWebResponse)wex.Response;
        if (hwresp == null)
        {
          // no more information, throw
          throw;
        }
        else
        {
          if (hwresp.StatusCode == System.Net.HttpStatusCode.NotFound)
          {
            hwresp.Close();
            return false;
          }
          else
          {
            throw;
          }
        }
      }
    }

    internal static void InternalExistsRequestBodyWriter(XmlTextWriter xwriter)
    {
      xwriter.WriteStartDocument();
      xwriter.WriteStartElement("D", "propfind", "DAV:");
      xwriter.WriteStartElement("prop", "DAV:");

      xwriter.WriteElementString("resourcetype", "DAV:", "");

      xwriter.WriteEndElement();
      xwriter.WriteEndDocument();
      xwriter.Flush();
    }

    internal static void InternalMove(string sourceHref, string destHref, bool overwrite, DavContext context)
    {
      #region Good practice checks

      if (sourceHref == null)
        throw new ArgumentNullException("sourceHref");

      if (destHref == null)
        throw new ArgumentNullException("destHref");

      if (context == null)
        throw new ArgumentNullException("context");

      #endregion

      DavRequest davReq = context.CreateRequest(sourceHref, "MOVE");

      // With T the server may replace an existing destination; with F it should refuse. Depth
      // infinity moves a collection together with its members.
      davReq.Request.Headers.Add("Overwrite", overwrite ? "T" : "F");
      davReq.Request.Headers.Add("Destination", destHref);
      davReq.Request.Headers.Add("Depth", "infinity");

      davReq.ExecuteIgnoreResponse();
    }
  }
}
