namespace DordaVik.Forms
{
    partial class ChooseCard
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.rbEC = new System.Windows.Forms.RadioButton();
            this.rbID = new System.Windows.Forms.RadioButton();
            this.rbCard = new System.Windows.Forms.RadioButton();
            this.lblBusinessType = new System.Windows.Forms.Label();
            this.cbBusinessType = new System.Windows.Forms.ComboBox();
            this.lblID = new System.Windows.Forms.Label();
            this.tbID = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.tbPassword = new System.Windows.Forms.TextBox();
            this.lblCardLevel = new System.Windows.Forms.Label();
            this.cbCardLevel = new System.Windows.Forms.ComboBox();
            this.lblCardType = new System.Windows.Forms.Label();
            this.cbCardType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbEC
            // 
            this.rbEC.AutoSize = true;
            this.rbEC.Checked = true;
            this.rbEC.Location = new System.Drawing.Point(24, 18);
            this.rbEC.Name = "rbEC";
            this.rbEC.Size = new System.Drawing.Size(71, 16);
            this.rbEC.TabIndex = 0;
            this.rbEC.TabStop = true;
            this.rbEC.Text = "电子凭证";
            this.rbEC.UseVisualStyleBackColor = true;
            // 
            // rbID
            // 
            this.rbID.AutoSize = true;
            this.rbID.Location = new System.Drawing.Point(128, 18);
            this.rbID.Name = "rbID";
            this.rbID.Size = new System.Drawing.Size(71, 16);
            this.rbID.TabIndex = 1;
            this.rbID.Text = "身份证号";
            this.rbID.UseVisualStyleBackColor = true;
            // 
            // rbCard
            // 
            this.rbCard.AutoSize = true;
            this.rbCard.Location = new System.Drawing.Point(232, 18);
            this.rbCard.Name = "rbCard";
            this.rbCard.Size = new System.Drawing.Size(59, 16);
            this.rbCard.TabIndex = 2;
            this.rbCard.Text = "社保卡";
            this.rbCard.UseVisualStyleBackColor = true;
            // 
            // lblBusinessType
            // 
            this.lblBusinessType.AutoSize = true;
            this.lblBusinessType.Location = new System.Drawing.Point(24, 54);
            this.lblBusinessType.Name = "lblBusinessType";
            this.lblBusinessType.Size = new System.Drawing.Size(53, 12);
            this.lblBusinessType.TabIndex = 3;
            this.lblBusinessType.Text = "用码业务";
            // 
            // cbBusinessType
            // 
            this.cbBusinessType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBusinessType.Items.AddRange(new object[] {
            "01101 医院挂号",
            "01103 入院登记",
            "01301 结算"});
            this.cbBusinessType.Location = new System.Drawing.Point(104, 50);
            this.cbBusinessType.Name = "cbBusinessType";
            this.cbBusinessType.Size = new System.Drawing.Size(220, 20);
            this.cbBusinessType.TabIndex = 4;
            // 
            // lblID
            // 
            this.lblID.AutoSize = true;
            this.lblID.Location = new System.Drawing.Point(24, 86);
            this.lblID.Name = "lblID";
            this.lblID.Size = new System.Drawing.Size(53, 12);
            this.lblID.TabIndex = 5;
            this.lblID.Text = "证件号码";
            // 
            // tbID
            // 
            this.tbID.Location = new System.Drawing.Point(104, 82);
            this.tbID.Name = "tbID";
            this.tbID.Size = new System.Drawing.Size(220, 21);
            this.tbID.TabIndex = 6;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(24, 118);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(29, 12);
            this.lblName.TabIndex = 7;
            this.lblName.Text = "姓名";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(104, 114);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(220, 21);
            this.tbName.TabIndex = 8;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(24, 150);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(29, 12);
            this.lblPassword.TabIndex = 9;
            this.lblPassword.Text = "密码";
            // 
            // tbPassword
            // 
            this.tbPassword.Location = new System.Drawing.Point(104, 146);
            this.tbPassword.Name = "tbPassword";
            this.tbPassword.PasswordChar = '*';
            this.tbPassword.Size = new System.Drawing.Size(220, 21);
            this.tbPassword.TabIndex = 10;
            // 
            // lblCardLevel
            // 
            this.lblCardLevel.AutoSize = true;
            this.lblCardLevel.Location = new System.Drawing.Point(24, 182);
            this.lblCardLevel.Name = "lblCardLevel";
            this.lblCardLevel.Size = new System.Drawing.Size(41, 12);
            this.lblCardLevel.TabIndex = 11;
            this.lblCardLevel.Text = "卡等级";
            // 
            // cbCardLevel
            // 
            this.cbCardLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardLevel.Items.AddRange(new object[] {
            "一级",
            "二级",
            "三级"});
            this.cbCardLevel.Location = new System.Drawing.Point(104, 178);
            this.cbCardLevel.Name = "cbCardLevel";
            this.cbCardLevel.Size = new System.Drawing.Size(220, 20);
            this.cbCardLevel.TabIndex = 12;
            // 
            // lblCardType
            // 
            this.lblCardType.AutoSize = true;
            this.lblCardType.Location = new System.Drawing.Point(24, 214);
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.Size = new System.Drawing.Size(53, 12);
            this.lblCardType.TabIndex = 13;
            this.lblCardType.Text = "读卡方式";
            // 
            // cbCardType
            // 
            this.cbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCardType.Items.AddRange(new object[] {
            "接触式",
            "非接触式"});
            this.cbCardType.Location = new System.Drawing.Point(104, 210);
            this.cbCardType.Name = "cbCardType";
            this.cbCardType.Size = new System.Drawing.Size(220, 20);
            this.cbCardType.TabIndex = 14;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(104, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 28);
            this.btnOK.TabIndex = 15;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(234, 252);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 28);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ChooseCard
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(352, 300);
            this.Controls.Add(this.rbEC);
            this.Controls.Add(this.rbID);
            this.Controls.Add(this.rbCard);
            this.Controls.Add(this.lblBusinessType);
            this.Controls.Add(this.cbBusinessType);
            this.Controls.Add(this.lblID);
            this.Controls.Add(this.tbID);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.tbPassword);
            this.Controls.Add(this.lblCardLevel);
            this.Controls.Add(this.cbCardLevel);
            this.Controls.Add(this.lblCardType);
            this.Controls.Add(this.cbCardType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseCard";
            this.Text = "读卡";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RadioButton rbEC;
        private System.Windows.Forms.RadioButton rbID;
        private System.Windows.Forms.RadioButton rbCard;
        private System.Windows.Forms.Label lblBusinessType;
        private System.Windows.Forms.ComboBox cbBusinessType;
        private System.Windows.Forms.Label lblID;
        private System.Windows.Forms.TextBox tbID;
        private System.Windows.Forms.Label lblName;
        public System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.Label lblPassword;
        public System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label lblCardLevel;
        public System.Windows.Forms.ComboBox cbCardLevel;
        private System.Windows.Forms.Label lblCardType;
        public System.Windows.Forms.ComboBox cbCardType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
