using System;
using System.Globalization;
using System.Net;
using System.IO;
using System.Resources;
using System.Xml;
using System.Xml.XPath;

using BRATALIA.Utilities;
using log4net;
using log4net.Config;

namespace BRATALIA.Utilities.WebDav {
    /// <summary>
    /// Static operations on collections and files on a DAV server.
    /// </summary>
    public sealed class DavCollection {
        /// <summary>
        /// Compiled once in the static constructor and shared; each query calls SetContext on the
        /// shared expression and then selects with a clone of it.
        /// </summary>
        static XPathExpression GetCollectionsXPath;
        static XPathExpression GetFilesXPath;
        static XPathExpression GetChildCountXPath;
        /// <summary>
        /// One propfind body writer is shared by every listing request, because the body never
        /// varies: it asks only for resourcetype.
        /// </summary>
        static RequestBodyXmlWriter GetEntriesWriter = new RequestBodyXmlWriter(GetEntriesRequestBodyWriter);
        /// <summary>
        /// Logs under the DavRequest type, so entries from this class show that logger name.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(typeof(DavRequest));


        /// <summary>
        /// The compiled expressions need some navigator to compile against, so a throwaway document
        /// provides one; no query is ever run against it.
        /// </summary>
        static DavCollection() {
            // create a dummy document for an arbitrary navigator
            XmlDocument doc = new XmlDocument();
            XmlElement docElement = doc.CreateElement("root");
            doc.AppendChild(docElement);
            XmlNode textNode;
            textNode = doc.CreateTextNode("text");
            docElement.AppendChild(textNode);

            // Obtain the navigator
            XPathNavigator nav = doc.CreateNavigator();

            //List of collections we have in response to GetCollections()
            GetCollectionsXPath = nav.Compile("/D:multistatus/D:response[D:propstat/D:status=\"HTTP/1.1 200 OK\" and D:propstat/D:prop/D:resourcetype/D:collection]/D:href");

            //List of files we have in response to GetFiles()
            GetFilesXPath = nav.Compile("/D:multistatus/D:response[D:propstat/D:status=\"HTTP/1.1 200 OK\" and not(D:propstat/D:prop/D:resourcetype/D:collection)]/D:href");

            //List of files we have in response to GetChildCount()
            GetChildCountXPath = nav.Compile("/D:multistatus/D:response[D:propstat/D:status=\"HTTP/1.1 200 OK\"]");            
        }

        //Don't want anyone instantiating this.
        private DavCollection() {
            // to prevent code analysis warnings about default public constructor
        }

        // Behavior

        /// <summary>
        /// Create a collection.
        /// </summary>
        /// <remarks>If a collection already exists, no new collection is created but no exception is thrown.</remarks>
        public static DavCollectionInfo CreateCollection(string href, DavContext context) {
            // Null checks come before normalizing, because InternalGetNormalizedHref maps null to
            // "/" instead of failing.
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            DavCollectionInfo collection = null;
            // Any WebException is swallowed here, not just "already exists", so a caller gets null
            // on any server or network failure.
            try {
                string normalizedHref = InternalGetNormalizedHref(href);
                InternalCreateCollection(normalizedHref, context);
                collection = new DavCollectionInfo(normalizedHref, context);
            }
            catch (WebException) {
                // happens if collection exists, do nothing
            }
            // Null means the request raised a WebException; a non-null value means creation
            // completed without one.
            return collection;
        }

        /// <summary>
        /// Delete a collection and all the files and collections it contains.
        /// </summary>
        /// <param name="recursive">If true, deletes all the files and sub collections in a collection,
        /// otherwise, an empty collection will be deleted and one that is not empty will not be (even its collections are empty).</param>
        public static void Delete(string href, DavContext context, bool recursive) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            // The trailing slash is added before any request, so the server sees a collection URL.
            string normalizedHref = InternalGetNormalizedHref(href);
            // Recursive deletion relies on the server deleting the contents along with the
            // collection.
            if (recursive) {
                InternalDeleteCollection(normalizedHref, context);
            } else {
                // Non-recursive delete quietly does nothing when the collection has children; no
                // exception is raised.
                if (InternalGetChildCount(normalizedHref, context) == 0) {
                    InternalDeleteCollection(normalizedHref, context);
                }
            }
        }

        /// <summary>
        /// Delete a collection.
        /// </summary>
        public static void Delete(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            InternalDeleteCollection(InternalGetNormalizedHref(href), context);
        }

