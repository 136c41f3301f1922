using System;
using Sunny.UI;

namespace DordaVik.FormSetter
{
    partial class GridViewSetter
    {
        public void SetHeaderTextOfCheck(UIDataGridView dgv)
        {
            throw new NotImplementedException("The Clearing window: AgentFun CheckAndClearing and its jobs (H11, C1–C6)");
        }

        public void SetHeaderTextOfDgvCenterSetlRec(UIDataGridView dgv)
        {
            throw new NotImplementedException("The Clearing window: AgentFun CheckAndClearing and its jobs (H11, C1–C6)");
        }

        public void SetHeaderTextOfHisSettlRec(UIDataGridView dgv)
        {
            throw new NotImplementedException("The Clearing window: AgentFun CheckAndClearing and its jobs (H11, C1–C6)");
        }

        public void SetHeaderTextOfCenterMonthSettlData(UIDataGridView dgv)
        {
            throw new NotImplementedException("The Clearing window: AgentFun CheckAndClearing and its jobs (H11, C1–C6)");
        }
    }
}
