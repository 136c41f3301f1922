/*
 * Saves and reads visit data on the insurance platform: registration, current coverage, fee lists
 * and order conversion. Every method adds context from the shared Global.inf and Global.pat
 * (hospital, interface, visit and treatment IDs), calls invokeInsu, and reports the parse status.
 * The write calls return that status as is. The read calls return -1 on failure and otherwise
 * replace outParam with the reply's result node. The fee calls identify the visit by
 * Global.pat.mdtrtID, except insertFee, which uses the visit ID.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 保存住院登记信息 09010127：joRegister 为发往中心的 2401 报文，joRegisterRtn 为中心返回值（含 validflag、regstate、type）
        /// </summary>
        public int saveInpatRegisterInfo(JObject joRegister, JObject joRegisterRtn, out string outParam)
        {
            JObject joParam = new JObject();
            // HospitalDr and InterfaceDr come from Global.inf, so they must be loaded first; the
            // registration request and its reply are stored whole under register and registerRtn.
            joParam.Add("HospitalDr", Global.inf.hospitalDr);
            joParam.Add("InterfaceDr", Global.inf.interfaceDr);
            joParam.Add("AdmDr", Global.pat.adm_Dr);
            joParam.Add("register", joRegister);
            joParam.Add("registerRtn", joRegisterRtn);
            JObject joRtn = invokeInsu("09010127", joParam, "保存住院登记信息");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 取消平台登记 09010129，type：1 住院，3 门诊
        /// </summary>
        public int cancleRegister(int type, out string outParam)
        {
            // Identifies the registration by MdtrtID alone, without the visit ID; type selects
            // which kind of registration is cancelled.
            JObject joParam = new JObject { { "MdtrtID", Global.pat.mdtrtID }, { "Type", type } };
            JObject joRtn = invokeInsu("09010129", joParam, "取消平台登记");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 查询患者本次就诊的有效登记 09010128，outParam 为 {data:{MedicalType, InsuType, CertificateType, CertificateNO, ...}}
        /// </summary>
        public int queryRegisterInfo(int type, out string outParam)
        {
            // The lookup uses hospital, interface, visit ID and type and does not use mdtrtID.
            JObject joParam = new JObject { { "HospitalDr", Global.inf.hospitalDr }, { "InterfaceDr", Global.inf.interfaceDr }, { "AdmDr", Global.pat.adm_Dr }, { "Type", type } };
            JObject joRtn = invokeInsu("09010128", joParam, "查询平台登记信息");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn["result"].ToString();
            return 0;
        }

        /// <summary>
        /// 删除本次就诊已上传的费用 09010133
        /// </summary>
        public int deleteFee(out string outParam)
        {
            // Removes every fee stored under the current Global.pat.mdtrtID.
            JObject joRtn = invokeInsu("09010133", new JObject { { "MdtrtID", Global.pat.mdtrtID } }, "删除平台费用");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// HIS费用按对照转为医保费用明细 09010130，outParam 为 {data:[2301 明细，validFlag 为 N 的未对照]}
        /// </summary>
        public int convertHisFeeWithInsuCode(JObject joHisFee, out string outParam)
        {
            JObject joParam = new JObject();
            joParam.Add("HospitalDr", Global.inf.hospitalDr);
            joParam.Add("InterfaceDr", Global.inf.interfaceDr);
            joParam.Add("mdtrt_id", Global.pat.mdtrtID);
            joParam.Add("psn_no", Global.pat.psn_no);
            // Only joHisFee's data node is forwarded, along with psn_no and mdtrtID from
            // Global.pat.
            joParam.Add("data", joHisFee["data"]);
            JObject joRtn = invokeInsu("09010130", joParam, "HIS费用转换");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn["result"].ToString();
            return 0;
        }

        /// <summary>
        /// 保存中心已接收的一批费用明细 09010131
        /// </summary>
        public int insertFee(JArray jaFee, out string outParam)
        {
            // Keyed by the visit ID plus hospital and interface, while updateFee and deleteFee
            // send MdtrtID instead.
            JObject joParam = new JObject { { "HospitalDr", Global.inf.hospitalDr }, { "InterfaceDr", Global.inf.interfaceDr }, { "AdmDr", Global.pat.adm_Dr }, { "data", jaFee } };
            JObject joRtn = invokeInsu("09010131", joParam, "保存费用明细");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 按中心逐条返回的结果（output.result）更新费用明细 09010132
        /// </summary>
        public int updateFee(JArray jaFee, out string outParam)
        {
            // The reply to each item is carried in jaFee; only MdtrtID is added here.
            JObject joParam = new JObject { { "MdtrtID", Global.pat.mdtrtID }, { "data", jaFee } };
            JObject joRtn = invokeInsu("09010132", joParam, "更新费用明细");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 保存本次就诊所用的参保信息 09010126
        /// </summary>
        public int insertPatCurInsuInfo(JObject joBaseInfo, JObject joInsuInfo, JObject joIdInfo, out string outParam)
        {
            // The three coverage objects are stored under baseinfo, insuinfo and idetinfo; both
            // the visit ID and MdtrtID are sent, so both must be set on Global.pat.
            JObject joParam = new JObject();
            joParam.Add("HospitalDr", Global.inf.hospitalDr);
            joParam.Add("InterfaceDr", Global.inf.interfaceDr);
            joParam.Add("AdmDr", Global.pat.adm_Dr);
            joParam.Add("MdtrtID", Global.pat.mdtrtID);
            joParam.Add("baseinfo", joBaseInfo);
            joParam.Add("insuinfo", joInsuInfo);
            joParam.Add("idetinfo", joIdInfo);
            JObject joRtn = invokeInsu("09010126", joParam, "保存本次就诊参保信息");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 医嘱明细按对照补全医保目录编码 09010134，outParam 为 {data:[与入参同序同数]}
        /// </summary>
        public int convertFsiOrderDtos(JArray jaOrder, out string outParam)
        {
            // Unlike the fee conversion, no visit or treatment ID is sent; only hospital and
            // interface scope the lookup.
            JObject joParam = new JObject { { "HospitalDr", Global.inf.hospitalDr }, { "InterfaceDr", Global.inf.interfaceDr }, { "data", jaOrder } };
            JObject joRtn = invokeInsu("09010134", joParam, "医嘱明细转换");
            if (JsonHelper.parseIrisRtnValue(joRtn, out outParam) != 0) return -1;
            outParam = joRtn["result"].ToString();
            return 0;
        }
    }
}
