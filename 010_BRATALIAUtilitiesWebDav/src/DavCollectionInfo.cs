using System;
using System.IO;
using System.Reflection;
using System.Xml.XPath;
using System.Resources;

namespace BRATALIA.Utilities.WebDav {
    /// <summary>
    /// Information about and operations on a collection on a DAV server.
    /// </summary>
    public class DavCollectionInfo : DavResourceInfo {
        /// <summary>
        /// Create a DavCollectionInfo object.
        /// </summary>
        /// <param name="href">The full path to the collection.</param>
        public DavCollectionInfo(string href, DavContext context)  : base(href, context) {
            // Set after the base constructor so the stored href always ends in "/".
            RawHref = DavCollection.InternalGetNormalizedHref(href);
        }

        /// <summary>
        /// Doesn't really make much sense.
        /// </summary>
        public override bool Exists {
            get {
                // Href is already normalized, so the check targets the collection URL.
                return DavResource.InternalExists(Href, Context);
            }
        }

        public override string Name {
            get  {
                /*
                 * Java implementation doesn't look like it will work.  It gets substring from beginning
                 * to last separator (which is both '/' and '\').  This would include all directories, so
                 * just need + 1 on index and you're set (also on assumption that separator is '/'.
                 */
                char[] delims = { Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar };
                Uri uriHref = new Uri(this.Href);
                string path = uriHref.AbsolutePath;
                // Handle weird case when we are at the root (/, uri should be /, but we are forgiving
                // given that we see it coming from the file system)
                if (path.Length == 1) {
                    // A one-character path is the root "/", which is returned as the name.
                    return path;
                }
                string cleanPath = path.TrimEnd(delims);
                // Example: /a/bc/ -> /a/bc -> "bc". If no separator is found, LastIndexOfAny gives
                // -1 and the +1 takes the whole string.
                int index = cleanPath.LastIndexOfAny(delims) + 1;
                return Uri.UnescapeDataString(cleanPath.Substring(index));
            }
        }

        /// <summary>
        /// Full path to this object.
        /// </summary>
        public override string FullName {
            get {
                return this.Href;
            }
        }

        /// <summary>
        /// Find the parent collection of this collection.  If called on the
        /// root collection, will return null.
        /// </summary>
        public DavCollectionInfo Parent {
            get {
                Uri uriHref = new Uri(this.Href);
                if (uriHref.AbsolutePath.Equals("/")) {
                    return null;
                }
                Uri uriCollection = new Uri(uriHref, "..");
                return new DavCollectionInfo(uriCollection.AbsoluteUri, Context);
            }
        }

        /// <summary>
        /// Return the root collection
        /// </summary>
        public DavCollectionInfo Root {
            get {
                Uri uriHref = new Uri(this.Href);
                // The empty path and query drop everything but scheme, host and port.
                UriBuilder uriBuilder = new UriBuilder(uriHref.Scheme, uriHref.Host, uriHref.Port, "", "");
                return new DavCollectionInfo(uriBuilder.Uri.AbsoluteUri, Context);
            }
        }

        protected override string GetNormalizedHref(string href) {
            return DavCollection.InternalGetNormalizedHref(href);
        }

        /// <summary>
        /// Creates the full collection path if it doesn't exist to the path specified, just like make directory in Dos (md -p).
        /// </summary>
        public void Create() {
            DavCollection.InternalCreateCollection(Href, Context);
        }

        /// <summary>
        /// Creates a collection as a subcollection of the supplied collection.  Uses make
        /// directory logic to create the full collection hierarchy if it doesn't exist
        /// just like make directory in Dos (md -p).
        /// </summary>
        /// <param name="subCollection">The sub collection to create.</param>
        public void CreateSubCollection(string subCollection) {
            if (subCollection == null) {
                throw new ArgumentNullException("subCollection");
            }
            Uri uriHref = new Uri(this.Href);
            // If subCollection starts with a separator, Path.Combine discards the current path and
            // roots it at the host.
            string path = Path.Combine(uriHref.AbsolutePath, subCollection);

            // make sure to preserve query string
            UriBuilder uriBuilder = new UriBuilder(uriHref);
            uriBuilder.Path = path;

            DavCollection.InternalCreateCollection(
                DavCollection.InternalGetNormalizedHref(uriBuilder.Uri.AbsoluteUri), Context);
        }

        /// <summary>
        /// Deletes a collection and all it's subcollections and files.
        /// </summary>
        /// <param name="recursive">If true, deletes all the files and sub collections in a collection.</param>
        public void Delete(bool recursive) {
            if (recursive) {
                // Deletion is done in one DELETE, which relies on the server removing the
                // contents.
                DavCollection.Delete(this.Href, this.Context);
                return;
            }
            // will only delete collection as long as it is empty
            try {
                // A missing collection makes the count request fail, and that failure is caught
                // below along with the non-empty case.
                int childCount = DavCollection.InternalGetChildCount(this.Href, this.Context);
                if (childCount != 0) {
                    // The IOException below is swallowed by the catch, so a non-empty collection stays.
                    ResourceManager rm = DavStrings.RM;
                    throw new IOException(rm.GetString("DavException.CollectionNotEmpty"));
                }
                DavCollection.Delete(this.Href, this.Context);
            }
            catch (IOException) {
                /* DIFF from BCL - safely catch a collection that doesn't exist along with collections
                 * that are not empty, so Delete() can be called on a collection safely.
                 */
            }
        }

        /// <summary>
        /// Returns a collection of sub collections within this collection.
        /// </summary>
        public DavCollectionInfo[] GetCollections() {
            // May return null when the server's XML fails the XPath evaluation.
            return DavCollection.InternalGetCollections(this.Href, this.Context);
        }

        /// <summary>
        /// Returns a collection of files within this collection.
        /// </summary>
        public DavFileInfo[] GetFiles() {
            return DavCollection.InternalGetFiles(this.Href, this.Context);
        }

        [System.Diagnostics.Conditional("DEBUG")]
        void DebugValidateHref() {
        }
    }
}
