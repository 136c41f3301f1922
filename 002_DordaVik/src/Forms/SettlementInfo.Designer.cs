namespace DordaVik.Forms
{
    partial class SettlementInfo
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
            this.lblPsnInfo = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.dgvSetlDetail = new System.Windows.Forms.DataGridView();
            this.colFundPayType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colInscpScpAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCrtPaybLmtAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFundPayamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSetlProcInfo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetlDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPsnInfo
            // 
            this.lblPsnInfo.Location = new System.Drawing.Point(12, 12);
            this.lblPsnInfo.Name = "lblPsnInfo";
            this.lblPsnInfo.Size = new System.Drawing.Size(796, 20);
            this.lblPsnInfo.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Location = new System.Drawing.Point(12, 40);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(796, 40);
            this.lblAmount.TabIndex = 1;
            // 
            // dgvSetlDetail
            // 
            this.dgvSetlDetail.AllowUserToAddRows = false;
            this.dgvSetlDetail.AllowUserToDeleteRows = false;
            this.dgvSetlDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFundPayType,
            this.colInscpScpAmt,
            this.colCrtPaybLmtAmt,
            this.colFundPayamt,
            this.colSetlProcInfo});
            this.dgvSetlDetail.Location = new System.Drawing.Point(12, 88);
            this.dgvSetlDetail.Name = "dgvSetlDetail";
            this.dgvSetlDetail.ReadOnly = true;
            this.dgvSetlDetail.RowTemplate.Height = 23;
            this.dgvSetlDetail.Size = new System.Drawing.Size(796, 150);
            this.dgvSetlDetail.TabIndex = 2;
            // 
            // colFundPayType
            // 
            this.colFundPayType.DataPropertyName = "fund_pay_type";
            this.colFundPayType.HeaderText = "基金支付类型";
            this.colFundPayType.Name = "colFundPayType";
            this.colFundPayType.ReadOnly = true;
            this.colFundPayType.Width = 200;
            // 
            // colInscpScpAmt
            // 
            this.colInscpScpAmt.DataPropertyName = "inscp_scp_amt";
            this.colInscpScpAmt.HeaderText = "符合范围金额";
            this.colInscpScpAmt.Name = "colInscpScpAmt";
            this.colInscpScpAmt.ReadOnly = true;
            // 
            // colCrtPaybLmtAmt
            // 
            this.colCrtPaybLmtAmt.DataPropertyName = "crt_payb_lmt_amt";
            this.colCrtPaybLmtAmt.HeaderText = "本次可支付限额";
            this.colCrtPaybLmtAmt.Name = "colCrtPaybLmtAmt";
            this.colCrtPaybLmtAmt.ReadOnly = true;
            // 
            // colFundPayamt
            // 
            this.colFundPayamt.DataPropertyName = "fund_payamt";
            this.colFundPayamt.HeaderText = "基金支付金额";
            this.colFundPayamt.Name = "colFundPayamt";
            this.colFundPayamt.ReadOnly = true;
            // 
            // colSetlProcInfo
            // 
            this.colSetlProcInfo.DataPropertyName = "setl_proc_info";
            this.colSetlProcInfo.HeaderText = "结算过程信息";
            this.colSetlProcInfo.Name = "colSetlProcInfo";
            this.colSetlProcInfo.ReadOnly = true;
            this.colSetlProcInfo.Width = 250;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(584, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确定";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(708, 250);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SettlementInfo
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(820, 292);
            this.Controls.Add(this.lblPsnInfo);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.dgvSetlDetail);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettlementInfo";
            this.Text = "结算信息";
            ((System.ComponentModel.ISupportInitialize)(this.dgvSetlDetail)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblPsnInfo;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.DataGridView dgvSetlDetail;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFundPayType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colInscpScpAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCrtPaybLmtAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFundPayamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSetlProcInfo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
