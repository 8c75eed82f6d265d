using System;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Reflection;

namespace BRATALIA.Utilities.WebDav {
	/// <summary>
	/// Information about and operations on a file on a DAV server.
	/// </summary>
	public class DavFileInfo : DavResourceInfo {
		public DavFileInfo(string href, DavContext context)  : base(href, context) {
		}

        /// <summary>
        /// Gets the collection information this file resides in.
        /// </summary>
		public DavCollectionInfo Collection {
			get	{
				Uri uriHref = new Uri(this.Href);
				// Path.GetDirectoryName returns backslashes on Windows; UriBuilder turns them into
				// "/" in the path. The query string is dropped.
				UriBuilder uriBuilder = new UriBuilder(uriHref.Scheme, uriHref.Host, uriHref.Port, Path.GetDirectoryName(uriHref.AbsolutePath));
				return new DavCollectionInfo(uriBuilder.Uri.AbsoluteUri, Context);
			}
		}
		
		/// <summary>
		/// Returns the normalized href of the collection this file resides in.
		/// </summary>
		public string CollectionName {
			get	{
                Uri uriHref = new Uri(this.Href);
                UriBuilder uriBuilder = new UriBuilder(uriHref.Scheme, uriHref.Host, uriHref.Port, Path.GetDirectoryName(uriHref.AbsolutePath));
				return DavCollection.GetNormalizedHref(uriBuilder.Uri.AbsoluteUri);
			}
		}

        public override bool Exists {
            get {
                return DavResource.InternalExists(this.Href, this.Context);
            }
        }

        /// <summary>
        /// Gets the size of the file in bytes.
        /// </summary>
        public long Length {
            get {
                // Throws if the property value is missing or not an integer.
                return long.Parse(DavResource.GetNamedProperty(this.Href, this.Context, DavProperties.GETCONTENTLENGTH), CultureInfo.InvariantCulture);
            }
        }

        public override string Name {
            get {
                Uri uriHref = new Uri(this.Href);
                // A backslash is compared here, not "/"; for "/" GetFileName already returns an
                // empty string.
                if (uriHref.AbsolutePath.Equals("\\")) {
                    return String.Empty;
                }
                return Uri.UnescapeDataString(Path.GetFileName(uriHref.AbsolutePath));
            }
        }

        /// <summary>
        /// Gets the file's absolute path.
        /// </summary>
        public override string FullName {
            get	{
                return this.Href;
            }
        }

        // Behavior

        /// <summary>
        /// Copies an existing file to a new file, overwriting any existing file.
        /// </summary>
        /// <param name="destinationHref">The destination to copy this file to.</param>
        /// <returns>Info about the new DAV file.</returns>
        public DavFileInfo CopyTo(string destinationHref) {
            if (destinationHref == null) {
                throw new ArgumentNullException("destinationHref");
            }
            return CopyTo(destinationHref, true);
        }

        /// <summary>
        /// Copies an existing file to a new file, allowing control over overwriting.
        /// </summary>
        /// <param name="destinationHref">The destination to copy this file to.</param>
        /// <param name="overwrite">Whether the existing file should be overwritten.</param>
        /// <remarks>
        /// When overwrite is true, the function silently overwrites any existing file.
        /// When overwrite is false and the destination exists, an IOException is thrown.
        /// </remarks>
        /// <returns>Info about the newly created File resource.</returns>
        public DavFileInfo CopyTo(string destinationHref, bool overwrite) {
            if (destinationHref == null) {
                throw new ArgumentNullException("destinationHref");
            }
            // This check repeats the one DavFile.Copy would make; the three-argument Copy called
            // below always passes overwrite true.
            if (!overwrite && DavFile.Exists(destinationHref, Context)) {
                ResourceManager rm = DavStrings.RM;
                throw new IOException(string.Format(CultureInfo.InvariantCulture, rm.GetString("DavException.EntryAlreadyExists"), rm.GetString("File"), destinationHref));
            }

            DavFile.Copy(this.Href, destinationHref, this.Context);
            // Returned without checking that the destination now exists.
            return new DavFileInfo(destinationHref, Context);
        }

        /// <summary>
        /// Deletes this file.
        /// </summary>
        public void Delete() {
            DavFile.Delete(this.Href, this.Context);
        }

        /// <summary>
        /// Moves a file
        /// </summary>
        /// <param name="destinationHref">The new destination for this file.</param>
        public void MoveTo(string destinationHref) {
            if (destinationHref == null) {
                throw new ArgumentNullException("destinationHref");
            }
            // Errors come from DavFile.Move's status mapping; this object's Href is not updated
            // after the move.
            DavFile.Move(this.Href, destinationHref, this.Context);
        }
	}
}
