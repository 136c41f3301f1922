/*
 * For each row of the table shown in the grid, when the mapped view is chosen, queries a central
 * service with the row's insurance code and writes the reply into the local directory through
 * UpdateDirectoryBySelf. The directory type group picks both the HisType stored on each item and
 * the message id sent. The request object is built once and reused for every row. A fresh result
 * item is built for each successful reply, and rows whose reply is not a success are skipped
 * without notice.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DordaVik.Helper;

namespace DordaVik.Forms
{
    /// <summary>
    /// 基础数据
    /// </summary>
    public partial class BasicData : Form
    {
        /// <summary>
        /// 查询已对码目录的医保信息，更新本地目录
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmUpdateMapedDirInfo_Click(object sender, EventArgs e)
        {
            // Only the mapped view is handled, since each row must already carry an insurance
            // code.
            if (!rbMaped.Checked)
            {
                MessageBox.Show("请选择已对照进行更新");
                return;
            }
            // A null data source passes this cast and is caught by the check below.
            DataTable dt = (DataTable)dgvHISDirectory.DataSource;
            if (dt == null || dt.Rows.Count < 1)
            {
                MessageBox.Show("表中无数据，请检查！");
                return;
            }
            string iftype = "";
            string msgid = "";
            // If no index from 0 to 2 is selected, both values stay empty, and every request goes
            // out with an empty message id.
            if (rbgDirecType_C.SelectedIndex == 0)
            {
                iftype = "1";
                msgid = "1360";
            }
            else if (rbgDirecType_C.SelectedIndex == 1)
            {
                iftype = "2";
                msgid = "1365";
            }
            else if (rbgDirecType_C.SelectedIndex == 2)
            {
                iftype = "3";
                msgid = "1364";
            }

            dynamic data = new Newtonsoft.Json.Linq.JObject();
            data.Add("med_list_codg", "");
            data.Add("fee_ocur_time", "2022-01-01");

            // input
            dynamic input = new Newtonsoft.Json.Linq.JObject();
            dynamic item = new Newtonsoft.Json.Linq.JObject();
            item.Add("HisType", iftype);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The insuCode column holds the matched insurance code; the same data object is
                // refilled for each row, and only this code changes.
                data.med_list_codg = dt.Rows[i]["insuCode"].ToString();
                input.data = data;

                // The call returns its reply before the loop goes on, so the form waits until
                // every row has been sent.
                Newtonsoft.Json.Linq.JObject joRtn = (Newtonsoft.Json.Linq.JObject)invoker.invokeCenterService(msgid, input.ToString());

                // Only a return of zero counts as success here.
                if (JsonHelper.parseCenterReturnJson(joRtn, out _) == 0)
                {
                    // A new item for every row, so nothing of the previous row is stored under this
                    // code, and a code with no type "3" limit price is stored with 999999.
                    item = new Newtonsoft.Json.Linq.JObject();
                    item.Add("HisType", iftype);
                    item.CeilingPrice = "999999";
                    item.Code = dt.Rows[i]["insuCode"].ToString();

                    // The name and level fields are filled only when vali_flag is non-empty;
                    // otherwise the item carries just HisType, Code and CeilingPrice.
                    if (!string.IsNullOrEmpty(JsonHelper.getDestValue(joRtn, "output.hilist.vali_flag")))
                    {
                        item.Name = joRtn["output"]["hilist"]["hilist_name"];
                        item.ChargeItemLevel = joRtn["output"]["hilist"]["chrgitm_lv"];
                        // A level other than 01, 02 or 03 leaves ChargeItemLevelName unset.
                        if (item.ChargeItemLevel == "01") item.ChargeItemLevelName = "甲类";
                        else if (item.ChargeItemLevel == "02") item.ChargeItemLevelName = "乙类";
                        else if (item.ChargeItemLevel == "03") item.ChargeItemLevelName = "丙类";
                        item.ListType = joRtn["output"]["hilist"]["list_type"];
                        item.ChargeItemType = joRtn["output"]["hilist"]["med_chrgitm_type"];
                    }
                    //截取最高限价
                    DataTable dtPriceUp = (DataTable)joRtn["output"]["lmtpric"].ToObject(typeof(DataTable));
                    if (dtPriceUp.Rows.Count > 0)
                    {
                        for (int j = 0; j < dtPriceUp.Rows.Count; j++)
                        {
                            // The last matching row wins: two type "3" rows with 50 and 60 store
                            // 60.
                            if (dtPriceUp.Rows[j]["hilist_lmtpric_type"].ToString() == "3")//取医保最高限价
                            {
                                item.CeilingPrice = dtPriceUp.Rows[j]["hilist_pric_uplmt_amt"].ToString();
                            }
                        }
                    }

                    mIS.UpdateDirectoryBySelf(item);
                }
            }
            // Shown even when some rows were skipped.
            MessageBox.Show("更新完成！");
        }


    }
}
