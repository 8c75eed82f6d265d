/*
 * Writes the two XML files that a UserContext reads at login. The server file names one logical
 * metadata server, reached over Bridge at localhost:8561 in the DefaultAuth domain, and the user
 * file holds a single login for that domain.
 */
using System.IO;

namespace Tests.Login
{
    internal static class MetadataProfile
    {
        /// <summary>Writes into dir an oms_serverinfo2.xml for the metadata server that the stand-in's store defines and an
        /// oms_userinfo2.xml with this login of its authentication domain.</summary>
        public static void Write(string dir, string userId, string password, out string serverFile, out string userFile)
        {
            // Both file names are fixed, so repeated calls with the same dir overwrite the
            // previous pair.
            serverFile = Path.Combine(dir, "oms_serverinfo2.xml");
            userFile = Path.Combine(dir, "oms_userinfo2.xml");
            File.WriteAllText(serverFile,
                "<Redirect><LogicalServer Name=\"GARRETRAMeta - Logical Metadata Server\"><Properties/>" +
                "<UsingComponents><ServerComponent Name=\"GARRETRAMeta - Metadata Server\" ClassIdentifier=\"0217E202-B560-11DB-AD91-001083FF6836\">" +
                "<SourceConnections><TCPIPConnection ApplicationProtocol=\"Bridge\" HostName=\"localhost\" Port=\"8561\">" +
                "<Domain><AuthenticationDomain Name=\"DefaultAuth\"/></Domain>" +
                "</TCPIPConnection></SourceConnections></ServerComponent></UsingComponents></LogicalServer></Redirect>");
            // The user ID and password are inserted as they are, so they must not contain
            // characters that need XML escaping, such as quotes or '<'.
            File.WriteAllText(userFile,
                "<Users><AuthenticationDomain Name=\"DefaultAuth\"><Logins><Login UserID=\"" + userId + "\" Password=\"" + password + "\"/></Logins>" +
                "</AuthenticationDomain></Users>");
        }
    }
}
