// Stand-in for the SunnyUI control library (not served by any registry here),
// written from the project's callers: only the members the tree uses exist.
// Everything the code reads or binds (DataSource, Rows, Columns, CurrentRow, cell styles,
// DataError, CellDoubleClick, RowPostPaint, ...) is DataGridView's own.

using System.Windows.Forms;

namespace Sunny.UI
{
    public class UIDataGridView : DataGridView
    {
        public enum RowTextType
        {
            JudgeRowHeight
        }

        public bool AllowUserToSetPageSize { get; set; }
        public bool AutoSizeRows { get; set; }
        public RowTextType RowTextFormat { get; set; }
        public int SelectedIndex { get; set; }
        public bool ShowGridLines { get; set; }
    }
}
