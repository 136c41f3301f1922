/*
 * Shows a centered dialog titled 处方流转 that contains only its designer layout.
 */
using System.Windows.Forms;

namespace DordaVik.Forms
{
    /// <summary>
    /// 处方流转
    /// </summary>
    public partial class PrescriptionCirculation : Form
    {
        public PrescriptionCirculation(string inParam)
        {
            InitializeComponent();
        }
    }
}
