/*
 * Drives the BasicData window through its private controls, found by reflection, against the
 * server fixture, and checks what its grids, pager and message boxes show and what the server
 * holds afterwards. Each test first stores its own rows through Store or server.Iris, opens the
 * window with Open, acts only by setting control state or clicking through the small helpers, and
 * reads the outcome back through Stored, Rows and Mappings. Message boxes are answered by
 * DialogAnswerer scopes whose Texts collect what was shown, and the modal add/edit dialog is
 * answered by DirectoryDialog's polling timer. The saved tuple and Dispose restore Global's six
 * settings after every test. The "server" collection keeps these tests from running in parallel
 * with others that share the fixture.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs H10 and B1–B6: the real BasicData window against stubs/Servers, driven through its controls,
    /// for interface 8 (hospital 50) and the HIS's hospital 2 (its items BDY…, BDZ…, BDH… are seed_directory.sql's).
    /// Each test makes the stored data it relies on; Global is put back after each test.
    /// </summary>
    [Collection("server")]
    public class BasicDataTests : IDisposable
    {
        /// <summary>
        /// Handed in by xUnit through the "server" collection; every store, query and check in this
        /// class goes through it.
        /// </summary>
        readonly ServerFixture server;
        /// <summary>
        /// Field initialisers run before the constructor body, so this tuple holds Global's six
        /// values as they were before the test changed anything; Dispose assigns them back in the
        /// same order.
        /// </summary>
        readonly (InterfaceInfo, User, currentEnvironment, string, IrisConfigue, IrisConfigue) saved =
            (Global.inf, Global.user, Global.curEvt, Global.businessType, Global.hisConfig, Global.insuConfig);

        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own snapshot of Global.
        /// </summary>
        public BasicDataTests(ServerFixture server) { this.server = server; }

        /// <summary>
        /// Runs after each test, including one whose assertions failed, so a test that leaves
        /// Global set for another interface cannot affect the next one.
        /// </summary>
        public void Dispose() =>
            (Global.inf, Global.user, Global.curEvt, Global.businessType, Global.hisConfig, Global.insuConfig) = saved;

        /// <summary>
        /// Every request to InsuBusiness is built here, so calls differ only in their business
        /// type.
        /// </summary>
        JObject Input(string businessType) => server.HisInput(businessType, new JObject(), "BD01", "医保办");

        /// <summary>The window as AgentFun opens it, after the Init every call runs; shown on this thread.</summary>
        BasicData Open()
        {
            // Init runs before the window is constructed, as it does for every AgentFun call, so
            // the window starts from the Global state that Init sets up.
            new InsuBusiness().Init(Input("").ToString());
            // This answerer covers only construction and the first show. It is disposed before
            // returning, so any box the test raises later goes to the test's own answerer.
            using (new DialogAnswerer())
            {
                var form = new BasicData();
                form.Show();
                // Pumps queued messages, including the one that raises Shown, so the grids the
                // window fills on opening are ready before the test reads them.
                Application.DoEvents();
                return form;
            }
        }

        // ---- what a user does and sees --------------------------------------------------------

        static T Ctl<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// Setting SelectedIndex raises the tab control's change handlers at once; DoEvents then
        /// runs anything those handlers queued.
        /// </summary>
        static void Tab(Form form, int index) { Ctl<TabControl>(form, "tbBasicData").SelectedIndex = index; Application.DoEvents(); }
        /// <summary>
        /// PerformClick raises Click the way a press does, and does nothing for a button that
        /// cannot be selected, such as a disabled one.
        /// </summary>
        static void Press(Form form, string button) => Ctl<Button>(form, button).PerformClick();
        static void Menu(Form form, string item) => Ctl<ToolStripMenuItem>(form, item).PerformClick();
        /// <summary>
        /// Sets Text directly, which raises TextChanged but no key events, so handlers bound to
        /// keystrokes do not run; typing alone never starts a query.
        /// </summary>
        static void Enter(Form form, string textBox, string text) => Ctl<TextBox>(form, textBox).Text = text;
        /// <summary>
        /// UIRadioButtonGroup raises ValueChanged only when the index actually changes, so picking
        /// the index already chosen starts no query, and -1 clears the choice silently.
        /// </summary>
        static void Pick(Form form, string group, int index) => Ctl<UIRadioButtonGroup>(form, group).SelectedIndex = index;
        static DataGridView Grid(Form form, string name) => Ctl<DataGridView>(form, name);
        /// <summary>
        /// CurrentCell cannot be set to a cell in a hidden column, so the row is selected through
        /// its first visible column.
        /// </summary>
        static void SelectRow(DataGridView grid, int row) => grid.CurrentCell = grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
        /// <summary>
        /// Convert.ToString gives "" for a null or DBNull cell, so an empty cell compares equal to
        /// "" in the assertions.
        /// </summary>
        static string Cell(DataGridView grid, int row, string column) => Convert.ToString(grid.Rows[row].Cells[column].Value);
        /// <summary>
        /// Reads the rows in display order, so after his.Sort the values come back in sorted order.
        /// </summary>
        static List<string> Column(DataGridView grid, string column) => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();
        /// <summary>
        /// Clicks the pager's own "btnNext" child. UIPagination disables it on the last page and
        /// raises PageChanged only when the page changes, so pressing it on the last page does
        /// nothing.
        /// </summary>
        static void NextPage(Form form, string pager) => ((Button)Ctl<UIPagination>(form, pager).Controls["btnNext"]).PerformClick();
        /// <summary>The message of the one message box answered (its button text left out).</summary>
        static string Said(List<string> texts) => Assert.Single(texts).Split('|')[0];
        /// <summary>
        /// The protected OnDoubleClick is reached through reflection, which raises the grid's
        /// DoubleClick without any mouse input; the row acted on is whichever one SelectRow made
        /// current.
        /// </summary>
        static void DoubleClick(Control control) =>
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>Answers the next AddSingleDirectory dialog: records its boxes, types the values, presses 确定; then answers the message box after it.</summary>
        sealed class DirectoryDialog : IDisposable
        {
            /// <summary>
            /// Each direct TextBox's text is recorded before it is overwritten, so a test can check
            /// how the dialog was pre-filled: empty for an add, the row's values for an edit.
            /// </summary>
            public readonly Dictionary<string, string> Shown = new Dictionary<string, string>();
            /// <summary>
            /// Stays null until the dialog is found. It is created before OK is pressed, so the
            /// message box that OK leads to is answered and recorded here.
            /// </summary>
            public DialogAnswerer Messages;
            /// <summary>
            /// A Forms timer ticks on the thread that made it and only while that thread pumps
            /// messages, which the dialog's modal loop does; that is how the tick runs while Press
            /// is still blocked.
            /// </summary>
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };

            public DirectoryDialog(Dictionary<string, string> values)
            {
                timer.Tick += (s, e) =>
                {
                    // Only a visible dialog is filled; until ShowDialog shows it, the tick returns
                    // and tries again 100 ms later.
                    var dialog = Application.OpenForms.OfType<AddSingleDirectory>().FirstOrDefault(f => f.Visible);
                    if (dialog == null) return;
                    // Stopped before acting, because the message box after OK pumps messages too
                    // and a further tick would otherwise answer a second time.
                    timer.Stop();
                    // Only the dialog's direct children are seen, so a box nested in a panel is
                    // neither recorded nor filled. UITextBox derives from TextBox, so such boxes
                    // are included.
                    foreach (var box in dialog.Controls.OfType<TextBox>())
                    {
                        Shown[box.Name] = box.Text;
                        // Boxes with no entry in values keep their text; the edit in B3 gives only
                        // tbName, so the code and spec are sent back unchanged.
                        if (values.TryGetValue(box.Name, out string text)) box.Text = text;
                    }
                    // Built with the dialog and before the press, so the box raised by OK is
                    // caught; tests read it from Messages.Texts after the press returns.
                    Messages = new DialogAnswerer(dialog);
                    ((Button)dialog.Controls["btnOK"]).PerformClick();
                };
                // Starts in the constructor, so the object must exist before the press that opens
                // the dialog, which is why tests create it in a using block around that press.
                timer.Start();
            }

            /// <summary>
            /// Messages is null if no dialog ever appeared, hence the null-conditional call.
            /// </summary>
            public void Dispose() { timer.Dispose(); Messages?.Dispose(); }
        }

        // ---- data made for a test, and what the stand-in holds -------------------------------

        void Store(int directoryType, string code, string name, string spec, string unit, string version) =>
            Assert.Equal(0, (int)server.Iris("09010004", new JObject
            {
                { "DirectoryType", directoryType }, { "Code", code }, { "Name", name }, { "Spec", spec }, { "Unit", unit },
                { "Manufacturer", "" }, { "Remark", "" }, { "ValiFlag", "1" }, { "VersionNO", version }
            })["errorCode"]);

        /// <summary>
        /// Returns the service's "result" object; tests read its "Data" array. B2 passes an empty
        /// code and expects every stored item of that type back.
        /// </summary>
        JObject Stored(int directoryType, string code) =>
            (JObject)server.Iris("09010042", new JObject { { "DirectoryType", directoryType }, { "Code", code } })["result"];

        /// <summary>The rows of a table of the stand-in for one code (the SQL service 09010059 runs the SELECT).</summary>
        JArray Rows(string table, string code) =>
            server.Rows("SELECT * FROM " + table + " WHERE Code = '" + code + "'");

        /// <summary>
        /// Queries the mappings of interface 8 for hospital 50, the pair named in the class
        /// summary; tests read "Data" and "TotalCount".
        /// </summary>
        JObject Mappings(string hisCode) =>
            (JObject)server.Iris("09010058", new JObject { { "HospitalDr", 50 }, { "InterfaceDr", 8 }, { "alias", hisCode } })["result"];

        // ---- the jobs --------------------------------------------------------------------------

        [Fact]
        public void H10_AgentFunBasicDataOpensTheWindowUntilItIsClosed()
        {
            // Stores one dictionary entry so the grid the window fills on opening can be checked
            // to contain H10V.
            server.Iris("09010007", new JObject { { "Type", "aa_h10" }, { "Value", "H10V" }, { "Label", "H10字典" }, { "ValiFlag", "1" } });
            // Collects four snapshots in order: tab texts, chosen directory type, dictionary
            // values, and HIS item codes.
            var seen = new List<string>();
            // Titles of any other modal windows that appeared; the test requires none.
            var stray = new List<string>();
            // The window runs on AgentFun's own STA thread: watch for it from here and act on its thread.
            var watcher = new Thread(() =>
            {
                // Polls every 200 ms for up to 60 seconds. If the window never shows, the thread
                // ends with seen empty and seen[0] fails instead of the test hanging, although
                // AgentFun would still be waiting.
                for (var until = DateTime.Now.AddSeconds(60); DateTime.Now < until; Thread.Sleep(200))
                {
                    Form[] open;
                    // OpenForms changes while the other thread opens forms, and enumerating it
                    // mid-change throws InvalidOperationException, so that round is skipped and
                    // polled again.
                    try { open = Application.OpenForms.Cast<Form>().ToArray(); } catch (InvalidOperationException) { continue; }
                    // Any other modal form is closed on its own thread through BeginInvoke, which
                    // does not block the watcher, and its title is kept so the assertion can
                    // report it.
                    foreach (Form f in open.Where(f => f.Modal && !(f is BasicData)))
                        f.BeginInvoke((Action)(() => { stray.Add(f.Text); f.Close(); }));
                    // IsHandleCreated is required because Invoke needs the form's window handle.
                    var form = open.OfType<BasicData>().FirstOrDefault(f => f.Visible && f.IsHandleCreated);
                    if (form == null) continue;
                    // Invoke runs on the window's thread and waits, so seen is complete before the
                    // watcher returns. Closing the window is what lets AgentFun return.
                    form.Invoke((Action)(() =>
                    {
                        var tabs = Ctl<TabControl>(form, "tbBasicData");
                        seen.Add(string.Join(",", tabs.TabPages.Cast<TabPage>().Select(p => p.Text)));
                        seen.Add(Ctl<UIRadioButtonGroup>(form, "rbgDirecType").SelectedIndex.ToString());
                        seen.Add(string.Join(",", Column(Grid(form, "dgvDirectoy"), "Value")));
                        seen.Add(string.Join(",", Column(Grid(form, "dgvHISDirectory"), "itemCode")));
                        form.Close();
                    }));
                    // One snapshot is enough; the watcher stops once the window has been read and
                    // closed.
                    return;
                }
            }) { IsBackground = true };
            watcher.Start();

            // Called on the test thread and blocks while the window is open; the watcher is the
            // only thing that closes it.
            string reply = new InsuBusiness().AgentFun(Input("BasicData").ToString());

            // Join makes sure the watcher has finished writing seen and stray before they are
            // read.
            watcher.Join();
            Assert.Equal("", reply);
            Assert.Empty(stray);
            Assert.Equal("目录下载,目录对照,目录明细", seen[0]);
            Assert.Equal("8", seen[1]);                                   // 字典, queried at once
            Assert.Contains("H10V", seen[2].Split(','));                  // the stored dictionary
            Assert.Contains("BDY0001", seen[3].Split(','));               // the HIS's drugs with their mapping state
        }

        [Fact]
        public void B1_QueryShowsStoredCatalogueFilteredAndPaged()
        {
            // With 25 items and a page of 20 rows the pager has (25 + 20 - 1) / 20 = 2 pages: 20
            // rows on the first page and 5 on the second.
            for (int i = 1; i <= 25; i++) Store(1, "B1Y" + i.ToString("D4"), "B1测试药品" + i, "规格" + i, "盒", "20990101001");
            // Both dictionary entries are sent in one JArray; they are read back in B1's last step
            // by type b1_type.
            server.Iris("09010007", new JArray(
                new JObject { { "Type", "b1_type" }, { "Value", "B1V1" }, { "Label", "B1字典一" }, { "ValiFlag", "1" } },
                new JObject { { "Type", "b1_type" }, { "Value", "B1V2" }, { "Label", "B1字典二" }, { "ValiFlag", "1" } }));
            using (var form = Open())
            using (var dlg = new DialogAnswerer())
            {
                var grid = Grid(form, "dgvDirectoy");
                // The code filter is typed before the pick, because picking the type queries at
                // once and must already see the filter.
                Enter(form, "tbDirectoryCode", "B1Y");
                Pick(form, "rbgDirecType", 0);                           // 西药中成药: queries at once [09010042, type 1]
                Assert.Equal(20, grid.Rows.Count);
                Assert.Equal(25, Ctl<UIPagination>(form, "pgDownload").TotalCount);
                Assert.Equal(new[] { "B1Y0001", "B1测试药品1", "规格1" }, new[] { "Code", "Name", "Spec" }.Select(c => Cell(grid, 0, c)));
                Assert.Equal("药品编码", grid.Columns["Code"].HeaderText);

                // Moving to page 2 raises PageChanged, which makes the window query again; the
                // grid then holds codes 21 to 25.
                NextPage(form, "pgDownload");
                Assert.Equal(Enumerable.Range(21, 5).Select(i => "B1Y" + i.ToString("D4")), Column(grid, "Code"));

                // The code filter is cleared and the name filter set. Names containing "B1测试药品2"
                // are items 2 and 20 to 25, seven rows that fit on one page. The button press is
                // needed because typing alone does not query.
                Enter(form, "tbDirectoryCode", "");
                Enter(form, "tbDircetoryName", "B1测试药品2");
                Press(form, "btnQuery");
                Assert.Equal(new[] { "B1Y0002" }.Concat(Enumerable.Range(20, 6).Select(i => "B1Y" + i.ToString("D4"))), Column(grid, "Code"));

                Enter(form, "tbDircetoryName", "");
                // The dictionary type is typed before the pick, which queries at once.
                Enter(form, "tbDicType", "b1_type");
                Pick(form, "rbgDirecType", 8);                           // 字典 [09010043] of that type
                Assert.Equal(new[] { "B1V1", "B1V2" }, Column(grid, "Value"));
                Assert.Equal(new[] { "B1字典一", "B1字典二" }, Column(grid, "Label"));
                Assert.Equal("字典值", grid.Columns["Value"].HeaderText);
                // The grid's columns are rebuilt for the chosen type, so the dictionary view has
                // no Code column left over from the drug view.
                Assert.False(grid.Columns.Contains("Code"));
                // Confirms that no message box appeared anywhere in the run.
                Assert.Empty(dlg.Texts);
            }
        }

        [Fact]
        public void B2_DownloadsSingleVersionAutoAndDictionary()
        {
            using (var form = Open())
            using (var dlg = new DialogAnswerer())
            {
                var grid = Grid(form, "dgvDirectoy");
                var bar = Ctl<UIProcessBar>(form, "uiProcessBar1");
                Pick(form, "rbgDirecType", 1);                           // 医疗服务项目: centre 1305, DirectoryType 2
                // Drops anything shown by the query that Pick starts, so that only the download's
                // messages are checked.
                dlg.Texts.Clear();
                Enter(form, "tbVer", "");
                Press(form, "btnDownload");                              // 单个下载: the first version
                Assert.Empty(dlg.Texts);
                Assert.Equal(3, bar.Value);
                Assert.Equal("眼压检查", (string)Stored(2, "310300007")["Data"][0]["Name"]);
                Assert.Equal("20240101001", (string)Stored(2, "310300007")["Data"][0]["VersionNO"]);
                Assert.Contains("310300007", Column(grid, "Code"));

                Pick(form, "rbgDirecType", 6);                           // 日间手术治疗病种: 1310, DirectoryType 7
                dlg.Texts.Clear();
                // Setting Checked unchecks the sibling radio buttons and raises ValueChanged and
                // CheckedChanged, so the window sees the same events as a user choice.
                Ctl<UIRadioButton>(form, "rbAutoDown").Checked = true;
                Press(form, "btnDownload");                              // version after version, until none is newer
                // The automatic download ends with exactly one message naming the last version it
                // reached; Said also fails if more than one box appeared.
                Assert.Equal("下载异常提示：没有比20240201001更新的目录版本", Said(dlg.Texts));
                var stored = Stored(7, "");
                Assert.Equal(new[] { "AB0001", "AB0002", "AB0003", "AB0004", "AB0005" }, stored["Data"].Select(r => (string)r["Code"]));
                Assert.Equal("翼状胬肉切除联合自体结膜移植术", (string)stored["Data"][1]["Name"]);

                // Typed before the pick, because picking 字典 queries that type at once.
                Enter(form, "tbDicType", "psn_setlway");
                Pick(form, "rbgDirecType", 8);                           // 字典: centre 1901
                dlg.Texts.Clear();
                Press(form, "btnDownload");
                Assert.Empty(dlg.Texts);
                Assert.Equal(2, bar.Value);
                Assert.Equal(new[] { "01", "02" }, Column(grid, "Value"));
                Assert.Equal(new[] { "按项目结算", "按定额结算" }, Column(grid, "Label"));
            }
        }

        [Fact]
        public void B3_AddAndEditOneCatalogueItem()
        {
            using (var form = Open())
            {
                // Index 0 is the type that is stored as DirectoryType 1, which is why the added
                // item is read back with Stored(1, ...).
                Pick(form, "rbgDirecType", 0);
                // Made before btAddDir is pressed, so its timer is already running when the modal
                // dialog opens.
                using (var add = new DirectoryDialog(new Dictionary<string, string>
                    { { "tbCode", "B3Y0001" }, { "tbName", "B3新增药品" }, { "tbSpec", "10mg" }, { "tbUnit", "盒" }, { "tbValiFlag", "1" } }))
                {
                    Press(form, "btAddDir");
                    // The add dialog opens with an empty code box.
                    Assert.Equal("", add.Shown["tbCode"]);
                    Assert.Equal("新增成功", Said(add.Messages.Texts));
                }
                // Kept for its ID, so that after the edit the test can check the same record was
                // changed rather than a new one added.
                var stored = (JObject)Stored(1, "B3Y0001")["Data"][0];
                Assert.Equal(new[] { "B3新增药品", "10mg", "盒", "1" }, new[] { "Name", "Spec", "Unit", "ValiFlag" }.Select(c => (string)stored[c]));

                var grid = Grid(form, "dgvDirectoy");
                Enter(form, "tbDirectoryCode", "B3Y0001");
                Press(form, "btnQuery");
                // The edit dialog takes its values from the current row, so a row must be selected
                // first.
                SelectRow(grid, 0);
                using (var edit = new DirectoryDialog(new Dictionary<string, string> { { "tbName", "B3修改药品" } }))
                {
                    Press(form, "btEditDir");
                    Assert.Equal(new[] { "B3Y0001", "B3新增药品", "10mg" }, new[] { "tbCode", "tbName", "tbSpec" }.Select(b => edit.Shown[b]));
                    Assert.Equal("修改成功", Said(edit.Messages.Texts));
                }
                var edited = (JObject)Stored(1, "B3Y0001")["Data"][0];
                Assert.Equal("B3修改药品", (string)edited["Name"]);
                // An equal ID shows the edit updated the existing record in place.
                Assert.Equal(stored["ID"], edited["ID"]);
            }
        }

        [Fact]
        public void B4_RowMenuQueriesAndStoresTheCentreDetail()
        {
            // Saving centre details fails for an item that is not stored locally (see Refusals),
            // so the item is stored first.
            Store(1, "XA01AAA0003", "左氧氟沙星滴眼液3", "5ml:24.4mg", "支", "20240101001");
            using (var form = Open())
            using (var dlg = new DialogAnswerer())
            {
                // Typed before the pick, which queries at once using this filter.
                Enter(form, "tbDirectoryCode", "XA01AAA0003");
                Pick(form, "rbgDirecType", 0);
                SelectRow(Grid(form, "dgvDirectoy"), 0);
                Menu(form, "tsmQueryDir");                               // 查询: centre 1360
                // Querying a row's details switches to the detail tab, index 2.
                Assert.Equal(2, Ctl<TabControl>(form, "tbBasicData").SelectedIndex);
                var head = Grid(form, "dgvInsuDirInfo");
                Assert.Equal(new[] { "XA01AAA0003", "左氧氟沙星滴眼液3", "101", "01" }, new[] { "hilist_code", "hilist_name", "list_type", "chrgitm_lv" }.Select(c => Cell(head, 0, c)));
                Assert.Equal("医保目录名称", head.Columns["hilist_name"].HeaderText);
                var limits = Grid(form, "dgvLimitPriceInfo");
                Assert.Equal(new[] { "18.5" }, Column(limits, "hilist_pric_uplmt_amt"));   // only the limit in force today
                Assert.Equal("限价金额", limits.Columns["hilist_pric_uplmt_amt"].HeaderText);
                Assert.Equal(new[] { "0" }, Column(Grid(form, "dgvSelfPayRiotInfo"), "selfpay_prop"));
                var more = Grid(form, "dgvMoreInfo");
                Assert.Equal("5ml:24.4mg", Cell(more, 0, "drug_spec"));
                Assert.Equal("通用名", more.Columns["drug_genname"].HeaderText);

                // Goes back to the first tab, where the row menu's grid is, before updating.
                Tab(form, 0);
                Menu(form, "tsmUpdateDir");                              // 更新: head, price limits, self-pay ratios stored
                Assert.Empty(dlg.Texts);
                // Single also checks that the update left exactly one row for the code.
                var item = (JObject)Rows("InsuDirectory", "XA01AAA0003").Single();
                Assert.Equal(new[] { "101", "01", "09", "0", "2021-01-01" },
                    new[] { "CategoryCode", "ChargeItemLevel", "ChargeItemType", "LimitFlag", "StartDate" }.Select(c => (string)item[c]));
                var limit = (JObject)Rows("InsuLimitPrice", "XA01AAA0003").Single();
                Assert.Equal(new[] { "3", "18.5", "LP0002" }, new[] { "LimitType", "UpLimitAmount", "RequiredID" }.Select(c => (string)limit[c]));
                Assert.Equal("0", (string)Rows("InsuSelfpayProportion", "XA01AAA0003").Single()["Proportion"]);
            }
        }

        [Fact]
        public void B5_MappingTabMapsRefreshesFromTheCentreAndCancels()
        {
            Store(1, "XA01AAA0003", "左氧氟沙星滴眼液3", "5ml:24.4mg", "支", "20240101001");
            // The diagnosis item is found by the centre-side query at the end of this test.
            Store(4, "B5Z01", "B5测试诊断", "", "", "");
            using (var form = Open())
            using (var dlg = new DialogAnswerer())
            {
                var his = Grid(form, "dgvHISDirectory");
                // The finally block removes the mappings this test creates, even when an assertion
                // fails, so those HIS items start unmapped in later runs.
                try
                {
                    Tab(form, 1);
                    // A filter that matches nothing leaves the HIS grid empty, so the mapping
                    // command has no row and asks for a query instead.
                    Enter(form, "tbHISDirectoryFilter", "B5无此项目");
                    Press(form, "btnQueryHISDirectory");
                    Menu(form, "tsmiMapping");                           // no HIS row to map: the HIS query is asked for
                    Assert.Equal("请查询HIS目录", Said(dlg.Texts));
                    dlg.Texts.Clear();
                    Enter(form, "tbHISDirectoryFilter", "BDY");
                    Press(form, "btnQueryHISDirectory");                 // 药品, 全部 [05111002 → 09010057]
                    // The 55 BDY items at 50 rows a page give (55 + 50 - 1) / 50 = 2 pages; the
                    // second page holds BDY0051 to BDY0055.
                    Assert.Equal(50, his.Rows.Count);
                    Assert.Equal(55, Ctl<UIPagination>(form, "pgHISDirect").TotalCount);
                    Assert.Equal(new[] { "BDY0001", "基础数据药品1", "未对照" }, new[] { "itemCode", "itemDesc", "flag" }.Select(c => Cell(his, 0, c)));
                    Assert.Equal("对照状态", his.Columns["flag"].HeaderText);
                    NextPage(form, "pgHISDirect");
                    Assert.Equal(Enumerable.Range(51, 5).Select(i => "BDY" + i.ToString("D4")), Column(his, "itemCode"));

                    // Narrowing to BDY0007 and to the centre code makes each grid's row 0 the pair
                    // to map; mapping uses the current row of both grids.
                    Enter(form, "tbHISDirectoryFilter", "BDY0007");
                    Press(form, "btnQueryHISDirectory");
                    Enter(form, "tbInsuCode", "XA01AAA0003");
                    Press(form, "btnQueryCenterDirectory");
                    SelectRow(Grid(form, "dgvCenterDirectory"), 0);
                    SelectRow(his, 0);
                    Menu(form, "tsmiMapping");                           // 对照 [09010040]
                    Assert.Equal(new[] { "XA01AAA0003", "左氧氟沙星滴眼液3", "已对照" }, new[] { "insuCode", "insuName", "flag" }.Select(c => Cell(his, 0, c)));
                    var mapping = Mappings("BDY0007")["Data"].Single();
                    Assert.Equal("XA01AAA0003", (string)mapping["InsuCode"]);
                    // The mapping records the stored item's ID as well as its code.
                    Assert.Equal(Stored(1, "XA01AAA0003")["Data"][0]["ID"], mapping["DiretoryDr"]);

                    Ctl<UIRadioButton>(form, "rbMaped").Checked = true;  // 已对照 [09010058 → 05111002]
                    Assert.Equal(new[] { "BDY0007", "XA01AAA0003", "已对照" }, new[] { "itemCode", "insuCode", "flag" }.Select(c => Cell(his, 0, c)));
                    Menu(form, "tsmUpdateMapedDirInfo");                 // mapped items refreshed from the centre [1360]
                    Assert.Equal("更新完成！", Said(dlg.Texts));
                    var item = (JObject)Rows("InsuDirectory", "XA01AAA0003").Single();
                    Assert.Equal(new[] { "18.5", "甲类", "101" }, new[] { "CeilingPrice", "ChargeItemLevelName", "ListType" }.Select(c => (string)item[c]));

                    // Changing the radio choice reloaded the grid, so the current row is set again
                    // before cancelling.
                    SelectRow(his, 0);
                    Menu(form, "tsmiCancleMapping");                     // 取消对照 [09010041]
                    Assert.Equal(new[] { "", "未对照" }, new[] { "insuCode", "flag" }.Select(c => Cell(his, 0, c)));
                    Assert.Equal(0, (int)Mappings("BDY0007")["TotalCount"]);

                    // The filter still holds BDY0007, so row 0 of the full list is that item.
                    Ctl<UIRadioButton>(form, "rbAll").Checked = true;
                    SelectRow(his, 0);
                    DoubleClick(his);                                    // double-click on 未对照 maps it
                    Assert.Equal(new[] { "XA01AAA0003", "已对照" }, new[] { "insuCode", "flag" }.Select(c => Cell(his, 0, c)));
                    Assert.Equal(1, (int)Mappings("BDY0007")["TotalCount"]);
                    SelectRow(his, 0);
                    DoubleClick(his);                                    // double-click on 已对照 cancels it
                    Assert.Equal(new[] { "", "未对照" }, new[] { "insuCode", "flag" }.Select(c => Cell(his, 0, c)));
                    Assert.Equal(0, (int)Mappings("BDY0007")["TotalCount"]);

                    // "BDY000" matches BDY0001 to BDY0009, all unmapped at this point, so BDY0007
                    // is at row index 6.
                    Enter(form, "tbHISDirectoryFilter", "BDY000");
                    Ctl<UIRadioButton>(form, "rbNoMaped").Checked = true;
                    Press(form, "btnQueryHISDirectory");                 // 未对照 [05111002 NoMaped → 09010057]
                    Assert.Equal(Enumerable.Range(1, 9).Select(i => "BDY" + i.ToString("D4")), Column(his, "itemCode"));
                    Assert.All(Column(his, "flag"), f => Assert.Equal("未对照", f));
                    SelectRow(his, 6);
                    DoubleClick(his);                                    // BDY0007 mapped leaves the list
                    Press(form, "btnQueryHISDirectory");
                    // After BDY0007 is mapped, the unmapped list leaves it out.
                    Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 8, 9 }.Select(i => "BDY" + i.ToString("D4")), Column(his, "itemCode"));

                    // on the list sorted by code, 对照 and 取消对照 twice without a new query: BDY0009's own record each time
                    his.Sort(his.Columns["itemCode"], System.ComponentModel.ListSortDirection.Descending);
                    // The descending sort puts BDY0009 at row 0, away from its position in the
                    // bound data. Each round checks the mapping carries that row's own ID, and the
                    // second round checks this again after a cancel with no new query.
                    SelectRow(his, 0);
                    for (int round = 0; round < 2; round++)
                    {
                        Menu(form, "tsmiMapping");
                        Assert.Equal(Cell(his, 0, "ID"), (string)Mappings("BDY0009")["Data"].Single()["ChargeItemDr"]);
                        Menu(form, "tsmiCancleMapping");
                        Assert.Equal("未对照", Cell(his, 0, "flag"));
                    }

                    // the mapped items refreshed again [1360], one with no insurance class: it keeps none of the item before it
                    foreach (var (code, insuCode) in new[] { ("BDY0001", "XA01AAA0003"), ("BDY0002", "XA01AAA0004") })
                        server.Iris("09010040", new JObject { { "HospitalDr", 50 }, { "InterfaceDr", 8 }, { "HISCode", code }, { "InsuCode", insuCode }, { "HisType", 1 } });
                    // BDY0001 is mapped to XA01AAA0003, which has the class 甲类, and is refreshed
                    // first. BDY0002's item XA01AAA0004 has no class, so a null
                    // ChargeItemLevelName shows that nothing carried over from the item before it.
                    Ctl<UIRadioButton>(form, "rbMaped").Checked = true;
                    dlg.Texts.Clear();
                    Menu(form, "tsmUpdateMapedDirInfo");
                    Assert.Equal("更新完成！", Said(dlg.Texts));
                    Assert.Null((string)((JObject)Rows("InsuDirectory", "XA01AAA0004").Single())["ChargeItemLevelName"]);
                    Ctl<UIRadioButton>(form, "rbNoMaped").Checked = true;

                    Pick(form, "rbgDirecType_C", 1);                     // centre side, 诊断 [09010034]
                    Enter(form, "tbInsuCode", "B5Z");
                    Press(form, "btnQueryCenterDirectory");
                    Assert.Equal(new[] { "B5Z01" }, Column(Grid(form, "dgvCenterDirectory"), "Code"));
                    // Exactly one box since the Clear before the update (the 更新完成 message), so the
                    // centre-side query itself showed none.
                    Assert.Single(dlg.Texts);
                }
                finally
                {
                    // BDY0009 is not listed because the loop above already cancels its mapping.
                    foreach (string code in new[] { "BDY0007", "BDY0001", "BDY0002" })
                        server.Iris("09010041", new JObject { { "HospitalDr", 50 }, { "InterfaceDr", 8 }, { "HISCode", code } });
                }
            }
        }

        [Fact]
        public void B6_DetailTabQueriesAndSavesTheCentreDetail()
        {
            // Stored first, because saving details needs a local item.
            Store(2, "310300001", "视力检查", "", "次", "");
            using (var form = Open())
            using (var dlg = new DialogAnswerer())
            {
                Tab(form, 2);
                Assert.Equal(5, Ctl<UIRadioButtonGroup>(form, "rbgDownType_3").SelectedIndex);   // 1365 医疗服务项目
                Enter(form, "tbInsuCode_2", "310300001");
                Enter(form, "tbOccurDate_2", "2024-06-01");
                Press(form, "btQueryDir_2");
                Assert.Equal("视力检查", Cell(Grid(form, "dgvInsuDirInfo"), 0, "hilist_name"));
                Assert.Equal(new[] { "6" }, Column(Grid(form, "dgvLimitPriceInfo"), "hilist_pric_uplmt_amt"));
                Assert.Equal(new[] { "0.1" }, Column(Grid(form, "dgvSelfPayRiotInfo"), "selfpay_prop"));
                var more = Grid(form, "dgvMoreInfo");
                Assert.Equal(new[] { "视力检查", "次" }, new[] { "trt_item_name", "prcunt" }.Select(c => Cell(more, 0, c)));
                Assert.Equal("项目名称", more.Columns["trt_item_name"].HeaderText);

                // Saving writes the head, price limit and self-pay ratio records, which the three
                // reads below check one table at a time.
                Press(form, "btSave_2");
                Assert.Empty(dlg.Texts);
                Assert.Equal("03", (string)Rows("InsuDirectory", "310300001").Single()["ChargeItemType"]);
                Assert.Equal("6", (string)Rows("InsuLimitPrice", "310300001").Single()["UpLimitAmount"]);
                Assert.Equal("0.1", (string)Rows("InsuSelfpayProportion", "310300001").Single()["Proportion"]);
            }
        }

        // ---- rules and refusals the jobs rest on ----------------------------------------------

        [Fact]
        public void Refusals_ShowTheReason()
        {
            using (var form = Open())
            {
                // This answerer covers only the detail-tab steps. It is disposed before the add
                // dialog, whose refusal is recorded by DirectoryDialog's own Messages.
                using (var dlg = new DialogAnswerer())
                {
                    Tab(form, 2);
                    Enter(form, "tbInsuCode_2", "NOSUCH01");
                    Press(form, "btQueryDir_2");                         // the centre has no such item
                    // The refusal names the code that was asked for.
                    Assert.Equal("目录中没有编码为NOSUCH01的项目", Said(dlg.Texts));

                    dlg.Texts.Clear();
                    // Index 4 chooses a consumable that is not stored locally, so the query
                    // succeeds but the save is refused.
                    Pick(form, "rbgDownType_3", 4);                      // 1364: a consumable the hospital has not stored
                    Enter(form, "tbInsuCode_2", "C0101010001");
                    Press(form, "btQueryDir_2");
                    Assert.Equal(new[] { "2000", "1500" }, Column(Grid(form, "dgvLimitPriceInfo"), "hilist_pric_uplmt_amt"));
                    Press(form, "btSave_2");
                    Assert.Equal("更新失败：目录不存在:C0101010001", Said(dlg.Texts));
                    // The refused save stored no price limit rows.
                    Assert.Empty(Rows("InsuLimitPrice", "C0101010001"));
                }
                Tab(form, 0);
                // Only the name is typed, so the code stays empty as the add dialog opens it, and
                // the add is refused with its reason.
                using (var add = new DirectoryDialog(new Dictionary<string, string> { { "tbName", "无编码" } }))
                {
                    Press(form, "btAddDir");
                    Assert.Equal("新增失败：目录编码不能为空", Said(add.Messages.Texts));
                }
            }
        }
    }
}
