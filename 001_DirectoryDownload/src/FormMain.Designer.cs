#pragma warning disable CS8622
using System;
using System.Windows.Forms;
using DordaVik;

namespace DirectoryDownload
{
    partial class FormMain
    {
        private void dgvInterface_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
            
        }

        private void btnInterfaceEdit_Click(object sender, EventArgs e)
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
            DordaVik.Business.IrisInterfaceService irisService = new DordaVik.Business.IrisInterfaceService();
            Newtonsoft.Json.Linq.JObject interfaceObj = irisService.getInterface(cbxInterface_down.SelectedValue.ToString());
            GlobalVariables.hospitalNO = (string)interfaceObj["HospitalNO"];
            GlobalVariables.hospitalName = DordaVik.Variables.Global.inf.hospitalName = (string)interfaceObj["HospitalName"];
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

        private void tsmiSingleUpdateAuxInfo_Click(object sender, EventArgs e)
        {

        }

        private void tsmiUpdateAllAuxInfo_Click(object sender, EventArgs e)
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.uiSplitContainer1 = new Sunny.UI.UISplitContainer();
            this.panel5 = new System.Windows.Forms.Panel();
            this.dgvHISDirectory = new Sunny.UI.UIDataGridView();
            this.cmsMapping = new Sunny.UI.UIContextMenuStrip(this.components);
            this.tsmiMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancleMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.测试ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pgHISDirect = new Sunny.UI.UIPagination();
            this.panel3 = new System.Windows.Forms.Panel();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.rbgDirecType_C = new Sunny.UI.UIRadioButtonGroup();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.cbxInterface = new Sunny.UI.UIComboBox();
            this.rbAll = new Sunny.UI.UIRadioButton();
            this.rbMaped = new Sunny.UI.UIRadioButton();
            this.rbNoMaped = new Sunny.UI.UIRadioButton();
            this.tbHISDirectoryFilter = new Sunny.UI.UITextBox();
            this.btnQueryHISDirectory = new Sunny.UI.UIButton();
            this.panel6 = new System.Windows.Forms.Panel();
            this.dgvCenterDirectory = new Sunny.UI.UIDataGridView();
            this.cmsUpdateAuxInfo = new Sunny.UI.UIContextMenuStrip(this.components);
            this.tsmiSingleUpdateAuxInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiUpdateAllAuxInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.pgCenterDirect = new Sunny.UI.UIPagination();
            this.panel4 = new System.Windows.Forms.Panel();
            this.uiButton2 = new Sunny.UI.UIButton();
            this.uiButton3 = new Sunny.UI.UIButton();
            this.tbInsuCode = new Sunny.UI.UITextBox();
            this.tbCenterDirectoryFilter = new Sunny.UI.UITextBox();
            this.btnQueryCenterDirectory = new Sunny.UI.UIButton();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.dgvDirectoy = new Sunny.UI.UIDataGridView();
            this.pgDownload = new Sunny.UI.UIPagination();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.rbSingleDown = new Sunny.UI.UIRadioButton();
            this.rbAutoDown = new Sunny.UI.UIRadioButton();
            this.tbVer = new Sunny.UI.UITextBox();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.tbDirectoryCode = new Sunny.UI.UITextBox();
            this.tbDircetoryName = new Sunny.UI.UITextBox();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.cbxInterface_down = new Sunny.UI.UIComboBox();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.tbDicType = new Sunny.UI.UITextBox();
            this.tbDicDate = new Sunny.UI.UITextBox();
            this.btnQuery = new Sunny.UI.UIButton();
            this.btnDownload = new Sunny.UI.UIButton();
            this.uiProcessBar1 = new Sunny.UI.UIProcessBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbgDirecType = new Sunny.UI.UIRadioButtonGroup();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.dgvInterface = new Sunny.UI.UIDataGridView();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.rbgInterface = new Sunny.UI.UIRadioButtonGroup();
            this.btnIntefaceQuery = new Sunny.UI.UIButton();
            this.btnInterfaceEdit = new Sunny.UI.UIButton();
            this.btnInterfaceAdd = new Sunny.UI.UIButton();
            this.btnInterfaceDelete = new Sunny.UI.UIButton();
            this.btnInterfceSave = new Sunny.UI.UIButton();
            this.tabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).BeginInit();
            this.uiSplitContainer1.Panel1.SuspendLayout();
            this.uiSplitContainer1.Panel2.SuspendLayout();
            this.uiSplitContainer1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDirectory)).BeginInit();
            this.cmsMapping.SuspendLayout();
            this.panel3.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterDirectory)).BeginInit();
            this.cmsUpdateAuxInfo.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).BeginInit();
            this.panel2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInterface)).BeginInit();
            this.uiPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1280, 760);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel7);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1272, 734);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "目录对照";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.uiSplitContainer1);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 3);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1266, 728);
            this.panel7.TabIndex = 0;
            // 
            // uiSplitContainer1
            // 
            this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.uiSplitContainer1.Name = "uiSplitContainer1";
            // 
            // uiSplitContainer1.Panel1
            // 
            this.uiSplitContainer1.Panel1.Controls.Add(this.panel5);
            this.uiSplitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // uiSplitContainer1.Panel2
            // 
            this.uiSplitContainer1.Panel2.Controls.Add(this.panel6);
            this.uiSplitContainer1.Panel2.Controls.Add(this.panel4);
            this.uiSplitContainer1.Size = new System.Drawing.Size(1266, 728);
            this.uiSplitContainer1.SplitterDistance = 630;
            this.uiSplitContainer1.TabIndex = 0;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.dgvHISDirectory);
            this.panel5.Controls.Add(this.pgHISDirect);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(0, 110);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(630, 618);
            this.panel5.TabIndex = 1;
            this.panel5.Paint += new System.Windows.Forms.PaintEventHandler(this.panel5_Paint);
            // 
            // dgvHISDirectory
            // 
            this.dgvHISDirectory.AllowUserToAddRows = false;
            this.dgvHISDirectory.AllowUserToDeleteRows = false;
            this.dgvHISDirectory.ContextMenuStrip = this.cmsMapping;
            this.dgvHISDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHISDirectory.Location = new System.Drawing.Point(0, 0);
            this.dgvHISDirectory.Name = "dgvHISDirectory";
            this.dgvHISDirectory.RowHeadersWidth = 51;
            this.dgvHISDirectory.Size = new System.Drawing.Size(630, 583);
            this.dgvHISDirectory.TabIndex = 0;
            this.dgvHISDirectory.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHISDirectory_CellContentClick);
            this.dgvHISDirectory.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvHISDirectory_CellDoubleClick);
            this.dgvHISDirectory.DoubleClick += new System.EventHandler(this.dgvHISDirectory_DoubleClick);
            // 
            // cmsMapping
            // 
            this.cmsMapping.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMapping,
            this.tsmiCancleMapping,
            this.toolStripSeparator1,
            this.测试ToolStripMenuItem});
            this.cmsMapping.Name = "cmsMapping";
            this.cmsMapping.Size = new System.Drawing.Size(125, 76);
            this.cmsMapping.Opening += new System.ComponentModel.CancelEventHandler(this.cmsMapping_Opening);
            // 
            // tsmiMapping
            // 
            this.tsmiMapping.Name = "tsmiMapping";
            this.tsmiMapping.Size = new System.Drawing.Size(124, 22);
            this.tsmiMapping.Text = "对照";
            this.tsmiMapping.Click += new System.EventHandler(this.tsmiMapping_Click);
            // 
            // tsmiCancleMapping
            // 
            this.tsmiCancleMapping.Name = "tsmiCancleMapping";
            this.tsmiCancleMapping.Size = new System.Drawing.Size(124, 22);
            this.tsmiCancleMapping.Text = "取消对照";
            this.tsmiCancleMapping.Click += new System.EventHandler(this.tsmiCancleMapping_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(121, 6);
            // 
            // 测试ToolStripMenuItem
            // 
            this.测试ToolStripMenuItem.Name = "测试ToolStripMenuItem";
            this.测试ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.测试ToolStripMenuItem.Text = "测试";
            this.测试ToolStripMenuItem.Click += new System.EventHandler(this.测试ToolStripMenuItem_Click);
            // 
            // pgHISDirect
            // 
            this.pgHISDirect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgHISDirect.Location = new System.Drawing.Point(0, 583);
            this.pgHISDirect.Name = "pgHISDirect";
            this.pgHISDirect.PageSize = 50;
            this.pgHISDirect.Size = new System.Drawing.Size(630, 35);
            this.pgHISDirect.TabIndex = 1;
            this.pgHISDirect.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(this.pgHISDirect_PageChanged);
            this.pgHISDirect.Click += new System.EventHandler(this.pgHISDirect_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.uiPanel3);
            this.panel3.Controls.Add(this.uiGroupBox3);
            this.panel3.Controls.Add(this.rbAll);
            this.panel3.Controls.Add(this.rbMaped);
            this.panel3.Controls.Add(this.rbNoMaped);
            this.panel3.Controls.Add(this.tbHISDirectoryFilter);
            this.panel3.Controls.Add(this.btnQueryHISDirectory);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(630, 110);
            this.panel3.TabIndex = 0;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.rbgDirecType_C);
            this.uiPanel3.Location = new System.Drawing.Point(5, 5);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(340, 60);
            this.uiPanel3.TabIndex = 0;
            // 
            // rbgDirecType_C
            // 
            this.rbgDirecType_C.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbgDirecType_C.Items.AddRange(new object[] {
            "药品",
            "诊断",
            "耗材"});
            this.rbgDirecType_C.Location = new System.Drawing.Point(0, 0);
            this.rbgDirecType_C.Name = "rbgDirecType_C";
            this.rbgDirecType_C.Size = new System.Drawing.Size(340, 60);
            this.rbgDirecType_C.TabIndex = 0;
            this.rbgDirecType_C.Text = "目录类型";
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.cbxInterface);
            this.uiGroupBox3.Location = new System.Drawing.Point(355, 5);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(265, 60);
            this.uiGroupBox3.TabIndex = 1;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "医保接口";
            // 
            // cbxInterface
            // 
            this.cbxInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInterface.Location = new System.Drawing.Point(10, 25);
            this.cbxInterface.Name = "cbxInterface";
            this.cbxInterface.Size = new System.Drawing.Size(245, 24);
            this.cbxInterface.TabIndex = 0;
            this.cbxInterface.SelectedIndexChanged += new System.EventHandler(this.cbxInterface_SelectedIndexChanged);
            // 
            // rbAll
            // 
            this.rbAll.Location = new System.Drawing.Point(10, 75);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(70, 26);
            this.rbAll.TabIndex = 2;
            this.rbAll.Text = "全部";
            this.rbAll.ValueChanged += new Sunny.UI.UIRadioButton.OnValueChanged(this.rbAll_ValueChanged);
            // 
            // rbMaped
            // 
            this.rbMaped.Location = new System.Drawing.Point(85, 75);
            this.rbMaped.Name = "rbMaped";
            this.rbMaped.Size = new System.Drawing.Size(80, 26);
            this.rbMaped.TabIndex = 3;
            this.rbMaped.Text = "已对照";
            this.rbMaped.CheckedChanged += new System.EventHandler(this.rbMaped_CheckedChanged);
            // 
            // rbNoMaped
            // 
            this.rbNoMaped.Location = new System.Drawing.Point(170, 75);
            this.rbNoMaped.Name = "rbNoMaped";
            this.rbNoMaped.Size = new System.Drawing.Size(80, 26);
            this.rbNoMaped.TabIndex = 4;
            this.rbNoMaped.Text = "未对照";
            this.rbNoMaped.CheckedChanged += new System.EventHandler(this.rbNoMaped_CheckedChanged);
            // 
            // tbHISDirectoryFilter
            // 
            this.tbHISDirectoryFilter.Location = new System.Drawing.Point(260, 75);
            this.tbHISDirectoryFilter.Name = "tbHISDirectoryFilter";
            this.tbHISDirectoryFilter.Size = new System.Drawing.Size(250, 26);
            this.tbHISDirectoryFilter.TabIndex = 5;
            this.tbHISDirectoryFilter.Watermark = "HIS项目名称/别名";
            // 
            // btnQueryHISDirectory
            // 
            this.btnQueryHISDirectory.Location = new System.Drawing.Point(520, 73);
            this.btnQueryHISDirectory.Name = "btnQueryHISDirectory";
            this.btnQueryHISDirectory.Size = new System.Drawing.Size(100, 30);
            this.btnQueryHISDirectory.TabIndex = 6;
            this.btnQueryHISDirectory.Text = "查询";
            this.btnQueryHISDirectory.Click += new System.EventHandler(this.btnQueryHISDirectory_Click);
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.dgvCenterDirectory);
            this.panel6.Controls.Add(this.pgCenterDirect);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 110);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(632, 618);
            this.panel6.TabIndex = 1;
            this.panel6.Paint += new System.Windows.Forms.PaintEventHandler(this.panel6_Paint);
            // 
            // dgvCenterDirectory
            // 
            this.dgvCenterDirectory.AllowUserToAddRows = false;
            this.dgvCenterDirectory.AllowUserToDeleteRows = false;
            this.dgvCenterDirectory.ContextMenuStrip = this.cmsUpdateAuxInfo;
            this.dgvCenterDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterDirectory.Location = new System.Drawing.Point(0, 0);
            this.dgvCenterDirectory.Name = "dgvCenterDirectory";
            this.dgvCenterDirectory.RowHeadersWidth = 51;
            this.dgvCenterDirectory.Size = new System.Drawing.Size(632, 583);
            this.dgvCenterDirectory.TabIndex = 0;
            this.dgvCenterDirectory.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCenterDirectory_CellContentClick);
            // 
            // cmsUpdateAuxInfo
            // 
            this.cmsUpdateAuxInfo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSingleUpdateAuxInfo,
            this.tsmiUpdateAllAuxInfo});
            this.cmsUpdateAuxInfo.Name = "cmsUpdateAuxInfo";
            this.cmsUpdateAuxInfo.Size = new System.Drawing.Size(173, 48);
            this.cmsUpdateAuxInfo.Opening += new System.ComponentModel.CancelEventHandler(this.cmsUpdateAuxInfo_Opening);
            // 
            // tsmiSingleUpdateAuxInfo
            // 
            this.tsmiSingleUpdateAuxInfo.Name = "tsmiSingleUpdateAuxInfo";
            this.tsmiSingleUpdateAuxInfo.Size = new System.Drawing.Size(172, 22);
            this.tsmiSingleUpdateAuxInfo.Text = "更新辅助信息";
            this.tsmiSingleUpdateAuxInfo.Click += new System.EventHandler(this.tsmiSingleUpdateAuxInfo_Click);
            // 
            // tsmiUpdateAllAuxInfo
            // 
            this.tsmiUpdateAllAuxInfo.Name = "tsmiUpdateAllAuxInfo";
            this.tsmiUpdateAllAuxInfo.Size = new System.Drawing.Size(172, 22);
            this.tsmiUpdateAllAuxInfo.Text = "更新全部辅助信息";
            this.tsmiUpdateAllAuxInfo.Click += new System.EventHandler(this.tsmiUpdateAllAuxInfo_Click);
            // 
            // pgCenterDirect
            // 
            this.pgCenterDirect.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgCenterDirect.Location = new System.Drawing.Point(0, 583);
            this.pgCenterDirect.Name = "pgCenterDirect";
            this.pgCenterDirect.PageSize = 50;
            this.pgCenterDirect.Size = new System.Drawing.Size(632, 35);
            this.pgCenterDirect.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.uiButton2);
            this.panel4.Controls.Add(this.uiButton3);
            this.panel4.Controls.Add(this.tbInsuCode);
            this.panel4.Controls.Add(this.tbCenterDirectoryFilter);
            this.panel4.Controls.Add(this.btnQueryCenterDirectory);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(632, 110);
            this.panel4.TabIndex = 0;
            // 
            // uiButton2
            // 
            this.uiButton2.Location = new System.Drawing.Point(10, 20);
            this.uiButton2.Name = "uiButton2";
            this.uiButton2.Size = new System.Drawing.Size(100, 30);
            this.uiButton2.TabIndex = 0;
            this.uiButton2.Text = "uiButton2";
            this.uiButton2.Click += new System.EventHandler(this.uiButton2_Click);
            // 
            // uiButton3
            // 
            this.uiButton3.Location = new System.Drawing.Point(120, 20);
            this.uiButton3.Name = "uiButton3";
            this.uiButton3.Size = new System.Drawing.Size(100, 30);
            this.uiButton3.TabIndex = 1;
            this.uiButton3.Text = "uiButton3";
            // 
            // tbInsuCode
            // 
            this.tbInsuCode.Location = new System.Drawing.Point(10, 75);
            this.tbInsuCode.Name = "tbInsuCode";
            this.tbInsuCode.Size = new System.Drawing.Size(200, 26);
            this.tbInsuCode.TabIndex = 2;
            this.tbInsuCode.Watermark = "医保编码";
            // 
            // tbCenterDirectoryFilter
            // 
            this.tbCenterDirectoryFilter.Location = new System.Drawing.Point(220, 75);
            this.tbCenterDirectoryFilter.Name = "tbCenterDirectoryFilter";
            this.tbCenterDirectoryFilter.Size = new System.Drawing.Size(250, 26);
            this.tbCenterDirectoryFilter.TabIndex = 3;
            this.tbCenterDirectoryFilter.Watermark = "医保目录名称";
            this.tbCenterDirectoryFilter.TextChanged += new System.EventHandler(this.tbCenterDirectoryFilter_TextChanged);
            // 
            // btnQueryCenterDirectory
            // 
            this.btnQueryCenterDirectory.Location = new System.Drawing.Point(480, 73);
            this.btnQueryCenterDirectory.Name = "btnQueryCenterDirectory";
            this.btnQueryCenterDirectory.Size = new System.Drawing.Size(100, 30);
            this.btnQueryCenterDirectory.TabIndex = 4;
            this.btnQueryCenterDirectory.Text = "查询";
            this.btnQueryCenterDirectory.Click += new System.EventHandler(this.btnQueryCenterDirectory_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dgvDirectoy);
            this.tabPage1.Controls.Add(this.pgDownload);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1272, 734);
            this.tabPage1.TabIndex = 1;
            this.tabPage1.Text = "目录下载";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // dgvDirectoy
            // 
            this.dgvDirectoy.AllowUserToAddRows = false;
            this.dgvDirectoy.AllowUserToDeleteRows = false;
            this.dgvDirectoy.AllowUserToResizeRows = false;
            this.dgvDirectoy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDirectoy.Location = new System.Drawing.Point(3, 178);
            this.dgvDirectoy.Name = "dgvDirectoy";
            this.dgvDirectoy.ReadOnly = true;
            this.dgvDirectoy.RowHeadersWidth = 51;
            this.dgvDirectoy.Size = new System.Drawing.Size(1266, 518);
            this.dgvDirectoy.TabIndex = 2;
            this.dgvDirectoy.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectoy_CellContentClick);
            this.dgvDirectoy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDirectoy_CellDoubleClick);
            this.dgvDirectoy.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDirectoy_RowPostPaint);
            // 
            // pgDownload
            // 
            this.pgDownload.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pgDownload.Location = new System.Drawing.Point(3, 696);
            this.pgDownload.Name = "pgDownload";
            this.pgDownload.PageSize = 50;
            this.pgDownload.Size = new System.Drawing.Size(1266, 35);
            this.pgDownload.TabIndex = 3;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.uiGroupBox1);
            this.panel2.Controls.Add(this.uiGroupBox2);
            this.panel2.Controls.Add(this.uiGroupBox4);
            this.panel2.Controls.Add(this.uiGroupBox5);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.btnDownload);
            this.panel2.Controls.Add(this.uiProcessBar1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1266, 115);
            this.panel2.TabIndex = 1;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.rbSingleDown);
            this.uiGroupBox1.Controls.Add(this.rbAutoDown);
            this.uiGroupBox1.Controls.Add(this.tbVer);
            this.uiGroupBox1.Location = new System.Drawing.Point(5, 5);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(330, 75);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "下载方式";
            // 
            // rbSingleDown
            // 
            this.rbSingleDown.Location = new System.Drawing.Point(10, 20);
            this.rbSingleDown.Name = "rbSingleDown";
            this.rbSingleDown.Size = new System.Drawing.Size(100, 24);
            this.rbSingleDown.TabIndex = 0;
            this.rbSingleDown.Text = "单个下载";
            this.rbSingleDown.CheckedChanged += new System.EventHandler(this.rbSingleDown_CheckedChanged);
            // 
            // rbAutoDown
            // 
            this.rbAutoDown.Location = new System.Drawing.Point(10, 46);
            this.rbAutoDown.Name = "rbAutoDown";
            this.rbAutoDown.Size = new System.Drawing.Size(100, 24);
            this.rbAutoDown.TabIndex = 1;
            this.rbAutoDown.Text = "自动下载";
            this.rbAutoDown.CheckedChanged += new System.EventHandler(this.rbAutoDown_CheckedChanged);
            // 
            // tbVer
            // 
            this.tbVer.Location = new System.Drawing.Point(120, 32);
            this.tbVer.Name = "tbVer";
            this.tbVer.Size = new System.Drawing.Size(200, 26);
            this.tbVer.TabIndex = 2;
            this.tbVer.Watermark = "版本号";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.tbDirectoryCode);
            this.uiGroupBox2.Controls.Add(this.tbDircetoryName);
            this.uiGroupBox2.Location = new System.Drawing.Point(345, 5);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(330, 75);
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "目录词典码";
            this.uiGroupBox2.Click += new System.EventHandler(this.uiGroupBox2_Click);
            // 
            // tbDirectoryCode
            // 
            this.tbDirectoryCode.Location = new System.Drawing.Point(10, 32);
            this.tbDirectoryCode.Name = "tbDirectoryCode";
            this.tbDirectoryCode.Size = new System.Drawing.Size(150, 26);
            this.tbDirectoryCode.TabIndex = 0;
            this.tbDirectoryCode.Watermark = "目录编码";
            // 
            // tbDircetoryName
            // 
            this.tbDircetoryName.Location = new System.Drawing.Point(170, 32);
            this.tbDircetoryName.Name = "tbDircetoryName";
            this.tbDircetoryName.Size = new System.Drawing.Size(150, 26);
            this.tbDircetoryName.TabIndex = 1;
            this.tbDircetoryName.Watermark = "目录名称";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.cbxInterface_down);
            this.uiGroupBox4.Location = new System.Drawing.Point(685, 5);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(200, 75);
            this.uiGroupBox4.TabIndex = 2;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "医保接口";
            // 
            // cbxInterface_down
            // 
            this.cbxInterface_down.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInterface_down.Location = new System.Drawing.Point(10, 32);
            this.cbxInterface_down.Name = "cbxInterface_down";
            this.cbxInterface_down.Size = new System.Drawing.Size(180, 24);
            this.cbxInterface_down.TabIndex = 0;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.tbDicType);
            this.uiGroupBox5.Controls.Add(this.tbDicDate);
            this.uiGroupBox5.Location = new System.Drawing.Point(895, 5);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(250, 75);
            this.uiGroupBox5.TabIndex = 3;
            this.uiGroupBox5.TabStop = false;
            this.uiGroupBox5.Text = "字典版本";
            // 
            // tbDicType
            // 
            this.tbDicType.Location = new System.Drawing.Point(10, 32);
            this.tbDicType.Name = "tbDicType";
            this.tbDicType.Size = new System.Drawing.Size(110, 26);
            this.tbDicType.TabIndex = 0;
            this.tbDicType.Watermark = "字典类型";
            // 
            // tbDicDate
            // 
            this.tbDicDate.Location = new System.Drawing.Point(130, 32);
            this.tbDicDate.Name = "tbDicDate";
            this.tbDicDate.Size = new System.Drawing.Size(110, 26);
            this.tbDicDate.TabIndex = 1;
            this.tbDicDate.Watermark = "日期";
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(1155, 10);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(100, 30);
            this.btnQuery.TabIndex = 4;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(1155, 48);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(100, 30);
            this.btnDownload.TabIndex = 5;
            this.btnDownload.Text = "下载";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // uiProcessBar1
            // 
            this.uiProcessBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiProcessBar1.Location = new System.Drawing.Point(5, 86);
            this.uiProcessBar1.Name = "uiProcessBar1";
            this.uiProcessBar1.Size = new System.Drawing.Size(1250, 22);
            this.uiProcessBar1.TabIndex = 6;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbgDirecType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1266, 60);
            this.panel1.TabIndex = 0;
            // 
            // rbgDirecType
            // 
            this.rbgDirecType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbgDirecType.Items.AddRange(new object[] {
            "西药中成药",
            "医疗服务项目",
            "医用耗材",
            "疾病与诊断",
            "手术操作",
            "门诊慢特病种",
            "按病种付费病种",
            "日间手术治疗病种",
            "字典"});
            this.rbgDirecType.Location = new System.Drawing.Point(0, 0);
            this.rbgDirecType.Name = "rbgDirecType";
            this.rbgDirecType.Size = new System.Drawing.Size(1266, 60);
            this.rbgDirecType.TabIndex = 0;
            this.rbgDirecType.Text = "目录类型";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.uiPanel1);
            this.tabPage3.Controls.Add(this.uiPanel2);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1272, 734);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "接口维护";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.dgvInterface);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel1.Location = new System.Drawing.Point(3, 73);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1266, 658);
            this.uiPanel1.TabIndex = 1;
            // 
            // dgvInterface
            // 
            this.dgvInterface.AllowUserToAddRows = false;
            this.dgvInterface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInterface.Location = new System.Drawing.Point(0, 0);
            this.dgvInterface.Name = "dgvInterface";
            this.dgvInterface.RowHeadersWidth = 51;
            this.dgvInterface.Size = new System.Drawing.Size(1266, 658);
            this.dgvInterface.TabIndex = 0;
            this.dgvInterface.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvInterface_DataError);
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.rbgInterface);
            this.uiPanel2.Controls.Add(this.btnIntefaceQuery);
            this.uiPanel2.Controls.Add(this.btnInterfaceEdit);
            this.uiPanel2.Controls.Add(this.btnInterfaceAdd);
            this.uiPanel2.Controls.Add(this.btnInterfaceDelete);
            this.uiPanel2.Controls.Add(this.btnInterfceSave);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel2.Location = new System.Drawing.Point(3, 3);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1266, 70);
            this.uiPanel2.TabIndex = 0;
            // 
            // rbgInterface
            // 
            this.rbgInterface.Items.AddRange(new object[] {
            "接口信息"});
            this.rbgInterface.Location = new System.Drawing.Point(5, 5);
            this.rbgInterface.Name = "rbgInterface";
            this.rbgInterface.Size = new System.Drawing.Size(200, 60);
            this.rbgInterface.TabIndex = 0;
            this.rbgInterface.Text = "维护项目";
            this.rbgInterface.ValueChanged += new Sunny.UI.UIRadioButtonGroup.OnValueChanged(this.rbgInterface_ValueChanged);
            // 
            // btnIntefaceQuery
            // 
            this.btnIntefaceQuery.Location = new System.Drawing.Point(220, 20);
            this.btnIntefaceQuery.Name = "btnIntefaceQuery";
            this.btnIntefaceQuery.Size = new System.Drawing.Size(100, 30);
            this.btnIntefaceQuery.TabIndex = 1;
            this.btnIntefaceQuery.Text = "查询";
            this.btnIntefaceQuery.Click += new System.EventHandler(this.btnIntefaceQuery_Click);
            // 
            // btnInterfaceEdit
            // 
            this.btnInterfaceEdit.Location = new System.Drawing.Point(330, 20);
            this.btnInterfaceEdit.Name = "btnInterfaceEdit";
            this.btnInterfaceEdit.Size = new System.Drawing.Size(100, 30);
            this.btnInterfaceEdit.TabIndex = 2;
            this.btnInterfaceEdit.Text = "编辑";
            this.btnInterfaceEdit.Click += new System.EventHandler(this.btnInterfaceEdit_Click);
            // 
            // btnInterfaceAdd
            // 
            this.btnInterfaceAdd.Location = new System.Drawing.Point(440, 20);
            this.btnInterfaceAdd.Name = "btnInterfaceAdd";
            this.btnInterfaceAdd.Size = new System.Drawing.Size(100, 30);
            this.btnInterfaceAdd.TabIndex = 3;
            this.btnInterfaceAdd.Text = "新增";
            this.btnInterfaceAdd.Click += new System.EventHandler(this.btnInterfaceAdd_Click);
            // 
            // btnInterfaceDelete
            // 
            this.btnInterfaceDelete.Location = new System.Drawing.Point(550, 20);
            this.btnInterfaceDelete.Name = "btnInterfaceDelete";
            this.btnInterfaceDelete.Size = new System.Drawing.Size(100, 30);
            this.btnInterfaceDelete.TabIndex = 4;
            this.btnInterfaceDelete.Text = "删除";
            this.btnInterfaceDelete.Click += new System.EventHandler(this.btnInterfaceDelete_Click);
            // 
            // btnInterfceSave
            // 
            this.btnInterfceSave.Location = new System.Drawing.Point(660, 20);
            this.btnInterfceSave.Name = "btnInterfceSave";
            this.btnInterfceSave.Size = new System.Drawing.Size(100, 30);
            this.btnInterfceSave.TabIndex = 5;
            this.btnInterfceSave.Text = "保存";
            this.btnInterfceSave.Click += new System.EventHandler(this.btnInterfceSave_Click);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.tabControl1);
            this.Name = "FormMain";
            this.Text = "医保目录下载";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.uiSplitContainer1.Panel1.ResumeLayout(false);
            this.uiSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).EndInit();
            this.uiSplitContainer1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDirectory)).EndInit();
            this.cmsMapping.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.uiPanel3.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterDirectory)).EndInit();
            this.cmsUpdateAuxInfo.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.uiGroupBox5.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInterface)).EndInit();
            this.uiPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
#pragma warning restore CS8622
