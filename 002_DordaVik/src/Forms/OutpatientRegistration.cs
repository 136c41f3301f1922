/*
 * Shows a modal form for confirming insurance type, medical type, settlement way, account use,
 * disease and operation codes, and for viewing diagnoses. The constructor fills each drop-down
 * with its own service query, so building the form makes three remote calls. Load binds DtDiagnose
 * to the grid, so it must be assigned before the form is shown. OK writes the choices and trimmed
 * texts back into the public fields, while Cancel closes without changing them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Forms
{
    /// <summary>
    /// 登记信息（门诊、住院登记及出院登记）
    /// </summary>
    public partial class OutpatientRegistration : Form
    {
        /// <summary>
        /// 险种类型、医疗类别、结算方式的编码：调用方给定默认值（并按名称选中下拉框），确定后为所选值
        /// </summary>
        public string insuType;
        public string med_type;
        public string psn_setlway;
        /// <summary>
        /// 个人账户使用标志：1 使用，0 不使用
        /// </summary>
        public string personAccountUsedFlag;
        /// <summary>
        /// 显示的诊断
        /// </summary>
        public DataTable DtDiagnose;
        public string diseCodg;
        public string diseName;
        public string oprn_oprt_code;
        public string oprn_oprt_name;

        /// <summary>
        /// 三个下拉框绑定医保字典（insutype、med_type、psn_setlway），数据源为 Code、Name 两列的 DataTable，初始不选
        /// </summary>
        public OutpatientRegistration()
        {
            InitializeComponent();
            // Only the designer columns, through their DataPropertyName bindings, are shown, so
            // extra table columns stay hidden.
            dgvDiagnose.AutoGenerateColumns = false;
            bindDictionary(dblkcbxInsuranceType, "insutype");
            bindDictionary(dblkcbxMedicalType, "med_type");
            bindDictionary(dblkcbxSettelmentWay, "psn_setlway");
        }

        /// <summary>
        /// 下拉框绑定医保平台保存的字典（09010043）
        /// </summary>
        private static void bindDictionary(ComboBox cbx, string dicType)
        {
            JObject joRtn = new InvokeHelper().invokeInsuService(JsonHelper.setIrisInpar("09010043", new JObject { { "Type", dicType } }).ToString(), "查询字典");
            DataTable dt = new DataTable();
            dt.Columns.Add("Code");
            dt.Columns.Add("Name");
            // Each Data entry's Value becomes Code and its Label becomes Name, and a reply with no
            // entries leaves the list empty.
            foreach (JToken row in joRtn.SelectTokens("result.Data[*]"))
            {
                dt.Rows.Add((string)row["Value"], (string)row["Label"]);
            }
            cbx.DisplayMember = "Name";
            cbx.ValueMember = "Code";
            cbx.DataSource = dt;
            // Clears the first-row selection that binding makes, so SelectedValue stays null until
            // the user picks an item.
            cbx.SelectedIndex = -1;
        }

        private void OutpatientRegistration_Load(object sender, EventArgs e)
        {
            dgvDiagnose.DataSource = DtDiagnose;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // When nothing is selected, SelectedValue is null and the field keeps the caller's
            // value.
            insuType = dblkcbxInsuranceType.SelectedValue as string ?? insuType;
            med_type = dblkcbxMedicalType.SelectedValue as string ?? med_type;
            psn_setlway = dblkcbxSettelmentWay.SelectedValue as string ?? psn_setlway;
            personAccountUsedFlag = cbAcctUsed.Checked ? "1" : "0";
            diseCodg = tbDiseCodg.Text.Trim();
            diseName = tbDiseName.Text.Trim();
            oprn_oprt_code = tbOprnCode.Text.Trim();
            oprn_oprt_name = tbOprnName.Text.Trim();
            // Closes the modal form and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }
    }
}
