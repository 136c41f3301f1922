/*
 * Runs the reconciliation file round trip with the centre from menu handlers, each relying on form
 * state left by an earlier one. Export picks a timestamped folder name, compress zips that folder,
 * and upload sends the zip bytes through 9101. The query number it gets back sits in tbTmp and
 * feeds both the 3202 detail entry and the 9102 download. The downloaded zip is unpacked and its
 * tab-separated result file is loaded into dgvCenterSettlRec. Separately, checkDetail runs 3261
 * and returns a file key that downloadTxt fetches through 3262.
 */
using Newtonsoft.Json.Linq;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class Clearing : Form
    {
        #region 对账
        #region 数据导出
        private void tsmExport_Click(object sender, EventArgs e)
        {
            // The yyyyMMddHHmmssffff format gives an 18-digit name that compress, upload and
            // download all reuse, so exporting again moves the whole chain to a new folder and
            // zip.
            txtName = DateTime.Now.ToString("yyyyMMddHHmmssffff");
            txtPath = Global.curEvt.path + "\\Download";
            HISDetailDataExport(txtPath, txtName);
        }

        /// <summary>
        /// Expects export to have created txtPath\txtName as a directory; CreateFromDirectory
        /// throws if that zip already exists, so compressing twice for one export fails.
        /// </summary>
        private void tsmCompress_Click(object sender, EventArgs e)
        {
            string sourceFolder = txtPath + "\\" + txtName;
            finalAchPath = sourceFolder + ".zip";
            ZipFile.CreateFromDirectory(sourceFolder, finalAchPath);
        }

        /// <summary>
        /// Only writes the zip bytes to the log as decimal text; no later step reads this output.
        /// </summary>
        private void tsmZIPToSDec_Click(object sender, EventArgs e)
        {
            byte[] bs = ReadFileToByte(finalAchPath);
            string dec = byteArrayToDecString(bs);
            Global.writeLog(dec);
        }

        private void tsmUploadZIP_Click(object sender, EventArgs e)
        {
            byte[] bs = ReadFileToByte(finalAchPath);
            // The brackets turn the decimal text into JSON that JArray.Parse reads as an array of
            // numbers, so the zip is sent as one number per byte in the in field.
            string dec = "[" + byteArrayToDecString(bs) + "]";
            JObject inpar = new JObject();
            inpar.Add("in", JArray.Parse(dec));
            inpar.Add("filename", txtName + ".zip");
            inpar.Add("fixmedins_code", Global.inf.hospitalNO);
            JObject indata = new JObject();
            indata.Add("fsUploadIn", inpar);
            InvokeHelper ih = new InvokeHelper();
            JObject rtn = ih.invokeCenterService("9101", indata.ToString());
            // The file query number the centre gives back is what 3202 and the download send.
            tbTmp.Text = JsonHelper.getDestValue(rtn, "output.file_qury_no");
        }
        #endregion

        #region 3202 对账明细录入
        private void tsm3202_Click(object sender, EventArgs e)
        {
            // IndexOf maps the grid's current row back to its DataRow in the bound table, so the
            // right totals are read even when the grid shows rows in another order.
            DataTable dt = (DataTable)dgvSettlSummary.DataSource;
            int curRw = dt.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
            dynamic indata = new JObject();
            // The query number is read from tbTmp, so this must run after upload and before the
            // unzip step replaces tbTmp with a file path.
            indata.file_qury_no = tbTmp.Text;
            indata.clr_type = dt.Rows[curRw]["clr_type"].ToString();
            indata.setl_optins = dt.Rows[curRw]["setl_optins"].ToString();
            indata.stmt_begndate = dpST.Value.ToString("yyyy-MM-dd HH:mm:ss");
            indata.stmt_enddate = dpED.Value.ToString("yyyy-MM-dd HH:mm:ss");
            indata.medfee_sumamt = dt.Rows[curRw]["medfee_sumamt"].ToString();
            indata.fund_pay_sumamt = dt.Rows[curRw]["fund_pay_sumamt"].ToString();
            indata.cash_payamt = dt.Rows[curRw]["cash_payamt"].ToString();
            indata.fixmedins_setl_cnt = dt.Rows[curRw]["fixmedins_setl_cnt"].ToString();
            JObject input = new JObject();
            input.Add("data", indata);
            InvokeHelper ih = new InvokeHelper();
            // The centre's reply to 3202 is not inspected here.
            ih.invokeCenterService("3202", input.ToString());
        }
        #endregion

        #region 9102 查询下载文件下载串
        private void tsmDownload_Click(object sender, EventArgs e)
        {
            JObject inPar = new JObject();
            // tbTmp must still hold the query number from upload at this point.
            inPar.Add("file_qury_no", tbTmp.Text);
            inPar.Add("filename", txtName + ".zip");
            inPar.Add("fixmedins_code", Global.inf.hospitalNO);
            JObject indata = new JObject();
            indata.Add("fsDownloadIn", inPar);
            InvokeHelper ih = new InvokeHelper();
            // The returned object is kept because the unzip step reads its filePath field.
            jo9102Rtn = ih.DownloadCenterFile(txtName + ".zip", JsonHelper.setCenterInpar("9102", indata));
        }
        #endregion

        #region 解压到TXT
        private void tsmUnCompress_Click(object sender, EventArgs e)
        {
            string filePath = jo9102Rtn["filePath"].ToString();
            string sourceFolder = Environment.CurrentDirectory + "\\Download";
            // The result file an earlier unzip left is removed first.
            string targetFile;
            using (ZipArchive zip = ZipFile.OpenRead(filePath))
            {
                // Only the first entry's name is taken as the result file.
                targetFile = sourceFolder + "\\" + zip.Entries[0].FullName;
            }
            if (File.Exists(targetFile))
            {
                File.Delete(targetFile);
            }

            // ExtractToDirectory throws if any entry would overwrite an existing file in Download.
            ZipFile.ExtractToDirectory(filePath, sourceFolder);
            // The extracted result file is what the import reads.
            tbTmp.Text = targetFile;
        }

        #endregion
        private void tsmImport_Click(object sender, EventArgs e)
        {
            GridViewSetter gridViewSetter = new GridViewSetter();
            gridViewSetter.SetHeaderTextOfDgvCenterSetlRec(dgvCenterSettlRec);
            string fName = tbTmp.Text;
            // Each line of the extracted file becomes one row, in file order.
            string[] lines = File.ReadAllLines(fName);
            Global.writeLog(string.Join("\r\n", lines));
            DataTable dt = new DataTable();
            dt.Columns.Add("sn", typeof(int));
            dt.Columns.Add("psn_no", typeof(string));
            dt.Columns.Add("mdtrt_id", typeof(string));
            dt.Columns.Add("setl_id", typeof(string));
            dt.Columns.Add("msgid", typeof(string));
            dt.Columns.Add("stmt_rslt", typeof(string));
            dt.Columns.Add("refd_setl_flag", typeof(string));
            dt.Columns.Add("memo", typeof(string));
            dt.Columns.Add("medfee_sumamt", typeof(string));
            dt.Columns.Add("fund_pay_sumamt", typeof(string));
            dt.Columns.Add("acct_pay", typeof(string));
            for (int i = 0; i < lines.Length; i++)
            {
                // The appended tab adds an empty trailing field, so a nine-field line (eight tabs)
                // splits into ten parts and strs[9] gives an empty acct_pay; a line with eight
                // fields or fewer throws when a missing index is read.
                string[] strs = (lines[i] + "\t").Split('\t');
                var drTmp = dt.NewRow();
                // sn is the zero-based line number, so the first line gets 0.
                drTmp["sn"] = i;
                drTmp["psn_no"] = strs[0];
                drTmp["mdtrt_id"] = strs[1];
                drTmp["setl_id"] = strs[2];
                drTmp["msgid"] = strs[3];
                drTmp["stmt_rslt"] = strs[4];
                drTmp["refd_setl_flag"] = strs[5];
                drTmp["memo"] = strs[6];
                drTmp["medfee_sumamt"] = strs[7];
                drTmp["fund_pay_sumamt"] = strs[8];
                drTmp["acct_pay"] = strs[9];
                dt.Rows.Add(drTmp);

            }
            dgvCenterSettlRec.DataSource = dt;
        }



        #endregion

        #region 3261 明细对账
        /// <summary>
        /// Returns 0 with fileName set to output.ObjectKey; otherwise returns -1 and leaves
        /// fileName empty, with outParam holding the centre's message or the exception text.
        /// </summary>
        private int checkDetail(out string fileName, out string outParam)
        {
            fileName = "";
            try
            {
                JObject jdata = new JObject();
                DataTable dt = (DataTable)dgvSettlSummary.DataSource;
                int curRw = dt.Rows.IndexOf(((DataRowView)dgvSettlSummary.CurrentRow.DataBoundItem).Row);
                dynamic indata = new JObject();
                // Unlike 3202, these dates are sent as the pickers' displayed Text rather than in
                // a fixed format.
                indata.startdate = dpST.Text;
                indata.enddate = dpED.Text;
                indata.clrtype = dt.Rows[curRw]["clr_type"].ToString();
                if (cbxOtherPlcFlag.SelectedIndex == 1)
                {//医药机构类型中包含“诊所”的定点医药机构请传 1
                    indata.ydfalg = "1";
                }
                else
                {
                    indata.ydfalg = "";
                }
                jdata.Add("data", indata);
                InvokeHelper ih = new InvokeHelper();
                JObject rtn = ih.invokeCenterService("3261", jdata);
                // On a nonzero result outParam keeps whatever parseCenterRtnValue wrote.
                int iRtn = JsonHelper.parseCenterRtnValue(rtn, out outParam);
                if (iRtn != 0)
                {
                    return -1;
                }
                outParam = "明细对账成功";
                fileName = JsonHelper.getDestValue(rtn, "output.ObjectKey");
                return 0;
            }
            catch (Exception e)
            {
                outParam = "checkDetail:" + e.Message;
                return -1;
            }
        }
        #endregion

        #region downloadTxt
        /// <summary>
        /// Takes the object key from checkDetail and returns 0 on success, -1 on failure or
        /// exception.
        /// </summary>
        private int downloadTxt(string fileName, out string outParam)
        {
            outParam = "";
            try
            {
                // The local file name uses backslashes, while the request body keeps the key in
                // its original forward-slash form.
                string fName = fileName.Replace('/', '\\');
                Global.writeLog(fName);
                Global.writeLog(fName.LastIndexOf("\\").ToString());
                JObject pa1 = new JObject();
                pa1.Add("filename", fileName);

                JObject pa = new JObject();
                pa.Add("data", pa1);
                InvokeHelper ih = new InvokeHelper();
                JObject result = ih.DownloadCenterFile(fName, JsonHelper.setCenterInpar("3262", pa));
                // This reply is checked with parseIrisRtnValue, not the parseCenterRtnValue that
                // 3261 uses.
                if (JsonHelper.parseIrisRtnValue(result, out outParam) != 0)
                {
                    return -1;
                }
                // On success outParam holds the whole serialized result rather than a short
                // message.
                outParam = result.ToString();
                return 0;
            }
            catch (Exception e)
            {
                outParam = e.Message;
                return -1;
            }
        }
        #endregion
    }
}
