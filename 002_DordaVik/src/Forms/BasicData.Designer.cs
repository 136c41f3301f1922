namespace DordaVik.Forms
{
    partial class BasicData
    {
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tbBasicData = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel7 = new System.Windows.Forms.Panel();
            this.dgvDirectoy = new Sunny.UI.UIDataGridView();
            this.cmsUpdateInsuDir = new Sunny.UI.UIContextMenuStrip(this.components);
            this.tsmQueryDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUpdateDir = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pgDownload = new Sunny.UI.UIPagination();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbgDirecType = new Sunny.UI.UIRadioButtonGroup();
            this.uiProcessBar1 = new Sunny.UI.UIProcessBar();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.rbSingleDown = new Sunny.UI.UIRadioButton();
            this.rbAutoDown = new Sunny.UI.UIRadioButton();
            this.tbVer = new Sunny.UI.UITextBox();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.tbDirectoryCode = new Sunny.UI.UITextBox();
            this.tbDircetoryName = new Sunny.UI.UITextBox();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.tbDicType = new Sunny.UI.UITextBox();
            this.tbDicDate = new Sunny.UI.UITextBox();
            this.btnQuery = new Sunny.UI.UIButton();
            this.btnDownload = new Sunny.UI.UIButton();
            this.btAddDir = new Sunny.UI.UIButton();
            this.btEditDir = new Sunny.UI.UIButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.uiSplitContainer1 = new Sunny.UI.UISplitContainer();
            this.dgvHISDirectory = new Sunny.UI.UIDataGridView();
            this.cmsMapping = new Sunny.UI.UIContextMenuStrip(this.components);
            this.tsmiMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCancleMapping = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmUploadMapedDir = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCanleUploadedMapedDir = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmUpdateMapedDirInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pgHISDirect = new Sunny.UI.UIPagination();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tbHISDirectoryFilter = new Sunny.UI.UITextBox();
            this.btnQueryHISDirectory = new Sunny.UI.UIButton();
            this.rbAll = new Sunny.UI.UIRadioButton();
            this.rbMaped = new Sunny.UI.UIRadioButton();
            this.rbNoMaped = new Sunny.UI.UIRadioButton();
            this.dgvCenterDirectory = new Sunny.UI.UIDataGridView();
            this.panel6 = new System.Windows.Forms.Panel();
            this.pgCenterDirect = new Sunny.UI.UIPagination();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbCenterDirectoryFilter = new Sunny.UI.UITextBox();
            this.tbInsuCode = new Sunny.UI.UITextBox();
            this.tbApprovalNO = new Sunny.UI.UITextBox();
            this.uiTextBox1 = new Sunny.UI.UITextBox();
            this.btnQueryCenterDirectory = new Sunny.UI.UIButton();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.rbgDirecType_C = new Sunny.UI.UIRadioButtonGroup();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvInsuDirInfo = new Sunny.UI.UIDataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.dgvLimitPriceInfo = new Sunny.UI.UIDataGridView();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgvSelfPayRiotInfo = new Sunny.UI.UIDataGridView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvMoreInfo = new Sunny.UI.UIDataGridView();
            this.panel8 = new System.Windows.Forms.Panel();
            this.gbQueryCondition_3 = new Sunny.UI.UIGroupBox();
            this.tbInsuCode_2 = new Sunny.UI.UITextBox();
            this.tbOccurDate_2 = new Sunny.UI.UITextBox();
            this.rbgDownType_3 = new Sunny.UI.UIRadioButtonGroup();
            this.btQueryDir_2 = new Sunny.UI.UIButton();
            this.btSave_2 = new Sunny.UI.UIButton();
            this.btUpdateChargItemCategory = new Sunny.UI.UIButton();
            this.tbBasicData.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).BeginInit();
            this.cmsUpdateInsuDir.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).BeginInit();
            this.uiSplitContainer1.Panel1.SuspendLayout();
            this.uiSplitContainer1.Panel2.SuspendLayout();
            this.uiSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDirectory)).BeginInit();
            this.cmsMapping.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterDirectory)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel4.SuspendLayout();
            this.uiPanel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel9.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuDirInfo)).BeginInit();
            this.tabPage5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimitPriceInfo)).BeginInit();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelfPayRiotInfo)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoreInfo)).BeginInit();
            this.panel8.SuspendLayout();
            this.gbQueryCondition_3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbBasicData
            // 
            this.tbBasicData.Controls.Add(this.tabPage1);
            this.tbBasicData.Controls.Add(this.tabPage2);
            this.tbBasicData.Controls.Add(this.tabPage3);
            this.tbBasicData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBasicData.Location = new System.Drawing.Point(0, 0);
            this.tbBasicData.Name = "tbBasicData";
            this.tbBasicData.SelectedIndex = 0;
            this.tbBasicData.Size = new System.Drawing.Size(1264, 761);
            this.tbBasicData.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel7);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1256, 735);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "目录下载";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.dgvDirectoy);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(3, 143);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(1250, 549);
            this.panel7.TabIndex = 1;
            // 
            // dgvDirectoy
            // 
            this.dgvDirectoy.AllowUserToAddRows = false;
            this.dgvDirectoy.AllowUserToDeleteRows = false;
            this.dgvDirectoy.BackgroundColor = System.Drawing.Color.White;
            this.dgvDirectoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDirectoy.ContextMenuStrip = this.cmsUpdateInsuDir;
            this.dgvDirectoy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvDirectoy.Location = new System.Drawing.Point(0, 0);
            this.dgvDirectoy.MultiSelect = false;
            this.dgvDirectoy.Name = "dgvDirectoy";
            this.dgvDirectoy.ReadOnly = true;
            this.dgvDirectoy.RowHeadersWidth = 60;
            this.dgvDirectoy.RowTemplate.Height = 23;
            this.dgvDirectoy.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDirectoy.Size = new System.Drawing.Size(1250, 549);
            this.dgvDirectoy.TabIndex = 0;
            this.dgvDirectoy.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dgvDirectoy_RowPostPaint);
            // 
            // cmsUpdateInsuDir
            // 
            this.cmsUpdateInsuDir.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmQueryDir,
            this.tsmUpdateDir});
            this.cmsUpdateInsuDir.Name = "cmsUpdateInsuDir";
            this.cmsUpdateInsuDir.Size = new System.Drawing.Size(173, 48);
            // 
            // tsmQueryDir
            // 
            this.tsmQueryDir.Name = "tsmQueryDir";
            this.tsmQueryDir.Size = new System.Drawing.Size(172, 22);
            this.tsmQueryDir.Text = "查询医保目录信息";
            this.tsmQueryDir.Click += new System.EventHandler(this.tsmQueryDir_Click);
            // 
            // tsmUpdateDir
            // 
            this.tsmUpdateDir.Name = "tsmUpdateDir";
            this.tsmUpdateDir.Size = new System.Drawing.Size(172, 22);
            this.tsmUpdateDir.Text = "更新本地目录信息";
            this.tsmUpdateDir.Click += new System.EventHandler(this.tsmUpdateDir_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pgDownload);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(3, 692);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1250, 40);
            this.panel1.TabIndex = 2;
            // 
            // pgDownload
            // 
            this.pgDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgDownload.Location = new System.Drawing.Point(0, 0);
            this.pgDownload.Name = "pgDownload";
            this.pgDownload.PageSize = 20;
            this.pgDownload.Size = new System.Drawing.Size(1250, 40);
            this.pgDownload.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rbgDirecType);
            this.panel2.Controls.Add(this.uiProcessBar1);
            this.panel2.Controls.Add(this.uiGroupBox1);
            this.panel2.Controls.Add(this.uiGroupBox2);
            this.panel2.Controls.Add(this.uiGroupBox5);
            this.panel2.Controls.Add(this.btnQuery);
            this.panel2.Controls.Add(this.btnDownload);
            this.panel2.Controls.Add(this.btAddDir);
            this.panel2.Controls.Add(this.btEditDir);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1250, 140);
            this.panel2.TabIndex = 0;
            // 
            // rbgDirecType
            // 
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
            this.rbgDirecType.Location = new System.Drawing.Point(5, 3);
            this.rbgDirecType.Name = "rbgDirecType";
            this.rbgDirecType.Size = new System.Drawing.Size(900, 62);
            this.rbgDirecType.TabIndex = 0;
            this.rbgDirecType.TabStop = false;
            this.rbgDirecType.Text = "目录类型";
            // 
            // uiProcessBar1
            // 
            this.uiProcessBar1.Location = new System.Drawing.Point(915, 24);
            this.uiProcessBar1.Name = "uiProcessBar1";
            this.uiProcessBar1.Size = new System.Drawing.Size(315, 29);
            this.uiProcessBar1.TabIndex = 1;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.rbSingleDown);
            this.uiGroupBox1.Controls.Add(this.rbAutoDown);
            this.uiGroupBox1.Controls.Add(this.tbVer);
            this.uiGroupBox1.Location = new System.Drawing.Point(5, 68);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(330, 65);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "下载方式 / 版本号";
            // 
            // rbSingleDown
            // 
            this.rbSingleDown.Location = new System.Drawing.Point(10, 26);
            this.rbSingleDown.Name = "rbSingleDown";
            this.rbSingleDown.Size = new System.Drawing.Size(85, 24);
            this.rbSingleDown.TabIndex = 0;
            this.rbSingleDown.Text = "单个下载";
            // 
            // rbAutoDown
            // 
            this.rbAutoDown.Location = new System.Drawing.Point(100, 26);
            this.rbAutoDown.Name = "rbAutoDown";
            this.rbAutoDown.Size = new System.Drawing.Size(85, 24);
            this.rbAutoDown.TabIndex = 1;
            this.rbAutoDown.Text = "自动下载";
            // 
            // tbVer
            // 
            this.tbVer.Location = new System.Drawing.Point(190, 27);
            this.tbVer.Name = "tbVer";
            this.tbVer.Size = new System.Drawing.Size(130, 21);
            this.tbVer.TabIndex = 2;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.tbDirectoryCode);
            this.uiGroupBox2.Controls.Add(this.tbDircetoryName);
            this.uiGroupBox2.Location = new System.Drawing.Point(340, 68);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(300, 65);
            this.uiGroupBox2.TabIndex = 3;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "目录编码 / 名称";
            // 
            // tbDirectoryCode
            // 
            this.tbDirectoryCode.Location = new System.Drawing.Point(10, 27);
            this.tbDirectoryCode.Name = "tbDirectoryCode";
            this.tbDirectoryCode.Size = new System.Drawing.Size(135, 21);
            this.tbDirectoryCode.TabIndex = 0;
            // 
            // tbDircetoryName
            // 
            this.tbDircetoryName.Location = new System.Drawing.Point(155, 27);
            this.tbDircetoryName.Name = "tbDircetoryName";
            this.tbDircetoryName.Size = new System.Drawing.Size(135, 21);
            this.tbDircetoryName.TabIndex = 1;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.tbDicType);
            this.uiGroupBox5.Controls.Add(this.tbDicDate);
            this.uiGroupBox5.Location = new System.Drawing.Point(645, 68);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(260, 65);
            this.uiGroupBox5.TabIndex = 4;
            this.uiGroupBox5.TabStop = false;
            this.uiGroupBox5.Text = "字典类型 / 日期";
            // 
            // tbDicType
            // 
            this.tbDicType.Location = new System.Drawing.Point(10, 27);
            this.tbDicType.Name = "tbDicType";
            this.tbDicType.Size = new System.Drawing.Size(115, 21);
            this.tbDicType.TabIndex = 0;
            // 
            // tbDicDate
            // 
            this.tbDicDate.Location = new System.Drawing.Point(135, 27);
            this.tbDicDate.Name = "tbDicDate";
            this.tbDicDate.Size = new System.Drawing.Size(115, 21);
            this.tbDicDate.TabIndex = 1;
            // 
            // btnQuery
            // 
            this.btnQuery.Location = new System.Drawing.Point(915, 85);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(75, 35);
            this.btnQuery.TabIndex = 5;
            this.btnQuery.Text = "查询";
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(995, 85);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(75, 35);
            this.btnDownload.TabIndex = 6;
            this.btnDownload.Text = "下载";
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // btAddDir
            // 
            this.btAddDir.Location = new System.Drawing.Point(1075, 85);
            this.btAddDir.Name = "btAddDir";
            this.btAddDir.Size = new System.Drawing.Size(75, 35);
            this.btAddDir.TabIndex = 7;
            this.btAddDir.Text = "新增";
            this.btAddDir.Click += new System.EventHandler(this.btAddDir_Click);
            // 
            // btEditDir
            // 
            this.btEditDir.Location = new System.Drawing.Point(1155, 85);
            this.btEditDir.Name = "btEditDir";
            this.btEditDir.Size = new System.Drawing.Size(75, 35);
            this.btEditDir.TabIndex = 8;
            this.btEditDir.Text = "修改";
            this.btEditDir.Click += new System.EventHandler(this.btEditDir_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.uiSplitContainer1);
            this.tabPage2.Controls.Add(this.uiPanel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(1256, 735);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "目录对照";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // uiSplitContainer1
            // 
            this.uiSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiSplitContainer1.Location = new System.Drawing.Point(3, 73);
            this.uiSplitContainer1.Name = "uiSplitContainer1";
            // 
            // uiSplitContainer1.Panel1
            // 
            this.uiSplitContainer1.Panel1.Controls.Add(this.dgvHISDirectory);
            this.uiSplitContainer1.Panel1.Controls.Add(this.panel5);
            this.uiSplitContainer1.Panel1.Controls.Add(this.panel3);
            // 
            // uiSplitContainer1.Panel2
            // 
            this.uiSplitContainer1.Panel2.Controls.Add(this.dgvCenterDirectory);
            this.uiSplitContainer1.Panel2.Controls.Add(this.panel6);
            this.uiSplitContainer1.Panel2.Controls.Add(this.panel4);
            this.uiSplitContainer1.Size = new System.Drawing.Size(1250, 659);
            this.uiSplitContainer1.SplitterDistance = 620;
            this.uiSplitContainer1.TabIndex = 1;
            // 
            // dgvHISDirectory
            // 
            this.dgvHISDirectory.AllowUserToAddRows = false;
            this.dgvHISDirectory.AllowUserToDeleteRows = false;
            this.dgvHISDirectory.BackgroundColor = System.Drawing.Color.White;
            this.dgvHISDirectory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHISDirectory.ContextMenuStrip = this.cmsMapping;
            this.dgvHISDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHISDirectory.Location = new System.Drawing.Point(0, 45);
            this.dgvHISDirectory.MultiSelect = false;
            this.dgvHISDirectory.Name = "dgvHISDirectory";
            this.dgvHISDirectory.ReadOnly = true;
            this.dgvHISDirectory.RowTemplate.Height = 23;
            this.dgvHISDirectory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHISDirectory.Size = new System.Drawing.Size(620, 574);
            this.dgvHISDirectory.TabIndex = 1;
            this.dgvHISDirectory.DoubleClick += new System.EventHandler(this.dgvHISDirectory_DoubleClick);
            // 
            // cmsMapping
            // 
            this.cmsMapping.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiMapping,
            this.tsmiCancleMapping,
            this.toolStripSeparator1,
            this.tsmUploadMapedDir,
            this.tsmCanleUploadedMapedDir,
            this.toolStripSeparator2,
            this.tsmUpdateMapedDirInfo});
            this.cmsMapping.Name = "cmsMapping";
            this.cmsMapping.Size = new System.Drawing.Size(221, 126);
            // 
            // tsmiMapping
            // 
            this.tsmiMapping.Name = "tsmiMapping";
            this.tsmiMapping.Size = new System.Drawing.Size(220, 22);
            this.tsmiMapping.Text = "对照";
            this.tsmiMapping.Click += new System.EventHandler(this.tsmiMapping_Click);
            // 
            // tsmiCancleMapping
            // 
            this.tsmiCancleMapping.Name = "tsmiCancleMapping";
            this.tsmiCancleMapping.Size = new System.Drawing.Size(220, 22);
            this.tsmiCancleMapping.Text = "取消对照";
            this.tsmiCancleMapping.Click += new System.EventHandler(this.tsmiCancleMapping_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // tsmUploadMapedDir
            // 
            this.tsmUploadMapedDir.Name = "tsmUploadMapedDir";
            this.tsmUploadMapedDir.Size = new System.Drawing.Size(220, 22);
            this.tsmUploadMapedDir.Text = "上传已对照目录";
            // 
            // tsmCanleUploadedMapedDir
            // 
            this.tsmCanleUploadedMapedDir.Name = "tsmCanleUploadedMapedDir";
            this.tsmCanleUploadedMapedDir.Size = new System.Drawing.Size(220, 22);
            this.tsmCanleUploadedMapedDir.Text = "撤销已上传对照目录";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(217, 6);
            // 
            // tsmUpdateMapedDirInfo
            // 
            this.tsmUpdateMapedDirInfo.Name = "tsmUpdateMapedDirInfo";
            this.tsmUpdateMapedDirInfo.Size = new System.Drawing.Size(220, 22);
            this.tsmUpdateMapedDirInfo.Text = "更新已对照目录的医保信息";
            this.tsmUpdateMapedDirInfo.Click += new System.EventHandler(this.tsmUpdateMapedDirInfo_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.pgHISDirect);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 619);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(620, 40);
            this.panel5.TabIndex = 2;
            // 
            // pgHISDirect
            // 
            this.pgHISDirect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgHISDirect.Location = new System.Drawing.Point(0, 0);
            this.pgHISDirect.Name = "pgHISDirect";
            this.pgHISDirect.PageSize = 50;
            this.pgHISDirect.Size = new System.Drawing.Size(620, 40);
            this.pgHISDirect.TabIndex = 0;
            this.pgHISDirect.PageChanged += new Sunny.UI.UIPagination.OnPageChangeEventHandler(this.pgHISDirect_PageChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tbHISDirectoryFilter);
            this.panel3.Controls.Add(this.btnQueryHISDirectory);
            this.panel3.Controls.Add(this.rbAll);
            this.panel3.Controls.Add(this.rbMaped);
            this.panel3.Controls.Add(this.rbNoMaped);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(620, 45);
            this.panel3.TabIndex = 0;
            // 
            // tbHISDirectoryFilter
            // 
            this.tbHISDirectoryFilter.Location = new System.Drawing.Point(5, 12);
            this.tbHISDirectoryFilter.Name = "tbHISDirectoryFilter";
            this.tbHISDirectoryFilter.Size = new System.Drawing.Size(160, 21);
            this.tbHISDirectoryFilter.TabIndex = 0;
            // 
            // btnQueryHISDirectory
            // 
            this.btnQueryHISDirectory.Location = new System.Drawing.Point(175, 6);
            this.btnQueryHISDirectory.Name = "btnQueryHISDirectory";
            this.btnQueryHISDirectory.Size = new System.Drawing.Size(75, 32);
            this.btnQueryHISDirectory.TabIndex = 1;
            this.btnQueryHISDirectory.Text = "查询";
            this.btnQueryHISDirectory.Click += new System.EventHandler(this.btnQueryHISDirectory_Click);
            // 
            // rbAll
            // 
            this.rbAll.Location = new System.Drawing.Point(265, 10);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(60, 24);
            this.rbAll.TabIndex = 2;
            this.rbAll.Text = "全部";
            this.rbAll.ValueChanged += new Sunny.UI.UIRadioButton.OnValueChanged(this.rbAll_ValueChanged);
            // 
            // rbMaped
            // 
            this.rbMaped.Location = new System.Drawing.Point(330, 10);
            this.rbMaped.Name = "rbMaped";
            this.rbMaped.Size = new System.Drawing.Size(75, 24);
            this.rbMaped.TabIndex = 3;
            this.rbMaped.Text = "已对照";
            this.rbMaped.CheckedChanged += new System.EventHandler(this.rbMaped_CheckedChanged);
            // 
            // rbNoMaped
            // 
            this.rbNoMaped.Location = new System.Drawing.Point(410, 10);
            this.rbNoMaped.Name = "rbNoMaped";
            this.rbNoMaped.Size = new System.Drawing.Size(75, 24);
            this.rbNoMaped.TabIndex = 4;
            this.rbNoMaped.Text = "未对照";
            // 
            // dgvCenterDirectory
            // 
            this.dgvCenterDirectory.AllowUserToAddRows = false;
            this.dgvCenterDirectory.AllowUserToDeleteRows = false;
            this.dgvCenterDirectory.BackgroundColor = System.Drawing.Color.White;
            this.dgvCenterDirectory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCenterDirectory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterDirectory.Location = new System.Drawing.Point(0, 45);
            this.dgvCenterDirectory.MultiSelect = false;
            this.dgvCenterDirectory.Name = "dgvCenterDirectory";
            this.dgvCenterDirectory.ReadOnly = true;
            this.dgvCenterDirectory.RowTemplate.Height = 23;
            this.dgvCenterDirectory.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCenterDirectory.Size = new System.Drawing.Size(626, 574);
            this.dgvCenterDirectory.TabIndex = 1;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.pgCenterDirect);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 619);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(626, 40);
            this.panel6.TabIndex = 2;
            // 
            // pgCenterDirect
            // 
            this.pgCenterDirect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgCenterDirect.Location = new System.Drawing.Point(0, 0);
            this.pgCenterDirect.Name = "pgCenterDirect";
            this.pgCenterDirect.PageSize = 50;
            this.pgCenterDirect.Size = new System.Drawing.Size(626, 40);
            this.pgCenterDirect.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.tbCenterDirectoryFilter);
            this.panel4.Controls.Add(this.tbInsuCode);
            this.panel4.Controls.Add(this.tbApprovalNO);
            this.panel4.Controls.Add(this.uiTextBox1);
            this.panel4.Controls.Add(this.btnQueryCenterDirectory);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(626, 45);
            this.panel4.TabIndex = 0;
            // 
            // tbCenterDirectoryFilter
            // 
            this.tbCenterDirectoryFilter.Location = new System.Drawing.Point(5, 12);
            this.tbCenterDirectoryFilter.Name = "tbCenterDirectoryFilter";
            this.tbCenterDirectoryFilter.Size = new System.Drawing.Size(150, 21);
            this.tbCenterDirectoryFilter.TabIndex = 0;
            // 
            // tbInsuCode
            // 
            this.tbInsuCode.Location = new System.Drawing.Point(165, 12);
            this.tbInsuCode.Name = "tbInsuCode";
            this.tbInsuCode.Size = new System.Drawing.Size(150, 21);
            this.tbInsuCode.TabIndex = 1;
            // 
            // tbApprovalNO
            // 
            this.tbApprovalNO.Location = new System.Drawing.Point(325, 12);
            this.tbApprovalNO.Name = "tbApprovalNO";
            this.tbApprovalNO.Size = new System.Drawing.Size(130, 21);
            this.tbApprovalNO.TabIndex = 2;
            // 
            // uiTextBox1
            // 
            this.uiTextBox1.Location = new System.Drawing.Point(550, 12);
            this.uiTextBox1.Name = "uiTextBox1";
            this.uiTextBox1.Size = new System.Drawing.Size(60, 21);
            this.uiTextBox1.TabIndex = 3;
            this.uiTextBox1.Visible = false;
            // 
            // btnQueryCenterDirectory
            // 
            this.btnQueryCenterDirectory.Location = new System.Drawing.Point(465, 6);
            this.btnQueryCenterDirectory.Name = "btnQueryCenterDirectory";
            this.btnQueryCenterDirectory.Size = new System.Drawing.Size(75, 32);
            this.btnQueryCenterDirectory.TabIndex = 4;
            this.btnQueryCenterDirectory.Text = "查询";
            this.btnQueryCenterDirectory.Click += new System.EventHandler(this.btnQueryCenterDirectory_Click);
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.rbgDirecType_C);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel3.Location = new System.Drawing.Point(3, 3);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1250, 70);
            this.uiPanel3.TabIndex = 0;
            // 
            // rbgDirecType_C
            // 
            this.rbgDirecType_C.Items.AddRange(new object[] {
            "药品",
            "诊断",
            "耗材"});
            this.rbgDirecType_C.Location = new System.Drawing.Point(5, 3);
            this.rbgDirecType_C.Name = "rbgDirecType_C";
            this.rbgDirecType_C.Size = new System.Drawing.Size(400, 62);
            this.rbgDirecType_C.TabIndex = 0;
            this.rbgDirecType_C.TabStop = false;
            this.rbgDirecType_C.Text = "目录类型";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel9);
            this.tabPage3.Controls.Add(this.panel8);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(1256, 735);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "目录明细";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.tabControl2);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel9.Location = new System.Drawing.Point(3, 103);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(1250, 629);
            this.panel9.TabIndex = 1;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Controls.Add(this.tabPage5);
            this.tabControl2.Controls.Add(this.tabPage6);
            this.tabControl2.Controls.Add(this.tabPage7);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(1250, 629);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvInsuDirInfo);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(1242, 603);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "目录信息";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // dgvInsuDirInfo
            // 
            this.dgvInsuDirInfo.AllowUserToAddRows = false;
            this.dgvInsuDirInfo.AllowUserToDeleteRows = false;
            this.dgvInsuDirInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvInsuDirInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvInsuDirInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvInsuDirInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvInsuDirInfo.Name = "dgvInsuDirInfo";
            this.dgvInsuDirInfo.ReadOnly = true;
            this.dgvInsuDirInfo.RowTemplate.Height = 23;
            this.dgvInsuDirInfo.Size = new System.Drawing.Size(1236, 597);
            this.dgvInsuDirInfo.TabIndex = 0;
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.dgvLimitPriceInfo);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(1242, 603);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "限价信息";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // dgvLimitPriceInfo
            // 
            this.dgvLimitPriceInfo.AllowUserToAddRows = false;
            this.dgvLimitPriceInfo.AllowUserToDeleteRows = false;
            this.dgvLimitPriceInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvLimitPriceInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvLimitPriceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvLimitPriceInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvLimitPriceInfo.Name = "dgvLimitPriceInfo";
            this.dgvLimitPriceInfo.ReadOnly = true;
            this.dgvLimitPriceInfo.RowTemplate.Height = 23;
            this.dgvLimitPriceInfo.Size = new System.Drawing.Size(1236, 597);
            this.dgvLimitPriceInfo.TabIndex = 0;
            this.dgvLimitPriceInfo.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvLimitPriceInfo_DataError);
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgvSelfPayRiotInfo);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage6.Size = new System.Drawing.Size(1242, 603);
            this.tabPage6.TabIndex = 2;
            this.tabPage6.Text = "自付比例信息";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // dgvSelfPayRiotInfo
            // 
            this.dgvSelfPayRiotInfo.AllowUserToAddRows = false;
            this.dgvSelfPayRiotInfo.AllowUserToDeleteRows = false;
            this.dgvSelfPayRiotInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvSelfPayRiotInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSelfPayRiotInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSelfPayRiotInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvSelfPayRiotInfo.Name = "dgvSelfPayRiotInfo";
            this.dgvSelfPayRiotInfo.ReadOnly = true;
            this.dgvSelfPayRiotInfo.RowTemplate.Height = 23;
            this.dgvSelfPayRiotInfo.Size = new System.Drawing.Size(1236, 597);
            this.dgvSelfPayRiotInfo.TabIndex = 0;
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dgvMoreInfo);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage7.Size = new System.Drawing.Size(1242, 603);
            this.tabPage7.TabIndex = 3;
            this.tabPage7.Text = "扩展信息";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // dgvMoreInfo
            // 
            this.dgvMoreInfo.AllowUserToAddRows = false;
            this.dgvMoreInfo.AllowUserToDeleteRows = false;
            this.dgvMoreInfo.BackgroundColor = System.Drawing.Color.White;
            this.dgvMoreInfo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMoreInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMoreInfo.Location = new System.Drawing.Point(3, 3);
            this.dgvMoreInfo.Name = "dgvMoreInfo";
            this.dgvMoreInfo.ReadOnly = true;
            this.dgvMoreInfo.RowTemplate.Height = 23;
            this.dgvMoreInfo.Size = new System.Drawing.Size(1236, 597);
            this.dgvMoreInfo.TabIndex = 0;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.gbQueryCondition_3);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 3);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(1250, 100);
            this.panel8.TabIndex = 0;
            // 
            // gbQueryCondition_3
            // 
            this.gbQueryCondition_3.Controls.Add(this.tbInsuCode_2);
            this.gbQueryCondition_3.Controls.Add(this.tbOccurDate_2);
            this.gbQueryCondition_3.Controls.Add(this.rbgDownType_3);
            this.gbQueryCondition_3.Controls.Add(this.btQueryDir_2);
            this.gbQueryCondition_3.Controls.Add(this.btSave_2);
            this.gbQueryCondition_3.Controls.Add(this.btUpdateChargItemCategory);
            this.gbQueryCondition_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbQueryCondition_3.Location = new System.Drawing.Point(0, 0);
            this.gbQueryCondition_3.Name = "gbQueryCondition_3";
            this.gbQueryCondition_3.Size = new System.Drawing.Size(1250, 100);
            this.gbQueryCondition_3.TabIndex = 0;
            this.gbQueryCondition_3.TabStop = false;
            this.gbQueryCondition_3.Text = "查询条件（医保目录编码 / 费用发生日期）";
            // 
            // tbInsuCode_2
            // 
            this.tbInsuCode_2.Location = new System.Drawing.Point(10, 40);
            this.tbInsuCode_2.Name = "tbInsuCode_2";
            this.tbInsuCode_2.Size = new System.Drawing.Size(190, 21);
            this.tbInsuCode_2.TabIndex = 0;
            // 
            // tbOccurDate_2
            // 
            this.tbOccurDate_2.Location = new System.Drawing.Point(210, 40);
            this.tbOccurDate_2.Name = "tbOccurDate_2";
            this.tbOccurDate_2.Size = new System.Drawing.Size(110, 21);
            this.tbOccurDate_2.TabIndex = 1;
            // 
            // rbgDownType_3
            // 
            this.rbgDownType_3.Items.AddRange(new object[] {
            "1360 西药中成药",
            "1361 中药饮片",
            "1362 医疗机构制剂",
            "1363 民族药品",
            "1364 医用耗材",
            "1365 医疗服务项目"});
            this.rbgDownType_3.Location = new System.Drawing.Point(330, 15);
            this.rbgDownType_3.Name = "rbgDownType_3";
            this.rbgDownType_3.Size = new System.Drawing.Size(620, 78);
            this.rbgDownType_3.TabIndex = 2;
            this.rbgDownType_3.TabStop = false;
            this.rbgDownType_3.Text = "目录类别";
            this.rbgDownType_3.ValueChanged += new Sunny.UI.UIRadioButtonGroup.OnValueChanged(this.rbgDownType_3_ValueChanged);
            // 
            // btQueryDir_2
            // 
            this.btQueryDir_2.Location = new System.Drawing.Point(960, 33);
            this.btQueryDir_2.Name = "btQueryDir_2";
            this.btQueryDir_2.Size = new System.Drawing.Size(75, 35);
            this.btQueryDir_2.TabIndex = 3;
            this.btQueryDir_2.Text = "查询";
            this.btQueryDir_2.Click += new System.EventHandler(this.btQueryDir_2_Click);
            // 
            // btSave_2
            // 
            this.btSave_2.Location = new System.Drawing.Point(1040, 33);
            this.btSave_2.Name = "btSave_2";
            this.btSave_2.Size = new System.Drawing.Size(75, 35);
            this.btSave_2.TabIndex = 4;
            this.btSave_2.Text = "保存";
            this.btSave_2.Click += new System.EventHandler(this.btSave_2_Click);
            // 
            // btUpdateChargItemCategory
            // 
            this.btUpdateChargItemCategory.Location = new System.Drawing.Point(1120, 33);
            this.btUpdateChargItemCategory.Name = "btUpdateChargItemCategory";
            this.btUpdateChargItemCategory.Size = new System.Drawing.Size(115, 35);
            this.btUpdateChargItemCategory.TabIndex = 5;
            this.btUpdateChargItemCategory.Text = "更新收费项目类别";
            // 
            // BasicData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1264, 761);
            this.Controls.Add(this.tbBasicData);
            this.Name = "BasicData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "基础数据";
            this.Load += new System.EventHandler(this.BasicData_Load);
            this.tbBasicData.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).EndInit();
            this.cmsUpdateInsuDir.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.uiGroupBox5.ResumeLayout(false);
            this.uiGroupBox5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.uiSplitContainer1.Panel1.ResumeLayout(false);
            this.uiSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSplitContainer1)).EndInit();
            this.uiSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHISDirectory)).EndInit();
            this.cmsMapping.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterDirectory)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.uiPanel3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuDirInfo)).EndInit();
            this.tabPage5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLimitPriceInfo)).EndInit();
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSelfPayRiotInfo)).EndInit();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoreInfo)).EndInit();
            this.panel8.ResumeLayout(false);
            this.gbQueryCondition_3.ResumeLayout(false);
            this.gbQueryCondition_3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
