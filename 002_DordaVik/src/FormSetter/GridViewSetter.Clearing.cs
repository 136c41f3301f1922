/*
 * Sets grid column headers from flat (column name, header) pairs and applies them again after
 * every data binding, because the columns of these grids can change between bindings. The pairs
 * are stored in the grid's Tag, and one static DataBindingComplete handler reads them back. Any
 * other use of Tag on these grids would therefore replace the list. A pair list may name columns
 * that the current source lacks; those names are skipped.
 */
using System.Windows.Forms;
using Sunny.UI;

namespace DordaVik.FormSetter
{
    partial class GridViewSetter
    {
        /// <summary>
        /// 按列名设置标题，表格每次绑定数据后再按列名设置（列随汇总方式、导入文件而变）
        /// </summary>
        private void setHeaderTextOnBinding(DataGridView dgv, params string[] nameAndHeader)
        {
            // Tag carries the pairs to the handler; calling this again replaces them.
            dgv.Tag = nameAndHeader;
            // Removing before adding keeps exactly one subscription when the same grid is set up
            // again, so headers are not applied twice per binding.
            dgv.DataBindingComplete -= applyHeaderText;
            dgv.DataBindingComplete += applyHeaderText;
            // Applies the headers to columns that already exist, since the grid may have been
            // bound before this call and no binding event would follow.
            applyHeaderText(dgv, null);
        }

        private static void applyHeaderText(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            string[] nameAndHeader = (string[])dgv.Tag;
            // Steps through the pairs as (name, header); the i + 1 < Length test drops an odd
            // trailing name, e.g. with length 5 only indexes 0 to 3 are used.
            for (int i = 0; i + 1 < nameAndHeader.Length; i += 2)
            {
                // Contains matches by column Name, so a name absent from the current data is
                // skipped instead of throwing.
                if (dgv.Columns.Contains(nameAndHeader[i]))
                {
                    dgv.Columns[nameAndHeader[i]].HeaderText = nameAndHeader[i + 1];
                }
            }
        }

        /// <summary>
        /// 结算汇总（09010061）
        /// </summary>
        public void SetHeaderTextOfCheck(UIDataGridView dgv)
        {
            setHeaderTextOnBinding(dgv, "Interface_Dr", "医保接口", "insutype", "险种类型", "clr_type", "清算类别", "setl_optins", "清算机构", "BillType", "单据类型",
                "medfee_sumamt", "医疗费总额", "fund_pay_sumamt", "基金支付总额", "acct_pay", "个人账户支付", "cash_payamt", "现金支付", "fixmedins_setl_cnt", "结算笔数");
        }

        /// <summary>
        /// 中心结算明细：3262 文件（P1-P12）或 3202 结果文件
        /// </summary>
        public void SetHeaderTextOfDgvCenterSetlRec(UIDataGridView dgv)
        {
            // Covers the column names of both file layouts at once; whichever layout is bound,
            // only its matching names receive headers.
            setHeaderTextOnBinding(dgv, "sn", "序号", "P1", "结算ID", "P2", "就诊ID", "P3", "人员编号", "P4", "险种类型", "P5", "清算类别", "P6", "清算机构",
                "P7", "结算时间", "P8", "医疗费总额", "P9", "基金支付总额", "P10", "个人账户支付", "P11", "现金支付", "P12", "退费结算标志",
                "psn_no", "人员编号", "mdtrt_id", "就诊ID", "setl_id", "结算ID", "msgid", "报文ID", "stmt_rslt", "对账结果", "refd_setl_flag", "退费结算标志",
                "memo", "备注", "medfee_sumamt", "医疗费总额", "fund_pay_sumamt", "基金支付总额", "acct_pay", "个人账户支付");
        }

        /// <summary>
        /// HIS 结算明细（09010059，BS_MedInsuSettlement）
        /// </summary>
        public void SetHeaderTextOfHisSettlRec(UIDataGridView dgv)
        {
            setHeaderTextOnBinding(dgv, "SettlementID", "结算ID", "MdtrtID", "就诊ID", "PersonnelNO", "人员编号", "PsnName", "姓名", "OccurTime", "结算时间",
                "InsuranceType", "险种类型", "ClearingType", "清算类别", "ClearingOrgan", "清算机构", "InsuranceAreaCode", "参保地", "Sumamt", "医疗费总额",
                "FundPaySumamt", "基金支付总额", "AccountPaySumamt", "个人账户支付", "PersonCashPay", "现金支付", "BillType", "单据类型", "ValidFlag", "有效标志");
        }

        /// <summary>
        /// 中心月结算数据（5261）
        /// </summary>
        public void SetHeaderTextOfCenterMonthSettlData(UIDataGridView dgv)
        {
            setHeaderTextOnBinding(dgv, "setl_ym", "结算月份", "insutype", "险种类型", "clr_type", "清算类别", "setl_optins", "清算机构", "setl_cnt", "结算笔数",
                "medfee_sumamt", "医疗费总额", "fund_pay_sumamt", "基金支付总额", "acct_pay", "个人账户支付", "psn_cash_pay", "现金支付");
        }
    }
}
