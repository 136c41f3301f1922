/*
 * Fetches one directory entry from the centre through cBus.UpdateDirectory_HEB, then either binds
 * its sections to the form's grids or passes them to UpdateDirBy1312, UpdateLimitPrice and
 * UpdateSelfPayProportion. Both query paths store the parsed reply in joDirInfoOfCenterRtn.
 * btSave_2_Click later saves that stored reply, so a show-then-save sequence writes the entry that
 * was displayed. tsmUpdateDir_Click builds the request from the selected grid row and directory
 * type. Each int-returning method gives 0 on success, or -1 with the reason in errMsg, and turns
 * any exception into that -1.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;
using DordaVik.Helper;
using DordaVik.FormSetter;
using DordaVik.Variables;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {

        private int QueryAndShowInsuDirInfo(JObject joData, out string errMsg)
        {
            errMsg = "";
            try
            {
  
                // A missing or non-numeric "type" throws here, before any request is sent, and
                // comes back as -1.
                int type= int.Parse(JsonHelper.getDestValue(joData, "type"));

                // On success UpdateDirectory_HEB returns 0 and leaves the centre's reply text in
                // errMsg rather than an error, which is why errMsg is parsed as JSON next.
                if (cBus.UpdateDirectory_HEB(joData, out errMsg) != 0)
                {
                    return -1;
                }
                // The reply is kept in the field so btSave_2_Click can save it later. Reply text
                // that is not JSON throws here and is reported as -1.
                joDirInfoOfCenterRtn = JObject.Parse(errMsg);
                return ShowInsuDirInfo(type,joDirInfoOfCenterRtn, out errMsg);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Follows the same request path as QueryAndShowInsuDirInfo but writes the reply instead of
        /// showing it. No type is read, and the reply goes straight to UpdateInsuDirInfo.
        /// </summary>
        private int QueryAndUpdateInsuDirInfo(JObject joData, out string errMsg)
        {
            errMsg = "";
            try
            {
                if (cBus.UpdateDirectory_HEB(joData, out errMsg) != 0)
                {
                    return -1;
                }
                joDirInfoOfCenterRtn = JObject.Parse(errMsg);
                return UpdateInsuDirInfo(joDirInfoOfCenterRtn, out errMsg);
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
        }
        private int UpdateInsuDirInfo(JObject joDirInfo, out string errMsg)
        {
            errMsg = "";
            try
            {
                // All three sections are parsed before anything is written, so a reply lacking one
                // of them fails before the first update.
                JArray jaLimitPrice = JArray.Parse(JsonHelper.getDestValue(joDirInfo, "output.lmtpric"));
                JArray jaSelfPayProportion = JArray.Parse(JsonHelper.getDestValue(joDirInfo, "output.selfpay_array"));
                JObject joDirInfoHead = JObject.Parse(JsonHelper.getDestValue(joDirInfo, "output.hilist"));
                // The updates run in this order and stop at the first non-zero result. Nothing
                // here undoes an earlier update when a later one fails.
                if (UpdateDirBy1312(joDirInfoHead, out errMsg) != 0)  //更新第一层目录
                {
                    return -1;
                }
                if (UpdateLimitPrice(jaLimitPrice, out errMsg) != 0)  //更新限价信息
                {
                    return -1;
                }
                if (UpdateSelfPayProportion(jaSelfPayProportion, out errMsg) != 0)  //更新自负比例信息
                {
                    return -1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
                return -1;
            }
        }
        private int ShowInsuDirInfo(int type, JObject joDirInfo, out string errMsg)
        {
            errMsg = "";
            try
            {
                // Stops on a non-zero centre return code, with the centre's message in errMsg,
                // before any grid is touched.
                if (JsonHelper.parseCenterRtnValue(joDirInfo, out errMsg) != 0)
                {
                    return -1;
                }
                JArray jaLimitPrice = JArray.Parse(JsonHelper.getDestValue(joDirInfo, "output.lmtpric"));
                JArray jaSelfPayProportion = JArray.Parse(JsonHelper.getDestValue(joDirInfo, "output.selfpay_array"));
                JObject joDirInfoHead = JObject.Parse(JsonHelper.getDestValue(joDirInfo, "output.hilist"));
                // hilist is a single object, so it is wrapped in a one-element JArray. ToObject
                // then yields a one-row table; an object with three fields becomes one row of
                // three columns.
                JArray jaDirInfoHead = new JArray();
                jaDirInfoHead.Add(joDirInfoHead);

                DataTable dtLimitPriceInfo = (DataTable)jaLimitPrice.ToObject(typeof(DataTable));
                DataTable dtSelfPayRiotInfo = (DataTable)jaSelfPayProportion.ToObject(typeof(DataTable));
                DataTable dtInsuDirInfo = (DataTable)jaDirInfoHead.ToObject(typeof(DataTable));
                

                dgvLimitPriceInfo.DataSource = dtLimitPriceInfo;
                dgvSelfPayRiotInfo.DataSource = dtSelfPayRiotInfo;
                dgvInsuDirInfo.DataSource = dtInsuDirInfo;

                GridViewSetter gridViewSetter = new GridViewSetter();
                gridViewSetter.SetHeaderTextOfLimitPrice(dgvLimitPriceInfo);

                // Only types 0, 5 and 4 refill dgvMoreInfo, from tcmpat, trtserv and mcsinfo
                // respectively. Any other type leaves its previous rows in place.
                if (type == 0)  //显示西药信息
                {
                    gridViewSetter.SetHeaderTextOfMoreInfo(0, dgvMoreInfo);

                    JObject joDirInfoWesMed = JObject.Parse(JsonHelper.getDestValue(joDirInfo, "output.tcmpat"));
                    JArray jaDirInfoWesMed = new JArray();
                    jaDirInfoWesMed.Add(joDirInfoWesMed);
                    DataTable dtWesMedInfo = (DataTable)jaDirInfoWesMed.ToObject(typeof(DataTable));
                    dgvMoreInfo.DataSource = dtWesMedInfo;
                }
                if (type == 5)//显示诊疗目录信息
                {
                    gridViewSetter.SetHeaderTextOfMoreInfo(5, dgvMoreInfo);

                    JObject joDiagServ = JObject.Parse(JsonHelper.getDestValue(joDirInfo, "output.trtserv"));
                    JArray jaDiagServ = new JArray();
                    jaDiagServ.Add(joDiagServ);
                    DataTable dtDiagServInfo = (DataTable)jaDiagServ.ToObject(typeof(DataTable));
                    dgvMoreInfo.DataSource = dtDiagServInfo;
                }
                if (type == 4)//显示材料目录信息
                {
                    gridViewSetter.SetHeaderTextOfMoreInfo(4, dgvMoreInfo);

                    JObject joMateNomencInfo = JObject.Parse(JsonHelper.getDestValue(joDirInfo, "output.mcsinfo"));
                    JArray jaMateNomencInfo = new JArray();
                    jaMateNomencInfo.Add(joMateNomencInfo);
                    DataTable dtMateNomencInfo = (DataTable)jaMateNomencInfo.ToObject(typeof(DataTable));
                    dgvMoreInfo.DataSource = dtMateNomencInfo;
                }

                // Switches to the third tab so the filled grids are visible. It is reached only
                // after every parse and bind succeeded.
                tbBasicData.SelectedIndex = 2;
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message ?? "";
                return -1;
            }
        }

        /// <summary>
        /// Saves the reply from the last query. Without an earlier query joDirInfoOfCenterRtn is
        /// null and nothing happens; a failed return check shows the centre's message instead.
        /// </summary>
        private void btSave_2_Click(object sender, EventArgs e)
        {
            if (joDirInfoOfCenterRtn == null)
            {
                return;
            }
            string errMsg = "";
            if (JsonHelper.parseCenterRtnValue(joDirInfoOfCenterRtn, out errMsg) != 0)
            {
                MessageBox.Show(errMsg);
                return;
            }
            // Saving reuses the stored reply, so no new request is sent.
            if (UpdateInsuDirInfo(joDirInfoOfCenterRtn, out errMsg) != 0)
            {
                MessageBox.Show(errMsg);
                return;
            }
        }

        private void tsmUpdateDir_Click(object sender, EventArgs e)
        {
            JObject joData = new JObject();
            string errMsg = "";
            try
            {
                // CurrentRow is null when no row is selected. The resulting exception is caught
                // below and shown in a message box.
                int rowIndex = dgvDirectoy.CurrentRow.Index;
                int type = -1;
                // Maps the radio choice to the centre's type code: index 0 gives 0, 1 gives 5, and
                // 2 gives 4. Any other index keeps -1 and is refused below.
                switch (rbgDirecType.SelectedIndex)
                {
                    case 0:
                        type = 0;
                        break;
                    case 1:
                        type = 5;
                        break;
                    case 2:
                        type = 4;  //材料要先更新才行
                        break;
                }
                if (type == -1)
                {
                    MessageBox.Show("仅支持西药，诊疗，材料的更新！");
                    return;
                }
                joData.Add("type", type);
                // Reads the "Code" cell of the current row; an empty cell value throws on ToString
                // and is caught below.
                joData.Add("med_list_codg", dgvDirectoy.Rows[rowIndex].Cells["Code"].Value.ToString());
                // Sends the date only, in yyyy-MM-dd form, from the local clock.
                joData.Add("fee_ocur_time", DateTime.Now.ToString("yyyy-MM-dd"));
                if (QueryAndUpdateInsuDirInfo(joData, out errMsg) != 0)
                {
                    MessageBox.Show(errMsg);
                }
                // Runs whether or not the update succeeded, reloading the directory grid for the
                // currently chosen type.
                queryHISInsuDirectory(this.rbgDirecType.SelectedIndex, 1, 20, this.dgvDirectoy, Global.inf.interfaceDr);
            }
            catch (Exception ex)
            {
                MessageBox.Show("目录更新异常:" + ex.Message);
            }
        }
    }
}
