/*
 * Tests the WebDAV client against the shared ApacheDavServer fixture. Each test instance gets a
 * DavContext with the fixture's credentials, a local temporary folder and a unique collection URL
 * under /dav/, so tests never see each other's resources. The tests create collections, put and
 * get content through streams, and copy, move and delete resources, checking the results and the
 * exact exception messages. Dispose removes only the local folder; the collections on the server
 * are left in place.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using BRATALIA.Utilities.WebDav;
using Xunit;

namespace Tests.WebDav
{
    /// <summary>The WebDAV client (010) against apache2 with mod_dav_fs and Basic authentication.</summary>
    public class WebDavTests : IClassFixture<ApacheDavServer>, IDisposable
    {
        /// <summary>
        /// Every call in the tests goes through this context and its Basic credentials.
        /// </summary>
        private readonly DavContext context = new DavContext(new NetworkCredential(ApacheDavServer.User, ApacheDavServer.Password));
        private readonly string local = Path.Combine(Path.GetTempPath(), "webdav-local-" + Guid.NewGuid().ToString("N"));
        // Each test works in a fresh collection of its own.
        private readonly string top;

        public WebDavTests(ApacheDavServer server)
        {
            // The collection is not created here. Each test creates it, directly or as a missing
            // parent of a nested collection.
            top = server.Url + Guid.NewGuid().ToString("N") + "/";
            Directory.CreateDirectory(local);
        }

        public void Dispose()
        {
            Directory.Delete(local, true);
        }

        private void Put(string href, string text)
        {
            // The text is sent as its UTF-8 bytes.
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(text)))
                DavCollection.CopyStreamToDav(stream, href, context);
        }

        private string Get(string href)
        {
            using (var stream = new MemoryStream())
            {
                // The whole resource is read into memory and decoded as UTF-8.
                DavCollection.CopyFileToStream(href, stream, context);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        [Fact]
        public void CreatesMissingParentsPutsFilesAndListsThem()
        {
            string b = top + "a/b/";
            // The href is given without a trailing slash, and the result's Href adds one. Missing
            // parents are created as well, which the check on "a" confirms.
            DavCollectionInfo created = DavCollection.CreateCollection(top + "a/b", context);
            Assert.Equal(b, created.Href);
            Assert.True(created.Exists);
            Assert.True(DavCollection.Exists(top + "a", context));

            string localFile = Path.Combine(local, "one.txt");
            File.WriteAllText(localFile, "from a file");
            DavFile.CopyFileToDav(localFile, b + "one.txt", context);
            Put(b + "two.txt", "from a stream");
            created.CreateSubCollection("c");

            Assert.True(DavFile.Exists(b + "one.txt", context));
            // A DavFileInfo can be built for a resource that does not exist; Exists then reports
            // false.
            Assert.False(new DavFileInfo(b + "three.txt", context).Exists);
            // GetFiles returns full hrefs in no guaranteed order, hence the sort before comparing.
            Assert.Equal(new[] { b + "one.txt", b + "two.txt" }, DavCollection.GetFiles(b, context).OrderBy(f => f));
            Assert.Equal(new[] { "one.txt", "two.txt" }, created.GetFiles().Select(f => f.Name).OrderBy(n => n));
            // Collection hrefs end in "/", while the Name in the next check has no slash.
            Assert.Equal(new[] { b + "c/" }, DavCollection.GetCollections(b, context));
            Assert.Equal("a", new DavCollectionInfo(top, context).GetCollections().Single().Name);
            Assert.Equal("from a stream", Get(b + "two.txt"));

            DavCollectionInfo docs = DavCollection.CreateCollection(top + "my docs", context);
            Put(docs.Href + "notes 2024.txt", "a name with a blank");
            // Name comes back with the blank as a plain space.
            Assert.Equal("notes 2024.txt", docs.GetFiles().Single().Name);
            Assert.Equal(new[] { "a", "my docs" }, new DavCollectionInfo(top, context).GetCollections().Select(c => c.Name).OrderBy(n => n));
        }

        [Fact]
        public void AWrongPasswordIsRefused()
        {
            var wrong = new DavContext(new NetworkCredential(ApacheDavServer.User, "wrong"));
            // A refusal reaches the caller as the WebException itself, carrying the 401 response.
            var e = Assert.Throws<WebException>(() => DavCollection.Exists(top, wrong));
            Assert.Equal(HttpStatusCode.Unauthorized, ((HttpWebResponse)e.Response).StatusCode);
        }

        [Fact]
        public void GetsAFileToALocalFileAndAStreamWithItsDatesAndLength()
        {
            DavCollection.CreateCollection(top, context);
            Put(top + "f.txt", "hello dav");

            string localFile = Path.Combine(local, "f.txt");
            DavFile.CopyFileToLocal(top + "f.txt", localFile, context);
            Assert.Equal("hello dav", File.ReadAllText(localFile));
            Assert.Equal("hello dav", Get(top + "f.txt"));

            var info = new DavFileInfo(top + "f.txt", context);
            // "hello dav" is 9 bytes in UTF-8, so Length counts bytes.
            Assert.Equal(9, info.Length);
            // CollectionName is the parent collection's href, including its trailing slash.
            Assert.Equal(top, info.CollectionName);
            foreach (DateTime date in new[] { info.GetLastModifiedTimeUtc(), info.GetCreationDateUtc(), DavCollection.GetLastModifiedTimeUtc(top, context) })
                Assert.InRange(date, DateTime.UtcNow.AddMinutes(-5), DateTime.UtcNow.AddMinutes(1));
        }

        [Fact]
        public void CopyOverwritesOnlyWhenAsked()
        {
            DavCollection.CreateCollection(top, context);
            Put(top + "a.txt", "A");
            Put(top + "b.txt", "B");
            string exists = $"The file {top}b.txt already exists.";

            // With overwrite set to false, both the static and the instance copy throw on an
            // existing target, and the next line shows the target is unchanged.
            Assert.Equal(exists, Assert.Throws<IOException>(() => DavFile.Copy(top + "a.txt", top + "b.txt", context, false)).Message);
            Assert.Equal(exists, Assert.Throws<IOException>(() => new DavFileInfo(top + "a.txt", context).CopyTo(top + "b.txt", false)).Message);
            Assert.Equal("B", Get(top + "b.txt"));

            // Without the overwrite argument, Copy replaces the existing file.
            DavFile.Copy(top + "a.txt", top + "b.txt", context);
            Assert.Equal("A", Get(top + "b.txt"));
            // CopyTo returns an info object for the new file.
            Assert.True(new DavFileInfo(top + "a.txt", context).CopyTo(top + "c.txt", false).Exists);
        }

        [Fact]
        public void MoveRefusesAnExistingDestination()
        {
            DavCollection.CreateCollection(top + "x", context);
            DavCollection.CreateCollection(top + "y", context);
            Put(top + "a.txt", "A");
            Put(top + "b.txt", "B");

            // Move has no overwrite option here, so an existing destination, whether a file or a
            // collection, always throws.
            Assert.Equal($"The file {top}b.txt already exists.",
                Assert.Throws<IOException>(() => DavFile.Move(top + "a.txt", top + "b.txt", context)).Message);
            Assert.Equal($"The collection {top}y/ already exists.",
                Assert.Throws<IOException>(() => DavCollection.Move(top + "x/", top + "y/", context)).Message);

            new DavFileInfo(top + "a.txt", context).MoveTo(top + "x/a.txt");
            // Moving a collection carries its contents along, so a.txt ends up under z.
            DavCollection.Move(top + "x/", top + "z/", context);
            Assert.False(DavFile.Exists(top + "a.txt", context));
            Assert.False(DavCollection.Exists(top + "x", context));
            Assert.Equal("A", Get(top + "z/a.txt"));
        }

        [Fact]
        public void DeleteRemovesANonEmptyCollectionOnlyWhenRecursive()
        {
            DavCollection.CreateCollection(top + "a/b", context);
            Put(top + "a/b/f.txt", "f");

            // Neither non-recursive delete throws on a non-empty collection; the collection and
            // its file stay.
            DavCollection.Delete(top + "a", context, false);
            new DavCollectionInfo(top + "a", context).Delete(false);
            Assert.True(DavFile.Exists(top + "a/b/f.txt", context));

            DavCollection.Delete(top + "a", context, true);
            Assert.False(DavCollection.Exists(top + "a", context));
        }

        [Fact]
        public void AMissingResourceGivesTheResourceNotFoundMessage()
        {
            DavCollection.CreateCollection(top, context);
            string localFile = Path.Combine(local, "missing.txt");

            var e = Assert.Throws<IOException>(() => DavFile.CopyFileToLocal(top + "missing.txt", localFile, context));
            Assert.Equal($"The file {top}missing.txt was not found on the server.", e.Message);
            // The failed download leaves no local file behind.
            Assert.False(File.Exists(localFile));
            Assert.Equal(e.Message, Assert.Throws<IOException>(() => Get(top + "missing.txt")).Message);
            // A missing collection gets the same message form, with the href's trailing slash.
            Assert.Equal($"The collection {top}gone/ was not found on the server.",
                Assert.Throws<IOException>(() => DavCollection.Move(top + "gone/", top + "z/", context)).Message);
        }
    }
}
