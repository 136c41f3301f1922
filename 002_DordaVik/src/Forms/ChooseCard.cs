using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 选择读卡方式
    /// </summary>
    public partial class ChooseCard : Form
    {
        public string cardType;
        public string businessType;
        public string ID;
        public TextBox tbName;
        public TextBox tbPassword;
        public ComboBox cbCardLevel;
        public ComboBox cbCardType;

        public ChooseCard()
        {
            throw new NotImplementedException("Card reading and patient information: GetPatientInfo M1 and Z1 (H2)");
        }
    }
}
