/*
 * Dialog that collects one directory record to add or edit. The editing constructor fills each box
 * from the row column named like the box without its two-letter prefix. On OK, the same naming
 * supplies the keys of joPamam, alongside ID and DirectoryType. joPamam stays null unless OK is
 * pressed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 新增、修改单个目录
    /// </summary>
    public partial class AddSingleDirectory : Form
    {
        /// <summary>
        /// 确定后的目录记录：ID（修改时）、DirectoryType 及各输入框（列名为输入框名去掉 tb）
        /// </summary>
        public JObject joPamam;

        int directoryType;
        /// <summary>
        /// Stays empty for a new record, so ID is sent as an empty string.
        /// </summary>
        string id = "";

        public AddSingleDirectory(int directoryType)
        {
            InitializeComponent();
            this.directoryType = directoryType;
        }

        /// <summary>
        /// 修改：输入框取该行同名列的值
        /// </summary>
        public AddSingleDirectory(int directoryType, DataRow dr) : this(directoryType)
        {
            Text = "修改目录";
            if (dr.Table.Columns.Contains("ID"))
            {
                id = dr["ID"].ToString();
            }
            foreach (TextBox tb in boxes())
            {
                // Substring(2) drops the tb prefix, e.g. tbManufacturer reads column Manufacturer;
                // a missing column leaves the box blank.
                if (dr.Table.Columns.Contains(tb.Name.Substring(2)))
                {
                    tb.Text = dr[tb.Name.Substring(2)].ToString();
                }
            }
        }

        private TextBox[] boxes()
        {
            return new TextBox[] { tbCode, tbName, tbSpec, tbUnit, tbManufacturer, tbRemark, tbValiFlag, tbVersionNO };
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DirectoryType is sent one higher than the stored index, e.g. 0 becomes 1.
            joPamam = new JObject { { "ID", id }, { "DirectoryType", directoryType + 1 } };
            foreach (TextBox tb in boxes())
            {
                joPamam.Add(tb.Name.Substring(2), tb.Text);
            }
            // Setting DialogResult closes the dialog when it is shown modally.
            DialogResult = DialogResult.OK;
        }
    }
}
