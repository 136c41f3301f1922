using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        public int returnRegisterInfo(JObject joRegister, JObject joRegisterRtn, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int cancleRegister(out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int getHisFee(Patients pat, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int GetHisPatBaseInfo(out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int getPatDiagnoses(Patients pat, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int PreAnalysis(out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }
    }
}
