/*
 * Tests the metadata object model over a single UserContext per test instance. The constructor
 * writes the config files into a fresh temporary folder and logs in, and Dispose releases the
 * context and then deletes the folder. The tests read the foundation repository, folder paths,
 * logical servers and the user's folders, and check the errors from path parsing. Tests that add a
 * directory or a responsible party give it a GUID-based name, so the assertions see only what that
 * run added.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using BRATALIA.AuthenticationService.ClientUserContext;
using BRATALIA.Metadata;
using ClassifierMap = BRATALIA.Metadata.PrimaryTypes.ClassifierMap;
using Xunit;
using Folder = BRATALIA.Metadata.PublicTypes.Folder;
using LogicalServer = BRATALIA.Metadata.PublicTypes.LogicalServer;

namespace Tests.Metadata
{
    /// <summary>The metadata object model (001) over a UserContext logged in to the metadata stand-in, whose
    /// store (stubs/Servers/MetadataStore.xml) holds the folder tree, the logical servers and the identities.</summary>
    public class MetadataTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "itconfig-tests", Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The context is created with the instance, but it logs in only when the constructor calls
        /// SetConfigFiles.
        /// </summary>
        private readonly UserContext uc = new UserContext();

        public MetadataTests()
        {
            Directory.CreateDirectory(dir);
            // This reuses the login tests' profile writer, so both classes log in as the same
            // user.
            Tests.Login.MetadataProfile.Write(dir, "metaadmin", "Meta-Pw1", out string server, out string user);
            // The login happens here, so a failure at this point fails every test in the class.
            uc.SetConfigFiles(server, user);
        }

        public void Dispose()
        {
            // The context is released before the folder holding its config files is deleted.
            uc.Dispose();
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TheFoundationRepositoryAndTheObjectsOfAType()
        {
            Foundation foundation = Foundation.GetFoundation(uc);
            XmlDocument options = new XmlDocument();
            // The XMLSelect search filter keeps only objects whose Name attribute equals 'Demo
            // User'.
            options.LoadXml("<Options><XMLSelect search=\"@Name='Demo User'\"/></Options>");

            Assert.Equal("Foundation", foundation.Name);
            Assert.Equal("A0000001.A5GRT001", foundation.Id);
            // A second call for the same context returns the same instance, not a new one.
            Assert.Same(foundation, Foundation.GetFoundation(uc));
            // With an empty Options document, every Person is returned, in store order.
            Assert.Equal(new[] { "Metadata Administrator", "Demo User" },
                foundation.GetMetadataObjects("Person", 0, new XmlDocument { InnerXml = "<Options/>" }).Select(p => p.Name));
            Assert.Equal("A5GRT001.AP000002", foundation.GetMetadataObjects("Person", 0, options).Single().Id);
        }

        [Fact]
        public void AFolderPathResolvesWithItsParentsChildFoldersAndMembers()
        {
            Folder reports = Folder.GetGARRETRAFolder(uc, "/Shared Data/Reports");
            Folder quarterly = Folder.GetGARRETRAFolder(uc, "/Shared Data/Reports/Quarterly");

            // The path is given without a trailing slash, and Fullpath adds one.
            Assert.Equal("/Shared Data/Reports/", reports.Fullpath);
            Assert.Equal("Monthly and quarterly reports", reports.Description);
            // Two levels up from Reports is the root folder, whose name is "/".
            Assert.Equal("/", reports.ParentFolder.ParentFolder.Name);
            Assert.Equal(new[] { "Quarterly", "Archive" }, reports.ChildFolders.Select(f => f.Name));
            Assert.Equal(new[] { "Sales Summary", "Sales Report" }, reports.Members.Select(m => m.Name));
            // The first member comes back typed as a ClassifierMap, not only as a general metadata
            // object.
            Assert.IsType<ClassifierMap>(reports.Members[0]);
            Assert.Equal("/Shared Data/Reports/Quarterly/", quarterly.Fullpath);
            // A type suffix in parentheses picks the object by its type, so the same name with
            // Report as the suffix finds nothing.
            Assert.Equal("A5GRT001.AC000001", Foundation.GetFoundation(uc).GetMetadataObject("/Shared Data/Reports/Sales Summary(StoredProcess)", null, null).Id);
            Assert.Null(Foundation.GetFoundation(uc).GetMetadataObject("/Shared Data/Reports/Sales Summary(Report)", null, null));
            Assert.Equal(new[] { "Shared Data", "User Folders" }, Folder.GetGARRETRAFolder(uc, "/").ChildFolders.Select(f => f.Name));
        }

        [Fact]
        public void LogicalServersTellStoredProcessSupportAndTheirSourceCodeDirectories()
        {
            LogicalServer storedProcess = LogicalServer.GetLogicalServers(uc).Single(s => s.Name == "GARRETRAApp - Logical Stored Process Server");
            LogicalServer metadata = LogicalServer.GetLogicalServers(uc).Single(s => s.Name == "GARRETRAMeta - Logical Metadata Server");
            // A unique directory name lets the Contains check prove that this run's addition took
            // effect.
            string added = "/srv/garretra/" + Guid.NewGuid().ToString("N");

            Assert.True(storedProcess.SupportsStoredProcesses);
            Assert.False(metadata.SupportsStoredProcesses);
            Assert.Equal(new[] { "/srv/garretra/code" }, storedProcess.GetDirectories(LogicalServer.DirectoryType.SourceCode).Select(d => d.DirectoryName));
            // A server without source code directories gives an empty list, not null.
            Assert.Empty(metadata.GetDirectories(LogicalServer.DirectoryType.SourceCode));

            // The addition is saved, so the following GetDirectories call already includes it.
            storedProcess.AddDirectory(LogicalServer.DirectoryType.SourceCode, added);

            Assert.Contains(added, storedProcess.GetDirectories(LogicalServer.DirectoryType.SourceCode).Select(d => d.DirectoryName));
        }

        [Fact]
        public void TheUsersHomeFolderAndMyFolder()
        {
            Foundation foundation = Foundation.GetFoundation(uc);

            Assert.Equal("Metadata Administrator", foundation.MetaPerson);
            Assert.Equal("/User Folders/Metadata Administrator/", foundation.HomeFolder.Fullpath);
            Assert.Equal("/User Folders/Metadata Administrator/My Folder/", foundation.MyFolder.Fullpath);
            // With no application data folder defined, this property is null.
            Assert.Null(foundation.ApplicationDataFolder);
        }

        [Fact]
        public void AnAddedResponsiblePartyIsFoundAgain()
        {
            // A fresh role guarantees that the first lookup finds nothing.
            string role = "Role " + Guid.NewGuid().ToString("N");

            Assert.Null(ResponsibleParty.GetResponsibleParty(uc, "Metadata Administrator", role));
            ResponsibleParty added = ResponsibleParty.AddResponsibleParty(uc, "Metadata Administrator", role);
            ResponsibleParty found = ResponsibleParty.GetResponsibleParty(uc, "Metadata Administrator", role);

            Assert.Equal("Metadata Administrator", added.Name);
            Assert.Equal(role, added.Role);
            Assert.Equal(added.Id, found.Id);
            // Adding the same person and role again returns the existing party's Id instead of
            // creating a duplicate.
            Assert.Equal(added.Id, ResponsibleParty.AddResponsibleParty(uc, "Metadata Administrator", role).Id);
        }

        [Fact]
        public void InvalidPathsGiveTheirMessages()
        {
            Foundation foundation = Foundation.GetFoundation(uc);

            // A path without a leading slash is rejected.
            Assert.Equal("Invalid metadata path given", Assert.Throws<ArgumentException>(() => foundation.ParsePath("Shared Data/Reports")).Message);
            Assert.Equal("Invalid metadata path given", Assert.Throws<ArgumentException>(() => foundation.ParsePath("OMSOBJ:Tree")).Message);
            // A missing folder in the middle of a path throws, but a missing last folder gives
            // null, as the next line shows.
            Assert.Equal("Folder can't be found", Assert.Throws<ArgumentException>(() => Folder.GetGARRETRAFolder(uc, "/No Such Folder/Reports")).Message);
            Assert.Null(Folder.GetGARRETRAFolder(uc, "/Shared Data/No Such Folder"));
        }
    }
}
