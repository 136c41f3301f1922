/*
 * The BasicData form's handlers download insurance directory files and dictionaries into local
 * storage, show the downloaded, HIS and center directory grids page by page, map or unmap HIS
 * items, and send single-record updates. For a download, btnDownload_Click chooses a dictionary,
 * single or automatic download from the selected directory-type index. SingleDownload gets a file
 * path from hBus and passes it to DataImoport, and AutoDownload repeats SingleDownload with the
 * version that mIS reports. Each step returns an int code, where 0 is success, plus an out message
 * read through JsonHelper.parseIrisRtnValue or parseCenterRtnValue. The three Update* helpers turn
 * returned records into mIS update calls.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// 单个下载目录数据
        /// </summary>
        /// <param name="ver"></param>
        /// <param name="directoryType"></param>
        /// <param name="uiProcessBar"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public int SingleDownload(string ver, int directoryType, Sunny.UI.UIProcessBar uiProcessBar, out string errorMessage)
        {
            string filePath = string.Empty;
            errorMessage = "";
            int resultValue = -1;
            string methodName = "";
            // The zero-based index from the directory-type radio group picks the method code sent
            // to DownloadDirectory: indexes 0 to 7 each set one code. Index 8, and any other
            // value, leave methodName empty.
            switch (directoryType)
            {
                case 0:
                    methodName = "1301";
                    break;
                case 1:
                    methodName = "1305";
                    break;
                case 2:
                    methodName = "1306";
                    break;
                case 3:
                    methodName = "1307";
                    break;
                case 4:
                    methodName = "1308";
                    break;
                case 5:
                    methodName = "1309";
                    break;
                case 6:
                    methodName = "1310";
                    break;
                case 7:
                    methodName = "1311";
                    break;
                case 8:
                    break;
                default:
                    break;
            }
            try
            {

                // "filePath" is read only when parseIrisRtnValue returns 0. On a nonzero code,
                // errorMessage keeps that call's message and resultValue stays -1.
                JObject downJoparam = hBus.DownloadDirectory(methodName,ver);
                if (JsonHelper.parseIrisRtnValue(downJoparam, out errorMessage) == 0)
                {
                    filePath = downJoparam["filePath"].ToString();
                    DataImoport dataImoport = new DataImoport();
                    // directoryType + 1 turns the zero-based radio index into the value the
                    // importer receives, so index 2 is passed as 3. The same progress bar is
                    // handed on so the importer can update it.
                    JObject jopir = dataImoport.importDataToIrisByTxt(filePath, 50, directoryType + 1, uiProcessBar);
                    if (JsonHelper.parseIrisRtnValue(jopir, out errorMessage) == 0)
                    {
                        resultValue = 0;
                    }
                    else
                    {
                        // The importer's own message is replaced by this fixed text that points to
                        // the log.
                        errorMessage = "导入数据出现错误，请查看日志！";
                    }
                }
                return resultValue;
            }
            catch (Exception ex)
            {
                // A missing "filePath" key also lands here, because ToString is called on a null
                // token. The method then returns -1 with the prefixed exception text.
                errorMessage = "SingleDownload提示:"+ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 字典下载
        /// </summary>
        /// <param name="joData"></param>
        /// <param name="uiProcessBar"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public int downloadDicionary(JObject joData, Sunny.UI.UIProcessBar uiProcessBar, out string errorMessage)
        {
            errorMessage = "";
            int resultValue = -1;
            try
            {
                // The center response is checked with parseCenterRtnValue, not the Iris variant.
                // Its import result below is then checked with parseIrisRtnValue.
                JObject downJoparam = cBus.DownDictionay(joData);
                if (JsonHelper.parseCenterRtnValue(downJoparam, out errorMessage) == 0)
                {
                    DataImoport dataImoport = new DataImoport();
                    // output.list is read as a string through getDestValue and parsed again as a
                    // JArray. Text that is not an array makes JArray.Parse throw, and the catch
                    // returns -1.
                    JArray downrtnDic = JArray.Parse(JsonHelper.getDestValue(downJoparam, "output.list"));
                    // The dictionary type comes from tbDicType.Text, the same box
                    // btnDownload_Click copied into joData.type.
                    JObject jopir = dataImoport.importDictionary(uiProcessBar, downrtnDic, tbDicType.Text);
                    if (JsonHelper.parseIrisRtnValue(jopir, out errorMessage) == 0)
                    {
                        resultValue = 0;
                    }
                    else
                    {
                        // Unlike SingleDownload, the importer's message is kept and appended after
                        // the fixed text.
                        errorMessage = "导入数据出现错误，请查看日志！" + errorMessage;
                    }
                }
                return resultValue;
            }
            catch (Exception ex)
            {
                errorMessage = "downloadDicionary提示:"+ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 自动下载最新目录，直至同步至最新版本
        /// </summary>
        /// <param name="directoryType"></param>
        /// <param name="uiProcessBar"></param>
        /// <param name="errorMessage"></param>
        /// <returns></returns>
        public int AutoDownload(int directoryType, Sunny.UI.UIProcessBar uiProcessBar, out string errorMessage)
        {
            // Starting at 0 makes the loop run at least once.
            int resultValue = 0;
            errorMessage = "";
            try
            {
                // Each pass asks mIS for this type's maximum version number and downloads that
                // version. The loop stops at the first nonzero code from either step, and the
                // method returns that code.
                while (resultValue == 0)
                {
                    JObject joMaxVer = mIS.getDirectoryMaxVersionNO(directoryType);
                    // MaxVersionNO is read before the return code is checked. A response without
                    // "result" throws, and the catch returns -1 with the bare exception message.
                    string maxVersionNO = joMaxVer["result"]["MaxVersionNO"].ToString();
                    resultValue = JsonHelper.parseIrisRtnValue(joMaxVer, out errorMessage);
                    if (resultValue == 0) resultValue = SingleDownload(maxVersionNO, directoryType, uiProcessBar, out errorMessage);
                }
                return resultValue;
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 下载界面载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BasicData_Load(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Maximized;
        }
        private void btnDownload_Click(object sender, EventArgs e)
        {
            string errorMsg = string.Empty;
            // Index 8 of the type group means a dictionary download rather than a directory
            // download. The request is built from the dictionary text boxes, and every other field
            // is sent as an empty string.
            if (rbgDirecType.SelectedIndex == 8)
            {
                // Declaring it dynamic lets each property assignment below add a key of that name
                // to the JObject.
                dynamic joData = new JObject();
                joData.type = tbDicType.Text;
                joData.parentValue = "";
                joData.admdvs = "";
                joData.date = tbDicDate.Text;
                joData.vali_flag = "";
                if (downloadDicionary(joData, uiProcessBar1, out errorMsg) != 0)
                {
                    MessageBox.Show(errorMsg);
                    return;
                }
            }
            else
            {
                // The single and automatic options are tested one after the other. Any failure
                // shows its message and returns before the grid reload at the end.
                if (rbSingleDown.Checked == true)
                {
                    // The version is taken as typed and may be empty. The check below assigns the
                    // same text again.
                    string currVer = tbVer.Text;
                    if (tbVer.Text != "")
                    {
                        currVer = tbVer.Text;
                    }
                    if (SingleDownload(currVer, rbgDirecType.SelectedIndex, uiProcessBar1, out errorMsg) != 0)
                    {
                        MessageBox.Show(errorMsg);
                        return;
                    }
                }
                if (rbAutoDown.Checked == true)
                {
                    if (AutoDownload(rbgDirecType.SelectedIndex, uiProcessBar1, out errorMsg) != 0)
                    {
                        MessageBox.Show(errorMsg);
                        return;
                    }
                }
            }

            // This reload runs after a successful download, and also when neither download option
            // is checked.
            btnQuery_Click(sender, e);
        }
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Always reloads page 1 with 20 rows for the selected type, using
            // Global.inf.interfaceDr.
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, 1, 20, dgvDirectoy, Global.inf.interfaceDr);
        }
        private void btnQueryHISDirectory_Click(object sender, EventArgs e)
        {
            string errorMsg = "";
            // Column headers are set only after the page-1 query succeeds.
            if (queryHISDirectory(1, 50, out errorMsg) != 0)
            {
                MessageBox.Show(errorMsg);
                return;
            }
            GridViewSetter gvs = new GridViewSetter();
            gvs.SetHeaderTextOfMapping_HisDirectory(dgvHISDirectory);
        }
        private void btnQueryCenterDirectory_Click(object sender, EventArgs e)
        {
            // The center grid has its own type group, rbgDirecType_C, separate from the download
            // tab.
            queryHISInsuDirectory(rbgDirecType_C.SelectedIndex, 1, 50, dgvCenterDirectory, Global.inf.interfaceDr);
        }
        private void pgDownload_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            // Paging uses the pager's count instead of the fixed 20 the query button uses.
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, pageIndex, count, dgvDirectoy, Global.inf.interfaceDr);
        }
        private void pgHISDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            string errorMsg = "";
            // The HIS pager always asks for 50 rows, whatever count it passes in.
            if (queryHISDirectory(pageIndex, 50, out errorMsg) != 0)
            {
                MessageBox.Show(errorMsg);
            }
        }
        private void pgCenterDirect_PageChanged(object sender, object pagingSource, int pageIndex, int count)
        {
            queryHISInsuDirectory(rbgDirecType_C.SelectedIndex, pageIndex, count, dgvCenterDirectory, Global.inf.interfaceDr);
        }
        private void rbgDirecType_ValueChanged(object sender, int index, string text)
        {
            // A type change reloads the download grid at once, with a null sender.
            btnQuery_Click(null, new EventArgs());
        }
        private void tsmiCancleMapping_Click(object sender, EventArgs e)
        {
            CancleMapping();
        }
        private void tsmiMapping_Click(object sender, EventArgs e)
        {
            Mapping();

        }
        private void dgvHISDirectory_DoubleClick(object sender, EventArgs e)
        {
            // "未对照" maps the row, "已对照" undoes the mapping, any other flag does neither.
            int index = pgHISDirect.ActivePage;
            // The page index is read before mapping so the reload below stays on the same page.
            // The flag comes from the current row's "flag" cell.
            string flag = dgvHISDirectory.Rows[dgvHISDirectory.CurrentRow.Index].Cells["flag"].Value.ToString();
            if (flag == "未对照")
            {
                Mapping();
            }
            else if (flag == "已对照")
            {
                CancleMapping();
            }
            // Reloads the current page only while the "all" filter is selected, so the grid
            // reflects the new mapping state.
            if (rbAll.Checked == true)
            {
                string errorMsg = "";
                if (queryHISDirectory(index, 50, out errorMsg) != 0)
                {
                    MessageBox.Show(errorMsg);
                }
            }

        }
        /// <summary>
        /// Draws the one-based row number in each row header, so row index 0 shows "1". The text is
        /// right-aligned and vertically centered in a rectangle 4 pixels narrower than the header.
        /// </summary>
        private void dgvDirectoy_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            Rectangle rtAngency = new Rectangle(e.RowBounds.Location.X,
            e.RowBounds.Location.Y,
            dgvDirectoy.RowHeadersWidth - 4,
            e.RowBounds.Height);

            TextRenderer.DrawText(e.Graphics,
            (e.RowIndex + 1).ToString(),
            dgvDirectoy.RowHeadersDefaultCellStyle.Font,
            rtAngency,
            dgvDirectoy.RowHeadersDefaultCellStyle.ForeColor,
            TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
        }
        private void rbAll_ValueChanged(object sender, bool value)
        {
            // The value-changed event fires on uncheck too, so the HIS query runs only when the
            // option turns on.
            if (rbAll.Checked == true)
            {
                btnQueryHISDirectory_Click(null, new EventArgs());
            }
        }
        private void rbMaped_CheckedChanged(object sender, EventArgs e)
        {
            // Reloads page 1 of the HIS grid but, unlike btnQueryHISDirectory_Click, does not set
            // column headers.
            if (rbMaped.Checked == true)
            {
                string errorMsg = "";
                if (queryHISDirectory(1, 50, out errorMsg) != 0)
                {
                    MessageBox.Show(errorMsg);
                }
            }
        }
        private void btAddDir_Click(object sender, EventArgs e)
        {
            // The dialog opens for the current type index. Only on OK is its joPamam sent to
            // UpdateDirectoryBySelf. The grid is not reloaded afterwards.
            AddSingleDirectory asd = new AddSingleDirectory(rbgDirecType.SelectedIndex);
            if (asd.ShowDialog() == DialogResult.OK)
            {
                JObject joRtn = mIS.UpdateDirectoryBySelf(asd.joPamam);
                string errMsg = "";
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    MessageBox.Show("新增失败：" + errMsg);
                }
                else
                {
                    MessageBox.Show("新增成功");
                }
            }
        }
        private void btEditDir_Click(object sender, EventArgs e)
        {
            // Editing needs a bound DataTable with at least one row. Otherwise the user is told
            // the table is empty and nothing opens.
            DataTable dtPerson = (DataTable)dgvDirectoy.DataSource;
            //检查表数据
            if (dtPerson == null || dtPerson.Rows.Count < 1)
            {
                MessageBox.Show("表中无数据，请检查！");
                return;
            }
            // The current grid row is expected to be bound to a DataRowView. Its DataRow is handed
            // to the dialog to prefill it.
            DataRow dr = ((DataRowView)dgvDirectoy.CurrentRow.DataBoundItem).Row;
            AddSingleDirectory asd = new AddSingleDirectory(rbgDirecType.SelectedIndex,dr);
            if (asd.ShowDialog() == DialogResult.OK)
            {
                JObject joRtn = mIS.UpdateDirectoryBySelf(asd.joPamam);
                string errMsg = "";
                if (JsonHelper.parseIrisRtnValue(joRtn, out errMsg) != 0)
                {
                    MessageBox.Show("修改失败：" + errMsg);
                }
                else
                {
                    MessageBox.Show("修改成功");
                }
            }
        }
        private void tsmQueryDir_Click(object sender, EventArgs e)
        {

            JObject jop = new JObject();
            string msg = "";
            try
            {
                int rowIndex = dgvDirectoy.CurrentRow.Index;
                int type = -1;
                // Maps the radio index to the query type: 0 stays 0, 1 becomes 5, and 2 becomes 4.
                // Any other index keeps -1 and is refused with the message below.
                switch (rbgDirecType.SelectedIndex)
                {
                    case 0:
                        type = 0;
                        break;
                    case 1:
                        type = 5;
                        break;
                    case 2:
                        type = 4;
                        break;
                    default:
                        break;
                }
                if (type == -1)
                {
                    MessageBox.Show("仅支持西药，诊疗，材料的更新查询！");
                    return;
                }
                jop.Add("type", type);
                // The code comes from the current row's "Code" cell. The occurrence date is today,
                // formatted yyyy-MM-dd.
                jop.Add("med_list_codg", dgvDirectoy.Rows[rowIndex].Cells["Code"].Value.ToString());
                jop.Add("fee_ocur_time", DateTime.Now.ToString("yyyy-MM-dd"));
                // A nonzero result shows the message that QueryAndShowInsuDirInfo returned.
                // Exceptions, such as having no current row, go to the catch below.
                if (QueryAndShowInsuDirInfo(jop, out msg) != 0)
                {
                    MessageBox.Show(msg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("目录查询异常:" + ex.Message);
            }

        }
        private void rbgDownType_3_ValueChanged(object sender, int index, string text)
        {
        }
        private void btQueryDir_2_Click(object sender, EventArgs e)
        {
            JObject jop = new JObject();
            string msg = "";
            try
            {
                // The manual query passes rbgDownType_3's index straight through as the type, with
                // no mapping. The code and date are sent exactly as typed.
                jop.Add("type", rbgDownType_3.SelectedIndex);
                jop.Add("med_list_codg", tbInsuCode_2.Text);
                jop.Add("fee_ocur_time", tbOccurDate_2.Text);
                if (QueryAndShowInsuDirInfo(jop, out msg) != 0)
                {
                    MessageBox.Show(msg);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("目录更新异常:" + ex.Message);
            }

        }
        /// <summary>
        /// When attached, an empty DataError handler stops the grid from showing its default error
        /// dialog for bad cell values.
        /// </summary>
        private void dgvLimitPriceInfo_DataError(object sender, DataGridViewDataErrorEventArgs anError)
        {
        }
        #region 更新目录业务相关

        /// <summary>
        /// 用返回的数据进行该院目录更新  1312服务
        /// </summary>
        /// <param name="jo"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private int UpdateDirBy1312(JObject jo, out string errMsg)
        {
            errMsg = "";
            try
            {
                // Renames the 1312 response fields to the local keys expected by
                // UpdateDirectoryBySelf. UpdateTime is the local current time, not a value from
                // the response.
                JObject joUpdate = new JObject();
                joUpdate.Add("Code", JsonHelper.getDestValue(jo, "hilist_code"));
                joUpdate.Add("Name", JsonHelper.getDestValue(jo, "hilist_name"));
                joUpdate.Add("CategoryCode", JsonHelper.getDestValue(jo, "list_type"));
                joUpdate.Add("StartDate", JsonHelper.getDestValue(jo, "begndate"));
                joUpdate.Add("EndDate", JsonHelper.getDestValue(jo, "enddate"));
                joUpdate.Add("ValidFlag", JsonHelper.getDestValue(jo, "vali_flag"));
                joUpdate.Add("LimitFlag", JsonHelper.getDestValue(jo, "lmt_used_flag"));
                joUpdate.Add("UpdateTime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                joUpdate.Add("ChargeItemLevel", JsonHelper.getDestValue(jo, "chrgitm_lv"));
                joUpdate.Add("ChargeItemType", JsonHelper.getDestValue(jo, "med_chrgitm_type"));
                JObject joRtn = mIS.UpdateDirectoryBySelf(joUpdate);
                string intmsg = "";
                if (JsonHelper.parseIrisRtnValue(joRtn, out intmsg) != 0)
                {
                    errMsg = "更新失败：" + intmsg;
                    return -1;
                }
                else
                {
                    // Success also fills errMsg, so a caller can show it as the result text.
                    errMsg = "更新成功";
                    return 0;
                }
            }
            catch (Exception ex)
            {
                errMsg = "UpdateDir:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 用返回的数据进行限价更新 1313服务
        /// </summary>
        /// <param name="ja"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private int UpdateLimitPrice(JArray ja, out string errMsg)
        {
            // errMsg starts as the success text, and each failed record appends its own failure
            // message after it.
            errMsg = "更新成功";
            bool rtn = true;
            try
            {
                // The whole array is logged first, then each record before it is sent.
                Global.writeLog(ja.ToString());
                // Every record is sent even after a failure, and one failure is enough to make the
                // method return -1. An empty array sends nothing and returns 0. An element that is
                // not a JObject throws on the cast and ends up in the catch.
                foreach (JObject jo in ja)
                {
                    Global.writeLog(jo.ToString());
                    JObject joUpdate = new JObject();
                    joUpdate.Add("Code", JsonHelper.getDestValue(jo, "hilist_code"));
                    // Name is sent empty, so the record is identified only by Code. Unlike
                    // UpdateDirBy1312, UpdateTime is taken from the response's updt_time.
                    joUpdate.Add("Name", "");
                    joUpdate.Add("LimitType", JsonHelper.getDestValue(jo, "hilist_lmtpric_type"));
                    joUpdate.Add("DisposeWay", JsonHelper.getDestValue(jo, "overlmt_dspo_way"));
                    joUpdate.Add("BeginDate", JsonHelper.getDestValue(jo, "begndate"));
                    joUpdate.Add("EndDate", JsonHelper.getDestValue(jo, "enddate"));
                    joUpdate.Add("UpLimitAmount", JsonHelper.getDestValue(jo, "hilist_pric_uplmt_amt"));
                    joUpdate.Add("InsuranceAreaCode", JsonHelper.getDestValue(jo, "insu_admdvs"));
                    joUpdate.Add("PoolAreaNO", JsonHelper.getDestValue(jo, "poolarea_no"));
                    joUpdate.Add("ValidFlag", JsonHelper.getDestValue(jo, "vali_flag"));
                    joUpdate.Add("RequiredID", JsonHelper.getDestValue(jo, "rid"));
                    joUpdate.Add("UpdateTime", JsonHelper.getDestValue(jo, "updt_time"));
                    JObject joRtn = mIS.UpdateDirectoryLimitPrice(joUpdate);
                    string intmsg = "";
                    if (JsonHelper.parseIrisRtnValue(joRtn, out intmsg) != 0)
                    {
                        rtn = false;
                        errMsg += "更新失败：" + intmsg;
                    }
                }
                if (rtn)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // An exception replaces any failure messages gathered so far.
                errMsg = "UpdateLimitPrice:" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 用返回的数据进行自负比例更新 1314服务
        /// </summary>
        /// <param name="ja"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        private int UpdateSelfPayProportion(JArray ja, out string errMsg)
        {
            // Uses the same pattern as UpdateLimitPrice: start with the success text, append each
            // failure, and try every record.
            errMsg = "更新成功";
            bool rtn = true;
            try
            {
                foreach (JObject jo in ja)
                {
                    JObject joUpdate = new JObject();
                    joUpdate.Add("Code", JsonHelper.getDestValue(jo, "hilist_code"));
                    // Name, PoolAreaNO, RequiredID and UpdateTime are sent as empty strings
                    // because this response is not mapped to them.
                    joUpdate.Add("Name", "");
                    joUpdate.Add("PersonnelType", JsonHelper.getDestValue(jo, "selfpay_prop_psn_type"));
                    joUpdate.Add("ProportionType", JsonHelper.getDestValue(jo, "selfpay_prop_type"));
                    joUpdate.Add("BeginDate", JsonHelper.getDestValue(jo, "begndate"));
                    joUpdate.Add("EndDate", JsonHelper.getDestValue(jo, "enddate"));
                    joUpdate.Add("Proportion", JsonHelper.getDestValue(jo, "selfpay_prop"));
                    joUpdate.Add("InsuranceAreaCode", JsonHelper.getDestValue(jo, "insu_admdvs"));
                    joUpdate.Add("PoolAreaNO", "");
                    joUpdate.Add("ValidFlag", JsonHelper.getDestValue(jo, "vali_flag"));
                    joUpdate.Add("RequiredID", "");
                    joUpdate.Add("UpdateTime", "");
                    JObject joRtn = mIS.UpdateDirectorySelfpayProportion(joUpdate);
                    string intmsg = "";
                    if (JsonHelper.parseIrisRtnValue(joRtn, out intmsg) != 0)
                    {
                        rtn = false;
                        errMsg += "更新失败：" + intmsg;
                    }
                }
                if (rtn)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                // As in UpdateLimitPrice, an exception overwrites any messages gathered so far and
                // the method returns -1.
                errMsg = "UpdateSelfPayProportion:" + ex.Message;
                return -1;
            }
        }

        #endregion

    }
}
