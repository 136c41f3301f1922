using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        public int saveOutpatRegisterInfo(JObject joRegister, JObject joRegisterRtn, JObject joDiseRegister, out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }

        public int getSumFee(out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }

        public int saveSettlement(JObject joSettlement, out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }

        public int saveSettlementDetail(JObject joSettlement, out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }

        public int cancleSettlement(string setlID, out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }

        public int convertSettlementWithInsuCode(JObject joSettlement, out string outParam)
        {
            throw new NotImplementedException("Outpatient settlement: Settlement M4, M5 and M5C (H5, H6)");
        }
    }
}
