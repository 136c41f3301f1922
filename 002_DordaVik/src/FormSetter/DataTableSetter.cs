/*
 * Builds a DataTable with no rows, one string column per name in GridViewSetter.interfaceColumns,
 * so the interface grid still shows its columns without data.
 */
using System.Data;

namespace DordaVik.FormSetter
{
    /// <summary>
    /// 界面用的空数据表
    /// </summary>
    class DataTableSetter
    {
        /// <summary>
        /// 接口维护表（无接口数据时使用）
        /// </summary>
        public DataTable setDgvInterfaceDataTable()
        {
            DataTable dt = new DataTable();
            foreach (string column in GridViewSetter.interfaceColumns)
            {
                dt.Columns.Add(column);
            }
            return dt;
        }
    }
}
