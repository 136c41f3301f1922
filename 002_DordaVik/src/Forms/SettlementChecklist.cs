/*
 * Lists one visit's valid settlement records from the platform and prints a chosen record as a
 * one-page text list. The visit constructor runs a parameterized query through MIIrisServices and
 * throws if the return code is nonzero. btnPrint_Click fills printLines from the chosen row and
 * then uses the printer. When no valid printer is set, it renders the same PrintPage handler onto
 * an A4-sized bitmap and also writes the text. printLines must be filled before
 * printDocument_PrintPage runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算清单打印
    /// </summary>
    public partial class SettlementChecklist : Form
    {
        MIIrisServices mIS = new MIIrisServices();

        /// <summary>
        /// 打印页的各行：标题和所选结算记录的各字段
        /// </summary>
        string[] printLines;

        public SettlementChecklist()
        {
            InitializeComponent();
            // An empty table keeps the DataTable cast and the Rows.Count check in btnPrint_Click
            // working before any query result is bound.
            dgvSettlRecord.DataSource = new DataTable();
        }

        /// <summary>
        /// 列出本次就诊（insuAdmObj.admID）在平台保存的有效结算记录（已撤销的不列出）
        /// </summary>
        public SettlementChecklist(JObject insuAdmObj) : this()
        {
            string sqlStr = "SELECT * FROM BS_MedInsuSettlement WHERE billType = 1 and ValidFlag = 1 and Hospital_Dr = @hospitalDr and Adm_Dr = @admDr ORDER BY ID";
            // int.Parse throws if admID is not numeric.
            JObject sqlParams = new JObject { { "@hospitalDr", Global.inf.hospitalDr }, { "@admDr", int.Parse(JsonHelper.getDestValue(insuAdmObj, "admID")) } };
            JObject joResult = mIS.QuerySettlementInfo(new JObject { { "sqlStr", sqlStr }, { "sqlParams", sqlParams } });
            string sErr;
            // The exception reaches whoever creates the form.
            if (JsonHelper.parseIrisRtnValue(joResult, out sErr) != 0)
            {
                throw new Exception("查询结算记录失败：" + sErr);
            }
            dgvSettlRecord.DataSource = joResult["result"]["data"].ToObject<DataTable>();
        }

        /// <summary>
        /// 打印所选结算记录（未选时第一条），打印后关闭窗口。只有一条记录时 AgentFun 以 (null, null)
        /// 直接调用，窗口未显示。本机没有打印机时打印到文件：Print\结算ID.png（页面）和 .txt（页面文字）。
        /// </summary>
        public void btnPrint_Click(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)dgvSettlRecord.DataSource;
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("没有可打印的结算记录");
                return;
            }
            DataRow row = dgvSettlRecord.CurrentRow == null ? dt.Rows[0] : ((DataRowView)dgvSettlRecord.CurrentRow.DataBoundItem).Row;
            // There is one slot for the title and one per column, e.g. 12 columns give 13 lines.
            printLines = new string[dt.Columns.Count + 1];
            printLines[0] = "医保结算清单";
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // row[i] reads by ordinal, so it pairs with column i; DBNull prints as an empty
                // string.
                printLines[i + 1] = dt.Columns[i].ColumnName + "：" + row[i].ToString();
            }
            if (printDocument.PrinterSettings.IsValid)
            {
                printDocument.Print();
            }
            else
            {
                // The path has no extension yet; SettlementID 1001 gives Print\1001.png and
                // Print\1001.txt under Global.curEvt.path.
                string file = Path.Combine(Global.curEvt.path, "Print", row["SettlementID"].ToString());
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                // 827×1169 pixels is A4 at 100 dpi; the margin rectangle leaves 50 pixels on every
                // side (50+727+50=827, 50+1069+50=1169).
                using (Bitmap page = new Bitmap(827, 1169))
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    printDocument_PrintPage(printDocument, new PrintPageEventArgs(g, new Rectangle(50, 50, 727, 1069), new Rectangle(0, 0, 827, 1169), null));
                    page.Save(file + ".png");
                }
                File.WriteAllLines(file + ".txt", printLines);
            }
            DialogResult = DialogResult.OK;
        }

        private void printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Lines start at the top margin and advance by the font height plus 4. HasMorePages is
            // never set, so output is one page.
            float y = e.MarginBounds.Top;
            foreach (string line in printLines)
            {
                e.Graphics.DrawString(line, Font, Brushes.Black, e.MarginBounds.Left, y);
                y += Font.GetHeight(e.Graphics) + 4;
            }
        }
    }
}
