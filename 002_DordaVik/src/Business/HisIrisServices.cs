using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    /// <summary>
    /// HIS 服务（IRIS）
    /// </summary>
    class HisIrisServices
    {
        InvokeHelper invoker = new InvokeHelper();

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

        public int returnOutpatSettlementInfo(JObject joSettlement, JObject joSetlinfo, out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }

        public int cancleSettlementInfo(JObject joParam, out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }

        public int returnInpatSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            throw new NotImplementedException("Inpatient settlement: Settlement Z4, Z4C, Z5 and Z5C (H7, H8)");
        }

        public int preSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            throw new NotImplementedException("Inpatient settlement: Settlement Z4, Z4C, Z5 and Z5C (H7, H8)");
        }

        public int getHISDir(JArray jaPagination, JArray jaParams, out JObject joRtn, out string outParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }
    }
}
