/*
 * Drives the Clearing window through its private controls, which it reaches by reflection, against
 * the shared server fixture, then checks the grids, the dialog texts and the Global settings it
 * leaves behind. Each test builds the window with Open, which runs InsuBusiness.Init on a
 * fixture-made input and then picks interface 8 and the date range. QueryAndPick then fills the
 * summary grid and makes one insutype row current, and the check, detail and export menu items act
 * on that row. The fields capture Global's values before each test, and Dispose writes them back,
 * so one test's interface or config changes don't carry into the next test of the collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs H11, C1–C6: the Clearing window over the settlements seed_clearing.sql holds for hospital 50,
    /// interface 8, in 2024-05 (310/11 agrees with the centre; 390/21 has CLR0512 only at the hospital and
    /// CLR0513 only at the centre; CLR0521 is an other-area settlement). Global is put back after each test.
    /// </summary>
    [Collection("server")]
    public class ClearingTests : IDisposable
    {
        /// <summary>
        /// The shared fixture. HisInput builds the input strings handed to InsuBusiness, and Iris
        /// sends a code and a JSON argument straight to the server to read expected values.
        /// </summary>
        readonly ServerFixture server;
        /// <summary>
        /// xUnit builds a new instance for each test, so these read Global just before that test
        /// runs. Dispose assigns them back afterwards.
        /// </summary>
        readonly InterfaceInfo inf = Global.inf;
        readonly Patients pat = Global.pat;
        readonly User user = Global.user;
        readonly currentEnvironment curEvt = Global.curEvt;
        readonly IrisConfigue his = Global.hisConfig, insu = Global.insuConfig;
        readonly string businessType = Global.businessType;

        public ClearingTests(ServerFixture server) { this.server = server; }

        /// <summary>
        /// Runs after each test. It restores every captured Global field, because Init and the
        /// interface pick in Open change them (C1 reads Global.inf after the pick).
        /// </summary>
        public void Dispose()
        {
            Global.inf = inf; Global.pat = pat; Global.user = user; Global.curEvt = curEvt;
            Global.hisConfig = his; Global.insuConfig = insu; Global.businessType = businessType;
        }

        /// <summary>
        /// A fixture-made input of the given business type, with an empty argument object and
        /// "1001". Open passes an empty type, and H11 passes CheckAndClearing.
        /// </summary>
        string Input(string businessType) => server.HisInput(businessType, new JObject(), "1001").ToString();

        /// <summary>
        /// Reads a private instance field of Clearing by name. An unknown name makes GetField
        /// return null, so GetValue throws a NullReferenceException. A wrong T throws an
        /// InvalidCastException.
        /// </summary>
        static T Ctl<T>(Form form, string name) =>
            (T)typeof(Clearing).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        /// <summary>
        /// PerformClick raises the item's Click, so the form's menu handler runs synchronously on
        /// the test thread, as if the user had clicked.
        /// </summary>
        static void Press(Form form, string item) => Ctl<ToolStripItem>(form, item).PerformClick();

        static DataGridView Grid(Form form, string name) => Ctl<DataGridView>(form, name);

        /// <summary>
        /// Every row's cell of the column as text, in display order. Convert.ToString turns null
        /// and DBNull into "", which is how the empty memo in C5 shows up.
        /// </summary>
        static List<string> Column(DataGridView grid, string column) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();

        /// <summary>
        /// Only rows whose DefaultCellStyle.BackColor equals Color.Red are returned, and C4 expects
        /// the unmatched settlements to be marked this way. A colour set on single cells would not
        /// be seen here.
        /// </summary>
        static List<string> Red(DataGridView grid, string column) =>
            grid.Rows.Cast<DataGridViewRow>().Where(r => r.DefaultCellStyle.BackColor == Color.Red).Select(r => Convert.ToString(r.Cells[column].Value)).ToList();

        /// <summary>The window after Init, with 省医保接口 (interface 8) picked and the period 2024-05.</summary>
        Clearing Open()
        {
            // Init runs on a fresh InsuBusiness before the window is created, so whatever it sets
            // up is already in place when the form loads.
            new InsuBusiness().Init(Input(""));
            var form = new Clearing();
            // Show raises Load, and DoEvents lets the queued messages run, so the combo boxes are
            // bound before the test selects in them.
            form.Show();
            Application.DoEvents();
            var cbx = Ctl<UIComboBox>(form, "cbxInterface");
            // Finds the item whose bound row has ID 8 instead of trusting its position. First
            // throws if no such item exists. Setting SelectedIndex raises the change that C1 shows
            // copies the row's centre URL, hospital number and area code into Global.inf.
            cbx.SelectedIndex = Enumerable.Range(0, cbx.Items.Count).First(i => Convert.ToInt64(((DataRowView)cbx.Items[i])["ID"]) == 8);
            // The range is set through the pickers' Text in the form's date-time format, and it
            // spans the month the seeded settlements fall in.
            Ctl<UIDatetimePicker>(form, "dpST").Text = "2024-05-01 00:00:00";
            Ctl<UIDatetimePicker>(form, "dpED").Text = "2024-05-31 23:59:59";
            return form;
        }

        /// <summary>查询, then the summary row of that insutype becomes the current row.</summary>
        static void QueryAndPick(Clearing form, string insutype)
        {
            // The query uses the interface and range from Open, plus any filter the test set
            // before calling this.
            Ctl<Button>(form, "Btn_Query").PerformClick();
            var grid = Grid(form, "dgvSettlSummary");
            // IndexOf gives -1 when the insutype is missing, so Rows[-1] throws and the test fails
            // here instead of checking a wrong row. Setting CurrentCell makes this row the one the
            // menu items use.
            grid.CurrentCell = grid.Rows[Column(grid, "insutype").IndexOf(insutype)].Cells["insutype"];
        }

        /// <summary>
        /// Invokes the protected OnCellDoubleClick with column 0 and the current row, raising
        /// CellDoubleClick as a user's double-click would. C2 shows this lists the HIS settlements
        /// of that summary row.
        /// </summary>
        static void DoubleClickRow(DataGridView grid) =>
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, grid.CurrentCell.RowIndex) });

        [Fact]
        public void H11_AgentFunCheckAndClearingOpensTheClearingWindow()
        {
            // The timer ticks on the message loop that runs while the window opened by AgentFun is
            // up. On the first tick that finds a Clearing form, it records how many interfaces the
            // window lists and closes the window.
            int interfaces = 0;
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<Clearing>().FirstOrDefault();
                if (form == null) return;
                // Stopped before anything else, so a later tick can't reach a form that is
                // closing.
                timer.Stop();
                interfaces = Ctl<UIComboBox>(form, "cbxInterface").Items.Count;
                Ctl<Button>(form, "btnClose").PerformClick();
            };
            timer.Start();
            string reply = new InsuBusiness().AgentFun(Input("CheckAndClearing"));
            timer.Dispose();
            Assert.Equal("", reply);
            // The combo box must list exactly as many interfaces as the server returns for
            // 09010002.
            Assert.Equal(((JArray)server.Iris("09010002", new JObject())["result"]["data"]).Count, interfaces);
        }

        [Fact]
        public void C1_InterfacesAndDictionariesListedAndThePickedInterfaceIsTheCentreSetting()
        {
            using (var form = Open())
            {
                var insutype = Ctl<UIComboBox>(form, "cbxInsuType");
                Assert.Contains("城乡居民基本医疗保险", insutype.Items.Cast<DataRowView>().Select(r => (string)r["Label"]));
                // No insurance type is chosen at first. The Rules test sets one, and the summary
                // then narrows to it.
                Assert.Equal("", insutype.Text);
                Assert.Contains("住院", Ctl<UIComboBox>(form, "cbxClrType").Items.Cast<DataRowView>().Select(r => (string)r["Label"]));
                var groups = Ctl<UICheckBoxGroup>(form, "cbgGroupSet");
                // The first four grouping boxes start ticked and the fifth unticked. C2 shows
                // these ticks decide the summary's grouping columns.
                Assert.Equal(new[] { true, true, true, true, false }, Enumerable.Range(0, 5).Select(groups.GetItemCheckState));

                var picked = (DataRowView)Ctl<UIComboBox>(form, "cbxInterface").SelectedItem;
                // These Global.inf values were set by the pick in Open, and they must equal that
                // row's stored fields.
                Assert.Equal(8, Global.inf.interfaceDr);
                Assert.Equal((string)picked["CenterURL"], Global.inf.centerURL);
                Assert.Equal((string)picked["HospitalNO"], Global.inf.hospitalNO);
                Assert.Equal((string)picked["AreaCode"], Global.inf.areaCode);
            }
        }

        [Fact]
        public void C2_SummaryByTheTickedColumnsAndTheRowsSettlements()
        {
            using (var form = Open())
            {
                QueryAndPick(form, "390");
                var summary = Grid(form, "dgvSettlSummary");
                // The 310 row is the group that agrees with the centre: three hospital settlements
                // totalling 1530.2.
                int local = Column(summary, "insutype").IndexOf("310");
                Assert.Equal("1530.2", Convert.ToString(summary.Rows[local].Cells["medfee_sumamt"].Value));
                Assert.Equal("3", Convert.ToString(summary.Rows[local].Cells["fixmedins_setl_cnt"].Value));
                Assert.Equal("医疗费总额", summary.Columns["medfee_sumamt"].HeaderText);

                // Double-clicking the current row, which is 390, loads that insutype's hospital
                // settlements, CLR0511 and CLR0512.
                DoubleClickRow(summary);
                Assert.Equal(new[] { "CLR0511", "CLR0512" }, Column(Grid(form, "dgvHisSettlRec"), "SettlementID"));

                // nothing ticked: one row over all the settlements
                int all = Column(summary, "fixmedins_setl_cnt").Sum(int.Parse);
                for (int i = 0; i < 5; i++) Ctl<UICheckBoxGroup>(form, "cbgGroupSet").SetItemCheckState(i, false);
                Ctl<Button>(form, "Btn_Query").PerformClick();
                Assert.Equal(all.ToString(), Assert.Single(Column(summary, "fixmedins_setl_cnt")));
            }
        }

        [Fact]
        public void C3_TotalCheckAgreesOrGivesTheCentresReason()
        {
            // DialogAnswerer collects the text of each message box the form raises. The assertion
            // keeps each text up to its first '|'.
            using (var form = Open())
            using (var answerer = new DialogAnswerer(form))
            {
                // Pressed before any query, so the first expected message asks the user to query
                // and pick summary data first.
                Press(form, "tsmCheck_Single");                  // before any query
                QueryAndPick(form, "310");
                Press(form, "tsmCheck_Single");
                var summary = Grid(form, "dgvSettlSummary");             // sorted, the row picked is still the one checked
                // Sorting moves the rows, so the 310 row is found again by its value. The check
                // must still use that row and give a second success.
                summary.Sort(summary.Columns["insutype"], System.ComponentModel.ListSortDirection.Descending);
                summary.CurrentCell = summary.Rows[Column(summary, "insutype").IndexOf("310")].Cells["insutype"];
                Press(form, "tsmCheck_Single");
                QueryAndPick(form, "390");
                // In 390, CLR0512 exists only at the hospital and CLR0513 only at the centre, so
                // the totals differ: 8350.6 against 8120.6 in the expected message.
                Press(form, "tsmCheck_Single");
                Assert.Equal(new[] { "对总账失败：请先查询并选择汇总数据", "对总账成功", "对总账成功", "对总账失败：医疗费总额不符：医院8350.6，中心8120.6" },
                    answerer.Texts.Select(t => t.Split('|')[0]));
            }
        }

        [Fact]
        public void C4_DetailCheckLoadsTheCentreRowsAndMarksTheMissingOnesRed()
        {
            using (var form = Open())
            using (var answerer = new DialogAnswerer(form))
            {
                QueryAndPick(form, "390");
                // The detail check raises no message. It fills the centre grid with 390's centre
                // settlements, identified by column P1.
                Press(form, "tsmCheckDetail_Single");
                Assert.Empty(answerer.Texts);
                Assert.Equal(new[] { "CLR0511", "CLR0513" }, Column(Grid(form, "dgvCenterSettlRec"), "P1"));

                // tsmAICheck compares the two grids. Each settlement found on only one side is
                // painted red, and the centre-only one is logged as not found in the HIS details.
                Press(form, "tsmAICheck");
                Assert.Equal(new[] { "CLR0512" }, Red(Grid(form, "dgvHisSettlRec"), "SettlementID"));
                Assert.Equal(new[] { "CLR0513" }, Red(Grid(form, "dgvCenterSettlRec"), "P1"));
                Assert.Contains("CLR0513在HIS明细中未找到数据", Ctl<RichTextBox>(form, "rtbCheckDetailLog").Text);
            }
        }

        [Fact]
        public void C5_ExportZipUpload3202DownloadUnzipImport()
        {
            using (var form = Open())
            using (var answerer = new DialogAnswerer(form))
            {
                QueryAndPick(form, "390");
                DoubleClickRow(Grid(form, "dgvSettlSummary"));
                // The items run in a user's order, and each one relies on what the previous one
                // left. tsmUnCompress runs twice: after the download and again after the import.
                foreach (string item in new[] { "tsmExport", "tsmCompress", "tsmUploadZIP", "tsm3202", "tsmDownload", "tsmUnCompress", "tsmImport", "tsmUnCompress" })
                    Press(form, item);

                Assert.Empty(answerer.Texts);
                var grid = Grid(form, "dgvCenterSettlRec");
                // The result lists both sides' settlements: CLR0512 only at the hospital, CLR0511
                // on both with an empty memo, and CLR0513 only at the centre.
                Assert.Equal(new[] { "CLR0512", "CLR0511", "CLR0513" }, Column(grid, "setl_id"));
                Assert.Equal(new[] { "中心无此结算", "", "医院无此结算" }, Column(grid, "memo"));
                Assert.Equal("对账结果", grid.Columns["stmt_rslt"].HeaderText);
            }
        }

        [Fact]
        public void C6_MonthlySettlementDataOfTheChosenMonth()
        {
            using (var form = Open())
            {
                // The second tab holds the centre's monthly settlement data.
                Ctl<TabControl>(form, "uiTabControl1").SelectedIndex = 1;
                Ctl<UIDatetimePicker>(form, "dpMonth").Text = "2024-04-01";
                Ctl<Button>(form, "btQueryMonthSettlData").PerformClick();
                var grid = Grid(form, "dgvCenterMonthSettlData");
                // The month before the seeded one has no data, so the grid stays empty.
                Assert.Equal(0, grid.Rows.Count);

                // btnAddOneMonth moves dpMonth forward one month to the seeded month, and the next
                // query returns three rows.
                Ctl<Button>(form, "btnAddOneMonth").PerformClick();
                Ctl<Button>(form, "btQueryMonthSettlData").PerformClick();
                Assert.Equal(new[] { "230199", "239900", "230199" }, Column(grid, "setl_optins"));
                Assert.Equal(new[] { "3", "1", "2" }, Column(grid, "setl_cnt"));
                Assert.Equal("结算笔数", grid.Columns["setl_cnt"].HeaderText);
            }
        }

        [Fact]
        public void Rules_OtherAreaCheckAddsAccountPayAndTheDictionaryFiltersTheSummary()
        {
            using (var form = Open())
            using (var answerer = new DialogAnswerer(form))
            {
                // Index 1 of cbxOtherPlcFlag limits the summary to other-area settlements, so only
                // settling institution 239900 (from CLR0521) remains.
                Ctl<UIComboBox>(form, "cbxOtherPlcFlag").SelectedIndex = 1;
                QueryAndPick(form, "310");
                Assert.Equal(new[] { "239900" }, Column(Grid(form, "dgvSettlSummary"), "setl_optins"));
                Press(form, "tsmCheck_Single");
                // The total check of the other-area row must succeed with exactly one message.
                Assert.Equal("对总账成功", answerer.Texts.Single().Split('|')[0]);

                Ctl<UIComboBox>(form, "cbxOtherPlcFlag").SelectedIndex = 0;
                // Choosing 390 in the insutype dictionary box makes the next query return only
                // that insutype.
                Ctl<UIComboBox>(form, "cbxInsuType").SelectedValue = "390";
                QueryAndPick(form, "390");
                Assert.Equal(new[] { "390" }, Column(Grid(form, "dgvSettlSummary"), "insutype"));
            }
        }
    }
}
