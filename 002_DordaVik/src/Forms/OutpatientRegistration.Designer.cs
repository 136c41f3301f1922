namespace DordaVik.Forms
{
    partial class OutpatientRegistration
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
            this.lblInsuranceType = new System.Windows.Forms.Label();
            this.dblkcbxInsuranceType = new System.Windows.Forms.ComboBox();
            this.lblMedicalType = new System.Windows.Forms.Label();
            this.dblkcbxMedicalType = new System.Windows.Forms.ComboBox();
            this.lblSettelmentWay = new System.Windows.Forms.Label();
            this.dblkcbxSettelmentWay = new System.Windows.Forms.ComboBox();
            this.lblDiseCodg = new System.Windows.Forms.Label();
            this.tbDiseCodg = new System.Windows.Forms.TextBox();
            this.lblDiseName = new System.Windows.Forms.Label();
            this.tbDiseName = new System.Windows.Forms.TextBox();
            this.lblOprnCode = new System.Windows.Forms.Label();
            this.tbOprnCode = new System.Windows.Forms.TextBox();
            this.lblOprnName = new System.Windows.Forms.Label();
            this.tbOprnName = new System.Windows.Forms.TextBox();
            this.cbAcctUsed = new System.Windows.Forms.CheckBox();
            this.dgvDiagnose = new System.Windows.Forms.DataGridView();
            this.colDiagSrtNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiagTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiagCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiagName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMaindiagFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiagTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDiseDorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagnose)).BeginInit();
            this.SuspendLayout();
            // 
            // lblInsuranceType
            // 
            this.lblInsuranceType.AutoSize = true;
            this.lblInsuranceType.Location = new System.Drawing.Point(20, 24);
            this.lblInsuranceType.Name = "lblInsuranceType";
            this.lblInsuranceType.TabIndex = 0;
            this.lblInsuranceType.Text = "险种类型";
            // 
            // dblkcbxInsuranceType
            // 
            this.dblkcbxInsuranceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dblkcbxInsuranceType.Location = new System.Drawing.Point(90, 20);
            this.dblkcbxInsuranceType.Name = "dblkcbxInsuranceType";
            this.dblkcbxInsuranceType.Size = new System.Drawing.Size(160, 20);
            this.dblkcbxInsuranceType.TabIndex = 1;
            // 
            // lblMedicalType
            // 
            this.lblMedicalType.AutoSize = true;
            this.lblMedicalType.Location = new System.Drawing.Point(270, 24);
            this.lblMedicalType.Name = "lblMedicalType";
            this.lblMedicalType.TabIndex = 2;
            this.lblMedicalType.Text = "医疗类别";
            // 
            // dblkcbxMedicalType
            // 
            this.dblkcbxMedicalType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dblkcbxMedicalType.Location = new System.Drawing.Point(340, 20);
            this.dblkcbxMedicalType.Name = "dblkcbxMedicalType";
            this.dblkcbxMedicalType.Size = new System.Drawing.Size(160, 20);
            this.dblkcbxMedicalType.TabIndex = 3;
            // 
            // lblSettelmentWay
            // 
            this.lblSettelmentWay.AutoSize = true;
            this.lblSettelmentWay.Location = new System.Drawing.Point(520, 24);
            this.lblSettelmentWay.Name = "lblSettelmentWay";
            this.lblSettelmentWay.TabIndex = 4;
            this.lblSettelmentWay.Text = "结算方式";
            // 
            // dblkcbxSettelmentWay
            // 
            this.dblkcbxSettelmentWay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dblkcbxSettelmentWay.Location = new System.Drawing.Point(590, 20);
            this.dblkcbxSettelmentWay.Name = "dblkcbxSettelmentWay";
            this.dblkcbxSettelmentWay.Size = new System.Drawing.Size(170, 20);
            this.dblkcbxSettelmentWay.TabIndex = 5;
            // 
            // lblDiseCodg
            // 
            this.lblDiseCodg.AutoSize = true;
            this.lblDiseCodg.Location = new System.Drawing.Point(20, 60);
            this.lblDiseCodg.Name = "lblDiseCodg";
            this.lblDiseCodg.TabIndex = 6;
            this.lblDiseCodg.Text = "病种编码";
            // 
            // tbDiseCodg
            // 
            this.tbDiseCodg.Location = new System.Drawing.Point(90, 56);
            this.tbDiseCodg.Name = "tbDiseCodg";
            this.tbDiseCodg.Size = new System.Drawing.Size(160, 21);
            this.tbDiseCodg.TabIndex = 7;
            // 
            // lblDiseName
            // 
            this.lblDiseName.AutoSize = true;
            this.lblDiseName.Location = new System.Drawing.Point(270, 60);
            this.lblDiseName.Name = "lblDiseName";
            this.lblDiseName.TabIndex = 8;
            this.lblDiseName.Text = "病种名称";
            // 
            // tbDiseName
            // 
            this.tbDiseName.Location = new System.Drawing.Point(340, 56);
            this.tbDiseName.Name = "tbDiseName";
            this.tbDiseName.Size = new System.Drawing.Size(420, 21);
            this.tbDiseName.TabIndex = 9;
            // 
            // lblOprnCode
            // 
            this.lblOprnCode.AutoSize = true;
            this.lblOprnCode.Location = new System.Drawing.Point(20, 96);
            this.lblOprnCode.Name = "lblOprnCode";
            this.lblOprnCode.TabIndex = 10;
            this.lblOprnCode.Text = "手术编码";
            // 
            // tbOprnCode
            // 
            this.tbOprnCode.Location = new System.Drawing.Point(90, 92);
            this.tbOprnCode.Name = "tbOprnCode";
            this.tbOprnCode.Size = new System.Drawing.Size(160, 21);
            this.tbOprnCode.TabIndex = 11;
            // 
            // lblOprnName
            // 
            this.lblOprnName.AutoSize = true;
            this.lblOprnName.Location = new System.Drawing.Point(270, 96);
            this.lblOprnName.Name = "lblOprnName";
            this.lblOprnName.TabIndex = 12;
            this.lblOprnName.Text = "手术名称";
            // 
            // tbOprnName
            // 
            this.tbOprnName.Location = new System.Drawing.Point(340, 92);
            this.tbOprnName.Name = "tbOprnName";
            this.tbOprnName.Size = new System.Drawing.Size(250, 21);
            this.tbOprnName.TabIndex = 13;
            // 
            // cbAcctUsed
            // 
            this.cbAcctUsed.AutoSize = true;
            this.cbAcctUsed.Location = new System.Drawing.Point(620, 94);
            this.cbAcctUsed.Name = "cbAcctUsed";
            this.cbAcctUsed.TabIndex = 14;
            this.cbAcctUsed.Text = "使用个人账户";
            this.cbAcctUsed.UseVisualStyleBackColor = true;
            // 
            // dgvDiagnose
            // 
            this.dgvDiagnose.AllowUserToAddRows = false;
            this.dgvDiagnose.AllowUserToDeleteRows = false;
            this.dgvDiagnose.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDiagSrtNo,
            this.colDiagTypeName,
            this.colDiagCode,
            this.colDiagName,
            this.colMaindiagFlag,
            this.colDiagTime,
            this.colDiseDorName});
            this.dgvDiagnose.Location = new System.Drawing.Point(20, 130);
            this.dgvDiagnose.MultiSelect = false;
            this.dgvDiagnose.Name = "dgvDiagnose";
            this.dgvDiagnose.ReadOnly = true;
            this.dgvDiagnose.RowTemplate.Height = 23;
            this.dgvDiagnose.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDiagnose.Size = new System.Drawing.Size(740, 240);
            this.dgvDiagnose.TabIndex = 15;
            // 
            // colDiagSrtNo
            // 
            this.colDiagSrtNo.DataPropertyName = "diag_srt_no";
            this.colDiagSrtNo.HeaderText = "序号";
            this.colDiagSrtNo.Name = "colDiagSrtNo";
            this.colDiagSrtNo.ReadOnly = true;
            this.colDiagSrtNo.Width = 50;
            // 
            // colDiagTypeName
            // 
            this.colDiagTypeName.DataPropertyName = "diag_type_name";
            this.colDiagTypeName.HeaderText = "诊断类别";
            this.colDiagTypeName.Name = "colDiagTypeName";
            this.colDiagTypeName.ReadOnly = true;
            // 
            // colDiagCode
            // 
            this.colDiagCode.DataPropertyName = "diag_code";
            this.colDiagCode.HeaderText = "诊断编码";
            this.colDiagCode.Name = "colDiagCode";
            this.colDiagCode.ReadOnly = true;
            // 
            // colDiagName
            // 
            this.colDiagName.DataPropertyName = "diag_name";
            this.colDiagName.HeaderText = "诊断名称";
            this.colDiagName.Name = "colDiagName";
            this.colDiagName.ReadOnly = true;
            this.colDiagName.Width = 200;
            // 
            // colMaindiagFlag
            // 
            this.colMaindiagFlag.DataPropertyName = "maindiag_flag";
            this.colMaindiagFlag.HeaderText = "主诊断标志";
            this.colMaindiagFlag.Name = "colMaindiagFlag";
            this.colMaindiagFlag.ReadOnly = true;
            // 
            // colDiagTime
            // 
            this.colDiagTime.DataPropertyName = "diag_time";
            this.colDiagTime.HeaderText = "诊断时间";
            this.colDiagTime.Name = "colDiagTime";
            this.colDiagTime.ReadOnly = true;
            this.colDiagTime.Width = 140;
            // 
            // colDiseDorName
            // 
            this.colDiseDorName.DataPropertyName = "dise_dor_name";
            this.colDiseDorName.HeaderText = "诊断医生";
            this.colDiseDorName.Name = "colDiseDorName";
            this.colDiseDorName.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(540, 385);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(660, 385);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // OutpatientRegistration
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 430);
            this.Controls.Add(this.lblInsuranceType);
            this.Controls.Add(this.dblkcbxInsuranceType);
            this.Controls.Add(this.lblMedicalType);
            this.Controls.Add(this.dblkcbxMedicalType);
            this.Controls.Add(this.lblSettelmentWay);
            this.Controls.Add(this.dblkcbxSettelmentWay);
            this.Controls.Add(this.lblDiseCodg);
            this.Controls.Add(this.tbDiseCodg);
            this.Controls.Add(this.lblDiseName);
            this.Controls.Add(this.tbDiseName);
            this.Controls.Add(this.lblOprnCode);
            this.Controls.Add(this.tbOprnCode);
            this.Controls.Add(this.lblOprnName);
            this.Controls.Add(this.tbOprnName);
            this.Controls.Add(this.cbAcctUsed);
            this.Controls.Add(this.dgvDiagnose);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OutpatientRegistration";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "医保登记";
            this.Load += new System.EventHandler(this.OutpatientRegistration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDiagnose)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblInsuranceType;
        public System.Windows.Forms.ComboBox dblkcbxInsuranceType;
        private System.Windows.Forms.Label lblMedicalType;
        public System.Windows.Forms.ComboBox dblkcbxMedicalType;
        private System.Windows.Forms.Label lblSettelmentWay;
        public System.Windows.Forms.ComboBox dblkcbxSettelmentWay;
        private System.Windows.Forms.Label lblDiseCodg;
        private System.Windows.Forms.TextBox tbDiseCodg;
        private System.Windows.Forms.Label lblDiseName;
        private System.Windows.Forms.TextBox tbDiseName;
        private System.Windows.Forms.Label lblOprnCode;
        private System.Windows.Forms.TextBox tbOprnCode;
        private System.Windows.Forms.Label lblOprnName;
        private System.Windows.Forms.TextBox tbOprnName;
        private System.Windows.Forms.CheckBox cbAcctUsed;
        private System.Windows.Forms.DataGridView dgvDiagnose;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiagSrtNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiagTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiagCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiagName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMaindiagFlag;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiagTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDiseDorName;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
