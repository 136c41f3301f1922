/*
 * Tests that call InsuBusiness.AgentFun with JSON built by the shared server fixture, for the
 * Print and RealNameAuthentication business types. Print runs the call while a WinForms timer
 * looks for a modal SettlementChecklist and hands it to a test callback. The checks read the
 * reply's errorCode and the page files written under Global.curEvt.path in a Print folder, one per
 * settlement ID. The constructor copies the native files beside the assembly before any test runs.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs H12 (AgentFun Print) and H14 (AgentFun RealNameAuthentication). Visits 24031 (one settlement),
    /// 24032 (two), 24033 (none) and 24034 (one cancelled, one valid) are seeded in stubs/Servers/seed_print.sql; doctors D001 (passed) and
    /// D002 (refused) in stubs/Devices/native/HisCallFace.txt.
    /// </summary>
    [Collection("server")]
    public class PrintTests
    {
        /// <summary>
        /// One fixture instance is shared by every class in the "server" collection.
        /// </summary>
        readonly ServerFixture server;
        public PrintTests(ServerFixture server)
        {
            this.server = server;
            // Mono looks for the native HisCallFace beside DordaVik.dll, which the runner may have shadow-copied.
            string dll = Path.GetDirectoryName(typeof(InsuBusiness).Assembly.Location), dir = AppDomain.CurrentDomain.BaseDirectory;
            // Files are copied only when absent, because File.Copy throws if the target already
            // exists and the constructor runs once per test.
            foreach (string f in new[] { "libHisCallFace.so", "HisCallFace.txt" })
                if (!File.Exists(Path.Combine(dll, f))) File.Copy(Path.Combine(dir, f), Path.Combine(dll, f));
        }

        /// <summary>
        /// Every call runs as operator PRT01; interfaceID picks which interface row the fixture
        /// fetches from IRIS.
        /// </summary>
        JObject Input(string businessType, int interfaceID, JObject param) => server.HisInput(businessType, param, "PRT01", "打印员", interfaceID);

        /// <summary>AgentFun Print as the HIS calls it, while a timer works the checklist window if it opens.</summary>
        static string Print(JObject input, Action<SettlementChecklist> user)
        {
            // A WinForms timer ticks only while a message loop runs, so during the blocking
            // AgentFun call it fires only once a modal dialog is pumping messages.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<SettlementChecklist>().FirstOrDefault(f => f.Modal);
                if (form == null) return;
                // The timer stops before the callback so the callback runs once, even if it opens
                // further dialogs that pump messages again.
                timer.Stop();
                user(form);
                // If the callback left no result, closing the form lets ShowDialog return so
                // AgentFun can finish.
                if (form.DialogResult == DialogResult.None) form.Close();
            };
            timer.Start();
            // The timer is disposed even when AgentFun throws, so it cannot tick into later tests.
            try { return new InsuBusiness().AgentFun(input.ToString()); }
            finally { timer.Dispose(); }
        }

        JObject PrintInput(object admID)
        {
            JObject input = Input("Print", 8, new JObject());
            // With a null admID the insuAdmObj stays as HisInput set it, which is null.
            if (admID != null) input["insuAdmObj"] = new JObject { { "admID", admID.ToString() }, { "mdtrt_id", "" } };
            return input;
        }

        static string Printed(string settlementID)
        {
            // When curEvt.path is null, the path is relative to the current directory.
            return Path.Combine(Global.curEvt.path ?? "", "Print", settlementID + ".txt");
        }

        [Fact]
        public void H12_PrintPrintsTheOnlySettlementAtOnceOtherwiseListsThem()
        {
            // Expected pages are deleted first so the existence checks see only this run's output.
            foreach (string id in new[] { "SL2403100001", "SL2403200001", "SL2403200002", "SL2403400001", "SL2403400002" }) File.Delete(Printed(id));
            bool shown = false;
            // Visit 24031 has one settlement, so it must print straight away with no window.
            JObject one = JObject.Parse(Print(PrintInput(24031), f => shown = true));
            Assert.Equal(0, (int)one["errorCode"]);
            Assert.False(shown);
            string[] page = File.ReadAllLines(Printed("SL2403100001"));
            Assert.Equal("医保结算清单", page[0]);
            Assert.Contains("PsnName：打印甲", page);
            Assert.Contains("Sumamt：128.5", page);

            Print(PrintInput(24034), f => shown = true);                 // the cancelled one is not listed
            Assert.False(shown);
            Assert.True(File.Exists(Printed("SL2403400002")));
            Assert.False(File.Exists(Printed("SL2403400001")));

            // The value -1 separates "window never opened" from an empty list.
            int listed = -1;
            Print(PrintInput(24032), f =>
            {
                listed = f.dgvSettlRecord.Rows.Count;
                // Row 1 is the second of the two settlements, so only SL2403200002 may be printed.
                f.dgvSettlRecord.CurrentCell = f.dgvSettlRecord.Rows[1].Cells[0];
                ((Button)f.Controls["btnPrint"]).PerformClick();
            });
            Assert.Equal(2, listed);
            Assert.Contains("SettlementID：SL2403200002", File.ReadAllLines(Printed("SL2403200002")));
            Assert.False(File.Exists(Printed("SL2403200001")));

            // Visit 24033 has no settlements, yet the window still opens with zero rows.
            Print(PrintInput(24033), f => listed = f.dgvSettlRecord.Rows.Count);
            Assert.Equal(0, listed);
        }

        [Fact]
        public void PrintErrors_NoRecordToPrintAndABadVisit()
        {
            var texts = new System.Collections.Generic.List<string>();
            // With no visit the checklist opens empty; pressing print raises a message box, which
            // DialogAnswerer answers while ignoring the checklist itself.
            Print(PrintInput(null), f =>
            {
                using (var answerer = new DialogAnswerer(f))
                {
                    ((Button)f.Controls["btnPrint"]).PerformClick();
                    texts.AddRange(answerer.Texts);
                }
            });
            Assert.Contains(texts, t => t.Contains("没有可打印的结算记录"));

            // A non-numeric visit ID fails with errorCode -1; the callback does nothing.
            JObject bad = JObject.Parse(Print(PrintInput("abc"), f => { }));
            Assert.Equal(-1, (int)bad["errorCode"]);
        }

        [Fact]
        public void H14_RealNameAuthenticationGivesTheDevicesVerdictOnInterface5()
        {
            // Doctor D001 passes, and success is an empty string rather than JSON.
            Assert.Equal("", new InsuBusiness().AgentFun(Input("RealNameAuthentication", 5, new JObject { { "doctorCode", "D001" } }).ToString()));

            JObject refused = JObject.Parse(new InsuBusiness().AgentFun(Input("RealNameAuthentication", 5, new JObject { { "doctorCode", "D002" } }).ToString()));
            Assert.Equal(-1, (int)refused["errorCode"]);
            Assert.Contains("人脸比对不一致", (string)refused["errorMessage"]);

            // The same doctor on interface 8 is refused with a message.
            JObject other = JObject.Parse(new InsuBusiness().AgentFun(Input("RealNameAuthentication", 8, new JObject { { "doctorCode", "D001" } }).ToString()));
            Assert.Contains("暂支持省医保", (string)other["errorMessage"]);
        }
    }
}
