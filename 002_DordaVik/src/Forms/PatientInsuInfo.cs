using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 患者参保信息选择
    /// </summary>
    public partial class PatientInsuInfo : Form
    {
        public int insuInfoIndex;
        public int idInfoIndex;

        public PatientInsuInfo(JObject joInsuInfo)
        {
            throw new NotImplementedException("Card reading and patient information: GetPatientInfo M1 and Z1 (H2)");
        }
    }
}
