/*
 * Posts settlement results back to HIS. The outpatient, inpatient and pre-settlement calls all go
 * through returnSettlement. returnSettlement puts the platform setlinfo into the request, calls
 * invokeHis and, on success, hands back the whole reply as text. A failure returns -1 with the
 * parse message in outParam. Cancellation builds its own request from IDs in Global.pat.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// 医保门诊结算信息回传HIS 09010140：joSettlement 为结算入参，joSetlinfo 为中心 setlinfo；outParam 为整个返回值（result 为HIS保存的结算信息）
        /// </summary>
        public int returnOutpatSettlementInfo(JObject joSettlement, JObject joSetlinfo, out string outParam)
        {
            // Only this variant assembles the request itself from Global.pat IDs and nests the
            // settlement input under settlement.
            JObject joParam = new JObject { { "admID", Global.pat.adm_Dr }, { "recordID", Global.pat.recordID }, { "billID", Global.pat.billID }, { "settlement", joSettlement } };
            return returnSettlement("09010140", joParam, joSetlinfo, "医保门诊结算信息回传HIS", out outParam);
        }

        /// <summary>
        /// 取消HIS医保结算 09010143：joParam 为HIS入参 params[0]
        /// </summary>
        public int cancleSettlementInfo(JObject joParam, out string outParam)
        {
            // Cloned so the caller's joParam keeps its keys; admID, mdtrt_id and setl_id written
            // next overwrite any same-named values in the copy.
            JObject joHis = (JObject)joParam.DeepClone();
            joHis["admID"] = Global.pat.adm_Dr;
            joHis["mdtrt_id"] = Global.pat.mdtrtID;
            joHis["setl_id"] = Global.pat.settlID;
            JObject joRtn = invokeHis("09010143", joHis, "取消HIS医保结算");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 医保住院结算信息回传HIS 09010141：joParam 为HIS入参 params[0]；outParam 为整个返回值（result 为HIS保存的结算信息）
        /// </summary>
        public int returnInpatSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            // Cloned before admID is set so the caller's object is left as it was;
            // returnSettlement then writes setlinfo into this copy.
            JObject joHis = (JObject)joParam.DeepClone();
            joHis["admID"] = Global.pat.adm_Dr;
            return returnSettlement("09010141", joHis, joSetlinfo, "医保住院结算信息回传HIS", out outParam);
        }

        /// <summary>
        /// 医保预结算信息回传HIS 09010142：joParam 为 {admID, recordID, billID}
        /// </summary>
        public int preSettlementInfo(JObject joParam, JObject joSetlinfo, out string outParam)
        {
            // Not cloned: returnSettlement adds setlinfo directly to the caller's joParam.
            return returnSettlement("09010142", joParam, joSetlinfo, "医保预结算信息回传HIS", out outParam);
        }

        private int returnSettlement(string code, JObject joParam, JObject joSetlinfo, string tradeName, out string outParam)
        {
            // Indexer assignment replaces an existing setlinfo key, where Add would throw.
            joParam["setlinfo"] = joSetlinfo;
            JObject joRtn = invokeHis(code, joParam, tradeName);
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn.ToString();
            return 0;
        }
    }
}
