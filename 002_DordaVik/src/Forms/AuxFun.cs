/*
 * Dialog form whose only setup is its designer layout.
 */
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 辅助功能
    /// </summary>
    public partial class AuxFun : Form
    {
        public AuxFun()
        {
            InitializeComponent();
        }
    }
}
