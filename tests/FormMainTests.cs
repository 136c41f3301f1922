/*
 * Drives the real FormMain against the shared server fixture. Each test opens a fresh window and
 * acts as a user would, through helpers that switch tabs, type, click buttons, pick combo items,
 * tick radio buttons and turn pages. It then compares the grids, pagers, progress bar and dialog
 * texts with what the server stores. Data a test relies on is written straight to the server with
 * Iris calls and removed again in finally blocks, so mappings and interfaces made by one test
 * don't appear in another. Controls are private fields, read by name through reflection on the
 * form's own type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectoryDownload;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs D1–D12: the real FormMain against stubs/Servers, driven through its controls.
    /// Each test opens its own window (whose constructor resets GlobalVariables) and makes or
    /// removes the data it relies on, so the tests hold in any order.
    /// </summary>
    [Collection("server")]
    public class FormMainTests
    {
        /// <summary>
        /// The shared fixture. Iris sends a code and a JSON argument directly to the server, both
        /// to prepare data and to read back what the form stored.
        /// </summary>
        readonly ServerFixture server;
        public FormMainTests(ServerFixture server) { this.server = server; }

        /// <summary>
        /// Reads a private instance field of the form's own type by name. An unknown name makes
        /// GetValue throw a NullReferenceException, and a wrong T throws an InvalidCastException.
        /// </summary>
        static T Ctl<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        static FormMain Open(DialogAnswerer answerer = null)
        {
            // Show raises Load, and DoEvents lets the queued messages run, so the interface lists
            // are bound before a test reads or selects in them.
            var form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        // ---- what a user does ------------------------------------------------------------

        static void Tab(Form form, int index)
        {
            // DoEvents after the change lets the tab's selection handlers and any queued messages
            // finish before the test acts on the new page.
            Ctl<TabControl>(form, "tabControl1").SelectedIndex = index;
            Application.DoEvents();
        }

        static void Press(Form form, string button) => Ctl<Button>(form, button).PerformClick();

        static void Enter(Form form, string textBox, string text) => Ctl<TextBox>(form, textBox).Text = text;

        /// <summary>
        /// The pager's child control keyed btnNext is clicked, as the user does to load the next
        /// page. If there is no such child, the cast result is null and PerformClick throws.
        /// </summary>
        static void NextPage(Form form, string pager) =>
            ((Button)Ctl<UIPagination>(form, pager).Controls["btnNext"]).PerformClick();

        /// <summary>Picks the interface with this ID in a 医保接口 box.</summary>
        static void PickInterface(Form form, string comboBox, long id)
        {
            // Finds the item by its bound ID, not its position, and First throws if no item has
            // the ID. Setting SelectedIndex raises the selection change that D2 shows copies the
            // interface into GlobalVariables.
            var cbx = Ctl<UIComboBox>(form, comboBox);
            cbx.SelectedIndex = Enumerable.Range(0, cbx.Items.Count).First(i => Convert.ToInt64(((DataRowView)cbx.Items[i])["ID"]) == id);
        }

        /// <summary>
        /// Invokes the protected Control.OnDoubleClick, raising DoubleClick on the grid as a whole.
        /// D9 and D10 use it as the other way, besides the menu items, to map and unmap the current
        /// row.
        /// </summary>
        static void DoubleClick(Control control) =>
            typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });

        static void SelectRow(DataGridView grid, int row, string column)
        {
            // The form's row actions read the grid's current cell, so setting it is how a test
            // chooses a row. An out-of-range row throws.
            grid.CurrentCell = grid.Rows[row].Cells[column];
        }

        // ---- what comes out --------------------------------------------------------------

        static DataGridView Grid(Form form, string name) => Ctl<DataGridView>(form, name);

        /// <summary>
        /// Convert.ToString turns null and DBNull into "", so an empty cell compares equal to "".
        /// </summary>
        static string Cell(DataGridView grid, int row, string column) => Convert.ToString(grid.Rows[row].Cells[column].Value);

        static List<string> Column(DataGridView grid, string column) =>
            grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToList();

        static string Header(DataGridView grid, string column) => grid.Columns[column].HeaderText;

        /// <summary>
        /// The index of the first row whose text in the column equals value, or -1 if none. D12
        /// uses -1 to show that a deleted interface is gone.
        /// </summary>
        static int RowOf(DataGridView grid, string column, string value) => Column(grid, column).IndexOf(value);

        // ---- data made for a test (straight into the stand-in) ----------------------------

        /// <summary>Stores catalogue rows code+0001.. of a DirectoryType, named name+i.</summary>
        void StoreCatalogue(int directoryType, string code, string name, int count)
        {
            // Codes are code plus a four-digit number from 0001. For example, count 60 with "D3T"
            // gives D3T0001 to D3T0060, named D3测试药品1 to D3测试药品60. All rows go in one call, and
            // errorCode 0 is required.
            var rows = new JArray(Enumerable.Range(1, count).Select(i => new JObject
            {
                { "DirectoryType", directoryType }, { "Code", code + i.ToString("D4") }, { "Name", name + i },
                { "Spec", "规格" + i }, { "Unit", "盒" }, { "Manufacturer", "测试厂" }, { "Remark", "" }, { "ValiFlag", "1" }, { "VersionNO", "20990101001" }
            }));
            Assert.Equal(0, (int)server.Iris("09010004", rows)["errorCode"]);
        }

        /// <summary>
        /// The stored catalogue rows of a type whose code matches, as an object with TotalCount and
        /// Data. D5 passes an empty code to get all rows of type 2.
        /// </summary>
        JObject StoredCatalogue(int directoryType, string code) =>
            (JObject)server.Iris("09010042", new JObject { { "DirectoryType", directoryType }, { "Code", code } })["result"];

        /// <summary>
        /// Mappings are stored per interface, so tests use the interface currently bound in the
        /// mapping tab's box.
        /// </summary>
        static long MappingInterface(Form form) => Convert.ToInt64(Ctl<UIComboBox>(form, "cbxInterface").SelectedValue);

        void StoreMapping(long interfaceDr, string hisCode, string insuCode, string insuName)
        {
            // Stores a drug mapping for hospital 50 with an empty HISName and State 1. Any error
            // code other than 0 fails the test.
            var reply = server.Iris("09010040", new JObject
            {
                { "HospitalDr", 50 }, { "InterfaceDr", interfaceDr }, { "HISCode", hisCode }, { "HISName", "" },
                { "InsuCode", insuCode }, { "InsuName", insuName }, { "HisType", 1 }, { "HisTypeName", "药品" }, { "State", 1 }
            });
            Assert.Equal(0, (int)reply["errorCode"]);
        }

        /// <summary>
        /// Looks mappings up by HIS code, passed as alias. TotalCount 0 means no mapping is left.
        /// </summary>
        JObject StoredMappings(long interfaceDr, string hisCode) =>
            (JObject)server.Iris("09010058", new JObject { { "HospitalDr", 50 }, { "InterfaceDr", interfaceDr }, { "alias", hisCode } })["result"];

        /// <summary>
        /// The reply isn't checked, so a finally block can remove mappings that were never stored
        /// without failing the test.
        /// </summary>
        void RemoveMapping(long interfaceDr, string hisCode) =>
            server.Iris("09010041", new JObject { { "HospitalDr", 50 }, { "InterfaceDr", interfaceDr }, { "HISCode", hisCode } });

        /// <summary>
        /// All stored interfaces, because an empty argument object applies no filter.
        /// </summary>
        JArray StoredInterfaces() => (JArray)server.Iris("09010002", new JObject())["result"]["data"];

        // ---- the jobs ----------------------------------------------------------------------

        [Fact]
        public void D1_StartShowsMaximisedWindowWithInterfaces()
        {
            using (var form = Open())
            {
                // Three tabs: mapping at 0, catalogue download at 1, and interfaces at 2, as the
                // Tab calls in these tests use them.
                Assert.Equal(3, Ctl<TabControl>(form, "tabControl1").TabPages.Count);
                // Both interface boxes must list the three interfaces the server holds when the
                // window opens.
                Assert.Equal(3, Ctl<UIComboBox>(form, "cbxInterface").Items.Count);
                Assert.Equal(3, Ctl<UIComboBox>(form, "cbxInterface_down").Items.Count);
            }
        }

        [Fact]
        public void D2_PickedInterfaceBecomesCurrentSettings()
        {
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                Tab(form, 1);
                // Interface 9 is picked on the download tab. The assertions below require
                // GlobalVariables to take its hospital, interface number, centre URL, area code
                // and DLL name.
                PickInterface(form, "cbxInterface_down", 9);

                // The stored row for ID 9 supplies the values the test doesn't spell out: its area
                // code and hospital name.
                var stored = (JObject)server.Iris("09010002", new JObject { { "ID", 9 } })["result"]["data"][0];
                Assert.Equal("56", GlobalVariables.hospitalNO);
                Assert.Equal(51, GlobalVariables.hospitalDr);
                Assert.Equal("D", GlobalVariables.interfaceNO);
                Assert.Equal(9, GlobalVariables.interfaceDr);
                Assert.Equal(server.Base + "/centre", GlobalVariables.centerURL);
                Assert.Equal((string)stored["AreaCode"], GlobalVariables.patientMedInsuAreaCode);
                Assert.Equal("DordaVik.dll", GlobalVariables.businessDllName);

                // ...and where its centre calls go and what they carry
                var dictionary = new DordaVik.Business.CenterBusiness().DownDictionay(new JObject { { "type", "gend" } });
                Assert.Equal("0", (string)dictionary["infcode"]);
                var message = JObject.Parse(JsonHelper.setCenterInpar("1901", new JObject()));
                Assert.Equal("56", (string)message["fixmedins_code"]);
                Assert.Equal("510100", (string)message["mdtrtarea_admvs"]);
                Assert.Empty(dlg.Texts);
                Assert.Equal((string)stored["HospitalName"], (string)message["fixmedins_name"]);
            }
        }

        [Fact]
        public void D3_QueryShowsStoredCatalogueFilteredAndPaged()
        {
            // Sixty catalogue rows are stored first, so paging can be checked: 50 rows on page one
            // and 10 on page two.
            StoreCatalogue(1, "D3T", "D3测试药品", 60);
            // Two entries of dictionary type d3_type for the dictionary query later in this test.
            // The reply isn't checked.
            server.Iris("09010007", new JArray(
                new JObject { { "Type", "d3_type" }, { "Value", "D3V1" }, { "Label", "D3字典一" }, { "ValiFlag", "1" } },
                new JObject { { "Type", "d3_type" }, { "Value", "D3V2" }, { "Label", "D3字典二" }, { "ValiFlag", "1" } }));
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                Tab(form, 1);
                var grid = Grid(form, "dgvDirectoy");
                Enter(form, "tbDirectoryCode", "D3T");
                Press(form, "btnQuery");
                // A page holds 50 rows, while the pager reports the full total of 60.
                Assert.Equal(50, grid.Rows.Count);
                Assert.Equal(60, Ctl<UIPagination>(form, "pgDownload").TotalCount);
                Assert.Equal("D3T0001", Cell(grid, 0, "Code"));
                Assert.Equal("D3测试药品1", Cell(grid, 0, "Name"));
                Assert.Equal("药品编码", Header(grid, "Code"));
                Assert.Equal("药品名称", Header(grid, "Name"));
                Assert.Equal("版本号", Header(grid, "VersionNO"));
                // Every header must contain a character in the range U+4E00 to U+9FFF, so no
                // column keeps a bare field name as its title.
                Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.Matches("[\u4e00-\u9fff]", c.HeaderText));

                NextPage(form, "pgDownload");
                Assert.Equal(Enumerable.Range(51, 10).Select(i => "D3T" + i.ToString("D4")), Column(grid, "Code"));

                Enter(form, "tbDirectoryCode", "");
                // The name filter matches substrings. D3测试药品5 also matches D3测试药品50 to D3测试药品59,
                // so eleven codes come back with D3T0005 first.
                Enter(form, "tbDircetoryName", "D3测试药品5");
                Press(form, "btnQuery");
                Assert.Equal(new[] { "D3T0005" }.Concat(Enumerable.Range(50, 10).Select(i => "D3T" + i.ToString("D4"))), Column(grid, "Code"));

                // type 8, the dictionary [09010043]: choosing it queries at once
                Enter(form, "tbDircetoryName", "");
                Enter(form, "tbDirectoryCode", "D3V");
                // With code D3V still entered, the immediate query returns only the two d3_type
                // entries stored above.
                Ctl<UIRadioButtonGroup>(form, "rbgDirecType").SelectedIndex = 8;
                Assert.Equal(new[] { "D3V1", "D3V2" }, Column(grid, "Value"));
                Assert.Equal(new[] { "D3字典一", "D3字典二" }, Column(grid, "Label"));
                Assert.Equal("字典值", Header(grid, "Value"));
                Assert.Equal("字典名称", Header(grid, "Label"));
                Assert.Empty(dlg.Texts);

                Enter(form, "tbDirectoryCode", "NOSUCHCODE");
                Press(form, "btnQuery");
                // A code with no match raises exactly one message, starting with the not-found
                // text, and leaves the grid empty.
                Assert.StartsWith("未查询到数据", Assert.Single(dlg.Texts));
                Assert.Equal(0, grid.Rows.Count);
            }
        }

        [Fact]
        public void D4_SingleDownloadImportsTheVersionInBatches()
        {
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                Tab(form, 1);                                                    // the interface shown at start
                // No pick is made, yet GlobalVariables already point at the interface selected
                // when the window opened.
                Assert.Equal(Convert.ToInt32(Ctl<UIComboBox>(form, "cbxInterface_down").SelectedValue), GlobalVariables.interfaceDr);
                Enter(form, "tbVer", "0");
                Enter(form, "tbDirectoryCode", "XA01AAA");
                // The download of code XA01AAA fetches 60 rows. The progress bar's Maximum and
                // Value both end at 60, and the grid then shows the imported rows 50 to a page.
                Press(form, "btnDownload");

                Assert.Empty(dlg.Texts);
                var bar = Ctl<UIProcessBar>(form, "uiProcessBar1");
                Assert.Equal(60, bar.Maximum);
                Assert.Equal(60, bar.Value);
                var grid = Grid(form, "dgvDirectoy");
                Assert.Equal(50, grid.Rows.Count);
                Assert.Equal(60, Ctl<UIPagination>(form, "pgDownload").TotalCount);
                Assert.Equal("XA01AAA0001", Cell(grid, 0, "Code"));
                Assert.Equal("阿莫西林胶囊1", Cell(grid, 0, "Name"));
                Assert.Equal("0.25g*24粒", Cell(grid, 0, "Spec"));
                Assert.Equal("华北制药股份有限公司", Cell(grid, 0, "Manufacturer"));
                Assert.Equal("20240101001", Cell(grid, 0, "VersionNO"));
                Assert.Equal("头孢克肟分散片2", Cell(grid, 1, "Name"));
                // All 60 rows must be stored on the server, not only shown in the grid.
                Assert.Equal(60, (int)StoredCatalogue(1, "XA01AAA")["TotalCount"]);
            }
        }

        [Fact]
        public void D5_AutoDownloadGoesUpToTheNewestVersion()
        {
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                Tab(form, 1);
                PickInterface(form, "cbxInterface_down", 8);
                Ctl<UIRadioButtonGroup>(form, "rbgDirecType").SelectedIndex = 1;   // 医疗服务项目: 1305, DirectoryType 2
                Ctl<UIRadioButton>(form, "rbAutoDown").Checked = true;
                // Messages raised by the picks above are dropped, so the single-message assertion
                // sees only the download's.
                dlg.Texts.Clear();
                Press(form, "btnDownload");

                // Auto download keeps fetching newer versions until the centre has none left. It
                // ends with one message naming the version that the server then reports as
                // MaxVersionNO for type 2.
                Assert.StartsWith("下载异常提示：没有比20240201001更新的目录版本", Assert.Single(dlg.Texts));
                Assert.Equal("20240201001", (string)server.Iris("09010003", new JObject { { "DirectoryType", 2 } })["result"]["MaxVersionNO"]);
                var stored = StoredCatalogue(2, "");
                // Type 2 ends up holding these five codes in this order. The first row keeps the
                // VersionNO it was stored with, which is not the newest version.
                Assert.Equal(new[] { "001101000010000", "310300001", "310300007", "330404008", "330405008" },
                    stored["Data"].Select(r => (string)r["Code"]));
                Assert.Equal("眼压检查(非接触式)", (string)stored["Data"][2]["Name"]);
                Assert.Equal("20240101001", (string)stored["Data"][0]["VersionNO"]);
            }
        }

        [Fact]
        public void D6_DictionaryDownloadIsImportedAndShown()
        {
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                Tab(form, 1);
                PickInterface(form, "cbxInterface_down", 8);
                Ctl<UIRadioButtonGroup>(form, "rbgDirecType").SelectedIndex = 8;
                // The dictionary download takes its type from tbDicType and its date from
                // tbDicDate.
                Enter(form, "tbDicType", "med_type");
                Enter(form, "tbDicDate", "2023-12-31");
                dlg.Texts.Clear();
                Press(form, "btnDownload");

                Assert.Empty(dlg.Texts);
                // The bar ends at 3, matching the three med_type entries expected below.
                Assert.Equal(3, Ctl<UIProcessBar>(form, "uiProcessBar1").Value);
                var grid = Grid(form, "dgvDirectoy");
                var expected = new[] { ("11", "普通门诊"), ("14", "门诊慢特病"), ("21", "普通住院") };
                foreach (var (value, label) in expected)
                {
                    // Each row is found by its Type and Value instead of its position, because the
                    // grid may hold other dictionary entries. First throws if an entry is missing.
                    int row = Enumerable.Range(0, grid.Rows.Count)
                        .First(i => Cell(grid, i, "Type") == "med_type" && Cell(grid, i, "Value") == value);
                    Assert.Equal(label, Cell(grid, row, "Label"));
                }
                Assert.Equal("字典类型", Header(grid, "Type"));
                var stored = server.Iris("09010043", new JObject { { "Type", "med_type" } })["result"];
                // The server must hold the three labels for med_type in this order.
                Assert.Equal(expected.Select(e => e.Item2), stored["Data"].Select(r => (string)r["Label"]));
            }
        }

        [Fact]
        public void D7_HisItemsShownWithTheirMappingState()
        {
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                long ifc = MappingInterface(form);
                StoreMapping(ifc, "Y0001", "D7INSU01", "D7医保药品");
                // The finally block removes both mappings even when an assertion fails, so other
                // tests see Y0001 and Y0002 unmapped.
                try
                {
                    Tab(form, 0);
                    var grid = Grid(form, "dgvHISDirectory");
                    Press(form, "btnQueryHISDirectory");          // 药品, 全部
                    Assert.Equal(50, grid.Rows.Count);
                    Assert.Equal(60, Ctl<UIPagination>(form, "pgHISDirect").TotalCount);
                    // Row 0 (Y0001) shows the mapping stored above. Row 1 (Y0002) has an empty
                    // insurance code and shows 未对照.
                    Assert.Equal(new[] { "Y0001", "阿莫西林胶囊1", "D7INSU01", "D7医保药品", "已对照" },
                        new[] { "itemCode", "itemDesc", "insuCode", "insuName", "flag" }.Select(c => Cell(grid, 0, c)));
                    Assert.Equal(new[] { "Y0002", "头孢克肟分散片2", "0.1g*6片", "盒", "30", "", "未对照" },
                        new[] { "itemCode", "itemDesc", "spec", "unit", "price", "insuCode", "flag" }.Select(c => Cell(grid, 1, c)));
                    Assert.Equal("对照状态", Header(grid, "flag"));
                    Assert.Equal("HIS编码", Header(grid, "itemCode"));

                    NextPage(form, "pgHISDirect");
                    // The second page holds Y0051 to Y0060, and item names carry the same number.
                    Assert.Equal(Enumerable.Range(51, 10).Select(i => "Y" + i.ToString("D4")), Column(grid, "itemCode"));
                    Assert.Equal("阿莫西林胶囊51", Cell(grid, 0, "itemDesc"));

                    Ctl<UIRadioButtonGroup>(form, "rbgDirecType_C").SelectedIndex = 1;   // 诊断
                    Enter(form, "tbHISDirectoryFilter", "青光眼");
                    Press(form, "btnQueryHISDirectory");
                    // Diagnosis items are filtered by the text in their name, and neither of the
                    // two is mapped.
                    Assert.Equal(new[] { "原发性开角型青光眼", "急性闭角型青光眼" }, Column(grid, "itemDesc"));
                    Assert.Equal(new[] { "未对照", "未对照" }, Column(grid, "flag"));

                    Ctl<UIRadioButtonGroup>(form, "rbgDirecType_C").SelectedIndex = 0;
                    Enter(form, "tbHISDirectoryFilter", "Y0001");
                    // Ticking rbMaped queries at once, and with filter Y0001 only the mapped row
                    // remains.
                    Ctl<UIRadioButton>(form, "rbMaped").Checked = true;                // 已对照
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(new[] { "Y0001", "阿莫西林胶囊1", "D7INSU01", "D7医保药品", "已对照" },
                        new[] { "itemCode", "itemDesc", "insuCode", "insuName", "flag" }.Select(c => Cell(grid, 0, c)));

                    Enter(form, "tbHISDirectoryFilter", "Y000");
                    // Filter Y000 covers Y0001 to Y0009. Ticking 未对照 queries at once and drops the
                    // mapped Y0001, which leaves eight rows.
                    Ctl<UIRadioButton>(form, "rbNoMaped").Checked = true;              // 未对照
                    Assert.Equal(Enumerable.Range(2, 8).Select(i => "Y" + i.ToString("D4")), Column(grid, "itemCode"));
                    Assert.All(Column(grid, "flag"), f => Assert.Equal("未对照", f));
                    // After Y0002 is mapped on the server, the next query drops it too, which
                    // leaves Y0003 to Y0009.
                    StoreMapping(ifc, "Y0002", "D7INSU02", "D7医保药品");
                    Press(form, "btnQueryHISDirectory");
                    Assert.Equal(Enumerable.Range(3, 7).Select(i => "Y" + i.ToString("D4")), Column(grid, "itemCode"));
                    Assert.Empty(dlg.Texts);
                }
                finally { RemoveMapping(ifc, "Y0001"); RemoveMapping(ifc, "Y0002"); }
            }
        }

        [Fact]
        public void D8_CentreSideQueryShowsStoredCatalogueOfTheKind()
        {
            // Fifty-five consumable rows: 50 on page one and 5 on page two.
            StoreCatalogue(3, "D8H", "D8测试耗材", 55);
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                Tab(form, 0);
                Ctl<UIRadioButtonGroup>(form, "rbgDirecType_C").SelectedIndex = 2;   // 耗材: DirectoryType 3
                Enter(form, "tbInsuCode", "D8H");
                Press(form, "btnQueryCenterDirectory");
                var grid = Grid(form, "dgvCenterDirectory");
                Assert.Equal(50, grid.Rows.Count);
                Assert.Equal(55, Ctl<UIPagination>(form, "pgCenterDirect").TotalCount);
                Assert.Equal(new[] { "D8H0001", "D8测试耗材1", "规格1" }, new[] { "Code", "Name", "Spec" }.Select(c => Cell(grid, 0, c)));
                Assert.Equal("耗材编码", Header(grid, "Code"));

                NextPage(form, "pgCenterDirect");
                Assert.Equal(Enumerable.Range(51, 5).Select(i => "D8H" + i.ToString("D4")), Column(grid, "Code"));

                Enter(form, "tbInsuCode", "");
                Enter(form, "tbCenterDirectoryFilter", "D8测试耗材1");
                Press(form, "btnQueryCenterDirectory");
                // The name filter D8测试耗材1 matches D8测试耗材1 and D8测试耗材10 to D8测试耗材19 as substrings,
                // so 11 rows come back.
                Assert.Equal(11, grid.Rows.Count);
                Assert.Empty(dlg.Texts);
            }
        }

        /// <summary>Mapping tab, drugs, 全部: the centre rows of centreCode (unless null) and the HIS row of hisCode queried, their first rows selected.</summary>
        static void QueryAndSelect(Form form, string centreCode, string hisCode)
        {
            Tab(form, 0);
            // rbAll is ticked, so the HIS query returns mapped and unmapped items alike.
            Ctl<UIRadioButton>(form, "rbAll").Checked = true;
            // A null centreCode skips the centre query. D10 uses this, because cancelling a
            // mapping needs no centre row.
            if (centreCode != null)
            {
                Enter(form, "tbInsuCode", centreCode);
                Press(form, "btnQueryCenterDirectory");
                SelectRow(Grid(form, "dgvCenterDirectory"), 0, "Code");
            }
            Enter(form, "tbHISDirectoryFilter", hisCode);
            Press(form, "btnQueryHISDirectory");
            SelectRow(Grid(form, "dgvHISDirectory"), 0, "itemCode");
        }

        [Fact]
        public void D9_MappingStoresAndShowsIt()
        {
            // One centre drug, D9X0001, for HIS items to be mapped to.
            StoreCatalogue(1, "D9X", "D9医保药品", 1);
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                long ifc = MappingInterface(form);
                var grid = Grid(form, "dgvHISDirectory");
                try
                {
                    Tab(form, 0);
                    Enter(form, "tbHISDirectoryFilter", "D9无此项目");
                    Press(form, "btnQueryHISDirectory");
                    Ctl<ToolStripMenuItem>(form, "tsmiMapping").PerformClick();      // no HIS row to map: the HIS query is asked for
                    Assert.Equal("请查询HIS目录", Assert.Single(dlg.Texts).Split('|')[0]);
                    dlg.Texts.Clear();

                    // One item is mapped through the menu item and the other by double-clicking
                    // the grid. Both must show and store the same mapping.
                    foreach (var (hisCode, byMenu) in new[] { ("Y0042", true), ("Y0044", false) })
                    {
                        QueryAndSelect(form, "D9X", hisCode);
                        Assert.Equal("未对照", Cell(grid, 0, "flag"));
                        if (byMenu) Ctl<ToolStripMenuItem>(form, "tsmiMapping").PerformClick();
                        else DoubleClick(grid);

                        Assert.Equal(new[] { hisCode, "D9X0001", "D9医保药品1", "已对照" },
                            new[] { "itemCode", "insuCode", "insuName", "flag" }.Select(c => Cell(grid, 0, c)));
                        var stored = StoredMappings(ifc, hisCode);
                        Assert.Equal(1, (int)stored["TotalCount"]);
                        Assert.Equal("D9X0001", (string)stored["Data"][0]["InsuCode"]);
                        // The stored mapping must point at the centre catalogue row's ID through
                        // DiretoryDr.
                        Assert.Equal(StoredCatalogue(1, "D9X0001")["Data"][0]["ID"], stored["Data"][0]["DiretoryDr"]);

                        Ctl<UIRadioButton>(form, "rbMaped").Checked = true;            // 已对照
                        // The mapped-only view still shows the item as mapped to D9X0001.
                        Assert.Equal(new[] { hisCode, "D9X0001", "已对照" }, new[] { "itemCode", "insuCode", "flag" }.Select(c => Cell(grid, 0, c)));
                    }

                    QueryAndSelect(form, "D9X", "Y004");                               // on the list sorted by code, the selected item's own record
                    // Filter Y004 lists Y0040 to Y0049. Sorted descending, row 0 is Y0049, and the
                    // stored mapping must carry that row's own ID as ChargeItemDr, not the ID of
                    // the row that sat at index 0 before sorting.
                    grid.Sort(grid.Columns["itemCode"], System.ComponentModel.ListSortDirection.Descending);
                    SelectRow(grid, 0, "itemCode");
                    Ctl<ToolStripMenuItem>(form, "tsmiMapping").PerformClick();
                    Assert.Equal(Cell(grid, 0, "ID"), (string)StoredMappings(ifc, "Y0049")["Data"][0]["ChargeItemDr"]);
                    Assert.Empty(dlg.Texts);
                }
                finally { RemoveMapping(ifc, "Y0042"); RemoveMapping(ifc, "Y0044"); RemoveMapping(ifc, "Y0049"); }
            }
        }

        [Fact]
        public void D10_CancelMappingRemovesIt()
        {
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                long ifc = MappingInterface(form);
                var grid = Grid(form, "dgvHISDirectory");
                try
                {
                    foreach (var (hisCode, byMenu) in new[] { ("Y0043", true), ("Y0045", false) })
                    {
                        // A mapping is stored first, so there is something to cancel.
                        StoreMapping(ifc, hisCode, "D10INSU", "D10医保药品");
                        QueryAndSelect(form, null, hisCode);
                        Assert.Equal(new[] { "D10INSU", "已对照" }, new[] { "insuCode", "flag" }.Select(c => Cell(grid, 0, c)));
                        // Both the cancel menu item and a double-click on a mapped row must remove
                        // the mapping.
                        if (byMenu) Ctl<ToolStripMenuItem>(form, "tsmiCancleMapping").PerformClick();
                        else DoubleClick(grid);

                        // Afterwards the row shows empty insurance fields and 未对照, and the server
                        // holds no mapping for the item.
                        Assert.Equal(new[] { hisCode, "", "", "未对照" }, new[] { "itemCode", "insuCode", "insuName", "flag" }.Select(c => Cell(grid, 0, c)));
                        Assert.Equal(0, (int)StoredMappings(ifc, hisCode)["TotalCount"]);
                    }
                    Assert.Empty(dlg.Texts);
                }
                finally { RemoveMapping(ifc, "Y0043"); RemoveMapping(ifc, "Y0045"); }
            }
        }

        [Fact]
        public void D11_InterfaceQueryShowsStoredInterfacesReadOnly()
        {
            using (var dlg = new DialogAnswerer())
            using (var form = Open())
            {
                // An extra interface T11 for hospital 51 is stored after the window opened, so
                // only the query can bring it into the grid.
                server.Iris("09010005", new JObject { { "ID", "" }, { "InterfaceNO", "T11" }, { "InterfaceName", "D11接口" }, { "HospitalDr", 51 } });
                try
                {
                    Tab(form, 2);
                    var grid = Grid(form, "dgvInterface");
                    Press(form, "btnIntefaceQuery");

                    var stored = StoredInterfaces();
                    Assert.Contains(stored, r => (string)r["InterfaceNO"] == "T11");
                    // The grid holds exactly the stored rows in the same order, and each listed
                    // column is checked against its field. InterfaceID shows InterfaceNO.
                    Assert.Equal(stored.Count, grid.Rows.Count);
                    for (int i = 0; i < stored.Count; i++)
                        foreach (var (column, field) in new[] { ("ID", "ID"), ("InterfaceID", "InterfaceNO"), ("InterfaceName", "InterfaceName"),
                            ("HospitalNO", "HospitalNO"), ("HospitalName", "HospitalName"), ("CenterURL", "CenterURL"), ("AreaCode", "AreaCode"), ("DLLName", "DLLName") })
                            Assert.Equal((string)stored[i][field], Cell(grid, i, column));
                    // Until 编辑 is pressed, the grid can't be edited.
                    Assert.True(grid.ReadOnly);
                    Assert.Equal(new[] { "ID", "接口编码", "接口名称", "医院", "医院编码", "医院名称", "中心地址", "中心配置", "统筹区", "业务DLL", "有效标志" },
                        grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
                    // HospitalDr is a combo-box column, and its data source lists the hospitals by
                    // name.
                    var hospitals = (DataTable)((DataGridViewComboBoxColumn)grid.Columns["HospitalDr"]).DataSource;
                    Assert.Equal(new[] { "成都普瑞眼科医院", "测试第二医院" }, hospitals.Rows.Cast<DataRow>().Select(r => (string)r["HospitalName"]));
                    Assert.Empty(dlg.Texts);
                }
                finally
                {
                    // Every T11 row is deleted by its ID, however many were stored.
                    foreach (var r in StoredInterfaces().Where(r => (string)r["InterfaceNO"] == "T11"))
                        server.Iris("09010006", new JObject { { "ID", r["ID"] } });
                }
            }
        }

        [Fact]
        public void D12_EditAddDeleteAndSaveInterfaces()
        {
            // Queries the server on every call, so it reflects saves made in between. It returns
            // null when no interface has that number.
            Func<string, JObject> stored = no => StoredInterfaces().Cast<JObject>().FirstOrDefault(r => (string)r["InterfaceNO"] == no);
            // Two interfaces are stored up front: one to edit and one to delete.
            Assert.Equal(0, (int)server.Iris("09010005", new JArray(
                new JObject { { "ID", "" }, { "InterfaceNO", "T12A" }, { "InterfaceName", "D12甲" }, { "HospitalDr", 51 }, { "AreaCode", "510100" } },
                new JObject { { "ID", "" }, { "InterfaceNO", "T12B" }, { "InterfaceName", "D12乙" }, { "HospitalDr", 51 }, { "AreaCode", "510100" } }))["errorCode"]);
            try
            {
                using (var dlg = new DialogAnswerer())
                using (var form = Open())
                {
                    Tab(form, 2);
                    var grid = Grid(form, "dgvInterface");
                    Press(form, "btnIntefaceQuery");
                    Press(form, "btnInterfaceEdit");                            // 编辑
                    Assert.False(grid.ReadOnly);
                    SelectRow(grid, RowOf(grid, "InterfaceID", "T12A"), "InterfaceName");
                    grid.CurrentCell.Value = "D12甲改";
                    Press(form, "btnInterfaceAdd");                             // 新增
                    // btnInterfaceAdd appends a row at the end, and its index is kept so the row
                    // can be filled.
                    int added = grid.Rows.Count - 1;
                    SelectRow(grid, added, "InterfaceID");
                    // Only HospitalDr 50 is given for the new row. After saving, the server holds
                    // HospitalNO 55 and the hospital's name as well.
                    foreach (var (column, value) in new[] { ("InterfaceID", "T12C"), ("InterfaceName", "D12丙"), ("HospitalDr", "50"),
                        ("AreaCode", "519900"), ("DLLName", "DordaVik.dll"), ("ActiveFlag", "Y") })
                        grid.Rows[added].Cells[column].Value = value;
                    // Deleting acts on the current row, so T12B is selected first.
                    SelectRow(grid, RowOf(grid, "InterfaceID", "T12B"), "InterfaceID");
                    Press(form, "btnInterfaceDelete");                          // 删除
                    // A single save must store the edit, the new row and the deletion together,
                    // with no message.
                    Press(form, "btnInterfceSave");                             // 保存

                    Assert.Empty(dlg.Texts);
                    Press(form, "btnInterfaceEdit");                            // edited again and saved without a new query: only that change is sent
                    SelectRow(grid, RowOf(grid, "InterfaceID", "T12A"), "AreaCode");
                    grid.CurrentCell.Value = "510101";
                    Press(form, "btnInterfceSave");
                    Assert.Empty(dlg.Texts);
                    // Both saves must be kept: the first one's name and the second one's area
                    // code.
                    Assert.Equal("510101", (string)stored("T12A")["AreaCode"]);
                    Assert.Equal("D12甲改", (string)stored("T12A")["InterfaceName"]);
                    Assert.Null(stored("T12B"));
                    Assert.Equal(new[] { "D12丙", "50", "55", "成都普瑞眼科医院", "519900" },
                        new[] { "InterfaceName", "HospitalDr", "HospitalNO", "HospitalName", "AreaCode" }.Select(f => (string)stored("T12C")[f]));

                    // A fresh query shows the saved state, and the deleted T12B is gone.
                    Press(form, "btnIntefaceQuery");
                    Assert.Equal("D12甲改", Cell(grid, RowOf(grid, "InterfaceID", "T12A"), "InterfaceName"));
                    Assert.Equal("D12丙", Cell(grid, RowOf(grid, "InterfaceID", "T12C"), "InterfaceName"));
                    Assert.Equal(-1, RowOf(grid, "InterfaceID", "T12B"));

                    // a refused save: a new row with an interface code that is already stored, beside a change
                    Press(form, "btnInterfaceEdit");
                    SelectRow(grid, RowOf(grid, "InterfaceID", "T12A"), "AreaCode");
                    grid.CurrentCell.Value = "519900";
                    Press(form, "btnInterfaceAdd");
                    SelectRow(grid, grid.Rows.Count - 1, "InterfaceID");
                    // C is an interface number that is already stored, so this new row must make
                    // the save fail.
                    grid.Rows[grid.Rows.Count - 1].Cells["InterfaceID"].Value = "C";
                    grid.Rows[grid.Rows.Count - 1].Cells["HospitalDr"].Value = "50";
                    SelectRow(grid, 0, "InterfaceID");
                    Press(form, "btnInterfceSave");
                    Assert.Single(StoredInterfaces(), r => (string)r["InterfaceNO"] == "C");   // the new row is not stored
                    Assert.StartsWith("保存失败：接口编码重复", Assert.Single(dlg.Texts)); // and the user is told
                }
            }
            finally
            {
                // Runs even when the window or an assertion failed. It deletes whichever of the
                // three interfaces are still stored.
                foreach (var no in new[] { "T12A", "T12B", "T12C" })
                    if (stored(no) != null) server.Iris("09010006", new JObject { { "ID", stored(no)["ID"] } });
            }
        }
    }
}
