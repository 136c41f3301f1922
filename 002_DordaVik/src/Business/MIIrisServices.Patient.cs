using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        public int saveInpatRegisterInfo(JObject joRegister, JObject joRegisterRtn, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int cancleRegister(int type, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int queryRegisterInfo(int type, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int deleteFee(out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int convertHisFeeWithInsuCode(JObject joHisFee, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int insertFee(JArray jaFee, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int updateFee(JArray jaFee, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int insertPatCurInsuInfo(JObject joBaseInfo, JObject joInsuInfo, JObject joIdInfo, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }

        public int convertFsiOrderDtos(JArray jaOrder, out string outParam)
        {
            throw new NotImplementedException("Inpatient registration, fee upload and the pre- and in-process analysis (H3, H4, H9)");
        }
    }
}
