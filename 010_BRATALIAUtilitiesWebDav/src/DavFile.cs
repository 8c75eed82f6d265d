using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Reflection;
using System.Resources;

namespace BRATALIA.Utilities.WebDav {
    /// <summary>
    /// Static operations on files on a DAV server.
    /// </summary>
    public sealed class DavFile {
        private DavFile() {
            // to prevent code analysis warnings about accessible default public
            // constructor on member that only has static members.
        }

        /// <summary>
        /// Copies a resource from one href to another href.
        /// </summary>
        /// <param name="sourceHref">In WebDav parlance, the source of the copy.</param>
        /// <param name="destinationHref">The destination of the copy.</param>
        /// <param name="context">The context for the operation.</param>
        public static void Copy(string sourceHref, string destinationHref, DavContext context) {
            if (sourceHref == null) {
                throw new ArgumentNullException("sourceHref");
            }
            if (destinationHref == null) {
                throw new ArgumentNullException("destinationHref");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            // The default is to overwrite.
            Copy(sourceHref, destinationHref, context, true);
        }

        /// <summary>
        /// Copies a resource from one href to another href, optionally overwriting any existing file.
        /// </summary>
        /// <param name="sourceHref">In WebDav parlance, the source of the copy.</param>
        /// <param name="destinationHref">The destination of the copy.</param>
        /// <param name="context">The context for the operation.</param>
        /// <param name="overwrite">If true, any existing file will be overwritten.</param>
        public static void Copy(string sourceHref, string destinationHref, DavContext context, bool overwrite) {
            if (sourceHref == null) {
                throw new ArgumentNullException("sourceHref");
            }
            if (destinationHref == null) {
                throw new ArgumentNullException("destinationHref");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            // Checks the destination on the client before sending; the Overwrite header below also
            // makes the server enforce it.
            if (!overwrite && DavResource.InternalExists(destinationHref, context)) {
                ResourceManager rm = DavStrings.RM;
                // Uses the key "File", while the other classes use "DavException.File".
                throw new IOException(string.Format(CultureInfo.InvariantCulture, rm.GetString("DavException.EntryAlreadyExists"), rm.GetString("File"), destinationHref));
            }

            InternalCopy(sourceHref, destinationHref, context, overwrite);
        }

        public static void CopyFileToDav(string localPath, string davHref, DavContext context) {
            if (davHref == null) {
                throw new ArgumentNullException("davHref");
            }
            if (localPath == null) {
                throw new ArgumentNullException("localPath");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            DavCollection.CopyFileToDav(localPath, davHref, context);
        }

        public static void CopyFileToLocal(string davHref, string localPath, DavContext context) {
            if (davHref == null) {
                throw new ArgumentNullException("davHref");
            }
            if (localPath == null) {
                throw new ArgumentNullException("localPath");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            DavCollection.CopyFileToLocal(davHref, localPath, context);
        }

        /// <summary>
        /// Deletes a file.
        /// </summary>
        /// <param name="href">The href of the file to delete.</param>
        /// <param name="context">The context for the operation.</param>
        public static void Delete(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            InternalDeleteFile(href, context);
        }

        /// <summary>
        /// Determines whether a file exists.
        /// </summary>
        public static bool Exists(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            return DavResource.InternalExists(href, context);
        }

        /// <summary>
        /// Move a file.
        /// </summary>
        /// <param name="sourceHref">Location of the file we want to move.</param>
        /// <param name="destinationHref">Destination we are moving the file to.</param>
        public static void Move(string sourceHref, string destinationHref, DavContext context) {
            if (sourceHref == null) {
                throw new ArgumentNullException("sourceHref");
            }
            if (destinationHref == null) {
                throw new ArgumentNullException("destinationHref");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            try {
                // Unlike the collection Move, 404 and 410 are not mapped here and surface as
                // WebException.
                DavResource.InternalMove(sourceHref, destinationHref, false, context);
            }
            catch (WebException e) {
                HttpWebResponse rsp = (HttpWebResponse)e.Response;
                if (rsp != null) {
                    switch (rsp.StatusCode) {
                        case HttpStatusCode.MovedPermanently:
                        case HttpStatusCode.PreconditionFailed:
                            //The resource cannot be moved while maintaining properties and locks.
                            //For example, some locking schemes do not allow a lock request on a URL
                            //to apply recursively to a collection. To overcome this limitation, the client
                            //MUST move the resource directory by directory.
                            throw new IOException(string.Format(CultureInfo.InvariantCulture, DavStrings.GetString("DavException.EntryAlreadyExists"), DavStrings.GetString("DavException.File"), destinationHref));
                        case HttpStatusCode.BadGateway:
                            throw new IOException(DavStrings.GetString("DavException.MoveFailed.BadGateway"));
                        case HttpStatusCode.Forbidden:
                            throw new IOException(DavStrings.GetString("DavException.Move.Forbidden"));
                        case HttpStatusCode.Conflict:
                            throw new IOException(DavStrings.GetString("DavException.MoveFailed.Conflict"));
                    }
                }
                throw;
            }

        }

        // Behaviors

        internal static void InternalDeleteFile(string href, DavContext context) {
            // Deleting a file that is already gone counts as success; other errors propagate.
            DavRequest request = context.CreateRequest(href, DavMethods.DELETE);
            try {
                request.ExecuteIgnoreResponse();
            }
            catch (WebException e) {
                HttpWebResponse rsp = (HttpWebResponse)e.Response;
                if (rsp == null) {
                    throw;
                }
                if (rsp.StatusCode == HttpStatusCode.NotFound) {
                    return;
                }
                throw;
            }
        }

        /// <summary>
        /// Copies a resource from one href to another href, optionally overwriting any existing file.
        /// </summary>
        /// <param name="overwrite">If true, any existing file will be overwritten.</param>
        internal static void InternalCopy(string sourceHref,
            string destinationHref,
            DavContext context,
            bool overwrite) {
            DavRequest request = context.CreateRequest(sourceHref, DavMethods.COPY);
            // The header values are "T" and "F".
            request.Request.Headers.Add("Overwrite", overwrite ? "T" : "F");
            // The destination goes out as given, with no normalization.
            request.Request.Headers.Add("Destination", destinationHref);
            request.ExecuteIgnoreResponse();
        }

	}
}
