namespace DordaVik.Forms
{
    partial class AddSingleDirectory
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbCode = new Sunny.UI.UITextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbName = new Sunny.UI.UITextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbSpec = new Sunny.UI.UITextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbUnit = new Sunny.UI.UITextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbManufacturer = new Sunny.UI.UITextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbRemark = new Sunny.UI.UITextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbValiFlag = new Sunny.UI.UITextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbVersionNO = new Sunny.UI.UITextBox();
            this.btnOK = new Sunny.UI.UIButton();
            this.btnCancel = new Sunny.UI.UIButton();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "编码";
            // 
            // tbCode
            // 
            this.tbCode.Location = new System.Drawing.Point(100, 20);
            this.tbCode.Name = "tbCode";
            this.tbCode.Size = new System.Drawing.Size(260, 21);
            this.tbCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 58);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "名称";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(100, 54);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(260, 21);
            this.tbName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "规格";
            // 
            // tbSpec
            // 
            this.tbSpec.Location = new System.Drawing.Point(100, 88);
            this.tbSpec.Name = "tbSpec";
            this.tbSpec.Size = new System.Drawing.Size(260, 21);
            this.tbSpec.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "单位";
            // 
            // tbUnit
            // 
            this.tbUnit.Location = new System.Drawing.Point(100, 122);
            this.tbUnit.Name = "tbUnit";
            this.tbUnit.Size = new System.Drawing.Size(260, 21);
            this.tbUnit.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(20, 160);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 12);
            this.label5.TabIndex = 8;
            this.label5.Text = "生产企业";
            // 
            // tbManufacturer
            // 
            this.tbManufacturer.Location = new System.Drawing.Point(100, 156);
            this.tbManufacturer.Name = "tbManufacturer";
            this.tbManufacturer.Size = new System.Drawing.Size(260, 21);
            this.tbManufacturer.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 194);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "备注";
            // 
            // tbRemark
            // 
            this.tbRemark.Location = new System.Drawing.Point(100, 190);
            this.tbRemark.Name = "tbRemark";
            this.tbRemark.Size = new System.Drawing.Size(260, 21);
            this.tbRemark.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 228);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "有效标志";
            // 
            // tbValiFlag
            // 
            this.tbValiFlag.Location = new System.Drawing.Point(100, 224);
            this.tbValiFlag.Name = "tbValiFlag";
            this.tbValiFlag.Size = new System.Drawing.Size(260, 21);
            this.tbValiFlag.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(20, 262);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(65, 12);
            this.label8.TabIndex = 14;
            this.label8.Text = "版本号";
            // 
            // tbVersionNO
            // 
            this.tbVersionNO.Location = new System.Drawing.Point(100, 258);
            this.tbVersionNO.Name = "tbVersionNO";
            this.tbVersionNO.Size = new System.Drawing.Size(260, 21);
            this.tbVersionNO.TabIndex = 15;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(100, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 35);
            this.btnOK.TabIndex = 16;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 302);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 35);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "取消";
            // 
            // AddSingleDirectory
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 357);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbSpec);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbUnit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbManufacturer);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbRemark);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbValiFlag);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbVersionNO);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddSingleDirectory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新增目录";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private Sunny.UI.UITextBox tbCode;
        private System.Windows.Forms.Label label2;
        private Sunny.UI.UITextBox tbName;
        private System.Windows.Forms.Label label3;
        private Sunny.UI.UITextBox tbSpec;
        private System.Windows.Forms.Label label4;
        private Sunny.UI.UITextBox tbUnit;
        private System.Windows.Forms.Label label5;
        private Sunny.UI.UITextBox tbManufacturer;
        private System.Windows.Forms.Label label6;
        private Sunny.UI.UITextBox tbRemark;
        private System.Windows.Forms.Label label7;
        private Sunny.UI.UITextBox tbValiFlag;
        private System.Windows.Forms.Label label8;
        private Sunny.UI.UITextBox tbVersionNO;
        private Sunny.UI.UIButton btnOK;
        private Sunny.UI.UIButton btnCancel;
    }
}
