/*
 * Starts two Python servers once for the namespace's tests: one from stubs/adnetwork.py that the
 * program reaches through http_proxy, and a static site serving a temporary folder. Lines that the
 * started processes print to standard output collect in one shared list, which Start polls for
 * readiness and MailedCode searches. The public helpers then act on that setup: Api, NewAccount
 * and NewAd post forms to the server, and InstallScript reads an ad's script folder from the
 * server and appends its tag to the site's page through AddToPage.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NUnit.Framework;

namespace SelreTor.Tests
{
    // Starts the stand-in server of stubs/ as the program's proxy, and a website on this machine
    // whose page the tests fill with the network's script.
    [SetUpFixture]
    public class Server
    {
        public static string SiteUrl;
        public static string SiteDir;
        public static string ImageFile;
        static Process stub, site;
        /// <summary>
        /// Filled from the processes' output threads, so it is only touched under its own lock;
        /// Lines hands out copies.
        /// </summary>
        static readonly List<string> output = new List<string>();
        static int accounts;

        [SetUp]
        public void Start()
        {
            string root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../.."));
            int port = FreePort();
            stub = Python(Path.Combine(root, "stubs/adnetwork.py") + " --port " + port);
            // The server is taken as ready once it has printed any line; this loop has no time
            // limit.
            while (Lines().Count == 0)
            {
                Thread.Sleep(50);
            }
            // Set only after the stub is running, so every later request of this process goes
            // through it.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + port);
            // the stand-in answers https with its own certificate, which Mono must trust
            ProcessStartInfo trust = new ProcessStartInfo("cert-sync", "--quiet --user " + Path.Combine(root, "stubs/adnetwork.crt"));
            trust.UseShellExecute = false;
            Process.Start(trust).WaitForExit();

            // Named after the proxy port so that folders of separate runs differ.
            SiteDir = Path.Combine(Path.GetTempPath(), "selretor-site-" + port);
            Directory.CreateDirectory(SiteDir);
            File.WriteAllText(Path.Combine(SiteDir, "index.html"), "<html><body>Shop</body></html>\n");
            int sitePort = FreePort();
            site = Python("-m http.server " + sitePort + " --bind 127.0.0.1 --directory " + SiteDir);
            SiteUrl = "http://127.0.0.1:" + sitePort;
            // Polls at most 100 times, 100 ms apart, then goes on whether or not the site
            // answered.
            for (int i = 0; i < 100 && !Reachable(SiteUrl); i++)
            {
                Thread.Sleep(100);
            }

            // A blank 40 by 30 PNG that NewAd uploads as an ad image.
            ImageFile = Path.Combine(SiteDir, "ad.png");
            using (Bitmap bitmap = new Bitmap(40, 30))
            {
                bitmap.Save(ImageFile, ImageFormat.Png);
            }
        }

        [TearDown]
        public void Stop()
        {
            stub.Kill();
            site.Kill();
        }

        static Process Python(string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("python3", "-u " + args);
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            // The child's environment is copied from this process, which holds http_proxy after
            // Start sets it; removing it keeps that setting out of the Python servers.
            info.EnvironmentVariables.Remove("http_proxy");
            Process process = Process.Start(info);
            process.OutputDataReceived += (s, e) => { lock (output) { if (e.Data != null) output.Add(e.Data); } };
            // Error output is read and dropped, so only standard output reaches the shared list.
            process.ErrorDataReceived += delegate { };
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            return process;
        }

        static List<string> Lines()
        {
            lock (output)
            {
                return new List<string>(output);
            }
        }

        static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static bool Reachable(string url)
        {
            try
            {
                using (WebResponse response = WebRequest.Create(url).GetResponse())
                {
                    return true;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }

        // The code that the stand-in "mailed" to the address.
        public static string MailedCode(string email)
        {
            string line = Lines().FindLast(l => l.StartsWith("mail to " + email + ":"));
            return line == null ? null : line.Substring(line.LastIndexOf(' ') + 1);
        }

        public static string NewEmail()
        {
            return "user" + Interlocked.Increment(ref accounts) + "@mail.example";
        }

        // Setup through the server's API, as another client of the same account would do it.
        public static string Api(string email, string password, params string[] fields)
        {
            NameValueCollection values = new NameValueCollection();
            values.Add("l", email);
            values.Add("p", Crypt.SHA256Hash(password).ToLower());
            // Fields come as name and value pairs; an odd count throws IndexOutOfRangeException on
            // the last name.
            for (int i = 0; i < fields.Length; i += 2)
            {
                values.Add(fields[i], fields[i + 1]);
            }
            using (WebClient client = new WebClient())
            {
                // UploadValues posts the fields form-encoded; the answer is decoded as UTF-8.
                return Encoding.UTF8.GetString(client.UploadValues("https://adnetwork.example/svc_fclient.php", values));
            }
        }

        public static string NewAccount(string password = "secret")
        {
            string email = NewEmail();
            // The second call sends "0" as the password; both calls pass the same code in the "c"
            // field.
            Api(email, password, "m", "joinus", "c", "123456");
            Api(email, "0", "m", "confirmjoinus", "c", "123456");
            return email;
        }

        public static int NewAd(string email, string url, string title, bool run = false, string password = "secret")
        {
            NameValueCollection values = new NameValueCollection();
            values.Add("l", email);
            values.Add("p", Crypt.SHA256Hash(password).ToLower());
            values.Add("m", "putadimage");
            // Uploads ImageFile first, in its own request, before the ad that uses it is saved.
            Http.HttpUploadFile("https://adnetwork.example/svc_fclient.php", ImageFile, "file", "image/png", values);
            string answer = Api(email, password, "m", "savenewad", "adid", "0", "adurl", url, "adtitle", title,
                                "adtext", "Text of " + title, "CategoryValue", "2", "CountryValue", "3",
                                "protocol", "0", "adrun", run ? "true" : "false");
            // An answer of "OKNEW17" gives 17; any answer whose remainder is not a number throws
            // FormatException.
            return Convert.ToInt32(answer.Replace("OKNEW", ""));
        }

        // Puts the script of the ad's website on the site's page and has the server check it.
        public static void InstallScript(string email, int adId, string password = "secret")
        {
            string content = Api(email, password, "m", "getadcontent", "adid", adId.ToString());
            // Index 1 is the text between the first opening tag and the next closing tag, so
            // "<scriptfolder>f9</scriptfolder>" gives "f9"; an answer without the tag throws
            // IndexOutOfRangeException.
            string folder = content.Split(new[] { "<scriptfolder>", "</scriptfolder>" }, StringSplitOptions.None)[1];
            string domain = content.Split(new[] { "<domain>", "</domain>" }, StringSplitOptions.None)[1];
            AddToPage("<script src=\"http://adnetwork.example/" + folder + "/ads.js\"></script>");
            Assert.AreEqual("OK", Api(email, password, "m", "confirmscript", "url", WebUtility.UrlEncode("http://" + domain),
                                      "domain", domain, "scriptfile", "http://adnetwork.example/" + folder + "/ads.js"));
        }

        public static void AddToPage(string html)
        {
            // The site serves index.html straight from SiteDir, so later requests to SiteUrl see
            // each appended line.
            File.AppendAllText(Path.Combine(SiteDir, "index.html"), html + "\n");
        }
    }
}
