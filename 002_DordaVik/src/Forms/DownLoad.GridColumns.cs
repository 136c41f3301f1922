using System.Drawing;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class DownLoad : Form
    {
        #region 窗口方法执行函数
        // 绑定数据
        private void AddDGVColumn(DataGridView dgv, string headerText, string dataPropertyName, int width = 120)
        {
            // The column Name equals the data field name, so cells can be looked up by field. Each
            // call appends a column, so running setDgvColonum twice duplicates every column.
            var col = new DataGridViewTextBoxColumn();
            col.HeaderText = headerText;
            col.Width = width;
            col.DataPropertyName = dataPropertyName;
            col.Name = dataPropertyName;
            dgv.Columns.Add(col);
        }
        #endregion
        // 设置列
        private void setDgvColonum()
        {
            // Columns appear in call order. The last argument is the width in pixels.
            AddDGVColumn(dgvDirectoy, "余额", "balc", 80);                // 余额
            AddDGVColumn(dgvDirectoy, "险种类型", "insutype", 200);       // 险种类型
            AddDGVColumn(dgvDirectoy, "人员类别", "psn_type", 120);       // 人员类别
            AddDGVColumn(dgvDirectoy, "人员参保状态", "psn_insu_stas", 300);  // 人员参保状态
            AddDGVColumn(dgvDirectoy, "个人参保日期", "psn_insu_date", 300);  // 个人参保日期
            AddDGVColumn(dgvDirectoy, "暂停参保日期", "paus_insu_date", 300);  // 暂停参保日期
            AddDGVColumn(dgvDirectoy, "公务员标志", "cvlserv_flag", 60);      // 公务员标志
            AddDGVColumn(dgvDirectoy, "参保地医保区划", "insuplc_admdvs", 200); // 参保地医保区划
            AddDGVColumn(dgvDirectoy, "单位名称", "emp_name", 300);            // 单位名称

            // 美化列标题字体
            dgvDirectoy.ColumnHeadersDefaultCellStyle.Font = new Font("宋体", 9F, FontStyle.Bold);
            // The taller header leaves room for the bold header font.
            dgvDirectoy.ColumnHeadersHeight = 40;
        }
        #region windows系统自动生成的代码

        // 清理任何正在使用的资源。
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}
