/*
 * Sends the current visit's registration to HIS services and reads fee, patient, diagnosis and
 * analysis data back. Each method builds a small JObject keyed by admID, mostly taken from the
 * shared Global.pat, calls invokeHis, and reduces the reply to an int status plus outParam. The
 * write calls return the parse status unchanged. The read calls return -1 on failure, leaving
 * outParam as the parse message. On success they replace outParam with either the result node or
 * the whole reply.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// 医保登记信息回传HIS 09010124
        /// </summary>
        public int returnRegisterInfo(JObject joRegister, JObject joRegisterRtn, out string outParam)
        {
            JObject joParam = new JObject();
            // The visit ID comes from Global.pat, so it must be set before this call; the other
            // four values are read by path from the registration request and its reply.
            joParam.Add("admID", Global.pat.adm_Dr);
            joParam.Add("mdtrt_id", JsonHelper.getDestValue(joRegisterRtn, "output.result.mdtrt_id"));
            joParam.Add("psn_no", JsonHelper.getDestValue(joRegister, "input.mdtrtinfo.psn_no"));
            joParam.Add("insutype", JsonHelper.getDestValue(joRegister, "input.mdtrtinfo.insutype"));
            joParam.Add("med_type", JsonHelper.getDestValue(joRegister, "input.mdtrtinfo.med_type"));
            JObject joRtn = invokeHis("09010124", joParam, "医保登记信息回传HIS");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// HIS取消医保登记 09010125
        /// </summary>
        public int cancleRegister(out string outParam)
        {
            // Both IDs come from Global.pat, so mdtrtID must hold the registration being
            // cancelled.
            JObject joParam = new JObject { { "admID", Global.pat.adm_Dr }, { "mdtrt_id", Global.pat.mdtrtID } };
            JObject joRtn = invokeHis("09010125", joParam, "HIS取消医保登记");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 获取HIS费用明细 09010122，outParam 为 {data:[费用]}
        /// </summary>
        public int getHisFee(Patients pat, out string outParam)
        {
            // Uses the pat argument rather than Global.pat, unlike the registration methods above.
            JObject joRtn = invokeHis("09010122", new JObject { { "admID", pat.adm_Dr } }, "获取HIS费用明细");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            // On success outParam holds only the result node, not the whole reply.
            outParam = joRtn["result"].ToString();
            return 0;
        }

        /// <summary>
        /// 获取HIS患者基本信息 09010120，outParam 为整个返回值（result.patName ...）
        /// </summary>
        public int GetHisPatBaseInfo(out string outParam)
        {
            JObject joRtn = invokeHis("09010120", new JObject { { "admID", Global.pat.adm_Dr } }, "获取HIS患者基本信息");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            // Here outParam is the whole reply, so callers read result.* from it.
            outParam = joRtn.ToString();
            return 0;
        }

        /// <summary>
        /// 获取HIS诊断与就诊信息 09010121，outParam 为 {diseinfo:[...], mdtrtinfo:{...}}
        /// </summary>
        public int getPatDiagnoses(Patients pat, out string outParam)
        {
            // Uses the pat argument for the visit ID; as with fees, outParam becomes only the
            // result node.
            JObject joRtn = invokeHis("09010121", new JObject { { "admID", pat.adm_Dr } }, "获取HIS诊断信息");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn["result"].ToString();
            return 0;
        }

        /// <summary>
        /// 获取事前事中分析的HIS数据 09010123，outParam 为整个返回值（result.patient_dtos ...）
        /// </summary>
        public int PreAnalysis(out string outParam)
        {
            JObject joRtn = invokeHis("09010123", new JObject { { "admID", Global.pat.adm_Dr } }, "获取事前事中分析数据");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn.ToString();
            return 0;
        }
    }
}
