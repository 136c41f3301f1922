/*
 * Builds real-name verification requests and returns the parsed replies. CallFaceOfOutpat builds
 * its whole request from Global state, so Global.pat, Global.inf, Global.user and Global.settl
 * must be filled first; setPatientByHisBaseInfo fills certNO and name. DoctorAttendance and
 * CallFace follow one pattern: serialise the given JObject, pass it to a new HisCallFace, parse
 * the string it returns, log it and return it.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    class RealNameAuthentication
    {
        private InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// Sends zero fee amounts and empty invoice and extra content, so only identity, visit and
        /// operator fields carry data; nothing checks the reply.
        /// </summary>
        public JObject CallFaceOfOutpat()
        {
            JObject inParams = new JObject();
            inParams.Add("id", Global.pat.certNO);
            inParams.Add("psn", Global.pat.psn_no);
            inParams.Add("name", Global.pat.name);
            // The visit id adm_Dr doubles as the deal number.
            inParams.Add("deal_no", Global.pat.adm_Dr);
            inParams.Add("mdtrtarea_admvs", Global.inf.areaCode);
            inParams.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
            inParams.Add("infver", "V1.0");
            inParams.Add("opter_type", Global.user.type);
            inParams.Add("opter", Global.user.ID);
            inParams.Add("opter_name", Global.user.name);
            inParams.Add("fixmedins_code", Global.inf.hospitalNO);
            inParams.Add("fixmedins_name", Global.inf.hospitalName);
            inParams.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
            inParams.Add("begntime", Global.settl.hisAdmTime);//HIS中的就诊时间
            inParams.Add("medfee_sumamt", "0");
            inParams.Add("invono", "");
            inParams.Add("insutype", Global.pat.insuType);
            inParams.Add("dise_codg", Global.pat.discDiagCode);
            inParams.Add("dise_name", Global.pat.discDiagName);
            inParams.Add("acct_used_flag", Global.pat.personAccountUsedFlag);
            inParams.Add("med_type", Global.pat.medType);
            inParams.Add("fulamt_ownpay_amt", "0.0");
            inParams.Add("overlmt_selfpay", "0.0");
            inParams.Add("preselfpay_amt", "0.0");
            inParams.Add("inscp_scp_amt", "0.0");
            inParams.Add("exp_content", "");
            JObject jRes = invoker.invokeRealNameService(inParams.ToString());
            return jRes;
        }
        /// <summary>
        /// 医师证
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        public JObject DoctorAttendance(JObject jo)
        {
            string res;
            HisCallFace hcf = new HisCallFace();
            // The return value of HisCallAtten is ignored; if res is not valid JSON, Parse throws
            // to the caller uncaught.
            hcf.HisCallAtten(jo.ToString(), out res);
            JObject joRtn = JObject.Parse(res);
            Global.writeLog(joRtn.ToString());
            return joRtn;
        }
        /// <summary>
        /// 药剂师证
        /// </summary>
        /// <param name="jo"></param>
        /// <returns></returns>
        public JObject CallFace(JObject jo)
        {
            string res;
            HisCallFace hcf = new HisCallFace();
            // Same as DoctorAttendance but through zjHisFunCall; a non-JSON reply also throws out
            // of this method.
            hcf.zjHisFunCall(jo.ToString(), out res);
            JObject joRtn = JObject.Parse(res);
            Global.writeLog(joRtn.ToString());
            return joRtn;
        }
    }
}
