using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 事前事中分析结果
    /// </summary>
    public partial class PreAndInProcessAnalysisForm : Form
    {


        public PreAndInProcessAnalysisForm(JObject joResult)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }
    }
}
