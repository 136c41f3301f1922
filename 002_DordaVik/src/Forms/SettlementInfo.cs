using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 结算信息
    /// </summary>
    public partial class SettlementInfo : Form
    {


        public SettlementInfo(JObject joSettlement)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }
    }
}
