/*
 * End-to-end tests that run the built launcher under Mono against a local HTTP update server. One
 * UpdateServer fixture is shared by the class: it finds the stubs folder, starts serve.sh on a
 * free loopback port and waits until the server accepts connections. Each test gets its own
 * temporary root. The launcher and its config are copied there, with the config's value text
 * replaced by the server URL. Run starts this copy with an empty home and returns what it printed.
 * MainFolder and LanguageFolder then find the installed files by searching that home.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace ValneRa.Tests
{
    // Starts the stand-in update server of stubs/serve.sh on a free port of 127.0.0.1
    public class UpdateServer : IDisposable
    {
        public readonly string StubsFolder;
        public readonly string Url;
        readonly Process server;

        public UpdateServer()
        {
            DirectoryInfo folder = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs from the test output folder toward the filesystem root until a folder holding
            // stubs is found; if none holds it, Parent ends as null and the loop throws.
            while (!Directory.Exists(Path.Combine(folder.FullName, "stubs"))) { folder = folder.Parent; }
            StubsFolder = Path.Combine(folder.FullName, "stubs");
            // Binding port 0 lets the system choose a free port. The listener is stopped so that
            // serve.sh, given the number through PORT, can bind it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            ProcessStartInfo startInfo = new ProcessStartInfo("bash", "\"" + Path.Combine(StubsFolder, "serve.sh") + "\"");
            startInfo.UseShellExecute = false;
            startInfo.EnvironmentVariables["PORT"] = port.ToString();
            server = Process.Start(startInfo);
            Url = "http://127.0.0.1:" + port + "/";
            // Tries to connect up to 301 times, 200 ms apart, which is about a minute. When a
            // failure happens at i = 300 the filter no longer matches, so the SocketException
            // leaves the constructor.
            for (int i = 0; ; i++)
            {
                try { new TcpClient("127.0.0.1", port).Close(); break; }
                catch (SocketException) when (i < 300) { Thread.Sleep(200); }
            }
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    // Runs the built ValneRa.exe under Mono, as a user does, with a fresh home of the test's own
    public class LauncherJobTests : IClassFixture<UpdateServer>, IDisposable
    {
        readonly UpdateServer server;
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own random root and
        /// home.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly string home;
        readonly string exe;

        public LauncherJobTests(UpdateServer server)
        {
            this.server = server;
            home = Directory.CreateDirectory(Path.Combine(root, "home")).FullName;
            exe = Path.Combine(Directory.CreateDirectory(Path.Combine(root, "app")).FullName, "ValneRa.exe");
            string built = typeof(FormChooseLanguage).Assembly.Location;
            File.Copy(built, exe);
            // By default .* does not cross line breaks, so only text between value tags on one
            // line is replaced by the server URL.
            File.WriteAllText(exe + ".config", Regex.Replace(File.ReadAllText(built + ".config"), "<value>.*</value>", "<value>" + server.Url + "</value>"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        string Run(string argument)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + argument);
            startInfo.UseShellExecute = false;
            startInfo.RedirectStandardOutput = true;
            // HOME points at the test's home and the XDG variables are removed, so user folders
            // resolved from the environment fall under that home.
            startInfo.EnvironmentVariables["HOME"] = home;
            startInfo.EnvironmentVariables.Remove("XDG_CONFIG_HOME");
            startInfo.EnvironmentVariables.Remove("XDG_DATA_HOME");
            using (Process launcher = Process.Start(startInfo))
            {
                // Output is read asynchronously before waiting, so a full stdout pipe cannot block
                // the launcher while the test waits for it to exit.
                var output = launcher.StandardOutput.ReadToEndAsync();
                if (!launcher.WaitForExit(60000))
                {
                    launcher.Kill();
                    throw new TimeoutException("the launcher did not end: " + argument);
                }
                return output.Result;
            }
        }

        string MainFolder()
        {
            // Single throws unless exactly one custURL.txt exists anywhere under home; the folder
            // holding it is taken as the install's main folder.
            return Path.GetDirectoryName(Directory.GetFiles(home, "custURL.txt", SearchOption.AllDirectories).Single());
        }

        string LanguageFolder(string language)
        {
            // Language folders are matched by a name ending in an underscore plus the code, for
            // example "_FR"; exactly one must match.
            return Directory.GetDirectories(MainFolder(), "*_" + language).Single();
        }

        [Fact]
        public void InstallsBothLanguagesAndStartsTheChosenOne()
        {
            string output = Run("/fr");

            Assert.NotEmpty(Directory.GetFiles(LanguageFolder("FR"), "*.exe"));
            Assert.NotEmpty(Directory.GetFiles(LanguageFolder("EN"), "*.exe"));
            Assert.Equal(File.ReadAllText(Path.Combine(server.StubsFolder, "server", "updates", "updateWin.xml")),
                File.ReadAllText(Path.Combine(MainFolder(), "currentVer.xml")));
            Assert.Equal(server.Url, File.ReadAllText(Path.Combine(MainFolder(), "custURL.txt")));
            Assert.Contains("CRM started in " + LanguageFolder("FR") + " for " + server.Url, output);
        }

        [Fact]
        public void SwitchedLanguageIsKeptForTheNextStart()
        {
            Run("/fr");

            // The empty argument in the third run must still start the EN folder, which shows that
            // the /en choice was saved.
            Assert.Contains("CRM started in " + LanguageFolder("EN"), Run("/en"));
            Assert.Contains("CRM started in " + LanguageFolder("EN"), Run(""));
        }

        [Fact]
        public void OlderInstalledVersionIsUpdated()
        {
            Run("/fr");
            string program = Directory.GetFiles(LanguageFolder("FR"), "*.exe").Single();
            // Writing 1.0.9 as the installed version and deleting the program means only an update
            // install can restore the file.
            File.WriteAllText(Path.Combine(MainFolder(), "currentVer.xml"), "<update><versionNumber>1.0.9</versionNumber></update>");
            File.Delete(program);

            Run("");

            Assert.True(File.Exists(program));
        }
    }
}
