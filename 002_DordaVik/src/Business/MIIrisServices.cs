/*
 * Holds the core of the insurance platform service class: one InvokeHelper, the invokeInsu wrapper
 * every partial file calls, and sign-in and lookup operations. Sign-in is tracked per operator and
 * calendar day. isSigned checks it and saveSignRecord stores it, and both send the same hospital,
 * interface, user and date fields.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    /// <summary>
    /// 医保平台服务（IRIS）
    /// </summary>
    partial class MIIrisServices
    {
        /// <summary>
        /// One instance per MIIrisServices object, used by the methods of every partial file.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();

        /// <summary>
        /// 以 params[0] 调用医保平台服务 code
        /// </summary>
        private JObject invokeInsu(string code, JObject joParam, string tradeName)
        {
            // The wrapped request is serialized to text before the call.
            return invoker.invokeInsuService(JsonHelper.setIrisInpar(code, joParam).ToString(), tradeName);
        }

        /// <summary>
        /// 当日是否已签到，已签到时返回签到号
        /// </summary>
        public bool isSigned(ref string signno)
        {
            dynamic joParam = new JObject();
            joParam.HospitalDr = Global.inf.hospitalDr;
            joParam.InterfaceDr = Global.inf.interfaceDr;
            joParam.opter = Global.user.ID;
            // The date comes from the local clock as yyyy-MM-dd, so a check just after midnight
            // looks for the new day's record.
            joParam.signDate = DateTime.Now.ToString("yyyy-MM-dd");
            JObject joRtn = invokeInsu("09010009", (JObject)joParam, "查询签到信息");
            string msg;
            // Returns false both on an error status and on a reply without signno; in either case
            // the ref argument keeps the value the caller passed.
            if (JsonHelper.parseIrisRtnValue(joRtn, out msg) != 0 || JsonHelper.getDestValue(joRtn, "result.signno") == "")
            {
                return false;
            }
            // Only a successful reply with a non-empty signno overwrites the caller's value.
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
            JObject joRtn = invokeInsu("09010010", (JObject)joParam, "保存签到信息");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }

        /// <summary>
        /// 获取统筹区接口ID
        /// </summary>
        public string GetCommonInterface_Dr(string interfaceDr, string areaCode)
        {
            JObject joParam = new JObject { { "InterfaceDr", interfaceDr }, { "AreaCode", areaCode } };
            JObject joRtn = invokeInsu("09010011", joParam, "获取统筹区接口");
            // Returns the InsuRegionInterfaceDr field directly, without checking the reply status.
            return JsonHelper.getDestValue(joRtn, "result.InsuRegionInterfaceDr");
        }

        /// <summary>
        /// 按 SQL 查询平台结算记录（BS_MedInsuSettlement）09010059，记录在 result.data
        /// </summary>
        public JObject QuerySettlementInfo(JObject joSql)
        {
            // joSql is passed unchanged as the single parameter object, and the reply is returned
            // whole.
            return invokeInsu("09010059", joSql, "查询结算信息");
        }
    }
}
