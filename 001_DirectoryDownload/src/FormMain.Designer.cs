#pragma warning disable CS8622
using System;
using System.Windows.Forms;

namespace DirectoryDownload
{
    partial class FormMain
    {
        private void dgvInterface_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            
        }

        private void uiButton1_Click(object sender, EventArgs e)
        {
            dgvInterface.ReadOnly=false;
        }

        private void uiRadioButtonGroup1_ValueChanged(object sender, int index, string text)
        {
            
        }

        private void dgvHISDirectory_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
        }

        private void dgvHISDirectory_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void uiGroupBox2_Click(object sender, EventArgs e)
        {

        }

        private void cbxInterface_down_SelectedValueChanged(object sender, EventArgs e)
        {
            GlobalVariables.interfaceDr_Download = int.Parse(cbxInterface_down.SelectedValue.ToString());
            DirectoryDownload.Business.IrisInterfaceService irisInterfaceService1 = new Business.IrisInterfaceService();
            Newtonsoft.Json.Linq.JObject interfaceObj = irisInterfaceService1.getInterface(cbxInterface_down.SelectedValue.ToString());
            GlobalVariables.hospitalNO = (string)interfaceObj["HospitalNO"];
            GlobalVariables.hospitalDr = (int)interfaceObj["HospitalDr"];
            GlobalVariables.interfaceNO = (string)interfaceObj["InterfaceNO"];
            GlobalVariables.interfaceDr = (int)interfaceObj["ID"];
            GlobalVariables.centerURL = (string)interfaceObj["CenterURL"];
            GlobalVariables.businessDllName = (string)interfaceObj["DLLName"];
            GlobalVariables.patientMedInsuAreaCode = (string)interfaceObj["AreaCode"];
        }

        private void panel5_Paint(object sender, PaintEventArgs e)
        {

        }

        private void rbAll_ValueChanged(object sender, bool value)
        {
            btnQueryHISDirectory_Click(null, new EventArgs());
        }

        private void rbMaped_CheckedChanged(object sender, EventArgs e)
        {
            queryHISDirectory(1, 50);
        }

        private void rbNoMaped_CheckedChanged(object sender, EventArgs e)
        {
            queryHISDirectory(1, 50);
        }

        private void pgHISDirect_Click(object sender, EventArgs e)
        {

        }

        private void cmsMapping_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void 测试ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void panel6_Paint(object sender, PaintEventArgs e)
        {

        }

        private void tbCenterDirectoryFilter_TextChanged(object sender, EventArgs e)
        {

        }

        private void uiTextBox1_TextChanged(object sender, EventArgs e)
        {

        }

        private void dgvCenterDirectory_CellContentClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {

        }

        private void cmsUpdateAuxInfo_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        private void 更新ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void cbxInterface_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void uiButton2_Click(object sender, EventArgs e)
        {

        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
#pragma warning restore CS8622
