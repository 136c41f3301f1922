/*
 * Handles the data download form's two events: the download button sends the selected download
 * type to a HisBusiness call, and the type selector switches which panels and buttons are shown.
 * Types above 13 put the form into a query layout. Each download path that succeeds ends by
 * running the query handler. A failing business call shows its message and returns before that
 * refresh.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 数据下载
    /// </summary>
    public partial class DownLoad : Form
    {
        /// <summary>
        /// Branches on the selected index: 8 downloads a dictionary, 14 to 20 run an insurance
        /// institution query, and the remaining indices up to 13 run a versioned or automatic
        /// download. Each business call returns 0 on success and fills errmsg otherwise.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            string errmsg = string.Empty;

            HisBusiness Pt_hisbus = new HisBusiness();
            // Index -1 means nothing is selected, and no branch below handles an index above 20.
            if (rbgDirecType.SelectedIndex < 0 || rbgDirecType.SelectedIndex > 20)
            {
                MessageBox.Show("请先选择下载类型！");
                return;
            }

            //字典下载
            if (rbgDirecType.SelectedIndex == 8)
            {

                // Because the request is a dynamic JObject, each assignment adds a JSON property.
                // Only type and date come from the form; the other fields are sent as empty
                // strings.
                dynamic dt = new JObject();
                //类型
                dt.type = tbDicType.Text;
                //值
                dt.parentValue = "";
                dt.admdvs = "";
                //日期
                dt.date = tbDicDate.Text;
                //有效标志
                dt.vali_flag = "";

                if (Pt_hisbus.downloadDicionary(dt, uiProcessBar1, out errmsg) != 0)
                {
                    MessageBox.Show(errmsg);
                    return;
                }
            }
            //医疗机构 补充协议信息 工伤协议医疗机构
            else if (rbgDirecType.SelectedIndex > 13 && rbgDirecType.SelectedIndex < 21)
            {

                // Only index 20 requires a hospital name and saves the query result afterwards.
                if (rbgDirecType.SelectedIndex == 20)
                {
                    if (TexYYMC.Text == "")
                    {
                        MessageBox.Show("下载医疗机构信息,医院名称信息不能为空,可输入名称进行模糊匹配！");
                        return;
                    }
                    string medinsuadmdvs = "";

                    // GetInput builds the request for this index and returns the region code
                    // through its out parameter, which the query then uses.
                    dynamic dt = GetInput(rbgDirecType.SelectedIndex, out medinsuadmdvs);
                    if (Pt_hisbus.InsuMedQuery(dt, medinsuadmdvs, out errmsg) == 0)
                    {

                        string busType = "090100XX";
                        // On success the query's out string holds the returned data rather than an
                        // error. That data is handed on to be saved under the fixed business type,
                        // and the save reports failures through insio.
                        if (Pt_hisbus.MedicalInstitutionSave(errmsg, busType, out string insio) != 0)
                        {
                            MessageBox.Show(insio);
                            return;
                        }

                    }
                    else
                    {
                        MessageBox.Show(errmsg);
                        return;
                    }
                }
                else//补充协议信息 工伤协议医疗机构
                {
                    string medinsuadmdvs = "";

                    dynamic dt = GetInput(rbgDirecType.SelectedIndex, out medinsuadmdvs);
                    if (Pt_hisbus.InsuMedQuery(dt, medinsuadmdvs, out errmsg) != 0)
                    {
                        MessageBox.Show(errmsg);
                        return;
                    }
                }
            }
            else
            {
                if (rbSingleDown.Checked)
                {
                    string ver = tbVer.Text;

                    if (tbVer.Text != "")//当输入版本号时按照版本号下载,否则下载最新数据
                    {
                        ver = tbVer.Text;
                    }

                    // An empty version string is passed through unchanged.
                    if (Pt_hisbus.SingleDownload(ver, rbgDirecType.SelectedIndex, uiProcessBar1, out errmsg) != 0)
                    {
                        MessageBox.Show(errmsg);
                        return;
                    }
                }
                if (rbAutoDown.Checked)
                {
                    // Automatic download takes no version, only the type index and the progress
                    // bar.
                    if (Pt_hisbus.AutoDownload(rbgDirecType.SelectedIndex, uiProcessBar1, out errmsg) != 0)
                    {
                        MessageBox.Show(errmsg);
                        return;
                    }
                }
            }
            // Reached only when no branch returned early, so the query shows the newly downloaded
            // data.
            btnQuery_Click(sender, e);
        }

        /// <summary>
        /// Indices above 13 show only the query button and the fifth group box. Lower indices show
        /// the download controls and the progress bar instead.
        /// </summary>
        private void rbgDirecType_ValueChanged(object sender, int index, string text)
        {
            if (rbgDirecType.SelectedIndex > 13)
            {
                uiGroupBox1.Visible = false;
                uiGroupBox2.Visible = false;
                uiGroupBox4.Visible = false;
                uiGroupBox5.Visible = false;
                uiProcessBar1.Visible = false;
                // The later assignment wins, so group box 5 ends visible here and hidden in the
                // other branch.
                uiGroupBox5.Visible = true;
                btnQuery.Visible = true;
                btnDownload.Visible = false;
            }
            else
            {
                uiGroupBox1.Visible = true;
                uiGroupBox2.Visible = true;
                uiGroupBox4.Visible = true;
                uiGroupBox5.Visible = true;
                uiGroupBox5.Visible = false;
                uiProcessBar1.Visible = true;
                btnQuery.Visible = false;
                btnDownload.Visible = true;
            }
        }


    }
}
