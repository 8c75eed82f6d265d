/*
 * Builds and splits WebDAV resource URIs by running System.IO.Path operations on the URI's
 * absolute path and then rebuilding it with UriBuilder, so the scheme, host and port of the input
 * are kept. Each method parses its input with new Uri, so a relative or malformed string throws
 * UriFormatException.
 */
using System;
using System.IO;

namespace BRATALIA.Utilities.WebDav
{
  public sealed class DavPath
  {
    private DavPath()
    { }
    public static string Combine(string path1, string path2)
    {
      if (path1 == null)
        throw new ArgumentNullException("path1");
      if (path2 == null)
        throw new ArgumentNullException("path2");

      Uri href1 = new Uri(path1);
      string s = Path.Combine(href1.AbsolutePath, path2);

      return new UriBuilder(href1) { Path = s }.Uri.AbsoluteUri;
    }
    public static string GetDirectoryName(string href)
    {
      if (href == null)
        throw new ArgumentNullException("href");

      Uri uri = new Uri(href);
      string s = Path.GetDirectoryName(uri.AbsolutePath);

      return new UriBuilder(uri) { Path = s }.Uri.AbsolutePath;
    }
    public static string GetFileName(string path)
    {
      if (path == null)
        throw new ArgumentNullException("path");

      return Path.GetFileName((new Uri(path)).AbsolutePath);
    }
  }
}
