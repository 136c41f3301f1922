namespace DordaVik.Forms
{
    partial class Clearing
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cmsCheck = new Sunny.UI.UIContextMenuStrip(this.components);
            this.tsmCheck_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckDetail_Single = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheck_Batch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCheckDetail_Batch = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHisRecord = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAICheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmAccountPaySumamt = new System.Windows.Forms.ToolStripMenuItem();
            this.导出TXTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUploadZIP = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm3202 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDownload = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmUnCompress = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmImport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmZIPToSDec = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmHandCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.uiPanel2 = new Sunny.UI.UIPanel();
            this.uiTabControl3 = new Sunny.UI.UITabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.dgvHisSettlRec = new Sunny.UI.UIDataGridView();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.dgvCenterSettlRec = new Sunny.UI.UIDataGridView();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.rtbCheckDetailLog = new Sunny.UI.UIRichTextBox();
            this.uiTabControl2 = new Sunny.UI.UITabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.dgvSettlSummary = new Sunny.UI.UIDataGridView();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.rtbCheckLog = new Sunny.UI.UIRichTextBox();
            this.uiPanel1 = new Sunny.UI.UIPanel();
            this.gbConditionSet = new Sunny.UI.UIGroupBox();
            this.cbxInterface = new Sunny.UI.UIComboBox();
            this.tbSettlOption = new Sunny.UI.UITextBox();
            this.cbxValid = new Sunny.UI.UIComboBox();
            this.uiLabel5 = new Sunny.UI.UILabel();
            this.uiLabel4 = new Sunny.UI.UILabel();
            this.cbxClrType = new Sunny.UI.UIComboBox();
            this.uiLabel3 = new Sunny.UI.UILabel();
            this.cbxInsuType = new Sunny.UI.UIComboBox();
            this.uiLabel2 = new Sunny.UI.UILabel();
            this.uiLabel1 = new Sunny.UI.UILabel();
            this.cbxOtherPlcFlag = new Sunny.UI.UIComboBox();
            this.uiLabel6 = new Sunny.UI.UILabel();
            this.cbgGroupSet = new Sunny.UI.UICheckBoxGroup();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.uiGroupBox10 = new Sunny.UI.UIGroupBox();
            this.uiButton4 = new Sunny.UI.UIButton();
            this.uiButton5 = new Sunny.UI.UIButton();
            this.Btn_Query = new Sunny.UI.UIButton();
            this.btnQuerySettlSummary = new Sunny.UI.UIButton();
            this.btnClose = new Sunny.UI.UIButton();
            this.btnBatchCheck = new Sunny.UI.UIButton();
            this.tbTmp = new System.Windows.Forms.RichTextBox();
            this.gbDateTime = new Sunny.UI.UIGroupBox();
            this.btnReduceOndDay = new Sunny.UI.UISymbolButton();
            this.btnAddOneDay = new Sunny.UI.UISymbolButton();
            this.dpED = new Sunny.UI.UIDatetimePicker();
            this.dpST = new Sunny.UI.UIDatetimePicker();
            this.uiTabControl1 = new Sunny.UI.UITabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvCenterMonthSettlData = new Sunny.UI.UIDataGridView();
            this.uiPanel3 = new Sunny.UI.UIPanel();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.cbxInterface_2 = new Sunny.UI.UIComboBox();
            this.uiLabel12 = new Sunny.UI.UILabel();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.btQueryMonthSettlData = new Sunny.UI.UIButton();
            this.btClose_2 = new Sunny.UI.UIButton();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.uiButton6 = new Sunny.UI.UIButton();
            this.uiButton7 = new Sunny.UI.UIButton();
            this.uiButton8 = new Sunny.UI.UIButton();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.btnReduceOneMonth = new Sunny.UI.UISymbolButton();
            this.dpMonth = new Sunny.UI.UIDatetimePicker();
            this.btnAddOneMonth = new Sunny.UI.UISymbolButton();
            this.cmsCheck.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.uiPanel2.SuspendLayout();
            this.uiTabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).BeginInit();
            this.tabPage7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).BeginInit();
            this.tabPage8.SuspendLayout();
            this.uiTabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).BeginInit();
            this.tabPage5.SuspendLayout();
            this.uiPanel1.SuspendLayout();
            this.gbConditionSet.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox10.SuspendLayout();
            this.gbDateTime.SuspendLayout();
            this.uiTabControl1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterMonthSettlData)).BeginInit();
            this.uiPanel3.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsCheck
            // 
            this.cmsCheck.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCheck_Single,
            this.tsmCheckDetail_Single,
            this.tsmCheck_Batch,
            this.tsmCheckDetail_Batch,
            this.tsmHisRecord,
            this.tsmAICheck,
            this.tsmAccountPaySumamt,
            this.导出TXTToolStripMenuItem,
            this.tsmHandCheck});
            this.cmsCheck.Name = "cmsCheck";
            this.cmsCheck.Size = new System.Drawing.Size(181, 202);
            // 
            // tsmCheck_Single
            // 
            this.tsmCheck_Single.Name = "tsmCheck_Single";
            this.tsmCheck_Single.Size = new System.Drawing.Size(180, 22);
            this.tsmCheck_Single.Text = "对总账";
            this.tsmCheck_Single.Click += new System.EventHandler(this.tsmCheck_Single_Click);
            // 
            // tsmCheckDetail_Single
            // 
            this.tsmCheckDetail_Single.Name = "tsmCheckDetail_Single";
            this.tsmCheckDetail_Single.Size = new System.Drawing.Size(180, 22);
            this.tsmCheckDetail_Single.Text = "对明细";
            this.tsmCheckDetail_Single.Click += new System.EventHandler(this.tsmCheckDetail_Single_Click);
            // 
            // tsmCheck_Batch
            // 
            this.tsmCheck_Batch.Name = "tsmCheck_Batch";
            this.tsmCheck_Batch.Size = new System.Drawing.Size(180, 22);
            this.tsmCheck_Batch.Text = "批量对总账";
            // 
            // tsmCheckDetail_Batch
            // 
            this.tsmCheckDetail_Batch.Name = "tsmCheckDetail_Batch";
            this.tsmCheckDetail_Batch.Size = new System.Drawing.Size(180, 22);
            this.tsmCheckDetail_Batch.Text = "批量对明细";
            this.tsmCheckDetail_Batch.Click += new System.EventHandler(this.tsmCheckDetail_Batch_Click);
            // 
            // tsmHisRecord
            // 
            this.tsmHisRecord.Name = "tsmHisRecord";
            this.tsmHisRecord.Size = new System.Drawing.Size(180, 22);
            this.tsmHisRecord.Text = "HIS结算明细";
            this.tsmHisRecord.Click += new System.EventHandler(this.tsmHisRecord_Click);
            // 
            // tsmAICheck
            // 
            this.tsmAICheck.Name = "tsmAICheck";
            this.tsmAICheck.Size = new System.Drawing.Size(180, 22);
            this.tsmAICheck.Text = "智能对账";
            this.tsmAICheck.Click += new System.EventHandler(this.tsmAICheck_Click);
            // 
            // tsmAccountPaySumamt
            // 
            this.tsmAccountPaySumamt.Name = "tsmAccountPaySumamt";
            this.tsmAccountPaySumamt.Size = new System.Drawing.Size(180, 22);
            this.tsmAccountPaySumamt.Text = "账户支付金额";
            this.tsmAccountPaySumamt.Click += new System.EventHandler(this.tsmAccountPaySumamt_Click);
            // 
            // 导出TXTToolStripMenuItem
            // 
            this.导出TXTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmExport,
            this.tsmCompress,
            this.tsmUploadZIP,
            this.tsm3202,
            this.tsmDownload,
            this.tsmUnCompress,
            this.tsmImport,
            this.tsmZIPToSDec});
            this.导出TXTToolStripMenuItem.Name = "导出TXTToolStripMenuItem";
            this.导出TXTToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.导出TXTToolStripMenuItem.Text = "导出TXT";
            // 
            // tsmExport
            // 
            this.tsmExport.Name = "tsmExport";
            this.tsmExport.Size = new System.Drawing.Size(180, 22);
            this.tsmExport.Text = "导出";
            this.tsmExport.Click += new System.EventHandler(this.tsmExport_Click);
            // 
            // tsmCompress
            // 
            this.tsmCompress.Name = "tsmCompress";
            this.tsmCompress.Size = new System.Drawing.Size(180, 22);
            this.tsmCompress.Text = "压缩";
            this.tsmCompress.Click += new System.EventHandler(this.tsmCompress_Click);
            // 
            // tsmUploadZIP
            // 
            this.tsmUploadZIP.Name = "tsmUploadZIP";
            this.tsmUploadZIP.Size = new System.Drawing.Size(180, 22);
            this.tsmUploadZIP.Text = "上传";
            this.tsmUploadZIP.Click += new System.EventHandler(this.tsmUploadZIP_Click);
            // 
            // tsm3202
            // 
            this.tsm3202.Name = "tsm3202";
            this.tsm3202.Size = new System.Drawing.Size(180, 22);
            this.tsm3202.Text = "3202";
            this.tsm3202.Click += new System.EventHandler(this.tsm3202_Click);
            // 
            // tsmDownload
            // 
            this.tsmDownload.Name = "tsmDownload";
            this.tsmDownload.Size = new System.Drawing.Size(180, 22);
            this.tsmDownload.Text = "下载";
            this.tsmDownload.Click += new System.EventHandler(this.tsmDownload_Click);
            // 
            // tsmUnCompress
            // 
            this.tsmUnCompress.Name = "tsmUnCompress";
            this.tsmUnCompress.Size = new System.Drawing.Size(180, 22);
            this.tsmUnCompress.Text = "解压";
            this.tsmUnCompress.Click += new System.EventHandler(this.tsmUnCompress_Click);
            // 
            // tsmImport
            // 
            this.tsmImport.Name = "tsmImport";
            this.tsmImport.Size = new System.Drawing.Size(180, 22);
            this.tsmImport.Text = "导入";
            this.tsmImport.Click += new System.EventHandler(this.tsmImport_Click);
            // 
            // tsmZIPToSDec
            // 
            this.tsmZIPToSDec.Name = "tsmZIPToSDec";
            this.tsmZIPToSDec.Size = new System.Drawing.Size(180, 22);
            this.tsmZIPToSDec.Text = "ZIP转十进制";
            this.tsmZIPToSDec.Click += new System.EventHandler(this.tsmZIPToSDec_Click);
            // 
            // tsmHandCheck
            // 
            this.tsmHandCheck.Name = "tsmHandCheck";
            this.tsmHandCheck.Size = new System.Drawing.Size(180, 22);
            this.tsmHandCheck.Text = "手工对总账";
            this.tsmHandCheck.Click += new System.EventHandler(this.tsmHandCheck_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.uiPanel2);
            this.tabPage1.Controls.Add(this.uiTabControl2);
            this.tabPage1.Controls.Add(this.uiPanel1);
            this.tabPage1.Location = new System.Drawing.Point(0, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(1280, 760);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "对账";
            // 
            // uiPanel2
            // 
            this.uiPanel2.Controls.Add(this.uiTabControl3);
            this.uiPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiPanel2.Location = new System.Drawing.Point(0, 450);
            this.uiPanel2.Name = "uiPanel2";
            this.uiPanel2.Size = new System.Drawing.Size(1280, 310);
            this.uiPanel2.TabIndex = 2;
            // 
            // uiTabControl3
            // 
            this.uiTabControl3.Controls.Add(this.tabPage6);
            this.uiTabControl3.Controls.Add(this.tabPage7);
            this.uiTabControl3.Controls.Add(this.tabPage8);
            this.uiTabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl3.Location = new System.Drawing.Point(0, 0);
            this.uiTabControl3.Name = "uiTabControl3";
            this.uiTabControl3.SelectedIndex = 0;
            this.uiTabControl3.Size = new System.Drawing.Size(1280, 310);
            this.uiTabControl3.TabIndex = 0;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.dgvHisSettlRec);
            this.tabPage6.Location = new System.Drawing.Point(0, 40);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(1280, 270);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "HIS结算明细";
            // 
            // dgvHisSettlRec
            // 
            this.dgvHisSettlRec.AllowUserToAddRows = false;
            this.dgvHisSettlRec.AllowUserToDeleteRows = false;
            this.dgvHisSettlRec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvHisSettlRec.ContextMenuStrip = this.cmsCheck;
            this.dgvHisSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvHisSettlRec.Location = new System.Drawing.Point(0, 0);
            this.dgvHisSettlRec.MultiSelect = false;
            this.dgvHisSettlRec.Name = "dgvHisSettlRec";
            this.dgvHisSettlRec.ReadOnly = true;
            this.dgvHisSettlRec.RowHeadersWidth = 60;
            this.dgvHisSettlRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvHisSettlRec.Size = new System.Drawing.Size(1280, 270);
            this.dgvHisSettlRec.TabIndex = 0;
            this.dgvHisSettlRec.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvHisSettlRec_RowStateChanged);
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.dgvCenterSettlRec);
            this.tabPage7.Location = new System.Drawing.Point(0, 40);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(1280, 270);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "中心结算明细";
            // 
            // dgvCenterSettlRec
            // 
            this.dgvCenterSettlRec.AllowUserToAddRows = false;
            this.dgvCenterSettlRec.AllowUserToDeleteRows = false;
            this.dgvCenterSettlRec.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCenterSettlRec.ContextMenuStrip = this.cmsCheck;
            this.dgvCenterSettlRec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterSettlRec.Location = new System.Drawing.Point(0, 0);
            this.dgvCenterSettlRec.MultiSelect = false;
            this.dgvCenterSettlRec.Name = "dgvCenterSettlRec";
            this.dgvCenterSettlRec.ReadOnly = true;
            this.dgvCenterSettlRec.RowHeadersWidth = 60;
            this.dgvCenterSettlRec.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCenterSettlRec.Size = new System.Drawing.Size(1280, 270);
            this.dgvCenterSettlRec.TabIndex = 0;
            this.dgvCenterSettlRec.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvRowStateChanged);
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.rtbCheckDetailLog);
            this.tabPage8.Location = new System.Drawing.Point(0, 40);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(1280, 270);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "明细对账日志";
            // 
            // rtbCheckDetailLog
            // 
            this.rtbCheckDetailLog.ContextMenuStrip = this.cmsCheck;
            this.rtbCheckDetailLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCheckDetailLog.Location = new System.Drawing.Point(0, 0);
            this.rtbCheckDetailLog.Name = "rtbCheckDetailLog";
            this.rtbCheckDetailLog.Size = new System.Drawing.Size(1280, 270);
            this.rtbCheckDetailLog.TabIndex = 0;
            this.rtbCheckDetailLog.Text = "";
            // 
            // uiTabControl2
            // 
            this.uiTabControl2.Controls.Add(this.tabPage4);
            this.uiTabControl2.Controls.Add(this.tabPage5);
            this.uiTabControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiTabControl2.Location = new System.Drawing.Point(0, 190);
            this.uiTabControl2.Name = "uiTabControl2";
            this.uiTabControl2.SelectedIndex = 0;
            this.uiTabControl2.Size = new System.Drawing.Size(1280, 260);
            this.uiTabControl2.TabIndex = 1;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.dgvSettlSummary);
            this.tabPage4.Location = new System.Drawing.Point(0, 40);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(1280, 220);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "结算汇总";
            // 
            // dgvSettlSummary
            // 
            this.dgvSettlSummary.AllowUserToAddRows = false;
            this.dgvSettlSummary.AllowUserToDeleteRows = false;
            this.dgvSettlSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSettlSummary.ContextMenuStrip = this.cmsCheck;
            this.dgvSettlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvSettlSummary.Location = new System.Drawing.Point(0, 0);
            this.dgvSettlSummary.MultiSelect = false;
            this.dgvSettlSummary.Name = "dgvSettlSummary";
            this.dgvSettlSummary.ReadOnly = true;
            this.dgvSettlSummary.RowHeadersWidth = 60;
            this.dgvSettlSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSettlSummary.Size = new System.Drawing.Size(1280, 220);
            this.dgvSettlSummary.TabIndex = 0;
            this.dgvSettlSummary.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSettlSummary_CellDoubleClick);
            this.dgvSettlSummary.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvSettlSummary_RowStateChanged);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.rtbCheckLog);
            this.tabPage5.Location = new System.Drawing.Point(0, 40);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(1280, 220);
            this.tabPage5.TabIndex = 1;
            this.tabPage5.Text = "对账日志";
            // 
            // rtbCheckLog
            // 
            this.rtbCheckLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbCheckLog.Location = new System.Drawing.Point(0, 0);
            this.rtbCheckLog.Name = "rtbCheckLog";
            this.rtbCheckLog.ReadOnly = true;
            this.rtbCheckLog.Size = new System.Drawing.Size(1280, 220);
            this.rtbCheckLog.TabIndex = 0;
            this.rtbCheckLog.Text = "";
            // 
            // uiPanel1
            // 
            this.uiPanel1.Controls.Add(this.uiGroupBox10);
            this.uiPanel1.Controls.Add(this.uiGroupBox1);
            this.uiPanel1.Controls.Add(this.gbDateTime);
            this.uiPanel1.Controls.Add(this.gbConditionSet);
            this.uiPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel1.Location = new System.Drawing.Point(0, 0);
            this.uiPanel1.Name = "uiPanel1";
            this.uiPanel1.Size = new System.Drawing.Size(1280, 190);
            this.uiPanel1.TabIndex = 0;
            // 
            // gbConditionSet
            // 
            this.gbConditionSet.Controls.Add(this.uiLabel1);
            this.gbConditionSet.Controls.Add(this.cbxInterface);
            this.gbConditionSet.Controls.Add(this.uiLabel2);
            this.gbConditionSet.Controls.Add(this.cbxInsuType);
            this.gbConditionSet.Controls.Add(this.uiLabel3);
            this.gbConditionSet.Controls.Add(this.cbxClrType);
            this.gbConditionSet.Controls.Add(this.uiLabel4);
            this.gbConditionSet.Controls.Add(this.tbSettlOption);
            this.gbConditionSet.Controls.Add(this.uiLabel5);
            this.gbConditionSet.Controls.Add(this.cbxValid);
            this.gbConditionSet.Controls.Add(this.uiLabel6);
            this.gbConditionSet.Controls.Add(this.cbxOtherPlcFlag);
            this.gbConditionSet.Location = new System.Drawing.Point(5, 5);
            this.gbConditionSet.Name = "gbConditionSet";
            this.gbConditionSet.Size = new System.Drawing.Size(535, 180);
            this.gbConditionSet.TabIndex = 0;
            this.gbConditionSet.TabStop = false;
            this.gbConditionSet.Text = "查询条件";
            // 
            // uiLabel1
            // 
            this.uiLabel1.Location = new System.Drawing.Point(10, 33);
            this.uiLabel1.Name = "uiLabel1";
            this.uiLabel1.Size = new System.Drawing.Size(75, 23);
            this.uiLabel1.TabIndex = 0;
            this.uiLabel1.Text = "医保接口";
            this.uiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxInterface
            // 
            this.cbxInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInterface.Location = new System.Drawing.Point(90, 30);
            this.cbxInterface.Name = "cbxInterface";
            this.cbxInterface.Size = new System.Drawing.Size(170, 29);
            this.cbxInterface.TabIndex = 1;
            // 
            // uiLabel2
            // 
            this.uiLabel2.Location = new System.Drawing.Point(270, 33);
            this.uiLabel2.Name = "uiLabel2";
            this.uiLabel2.Size = new System.Drawing.Size(75, 23);
            this.uiLabel2.TabIndex = 2;
            this.uiLabel2.Text = "险种类型";
            this.uiLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxInsuType
            // 
            this.cbxInsuType.Location = new System.Drawing.Point(350, 30);
            this.cbxInsuType.Name = "cbxInsuType";
            this.cbxInsuType.Size = new System.Drawing.Size(170, 29);
            this.cbxInsuType.TabIndex = 3;
            // 
            // uiLabel3
            // 
            this.uiLabel3.Location = new System.Drawing.Point(10, 78);
            this.uiLabel3.Name = "uiLabel3";
            this.uiLabel3.Size = new System.Drawing.Size(75, 23);
            this.uiLabel3.TabIndex = 4;
            this.uiLabel3.Text = "清算类别";
            this.uiLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxClrType
            // 
            this.cbxClrType.Location = new System.Drawing.Point(90, 75);
            this.cbxClrType.Name = "cbxClrType";
            this.cbxClrType.Size = new System.Drawing.Size(170, 29);
            this.cbxClrType.TabIndex = 5;
            // 
            // uiLabel4
            // 
            this.uiLabel4.Location = new System.Drawing.Point(270, 78);
            this.uiLabel4.Name = "uiLabel4";
            this.uiLabel4.Size = new System.Drawing.Size(75, 23);
            this.uiLabel4.TabIndex = 6;
            this.uiLabel4.Text = "清算机构";
            this.uiLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbSettlOption
            // 
            this.tbSettlOption.Location = new System.Drawing.Point(350, 75);
            this.tbSettlOption.Name = "tbSettlOption";
            this.tbSettlOption.Size = new System.Drawing.Size(170, 29);
            this.tbSettlOption.TabIndex = 7;
            // 
            // uiLabel5
            // 
            this.uiLabel5.Location = new System.Drawing.Point(10, 123);
            this.uiLabel5.Name = "uiLabel5";
            this.uiLabel5.Size = new System.Drawing.Size(75, 23);
            this.uiLabel5.TabIndex = 8;
            this.uiLabel5.Text = "结算状态";
            this.uiLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxValid
            // 
            this.cbxValid.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxValid.Items.AddRange(new object[] {
            "全部",
            "有效结算",
            "冲销结算"});
            this.cbxValid.Location = new System.Drawing.Point(90, 120);
            this.cbxValid.Name = "cbxValid";
            this.cbxValid.Size = new System.Drawing.Size(170, 29);
            this.cbxValid.TabIndex = 9;
            // 
            // uiLabel6
            // 
            this.uiLabel6.Location = new System.Drawing.Point(270, 123);
            this.uiLabel6.Name = "uiLabel6";
            this.uiLabel6.Size = new System.Drawing.Size(75, 23);
            this.uiLabel6.TabIndex = 10;
            this.uiLabel6.Text = "结算地区";
            this.uiLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxOtherPlcFlag
            // 
            this.cbxOtherPlcFlag.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxOtherPlcFlag.Items.AddRange(new object[] {
            "本地结算",
            "异地结算",
            "全部"});
            this.cbxOtherPlcFlag.Location = new System.Drawing.Point(350, 120);
            this.cbxOtherPlcFlag.Name = "cbxOtherPlcFlag";
            this.cbxOtherPlcFlag.Size = new System.Drawing.Size(170, 29);
            this.cbxOtherPlcFlag.TabIndex = 11;
            // 
            // gbDateTime
            // 
            this.gbDateTime.Controls.Add(this.dpST);
            this.gbDateTime.Controls.Add(this.dpED);
            this.gbDateTime.Controls.Add(this.btnReduceOndDay);
            this.gbDateTime.Controls.Add(this.btnAddOneDay);
            this.gbDateTime.Location = new System.Drawing.Point(545, 5);
            this.gbDateTime.Name = "gbDateTime";
            this.gbDateTime.Size = new System.Drawing.Size(240, 180);
            this.gbDateTime.TabIndex = 1;
            this.gbDateTime.TabStop = false;
            this.gbDateTime.Text = "结算时间";
            // 
            // dpST
            // 
            this.dpST.Location = new System.Drawing.Point(10, 30);
            this.dpST.Name = "dpST";
            this.dpST.Size = new System.Drawing.Size(220, 29);
            this.dpST.TabIndex = 0;
            // 
            // dpED
            // 
            this.dpED.Location = new System.Drawing.Point(10, 75);
            this.dpED.Name = "dpED";
            this.dpED.Size = new System.Drawing.Size(220, 29);
            this.dpED.TabIndex = 1;
            // 
            // btnReduceOndDay
            // 
            this.btnReduceOndDay.Location = new System.Drawing.Point(10, 120);
            this.btnReduceOndDay.Name = "btnReduceOndDay";
            this.btnReduceOndDay.Size = new System.Drawing.Size(105, 32);
            this.btnReduceOndDay.TabIndex = 2;
            this.btnReduceOndDay.Text = "前一天";
            this.btnReduceOndDay.Click += new System.EventHandler(this.btnReduceOndDay_Click);
            // 
            // btnAddOneDay
            // 
            this.btnAddOneDay.Location = new System.Drawing.Point(125, 120);
            this.btnAddOneDay.Name = "btnAddOneDay";
            this.btnAddOneDay.Size = new System.Drawing.Size(105, 32);
            this.btnAddOneDay.TabIndex = 3;
            this.btnAddOneDay.Text = "后一天";
            this.btnAddOneDay.Click += new System.EventHandler(this.btnAddOneDay_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.cbgGroupSet);
            this.uiGroupBox1.Location = new System.Drawing.Point(790, 5);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(220, 180);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.TabStop = false;
            this.uiGroupBox1.Text = "汇总方式";
            // 
            // cbgGroupSet
            // 
            this.cbgGroupSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbgGroupSet.Items.AddRange(new object[] {
            "医保接口(Interface_Dr)",
            "险种类型(InsuranceType)",
            "清算类别(ClearingType)",
            "清算机构(ClearingOrgan)",
            "单据类型(BillType)"});
            this.cbgGroupSet.Location = new System.Drawing.Point(3, 25);
            this.cbgGroupSet.Name = "cbgGroupSet";
            this.cbgGroupSet.Size = new System.Drawing.Size(214, 152);
            this.cbgGroupSet.TabIndex = 0;
            // 
            // uiGroupBox10
            // 
            this.uiGroupBox10.Controls.Add(this.Btn_Query);
            this.uiGroupBox10.Controls.Add(this.btnQuerySettlSummary);
            this.uiGroupBox10.Controls.Add(this.btnBatchCheck);
            this.uiGroupBox10.Controls.Add(this.uiButton4);
            this.uiGroupBox10.Controls.Add(this.uiButton5);
            this.uiGroupBox10.Controls.Add(this.btnClose);
            this.uiGroupBox10.Controls.Add(this.tbTmp);
            this.uiGroupBox10.Location = new System.Drawing.Point(1015, 5);
            this.uiGroupBox10.Name = "uiGroupBox10";
            this.uiGroupBox10.Size = new System.Drawing.Size(240, 180);
            this.uiGroupBox10.TabIndex = 3;
            this.uiGroupBox10.TabStop = false;
            this.uiGroupBox10.Text = "操作";
            // 
            // Btn_Query
            // 
            this.Btn_Query.Location = new System.Drawing.Point(10, 25);
            this.Btn_Query.Name = "Btn_Query";
            this.Btn_Query.Size = new System.Drawing.Size(105, 32);
            this.Btn_Query.TabIndex = 0;
            this.Btn_Query.Text = "查询";
            this.Btn_Query.Click += new System.EventHandler(this.Btn_Query_Click);
            // 
            // btnQuerySettlSummary
            // 
            this.btnQuerySettlSummary.Location = new System.Drawing.Point(125, 25);
            this.btnQuerySettlSummary.Name = "btnQuerySettlSummary";
            this.btnQuerySettlSummary.Size = new System.Drawing.Size(105, 32);
            this.btnQuerySettlSummary.TabIndex = 1;
            this.btnQuerySettlSummary.Text = "汇总查询";
            // 
            // btnBatchCheck
            // 
            this.btnBatchCheck.Location = new System.Drawing.Point(10, 62);
            this.btnBatchCheck.Name = "btnBatchCheck";
            this.btnBatchCheck.Size = new System.Drawing.Size(105, 32);
            this.btnBatchCheck.TabIndex = 2;
            this.btnBatchCheck.Text = "批量对账";
            // 
            // uiButton4
            // 
            this.uiButton4.Location = new System.Drawing.Point(125, 62);
            this.uiButton4.Name = "uiButton4";
            this.uiButton4.Size = new System.Drawing.Size(105, 32);
            this.uiButton4.TabIndex = 3;
            this.uiButton4.Text = "uiButton4";
            // 
            // uiButton5
            // 
            this.uiButton5.Location = new System.Drawing.Point(10, 99);
            this.uiButton5.Name = "uiButton5";
            this.uiButton5.Size = new System.Drawing.Size(105, 32);
            this.uiButton5.TabIndex = 4;
            this.uiButton5.Text = "uiButton5";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(125, 99);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(105, 32);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tbTmp
            // 
            this.tbTmp.Location = new System.Drawing.Point(10, 137);
            this.tbTmp.Multiline = false;
            this.tbTmp.Name = "tbTmp";
            this.tbTmp.Size = new System.Drawing.Size(220, 26);
            this.tbTmp.TabIndex = 6;
            this.tbTmp.Text = "";
            // 
            // uiTabControl1
            // 
            this.uiTabControl1.Controls.Add(this.tabPage1);
            this.uiTabControl1.Controls.Add(this.tabPage2);
            this.uiTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTabControl1.Location = new System.Drawing.Point(0, 0);
            this.uiTabControl1.Name = "uiTabControl1";
            this.uiTabControl1.SelectedIndex = 0;
            this.uiTabControl1.Size = new System.Drawing.Size(1280, 800);
            this.uiTabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.dgvCenterMonthSettlData);
            this.tabPage2.Controls.Add(this.uiPanel3);
            this.tabPage2.Location = new System.Drawing.Point(0, 40);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(1280, 760);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "月结算";
            // 
            // dgvCenterMonthSettlData
            // 
            this.dgvCenterMonthSettlData.AllowUserToAddRows = false;
            this.dgvCenterMonthSettlData.AllowUserToDeleteRows = false;
            this.dgvCenterMonthSettlData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCenterMonthSettlData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCenterMonthSettlData.Location = new System.Drawing.Point(0, 80);
            this.dgvCenterMonthSettlData.MultiSelect = false;
            this.dgvCenterMonthSettlData.Name = "dgvCenterMonthSettlData";
            this.dgvCenterMonthSettlData.ReadOnly = true;
            this.dgvCenterMonthSettlData.RowHeadersWidth = 60;
            this.dgvCenterMonthSettlData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCenterMonthSettlData.Size = new System.Drawing.Size(1280, 680);
            this.dgvCenterMonthSettlData.TabIndex = 1;
            // 
            // uiPanel3
            // 
            this.uiPanel3.Controls.Add(this.uiGroupBox4);
            this.uiPanel3.Controls.Add(this.uiGroupBox3);
            this.uiPanel3.Controls.Add(this.uiGroupBox5);
            this.uiPanel3.Controls.Add(this.uiGroupBox2);
            this.uiPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiPanel3.Location = new System.Drawing.Point(0, 0);
            this.uiPanel3.Name = "uiPanel3";
            this.uiPanel3.Size = new System.Drawing.Size(1280, 80);
            this.uiPanel3.TabIndex = 0;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Controls.Add(this.uiLabel12);
            this.uiGroupBox2.Controls.Add(this.cbxInterface_2);
            this.uiGroupBox2.Location = new System.Drawing.Point(5, 5);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(270, 70);
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.TabStop = false;
            this.uiGroupBox2.Text = "中心对账设置";
            // 
            // uiLabel12
            // 
            this.uiLabel12.Location = new System.Drawing.Point(10, 33);
            this.uiLabel12.Name = "uiLabel12";
            this.uiLabel12.Size = new System.Drawing.Size(75, 23);
            this.uiLabel12.TabIndex = 0;
            this.uiLabel12.Text = "医保接口";
            this.uiLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxInterface_2
            // 
            this.cbxInterface_2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxInterface_2.Location = new System.Drawing.Point(90, 30);
            this.cbxInterface_2.Name = "cbxInterface_2";
            this.cbxInterface_2.Size = new System.Drawing.Size(170, 29);
            this.cbxInterface_2.TabIndex = 1;
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.Controls.Add(this.btnReduceOneMonth);
            this.uiGroupBox5.Controls.Add(this.dpMonth);
            this.uiGroupBox5.Controls.Add(this.btnAddOneMonth);
            this.uiGroupBox5.Location = new System.Drawing.Point(280, 5);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(330, 70);
            this.uiGroupBox5.TabIndex = 1;
            this.uiGroupBox5.TabStop = false;
            this.uiGroupBox5.Text = "结算月份";
            // 
            // btnReduceOneMonth
            // 
            this.btnReduceOneMonth.Location = new System.Drawing.Point(10, 28);
            this.btnReduceOneMonth.Name = "btnReduceOneMonth";
            this.btnReduceOneMonth.Size = new System.Drawing.Size(80, 32);
            this.btnReduceOneMonth.TabIndex = 0;
            this.btnReduceOneMonth.Text = "上一月";
            this.btnReduceOneMonth.Click += new System.EventHandler(this.btnReduceOneMonth_Click);
            // 
            // dpMonth
            // 
            this.dpMonth.CustomFormat = "yyyy-MM";
            this.dpMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dpMonth.Location = new System.Drawing.Point(100, 30);
            this.dpMonth.Name = "dpMonth";
            this.dpMonth.Size = new System.Drawing.Size(130, 29);
            this.dpMonth.TabIndex = 1;
            // 
            // btnAddOneMonth
            // 
            this.btnAddOneMonth.Location = new System.Drawing.Point(240, 28);
            this.btnAddOneMonth.Name = "btnAddOneMonth";
            this.btnAddOneMonth.Size = new System.Drawing.Size(80, 32);
            this.btnAddOneMonth.TabIndex = 2;
            this.btnAddOneMonth.Text = "下一月";
            this.btnAddOneMonth.Click += new System.EventHandler(this.btnAddOneMonth_Click);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.btQueryMonthSettlData);
            this.uiGroupBox3.Controls.Add(this.btClose_2);
            this.uiGroupBox3.Location = new System.Drawing.Point(615, 5);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(240, 70);
            this.uiGroupBox3.TabIndex = 2;
            this.uiGroupBox3.TabStop = false;
            this.uiGroupBox3.Text = "操作";
            // 
            // btQueryMonthSettlData
            // 
            this.btQueryMonthSettlData.Location = new System.Drawing.Point(10, 28);
            this.btQueryMonthSettlData.Name = "btQueryMonthSettlData";
            this.btQueryMonthSettlData.Size = new System.Drawing.Size(105, 32);
            this.btQueryMonthSettlData.TabIndex = 0;
            this.btQueryMonthSettlData.Text = "查询";
            this.btQueryMonthSettlData.Click += new System.EventHandler(this.btQueryMonthSettlData_Click);
            // 
            // btClose_2
            // 
            this.btClose_2.Location = new System.Drawing.Point(125, 28);
            this.btClose_2.Name = "btClose_2";
            this.btClose_2.Size = new System.Drawing.Size(105, 32);
            this.btClose_2.TabIndex = 1;
            this.btClose_2.Text = "关闭";
            this.btClose_2.Click += new System.EventHandler(this.btClose_2_Click);
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.Controls.Add(this.uiButton6);
            this.uiGroupBox4.Controls.Add(this.uiButton7);
            this.uiGroupBox4.Controls.Add(this.uiButton8);
            this.uiGroupBox4.Location = new System.Drawing.Point(860, 5);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(355, 70);
            this.uiGroupBox4.TabIndex = 3;
            this.uiGroupBox4.TabStop = false;
            this.uiGroupBox4.Text = "其他";
            // 
            // uiButton6
            // 
            this.uiButton6.Location = new System.Drawing.Point(10, 28);
            this.uiButton6.Name = "uiButton6";
            this.uiButton6.Size = new System.Drawing.Size(105, 32);
            this.uiButton6.TabIndex = 0;
            this.uiButton6.Text = "uiButton6";
            // 
            // uiButton7
            // 
            this.uiButton7.Location = new System.Drawing.Point(125, 28);
            this.uiButton7.Name = "uiButton7";
            this.uiButton7.Size = new System.Drawing.Size(105, 32);
            this.uiButton7.TabIndex = 1;
            this.uiButton7.Text = "uiButton7";
            // 
            // uiButton8
            // 
            this.uiButton8.Location = new System.Drawing.Point(240, 28);
            this.uiButton8.Name = "uiButton8";
            this.uiButton8.Size = new System.Drawing.Size(105, 32);
            this.uiButton8.TabIndex = 2;
            this.uiButton8.Text = "uiButton8";
            // 
            // Clearing
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.uiTabControl1);
            this.Name = "Clearing";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医保对账";
            this.Load += new System.EventHandler(this.Clearing_Load);
            this.cmsCheck.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.uiPanel2.ResumeLayout(false);
            this.uiTabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHisSettlRec)).EndInit();
            this.tabPage7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterSettlRec)).EndInit();
            this.tabPage8.ResumeLayout(false);
            this.uiTabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSettlSummary)).EndInit();
            this.tabPage5.ResumeLayout(false);
            this.uiPanel1.ResumeLayout(false);
            this.gbConditionSet.ResumeLayout(false);
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox10.ResumeLayout(false);
            this.gbDateTime.ResumeLayout(false);
            this.uiTabControl1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCenterMonthSettlData)).EndInit();
            this.uiPanel3.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
