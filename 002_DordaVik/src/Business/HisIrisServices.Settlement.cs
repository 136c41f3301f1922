using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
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
    }
}
