using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    /// <summary>
    /// 医保平台服务（IRIS）
    /// </summary>
    class MIIrisServices
    {
        InvokeHelper invoker = new InvokeHelper();

        /// <summary>
        /// 当日是否已签到，已签到时返回签到号
        /// </summary>
        public bool isSigned(ref string signno)
        {
            dynamic joParam = new JObject();
            joParam.HospitalDr = Global.inf.hospitalDr;
            joParam.InterfaceDr = Global.inf.interfaceDr;
            joParam.opter = Global.user.ID;
            joParam.signDate = DateTime.Now.ToString("yyyy-MM-dd");
            JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010009", (JObject)joParam).ToString(), "查询签到信息");
            string msg;
            if (JsonHelper.parseIrisRtnValue(joRtn, out msg) != 0 || JsonHelper.getDestValue(joRtn, "result.signno") == "")
            {
                return false;
            }
            signno = JsonHelper.getDestValue(joRtn, "result.signno");
            return true;
        }

        /// <summary>
        /// 保存签到信息
        /// </summary>
        public int saveSignRecord(string signno, out string outParam)
        {
            dynamic joParam = new JObject();
            joParam.signno = signno;
            joParam.HospitalDr = Global.inf.hospitalDr;
            joParam.InterfaceDr = Global.inf.interfaceDr;
            joParam.opter = Global.user.ID;
            joParam.signDate = DateTime.Now.ToString("yyyy-MM-dd");
            JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010010", (JObject)joParam).ToString(), "保存签到信息");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 获取统筹区接口ID
        /// </summary>
        public string GetCommonInterface_Dr(string interfaceDr, string areaCode)
        {
            JObject joParam = new JObject { { "InterfaceDr", interfaceDr }, { "AreaCode", areaCode } };
            JObject joRtn = invoker.invokeInsuService(JsonHelper.setIrisInpar("09010011", joParam).ToString(), "获取统筹区接口");
            return JsonHelper.getDestValue(joRtn, "result.InsuRegionInterfaceDr");
        }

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

        public JObject QuerySettlementInfo(JObject joSql)
        {
            throw new NotImplementedException("Inpatient settlement: Settlement Z4, Z4C, Z5 and Z5C (H7, H8)");
        }

        public JObject getMIDirectoryByPagination(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject UpdateDirectoryBySelf(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject UpdateDirectoryLimitPrice(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject UpdateDirectorySelfpayProportion(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }
    }
}
