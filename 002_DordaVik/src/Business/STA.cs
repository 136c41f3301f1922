/*
 * Looks up the stored insurance settlement for the current visit and asks the centre to settle it,
 * or opens the basic-data dialog, and reports each outcome through CallBack. print builds its
 * lookup from the global M.inf and M.pat state, so those must already hold the hospital,
 * admission, visit and settlement IDs. The first matching row's region, insurance type, medical
 * type and person type are written back into M.pat, then sent with the IDs to centre service "44".
 * Outcomes become setIrisReturnValue JSON (code plus message), while exceptions are shown as their
 * bare message.
 */
#region
using Newtonsoft.Json.Linq;
using DordaVik.Forms;
using DordaVik.Helper;
using System;
using System.Windows.Forms;
using M = DordaVik.Variables.Global;
#endregion

namespace DordaVik.Business
{
    class STA
    {
        public delegate void callBack(string errMsg);

        CenterBusiness cBus = new CenterBusiness();
        HisMainBusiness hBus = new HisMainBusiness();
        HisIrisServices hIS = new HisIrisServices();
        MIIrisServices mIS = new MIIrisServices();
        InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// Shows every outcome in a modal message box, so the calling thread waits until the user
        /// closes it.
        /// </summary>
        public void CallBack(string errMsg)
        {
            MessageBox.Show(errMsg);
        }

        /// <summary>
        /// Doubles single quotes so a value stays one SQL string literal, e.g. O'Neil becomes
        /// O''Neil; null is returned unchanged and concatenates as empty text.
        /// </summary>
        private static string SqlText(string value)
        {
            if (value == null)
            {
                return null;
            }
            return value.Replace("'", "''");
        }

        [STAThread]
        public void print(object o)
        {
            string retValue = "";
            string inOutParam = "";
            try
            {
                /*step 2 查找CETable中有没有本次就诊的医保结算记录，没有则返回*/
                string sqlStr = "SELECT * FROM  BS_MedInsuSettlement WHERE billType = 1 and Hospital_Dr=" + M.inf.hospitalDr.ToString() + " and Adm_Dr=" + M.pat.adm_Dr.ToString() + " and MdtrtID='" + SqlText(M.pat.mdtrtID) + "' and SettlementID='" + SqlText(M.pat.settlID) + "'";
                JObject param = new JObject();
                param.Add("sqlStr", sqlStr);
                JObject joResult = mIS.QuerySettlementInfo(param);
                // If result.data is not JSON array text, JArray.Parse throws and the catch below
                // shows the parse error.
                JArray jaData = JArray.Parse(JsonHelper.getDestValue(joResult, "result.data"));
                // With no matching settlement the centre is never called, and the -1 result is
                // reported instead.
                if (jaData.Count == 0)
                {
                    retValue = JsonHelper.setIrisReturnValue(-1, "未查询到结算数据", null).ToString();
                    CallBack(retValue);
                    return;
                }

                // These assignments change the shared M.pat, so the values persist for any later
                // code that reads the patient state.
                M.pat.insuplc_admdvs = JsonHelper.getDestValue(joResult, "result.data[0].insuplc_admdvs");
                M.pat.insuType = JsonHelper.getDestValue(joResult, "result.data[0].InsuranceType");
                M.pat.medType = JsonHelper.getDestValue(joResult, "result.data[0].MedicalType");
                M.pat.psn_type = JsonHelper.getDestValue(joResult, "result.data[0].PersonType");

                //*step 4 调用中心月结
                dynamic json = new JObject();
                json.prm_akc190 = M.pat.mdtrtID;
                json.prm_yab003 = M.pat.insuplc_admdvs;
                json.prm_aka130 = M.pat.medType;
                json.prm_akc021 = M.pat.psn_type;
                json.prm_yka103 = M.pat.settlID;
                json.prm_ykb065 = M.pat.insuType;
                // insuplc_admdvs is sent under two keys, prm_yab003 and prm_yabtch.
                json.prm_yabtch = M.pat.insuplc_admdvs;

                // A refusal of service "44" is reported with the centre's message; success with an
                // empty message.
                if (JsonHelper.parseCenterRtnValue((JObject)invoker.invokeCenterService("44", json), out inOutParam) != 0)
                {
                    retValue = JsonHelper.setIrisReturnValue(-1, inOutParam, null).ToString();
                }
                else
                {
                    retValue = JsonHelper.setIrisReturnValue(0, "", null).ToString();
                }

                /*
                 * 返回Json 
                */
                CallBack(retValue);
            }
            catch (Exception ex)
            {
                CallBack(ex.Message);
            }
        }

        [STAThread]
        public void MutualAid(object o)
        {
            
            string retValue = "";
            string inOutParam = "";
            try
            {
                /*
                 * 返回Json 
                */
                CallBack(retValue);
            }
            catch (Exception ex)
            {
                CallBack(ex.Message);
            }
        }

        /// <summary>
        /// The dialog is modal; Dispose runs only after the user closes it.
        /// </summary>
        [STAThread]
        public void ShowBasicData(object o)
        {
            try
            {
                BasicData basicData = new BasicData();
                basicData.ShowDialog();
                basicData.Dispose();
            }
            catch (Exception ex)
            {
                CallBack(ex.Message);
            }
        }
    }
}
