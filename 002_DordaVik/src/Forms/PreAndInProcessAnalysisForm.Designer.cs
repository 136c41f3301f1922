namespace DordaVik.Forms
{
    partial class PreAndInProcessAnalysisForm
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
            this.lblResult = new System.Windows.Forms.Label();
            this.dgvResult = new System.Windows.Forms.DataGridView();
            this.colRuleName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolaCont = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVolaAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSevDeg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).BeginInit();
            this.SuspendLayout();
            // 
            // lblResult
            // 
            this.lblResult.AutoSize = true;
            this.lblResult.Location = new System.Drawing.Point(20, 16);
            this.lblResult.Name = "lblResult";
            this.lblResult.TabIndex = 0;
            this.lblResult.Text = "事前事中分析发现以下问题：确定继续办理，取消返回修改";
            // 
            // dgvResult
            // 
            this.dgvResult.AllowUserToAddRows = false;
            this.dgvResult.AllowUserToDeleteRows = false;
            this.dgvResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colRuleName,
            this.colVolaCont,
            this.colVolaAmt,
            this.colSevDeg});
            this.dgvResult.Location = new System.Drawing.Point(20, 40);
            this.dgvResult.MultiSelect = false;
            this.dgvResult.Name = "dgvResult";
            this.dgvResult.ReadOnly = true;
            this.dgvResult.RowTemplate.Height = 23;
            this.dgvResult.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvResult.Size = new System.Drawing.Size(740, 260);
            this.dgvResult.TabIndex = 1;
            // 
            // colRuleName
            // 
            this.colRuleName.DataPropertyName = "rule_name";
            this.colRuleName.HeaderText = "规则名称";
            this.colRuleName.Name = "colRuleName";
            this.colRuleName.ReadOnly = true;
            this.colRuleName.Width = 150;
            // 
            // colVolaCont
            // 
            this.colVolaCont.DataPropertyName = "vola_cont";
            this.colVolaCont.HeaderText = "违规内容";
            this.colVolaCont.Name = "colVolaCont";
            this.colVolaCont.ReadOnly = true;
            this.colVolaCont.Width = 380;
            // 
            // colVolaAmt
            // 
            this.colVolaAmt.DataPropertyName = "vola_amt";
            this.colVolaAmt.HeaderText = "违规金额";
            this.colVolaAmt.Name = "colVolaAmt";
            this.colVolaAmt.ReadOnly = true;
            // 
            // colSevDeg
            // 
            this.colSevDeg.DataPropertyName = "sev_deg";
            this.colSevDeg.HeaderText = "严重程度";
            this.colSevDeg.Name = "colSevDeg";
            this.colSevDeg.ReadOnly = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(540, 315);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(660, 315);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PreAndInProcessAnalysisForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(780, 360);
            this.Controls.Add(this.lblResult);
            this.Controls.Add(this.dgvResult);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreAndInProcessAnalysisForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "事前事中分析";
            ((System.ComponentModel.ISupportInitialize)(this.dgvResult)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colRuleName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolaCont;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVolaAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSevDeg;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
