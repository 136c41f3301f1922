using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 登记信息（门诊、住院登记及出院登记）
    /// </summary>
    public partial class OutpatientRegistration : Form
    {
        public ComboBox dblkcbxInsuranceType;
        public ComboBox dblkcbxMedicalType;
        public ComboBox dblkcbxSettelmentWay;
        public string insuType;
        public string med_type;
        public string psn_setlway;
        public string personAccountUsedFlag;
        public DataTable DtDiagnose;
        public string diseCodg;
        public string diseName;
        public string oprn_oprt_code;
        public string oprn_oprt_name;

        public OutpatientRegistration()
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }
    }
}
