using System;
using System.Data;
using System.Windows.Forms;
using Sunny.UI;

namespace DordaVik.FormSetter
{
    /// <summary>
    /// 表格列标题设置
    /// </summary>
    partial class GridViewSetter
    {
        internal static readonly string[] interfaceColumns = { "ID", "InterfaceNO", "InterfaceName", "HospitalDr", "HospitalNO", "HospitalName", "CenterURL", "CenterURL2", "AreaCode", "DLLName", "ActiveFlag" };

        /// <summary>
        /// 按列名设置标题；未绑定数据的表格按列名新增绑定列
        /// </summary>
        private void setHeaderText(DataGridView dgv, params string[] nameAndHeader)
        {
            for (int i = 0; i + 1 < nameAndHeader.Length; i += 2)
            {
                string name = nameAndHeader[i];
                if (dgv.Columns.Contains(name))
                {
                    dgv.Columns[name].HeaderText = nameAndHeader[i + 1];
                }
                else if (dgv.DataSource == null)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = name;
                    column.DataPropertyName = name;
                    column.HeaderText = nameAndHeader[i + 1];
                    dgv.Columns.Add(column);
                }
            }
        }

        /// <summary>
        /// 目录列：编码、名称、规格、单位、生产企业、备注的标题
        /// </summary>
        private void setDirectoryHeaderText(DataGridView dgv, string code, string name, string spec, string unit, string manufacturer, string remark)
        {
            setHeaderText(dgv, "ID", "序号", "Code", code, "Name", name, "Spec", spec, "Unit", unit, "Manufacturer", manufacturer, "Remark", remark, "ValiFlag", "有效标志", "VersionNO", "版本号");
        }

        /// <summary>
        /// 接口维护：医院列为下拉列，InterfaceID 列绑定接口编码
        /// </summary>
        public void SetHeaderTextOfInterfaceMaintain(DataTable dtHospital, UIDataGridView dgv)
        {
            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            string[] headers = { "ID", "接口编码", "接口名称", "医院", "医院编码", "医院名称", "中心地址", "中心配置", "统筹区", "业务DLL", "有效标志" };
            for (int i = 0; i < interfaceColumns.Length; i++)
            {
                DataGridViewColumn column;
                if (interfaceColumns[i] == "HospitalDr")
                {
                    DataGridViewComboBoxColumn cbxColumn = new DataGridViewComboBoxColumn();
                    cbxColumn.DataSource = dtHospital;
                    cbxColumn.ValueMember = "ID";
                    cbxColumn.DisplayMember = "HospitalName";
                    cbxColumn.ValueType = typeof(string);
                    column = cbxColumn;
                }
                else
                {
                    column = new DataGridViewTextBoxColumn();
                }
                column.Name = interfaceColumns[i] == "InterfaceNO" ? "InterfaceID" : interfaceColumns[i];
                column.DataPropertyName = interfaceColumns[i];
                column.HeaderText = headers[i];
                dgv.Columns.Add(column);
            }
        }

        public void SetHeaderTextOfDrug(UIDataGridView dgv)
        {
            setDirectoryHeaderText(dgv, "药品编码", "药品名称", "规格", "剂型", "生产企业", "备注");
        }

        public void SetHeaderTextOfMedicalService(UIDataGridView dgv)
        {
            setDirectoryHeaderText(dgv, "项目编码", "项目名称", "项目内涵", "计价单位", "除外内容", "说明");
        }

        public void SetHeaderTextOfMaterials(UIDataGridView dgv)
        {
            setDirectoryHeaderText(dgv, "耗材编码", "耗材名称", "规格型号", "单位", "生产企业", "备注");
        }

        public void SetHeaderTextOfDiagnose(UIDataGridView dgv)
        {
            setDirectoryHeaderText(dgv, "编码", "名称", "分类", "章", "节", "备注");
        }

        public void SetHeaderTextOfChineseMedicine(UIDataGridView dgv)
        {
            setDirectoryHeaderText(dgv, "中药编码", "中药名称", "规格", "单位", "产地", "备注");
        }

        public void SetHeaderTextOfPreparation(UIDataGridView dgv)
        {
            setDirectoryHeaderText(dgv, "制剂编码", "制剂名称", "规格", "剂型", "生产企业", "备注");
        }

        public void SetHeaderTextOfTumorMorphology(UIDataGridView dgv)
        {
            SetHeaderTextOfDiagnose(dgv);
        }

        public void GetChineseDiagnoseJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDiagnose(dgv); }
        public void GetTCMSyndromeJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDiagnose(dgv); }
        public void GetEthnicMedicineJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfChineseMedicine(dgv); }
        public void GetMedInsuCatalogJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void GetMedInsuCorrespondencJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void GetMedInstCorrespondencJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void GetMedInsuFixedPriceJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void GetMedInsuFirstPayProportionJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void GetMedicalInstitutionJsonByTxt(UIDataGridView dgv) { SetHeaderTextOfDiagnose(dgv); }

        public void SetHeaderTextOfDictionary(UIDataGridView dgv)
        {
            setHeaderText(dgv, "ID", "序号", "Type", "字典类型", "Value", "字典值", "Label", "字典名称", "ParentValue", "父级值", "ValiFlag", "有效标志");
        }

        public void SetHeaderTextOfMapping_HisDirectory(UIDataGridView dgv)
        {
            setHeaderText(dgv, "ID", "HIS项目ID", "MapID", "对照ID", "itemCode", "HIS编码", "itemDesc", "HIS名称", "spec", "规格", "unit", "单位", "price", "单价",
                "insuCode", "医保编码", "insuName", "医保名称", "flag", "对照状态");
        }

        public void SetHeaderTextOfLimitPrice(UIDataGridView dgv)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public void SetHeaderTextOfSelfPay(UIDataGridView dgv)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public void SetHeaderTextOfInsuDir(UIDataGridView dgv)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public void SetHeaderTextOfMoreInfo(int type, UIDataGridView dgv)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }
    }
}
