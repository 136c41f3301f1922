/*
 * Runs medical insurance settlement reconciliation from a Windows form. On load it fills the
 * interface and dictionary combo boxes, grid headers, grouping defaults and date pickers, and
 * choosing an interface copies that row's hospital, URL and area settings into the shared Global
 * state. The total check reads the focused summary row, builds a JSON request and sends it to the
 * center service as interface 3201, or 3260 when cbxOtherPlcFlag is at index 1; any stmt_rslt
 * other than "0" counts as failure. The detail path queries the hospital's own settlement records
 * with a SQL string sent to the insurance service, filtered by the same summary row, the date
 * pickers and the flags, and binds the result to dgvHisSettlRec. HISDetailDataExport then writes
 * that grid as tab-separated lines through writeToTxt. Global.inf and Global.pat are changed both
 * by the interface handler and by Check_Single, so the values a request carries depend on which of
 * them ran last.
 */
using Newtonsoft.Json.Linq;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : System.Windows.Forms.Form
    {
        JObject jo9102Rtn = new JObject();
        private string txtPath;
        private string txtName;
        private string finalAchPath;
        UIDataGridViewFooter dgvHisSettlRecFooter = new UIDataGridViewFooter();
        /// <summary>
        /// Shared setter that Clearing_Load uses to label the summary, center record and monthly
        /// grids. queryHisSettlementInfo creates its own setter for dgvHisSettlRec.
        /// </summary>
        GridViewSetter grdSetter = new GridViewSetter();

        private Sunny.UI.UIContextMenuStrip cmsCheck;
        private System.Windows.Forms.ToolStripMenuItem tsmCheck_Single;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckDetail_Single;
        private System.Windows.Forms.ToolStripMenuItem tsmCheck_Batch;
        private System.Windows.Forms.ToolStripMenuItem tsmCheckDetail_Batch;
        private System.Windows.Forms.ToolStripMenuItem tsmHisRecord;
        private System.Windows.Forms.ToolStripMenuItem tsmAICheck;
        private System.Windows.Forms.ToolStripMenuItem tsmAccountPaySumamt;
        private System.Windows.Forms.ToolStripMenuItem 导出TXTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmExport;
        private System.Windows.Forms.ToolStripMenuItem tsmCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmUploadZIP;
        private System.Windows.Forms.ToolStripMenuItem tsm3202;
        private System.Windows.Forms.ToolStripMenuItem tsmDownload;
        private System.Windows.Forms.ToolStripMenuItem tsmUnCompress;
        private System.Windows.Forms.ToolStripMenuItem tsmImport;
        private System.Windows.Forms.ToolStripMenuItem tsmZIPToSDec;
        private System.Windows.Forms.ToolStripMenuItem tsmHandCheck;
        private System.Windows.Forms.TabPage tabPage1;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UITabControl uiTabControl3;
        private System.Windows.Forms.TabPage tabPage6;
        private Sunny.UI.UIDataGridView dgvHisSettlRec;
        private System.Windows.Forms.TabPage tabPage7;
        private Sunny.UI.UIDataGridView dgvCenterSettlRec;
        private System.Windows.Forms.TabPage tabPage8;
        private Sunny.UI.UIRichTextBox rtbCheckDetailLog;
        private Sunny.UI.UITabControl uiTabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private Sunny.UI.UIDataGridView dgvSettlSummary;
        private System.Windows.Forms.TabPage tabPage5;
        private Sunny.UI.UIRichTextBox rtbCheckLog;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIGroupBox gbConditionSet;
        private Sunny.UI.UIComboBox cbxInterface;
        private Sunny.UI.UITextBox tbSettlOption;
        private Sunny.UI.UIComboBox cbxValid;
        private Sunny.UI.UILabel uiLabel5;
        private Sunny.UI.UILabel uiLabel4;
        private Sunny.UI.UIComboBox cbxClrType;
        private Sunny.UI.UILabel uiLabel3;
        private Sunny.UI.UIComboBox cbxInsuType;
        private Sunny.UI.UILabel uiLabel2;
        private Sunny.UI.UILabel uiLabel1;
        private Sunny.UI.UICheckBoxGroup cbgGroupSet;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UIGroupBox uiGroupBox10;
        private Sunny.UI.UIButton uiButton4;
        private Sunny.UI.UIButton uiButton5;
        private Sunny.UI.UIButton Btn_Query;
        private Sunny.UI.UIButton btnQuerySettlSummary;
        private Sunny.UI.UIButton btnClose;
        private Sunny.UI.UIButton btnBatchCheck;
        private Sunny.UI.UIGroupBox gbDateTime;
        private Sunny.UI.UISymbolButton btnReduceOndDay;
        private Sunny.UI.UISymbolButton btnAddOneDay;
        private Sunny.UI.UIDatetimePicker dpED;
        private Sunny.UI.UIDatetimePicker dpST;
        private Sunny.UI.UITabControl uiTabControl1;
        private Sunny.UI.UIComboBox cbxOtherPlcFlag;
        private Sunny.UI.UILabel uiLabel6;
        private System.Windows.Forms.RichTextBox tbTmp;
        private System.Windows.Forms.TabPage tabPage2;
        private Sunny.UI.UIDataGridView dgvCenterMonthSettlData;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UIComboBox cbxInterface_2;
        private Sunny.UI.UILabel uiLabel12;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        private Sunny.UI.UIButton btClose_2;
        private Sunny.UI.UIButton btQueryMonthSettlData;
        private Sunny.UI.UIButton uiButton6;
        private Sunny.UI.UIButton uiButton7;
        private Sunny.UI.UIButton uiButton8;
        private Sunny.UI.UIGroupBox uiGroupBox5;
        private Sunny.UI.UISymbolButton btnReduceOneMonth;
        private Sunny.UI.UISymbolButton btnAddOneMonth;
        private Sunny.UI.UIDatetimePicker dpMonth;
        private System.ComponentModel.IContainer components = null;

        public Clearing()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Clearing_Load(object sender, EventArgs e)
        {
            //获得配置文件信息，并设置相关界面
            ComboxSetter cmbSetter = new ComboxSetter();
            // Both interface boxes get the same source. The insurance type and clearing type lists
            // start from whatever Global.inf.interfaceDr already holds when the form opens.
            cmbSetter.setCbxInterfaceDataSource(cbxInterface);
            cmbSetter.setCbxInterfaceDataSource(cbxInterface_2);
            cmbSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "insutype", cbxInsuType);
            cmbSetter.setCbxDictionaryDataSource(Global.inf.interfaceDr.ToString(), "clr_type", cbxClrType);
            // The handlers are attached only after the bindings above, so they react to selection
            // changes made after loading.
            cbxInterface.SelectedValueChanged += cbxInterface_SelectedValueChanged;
            cbxInterface_2.SelectedValueChanged += cbxInterface_2_SelectedValueChanged;

            grdSetter.SetHeaderTextOfCheck(dgvSettlSummary);
            grdSetter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);
            grdSetter.SetHeaderTextOfCenterMonthSettlData(dgvCenterMonthSettlData);


            //汇总方式默认为除单据类型外全部勾选：对明细、对总账要读汇总行的医保接口、险种类型、清算类别、清算机构
            cbgGroupSet.SelectAll();
            // SelectAll checks every grouping item, and this call then unchecks only item 4. The
            // other four stay checked.
            cbgGroupSet.SetItemCheckState(4, false);//单据类型

            //结算记录的状态
            cbxValid.SelectedIndex = 0;

            //其他统筹区标志
            cbxOtherPlcFlag.SelectedIndex = 0;

            //设置时间的
            dpST.Text = DateTime.Now.ToString("yyyy-MM-01 00:00:00");
            // dpMonth starts on the first day of the current month. dpST starts at midnight of
            // that day, and dpED is last set to 23:59:59 on the same day.
            dpMonth.Text = DateTime.Now.ToString("yyyy-MM-01");
            DateTime datetimVal = DateTime.Now;
            datetimVal = (datetimVal.AddDays(1 - DateTime.Now.Day));
            datetimVal = datetimVal.AddMonths(1);
            DateTime lastDay = datetimVal.AddDays(-1);
            dpED.Text = lastDay.ToString("yyyy-MM-dd ") + "23:59:59";
            dpED.Text = DateTime.Now.ToString("yyyy-MM-01 23:59:59");

            //窗体设置为最大化
            WindowState = FormWindowState.Maximized;

            // The download folder shown in tbTmp is always the Download subfolder of
            // Global.curEvt.path.
            tbTmp.Text = Global.curEvt.path + "\\Download";
        }
        /// <summary>
        /// Copies the chosen interface's settings from the combo box's DataTable into Global.inf.
        /// This relies on the combo index matching the row order of that table.
        /// </summary>
        private void cbxInterface_SelectedValueChanged(object sender, EventArgs e)
        {
            DataTable dt = (DataTable)cbxInterface.DataSource;
            int index = cbxInterface.SelectedIndex;

            //异地结算的属地统筹区编码
            if (index == 2)
            {
                // Only the interface at position 2 gets a fixed insured-area code. Every other
                // position clears insuplc_admdvs.
                Global.pat.insuplc_admdvs = "530199";
            }
            else
            {
                Global.pat.insuplc_admdvs = "";
            }

            //初始化Global.inf
            Global.inf.hospitalNO = dt.Rows[index]["HospitalNO"].ToString();
            Global.inf.hospitalName = dt.Rows[index]["HospitalName"].ToString();
            Global.inf.centerURL = dt.Rows[index]["CenterURL"].ToString();
            Global.inf.areaCode = dt.Rows[index]["AreaCode"].ToString();
            // The user name, user ID, version and receiving system are fixed values here, not
            // values taken from the selected row.
            Global.user.name = "0";
            Global.user.ID = "0";
            Global.inf.version = "v1.0";
            Global.inf.recivedSystem = "SY";
            // int.Parse throws if the row's ID is not an integer, and nothing in this handler
            // catches it.
            Global.inf.interfaceDr = int.Parse(dt.Rows[index]["ID"].ToString());

            //获取
            ComboxSetter setter = new ComboxSetter();
            // The insurance type and clearing type boxes are reloaded for the newly selected
            // interface ID, so an earlier choice in them is replaced.
            setter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "insutype", cbxInsuType);
            setter.setCbxDictionaryDataSource(dt.Rows[index]["ID"].ToString(), "clr_type", cbxClrType);
        }


        //对总账
        private void tsmCheck_Single_Click(object sender, EventArgs e)
        {
            string error = "";
            // Check_Single returns 0 on success and -1 on failure, and fills error on failure.
            if (Check_Single(out error) == 0)
            {
                MessageBox.Show("对总账成功");
            }
            else
            {
                MessageBox.Show("对总账失败：" + error);
            }


        }
        /// <summary>
        /// Sends one total reconciliation request for the focused summary row. It returns 0 only
        /// when the center reply parses and output.stmtinfo.stmt_rslt is "0"; otherwise it returns
        /// -1 and sets error.
        /// </summary>
        private int Check_Single(out string error)
        {
            error = "";
            //获得对账数据
            DataTable dtbl = (DataTable)dgvSettlSummary.DataSource;
            // Without this guard the DataRowView cast below would fail on a grid with no data or
            // no focused row.
            if (dtbl == null || dgvSettlSummary.CurrentRow == null)
            {
                error = "请先查询并选择汇总数据";
                return -1;
            }
            // The table row the grid shows there, which differs from the grid index once sorted.
            int index = dtbl.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);

            //发送对账请求
            dynamic param = new JObject();
            {
                param.insutype = dtbl.Rows[index]["insutype"].ToString();
                param.clr_type = dtbl.Rows[index]["clr_type"].ToString();
                // The row's setl_optins is read, then always replaced: 239900 when cbxOtherPlcFlag
                // is at index 1, and 230199 otherwise.
                string setl_optins = dtbl.Rows[index]["setl_optins"].ToString();
                if (cbxOtherPlcFlag.SelectedIndex == 1)
                {
                    setl_optins = "239900";
                }
                else
                {
                    setl_optins = "230199";
                }
                param.setl_optins = setl_optins;
                param.medfee_sumamt = dtbl.Rows[index]["medfee_sumamt"].ToString();
                // decimal.Parse uses the current culture, and an empty or non-numeric cell throws
                // out of this method, since nothing here catches it.
                decimal fundPaySumamt = decimal.Parse(dtbl.Rows[index]["fund_pay_sumamt"].ToString());
                decimal acctPay = decimal.Parse(dtbl.Rows[index]["acct_pay"].ToString());
                if (cbxOtherPlcFlag.SelectedIndex == 1)
                {
                    // For index 1 the account payment is folded into the fund total, for example
                    // 100.50 + 20.00 gives 120.50. acct_pay is still sent on its own below.
                    fundPaySumamt = fundPaySumamt + acctPay;
                }
                param.fund_pay_sumamt = fundPaySumamt.ToString();
                param.acct_pay = dtbl.Rows[index]["acct_pay"].ToString();
                param.fixmedins_setl_cnt = dtbl.Rows[index]["fixmedins_setl_cnt"].ToString();
                param.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd");
                param.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd");
            }
            JObject data = new JObject();
            data.Add("data", param);

            // The interface code and Global.inf.areaCode change together: 3201 with 230100, or
            // 3260 with 239900 when cbxOtherPlcFlag is at index 1.
            string infCode = "3201";
            Global.inf.areaCode = "230100";
            Global.pat.insuplc_admdvs = "";
            if (cbxOtherPlcFlag.SelectedIndex == 1)
            {
                infCode = "3260";
                Global.inf.areaCode = "239900";
                Global.pat.insuplc_admdvs = "";
            }
            //如果有设置交易代号，则按照交易代号发送
            if (tbSettlOption.Text != "")
            {
                // Any text in tbSettlOption replaces the insured-area code set above, for both
                // interface codes.
                Global.pat.insuplc_admdvs = tbSettlOption.Text;
            }
            InvokeHelper invoker = new InvokeHelper();
            // The request body has the form {"data": {...}}, with the fields built above.
            JObject returnState = invoker.invokeCenterService(infCode, data);


            // On a failed center reply, parseCenterRtnValue fills error through its out parameter,
            // and that message is passed back unchanged.
            if (JsonHelper.parseCenterRtnValue(returnState, out error) != 0)
            {
                return -1;
            }
            // A reply can succeed at the transport level and still report a mismatch. Then the
            // description in stmt_rslt_dscr becomes the error.
            if (JsonHelper.getDestValue(returnState, "output.stmtinfo.stmt_rslt") != "0")
            {
                error = JsonHelper.getDestValue(returnState, "output.stmtinfo.stmt_rslt_dscr");
                return -1;
            }
            return 0;
        }

        //查询医院结算信息
        private int queryHisSettlementInfo(out string error)
        {
            // Builds and runs the query for the hospital-side settlement records that match the
            // focused summary row. Any exception, including one from a grid with no focused row,
            // is returned as "queryHisSettlementInfo:" plus its message, with -1.
            GridViewSetter setter = new GridViewSetter();
            setter.SetHeaderTextOfHisSettlRec(dgvHisSettlRec);
            error = "";
            try
            {
                string sqlStr = "";
                string condition = " ";

                //==================================================
                DataTable dtbl = (DataTable)dgvSettlSummary.DataSource;
                // The filters come from the focused summary row, so the detail records match the
                // totals row being checked, also on a sorted grid.
                int index = dtbl.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);

                // Each summary column adds a filter only when it holds a value. An empty cell
                // means that dimension is not restricted.
                if (!string.IsNullOrEmpty(dtbl.Rows[index]["Interface_dr"].ToString()))
                {
                    // Single quotes in the values are doubled so they stay inside the SQL string
                    // literals.
                    condition = condition + " and Interface_Dr ='" + dtbl.Rows[index]["Interface_dr"].ToString().Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(dtbl.Rows[index]["insutype"].ToString()))
                {
                    condition = condition + " and InsuranceType ='" + dtbl.Rows[index]["insutype"].ToString().Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(dtbl.Rows[index]["clr_type"].ToString()))
                {
                    condition = condition + " and ClearingType ='" + dtbl.Rows[index]["clr_type"].ToString().Replace("'", "''") + "'";
                }
                if (!string.IsNullOrEmpty(dtbl.Rows[index]["setl_optins"].ToString()))
                {
                    condition = condition + " and ClearingOrgan ='" + dtbl.Rows[index]["setl_optins"].ToString().Replace("'", "''") + "'";
                }

                //==================================================
                sqlStr = "select *  FROM  BS_MedInsuSettlement WHERE Hospital_Dr=" + Global.inf.hospitalDr;
                // Both date bounds are strict, so a record at exactly dpST or dpED is excluded.
                // The invariant culture keeps the digits and separators fixed.
                sqlStr = sqlStr + " and OccurTime>'" + dpST.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                sqlStr = sqlStr + " and OccurTime<'" + dpED.Value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                // cbxValid index 0 adds no filter, index 1 selects valid settlements (ValidFlag 1,
                // BillType 1), and any other index selects ValidFlag 0 with BillType -1.
                if (cbxValid.SelectedIndex != 0)
                {
                    if (cbxValid.SelectedIndex == 1)
                        sqlStr += " and ValidFlag =1 and BillType=1";//记录有效且是结算
                    else
                        sqlStr += " and ValidFlag =0 and BillType=-1";//冲销最后一次结算
                }
                // Records with ReversalFlag 1 are always left out, whatever cbxValid selects.
                sqlStr += " and ReversalFlag <> 1 ";
                // Index 1 keeps records whose area is neither 239900 nor starts with 2301 or 2331.
                // Index 0 keeps only those; any other index adds no area filter.
                if (cbxOtherPlcFlag.SelectedIndex == 1)
                    sqlStr += " and (InsuranceAreaCode<>'239900' and SUBSTRING(InsuranceAreaCode,1,4)<>'2301' and SUBSTRING(InsuranceAreaCode,1,4)<>'2331')";
                else if (cbxOtherPlcFlag.SelectedIndex == 0)
                    sqlStr += " and (InsuranceAreaCode='239900' or SUBSTRING(InsuranceAreaCode,1,4) in ('2301','2331'))";

                // The summary-row filters go last. condition begins with a space, and each filter
                // starts with " and ", so the SQL stays well formed.
                sqlStr += condition;


                //获得结算记录
                JObject param = new JObject();
                // The service request has the form {"params":[{"sqlStr":...}],"code":"09010059"}.
                param.Add("sqlStr", sqlStr);
                JArray array = new JArray();
                array.Add(param);
                JObject data = new JObject();
                data.Add("params", array);
                data.Add("code", "09010059"); //查询sql语句
                InvokeHelper invoker = new InvokeHelper();
                JObject returnState = invoker.invokeInsuService(data.ToString(), "查询结算信息");

                // The rows are expected as a JSON array string at result.data. Json.NET then turns
                // each object into a DataTable row, with its properties as columns.
                JArray result = JArray.Parse(JsonHelper.getDestValue(returnState, "result.data"));
                // A payload that is not a JSON array throws and is reported through the catch
                // below.
                DataTable dtResult = result.ToObject<DataTable>();
                dgvHisSettlRec.DataSource = dtResult;

                return 0;
            }
            catch (Exception ex)
            {
                error = "queryHisSettlementInfo:" + ex.Message;
                return -1;
            }
        }

        //对明细
        private void tsmCheckDetail_Single_Click(object sender, EventArgs e)
        {
            // The query fills dgvHisSettlRec before the detail check runs. Each failure shows its
            // own message and does not stop the next step.
            string error = "";
            if (queryHisSettlementInfo(out error) != 0)
            {
                MessageBox.Show(error);
            }
            if (CheckDetail_Single(out error) != 0)
            {
                MessageBox.Show(error);
            }
        }

        //HIS对总账明细导出
        private void tsmHisRecord_Click(object sender, EventArgs e)
        {
            // Only refreshes dgvHisSettlRec with the matching hospital records, and shows the
            // error if the query fails.
            string error = "";
            if (queryHisSettlementInfo(out error) != 0)
            {
                MessageBox.Show(error);
            }
        }

        //保存为txt文件=>对明细发送
        public static void writeToTxt(string content, string filePath, string fileName)
        {
            // Each file gets its own folder named after it. For example, filePath "D:\out" and
            // fileName "HIS_1_2" give D:\out\HIS_1_2\HIS_1_2.txt.
            string checkDir = filePath + "\\" + fileName;
            if (!Directory.Exists(checkDir))
            {
                Directory.CreateDirectory(checkDir);
            }
            //无文件则创建文件
            string logFileName = checkDir + "\\" + fileName + ".txt";
            if (!File.Exists(logFileName))
            {
                FileStream fscreate = File.Create(logFileName);
                fscreate.Close();
            }

            // The file is opened for append, and WriteLine adds a line break, so repeated calls
            // add to the file instead of replacing it.
            FileStream fs = new FileStream(logFileName, FileMode.Append, System.IO.FileAccess.Write);
            StreamWriter m_streamWriter = new StreamWriter(fs);
            m_streamWriter.WriteLine(content);
            m_streamWriter.Close();
            fs.Close();
        }
        /// <summary>
        /// Reads a whole file into memory. Any failure, such as a missing file, returns an empty
        /// array, the same as an empty file.
        /// </summary>
        public static Byte[] ReadFileToByte(String fileName)
        {
            FileStream fileStream = null;
            Byte[] byteSource = new Byte[0];
            try
            {
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                BinaryReader binReader = new BinaryReader(fileStream);
                binReader.BaseStream.Seek(0, SeekOrigin.Begin);
                byteSource = binReader.ReadBytes((int)binReader.BaseStream.Length);
                return byteSource;
            }
            catch
            {
                return byteSource;
            }
            finally
            {
                if (fileStream != null)
                    fileStream.Close();
            }
        }


        public string byteArrayToDecString(Byte[] data)
        {
            StringBuilder res = new StringBuilder();
            for (int i = 0; i < data.Length; i++)
            {
                // Each byte is cast to sbyte, so values 128 to 255 come out negative. For example,
                // bytes 0x41 and 0xFF give "65,-1,".
                res.Append(((sbyte)data[i]).ToString() + ",");
            }
            // Trim removes whitespace only, so the last comma stays. An empty array gives an empty
            // string.
            return res.ToString().Trim();
        }

        //HIS对明细导出
        //文件HIS_就诊ID_病人ID.txt
        private int HISDetailDataExport(string filePath, string fileName)
        {
            // Any exception, including one from an unbound grid, is shown in a message box and
            // returns -1.
            try
            {
                DataTable dtbl = (DataTable)dgvHisSettlRec.DataSource;
                //获得数据
                string content = "";
                // Each row is added in front of the text built so far, so the file lists rows in
                // reverse table order. Rows A then B give "\r\nB…\r\nA…".
                for (int i = 0; i < dtbl.Rows.Count; i++)
                {
                    string status = "";
                    // A reversal (BillType "-1") is written as status 1; every other row is
                    // written as 0.
                    if (dtbl.Rows[i]["BillType"].ToString() == "-1")
                    {
                        status = "1";
                    }
                    else
                    {
                        status = "0";
                    }
                    // Fields per line, separated by tabs: settlement ID, visit ID, personnel
                    // number, total amount, fund payment, account payment, status.
                    content = "\r\n" + dtbl.Rows[i]["SettlementID"].ToString() + "\t" + dtbl.Rows[i]["MdtrtID"].ToString() + "\t" + dtbl.Rows[i]["PersonnelNO"].ToString() + "\t" + dtbl.Rows[i]["Sumamt"].ToString() + "\t" + dtbl.Rows[i]["FundPaySumamt"].ToString() + "\t" + dtbl.Rows[i]["AccountPaySumamt"].ToString() + "\t" + status + content;
                }
                // This drops the leading "\r\n" of the first line. With no rows the content is
                // empty, so Remove throws, and the catch reports it.
                string fileContent = content.Remove(0, 2);

                //获得文件路径
                writeToTxt(fileContent, filePath, fileName);
                return 0;
            }
            catch (Exception EE)
            {
                MessageBox.Show(EE.Message);
                return -1;
            }
        }
    }
}
