/*
 * Shows the settlement summary and the fund breakdown so the cashier can accept them with OK or
 * refuse them with Cancel. Person and amount fields come from setlinfo. The setldetail rows fill
 * the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算信息
    /// </summary>
    public partial class SettlementInfo : Form
    {
        /// <summary>
        /// joSettlement：结算（预结算）返回值按字典转换后的 output，setlinfo 为结算信息，setldetail 为基金分项；确定即收款员认可
        /// </summary>
        public SettlementInfo(JObject joSettlement)
        {
            InitializeComponent();
            // A missing or non-object setlinfo becomes an empty object, so both labels are still
            // built from whatever getDestValue returns for absent keys.
            JObject jo = joSettlement["setlinfo"] as JObject ?? new JObject();
            lblPsnInfo.Text = string.Format("姓名：{0}    证件号码：{1}    险种类型：{2}    人员类别：{3}    医疗类别：{4}    就诊ID：{5}",
                JsonHelper.getDestValue(jo, "psn_name"), JsonHelper.getDestValue(jo, "certno"), JsonHelper.getDestValue(jo, "insutype"),
                JsonHelper.getDestValue(jo, "psn_type"), JsonHelper.getDestValue(jo, "med_type"), JsonHelper.getDestValue(jo, "mdtrt_id"));
            lblAmount.Text = string.Format("医疗费总额：{0}    全自费金额：{1}    超限价自费：{2}    先行自付：{3}    符合范围金额：{4}\r\n" +
                "基金支付总额：{5}    统筹基金支付：{6}    个人负担：{7}    个人账户支付：{8}    现金支付：{9}    账户余额：{10}",
                JsonHelper.getDestValue(jo, "medfee_sumamt"), JsonHelper.getDestValue(jo, "fulamt_ownpay_amt"), JsonHelper.getDestValue(jo, "overlmt_selfpay"),
                JsonHelper.getDestValue(jo, "preselfpay_amt"), JsonHelper.getDestValue(jo, "inscp_scp_amt"), JsonHelper.getDestValue(jo, "fund_pay_sumamt"),
                JsonHelper.getDestValue(jo, "hifp_pay"), JsonHelper.getDestValue(jo, "psn_part_amt"), JsonHelper.getDestValue(jo, "acct_pay"),
                JsonHelper.getDestValue(jo, "psn_cash_pay"), JsonHelper.getDestValue(jo, "balc"));
            dgvSetlDetail.AutoGenerateColumns = false;
            // A missing setldetail becomes an empty array, giving an empty grid; only the grid's
            // predefined columns are shown.
            dgvSetlDetail.DataSource = (joSettlement["setldetail"] as JArray ?? new JArray()).ToObject<DataTable>();
        }
    }
}
