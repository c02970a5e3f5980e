/*
 * Starts one site host for a whole test collection and lets tests talk to it as a browser would.
 * HostFixture finds the solution root, copies the site and the test pages into a fresh temp
 * folder, and starts run.sh on two free loopback ports, passing its settings through environment
 * variables. It then polls until Default.aspx answers OK. HostClient plays one browser on top of
 * the host: Get keeps a page's hidden fields, PostBack and Async replay them against the last
 * path, and Async parses the answer with Delta and folds the returned hidden fields back in. Stop
 * tears everything down once, whether after a failed start, on Dispose or at process exit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace BrisaVik.SDK.Web.Tests
{
    /// <summary>
    /// Serves a copy of example/ (with tests/pages/ as its folder t/) through example/run.sh on free
    /// ports, waits until it answers, and stops it again.
    /// </summary>
    public sealed class HostFixture : IDisposable
    {
        /// <summary>
        /// The loopback port the site answers on; HostClient builds every URL from it.
        /// </summary>
        public readonly int Port;
        /// <summary>
        /// The copy of example/ that the host serves, with the test pages under t/.
        /// </summary>
        public readonly string Site;
        private readonly string _temp;
        private readonly string _runDir;
        /// <summary>
        /// Stop swaps this to null, so only the first of several Stop calls handles the process.
        /// </summary>
        private Process _host;

        public HostFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up one directory at a time from the test output folder until a folder holds
            // the solution file.
            while (!File.Exists(Path.Combine(root, "BrisaVik.SDK.Web.slnx")))
                root = Path.GetDirectoryName(root.TrimEnd('/'));
            // A new folder per fixture, so runs never share site or pid files.
            _temp = Path.Combine(Path.GetTempPath(), "bv-host-" + Guid.NewGuid().ToString("N"));
            Site = Path.Combine(_temp, "site");
            _runDir = Path.Combine(_temp, "run");
            Copy(Path.Combine(root, "example"), Site);
            // The test pages land under t/, which is why tests request paths such as
            // t/Center.aspx.
            Copy(Path.Combine(root, "tests", "pages"), Path.Combine(Site, "t"));
            Port = FreePort();
            int fastCgiPort;
            // Picks again until the second port differs from the first, because a released port
            // can be handed out twice.
            while ((fastCgiPort = FreePort()) == Port) { }
            var start = new ProcessStartInfo("bash", "\"" + Path.Combine(root, "example", "run.sh") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            start.EnvironmentVariables["PORT"] = Port.ToString();
            start.EnvironmentVariables["FCGI_PORT"] = fastCgiPort.ToString();
            start.EnvironmentVariables["SITE"] = Site;
            // RUN_DIR is also the folder where Stop later looks for pid files.
            start.EnvironmentVariables["NO_BUILD"] = "1";
            start.EnvironmentVariables["ASSEMBLIES"] = AppDomain.CurrentDomain.BaseDirectory;
            start.EnvironmentVariables["RUN_DIR"] = _runDir;
            var errors = new System.Text.StringBuilder();
            // Registered before the start, so the host is stopped even if the run ends without
            // disposing the fixture.
            AppDomain.CurrentDomain.ProcessExit += (s, e) => Stop();
            try
            {
                _host = Process.Start(start);
                // Standard output is read and dropped so the child never blocks on a full pipe;
                // standard error is kept for the failure message.
                _host.OutputDataReceived += (s, e) => { };
                // The lock is needed because this handler runs on another thread while the
                // constructor may read errors.
                _host.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine(e.Data); };
                _host.BeginOutputReadLine();
                _host.BeginErrorReadLine();
                // The first request compiles the page: allow minutes.
                DateTime until = DateTime.Now.AddMinutes(4);
                while (true)
                {
                    // If the script exits early, the start fails at once with its exit code and
                    // its stderr.
                    if (_host.HasExited)
                        throw new InvalidOperationException("run.sh exited with " + _host.ExitCode + ": " + errors);
                    try
                    {
                        if (new HostClient(this).Send(HttpMethod.Get, "Default.aspx", null).StatusCode == HttpStatusCode.OK)
                            break;
                    }
                    catch (Exception) when (DateTime.Now < until) { }
                    // A non-OK answer past the deadline ends in a timeout instead of another
                    // retry.
                    if (DateTime.Now > until)
                        throw new TimeoutException("The example host did not answer.");
                    Thread.Sleep(500);
                }
            }
            catch
            {
                // Any failure while starting stops whatever did start and deletes the temp folder
                // before rethrowing, because a constructor that throws leaves no object to
                // dispose.
                Stop();
                throw;
            }
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a free port; the listener is stopped at once so the host
            // can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static void Copy(string from, string to)
        {
            // Each directory is recreated under the target by swapping the source prefix, so every
            // file copied below has a folder to land in.
            foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(to + dir.Substring(from.Length));
            // Makes sure the root exists even when the source has no subfolders.
            Directory.CreateDirectory(to);
            foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                File.Copy(file, to + file.Substring(from.Length), true);
        }

        private static void Kill(string signal, string pid)
        {
            // Sends the signal through the kill command and waits for it to finish; its error
            // output is redirected away from the test console.
            using (Process kill = Process.Start(new ProcessStartInfo("kill", signal + " " + pid) { UseShellExecute = false, RedirectStandardError = true }))
                kill.WaitForExit();
        }

        private void Stop()
        {
            // Takes the process atomically, so the teardown runs once even when Dispose and the
            // exit handler both call Stop.
            Process host = Interlocked.Exchange(ref _host, null);
            if (host != null)
            {
                // SIGTERM lets run.sh's trap stop nginx and mono; whatever is left is killed by pid.
                if (!host.HasExited)
                    Kill("-TERM", host.Id.ToString());
                // Waits up to 30 seconds for a clean exit before forcing one.
                if (!host.WaitForExit(30000))
                    Kill("-KILL", host.Id.ToString());
                // Each *.pid file holds one pid as text, which is trimmed before use.
                if (Directory.Exists(_runDir))
                    foreach (string pidFile in Directory.GetFiles(_runDir, "*.pid"))
                        Kill("-KILL", File.ReadAllText(pidFile).Trim());
            }
            // The folder is deleted even when no process started. On a second call the missing
            // folder raises DirectoryNotFoundException, an IOException, which is ignored like any
            // other IOException.
            try { Directory.Delete(_temp, true); } catch (IOException) { }
        }

        public void Dispose()
        {
            Stop();
        }
    }

    /// <summary>
    /// Ties the "Host" name to a single shared HostFixture, so every class marked
    /// [Collection("Host")] uses the same running host.
    /// </summary>
    [CollectionDefinition("Host")]
    public sealed class HostCollection : ICollectionFixture<HostFixture> { }

    /// <summary>
    /// One browser: cookies, the page's hidden fields, plain requests, postbacks and async postbacks
    /// (answers in the delta format length|type|id|content|).
    /// </summary>
    public sealed class HostClient
    {
        private readonly HostFixture _host;
        private readonly HttpClient _http;
        public readonly CookieContainer Cookies = new CookieContainer();
        /// <summary>
        /// The hidden fields (named with a leading double underscore) of the last page, replayed in
        /// each postback.
        /// </summary>
        private readonly Dictionary<string, string> _fields = new Dictionary<string, string>();
        /// <summary>
        /// The path of the last Get; every postback goes to it, so Get must come first.
        /// </summary>
        private string _path;

        public HostClient(HostFixture host)
        {
            _host = host;
            // Redirects are not followed, so Read sees the status the page actually sent; the long
            // timeout covers a slow first request.
            _http = new HttpClient(new HttpClientHandler { CookieContainer = Cookies, AllowAutoRedirect = false }) { Timeout = TimeSpan.FromMinutes(4) };
        }

        public Uri Url(string path)
        {
            return new Uri("http://127.0.0.1:" + _host.Port + "/" + path);
        }

        public HttpResponseMessage Send(HttpMethod method, string path, Dictionary<string, string> form, bool async = false)
        {
            var request = new HttpRequestMessage(method, Url(path));
            if (form != null)
                request.Content = new FormUrlEncodedContent(form);
            if (async)
                request.Headers.Add("X-MicrosoftAjax", "Delta=true");
            // Blocks on the task, because the tests themselves are synchronous.
            return _http.SendAsync(request).Result;
        }

        private string Read(HttpResponseMessage response)
        {
            string body = response.Content.ReadAsStringAsync().Result;
            // Any status other than OK fails the test with the body as the message, so server
            // errors show up in the output.
            Assert.True(response.StatusCode == HttpStatusCode.OK, response.StatusCode + ": " + body);
            return body;
        }

        /// <summary>GETs a page and keeps its hidden fields for the postbacks that follow.</summary>
        public string Get(string path)
        {
            _path = path;
            return Keep(Read(Send(HttpMethod.Get, path, null)));
        }

        private string Keep(string html)
        {
            // Cleared first, so fields of an earlier page never leak into this page's postbacks.
            _fields.Clear();
            // Only hidden inputs whose attributes come in exactly this order match. Values are
            // HTML-decoded because they come from attribute text.
            foreach (Match m in Regex.Matches(html, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
                _fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
            return html;
        }

        private Dictionary<string, string> Form(string target, string argument, string[] extra)
        {
            // Copies the kept fields, so the target, argument and extras never change _fields.
            var form = new Dictionary<string, string>(_fields);
            form["__EVENTTARGET"] = target;
            form["__EVENTARGUMENT"] = argument;
            // extra alternates names and values, so its length must be even.
            for (int i = 0; i < extra.Length; i += 2)
                form[extra[i]] = extra[i + 1];
            return form;
        }

        /// <summary>A plain postback of the last page; returns the new page, whose hidden fields it keeps.</summary>
        public string PostBack(string target, string argument = "")
        {
            return Keep(Read(Send(HttpMethod.Post, _path, Form(target, argument, new string[0]))));
        }

        /// <summary>An async postback of the last page from <paramref name="panel"/>, as a browser sends it.</summary>
        public Delta Async(string panel, string target, string argument = "", params string[] extra)
        {
            Dictionary<string, string> form = Form(target, argument, extra);
            form["__ASYNCPOST"] = "true";
            // Names the panel and the element that posted. With an empty target, the first extra
            // name minus its last two characters is used, so "...$HeadLogout.x" gives
            // "...$HeadLogout" for an image button's click.
            form["ScriptManager1"] = panel + "|" + (target != "" ? target : extra[0].Substring(0, extra[0].Length - 2));
            var delta = new Delta(Read(Send(HttpMethod.Post, _path, form, true)));
            // Hidden fields returned in the delta replace the kept ones, so the next postback,
            // full or async, carries the fresh state.
            foreach (var entry in delta.Entries.Where(e => e.Type == "hiddenField"))
                _fields[entry.Id] = entry.Content;
            return delta;
        }

        public string Cookie(string name)
        {
            Cookie cookie = Cookies.GetCookies(Url(""))[name];
            // Null when no cookie of that name applies to the site root.
            return cookie == null ? null : cookie.Value;
        }
    }

    public sealed class Delta
    {
        /// <summary>
        /// Entries in the order they appear in the answer.
        /// </summary>
        public readonly List<(string Type, string Id, string Content)> Entries = new List<(string, string, string)>();

        public Delta(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                // Each entry is length|type|id|content|, and the content may itself contain '|',
                // so it is cut by its length rather than at the next pipe. For example,
                // "5|updatePanel|P|ab|cd|" gives the content "ab|cd", and i moves past the final
                // pipe to the end.
                int a = text.IndexOf('|', i), b = text.IndexOf('|', a + 1), c = text.IndexOf('|', b + 1);
                int length = int.Parse(text.Substring(i, a - i));
                Entries.Add((text.Substring(a + 1, b - a - 1), text.Substring(b + 1, c - b - 1), text.Substring(c + 1, length)));
                i = c + 1 + length + 1;
            }
        }

        /// <summary>The refreshed HTML of an UpdatePanel (client id), or null when the answer has none.</summary>
        public string Panel(string id)
        {
            return Entries.Where(e => e.Type == "updatePanel" && e.Id == id).Select(e => e.Content).FirstOrDefault();
        }

        /// <summary>
        /// Returns the first entry with that type and id, or null. The id defaults to empty for
        /// entries such as pageRedirect that carry none.
        /// </summary>
        public string Of(string type, string id = "")
        {
            return Entries.Where(e => e.Type == type && e.Id == id).Select(e => e.Content).FirstOrDefault();
        }
    }
}
