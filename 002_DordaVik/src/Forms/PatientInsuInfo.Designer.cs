namespace DordaVik.Forms
{
    partial class PatientInsuInfo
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
            this.lblBaseInfo = new System.Windows.Forms.Label();
            this.lblInsuInfo = new System.Windows.Forms.Label();
            this.dgvInsuInfo = new System.Windows.Forms.DataGridView();
            this.colInsutype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPsnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPsnInsuStas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInsuplcAdmdvs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBalc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmpName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPsnInsuDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPausInsuDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCvlservFlag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblIdetInfo = new System.Windows.Forms.Label();
            this.dgvIdetInfo = new System.Windows.Forms.DataGridView();
            this.colPsnIdetType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPsnTypeLv = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBegntime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEndtime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdetInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblBaseInfo
            // 
            this.lblBaseInfo.Location = new System.Drawing.Point(12, 12);
            this.lblBaseInfo.Name = "lblBaseInfo";
            this.lblBaseInfo.Size = new System.Drawing.Size(796, 40);
            this.lblBaseInfo.TabIndex = 0;
            // 
            // lblInsuInfo
            // 
            this.lblInsuInfo.AutoSize = true;
            this.lblInsuInfo.Location = new System.Drawing.Point(12, 60);
            this.lblInsuInfo.Name = "lblInsuInfo";
            this.lblInsuInfo.Size = new System.Drawing.Size(197, 12);
            this.lblInsuInfo.TabIndex = 1;
            this.lblInsuInfo.Text = "参保信息（请选择本次就诊使用的险种）";
            // 
            // dgvInsuInfo
            // 
            this.dgvInsuInfo.AllowUserToAddRows = false;
            this.dgvInsuInfo.AllowUserToDeleteRows = false;
            this.dgvInsuInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colInsutype,
            this.colPsnType,
            this.colPsnInsuStas,
            this.colInsuplcAdmdvs,
            this.colBalc,
            this.colEmpName,
            this.colPsnInsuDate,
            this.colPausInsuDate,
            this.colCvlservFlag});
            this.dgvInsuInfo.Location = new System.Drawing.Point(12, 78);
            this.dgvInsuInfo.MultiSelect = false;
            this.dgvInsuInfo.Name = "dgvInsuInfo";
            this.dgvInsuInfo.ReadOnly = true;
            this.dgvInsuInfo.RowTemplate.Height = 23;
            this.dgvInsuInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvInsuInfo.Size = new System.Drawing.Size(796, 160);
            this.dgvInsuInfo.TabIndex = 2;
            // 
            // colInsutype
            // 
            this.colInsutype.DataPropertyName = "insutype";
            this.colInsutype.HeaderText = "险种类型";
            this.colInsutype.Name = "colInsutype";
            this.colInsutype.ReadOnly = true;
            // 
            // colPsnType
            // 
            this.colPsnType.DataPropertyName = "psn_type";
            this.colPsnType.HeaderText = "人员类别";
            this.colPsnType.Name = "colPsnType";
            this.colPsnType.ReadOnly = true;
            // 
            // colPsnInsuStas
            // 
            this.colPsnInsuStas.DataPropertyName = "psn_insu_stas";
            this.colPsnInsuStas.HeaderText = "参保状态";
            this.colPsnInsuStas.Name = "colPsnInsuStas";
            this.colPsnInsuStas.ReadOnly = true;
            // 
            // colInsuplcAdmdvs
            // 
            this.colInsuplcAdmdvs.DataPropertyName = "insuplc_admdvs";
            this.colInsuplcAdmdvs.HeaderText = "参保地区划";
            this.colInsuplcAdmdvs.Name = "colInsuplcAdmdvs";
            this.colInsuplcAdmdvs.ReadOnly = true;
            // 
            // colBalc
            // 
            this.colBalc.DataPropertyName = "balc";
            this.colBalc.HeaderText = "账户余额";
            this.colBalc.Name = "colBalc";
            this.colBalc.ReadOnly = true;
            // 
            // colEmpName
            // 
            this.colEmpName.DataPropertyName = "emp_name";
            this.colEmpName.HeaderText = "单位名称";
            this.colEmpName.Name = "colEmpName";
            this.colEmpName.ReadOnly = true;
            // 
            // colPsnInsuDate
            // 
            this.colPsnInsuDate.DataPropertyName = "psn_insu_date";
            this.colPsnInsuDate.HeaderText = "参保日期";
            this.colPsnInsuDate.Name = "colPsnInsuDate";
            this.colPsnInsuDate.ReadOnly = true;
            // 
            // colPausInsuDate
            // 
            this.colPausInsuDate.DataPropertyName = "paus_insu_date";
            this.colPausInsuDate.HeaderText = "暂停参保日期";
            this.colPausInsuDate.Name = "colPausInsuDate";
            this.colPausInsuDate.ReadOnly = true;
            // 
            // colCvlservFlag
            // 
            this.colCvlservFlag.DataPropertyName = "cvlserv_flag";
            this.colCvlservFlag.HeaderText = "公务员标志";
            this.colCvlservFlag.Name = "colCvlservFlag";
            this.colCvlservFlag.ReadOnly = true;
            // 
            // lblIdetInfo
            // 
            this.lblIdetInfo.AutoSize = true;
            this.lblIdetInfo.Location = new System.Drawing.Point(12, 248);
            this.lblIdetInfo.Name = "lblIdetInfo";
            this.lblIdetInfo.Size = new System.Drawing.Size(77, 12);
            this.lblIdetInfo.TabIndex = 3;
            this.lblIdetInfo.Text = "人员身份信息";
            // 
            // dgvIdetInfo
            // 
            this.dgvIdetInfo.AllowUserToAddRows = false;
            this.dgvIdetInfo.AllowUserToDeleteRows = false;
            this.dgvIdetInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPsnIdetType,
            this.colPsnTypeLv,
            this.colBegntime,
            this.colEndtime,
            this.colMemo});
            this.dgvIdetInfo.Location = new System.Drawing.Point(12, 266);
            this.dgvIdetInfo.MultiSelect = false;
            this.dgvIdetInfo.Name = "dgvIdetInfo";
            this.dgvIdetInfo.ReadOnly = true;
            this.dgvIdetInfo.RowTemplate.Height = 23;
            this.dgvIdetInfo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvIdetInfo.Size = new System.Drawing.Size(796, 120);
            this.dgvIdetInfo.TabIndex = 4;
            // 
            // colPsnIdetType
            // 
            this.colPsnIdetType.DataPropertyName = "psn_idet_type";
            this.colPsnIdetType.HeaderText = "人员身份类别";
            this.colPsnIdetType.Name = "colPsnIdetType";
            this.colPsnIdetType.ReadOnly = true;
            // 
            // colPsnTypeLv
            // 
            this.colPsnTypeLv.DataPropertyName = "psn_type_lv";
            this.colPsnTypeLv.HeaderText = "人员类别等级";
            this.colPsnTypeLv.Name = "colPsnTypeLv";
            this.colPsnTypeLv.ReadOnly = true;
            // 
            // colBegntime
            // 
            this.colBegntime.DataPropertyName = "begntime";
            this.colBegntime.HeaderText = "开始时间";
            this.colBegntime.Name = "colBegntime";
            this.colBegntime.ReadOnly = true;
            // 
            // colEndtime
            // 
            this.colEndtime.DataPropertyName = "endtime";
            this.colEndtime.HeaderText = "结束时间";
            this.colEndtime.Name = "colEndtime";
            this.colEndtime.ReadOnly = true;
            // 
            // colMemo
            // 
            this.colMemo.DataPropertyName = "memo";
            this.colMemo.HeaderText = "备注";
            this.colMemo.Name = "colMemo";
            this.colMemo.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(584, 398);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(708, 398);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PatientInsuInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(820, 440);
            this.Controls.Add(this.lblBaseInfo);
            this.Controls.Add(this.lblInsuInfo);
            this.Controls.Add(this.dgvInsuInfo);
            this.Controls.Add(this.lblIdetInfo);
            this.Controls.Add(this.dgvIdetInfo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PatientInsuInfo";
            this.Text = "患者参保信息";
            ((System.ComponentModel.ISupportInitialize)(this.dgvInsuInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvIdetInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBaseInfo;
        private System.Windows.Forms.Label lblInsuInfo;
        private System.Windows.Forms.DataGridView dgvInsuInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInsutype;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPsnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPsnInsuStas;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInsuplcAdmdvs;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBalc;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmpName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPsnInsuDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPausInsuDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCvlservFlag;
        private System.Windows.Forms.Label lblIdetInfo;
        private System.Windows.Forms.DataGridView dgvIdetInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPsnIdetType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPsnTypeLv;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBegntime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEndtime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMemo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
