/*
 * Reconciles hospital (HIS) settlement records against files and services from the insurance
 * center. The center detail flow is one chain: checkDetail returns file info, downloadTxt fetches
 * the file and returns JSON with its path, and the path is parsed into dgvCenterSettlRec. The
 * context-menu check then compares settlement IDs in both directions between dgvHisSettlRec and
 * dgvCenterSettlRec, marking rows that have no match. Btn_Query builds an aggregate SQL statement
 * from the filter controls and sends it to the insurance service. The result is bound to
 * dgvSettlSummary, and the monthly query fills dgvCenterMonthSettlData from center service 5261.
 * The second interface combo box writes the chosen interface's values into the shared Global.inf
 * object.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        #region 导入中心明细数据到界面dgvCenterSetlRec
        /// <summary>
        /// Returns 0 on success, or -1 with the exception text in outParam. The grid's DataSource
        /// is replaced only after every line is parsed, so a failing import leaves the previous
        /// rows on screen.
        /// </summary>
        private int importToDgvCenterSetlRec(string fileName, out string outParam)
        {
            outParam = "";
            try
            {
                //设置列头
                GridViewSetter gridViewSetter = new GridViewSetter();
                // Runs before the file is read, so the headers are already applied even when the
                // import later fails.
                gridViewSetter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);

                //读取对账文件
                string[] lines = System.IO.File.ReadAllLines(fileName, Encoding.Default);

                //定义DataTable
                DataTable dataTable = new DataTable();
                // sn holds the 1-based line number. P1 to P47 hold the 47 tab-separated fields as
                // text, and tsmAICheck_Click reads the settlement ID from P1.
                dataTable.Columns.Add("sn", typeof(string));
                dataTable.Columns.Add("P1", typeof(string));
                dataTable.Columns.Add("P2", typeof(string));
                dataTable.Columns.Add("P3", typeof(string));
                dataTable.Columns.Add("P4", typeof(string));
                dataTable.Columns.Add("P5", typeof(string));
                dataTable.Columns.Add("P6", typeof(string));
                dataTable.Columns.Add("P7", typeof(string));
                dataTable.Columns.Add("P8", typeof(string));
                dataTable.Columns.Add("P9", typeof(string));

                dataTable.Columns.Add("P10", typeof(string));
                dataTable.Columns.Add("P11", typeof(string));
                dataTable.Columns.Add("P12", typeof(string));
                dataTable.Columns.Add("P13", typeof(string));
                dataTable.Columns.Add("P14", typeof(string));
                dataTable.Columns.Add("P15", typeof(string));
                dataTable.Columns.Add("P16", typeof(string));
                dataTable.Columns.Add("P17", typeof(string));
                dataTable.Columns.Add("P18", typeof(string));
                dataTable.Columns.Add("P19", typeof(string));

                dataTable.Columns.Add("P20", typeof(string));
                dataTable.Columns.Add("P21", typeof(string));
                dataTable.Columns.Add("P22", typeof(string));
                dataTable.Columns.Add("P23", typeof(string));
                dataTable.Columns.Add("P24", typeof(string));
                dataTable.Columns.Add("P25", typeof(string));
                dataTable.Columns.Add("P26", typeof(string));
                dataTable.Columns.Add("P27", typeof(string));
                dataTable.Columns.Add("P28", typeof(string));
                dataTable.Columns.Add("P29", typeof(string));

                dataTable.Columns.Add("P30", typeof(string));
                dataTable.Columns.Add("P31", typeof(string));
                dataTable.Columns.Add("P32", typeof(string));
                dataTable.Columns.Add("P33", typeof(string));
                dataTable.Columns.Add("P34", typeof(string));
                dataTable.Columns.Add("P35", typeof(string));
                dataTable.Columns.Add("P36", typeof(string));
                dataTable.Columns.Add("P37", typeof(string));
                dataTable.Columns.Add("P38", typeof(string));
                dataTable.Columns.Add("P39", typeof(string));

                dataTable.Columns.Add("P40", typeof(string));
                dataTable.Columns.Add("P41", typeof(string));
                dataTable.Columns.Add("P42", typeof(string));
                dataTable.Columns.Add("P43", typeof(string));
                dataTable.Columns.Add("P44", typeof(string));
                dataTable.Columns.Add("P45", typeof(string));
                dataTable.Columns.Add("P46", typeof(string));
                dataTable.Columns.Add("P47", typeof(string));

                // Every line becomes one row, blank lines included. A line that yields fewer than
                // 47 items throws on the indexing below, and the whole import returns -1.
                for (int i = 0; i < lines.Length; i++)
                {
                    // Split keeps empty fields, so the extra tab only adds one trailing empty
                    // item. For example, a line with 45 tabs (46 fields) becomes 47 items and P47
                    // gets "". A full line with 46 tabs becomes 48 items, and the last one is
                    // ignored.
                    string[] items = (lines[i] + "\t").Split('\t'); //防止自动忽略空白字符
                    DataRow dataRow = dataTable.NewRow();
                    // The number is stored as text because the column type is string.
                    dataRow["sn"] = i + 1;
                    dataRow["P1"] = items[0];
                    dataRow["P2"] = items[1];
                    dataRow["P3"] = items[2];
                    dataRow["P4"] = items[3];
                    dataRow["P5"] = items[4];
                    dataRow["P6"] = items[5];
                    dataRow["P7"] = items[6];
                    dataRow["P8"] = items[7];
                    dataRow["P9"] = items[8];
                    dataRow["P10"] = items[9];
                    dataRow["P11"] = items[10];
                    dataRow["P12"] = items[11];
                    dataRow["P13"] = items[12];
                    dataRow["P14"] = items[13];
                    dataRow["P15"] = items[14];
                    dataRow["P16"] = items[15];
                    dataRow["P17"] = items[16];
                    dataRow["P18"] = items[17];
                    dataRow["P19"] = items[18];
                    dataRow["P20"] = items[19];
                    dataRow["P21"] = items[20];
                    dataRow["P22"] = items[21];
                    dataRow["P23"] = items[22];
                    dataRow["P24"] = items[23];
                    dataRow["P25"] = items[24];
                    dataRow["P26"] = items[25];
                    dataRow["P27"] = items[26];
                    dataRow["P28"] = items[27];
                    dataRow["P29"] = items[28];
                    dataRow["P30"] = items[29];
                    dataRow["P31"] = items[30];
                    dataRow["P32"] = items[31];
                    dataRow["P33"] = items[32];
                    dataRow["P34"] = items[33];
                    dataRow["P35"] = items[34];
                    dataRow["P36"] = items[35];
                    dataRow["P37"] = items[36];
                    dataRow["P38"] = items[37];
                    dataRow["P39"] = items[38];
                    dataRow["P40"] = items[39];
                    dataRow["P41"] = items[40];
                    dataRow["P42"] = items[41];
                    dataRow["P43"] = items[42];
                    dataRow["P44"] = items[43];
                    dataRow["P45"] = items[44];
                    dataRow["P46"] = items[45];
                    dataRow["P47"] = items[46];

                    dataTable.Rows.Add(dataRow);
                }
                // Binding a new DataTable discards whatever the grid showed before.
                dgvCenterSettlRec.DataSource = dataTable;
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "importToDgvCenterSetlRec:" + ex.Message;
                return -1;
            }
        }
        #endregion 导入中心明细数据到界面dgvCenterSetlRec

       /// <summary>
       /// Each step feeds the next through strings, and outParam is reused as both data and error
       /// text. checkDetail's fileInfoStr goes to downloadTxt, downloadTxt's JSON output supplies
       /// "filePath", and that path goes to the import. The first failing step returns -1 with its
       /// own message left in outParam.
       /// </summary>
       private int CheckDetail_Single(out string outParam)
        {
            outParam = "";
            try
            {
                //1、检查明细文件下载
                string fileInfoStr = "";
                if (checkDetail(out fileInfoStr, out outParam) != 0)
                {
                    return -1;
                }
                // Logged only after checkDetail succeeded, together with the file info that is
                // passed on.
                Global.writeLog("checkDetail:" + outParam + "///" + fileInfoStr);

                //2、下载stl文件
                if (downloadTxt(fileInfoStr, out outParam) != 0)
                {
                    return -1;
                }
                // outParam must hold JSON at this point. If it does not, JObject.Parse throws and
                // the catch returns -1 with the "CheckDetail_Single:" prefix.
                fileInfoStr = JsonHelper.getDestValue(JObject.Parse(outParam), "filePath");


                //3、导入下载的结算明细（这里改为dataGridView了，中心明细特殊）
                if (importToDgvCenterSetlRec(fileInfoStr, out outParam) != 0)
                {
                    return -1;
                }
                // On success importToDgvCenterSetlRec has reset outParam to "", so only the prefix
                // is logged.
                Global.writeLog("importToDgvCenterSetlRec:" + outParam);

                return 0;
            }
            catch (Exception ex)
            {
                outParam = "CheckDetail_Single:" + ex.Message;
                return -1;
            }
        }
        #region 表格事件节选
        /// <summary>
        /// 表格行头索引dgvCenterSetlRec
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvRowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            // The sender is cast rather than naming a grid, so one handler can serve any
            // DataGridView. The fixed width of 60 leaves room for the row numbers.
            DataGridView dgv = (DataGridView)sender;
            dgv.RowHeadersWidth = 60;
            // A grid with a single row gets no number. Otherwise the row at index 0 shows "1".
            if (dgv.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// 汇总表格行头索引dgvSettlSummary
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvSettlSummary_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (dgvSettlSummary.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        /// <summary>
        /// 表格行头索引dgvHisSettlRec
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvHisSettlRec_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            if (dgvHisSettlRec.Rows.Count > 1)
                e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
        }

        #endregion 表格事件节选

        /// <summary>
        /// 比较dgv中某列值和输入值，有一条相同则返回0
        /// </summary>
        /// <param name="value"></param>
        /// <param name="colName"></param>
        /// <param name="dgv"></param>
        /// <returns></returns>
        private int compareDataGridView(string value, string colName, Sunny.UI.UIDataGridView dgv)
        {
            // Scans row by row and returns 0 at the first match. It returns -1 for an empty grid
            // or when nothing matches. An exception, such as a missing column or a null cell
            // value, shows a message box and also returns -1, so callers see it as "not found".
            try
            {
                for (int dgvOneRowIndex = 0;
                dgvOneRowIndex < dgv.RowCount;
                dgvOneRowIndex++)
                {
                    // An exact string comparison, so "001" does not match "1" and surrounding
                    // spaces matter.
                    if (dgv.Rows[dgvOneRowIndex].Cells[colName].Value.ToString() == value)
                    {
                        return 0;
                    }
                }
                return -1;
            }
            catch (Exception ex)
            {
                MessageBox.Show("compareDataGridView" + ex.Message);
                return -1;
            }
        }
        #region ContextMenu代码块
        /// <summary>
        /// Makes two passes: HIS IDs looked up in center column P1, then center IDs looked up in
        /// HIS SettlementID. Each unmatched row is painted red and gets one log line. Rows are only
        /// ever set red here, so a row that now matches keeps any earlier colour. Each pass costs
        /// rows times rows comparisons.
        /// </summary>
        private void tsmAICheck_Click(object sender, EventArgs e)
        {
            for (int i=0; i <dgvHisSettlRec.RowCount; i++)
            {
                string value = dgvHisSettlRec.Rows[i].Cells["SettlementID"].Value.ToString();
                string colName = "P1";//中心结算ID在P列
                // An error inside compareDataGridView also returns -1, so the row is marked red
                // after the message box.
                if (compareDataGridView(value, colName, dgvCenterSettlRec) != 0)
                {
                    dgvHisSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    rtbCheckDetailLog.AppendText("HIS结算ID:" + value + "在中心明细中未找到数据！\r\n");
                }
            }

            for (int i = 0; i < dgvCenterSettlRec.RowCount; i++)
            {
                string value = dgvCenterSettlRec.Rows[i].Cells["P1"].Value.ToString();//结算ID P列
                string colName = "SettlementID";
                if (compareDataGridView(value, colName, dgvHisSettlRec) != 0)
                {
                    dgvCenterSettlRec.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                    rtbCheckDetailLog.AppendText("中心结算ID:" + value + "在HIS明细中未找到数据！\r\n");
                }
            }

            return;
        }
        #endregion

        private void tsmCheckDetail_Batch_Click(object sender, EventArgs e)
        {

            return;
        }

        private void tsmAccountPaySumamt_Click(object sender, EventArgs e)
        {
            // Relies on the grid being bound to a DataTable, so each row's bound item is a
            // DataRowView. With no current row, CurrentRow is null and the access throws.
            DataRow currentRow = ((DataRowView)dgvHisSettlRec.CurrentRow.DataBoundItem).Row;

            MessageBox.Show(currentRow["AccountPaySumamt"].ToString());
        }

        private void btnAddOneDay_Click(object sender, EventArgs e)
        {
            // Both ends move together, so the span stays the same. For example, a one-day range
            // starting on the 1st becomes one starting on the 2nd.
            dpST.Value = dpST.Value.AddDays(1);
            dpED.Value= dpED.Value.AddDays(1);
        }

        private void btnReduceOndDay_Click(object sender, EventArgs e)
        {
            dpST.Value = dpST.Value.AddDays(-1);
            dpED.Value = dpED.Value.AddDays(-1);
        }

        /// <summary>
        /// Collects the start positions of non-overlapping matches, because the search resumes
        /// after each match. For example, "aaaa" with "aa" gives [0, 2], not [0, 1, 2]. An empty
        /// inputStr gives an empty list.
        /// </summary>
        private ArrayList getIndexArray(string inputStr, string findStr)
        {
            ArrayList arr = new ArrayList();
            int i = 0;
            while (i < inputStr.Length)
            {
                int index = inputStr.IndexOf(findStr, i);
                if (index >= 0)
                {
                    arr.Add(index);
                    i = index + findStr.Length;
                }
                else
                {
                    break;
                }
            }
            return arr;
        }

        private void tsmHandCheck_Click(object sender, EventArgs e)
        {
            // 1. 解析Json字段
            JObject jObj= JObject.Parse(rtbCheckDetailLog.Text);

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject rltObj = invokeHelper.invokeCenterService("3201", jObj.ToString());

            return;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 1、查询结算信息
        /// <summary>
        /// Each amount is multiplied by BillType, so a bill of 100 with BillType 1 and its
        /// counterpart of 100 with BillType -1 add up to 0. count(*) still counts both rows.
        /// </summary>
        private void Btn_Query_Click(object sender, EventArgs e)
        {
            DataTable dtInterface = (DataTable)cbxInterface.DataSource;
            int currentInterfaceRow = cbxInterface.SelectedIndex;

            // 1、查询医保结算信息
            String sql = "SELECT SUM(BillType*Sumamt) AS medfee_sumamt,count(*) AS fixmedins_setl_cnt,SUM(BillType*PersonCashPay) AS cash_payamt,  ";
            sql += " SUM(billType*AccountPaySumamt) AS acct_pay,SUM(BillType*FundPaySumamt) AS fund_pay_sumamt ";

            // Each ticked grouping box, at indexes 0 to 4, adds the same column to the select list
            // and to the group list with a trailing comma, keeping the two lists aligned.
            string groupBySql = " Group By";
            if (cbgGroupSet.GetItemCheckState(0))
            {
                sql += ",Interface_Dr";
                groupBySql += " Interface_Dr,";
            }

            if (cbgGroupSet.GetItemCheckState(1))
            {
                sql += ",InsuranceType as insutype";
                groupBySql += " InsuranceType,";
            }

            if (cbgGroupSet.GetItemCheckState(2))
            {
                sql += ",ClearingType as clr_type";
                groupBySql += " ClearingType,";
            }


            if (cbgGroupSet.GetItemCheckState(3))
            {
                sql += ",ClearingOrgan as setl_optins";
                groupBySql += " ClearingOrgan,";
            }

            if (cbgGroupSet.GetItemCheckState(4))
            {
                sql += ",BillType";
                groupBySql += " BillType,";
            }
            // Hospital_Dr and, further down, Interface_Dr come from the DataTable row at the combo
            // box's selected index.
            sql += " FROM BS_MedInsuSettlement WHERE Hospital_Dr=" + dtInterface.Rows[currentInterfaceRow]["HospitalDr"].ToString();

            // Strict > and < compare against the pickers' display text, so records at exactly the
            // boundary values are left out.
            sql += " and OccurTime>'" + dpST.Text+ "'";
            sql += " and OccurTime<'" + dpED.Text + "'";
            // The interface filter applies only when interface grouping (box 0) is also ticked.
            if (cbxInterface.Text != "" && cbgGroupSet.GetItemCheckState(0))
            {
                sql += " and Interface_Dr =" + dtInterface.Rows[currentInterfaceRow]["ID"].ToString();
            }
            if (cbxInsuType.Text != "")
            {
                // A null SelectedValue becomes an empty string here, which gives the filter
                // InsuranceType=''.
                sql += " and InsuranceType ='" + cbxInsuType.SelectedValue?.ToString() + "'";
            }
            if (cbxClrType.Text != "")
            {
                sql += " and ClearingType ='" + cbxClrType.SelectedValue?.ToString() + "'";
            }
            if (tbSettlOption.Text != "")
            {
                // Single quotes are doubled so the typed text stays inside the SQL literal.
                sql += " and ClearingOrgan ='" + tbSettlOption.Text.Replace("'", "''") + "'";
            }
            // Index 0 adds no filter. Index 1 keeps ValidFlag 1 with BillType 1, and any other
            // index keeps ValidFlag 0 with BillType -1.
            if (cbxValid.SelectedIndex != 0)
            {
                if (cbxValid.SelectedIndex == 1) sql += " and ValidFlag =1 and BillType=1 ";
                else sql += " and ValidFlag =0 and BillType=-1";
            }

            // Applied on every query, whatever the other filters are.
            sql += " and ReversalFlag <> 1 ";

            // 下拉框，全部-异地、异地-本市、本市-本市
            if (cbxOtherPlcFlag.SelectedIndex == 1) //异地结算
                sql += " and (InsuranceAreaCode<>'239900' and SUBSTRING(InsuranceAreaCode,1,4)<>'2301' and SUBSTRING(InsuranceAreaCode,1,4)<>'2331')";
            else if (cbxOtherPlcFlag.SelectedIndex == 0)//本地结算
                sql += " and (InsuranceAreaCode='239900' or SUBSTRING(InsuranceAreaCode,1,4) in ('2301','2331'))";

            // With no grouping column ticked there is no Group By at all.
            groupBySql = groupBySql.EndsWith(",") ? groupBySql.Remove(groupBySql.Length - 1, 1) : "";
            // The trailing comma has already been trimmed, so " Group By InsuranceType, BillType,"
            // becomes " Group By InsuranceType, BillType". The clause is appended last because it
            // must follow every WHERE condition.
            sql += groupBySql;

            //4.2.0结算数据统计调用新函数
            JObject sqlJo = new JObject();
            // The request body becomes {"params":[{"sqlStr":...}],"code":"09010061"}.
            sqlJo.Add("sqlStr", sql);
            JArray   sqlArray = new JArray();
            sqlArray.Add(sqlJo);
            JObject item = new JObject();
            item.Add("params", sqlArray);
            item.Add("code", "09010061");

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject outPut = invokeHelper.invokeInsuService(item.ToString(), "查询汇总结算信息");

            // 1.提取关键数据表格显示
            DataTable dataTable = (DataTable)outPut["result"]["data"].ToObject(typeof(DataTable));
            dgvSettlSummary.DataSource = dataTable;
            // Clears the detail grid so it no longer shows rows from an earlier summary.
            dgvHisSettlRec.DataSource = null;
            return;
        }
        #endregion

        #region 结算汇总信息双击查询医保服务器
        private void dgvSettlSummary_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Any double-click, on any cell, runs the query. Only a failure is reported, using the
            // message left in outParam.
            if (queryHisSettlementInfo(out string outParam) != 0)
            {
                MessageBox.Show(outParam);
            }


            return;
        }
        #endregion

        private void btClose_2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btQueryMonthSettlData_Click(object sender, EventArgs e)
        {
            // 1.获取格式化表格
            grdSetter.SetHeaderTextOfCenterMonthSettlData(dgvCenterMonthSettlData);

            // 2.查询
            JObject pJson = new JObject();
            // The picker's full date is sent, day included. It is not forced to the first of the
            // month.
            pJson.Add("begndate", dpMonth.Value.ToString("yyyy-MM-dd"));

            JObject item = new JObject();
            item.Add("data", pJson);

            InvokeHelper invokeHelper = new InvokeHelper();
            JObject rltJson = invokeHelper.invokeCenterService("5261", item);
            string outParam;
            // 1.解析外层
            if (JsonHelper.parseCenterRtnValue(rltJson, out outParam) != 0)
            {
                MessageBox.Show(outParam);
                return;
            }

            // output.data is read back as a string and then parsed as a JSON array, one array
            // element per row.
            JArray jCenterOutData = JArray.Parse(JsonHelper.getDestValue(rltJson, "output.data"));
            DataTable dataTable = (DataTable)jCenterOutData.ToObject(typeof(DataTable));
            dgvCenterMonthSettlData.DataSource = dataTable;

            return;
        }

        private void btnAddOneMonth_Click(object sender, EventArgs e)
        {
            // AddMonths clamps the day, so January 31 plus one month becomes the last day of
            // February.
            dpMonth.Value = dpMonth.Value.AddMonths(1);
        }

        private void btnReduceOneMonth_Click(object sender, EventArgs e)
        {
            dpMonth.Value = dpMonth.Value.AddMonths(-1);
        }


        //中心对账设置cbxInterface赋值
        private void cbxInterface_2_SelectedValueChanged(object sender, EventArgs e)
        {
            // Every selection change overwrites the shared Global.inf fields with the chosen
            // interface row. version and recivedSystem are fixed literals, not read from the row.
            // int.Parse throws if ID is not integer text.
            DataTable dtInterface = (DataTable)cbxInterface_2.DataSource;
            int currentInterfaceRow = cbxInterface_2.SelectedIndex;
            Global.inf.hospitalNO = dtInterface.Rows[currentInterfaceRow]["HospitalNO"].ToString();
            Global.inf.hospitalName = dtInterface.Rows[currentInterfaceRow]["HospitalName"].ToString();
            Global.inf.centerURL = dtInterface.Rows[currentInterfaceRow]["CenterURL"].ToString();
            Global.inf.areaCode = dtInterface.Rows[currentInterfaceRow]["AreaCode"].ToString();
            Global.inf.version = "v1.0";
            Global.inf.recivedSystem = "SY";
            Global.inf.interfaceDr = int.Parse(dtInterface.Rows[currentInterfaceRow]["ID"].ToString());
        }

        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit dispose. Both paths still reach the base
            // Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
