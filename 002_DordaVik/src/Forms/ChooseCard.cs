/*
 * Dialog that records how a credential is read: OK maps the checked radio button to a code,
 * requires an ID for "02", keeps the first five characters of the business item, and closes with
 * OK so callers read the public fields.
 */
using System;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 选择读卡方式
    /// </summary>
    public partial class ChooseCard : Form
    {
        /// <summary>
        /// 凭证类型：01 电子凭证，02 身份证号，03 社保卡
        /// </summary>
        public string cardType;
        /// <summary>
        /// 电子凭证用码业务类型
        /// </summary>
        public string businessType;
        public string ID;

        public ChooseCard()
        {
            InitializeComponent();
            cbBusinessType.SelectedIndex = 0;
            cbCardLevel.SelectedIndex = 0;
            cbCardType.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            cardType = rbEC.Checked ? "01" : rbID.Checked ? "02" : "03";
            ID = tbID.Text.Trim();
            if (cardType == "02" && ID == "")
            {
                MessageBox.Show("请输入证件号码！");
                return;
            }
            businessType = cbBusinessType.Text.Substring(0, 5);
            DialogResult = DialogResult.OK;
        }
    }
}
