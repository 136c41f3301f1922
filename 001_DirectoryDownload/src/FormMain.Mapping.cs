/*
 * Maps the selected HIS directory item to the selected center directory item, or removes that
 * mapping, through the insurance service. Both methods read the current row of the HIS grid and
 * build a one-element params array with a request code. They send it with
 * InvokeHelper.invokeInsuService and set the row's flag cell from the returned errorCode. Mapping
 * also needs a current row in the center grid, and takes the type from rbgDirecType_C and the
 * interface from cbxInterface. CancleMapping takes the interface from GlobalVariables.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Windows.Forms;
using DordaVik;
namespace DirectoryDownload
{
	public partial class FormMain : Form
    {
        /// <summary>
        /// 医院目录对照
        /// </summary>
        private void Mapping()
        {
            if (this.dgvHISDirectory.CurrentRow == null)
            {
                MessageBox.Show("请查询HIS目录");
                return;
            }
            // CurrentRow.Index is the displayed position, so every Rows[hisIndex] below addresses
            // this same current row.
            int hisIndex = this.dgvHISDirectory.CurrentRow.Index;
            if (this.dgvCenterDirectory.CurrentRow == null)
            {
                MessageBox.Show("请查询中心目录");
                return;
            }
            int insuIndex = this.dgvCenterDirectory.CurrentRow.Index;
            // Each grid's current row is read through the table row it shows, so a sorted grid
            // still gives the right IDs.
            DataRow hisRow = ((DataRowView)this.dgvHISDirectory.CurrentRow.DataBoundItem).Row;
            DataRow insuRow = ((DataRowView)this.dgvCenterDirectory.CurrentRow.DataBoundItem).Row;
            // The center code and name are copied into the HIS row before the service is called,
            // so they stay there even when the insert fails and the flag shows failure.
            this.dgvHISDirectory.Rows[hisIndex].Cells["insuCode"].Value = this.dgvCenterDirectory.Rows[insuIndex].Cells["Code"].Value.ToString();
            this.dgvHISDirectory.Rows[hisIndex].Cells["insuName"].Value = this.dgvCenterDirectory.Rows[insuIndex].Cells["Name"].Value.ToString();
            // The type sent is one-based: selected index 0 gives HisType 1 and takes its name from
            // Items[0].
            var hisType = this.rbgDirecType_C.SelectedIndex + 1;
            var hisTypeName = this.rbgDirecType_C.Items[hisType - 1].ToString();

            JArray jArray = new JArray();
            dynamic mapInfo = new JObject();
            // MapID from the bound table row identifies the mapping record, while ChargeItemDr and
            // DiretoryDr carry the ID columns of the HIS and center table rows.
            mapInfo.ID = hisRow["MapID"];
            mapInfo.HospitalDr = GlobalVariables.hospitalDr;
            mapInfo.updateUserID = GlobalVariables.operatorNO;
            mapInfo.InterfaceDr = int.Parse(this.cbxInterface.SelectedValue.ToString());
            mapInfo.HISCode = dgvHISDirectory.Rows[hisIndex].Cells["itemCode"].Value;
            mapInfo.HISName = dgvHISDirectory.Rows[hisIndex].Cells["itemDesc"].Value;            
            mapInfo.ChargeItemDr = hisRow["ID"];
            mapInfo.DiretoryDr = insuRow["ID"];
            mapInfo.State = 1;
            mapInfo.HisType = hisType;
            mapInfo.HisTypeName = hisTypeName;
            mapInfo.InsuCode = dgvCenterDirectory.Rows[insuIndex].Cells["Code"].Value;
            mapInfo.InsuName = dgvCenterDirectory.Rows[insuIndex].Cells["Name"].Value;
            mapInfo.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jArray.Add(mapInfo);
            // The request body takes the shape {"params":[mapInfo],"code":"09010040"}, with the
            // single mapping object inside the array.
            JObject jo = new JObject();
            jo.Add(new JProperty("params", jArray));
            jo.Add("code", "09010040");
            DordaVik.Helper.InvokeHelper helper = new DordaVik.Helper.InvokeHelper();
            JObject outData = helper.invokeInsuService(jo.ToString(), "插入对照信息");
            // Only errorCode 0 counts as success; any other value marks the row as failed.
            if ((int)outData["errorCode"] == 0)
            {
                this.dgvHISDirectory.Rows[hisIndex].Cells["flag"].Value = "已对照";
            }
            else
            {
                this.dgvHISDirectory.Rows[hisIndex].Cells["flag"].Value = "对照失败";
            }
        }
        /// <summary>
        /// 取消对照
        /// </summary>
        private void CancleMapping()
        {
            if (this.dgvHISDirectory.CurrentRow == null)
            {
                MessageBox.Show("请查询HIS目录");
                return;
            }
            int hisIndex = this.dgvHISDirectory.CurrentRow.Index;
            DataRow hisRow = ((DataRowView)this.dgvHISDirectory.CurrentRow.DataBoundItem).Row;

            JArray jArray = new JArray();
            dynamic mapInfo = new JObject();
            // Cancelling needs no center row: the record is identified by MapID and the HIS code,
            // and the interface comes from GlobalVariables instead of cbxInterface.
            mapInfo.ID = hisRow["MapID"];
            mapInfo.HospitalDr = GlobalVariables.hospitalDr;
            mapInfo.updateUserID = GlobalVariables.operatorNO;
            mapInfo.InterfaceDr = GlobalVariables.interfaceDr;
            mapInfo.HISCode = this.dgvHISDirectory.Rows[hisIndex].Cells["itemCode"].Value;
            mapInfo.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jArray.Add(mapInfo);
            JObject jo = new JObject();
            jo.Add(new JProperty("params", jArray));
            jo.Add("code", "09010041");
            DordaVik.Helper.InvokeHelper helper = new DordaVik.Helper.InvokeHelper();
            JObject outData = helper.invokeInsuService(jo.ToString(), "取消对照");
            if ((int)outData["errorCode"] == 0)
            {
                // On success the mapped code and name are blanked so the row reads as unmapped; on
                // failure they keep their values.
                this.dgvHISDirectory.Rows[hisIndex].Cells["insuCode"].Value = "";
                this.dgvHISDirectory.Rows[hisIndex].Cells["insuName"].Value = "";
                this.dgvHISDirectory.Rows[hisIndex].Cells["flag"].Value = "未对照";
            }
            else
            {
                this.dgvHISDirectory.Rows[hisIndex].Cells["flag"].Value = "取消失败";
            }
        }
    }
}
