using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Starts stubs/Servers on a free port and points INSUConfigure.ini of the test folder at it.
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        public int Port { get; }
        public string Base => "http://127.0.0.1:" + Port;
        readonly Process server;

        public ServerFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            string root = Path.GetFullPath(Path.Combine(dir, "../../../.."));
            string dll = Directory.GetFiles(Path.Combine(root, "stubs/Servers/bin"), "Servers.dll", SearchOption.AllDirectories)[0];
            server = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {Port}")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string line;
            while ((line = server.StandardOutput.ReadLine()) != null && !line.Contains("listening")) { }
            new Thread(() => { while (server.StandardOutput.ReadLine() != null) { } }) { IsBackground = true }.Start();
            string ini = $"[HIS]\nip={Base}\nurl=iris/his\nauthorization=t\n[INSU]\nip={Base}\nurl=iris/insu\nauthorization=t\n[PreAndInProcessAnalysis]\nisOpenAnalysis=0\n[YB]\nmode=0\n";
            // DordaVik reads the file beside its own (possibly shadow-copied) assembly.
            foreach (string folder in new[] { dir, Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location) })
                File.WriteAllText(Path.Combine(folder, "INSUConfigure.ini"), ini);
        }

        /// <summary>Posts an IRIS request straight to the stand-in, to check what the code stored.</summary>
        public JObject Iris(string code, JObject param) => Iris(code, new JArray(param));

        /// <summary>Posts an IRIS request with several params rows (a batch) straight to the stand-in.</summary>
        public JObject Iris(string code, JArray rows)
        {
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                var req = new JObject { { "code", code }, { "params", rows } };
                return JObject.Parse(wc.UploadString(Base + "/iris/insu", req.ToString()));
            }
        }

        /// <summary>Rows of the stand-in's database (the SQL service 09010059 runs the SELECT).</summary>
        public JArray Rows(string sql) => (JArray)Iris("09010059", new JObject { { "sqlStr", sql } })["result"]["data"];

        /// <summary>The HIS input: an interface as IRIS stores it, a session of one operator, params[0] and the visit's insuAdmObj.</summary>
        public JObject HisInput(string businessType, JObject param, string userCode, string userName = "收款员", int interfaceID = 8, JObject insuAdmObj = null)
        {
            var inf = (JObject)Iris("09010002", new JObject { { "ID", interfaceID } })["result"]["data"][0];
            inf["InterfaceID"] = inf["InterfaceNO"];
            return new JObject
            {
                { "businessType", businessType }, { "hospID", "2" }, { "interfaceinfo", inf },
                { "session", new JArray(new JObject { { "userCode", userCode }, { "userName", userName }, { "groupID", "324" } }) },
                { "params", new JArray(param) }, { "insuAdmObj", insuAdmObj }
            };
        }

        public void Dispose()
        {
            try { server.Kill(); } catch { }
        }
    }

    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    /// <summary>
    /// Answers the next modal dialogs (message boxes) with their default button and records their texts.
    /// </summary>
    public sealed class DialogAnswerer : IDisposable
    {
        public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
        readonly Form[] ignore;

        public DialogAnswerer(params Form[] ignore)
        {
            this.ignore = ignore;
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (Array.IndexOf(this.ignore, f) >= 0 || !f.Modal) continue;
                    Texts.Add(string.Join("|", Collect(f)));
                    f.DialogResult = DialogResult.OK;
                    f.Close();
                    break;
                }
            };
            timer.Start();
        }

        // Mono's MessageBox is a form (MessageBox+MessageBoxForm) that paints its message itself and
        // keeps it in the private field msgbox_text; other dialogs show theirs in their controls.
        static readonly System.Reflection.FieldInfo MonoMessageText = typeof(Form).Assembly
            .GetType("System.Windows.Forms.MessageBox+MessageBoxForm")?
            .GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        static System.Collections.Generic.IEnumerable<string> Collect(Control c)
        {
            if (MonoMessageText != null && MonoMessageText.DeclaringType.IsInstanceOfType(c))
            {
                string message = (string)MonoMessageText.GetValue(c);
                if (!string.IsNullOrEmpty(message)) yield return message;
            }
            if (!string.IsNullOrEmpty(c.Text)) yield return c.Text;
            foreach (Control child in c.Controls)
                foreach (string t in Collect(child)) yield return t;
        }

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }

    /// <summary>Answers modal dialogs step by step while a call runs.</summary>
    public static class Dialogs
    {
        /// <summary>Runs call while a WinForms Timer answers its modal dialogs, one step each, in order.</summary>
        public static string Answering(Func<string> call, params Action<Form>[] steps)
        {
            var queue = new System.Collections.Generic.Queue<Action<Form>>(steps);
            Form answered = null;
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!f.Modal || f == answered) continue;
                        answered = f;
                        if (queue.Count > 0) queue.Dequeue()(f); else f.Close();
                        break;
                    }
                };
                timer.Start();
                string reply = call();
                Assert.Empty(queue);
                return reply;
            }
        }
    }
}
