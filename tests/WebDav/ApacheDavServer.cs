/*
 * Runs a private apache2 instance that serves WebDAV for the tests. The constructor creates a
 * temporary folder with a content folder, a lock folder, a password file and a config file, starts
 * apache2 with that config, and polls until the port accepts a TCP connection. Dispose stops the
 * server, waits for its pid file to disappear, and only then deletes the folder. Run throws on a
 * non-zero exit code and WaitFor throws on a timeout; both append the server's error log to the
 * message.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace Tests.WebDav
{
    /// <summary>
    /// Debian's apache2 with mod_dav and mod_dav_fs behind Basic authentication, on 127.0.0.1 at the port in
    /// WEBDAV_TEST_PORT (default 18931), serving /dav/ from a temporary folder. It runs from its own config file,
    /// started and stopped with apache2 -k; nothing system-wide is changed.
    /// </summary>
    public sealed class ApacheDavServer : IDisposable
    {
        /// <summary>
        /// Both the password file and the tests' DavContext use these credentials.
        /// </summary>
        public const string User = "davtester";
        public const string Password = "dav-secret";
        private const string Modules = "/usr/lib/apache2/modules/";
        /// <summary>
        /// The absolute path is used when it exists; otherwise the program is looked up on PATH.
        /// </summary>
        private static readonly string Apache = File.Exists("/usr/sbin/apache2") ? "/usr/sbin/apache2" : "apache2";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "webdav-" + Guid.NewGuid().ToString("N"));
        private readonly string conf;

        public ApacheDavServer()
        {
            // int.Parse throws if the variable is set but not numeric.
            int port = int.Parse(Environment.GetEnvironmentVariable("WEBDAV_TEST_PORT") ?? "18931");
            Url = "http://127.0.0.1:" + port + "/dav/";
            string dav = Path.Combine(dir, "dav"), locks = Path.Combine(dir, "lock");
            Directory.CreateDirectory(dav);
            Directory.CreateDirectory(locks);
            // mod_authn_file reads passwords in the {SHA} form (base64 of the SHA-1).
            string hash = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(Password)));
            // The file holds one line in the form user:{SHA}hash.
            File.WriteAllText(Path.Combine(dir, "users"), User + ":{SHA}" + hash + "\n");
            // apache2 will not serve as root: started by root its workers run as www-data, who must write the folders.
            bool root = Environment.UserName == "root";
            if (root)
            {
                // 0755 lets www-data traverse the folder, and 0777 lets it write the content and
                // lock folders.
                Run("chmod", $"0755 {dir}");
                Run("chmod", $"0777 {dav} {locks}");
            }
            conf = Path.Combine(dir, "httpd.conf");
            // The User and Group lines are written only when running as root, matching the chmod
            // step above.
            File.WriteAllText(conf, $@"ServerRoot ""{dir}""
ServerName 127.0.0.1
Listen 127.0.0.1:{port}
PidFile ""{dir}/httpd.pid""
DefaultRuntimeDir ""{dir}""
ErrorLog ""{dir}/error.log""
{(root ? "User www-data\nGroup www-data" : "")}
LoadModule mpm_prefork_module {Modules}mod_mpm_prefork.so
LoadModule authz_core_module {Modules}mod_authz_core.so
LoadModule authn_core_module {Modules}mod_authn_core.so
LoadModule authn_file_module {Modules}mod_authn_file.so
LoadModule auth_basic_module {Modules}mod_auth_basic.so
LoadModule authz_user_module {Modules}mod_authz_user.so
LoadModule alias_module {Modules}mod_alias.so
LoadModule dav_module {Modules}mod_dav.so
LoadModule dav_fs_module {Modules}mod_dav_fs.so
DAVLockDB ""{locks}/DAVLock""
Alias /dav ""{dav}""
<Directory />
  AllowOverride None
</Directory>
<Directory ""{dav}"">
  Dav On
  AuthType Basic
  AuthName ""WebDAV tests""
  AuthUserFile ""{dir}/users""
  Require valid-user
</Directory>
");
            // The start command can return before the server is listening, which is why the next
            // line waits for the port.
            Run(Apache, $"-f {conf} -k start");
            WaitFor(() => Listening(port), "apache2 does not listen on port " + port);
        }

        /// <summary>The DAV folder's URL, ending in "/".</summary>
        public string Url { get; }

        public void Dispose()
        {
            Run(Apache, $"-f {conf} -k stop");
            // Waiting for the pid file to disappear keeps the folder from being deleted while
            // apache2 is still shutting down.
            WaitFor(() => !File.Exists(Path.Combine(dir, "httpd.pid")), "apache2 does not stop");
            Directory.Delete(dir, true);
        }

        private void Run(string file, string arguments)
        {
            // UseShellExecute set to false runs the program directly with the argument string.
            using (Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new InvalidOperationException($"{file} {arguments} failed ({process.ExitCode}). {ErrorLog()}");
            }
        }

        private void WaitFor(Func<bool> condition, string failure)
        {
            // The condition is checked up to 100 times with 100 ms sleeps, so the wait lasts about
            // 10 seconds in all.
            for (int i = 0; i < 100 && !condition(); i++)
                Thread.Sleep(100);
            // A final check after the loop covers a condition that became true during the last
            // sleep.
            if (!condition())
                throw new InvalidOperationException(failure + ". " + ErrorLog());
        }

        private static bool Listening(int port)
        {
            try
            {
                // A successful connection means the port is open. A refused connection raises
                // SocketException, which counts as not listening.
                using (new TcpClient("127.0.0.1", port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        private string ErrorLog()
        {
            string log = Path.Combine(dir, "error.log");
            // If there is no error log yet, an empty string is returned, so the exception messages
            // still build.
            return File.Exists(log) ? File.ReadAllText(log) : "";
        }
    }
}
