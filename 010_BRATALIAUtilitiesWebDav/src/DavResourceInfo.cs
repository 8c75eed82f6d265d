using System;
using System.IO;

namespace BRATALIA.Utilities.WebDav
{
  public enum DavResourceInfoType
  {
    File,
    Collection
  }

  /// <summary>
  /// Describe a resource on the server (which may turn out not to exist)
  /// </summary>
  public abstract class DavResourceInfo
  {
    string href;
    DavContext context;

    /// <summary>
    /// The href is stored as given; only the Href setter normalizes it.
    /// </summary>
    protected DavResourceInfo(string href, DavContext context)
    {
      this.href = href;
      this.context = context;
    }

    #region Properties

    /// <summary>
    /// The Uri for the resource, which may not have been normalized.
    /// </summary>
    protected string RawHref
    {
      // The setter bypasses GetNormalizedHref.
      get { return href; }
      set { href = value; }
    }

    /// <summary>
    /// The normalized HREF, sometimes with a trailing slash.
    /// Avoid changing this, unless you know you really want to change
    /// the resource.
    /// </summary>
    public string Href
    {
      get
      {
        return href;
      }
      set
      {
        // Subclasses normalize by overriding GetNormalizedHref, for example to add a trailing
        // slash.
        href = GetNormalizedHref(value);
      }
    }

    public DavResourceInfoType DavType
    {
      get
      {
        // Every subclass other than DavCollectionInfo is reported as File.
        if (this is DavCollectionInfo)
          return DavResourceInfoType.Collection;
        else
          return DavResourceInfoType.File;
      }
    }

    /// <summary>
    /// The short name for the resource at the end of Uri.
    /// </summary>
    public abstract string Name { get; }

    /// <summary>
    /// The full name for the resource, same as Uri.
    /// </summary>
    public abstract string FullName { get; }

    /// <summary>
    /// <b>Note</b> this property contacts the server to make
    /// sure it has the correct answer.
    /// </summary>
    public abstract bool Exists { get; }

    public DavContext Context
    {
      get { return context; }
      set { context = value; }
    }

    #endregion

    #region Retrieve Other Information
    /// <summary>
    /// Get the date this resource was last modified.
    /// </summary>
    /// <returns>A
    /// <see cref="System.DateTime"/>
    /// , in UTC time.</returns>
    public virtual DateTime GetLastModifiedTimeUtc()
    {
      // Each call sends a PROPFIND to the server. It throws when the property is missing or has no
      // successful status.
      return DavResource.GetLastModifiedTimeUtc(this.Href, this.Context);
    }

    /// <summary>
    /// Get the date this resource was created.
    /// </summary>
    /// <returns>A
    /// <see cref="System.DateTime"/>
    /// , in UTC time.</returns>
    public virtual DateTime GetCreationDateUtc()
    {
      return DavResource.GetCreationDateUtc(this.Href, this.Context);
    }

    #endregion

    /// <summary>
    /// The base returns the href unchanged.
    /// </summary>
    protected virtual string GetNormalizedHref(string href)
    {
      return href;
    }
  }
}
