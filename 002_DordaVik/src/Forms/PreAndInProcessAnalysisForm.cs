/*
 * Shows each violation in output.result of the analysis response as a grid row; the designer's OK
 * and Cancel buttons return the operator's choice to continue or go back.
 */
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
        /// <summary>
        /// joResult：中心 3101/3102 的返回值，逐条显示 output.result 中的违规信息
        /// </summary>
        public PreAndInProcessAnalysisForm(JObject joResult)
        {
            InitializeComponent();
            dgvResult.AutoGenerateColumns = false;
            dgvResult.DataSource = joResult["output"]["result"].ToObject<DataTable>();
        }
    }
}
