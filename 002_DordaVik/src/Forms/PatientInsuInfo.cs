/*
 * Shows a person's converted insurance identity data and lets the operator choose one insurance
 * record and one identity record. The constructor checks the conversion result first. It writes
 * the base information into a label and binds the insuinfo and idetinfo arrays to two grids. On
 * OK, each grid's current row is mapped back to its position in the returned array, and that
 * position is stored in a public field for the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Forms
{
    /// <summary>
    /// 患者参保信息选择
    /// </summary>
    public partial class PatientInsuInfo : Form
    {
        /// <summary>
        /// 所选参保信息（insuinfo）与身份信息（idetinfo）的序号
        /// </summary>
        public int insuInfoIndex;
        public int idInfoIndex;

        /// <summary>
        /// joInsuInfo：编码转换（09010054）的返回值，result 为转换后的人员信息（1101 output）
        /// </summary>
        public PatientInsuInfo(JObject joInsuInfo)
        {
            InitializeComponent();
            string msg;
            // A nonzero return means the conversion failed; the early return leaves both grids
            // unbound, so OK then yields 0 for both indexes.
            if (JsonHelper.parseIrisRtnValue(joInsuInfo, out msg) != 0)
            {
                lblBaseInfo.Text = "人员信息编码转换失败：" + msg;
                return;
            }
            JObject jo = (JObject)joInsuInfo["result"];
            lblBaseInfo.Text = string.Format("姓名：{0}    性别：{1}    民族：{2}    出生日期：{3}    年龄：{4}\r\n证件类型：{5}    证件号码：{6}    人员编号：{7}",
                JsonHelper.getDestValue(jo, "baseinfo.psn_name"), JsonHelper.getDestValue(jo, "baseinfo.gend"), JsonHelper.getDestValue(jo, "baseinfo.naty"),
                JsonHelper.getDestValue(jo, "baseinfo.brdy"), JsonHelper.getDestValue(jo, "baseinfo.age"), JsonHelper.getDestValue(jo, "baseinfo.psn_cert_type"),
                JsonHelper.getDestValue(jo, "baseinfo.certno"), JsonHelper.getDestValue(jo, "baseinfo.psn_no"));
            // Only the columns already defined on the grids appear, not one column per JSON field.
            dgvInsuInfo.AutoGenerateColumns = false;
            dgvIdetInfo.AutoGenerateColumns = false;
            // Each array element becomes a DataTable row in array order, which is what
            // selectedIndex's IndexOf relies on.
            dgvInsuInfo.DataSource = jo["insuinfo"].ToObject<DataTable>();
            dgvIdetInfo.DataSource = jo["idetinfo"].ToObject<DataTable>();
        }

        /// <summary>
        /// 当前行在返回数组中的序号（表格排序后也不变）；没有行时为 0
        /// </summary>
        private static int selectedIndex(DataGridView dgv)
        {
            if (dgv.CurrentRow == null) return 0;
            // Going through DataRowView to the DataRow gives the row's position in the table
            // rather than its display position: after sorting, display row 0 may be array element
            // 2, which returns 2.
            DataRow row = ((DataRowView)dgv.CurrentRow.DataBoundItem).Row;
            return row.Table.Rows.IndexOf(row);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            insuInfoIndex = selectedIndex(dgvInsuInfo);
            idInfoIndex = selectedIndex(dgvIdetInfo);
            // Setting DialogResult closes the modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }
    }
}
