namespace DordaVik.Forms
{
    partial class DownLoad
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownLoad));
            this.Tctrl_Main = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pgDownload = new Sunny.UI.UIPagination();
            this.dgvDirectoy = new Sunny.UI.UIDataGridView();
            this.panel2 = new System.Windows.Forms.Panel();
            this.uiGroupBox5 = new Sunny.UI.UIGroupBox();
            this.tbDicType = new Sunny.UI.UITextBox();
            this.tbDicDate = new Sunny.UI.UITextBox();
            this.uiGroupBox4 = new Sunny.UI.UIGroupBox();
            this.cbxInterface_down = new Sunny.UI.UIComboBox();
            this.uiGroupBox2 = new Sunny.UI.UIGroupBox();
            this.tbDircetoryName = new Sunny.UI.UITextBox();
            this.tbDirectoryCode = new Sunny.UI.UITextBox();
            this.uiGroupBox1 = new Sunny.UI.UIGroupBox();
            this.rbAutoDown = new Sunny.UI.UIRadioButton();
            this.rbSingleDown = new Sunny.UI.UIRadioButton();
            this.tbVer = new Sunny.UI.UITextBox();
            this.rbgDirecType = new Sunny.UI.UIRadioButtonGroup();
            this.btnQuery = new Sunny.UI.UIButton();
            this.btnDownload = new Sunny.UI.UIButton();
            this.btnExit = new Sunny.UI.UIButton();
            this.uiProcessBar1 = new Sunny.UI.UIProcessBar();
            this.uiGroupBox3 = new Sunny.UI.UIGroupBox();
            this.TexBYSJL = new Sunny.UI.UITextBox();
            this.TexDQYS = new Sunny.UI.UITextBox();
            this.TexDate = new Sunny.UI.UITextBox();
            this.TexYYMC = new Sunny.UI.UITextBox();
            this.Tctrl_Main.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).BeginInit();
            this.panel2.SuspendLayout();
            this.uiGroupBox5.SuspendLayout();
            this.uiGroupBox4.SuspendLayout();
            this.uiGroupBox2.SuspendLayout();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // Tctrl_Main
            // 
            this.Tctrl_Main.Controls.Add(this.tabPage1);
            resources.ApplyResources(this.Tctrl_Main, "Tctrl_Main");
            this.Tctrl_Main.Name = "Tctrl_Main";
            this.Tctrl_Main.SelectedIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.pgDownload);
            this.tabPage1.Controls.Add(this.dgvDirectoy);
            this.tabPage1.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Name = "tabPage1";
            // 
            // pgDownload
            // 
            this.pgDownload.ActivePage = 1;
            this.pgDownload.Cursor = System.Windows.Forms.Cursors.Default;
            this.pgDownload.DisplayChange = false;
            this.pgDownload.DisplayJump = false;
            resources.ApplyResources(this.pgDownload, "pgDownload");
            this.pgDownload.Name = "pgDownload";
            this.pgDownload.PageSize = 50;
            this.pgDownload.ShowSmartPager = true;
            this.pgDownload.TotalCount = 0;
            // 
            // dgvDirectoy
            // 
            this.dgvDirectoy.AllowUserToAddRows = false;
            this.dgvDirectoy.AllowUserToDeleteRows = false;
            this.dgvDirectoy.AllowUserToResizeRows = false;
            this.dgvDirectoy.AllowUserToSetPageSize = true;
            resources.ApplyResources(this.dgvDirectoy, "dgvDirectoy");
            this.dgvDirectoy.AutoSizeRows = true;
            this.dgvDirectoy.BackgroundColor = System.Drawing.Color.White;
            this.dgvDirectoy.ColumnHeadersHeight = 32;
            this.dgvDirectoy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDirectoy.Cursor = System.Windows.Forms.Cursors.Default;
            this.dgvDirectoy.EnableHeadersVisualStyles = false;
            this.dgvDirectoy.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(229)))), ((int)(((byte)(233)))), ((int)(((byte)(239)))));
            this.dgvDirectoy.Name = "dgvDirectoy";
            this.dgvDirectoy.ReadOnly = true;
            this.dgvDirectoy.RowHeadersWidth = 51;
            this.dgvDirectoy.RowTextFormat = Sunny.UI.UIDataGridView.RowTextType.JudgeRowHeight;
            this.dgvDirectoy.SelectedIndex = -1;
            this.dgvDirectoy.ShowGridLines = true;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.uiGroupBox5);
            this.panel2.Controls.Add(this.uiGroupBox4);
            this.panel2.Controls.Add(this.uiGroupBox2);
            this.panel2.Controls.Add(this.uiGroupBox1);
            this.panel2.Name = "panel2";
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox5.Controls.Add(this.tbDicType);
            this.uiGroupBox5.Controls.Add(this.tbDicDate);
            resources.ApplyResources(this.uiGroupBox5, "uiGroupBox5");
            this.uiGroupBox5.FillColor = System.Drawing.Color.White;
            this.uiGroupBox5.FillColor2 = System.Drawing.Color.Transparent;
            this.uiGroupBox5.FillStyle = Sunny.UI.UIFillStyle.Empty;
            this.uiGroupBox5.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Radius = 0;
            this.uiGroupBox5.ShowShadow = true;
            this.uiGroupBox5.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox5.StyleCustomMode = true;
            this.uiGroupBox5.Text = "字典版本";
            this.uiGroupBox5.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDicType
            // 
            this.tbDicType.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.tbDicType, "tbDicType");
            this.tbDicType.Maximum = 2147483647D;
            this.tbDicType.Minimum = -2147483648D;
            this.tbDicType.MinimumSize = new System.Drawing.Size(1, 1);
            this.tbDicType.Name = "tbDicType";
            this.tbDicType.Padding = new System.Windows.Forms.Padding(5);
            this.tbDicType.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tbDicType.ShowText = false;
            this.tbDicType.Style = Sunny.UI.UIStyle.Custom;
            this.tbDicType.StyleCustomMode = true;
            this.tbDicType.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDicType.TextOffset = new System.Drawing.Size(0, 0);
            this.tbDicType.Watermark = "";
            // 
            // tbDicDate
            // 
            this.tbDicDate.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.tbDicDate, "tbDicDate");
            this.tbDicDate.Maximum = 2147483647D;
            this.tbDicDate.Minimum = -2147483648D;
            this.tbDicDate.MinimumSize = new System.Drawing.Size(1, 1);
            this.tbDicDate.Name = "tbDicDate";
            this.tbDicDate.Padding = new System.Windows.Forms.Padding(5);
            this.tbDicDate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tbDicDate.ShowText = false;
            this.tbDicDate.Style = Sunny.UI.UIStyle.Custom;
            this.tbDicDate.StyleCustomMode = true;
            this.tbDicDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDicDate.TextOffset = new System.Drawing.Size(0, 0);
            this.tbDicDate.Watermark = "";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox4.Controls.Add(this.cbxInterface_down);
            resources.ApplyResources(this.uiGroupBox4, "uiGroupBox4");
            this.uiGroupBox4.FillColor = System.Drawing.Color.White;
            this.uiGroupBox4.FillColor2 = System.Drawing.Color.Transparent;
            this.uiGroupBox4.FillStyle = Sunny.UI.UIFillStyle.Empty;
            this.uiGroupBox4.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Radius = 0;
            this.uiGroupBox4.ShowShadow = true;
            this.uiGroupBox4.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox4.StyleCustomMode = true;
            this.uiGroupBox4.Text = "医保接口";
            this.uiGroupBox4.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cbxInterface_down
            // 
            this.cbxInterface_down.DataSource = null;
            this.cbxInterface_down.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbxInterface_down, "cbxInterface_down");
            this.cbxInterface_down.Items.AddRange(new object[] {
            resources.GetString("cbxInterface_down.Items")});
            this.cbxInterface_down.MinimumSize = new System.Drawing.Size(63, 0);
            this.cbxInterface_down.Name = "cbxInterface_down";
            this.cbxInterface_down.Radius = 0;
            this.cbxInterface_down.Style = Sunny.UI.UIStyle.Custom;
            this.cbxInterface_down.StyleCustomMode = true;
            this.cbxInterface_down.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.cbxInterface_down.Watermark = "";
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox2.Controls.Add(this.tbDircetoryName);
            this.uiGroupBox2.Controls.Add(this.tbDirectoryCode);
            resources.ApplyResources(this.uiGroupBox2, "uiGroupBox2");
            this.uiGroupBox2.FillColor = System.Drawing.Color.White;
            this.uiGroupBox2.FillColor2 = System.Drawing.Color.Transparent;
            this.uiGroupBox2.FillStyle = Sunny.UI.UIFillStyle.Empty;
            this.uiGroupBox2.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Radius = 0;
            this.uiGroupBox2.ShowShadow = true;
            this.uiGroupBox2.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox2.StyleCustomMode = true;
            this.uiGroupBox2.Text = "目录词典码";
            this.uiGroupBox2.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDircetoryName
            // 
            this.tbDircetoryName.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.tbDircetoryName, "tbDircetoryName");
            this.tbDircetoryName.Maximum = 2147483647D;
            this.tbDircetoryName.Minimum = -2147483648D;
            this.tbDircetoryName.MinimumSize = new System.Drawing.Size(1, 1);
            this.tbDircetoryName.Name = "tbDircetoryName";
            this.tbDircetoryName.Padding = new System.Windows.Forms.Padding(5);
            this.tbDircetoryName.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tbDircetoryName.ShowText = false;
            this.tbDircetoryName.Style = Sunny.UI.UIStyle.Custom;
            this.tbDircetoryName.StyleCustomMode = true;
            this.tbDircetoryName.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDircetoryName.TextOffset = new System.Drawing.Size(0, 0);
            this.tbDircetoryName.Watermark = "";
            // 
            // tbDirectoryCode
            // 
            this.tbDirectoryCode.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.tbDirectoryCode, "tbDirectoryCode");
            this.tbDirectoryCode.Maximum = 2147483647D;
            this.tbDirectoryCode.Minimum = -2147483648D;
            this.tbDirectoryCode.MinimumSize = new System.Drawing.Size(1, 1);
            this.tbDirectoryCode.Name = "tbDirectoryCode";
            this.tbDirectoryCode.Padding = new System.Windows.Forms.Padding(5);
            this.tbDirectoryCode.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tbDirectoryCode.ShowText = false;
            this.tbDirectoryCode.Style = Sunny.UI.UIStyle.Custom;
            this.tbDirectoryCode.StyleCustomMode = true;
            this.tbDirectoryCode.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbDirectoryCode.TextOffset = new System.Drawing.Size(0, 0);
            this.tbDirectoryCode.Watermark = "";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.uiGroupBox1.Controls.Add(this.rbAutoDown);
            this.uiGroupBox1.Controls.Add(this.rbSingleDown);
            resources.ApplyResources(this.uiGroupBox1, "uiGroupBox1");
            this.uiGroupBox1.FillColor = System.Drawing.Color.White;
            this.uiGroupBox1.FillColor2 = System.Drawing.Color.Transparent;
            this.uiGroupBox1.FillStyle = Sunny.UI.UIFillStyle.Empty;
            this.uiGroupBox1.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Radius = 0;
            this.uiGroupBox1.ShowShadow = true;
            this.uiGroupBox1.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox1.StyleCustomMode = true;
            this.uiGroupBox1.Text = "下载方式";
            this.uiGroupBox1.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rbAutoDown
            // 
            resources.ApplyResources(this.rbAutoDown, "rbAutoDown");
            this.rbAutoDown.Name = "rbAutoDown";
            this.rbAutoDown.Style = Sunny.UI.UIStyle.Custom;
            this.rbAutoDown.StyleCustomMode = true;
            // 
            // rbSingleDown
            // 
            resources.ApplyResources(this.rbSingleDown, "rbSingleDown");
            this.rbSingleDown.Checked = true;
            this.rbSingleDown.Name = "rbSingleDown";
            this.rbSingleDown.Style = Sunny.UI.UIStyle.Custom;
            this.rbSingleDown.StyleCustomMode = true;
            // 
            // tbVer
            // 
            this.tbVer.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.tbVer, "tbVer");
            this.tbVer.Maximum = 2147483647D;
            this.tbVer.Minimum = -2147483648D;
            this.tbVer.MinimumSize = new System.Drawing.Size(1, 1);
            this.tbVer.Name = "tbVer";
            this.tbVer.Padding = new System.Windows.Forms.Padding(5);
            this.tbVer.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.tbVer.ShowText = false;
            this.tbVer.Style = Sunny.UI.UIStyle.Custom;
            this.tbVer.StyleCustomMode = true;
            this.tbVer.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.tbVer.TextOffset = new System.Drawing.Size(0, 0);
            this.tbVer.Watermark = "";
            // 
            // rbgDirecType
            // 
            resources.ApplyResources(this.rbgDirecType, "rbgDirecType");
            this.rbgDirecType.Name = "rbgDirecType";
            this.rbgDirecType.SelectedIndex = -1;
            this.rbgDirecType.Style = Sunny.UI.UIStyle.Custom;
            this.rbgDirecType.StyleCustomMode = true;
            // 
            // btnQuery
            // 
            resources.ApplyResources(this.btnQuery, "btnQuery");
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Style = Sunny.UI.UIStyle.Custom;
            this.btnQuery.StyleCustomMode = true;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // btnDownload
            // 
            resources.ApplyResources(this.btnDownload, "btnDownload");
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Style = Sunny.UI.UIStyle.Custom;
            this.btnDownload.StyleCustomMode = true;
            this.btnDownload.Click += new System.EventHandler(this.uiButton3_Click);
            // 
            // btnExit
            // 
            resources.ApplyResources(this.btnExit, "btnExit");
            this.btnExit.Name = "btnExit";
            this.btnExit.Style = Sunny.UI.UIStyle.Custom;
            this.btnExit.StyleCustomMode = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // uiProcessBar1
            // 
            this.uiProcessBar1.FillColor = System.Drawing.Color.GreenYellow;
            resources.ApplyResources(this.uiProcessBar1, "uiProcessBar1");
            this.uiProcessBar1.Name = "uiProcessBar1";
            this.uiProcessBar1.Radius = 3;
            this.uiProcessBar1.Speed = 60;
            this.uiProcessBar1.Style = Sunny.UI.UIStyle.Custom;
            this.uiProcessBar1.UseSelectable = true;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Controls.Add(this.TexBYSJL);
            this.uiGroupBox3.Controls.Add(this.TexDQYS);
            this.uiGroupBox3.Controls.Add(this.TexDate);
            this.uiGroupBox3.Controls.Add(this.TexYYMC);
            resources.ApplyResources(this.uiGroupBox3, "uiGroupBox3");
            this.uiGroupBox3.FillColor = System.Drawing.Color.White;
            this.uiGroupBox3.FillColor2 = System.Drawing.Color.Transparent;
            this.uiGroupBox3.FillStyle = Sunny.UI.UIFillStyle.Empty;
            this.uiGroupBox3.ForeColor = System.Drawing.Color.Black;
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Radius = 0;
            this.uiGroupBox3.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.uiGroupBox3.ShowShadow = true;
            this.uiGroupBox3.Style = Sunny.UI.UIStyle.Custom;
            this.uiGroupBox3.StyleCustomMode = true;
            this.uiGroupBox3.Text = "商务";
            this.uiGroupBox3.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TexBYSJL
            // 
            this.TexBYSJL.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.TexBYSJL, "TexBYSJL");
            this.TexBYSJL.FillColor = System.Drawing.Color.White;
            this.TexBYSJL.Maximum = 2147483647D;
            this.TexBYSJL.Minimum = -2147483648D;
            this.TexBYSJL.MinimumSize = new System.Drawing.Size(1, 1);
            this.TexBYSJL.Name = "TexBYSJL";
            this.TexBYSJL.Padding = new System.Windows.Forms.Padding(5);
            this.TexBYSJL.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TexBYSJL.ShowText = false;
            this.TexBYSJL.Style = Sunny.UI.UIStyle.Custom;
            this.TexBYSJL.StyleCustomMode = true;
            this.TexBYSJL.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TexBYSJL.TextOffset = new System.Drawing.Size(0, 0);
            this.TexBYSJL.Watermark = "";
            // 
            // TexDQYS
            // 
            this.TexDQYS.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.TexDQYS, "TexDQYS");
            this.TexDQYS.FillColor = System.Drawing.Color.White;
            this.TexDQYS.Maximum = 2147483647D;
            this.TexDQYS.Minimum = -2147483648D;
            this.TexDQYS.MinimumSize = new System.Drawing.Size(1, 1);
            this.TexDQYS.Name = "TexDQYS";
            this.TexDQYS.Padding = new System.Windows.Forms.Padding(5);
            this.TexDQYS.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TexDQYS.ShowText = false;
            this.TexDQYS.Style = Sunny.UI.UIStyle.Custom;
            this.TexDQYS.StyleCustomMode = true;
            this.TexDQYS.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TexDQYS.TextOffset = new System.Drawing.Size(0, 0);
            this.TexDQYS.Watermark = "";
            // 
            // TexDate
            // 
            this.TexDate.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.TexDate, "TexDate");
            this.TexDate.FillColor = System.Drawing.Color.White;
            this.TexDate.Maximum = 2147483647D;
            this.TexDate.Minimum = -2147483648D;
            this.TexDate.MinimumSize = new System.Drawing.Size(1, 1);
            this.TexDate.Name = "TexDate";
            this.TexDate.Padding = new System.Windows.Forms.Padding(5);
            this.TexDate.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TexDate.ShowText = false;
            this.TexDate.Style = Sunny.UI.UIStyle.Custom;
            this.TexDate.StyleCustomMode = true;
            this.TexDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TexDate.TextOffset = new System.Drawing.Size(0, 0);
            this.TexDate.Watermark = "";
            // 
            // TexYYMC
            // 
            this.TexYYMC.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.TexYYMC, "TexYYMC");
            this.TexYYMC.FillColor = System.Drawing.Color.White;
            this.TexYYMC.Maximum = 2147483647D;
            this.TexYYMC.Minimum = -2147483648D;
            this.TexYYMC.MinimumSize = new System.Drawing.Size(1, 1);
            this.TexYYMC.Name = "TexYYMC";
            this.TexYYMC.Padding = new System.Windows.Forms.Padding(5);
            this.TexYYMC.RectColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.TexYYMC.ShowText = false;
            this.TexYYMC.Style = Sunny.UI.UIStyle.Custom;
            this.TexYYMC.StyleCustomMode = true;
            this.TexYYMC.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.TexYYMC.TextOffset = new System.Drawing.Size(0, 0);
            this.TexYYMC.Watermark = "";
            // 
            // DownLoad
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiProcessBar1);
            this.Controls.Add(this.tbVer);
            this.Controls.Add(this.rbgDirecType);
            this.Controls.Add(this.Tctrl_Main);
            this.Controls.Add(this.btnQuery);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnExit);
            this.Name = "DownLoad";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FormDownLoad_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownLoad_FormClosed);
            this.Tctrl_Main.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDirectoy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.uiGroupBox5.ResumeLayout(false);
            this.uiGroupBox5.PerformLayout();
            this.uiGroupBox4.ResumeLayout(false);
            this.uiGroupBox2.ResumeLayout(false);
            this.uiGroupBox2.PerformLayout();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox1.PerformLayout();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiGroupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabControl Tctrl_Main;
        private System.Windows.Forms.TabPage tabPage1;
        private Sunny.UI.UIPagination pgDownload;
        private Sunny.UI.UIDataGridView dgvDirectoy;
        private System.Windows.Forms.Panel panel2;
        private Sunny.UI.UIGroupBox uiGroupBox5;
        private Sunny.UI.UITextBox tbDicType;
        private Sunny.UI.UITextBox tbDicDate;
        private Sunny.UI.UIGroupBox uiGroupBox4;
        private Sunny.UI.UIComboBox cbxInterface_down;
        private Sunny.UI.UIGroupBox uiGroupBox2;
        private Sunny.UI.UITextBox tbDircetoryName;
        private Sunny.UI.UITextBox tbDirectoryCode;
        private Sunny.UI.UIGroupBox uiGroupBox1;
        private Sunny.UI.UIRadioButton rbAutoDown;
        private Sunny.UI.UIRadioButton rbSingleDown;
        private Sunny.UI.UITextBox tbVer;
        private Sunny.UI.UIRadioButtonGroup rbgDirecType;
        private Sunny.UI.UIButton btnQuery;
        private Sunny.UI.UIButton btnDownload;
        private Sunny.UI.UIButton btnExit;
        private Sunny.UI.UIProcessBar uiProcessBar1;
        private Sunny.UI.UIGroupBox uiGroupBox3;
        private Sunny.UI.UITextBox TexBYSJL;
        private Sunny.UI.UITextBox TexDQYS;
        private Sunny.UI.UITextBox TexDate;
        private Sunny.UI.UITextBox TexYYMC;
    }
}
