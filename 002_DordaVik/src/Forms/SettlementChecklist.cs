using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算清单打印
    /// </summary>
    public partial class SettlementChecklist : Form
    {
        public DataGridView dgvSettlRecord;

        public SettlementChecklist()
        {
            throw new NotImplementedException("Settlement checklist printing and doctor real-name check: AgentFun Print and RealNameAuthentication (H12, H14)");
        }

        public SettlementChecklist(JObject insuAdmObj)
        {
            throw new NotImplementedException("Settlement checklist printing and doctor real-name check: AgentFun Print and RealNameAuthentication (H12, H14)");
        }

        public void btnPrint_Click(object sender, EventArgs e)
        {
            throw new NotImplementedException("Settlement checklist printing and doctor real-name check: AgentFun Print and RealNameAuthentication (H12, H14)");
        }
    }
}
