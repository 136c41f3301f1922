/*
 * Fills the form's grids with data that IrisInterfaceService returns as JSON: the interface
 * maintenance grid gets hospital-based headers and interface rows, and the directory grids are
 * filled one page at a time. queryHISInsuDirectory is the entry point for directory pages. It
 * picks a service code from the selected tab, and on tab 1 also from the directory-type radio
 * group. It then calls queryInsuDirectory to fetch and bind the page, and setHeaderTxt to relabel
 * the columns. The selected tab index is shared state that decides which filter boxes, grid and
 * pager a query uses, and each checked error is shown in a MessageBox before the method returns.
 */
using System.Data;
using System.Windows.Forms;
using Sunny.UI;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;

namespace DirectoryDownload
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Its SelectedIndex steers the directory queries: indexes 0 and 1 choose different service
        /// codes in queryHISInsuDirectory, and index 1 alone makes queryInsuDirectory use the
        /// download tab's filters, grid and pager.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Pager of the download tab; queryInsuDirectory sets its TotalCount and PageSize when tab
        /// index 1 is selected.
        /// </summary>
        private Sunny.UI.UIPagination pgDownload;
        private Sunny.UI.UIProcessBar uiProcessBar1;
        private Sunny.UI.UIRadioButtonGroup rbgDirecType;
        private Sunny.UI.UIButton btnQuery;
        private Sunny.UI.UIButton btnDownload;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UITextBox tbVer;
        private Sunny.UI.UIDataGridView dgvDirectoy;
        private System.Windows.Forms.Panel panel7;
        private Sunny.UI.UIContextMenuStrip cmsMapping;
        private System.Windows.Forms.ToolStripMenuItem tsmiMapping;
        private System.Windows.Forms.ToolStripMenuItem tsmiCancleMapping;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Sunny.UI.UISplitContainer uiSplitContainer1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
        private Sunny.UI.UIButton btnQueryHISDirectory;
        private Sunny.UI.UITextBox tbHISDirectoryFilter;
        private Sunny.UI.UIPagination pgHISDirect;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private Sunny.UI.UIButton btnQueryCenterDirectory;
        private Sunny.UI.UITextBox tbCenterDirectoryFilter;
        /// <summary>
        /// Pager of the center directory grid, updated by queryInsuDirectory for any tab other than
        /// index 1.
        /// </summary>
        private Sunny.UI.UIPagination pgCenterDirect;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UITextBox tbDircetoryName;
        private Sunny.UI.UITextBox tbDirectoryCode;
        private Sunny.UI.UIRadioButton rbAutoDown;
        private Sunny.UI.UIRadioButton rbSingleDown;
        private System.Windows.Forms.TabPage tabPage3;
        private Sunny.UI.UIPanel uiPanel1;
        private Sunny.UI.UIDataGridView dgvInterface;
        private Sunny.UI.UIPanel uiPanel2;
        private Sunny.UI.UIButton btnInterfceSave;
        private Sunny.UI.UIButton btnInterfaceDelete;
        private Sunny.UI.UIButton btnIntefaceQuery;
        private Sunny.UI.UIButton btnInterfaceAdd;
        private Sunny.UI.UIRadioButtonGroup rbgInterface;
        private Sunny.UI.UIButton btnInterfaceEdit;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIRadioButtonGroup rbgDirecType_C;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UIComboBox cbxInterface;
        private Sunny.UI.UIRadioButton rbAll;
        private Sunny.UI.UIRadioButton rbNoMaped;
        private Sunny.UI.UIRadioButton rbMaped;
        private Sunny.UI.UIDataGridView dgvCenterDirectory;
        private Sunny.UI.UIDataGridView dgvHISDirectory;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        private Sunny.UI.UIComboBox cbxInterface_down;
        private System.Windows.Forms.ToolStripMenuItem 测试ToolStripMenuItem;
        private Sunny.UI.UITextBox tbInsuCode;
        private Sunny.UI.UIGroupBox uiGroupBox5;
        private Sunny.UI.UITextBox tbDicType;
        private Sunny.UI.UITextBox tbDicDate;
        private Sunny.UI.UIButton uiButton2;
        private Sunny.UI.UIContextMenuStrip cmsUpdateAuxInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiSingleUpdateAuxInfo;
        private System.Windows.Forms.ToolStripMenuItem tsmiUpdateAllAuxInfo;
        private Sunny.UI.UIButton uiButton3;

        #region 自定义方法

        /// <summary>
        /// 查询接口
        /// </summary>
        /// <param name="index"></param>
        private void queryInterfaceBasicInfo(int index)
        {
            string msg = "";
            // Only index 0 is handled; any other index returns without touching the grid.
            switch (index)
            {
                case 0:
                    IrisInterfaceService irisService = new IrisInterfaceService();
                    var hospitalResult = irisService.getHospital();
                    
                    // A nonzero result from parseBusinessJson is treated as an error whose text is
                    // in msg, and the grid is left as it was.
                    if (JsonHelper.parseBusinessJson(hospitalResult, out msg) != 0)
                    {
                        MessageBox.Show(msg);
                        return;
                    }
                    
                    // The hospital list must be non-empty before headers are set; an empty array
                    // stops here with a message.
                    JArray jarr = JArray.Parse(JsonHelper.getJsonValue(hospitalResult, "result.data"));
                    if (jarr.Count == 0)
                    {
                        MessageBox.Show("未查询到数据");
                        return;
                    }

                    // The hospital rows are used only to set dgvInterface's headers; dt_1 is then
                    // reused for the interface rows.
                    DataTable dt_1 = hospitalResult["result"]["data"].ToObject(typeof(DataTable)) as DataTable;
                    GridViewSetter gridViewSetter = new GridViewSetter();
                    gridViewSetter.SetHeaderTextOfInterfaceMaintain(dt_1, dgvInterface);

                    var interfaceResult = irisService.getInterface();
                    if (JsonHelper.parseBusinessJson(interfaceResult, out msg) != 0)
                    {
                        MessageBox.Show(msg);
                        return;
                    }

                    JArray jarr1 = JArray.FromObject(interfaceResult["result"]["data"]);
                    // With no interface rows the grid still needs a table to bind, so it comes
                    // from setDgvInterfaceDataTable rather than from the empty JSON array.
                    if (jarr1.Count == 0)
                    {
                        DataTableSetter dataTableSetter = new DataTableSetter();
                        dt_1 = dataTableSetter.setDgvInterfaceDataTable();
                    }
                    else
                    {
                        dt_1 = interfaceResult["result"]["data"].ToObject(typeof(DataTable)) as DataTable;
                    }                            
                    // Marking every row unchanged means any later row-state check on this table
                    // sees only edits made after loading.
                    dt_1.AcceptChanges();
                    dgvInterface.DataSource = dt_1;
                    dgvInterface.ReadOnly = true;
                    break;
            }
        }

        /// <summary>
        /// 分页查询目录
        /// </summary>
        private void queryInsuDirectory(int currentPage, int pageSize, int directoryType, int directoryDr, string code)
        {
            // Both branches below replace these starting values: tab index 1 reads the download
            // tab's boxes, and every other index reads the center directory name filter and the
            // insurance code box.
            string filterCode = tbDirectoryCode.Text;
            string name = tbDircetoryName.Text;
            UIDataGridView dgv; UIPagination pgr;
            if (tabControl1.SelectedIndex == 1)
            {
                filterCode = tbDirectoryCode.Text;
                name = tbDircetoryName.Text;
                dgv = dgvDirectoy;
                pgr = pgDownload;
            }
            else
            {
                name = tbCenterDirectoryFilter.Text;
                filterCode = tbInsuCode.Text;
                dgv = dgvCenterDirectory;
                pgr = pgCenterDirect;
            }
           
            IrisInterfaceService irisService = new IrisInterfaceService();
            // code selects the service, directoryType arrives already one-based, and filterCode
            // and name filter the rows; the returned JSON object is checked in three steps below.
            var directoryResult = irisService.getDirectoryByPagination(currentPage, pageSize, code, directoryType, filterCode, name, directoryDr);

            //错误处理
            if (directoryResult["errorCode"].ToString() != "0")
            {
                MessageBox.Show("IRIS数据返回错误:" + directoryResult["errorMessage"].ToString());
                return;
            }

            // A missing Data node is reported without clearing the grid, unlike the zero-count
            // case below, which sets DataSource to null.
            if (directoryResult["result"]["Data"] == null)
            {
                MessageBox.Show("该节点不存在");
                return;
            }

            // TotalCount is compared as text, so "0" means nothing matched; a filter with no hits
            // then leaves an empty grid rather than the previous page.
            if (directoryResult["result"]["TotalCount"].ToString() == "0")
            {
                MessageBox.Show("未查询到数据");
                dgv.DataSource = null;
                return;
            }

            DataTable dt = directoryResult["result"]["Data"].ToObject(typeof(DataTable)) as DataTable;
            int totalCount = int.Parse(directoryResult["result"]["TotalCount"].ToString());
            pgr.TotalCount = totalCount;           
            // PageSize is fixed at 50 here, whatever pageSize was sent to the service; for
            // example, a TotalCount of 120 makes three pages of at most 50 rows.
            pgr.PageSize = 50;
            dgv.DataSource = dt;         
            // Only the first column is locked; the others stay editable unless the grid itself is
            // read-only.
            dgv.Columns[0].ReadOnly = true;        
        }

        /// <summary>
        /// 动态加载目标表表头
        /// </summary>
        private void setHeaderTxt(int directoryType, UIDataGridView dgv)
        {
            GridViewSetter gridViewSetter = new GridViewSetter();
            // Values 3 to 7 share the diagnose headers and 8 uses the dictionary headers; any
            // value outside 0 to 8 leaves the headers as they were.
            switch (directoryType)
            {
                case 0:
                    gridViewSetter.SetHeaderTextOfDrug(dgv);
                    break;
                case 1:
                    gridViewSetter.SetHeaderTextOfMedicalService(dgv);
                    break;
                case 2:
                    gridViewSetter.SetHeaderTextOfMaterials(dgv);
                    break;
                case 3:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 4:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 5:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 6:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 7:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 8:
                    gridViewSetter.SetHeaderTextOfDictionary(dgv);
                    break;
            }
        }

        /// <summary>
        /// 按当前页签查询目录并设置表头
        /// </summary>      
        private void queryHISInsuDirectory(int directoryType, int pageIndex, int count, UIDataGridView dgv, int directoryDr)
        {
            string code = "";
            // The code depends on the tab, and on tab index 1 also on the radio group: type index
            // 8 there gets its own code, while all other types share the code used by the
            // remaining tabs.
            if (tabControl1.SelectedIndex == 0)
            {
                code = "09010034";
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                //字典
                if (rbgDirecType.SelectedIndex == 8)
                {
                    code = "09010043";
                }
                else
                    code = "09010042";
            }
            else
            {
                code = "09010042";
            }
            // The radio index is zero-based and the service type one-based, so index 0 is sent as
            // type 1. The code argument picks the service; filterCode inside the query is the user's
            // filter.
            queryInsuDirectory(pageIndex, count, directoryType + 1, directoryDr, code);
            // Headers use the zero-based type, so radio index 8 maps to the dictionary headers.
            // They go to the dgv argument, while the data went to the grid chosen by tab, so the
            // caller must pass the grid that matches the current tab.
            setHeaderTxt(directoryType, dgv);
        }

        #endregion
    }
}