        /// <summary>
        /// Determines whether a collection exists.
        /// </summary>
        public static bool Exists(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            return DavResource.InternalExists(InternalGetNormalizedHref(href), context);
        }

        /// <summary>
        /// Gets a list of sub-collections in a collection.
        /// </summary>
        public static string[] GetCollections(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            // The "/" appended by normalizing must stay, because InternalGetCollections drops the
            // entry equal to the request href.
            DavCollectionInfo[] collections = InternalGetCollections(InternalGetNormalizedHref(href), context);
            string[] result = new string[collections.Length];
            for (int i=0; i < collections.Length; i++) {
                result[i] = collections[i].FullName;
            }
            return result;
        }

        public static void CopyFileToDav(string fileName, string davHref, DavContext context) {
            if (fileName == null) {
                throw new ArgumentNullException("fileName");
            }
            if (davHref == null) {
                throw new ArgumentNullException("davHref");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            // Relative paths resolve against the process's current directory before the file is
            // opened.
            fileName = Path.GetFullPath(fileName);
            DavRequest request = context.CreateRequest(davHref, DavMethods.PUT);
            // The file stays open until the PUT completes, and disposing it afterwards closes the
            // handle even if the request throws.
            using (FileStream filestream = new FileStream(fileName, FileMode.Open, FileAccess.Read)) {
                request.ExecuteIgnoreResponse(new StreamRequestBodyWriter(filestream));
            }
        }

        public static void CopyStreamToDav(Stream dataStream, string davHref, DavContext context) {
            if (dataStream == null) {
                throw new ArgumentNullException("dataStream");
            }
            if (davHref == null) {
                throw new ArgumentNullException("davHref");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            DavRequest request = context.CreateRequest(davHref, DavMethods.PUT);
            // The caller keeps ownership of dataStream; it is not closed here, and the body is
            // written from its current position.
            request.ExecuteIgnoreResponse(new StreamRequestBodyWriter(dataStream));
        }

	    /// <summary>Reads the given stream up to the end, returning the data as a byte
        /// array.</summary>
        public static byte[] ReadFully(Stream stream, int initialLength) {
            // The buffer starts at initialLength and doubles whenever it fills. Example: 4 bytes
            // read from a 10-byte stream grows 4 -> 8 -> 16 and returns 10 bytes.
            if (stream == null) {
                throw new ArgumentNullException("stream");
            }
            // If we've been passed an unhelpful initial length, just
            // use 32K.
            if (initialLength < 1) {
                // A value of zero or below would make the first Read request zero bytes, which
                // returns 0 and would end the loop before anything was read.
                initialLength = 32768;
            }

            byte[] buffer = new byte[initialLength];
            int read = 0;

            int chunk;
            while ( (chunk = stream.Read(buffer, read, buffer.Length - read)) > 0) {
                read += chunk;

                // If we've reached the end of our buffer, check to see if there's
                // any more information
                if (read == buffer.Length) {
                    // A full buffer does not prove end of stream, so one extra byte is probed
                    // before returning the buffer as-is.
                    int nextByte = stream.ReadByte();

                    // End of stream? If so, we're done
                    if (nextByte == -1) {
                        // Here the stream length equalled the buffer size exactly, so no shrink
                        // copy is needed.
                        return buffer;
                    }

                    // Nope. Resize the buffer, put in the byte we've just
                    // read, and continue
                    byte[] newBuffer = new byte[buffer.Length*2];
                    Array.Copy(buffer, newBuffer, buffer.Length);
                    // The probed byte has already been consumed from the stream and must be
                    // stored, or it would be lost.
                    newBuffer[read] = (byte)nextByte;
                    buffer = newBuffer;
                    read++;
                }
            }
            // Buffer is now too big. Shrink it.
            byte[] ret = new byte[read];
            Array.Copy(buffer, ret, read);
            return ret;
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
            bool success = false;
            Stream destinationStream = null;
            try {
                // FileMode.Create truncates any existing local file, so a failed download also
                // destroys the previous contents.
                destinationStream = new FileStream(localPath, FileMode.Create, FileAccess.Write);
                CopyFileToStream(davHref, destinationStream, context);
                success = true;
            }
            catch (WebException e) {
                HttpWebResponse rsp = (HttpWebResponse)e.Response;
                // Only a 404 is turned into an IOException; every other WebException keeps its
                // original type.
                if (rsp != null && rsp.StatusCode == HttpStatusCode.NotFound) {
                    throw new IOException(
                        string.Format(CultureInfo.InvariantCulture,
                            DavStrings.GetString("DavException.ResourceNotFound"),
                            DavStrings.GetString("DavException.File"),
                            davHref),
                        e);
                }
                else {
                    throw;
                }
            }
            finally {
                // If anything failed, delete the wreck.
                if (destinationStream != null) {
                    // The stream must be closed before File.Delete, or the open handle would make
                    // the delete fail.
                    destinationStream.Close();
                    // success is set only after the whole body was copied, so a partial file is
                    // never left behind.
                    if (!success) {
                        try {
                            if (File.Exists(localPath)) {
                                File.Delete(localPath);
                            }
                        }
                        catch (Exception e) {
                            // An exception thrown from this finally replaces the original download
                            // exception that was in flight.
                            throw new IOException(string.Format(
                                CultureInfo.InvariantCulture,
                                DavStrings.GetString("DavException.DeleteTempFileFailed"), localPath), e);
                        }
                    }
                }
            }
        }

        public static void CopyFileToStream(string davHref, Stream destinationStream, DavContext context) {
            if (davHref == null) {
                throw new ArgumentNullException("davHref");
            }
            if (destinationStream == null) {
                throw new ArgumentNullException("destinationStream");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            HttpWebRequest httpRequest = null;
            HttpWebResponse httpResponse = null;
            try {
                // build and submit basic request
                DavRequest request = context.CreateRequest(davHref, DavMethods.GET);
                httpRequest = request.Request;
                DavRequest.LogWebHeaders("Request", httpRequest.Headers);

                httpResponse = (HttpWebResponse)httpRequest.GetResponse();
                DavRequest.LogWebHeaders("Response", httpResponse.Headers);
                // ContentLength is -1 when the response does not state a length.
                long contentLength = httpResponse.ContentLength;

                // No support below 1.1 so no chunked response - unless the server doesn't honor protocol;
                // I'm sure that would never happen.
                if (contentLength == -1 || contentLength > Int32.MaxValue) {
                    // The length only sizes the buffer; the copy itself runs until the stream
                    // ends. Clamping keeps the int cast below valid.
                    contentLength = Int32.MaxValue;
                }

                int count;
                // The buffer is at most 8 KB, and smaller for short bodies. A zero length would
                // give an empty buffer, so the first Read would return 0.
                byte[] buffer = new byte[Math.Min(8192, (int)contentLength)];

                using (Stream readStream = httpResponse.GetResponseStream()) {
                    do {
                        count = readStream.Read(buffer, 0, buffer.Length);
                        if (count != 0) {
                            destinationStream.Write(buffer, 0, count);
                        }
                    } while (count != 0);
                }
            }
            catch (WebException e) {
                // The error response replaces the local so the finally closes it; it may be null
                // on connection failures.
                httpResponse = (HttpWebResponse)e.Response;
                if (httpResponse != null && httpResponse.StatusCode == HttpStatusCode.NotFound) {
                    throw new IOException(string.Format(
                        CultureInfo.InvariantCulture,
                        DavStrings.GetString("DavException.ResourceNotFound"),
                        DavStrings.GetString("DavException.File"),
                        davHref),
                        e);
                }
                else {
                    throw;
                }
            }
            finally {
                if (httpResponse != null) {
                    // Closing the response returns the connection to the pool; skipping it can
                    // stall later requests to the same host.
                    httpResponse.Close();
                }
            }
        }

        /// <summary>
        /// Gets a list of files in a collection.
        /// </summary>
        public static string[] GetFiles(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            DavFileInfo[] files = InternalGetFiles(InternalGetNormalizedHref(href), context);
            string[] result = new string[files.Length];
            for (int i=0; i < files.Length; i++) {
                result[i] = files[i].FullName;
            }
            return result;
        }

        /// <summary>
        /// Returns the last modified date (in Universal time) of an object, which can
        /// be a collection or a resource.
        /// </summary>
        public static DateTime GetLastModifiedTimeUtc(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            return DavResource.GetLastModifiedTimeUtc(InternalGetNormalizedHref(href), context);
        }

        /// <summary>
        /// Returns the creation date (in Universal time) of an object, which can
        /// be a collection or a resource.
        /// </summary>
        public static DateTime GetCreationDateUtc(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            return DavResource.GetCreationDateUtc(InternalGetNormalizedHref(href), context);
        }

        public static DavCollectionInfo GetParent(string href, DavContext context) {
            if (href == null) {
                throw new ArgumentNullException("href");
            }
            if (context == null) {
                throw new ArgumentNullException("context");
            }
            Uri uriHref = new Uri(InternalGetNormalizedHref(href));
            // The root has no parent. Normalizing first makes "host" and "host/" both count as
            // root.
            if (uriHref.AbsolutePath.Equals("/")) {
                return null;
            }
            // Resolving ".." against a path ending in "/" gives the parent collection, e.g. /a/b/
            // -> /a/.
            Uri uriCollection = new Uri(uriHref, "..");
            return new DavCollectionInfo(uriCollection.AbsoluteUri, context);
        }

        /// <summary>
        /// Move a collection.
        /// </summary>
        /// <param name="sourceHref">Location of collection we want to move.</param>
        /// <param name="destinationHref">Destination we are moving the collection to.</param>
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
                // The source is passed unnormalized here, unlike the other collection operations,
                // and false is passed as the third argument.
                DavResource.InternalMove(sourceHref, destinationHref, false, context);
            }
            catch (WebException e) {
                HttpWebResponse rsp = (HttpWebResponse)e.Response;
                if (rsp != null) {
                    // Only these statuses are mapped to IOException; any other status falls
                    // through to the rethrow below.
                    switch (rsp.StatusCode) {
                        case HttpStatusCode.NotFound:
                        case HttpStatusCode.Gone:
                            //The resource no longer exists at this location
                            throw new IOException(
                                string.Format(CultureInfo.InvariantCulture,
                                    DavStrings.GetString("DavException.ResourceNotFound"),
                                    DavStrings.GetString("DavException.Collection"),
                                    sourceHref),
                                e);
                        // 301 and 412 both map to the "entry already exists" message for the
                        // destination.
                        case HttpStatusCode.MovedPermanently:
                        case HttpStatusCode.PreconditionFailed:
                            //The resource cannot be moved while maintaining properties and locks.
                            //For example, some locking schemes do not allow a lock request on a URL 
                            //to apply recursively to a collection. To overcome this limitation, the client
                            //MUST move the resource directory by directory.
			                throw new IOException(string.Format(CultureInfo.InvariantCulture,
                                DavStrings.GetString("DavException.EntryAlreadyExists"),
                                DavStrings.GetString("DavException.Collection"),
                                destinationHref),
                                e);
                        case HttpStatusCode.BadGateway:
                            throw new IOException(DavStrings.GetString("DavException.MoveFailed.BadGateway"), e);
                        case HttpStatusCode.Forbidden:
                            throw new IOException(DavStrings.GetString("DavException.Move.Forbidden"), e);
                        case HttpStatusCode.Conflict:
                            throw new IOException(DavStrings.GetString("DavException.MoveFailed.Conflict"), e);
                    }
                }
                // Reached for a null response or an unmapped status; the original WebException is
                // preserved.
                throw;
            }

        }

        public static string GetNormalizedHref(string href) {
            return InternalGetNormalizedHref(href);
        }

        #region RequestBodyXmlWriters

        /// <summary>
        /// Body of a propfind asking only for DAV:resourcetype, which is all the collection and
        /// file filters test.
        /// </summary>
        static void GetEntriesRequestBodyWriter(XmlTextWriter xwriter) {
            xwriter.WriteStartDocument();
            xwriter.WriteStartElement("D", "propfind", "DAV:");
            // The "D" prefix is already bound to DAV: on the parent, so prop and resourcetype
            // reuse it.
            xwriter.WriteStartElement("prop", "DAV:");
            xwriter.WriteElementString("resourcetype", "DAV:", string.Empty);
            xwriter.WriteEndElement(); // prop
            xwriter.WriteEndDocument();
            xwriter.Flush();
        }

        #endregion

        //Is internal and static so derived classes can call these procedures
        internal static string InternalGetNormalizedHref(string href) {
            // Null maps to "/", which is not an absolute URI; passing it on to new Uri would
            // throw.
            if (href == null) {
                return "/";
            }
            // href must be absolute; a relative value throws UriFormatException.
            var hrefUri = new Uri(href);
            if (hrefUri.AbsolutePath.EndsWith("/")) {
                return hrefUri.AbsoluteUri;
            }
            UriBuilder normalizedUri = new UriBuilder(hrefUri);
            normalizedUri.Path = normalizedUri.Path + "/";
            return normalizedUri.Uri.AbsoluteUri;
        }

        /// <summary>
        /// Deletes a collection.
        /// </summary>
        private static void InternalDeleteCollection(string href, DavContext context) {
            try {
                // Only IOException is caught; a WebException such as a 404 still reaches the
                // caller.
                context.CreateRequest(href, DavMethods.DELETE).ExecuteIgnoreResponse();
            }
            catch (IOException)
            {
                Log.Info("InternalDeleteCollection safely caught an  IOException exception indicating there is nothing to delete.");
            }
        }

        /// <summary>
        /// Gets a list of sub-collections in a collection.
        /// </summary>
        internal static DavCollectionInfo[] InternalGetCollections(string href, DavContext context) {
            //Create a request, set the depth parameter so that we can get subcollections.
            //We request the resourcetype so we can tell collections apart.
            DavRequest request = context.CreateRequest(href, DavMethods.PROPFIND);
            // Depth 1 returns the collection itself plus its direct children, not the whole
            // subtree.
            request.Request.Headers.Add("Depth", "1");

            //Execute the PROPFIND, get the XML we need
            XPathNavigator nav = request.Execute(
                new XmlRequestBodyWriter(GetEntriesWriter)).CreateNavigator();

            //Evaluate the compiled XPath expression looking for what we want
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(nav.NameTable);
            // The prefix must be bound to DAV: exactly, because the compiled expressions use D:.
            nsmgr.AddNamespace("D", "DAV:");
            DavCollectionInfo[] collections = null;
            try {
                // SetContext changes the shared static expression, so concurrent listings can
                // interleave between here and the Clone.
                GetCollectionsXPath.SetContext(nsmgr);
                XPathNodeIterator result = nav.Select(GetCollectionsXPath.Clone());

                /* DIFF from Java code that calls build DavResource. Reason we are not doing it here is because we are doing
                 * the call to get the resources in this class instead (need to get info from the response host, not request
                 * host.
                 */

                // Sized for every response; trimmed below once the current collection is filtered out.
                collections = new DavCollectionInfo[result.Count];

                // Unescaped paths are compared, so a different host name or escaping in the server's
                // response still matches the self entry.
                string selfPath = Uri.UnescapeDataString(new Uri(href).AbsolutePath);
                int count = 0;
                while (result.MoveNext()) {
                    if (result.Current is IHasXmlNode) {
                        XmlNode resultNode = ((IHasXmlNode)result.Current).GetNode();

                        //build the collection - this applies host response and '/' to make sure it is valid path
                        string collectionPath = GetNormalizedHref(BuildHrefFromResponseHref(href, resultNode.InnerText));

                        if (!selfPath.Equals(Uri.UnescapeDataString(new Uri(collectionPath).AbsolutePath))) {
                            collections[count++] = new DavCollectionInfo(collectionPath, context);
                        }
                    }
                }
                Array.Resize(ref collections, count);
            }
            catch (XPathException ex) {
                DebugReportXPathException(ex);
            }
            // Null is returned if the XPath evaluation failed, so callers that index the result
            // must handle null.
            return collections;
        }

        /// <summary>
        /// Gets a list of files in a collection.
        /// </summary>
        internal static DavFileInfo[] InternalGetFiles(string href, DavContext context) {
            // We need to build the list of files but we do not want
            // to get into recursion for each sub collection,
            // we will therefore set the depth as 1 in order to only
            // get the files of the current collection

            DavRequest request = context.CreateRequest(href, DavMethods.PROPFIND);
            request.Request.Headers.Add("Depth", "1");

            //Execute the PROPFIND, get the XML we need
            XPathNavigator nav = request.Execute(new XmlRequestBodyWriter(GetEntriesWriter)).CreateNavigator();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(nav.NameTable);
            nsmgr.AddNamespace("D", "DAV:");

            DavFileInfo[] files = null;
            try {
                GetFilesXPath.SetContext(nsmgr);
                XPathNodeIterator result = nav.Select(GetFilesXPath.Clone());
                
                // Sub-collections are filtered out by the XPath expression, which only
                // selects responses with status 200 whose resourcetype is not a collection.
                files = new DavFileInfo[result.Count];
                
                int count = 0;
                while (result.MoveNext()) {
                    if (result.Current is IHasXmlNode) {
                        XmlNode resultNode = ((IHasXmlNode)result.Current).GetNode();

                        //build the file path - applies host response taking care of relative path responses.
                        string filePath = BuildHrefFromResponseHref(href, resultNode.InnerText);

                        files[count++] = new DavFileInfo(filePath, context);
                    }
                }
            }
            catch (XPathException ex) {
                DebugReportXPathException(ex);
            }
            // Null is returned if the XPath evaluation failed.
            return files;
        }

        /// <summary>
        /// Gets a count of files and subcollections in a collection.
        /// </summary>
        internal static int InternalGetChildCount(string href, DavContext context) {
            int childCount = 0;

            // We need to build the list of files but we do not want
            // to get into recursion for each sub collection,
            // we will therefore get the depth as 1 in order to only
            // get the files of the current collection
            DavRequest request = context.CreateRequest(href, DavMethods.PROPFIND);
            request.Request.Headers.Add("Depth", "1");

            //Execute the PROPFIND, get the XML we need
            XPathNavigator nav = request.Execute(new XmlRequestBodyWriter(GetEntriesWriter)).CreateNavigator();
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(nav.NameTable);
            nsmgr.AddNamespace("D", "DAV:");

            try {
                GetChildCountXPath.SetContext(nsmgr);
                XPathNodeIterator result = nav.Select(GetChildCountXPath.Clone());

                // need to subtract one because returned values includes the current collection (directory)
                childCount = result.Count - 1;

            }
            catch (XPathException ex) {
                DebugReportXPathException(ex);
            }
            // Returns 0 if the XPath evaluation failed, which a non-recursive Delete treats as
            // empty.
            return childCount;
        }

        /// <summary>
        /// Create a collection.
        ///
        /// If the destination calls for nested collections which do not exist, those collections are created
        /// implicitly.
        ///
        /// </summary>
        /// <param name="href">The collection to create.</param>
        /// <param name="context">Context within which request will run.</param>
        internal static void InternalCreateCollection(string href, DavContext context) {
            Uri uriHref = new Uri(href);
            // This only matches a backslash path; a "/" root passes on and splits into one empty
            // segment.
            if (uriHref.AbsolutePath.Length == 1 && uriHref.AbsolutePath.Equals("\\")) {
                return;
            }

            char[] delims = { Path.AltDirectorySeparatorChar, Path.DirectorySeparatorChar };
            // Both separators are split on, so backslashes in the path are treated as segment
            // breaks as well.
            string[] path = uriHref.AbsolutePath.TrimStart(delims).TrimEnd(delims).Split(delims);
            // Starts from the bare host root; any query string on href is dropped.
            UriBuilder uriBuilder = new UriBuilder(uriHref.Scheme, uriHref.Host, uriHref.Port);
            Uri uri = uriBuilder.Uri;

            for (int i = 0; i < path.Length; i++) {
                // Path.Combine builds each prefix in turn. Example: a/b/c probes /a, then /a/b,
                // then /a/b/c.
                string tempPath = Path.Combine(uri.AbsolutePath, path[i]);
                UriBuilder newUriBuilder = new UriBuilder(uri.Scheme, uri.Host, uri.Port, tempPath);
                uri = newUriBuilder.Uri;
                string createCollection = InternalGetNormalizedHref(uri.AbsoluteUri);

                Log.Info("About to create collection:"+createCollection);

                // Only do the real work of sending the request
                // for a non-existant collection
                if (!DavResource.InternalExists(createCollection, context)) {
                    context.CreateRequest(createCollection, DavMethods.MKCOL).ExecuteIgnoreResponse();
                }
            }
        }

        internal static string BuildHrefFromResponseHref(string requestHref, string responseHref) {
            try {
                // An absolute response href is taken as-is, so the server's host wins over the
                // request's host; a relative one such as "/dir/x" is resolved against the request
                // href (parsed alone, Mono reads "/dir/x" as a file: URI).
                return new Uri(new Uri(requestHref), responseHref).AbsoluteUri;
            }
            catch (UriFormatException) {
                // An href that does not resolve is joined onto the request href.
                return DavPath.Combine(requestHref, responseHref);
            }
        }


        /// <summary>
        /// Calls to this method are removed from release builds. It formats a message but does not
        /// log or output it.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        static void DebugReportXPathException(XPathException ex) {
            string message = "Error processing XPath." + Environment.NewLine + ex.Message;
            if (ex.InnerException != null) {
                message += Environment.NewLine + ex.InnerException.ToString();
            }
        }
    }
}
