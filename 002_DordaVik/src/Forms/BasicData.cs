/*
 * Pages through medical-insurance catalogue data from an IRIS-based service and binds each page to
 * a grid on a WinForms screen. The constructor wires the radio groups and pagers and sets the
 * detail-grid headers. A query starts in queryHISInsuDirectory, which picks a service code from
 * the active tab and radio selection. It then goes through queryInsuDirectory, which reads that
 * tab's filter boxes, calls the MI service and fills that tab's grid and pager, and ends in
 * setHeaderTxt, which relabels the columns by catalogue kind. The selected tab decides which
 * controls each step reads and writes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Sunny.UI;
using DordaVik.Business;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;
using DordaVik.FormSetter;


namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        /// <summary>
        /// 医保局返回的目录下载接口
        /// </summary>
        JObject joDirInfoOfCenterRtn = null;

        /// <summary>
        /// Controls created by InitializeComponent; the query code below reads either the first
        /// tab's filters, grid and pager or the other tab's, chosen by tbBasicData.SelectedIndex.
        /// </summary>
        private System.Windows.Forms.TabControl tbBasicData;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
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
        private Sunny.UI.UIPagination pgCenterDirect;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UITextBox tbDircetoryName;
        private Sunny.UI.UITextBox tbDirectoryCode;
        private Sunny.UI.UIRadioButton rbAutoDown;
        private Sunny.UI.UIRadioButton rbSingleDown;
        private Sunny.UI.UIPanel uiPanel3;
        private Sunny.UI.UIRadioButtonGroup rbgDirecType_C;
        private Sunny.UI.UIRadioButton rbAll;
        private Sunny.UI.UIRadioButton rbNoMaped;
        private Sunny.UI.UIRadioButton rbMaped;
        private Sunny.UI.UIDataGridView dgvCenterDirectory;
        private Sunny.UI.UIDataGridView dgvHISDirectory;
        private System.Windows.Forms.ToolStripMenuItem tsmUploadMapedDir;
        private Sunny.UI.UITextBox tbInsuCode;
        private Sunny.UI.UIGroupBox uiGroupBox5;
        private Sunny.UI.UITextBox tbDicType;
        private Sunny.UI.UITextBox tbDicDate;
        private Sunny.UI.UIButton btAddDir;
        private Sunny.UI.UIButton btEditDir;
        private Sunny.UI.UITextBox tbApprovalNO;
        private Sunny.UI.UITextBox uiTextBox1;
        private Sunny.UI.UIContextMenuStrip cmsUpdateInsuDir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem tsmQueryDir;
        private System.Windows.Forms.ToolStripMenuItem tsmCanleUploadedMapedDir;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateMapedDirInfo;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private Sunny.UI.UIGroupBox gbQueryCondition_3;
        private Sunny.UI.UITextBox tbOccurDate_2;
        private Sunny.UI.UITextBox tbInsuCode_2;
        private Sunny.UI.UIRadioButtonGroup rbgDownType_3;
        private Sunny.UI.UIButton btQueryDir_2;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.TabPage tabPage6;
        private Sunny.UI.UIDataGridView dgvLimitPriceInfo;
        private Sunny.UI.UIDataGridView dgvSelfPayRiotInfo;
        private Sunny.UI.UIDataGridView dgvInsuDirInfo;
        private System.Windows.Forms.TabPage tabPage7;
        private Sunny.UI.UIDataGridView dgvMoreInfo;
        private Sunny.UI.UIButton btSave_2;
        private System.Windows.Forms.ToolStripMenuItem tsmUpdateDir;
        private Sunny.UI.UIButton btUpdateChargItemCategory;

        /// <summary>
        /// One instance of each service helper per form, shared by every handler; catalogue queries
        /// go through mIS.
        /// </summary>
        CenterBusiness cBus = new CenterBusiness();
        HisMainBusiness hBus = new HisMainBusiness();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        InvokeHelper invoker = new InvokeHelper();

        private System.ComponentModel.IContainer components = null;

        public BasicData()
        {
            // Must run first, because every control touched below is created here.
            InitializeComponent();

            // An empty DataError handler stops the grid from showing its default error dialog when
            // a bound value cannot be displayed or parsed.
            dgvInsuDirInfo.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e)
            {
            };

            // These selections are made before the ValueChanged and PageChanged handlers are
            // attached below, so those handlers cannot run for them.
            this.rbgDirecType.SelectedIndex = 0;
            this.rbgDirecType_C.SelectedIndex = 0;//目录类型
            this.rbgDownType_3.SelectedIndex = 5;//使用范围

            this.rbSingleDown.Checked = true;

            this.rbgDirecType.ValueChanged += this.rbgDirecType_ValueChanged;
            this.pgDownload.PageChanged += this.pgDownload_PageChanged;//分页插件页码改变事件
            this.pgCenterDirect.PageChanged += this.pgCenterDirect_PageChanged;

            //查询目录
            rbgDirecType.SelectedIndex = 8;
            // The index 8 set just above comes after rbgDirecType_ValueChanged was attached, so
            // unlike the earlier 0 it can reach that handler.
            rbAll.Checked = true;

            //设置明细表头
            GridViewSetter gridViewSetter = new GridViewSetter();
            // The three detail grids get fixed headers once here; the main grids are relabelled on
            // every query by setHeaderTxt.
            gridViewSetter.SetHeaderTextOfLimitPrice(this.dgvLimitPriceInfo);
            gridViewSetter.SetHeaderTextOfSelfPay(this.dgvSelfPayRiotInfo);
            gridViewSetter.SetHeaderTextOfInsuDir(this.dgvInsuDirInfo);
        }


        #region 查询医保目录

        /// <summary>
        /// 查询医保目录
        /// </summary>
        /// <param name="currentPage">当前页</param>
        /// <param name="pageSize">每页显示行数</param>
        /// <param name="directoryType">目录类型</param>
        /// <param name="code">该接口固定代码</param>
        private void queryInsuDirectory(int currentPage, int pageSize, int directoryType, int interfaceDr,string code)
        {
            // Any exception, including a NullReferenceException when the reply lacks errorCode or
            // result, ends in a message box instead of reaching the event handler that called
            // this.
            try
            {
                string _directoryCode = "";
                string _directoryName = "";
                string _approvalNO = "";

                UIDataGridView dgv = null;
                UIPagination pg = null;

                // Tab 0 filters by code and name and sends an empty approval number. Any other tab
                // takes the name from the centre filter box, the code from tbInsuCode and the
                // approval number from tbApprovalNO, and fills the centre grid and pager.
                if (tbBasicData.SelectedIndex == 0)
                {
                    _directoryCode = this.tbDirectoryCode.Text;
                    _directoryName = this.tbDircetoryName.Text;
                    _approvalNO = "";
                    dgv = this.dgvDirectoy;
                    pg = this.pgDownload;
                }
                else
                {
                    _directoryName = this.tbCenterDirectoryFilter.Text;
                    _directoryCode = this.tbInsuCode.Text;
                    dgv = this.dgvCenterDirectory;
                    _approvalNO = this.tbApprovalNO.Text;
                    pg = this.pgCenterDirect;
                }

                // interfaceDr is sent as directoryDr and code as serviceCode; empty filter strings
                // are still sent as keys.
                JObject param = new JObject()
                {
                    { "currentPage",currentPage},
                    { "pageSize",pageSize},
                    { "serviceCode",code},
                    { "directoryType",directoryType},
                    { "directoryCode",_directoryCode},
                    { "directoryName",_directoryName},
                    { "approvalNO",_approvalNO},
                    { "directoryDr",interfaceDr},
                };
                // type is added only when the first tab's type group is at index 8 and tbDicType
                // holds text, so otherwise the key is absent rather than empty.
                if (this.rbgDirecType.SelectedIndex == 8 && this.tbDicType.Text != "")
                {
                    param.Add("type", this.tbDicType.Text);
                }


                // The call returns the reply directly, so the UI thread waits until the service
                // answers.
                JObject joRtn = this.mIS.getMIDirectoryByPagination(param);

                // errorCode is compared as text, so only the exact string 0 counts as success; on
                // failure the grid keeps its previous rows.
                if (joRtn["errorCode"].ToString() != "0")
                {
                    MessageBox.Show("IRIS数据返回错误:" + joRtn["errorMessage"].ToString());
                    return;
                }
                // A missing rows node also returns early without clearing the grid.
                if (joRtn["result"]["rows"] == null)
                {
                    MessageBox.Show("该节点不存在");
                    return;
                }
                // An empty result clears the grid but leaves the pager's previous TotalCount in
                // place.
                if (joRtn["result"]["total"].ToString() == "0")
                {
                    MessageBox.Show("未查询到数据");
                    dgv.DataSource = null;
                    return;
                }
                // ToObject builds the DataTable columns from the properties of the row objects.
                DataTable dtDirec = (DataTable)joRtn["result"]["rows"].ToObject(typeof(DataTable));
                // int.Parse throws on a non-numeric total, which the catch below reports. Example:
                // total 125 with pageSize 20 gives the pager 125 rows in pages of 20.
                int totalCount = int.Parse(joRtn["result"]["total"].ToString());
                pg.TotalCount = totalCount;
                pg.PageSize = pageSize;
                dgv.DataSource = dtDirec;
                // Only column 0 is locked against editing; the other columns stay editable.
                dgv.Columns[0].ReadOnly = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("查询异常：" + ex.Message);
            }
        }



        /// <summary>
        /// Relabels dgv's columns for a zero-based catalogue kind: 0 drugs, 1 medical services, 2
        /// materials, 3 to 7 all share the diagnosis headers, 8 uses the dictionary headers, and
        /// any other value leaves the headers unchanged.
        /// </summary>
        private void setHeaderTxt(int directoryType, UIDataGridView dgv)
        {
            GridViewSetter gridViewSetter = new GridViewSetter();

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
        /// 查询本地医保目录
        /// </summary>
        /// <param name="directoryType"></param>
        /// <param name="pageIndex"></param>
        /// <param name="count"></param>
        /// <param name="dgv"></param>
        private void queryHISInsuDirectory(int directoryType, int pageIndex, int count, UIDataGridView dgv,int interfaceDr)
        {
            // Any tab index other than 0 or 1 keeps this default code.
            string serviceCode = "09010042";//中心
            if (tbBasicData.SelectedIndex == 0)
            {
                if (rbgDirecType.SelectedIndex == 8)
                {
                    // On the first tab, index 8 of the type group switches to the dictionary
                    // service; every other selection there uses the catalogue service.
                    serviceCode = "09010043";
                }
            }
            else if (tbBasicData.SelectedIndex == 1)
            {
                // The mapping tab's kinds (药品/诊断/耗材) are those of the mapping service.
                serviceCode = "09010034";
            }
            // The zero-based radio index is sent plus one, so index 0 goes out as 1 and index 8 as
            // 9.
            queryInsuDirectory(pageIndex, count, directoryType + 1, interfaceDr, serviceCode);

            // Headers use the unshifted index and are applied after the query returns, even when
            // it failed or found no rows.
            setHeaderTxt(directoryType, dgv);
        }
        #endregion
    }
}
