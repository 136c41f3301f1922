/*
 * Records outpatient registration and settlement on the insurance platform and reads fee totals.
 * Settlement data arrives as the center's full reply object. saveSettlement stores
 * output.setlinfo. saveSettlementDetail stores output.setldetail with the IDs read from setlinfo.
 * convertSettlementWithInsuCode sends the whole output node for conversion. Each call adds
 * Global.inf and Global.pat context, goes through invokeInsu and returns the parse status; the
 * read calls swap outParam for the result node on success.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 保存门诊登记信息 09010144：joRegister 为 2201 报文，joRegisterRtn 为中心返回值（含 validflag、regstate、type），joDiseRegister 为 2203 报文
        /// </summary>
        public int saveOutpatRegisterInfo(JObject joRegister, JObject joRegisterRtn, JObject joDiseRegister, out string outParam)
        {
            JObject joParam = new JObject();
            joParam.Add("HospitalDr", Global.inf.hospitalDr);
            joParam.Add("InterfaceDr", Global.inf.interfaceDr);
            joParam.Add("AdmDr", Global.pat.adm_Dr);
            // Unlike saveInpatRegisterInfo, this also sends the patient name from Global.pat and a
            // third message under diseRegister.
            joParam.Add("PsnName", Global.pat.name);
            joParam.Add("register", joRegister);
            joParam.Add("registerRtn", joRegisterRtn);
            joParam.Add("diseRegister", joDiseRegister);
            JObject joRtn = invokeInsu("09010144", joParam, "保存门诊登记信息");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 本次就诊已上传费用的各项汇总 09010145，outParam 为 {data:{Sumamt, FullOwnPayAmount, OverLimitAmount, PreSelfPayAmount}}
        /// </summary>
        public int getSumFee(out string outParam)
        {
            // Totals are scoped by MdtrtID, so they cover only fees uploaded under the current
            // treatment ID.
            JObject joRtn = invokeInsu("09010145", new JObject { { "MdtrtID", Global.pat.mdtrtID } }, "获取费用汇总");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn["result"].ToString();
            return 0;
        }

        /// <summary>
        /// 保存结算信息 09010146（BS_MedInsuSettlement）：joSettlement 为中心结算返回值（output.setlinfo），Global.pat.admType 1 门诊、2 住院
        /// </summary>
        public int saveSettlement(JObject joSettlement, out string outParam)
        {
            JObject joParam = new JObject();
            joParam.Add("HospitalDr", Global.inf.hospitalDr);
            joParam.Add("InterfaceDr", Global.inf.interfaceDr);
            joParam.Add("AdmDr", Global.pat.adm_Dr);
            // AdmType, insuplc_admdvs and the user ID are read from globals at call time, so they
            // must match the settlement being saved.
            joParam.Add("AdmType", Global.pat.admType);
            joParam.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
            joParam.Add("UpdateUserID", Global.user.ID);
            // SelectToken returns null when the output.setlinfo path is absent, so joSettlement
            // must be the full reply, not setlinfo alone.
            joParam.Add("setlinfo", joSettlement.SelectToken("output.setlinfo"));
            JObject joRtn = invokeInsu("09010146", joParam, "保存结算信息");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 保存结算明细 09010147（BS_MedInsuSettlementDetail）：中心结算返回值的 output.setldetail
        /// </summary>
        public int saveSettlementDetail(JObject joSettlement, out string outParam)
        {
            JObject joParam = new JObject();
            // setl_id and mdtrt_id are read as values from setlinfo, while the detail array itself
            // is passed as a token.
            joParam.Add("setl_id", JsonHelper.getDestValue(joSettlement, "output.setlinfo.setl_id"));
            joParam.Add("mdtrt_id", JsonHelper.getDestValue(joSettlement, "output.setlinfo.mdtrt_id"));
            joParam.Add("data", joSettlement.SelectToken("output.setldetail"));
            JObject joRtn = invokeInsu("09010147", joParam, "保存结算明细");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 取消平台结算信息 09010148：原结算置无效，另存冲销记录（BillType -1）
        /// </summary>
        public int cancleSettlement(string setlID, out string outParam)
        {
            // Takes the settlement ID as an argument instead of reading Global.pat.settlID, as the
            // HIS cancellation does.
            JObject joParam = new JObject { { "SettlementID", setlID }, { "UpdateUserID", Global.user.ID } };
            JObject joRtn = invokeInsu("09010148", joParam, "取消平台结算信息");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 结算（预结算）返回值的编码转为名称 09010149，outParam 为转换后的 output（setlinfo、setldetail）
        /// </summary>
        public int convertSettlementWithInsuCode(JObject joSettlement, out string outParam)
        {
            // Only joSettlement's output node is sent; on success outParam becomes the reply's
            // result, so callers get the converted output rather than the full reply.
            JObject joParam = new JObject { { "HospitalDr", Global.inf.hospitalDr }, { "InterfaceDr", Global.inf.interfaceDr }, { "output", joSettlement["output"] } };
            JObject joRtn = invokeInsu("09010149", joParam, "结算信息编码转换");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn["result"].ToString();
            return 0;
        }
    }
}
