/*
 * Defines an empty dialog whose only setup is the designer layout call.
 */
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 异常数据处理
    /// </summary>
    public partial class HandleException : Form
    {
        public HandleException()
        {
            InitializeComponent();
        }
    }
}
