/*
 * Gives grids their column sets and header text. The private setHeaderText takes flat (column
 * name, header) pairs. On an unbound grid it rebuilds the columns from the pairs so a later
 * binding fills them by name. On a bound grid it drops columns not coming from the data and
 * relabels the rest. The directory setters share one pair list in which six headers vary, and many
 * public setters simply reuse another setter's list. The interface-maintenance grid is built
 * column by column from interfaceColumns, which DataTableSetter also uses for its empty table.
 */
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
        /// <summary>
        /// Order matters: SetHeaderTextOfInterfaceMaintain pairs each entry with headers by index,
        /// and DataTableSetter builds its empty table from this list, so a new column needs a
        /// header at the same position.
        /// </summary>
        internal static readonly string[] interfaceColumns = { "ID", "InterfaceNO", "InterfaceName", "HospitalDr", "HospitalNO", "HospitalName", "CenterURL", "CenterURL2", "AreaCode", "DLLName", "ActiveFlag" };

        /// <summary>
        /// 按列名设置标题；未绑定数据的表格只留按列名新增的绑定列，已绑定的表格去掉数据中没有的列
        /// </summary>
        private void setHeaderText(DataGridView dgv, params string[] nameAndHeader)
        {
            // Runs backwards so that RemoveAt does not shift indexes still to be visited. With no
            // DataSource every column is removed; with one, only columns not bound to the data are
            // removed.
            for (int i = dgv.Columns.Count - 1; i >= 0; i--)
            {
                if (dgv.DataSource == null || !dgv.Columns[i].IsDataBound)
                {
                    dgv.Columns.RemoveAt(i);
                }
            }
            // Reads the pairs as (name, header); an odd trailing name is ignored.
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
                    // DataPropertyName equals Name, so a later binding fills this column from the
                    // data column of the same name.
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
            // The ID, ValiFlag and VersionNO headers are fixed; the six middle headers are given
            // by the caller for each directory kind.
            setHeaderText(dgv, "ID", "序号", "Code", code, "Name", name, "Spec", spec, "Unit", unit, "Manufacturer", manufacturer, "Remark", remark, "ValiFlag", "有效标志", "VersionNO", "版本号");
        }

        /// <summary>
        /// 接口维护：医院列为下拉列，InterfaceID 列绑定接口编码
        /// </summary>
        public void SetHeaderTextOfInterfaceMaintain(DataTable dtHospital, UIDataGridView dgv)
        {
            // Unbinds and clears the grid, and turns off AutoGenerateColumns so that a later
            // DataSource adds no columns beyond the ones built here.
            dgv.DataSource = null;
            dgv.AutoGenerateColumns = false;
            dgv.Columns.Clear();
            // headers[i] labels interfaceColumns[i]; both arrays hold 11 entries and must stay
            // aligned.
            string[] headers = { "ID", "接口编码", "接口名称", "医院", "医院编码", "医院名称", "中心地址", "中心配置", "统筹区", "业务DLL", "有效标志" };
            for (int i = 0; i < interfaceColumns.Length; i++)
            {
                DataGridViewColumn column;
                if (interfaceColumns[i] == "HospitalDr")
                {
                    // HospitalDr is shown as a dropdown of hospital names over dtHospital, while
                    // the cell stores the ID as a string. dtHospital therefore needs ID and
                    // HospitalName columns, and a cell value missing from it raises the grid's
                    // DataError event.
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
                // The InterfaceNO data is shown in a column named InterfaceID, so code that reads
                // this cell by name must use InterfaceID.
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

        /// <summary>
        /// These one-line setters reuse another kind's header list unchanged.
        /// </summary>
        public void SetHeaderTextOfChineseDiagnose(UIDataGridView dgv) { SetHeaderTextOfDiagnose(dgv); }
        public void SetHeaderTextOfTCMSyndrome(UIDataGridView dgv) { SetHeaderTextOfDiagnose(dgv); }
        public void SetHeaderTextOfEthnicMedicine(UIDataGridView dgv) { SetHeaderTextOfChineseMedicine(dgv); }
        public void SetHeaderTextOfMedInsuCatalog(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void SetHeaderTextOfMedInsuCorrespondence(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void SetHeaderTextOfMedInstCorrespondence(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void SetHeaderTextOfMedInsuFixedPrice(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void SetHeaderTextOfMedInsuFirstPayProportion(UIDataGridView dgv) { SetHeaderTextOfDrug(dgv); }
        public void SetHeaderTextOfMedicalInstitution(UIDataGridView dgv) { SetHeaderTextOfDiagnose(dgv); }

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
            setHeaderText(dgv, "hilist_code", "医保目录编码", "hilist_lmtpric_type", "限价类型", "overlmt_dspo_way", "超限处理方式", "begndate", "开始日期",
                "enddate", "结束日期", "hilist_pric_uplmt_amt", "限价金额", "insu_admdvs", "医保区划", "poolarea_no", "统筹区", "vali_flag", "有效标志",
                "rid", "唯一记录号", "updt_time", "更新时间");
        }

        public void SetHeaderTextOfSelfPay(UIDataGridView dgv)
        {
            setHeaderText(dgv, "hilist_code", "医保目录编码", "selfpay_prop_psn_type", "人员类别", "selfpay_prop_type", "自付比例类型", "begndate", "开始日期",
                "enddate", "结束日期", "selfpay_prop", "自付比例", "insu_admdvs", "医保区划", "vali_flag", "有效标志");
        }

        public void SetHeaderTextOfInsuDir(UIDataGridView dgv)
        {
            setHeaderText(dgv, "hilist_code", "医保目录编码", "hilist_name", "医保目录名称", "list_type", "目录类别", "med_chrgitm_type", "收费项目类别",
                "chrgitm_lv", "收费等级", "lmt_used_flag", "限制使用标志", "begndate", "开始日期", "enddate", "结束日期", "insu_admdvs", "医保区划", "vali_flag", "有效标志");
        }

        /// <summary>
        /// 扩展信息：type 0 西药（tcmpat）、5 诊疗（trtserv）、4 材料（mcsinfo）；先解除绑定再按类型建列
        /// </summary>
        public void SetHeaderTextOfMoreInfo(int type, UIDataGridView dgv)
        {
            // Unbinding makes setHeaderText take its unbound path, which removes every column and
            // rebuilds them for this type. A type other than 0, 5 or 4 leaves the grid unbound
            // with its old columns.
            dgv.DataSource = null;
            if (type == 0)
            {
                setHeaderText(dgv, "med_list_codg", "医保目录编码", "drug_genname", "通用名", "drug_spec", "规格", "prcunt", "单位", "prodentp_name", "生产企业");
            }
            else if (type == 5)
            {
                setHeaderText(dgv, "med_list_codg", "医保目录编码", "trt_item_name", "项目名称", "trt_item_cont", "项目内涵", "prcunt", "计价单位", "memo", "说明");
            }
            else if (type == 4)
            {
                setHeaderText(dgv, "med_list_codg", "医保目录编码", "mcs_name", "耗材名称", "spec", "规格", "prcunt", "单位", "prodentp_name", "生产企业");
            }
        }
    }
}
