/*
 * Runs the steps of a medical-insurance workflow for a host that sends one JSON string per call
 * and gets one JSON string back. The host chooses the workflow by a businessType code, and each
 * code sets the order of steps for registration, fee upload, settlement, cancellation and several
 * helper dialogs. Most entry points first load the shared input fields with parseInparam. They
 * then call init, which runs Init to prepare the environment and sign in when no sign-in is found,
 * and then switch on businessType. The work itself goes to the CenterBusiness, HisMainBusiness,
 * HisIrisServices, MIIrisServices and InvokeHelper instances. Patient and event state moves
 * through Global.pat, Global.curEvt and Global.inf, so one step can read what an earlier step
 * stored there; mdtrtID, for example, is copied from a center reply and later read back to fill
 * the settlement request. Most paths turn exceptions into error JSON and log their result in a
 * finally block.
 */
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DordaVik.Forms;
using DordaVik.Business;
using DordaVik.Common;
using DordaVik.Helper;
using DordaVik.Variables;
using System.Data;
namespace DordaVik
{
    public class InsuBusiness : IInsuBusiness
    {
        /// <summary>
        /// The whole parsed input from the most recent parseInparam call. It is an instance field,
        /// so each entry point overwrites what the previous call on this object left here.
        /// </summary>
        private JObject joInParam;
        /// <summary>
        /// The session array from the input. parseInparam also copies it to
        /// Global.curEvt.jaSession, where the Print branch reads its first element.
        /// </summary>
        private JArray jaSession;
        private JArray jaParams;
        /// <summary>
        /// The first element of the params array as a JObject. Branches take their business data
        /// from here, for example patientInfo, insuData and data.
        /// </summary>
        private JObject joParam;
        private JObject joInterface;
        /// <summary>
        /// The businessType code from the input. Every switch in this class branches on it after
        /// parseInparam has run.
        /// </summary>
        private string businessType;

        /// <summary>
        ///   CenterBusiness
        /// </summary>
        CenterBusiness cBus = new CenterBusiness();

        /// <summary>
        ///   HisMainBusiness
        /// </summary>
        HisMainBusiness hBus = new HisMainBusiness();

        /// <summary>
        ///   HisIrisServices
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();

        /// <summary>
        ///   MIIrisServices
        /// </summary>
        MIIrisServices mIS = new MIIrisServices();

        /// <summary>
        ///   InvokeHelper
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();

        /// <summary>
        /// Records the folder of the running assembly and this machine's MAC and IP address in
        /// Global.curEvt. It also resets the patient's insured-area code to an empty string, so no
        /// code from an earlier instance is carried over.
        /// </summary>
        public InsuBusiness()
        {
            Global.curEvt.path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            ComputerInfo cInfo = new ComputerInfo();
            Global.curEvt.mac = cInfo.GetMAC();
            Global.curEvt.ip = cInfo.GetIP();
            Global.pat.insuplc_admdvs = "";
        }


        /// <summary>
        /// Builds a quoted SQL string literal by wrapping the value in single quotes and doubling
        /// every embedded quote; for example, ab'c becomes 'ab''c'. A null value is treated as
        /// empty, so it gives the two characters ''.
        /// </summary>
        private static string toSqlLiteral(string value)
        {
            return "'" + (value ?? "").Replace("'", "''") + "'";
        }

        /// <summary>
        /// Fills the shared input fields from the JSON text and returns 0. If any parse step
        /// throws, it returns -1 and puts the exception text in errMsg. An empty params array makes
        /// the [0] index throw and so also gives -1. The fields set before the failing step keep
        /// their new values.
        /// </summary>
        private int parseInparam(string inParam,out string errMsg)
        {
            errMsg = "";
            try
            {
                joInParam = JObject.Parse(inParam);
                jaSession = JArray.Parse( JsonHelper.getDestValue(joInParam, "session"));
                // Stores the session globally as well as in the field, so code outside this class
                // can read the caller's session.
                Global.curEvt.jaSession = jaSession;
                jaParams = JArray.Parse( JsonHelper.getDestValue(joInParam, "params"));
                // Only the first params element is used; any further elements are ignored.
                joParam = JObject.FromObject(jaParams[0]);
                joInterface = JObject.Parse(JsonHelper.getDestValue(joInParam, "interfaceinfo"));
                businessType = JsonHelper.getDestValue(joInParam, "businessType");
                return 0;
            }
            catch (Exception ex)
            {
                // errMsg is still empty at this point, so the message is the fixed prefix followed
                // by the full exception text.
                errMsg = "parseInparam 解析入参异常：" + errMsg + ex.ToString();
                return -1;
            }
        }

        /// <summary>
        /// Prepares the environment and makes sure a sign-in number is held. When mIS.isSigned
        /// reports no sign-in, it signs in with the center, stores sign_no in Global.curEvt.signno
        /// and saves a sign-in record. It returns a return-value JSON with code 0 on each success
        /// path. It returns error JSON with -100 when environment setup fails or an exception
        /// occurs, and with -1 when the center sign-in fails.
        /// </summary>
        public string Init(string InParam)
        {
            string outParam;
            string sRtn = "";
            JObject jorst = new JObject();
            
            try
            {
                // Environment setup must succeed before the sign-in check; on failure, the text
                // from initEnvironment becomes the error detail.
                if (hBus.initEnvironment(InParam,out outParam) != 0)
                {
                    return JsonHelper.setExceptionJson(-100, "initEnvironment 失败", outParam).ToString();
                }
                // signno is passed by ref, so isSigned can update the global sign-in number.
                if (!mIS.isSigned(ref  Global.curEvt.signno))
                {
                    if (cBus.signIn(out jorst) != 0)
                    {
                        sRtn = JsonHelper.setExceptionJson(-1, "签到异常", (string)jorst["err_msg"]).ToString();
                        return sRtn;
                    }
                    // The sign-in number is read from output.signinoutb.sign_no in the center
                    // reply and kept in Global.curEvt for later calls.
                    Global.curEvt.signno = JsonHelper.getDestValue(jorst, "output.signinoutb.sign_no");

                    // A failure to save the sign-in record still answers with code 0, because the
                    // center sign-in has already succeeded; only the message shows the save error.
                    if (mIS.saveSignRecord(Global.curEvt.signno, out outParam) != 0)
                    {
                        sRtn = JsonHelper.setIrisReturnValue(0, "中心签到成功但插入签到表失败:" + outParam, null).ToString();
                    }
                    else {
                        sRtn = JsonHelper.setIrisReturnValue(0, "签到成功", jorst).ToString();
                    }
                }
                else
                {
                    sRtn = JsonHelper.setIrisReturnValue(0, "初始化成功！", null).ToString();                    
                }
                
                return sRtn;
            }
            catch (Exception ex)
            {
                sRtn = JsonHelper.setExceptionJson(-100, "Init 异常",ex.Message).ToString();
                return sRtn;
            }
            finally {
                // Runs on every path, including returns and exceptions, so each Init outcome is
                // logged once.
                Global.writeLog("初始化结果：" + sRtn);
            }
        }

        /// <summary>
        /// Runs Init and reduces its JSON reply to 0 or -1. On failure, outParam holds error JSON
        /// built from the message that parseIrisRtnValue extracts. Each entry point other than Init
        /// calls this, so each call checks the environment and sign-in again before doing its work.
        /// </summary>
        private int init(string inParam, out string outParam)
        {
            outParam = "";
            try
            {
                string sErr;                
                JObject joEst = JObject.Parse(Init(inParam));
                if (JsonHelper.parseIrisRtnValue(joEst, out sErr) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)", sErr).ToString();
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                outParam = JsonHelper.setExceptionJson(-100, "init(HIS医保环境初始化)异常",ex.Message).ToString();
                return -1;
            }
        }


        /// <summary>
        /// Reads the patient's card and shows the patient information for the M1 and Z1 codes. Any
        /// other code returns an empty string.
        /// </summary>
        public string GetPatientInfo(string InParam)
        {
            Global.writeLog("GetPatientInfo入参:" + JsonHelper.Compress(InParam));
            string sRtn = "";
            string sErr;
            // init runs before the input is parsed, and its error JSON is returned unchanged,
            // without the output log in the finally block.
            if (init(InParam,out sErr) != 0)
            {
                sRtn = sErr;
                return sRtn;
            }
            // The input is parsed here locally instead of through parseInparam, so the shared
            // fields keep whatever an earlier call left in them.
            JObject joIn = JObject.Parse(InParam);
            string sBusinessType = JsonHelper.getDestValue(joIn, "businessType");

            try
            {
                switch (sBusinessType)
                {
                    // M1 passes the card reply to showPatInfo and returns showPatInfo's output
                    // text unchanged, whether that call succeeds or fails.
                    case "M1":
                        string sPat;
                        if (hBus.readCard(out sPat) != 0)
                        {                            
                            sRtn = JsonHelper.setExceptionJson(-100, "读卡失败！", sPat).ToString();
                            break;
                        }
                        // The input is refused when the patient's insured-area code starts with
                        // 2301 and the configured area code is 239900. The card reply is sent back
                        // as the error detail.
                        if (Global.pat.insuplc_admdvs.Substring(0, 4) == "2301" && Global.inf.areaCode == "239900")
                        {
                            sRtn = JsonHelper.setExceptionJson(-100, "该患者为市医保患者,请用市医保!", sPat).ToString();
                            return sRtn;
                        }
                        if (hBus.showPatInfo(sPat, out sErr) != 0)
                        {                            
                            sRtn = sErr;
                        }
                        else
                        {                            
                            sRtn = sErr;
                        }
                        break;
                    // Z1 follows the same steps as M1, but a successful showPatInfo reply is
                    // parsed as JSON and wrapped in a code-0 return value. A reply that is not
                    // valid JSON lands in the catch and comes back as code -1.
                    case "Z1":
                        if (hBus.readCard(out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-100, "读卡失败！", sErr).ToString();
                            break;
                        }
                        if (Global.pat.insuplc_admdvs.Substring(0, 4) == "2301" && Global.inf.areaCode == "239900")
                        {
                            sRtn = JsonHelper.setExceptionJson(-100, "该患者为市医保患者,请用市医保!",sErr).ToString();
                            return sRtn;
                        }
                        string sInfo = sErr;
                        if (hBus.showPatInfo(sInfo, out sErr) != 0)
                        {
                            sRtn = sErr;
                        }
                        else
                        {
                            sRtn = JsonHelper.setIrisReturnValue(0, "", JObject.Parse(sErr)).ToString();
                        }
                        break;
                    default:
                        break;
                }

                return sRtn;
            }
            catch (Exception ex)
            {
                // Exceptions here come back through setIrisReturnValue with -1, not through
                // setExceptionJson as in the other entry points.
                sRtn = JsonHelper.setIrisReturnValue(-1, "GetPatientInfo发生异常;" + ex.Message,null).ToString();
                return sRtn;
            }
            finally
            {
                Global.writeLog("GetPatientInfo出参:" + JsonHelper.Compress(sRtn));
            }
        }

        /// <summary>
        /// Parses the input, initialises, loads the patient into Global.pat, and then runs the
        /// registration or cancellation chain chosen by businessType. Each failing step returns at
        /// once with error JSON that names the step.
        /// </summary>
        public string Register(string InParam)
        {
            Global.writeLog("Register 入参:" + JsonHelper.Compress(InParam));
            string sErr;
            string sRtn="";
           
            try
            {
                if (parseInparam(InParam, out sErr) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "", sErr).ToString();                   
                    return sRtn;
                }
                string sEst;
                if (init(InParam, out sEst) != 0)
                {
                    sRtn = sEst;                    
                    return sRtn;
                }
                // Global.pat is assigned through the out argument, so the patient state from any
                // earlier call is replaced before the switch reads Global.pat.name.
                hBus.GetRegPatInfo( businessType, joInParam,out Global.pat);
                switch (businessType)
                {
                    #region 西药居民购药

                    // M2, M2C, Z0 and Z6 only break out of the switch, so for these codes the
                    // method reaches the final return and answers with an empty string.
                    case "M2"://西药居民购药
                        break;

                    #endregion

                    #region 西药购药取消登记

                    case "M2C"://西药购药取消登记
                        break;

                    #endregion

                    #region 住院登记

                    case "Z0"://住院登记
                        break;

                    #endregion

                    #region 异地住院登记

                    // Z2 checks the name, then shows the inpatient registration form, whose JSON
                    // is sent to center service 2401. On success, the reply is stored in order:
                    // the patient's insurance info, the platform registration through mIS, and the
                    // HIS registration through hIS.
                    case "Z2"://异地住院登记
                        
                        string sJson="";
                        if (hBus.checkName( Global.pat.name, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "校验HIS与医保姓名是否一致", sErr).ToString();
                            return sRtn;
                        }                        
                        if (hBus.showInPatRegisterForm(out sJson) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "展示登记界面", sJson).ToString();
                            return sRtn;
                        }
                        // This is the request that setCenterInpar_plain builds from the form JSON.
                        // It is kept so the platform and HIS saves receive it together with the
                        // center reply.
                        JObject joRegisterCenIn = JObject.Parse(JsonHelper.setCenterInpar_plain("2401", sJson));
                        JObject joRegCenObj = invoker.invokeCenterService("2401", sJson);
                        if (JsonHelper.parseCenterRtnValue(joRegCenObj, out sErr) != 0)
                        {

                            sRtn = JsonHelper.setExceptionJson(-1, "展示登记界面", sErr).ToString();                            
                            return sRtn;
                        }
                        // Three flags are added to the center reply before it is saved, so both
                        // later saves receive them. JObject.Add throws if the reply already has
                        // one of these keys, and the catch then turns that into a -1 reply.
                        joRegCenObj.Add("validflag", 1);
                        joRegCenObj.Add("regstate", 1);//登记
                        joRegCenObj.Add("type", 1);


                        // The registration's mdtrt_id is read from output.result and kept in
                        // Global.pat for the later steps.
                        Global.pat.mdtrtID = JsonHelper.getDestValue(joRegCenObj, "output.result.mdtrt_id");                        

                        // A failure to save the patient's insurance info asks the operator whether
                        // to continue. Yes goes on to the platform and HIS saves; No returns an
                        // error.
                        if (hBus.insertPatCurInsuInfo( JsonHelper.getDestValue(joParam, "patientInfo"), out sJson) != 0)
                        {
                            if (DialogResult.Yes == MessageBox.Show(sJson, " 是否继续？ ", MessageBoxButtons.YesNo))
                            {
                                
                            }
                            else
                            {
                                sRtn = JsonHelper.setExceptionJson(-1, "插入患者本次就诊用的参保信息，请联系管理员！",sJson).ToString();
                                return sRtn;
                            }
                           
                        }
                        if (mIS.saveInpatRegisterInfo(joRegisterCenIn, joRegCenObj, out sJson) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "云平台保存登记信息", sJson).ToString();
                            return sRtn;
                        }
                        if (hIS.returnRegisterInfo(joRegisterCenIn, joRegCenObj, out sJson) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "HIS平台保存登记信息", sJson).ToString();
                            return sRtn;
                        }
                        sRtn = JsonHelper.setIrisReturnValue(0, "登记成功",null).ToString();                        
                        return sRtn;

                    #endregion

                    #region 异地住院登记取消

                    // Cancels in the order center (2404), platform, then HIS. Each error message
                    // says which of the earlier cancellations already went through, because a
                    // failed step leaves those in place.
                    case "Z2C"://异地住院登记取消
                        if (cBus.cancleRegister("2404", out sJson) != 0)  //异地住院登记取消
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "中心取消登记失败，", sJson).ToString();                            
                            return sRtn;
                        }
                        if (mIS.cancleRegister(1, out sJson) != 0)     //登记状态标志 1 登记取消，更改登记验证表里的 登记状态，有效标志
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "中心取消登记成功，但云医保平台取消失败，", sJson).ToString();                            
                            return sRtn;
                        }
                        if (hIS.cancleRegister(out sJson) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "中心和云医保平台取消登记成功，但HIS取消失败，", sJson).ToString();                            
                            return sRtn;
                        }
                        sRtn = JsonHelper.setIrisReturnValue(0, "取消医保登记成功",null).ToString();                       
                        return sRtn;

                    #endregion

                    #region 出院登记

                    case "Z6"://出院登记
                       
                        break;

                    #endregion

                    #region 出院登记取消

                    // Z6C only cancels on the center side with service 2405; no platform or HIS
                    // record is changed here.
                    case "Z6C"://出院登记取消
                        if (cBus.cancleRegister("2405", out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "取消出院登记", sErr).ToString();
                            return sRtn;
                        }
                        sRtn = JsonHelper.setIrisReturnValue(0, "取消出院登记成功",null).ToString();
                        return sRtn;
                    #endregion

                    default:
                        // Any code not handled above is rejected with an error instead of
                        // returning an empty string.
                        sRtn = JsonHelper.setExceptionJson(-1, "Register 交易", "传入的业务编码不对！").ToString();
                        return sRtn;
                }
            }
            catch (Exception ex)
            {
                sRtn = JsonHelper.setIrisReturnValue(-1, "Register 发生异常;" + ex.Message,null).ToString();       
                return sRtn;
            }
            finally
            {
                Global.writeLog("Register 出参:" +  JsonHelper.Compress(sRtn));
            }
            // Reached only by the codes that break out of the switch. sRtn is still empty at this
            // point, so the value logged in finally matches the value returned.
            return "";
        }

        /// <summary>
        /// Parses the input, initialises and loads the patient into Global.pat. It then cancels the
        /// fee upload for Z3C, or, for Z3, uploads the current HIS fees after clearing the old
        /// ones. The M codes return an empty string, and unknown codes return an error.
        /// </summary>
        public string FeeUpload(string InParam)
        {
            Global.writeLog("FeeUpload 入参:" + JsonHelper.Compress(InParam));
            string sErr;
            string sRtn = "";
            try
            {
                if (parseInparam(InParam, out sErr) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "", sErr).ToString();                  
                    return sRtn;
                }                
                string sEst;
                if (init(InParam, out sEst) != 0)
                {
                    sRtn = sEst;                   
                    return sRtn;
                }
                // Global.pat is replaced through the out argument before any branch uses it.
                hBus.GetFeeHisInfo(businessType,joInParam,out Global.pat);
                switch (businessType)
                {
                    #region 西药居民购药 费用上传

                    // M3 and M3C return the still-empty sRtn at once.
                    case "M3":

                        return sRtn;

                    #endregion                  

                    #region 西药购药取消登记 费用上传（西药居民购药取消）

                    case "M3C":

                        return sRtn;

                    #endregion

                    #region 住院登记费用上传

                    // Z3 is the only code that breaks out of the switch, so all code after the
                    // switch belongs to Z3. sEst still holds this registration query reply when
                    // that code parses it.
                    case "Z3"://住院登记费用上传
                        if (mIS.queryRegisterInfo(1, out sEst) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", sEst).ToString();
                            return sRtn;
                        }

                        break;

                    #endregion

                    #region 住院登记费用上传取消

                    // Cancels the uploaded fees with center service 2302 first, then deletes the
                    // platform copy. A platform failure is reported after the center cancel has
                    // already succeeded.
                    case "Z3C"://住院登记费用上传取消

                        if (cBus.cancleFeeUpload("2302", out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "取消中心费用", sErr).ToString();
                            return sRtn;
                        }
                            if (mIS.deleteFee(out sErr) != 0)
                            {
                                sRtn = JsonHelper.setExceptionJson(-1, "删除医保平台费用", sErr).ToString();
                                return sRtn;
                            }
                            sRtn = JsonHelper.setIrisReturnValue(0, "住院费用上传取消成功",null).ToString();
                        
                       
                        return sRtn;

                    #endregion
                    default:
                        sRtn = JsonHelper.setExceptionJson(-1, "FeeUpload 交易", "传入的业务编码不对！").ToString();
                        return sRtn;

                }
                // The medical type and insurance type come from the data object of the
                // registration query and are stored on Global.pat.
                JObject joInPat = JObject.Parse(sEst);
                Global.pat.medType = JsonHelper.getDestValue(joInPat, "data.MedicalType");
                Global.pat.insuType = JsonHelper.getDestValue(joInPat, "data.InsuType");
                // Clears fees already uploaded, on the center side and then on the platform,
                // before uploading again. Both results are ignored, so the upload goes ahead
                // whether or not these calls succeed.
                cBus.cancleFeeUpload("2302", out sErr);
                mIS.deleteFee(out sErr);

                // The analysis step runs only when isOpenAnalysis is set, and its failure stops
                // the upload.
                if (Global.curEvt.ext.isOpenAnalysis)
                {
                    if (hBus.PreAnalysis("2","", out sErr) != 0)
                    {
                        sRtn = JsonHelper.setExceptionJson(-1, "事前分析",sErr).ToString();
                        return sRtn;
                    }
                }
                // HIS fees are read for the current Global.pat and then converted with insurance
                // codes. The converted reply must have a data property holding a JSON array, or
                // the parse throws.
                if (hIS.getHisFee(Global.pat, out sEst) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "获取HIS费用", sEst).ToString();
                    return sRtn;
                }
                JObject joHisFee = JObject.Parse(sEst);
                if (mIS.convertHisFeeWithInsuCode(joHisFee, out sEst) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "转换HIS费用", sEst).ToString();
                    return sRtn;
                }
                JArray jaHisCenFee = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(sEst), "data"));
               

                
                //住院费用上传
                if (hBus.uploadFeeToCenter("2301",50, jaHisCenFee, out sEst) != 0)
                {
                    // The fee array goes to center service 2301, with 50 as the second argument of
                    // uploadFeeToCenter.
                    sRtn = JsonHelper.setExceptionJson(-1, "上传费用", sEst).ToString();
                    return sRtn;
                }

                sRtn = JsonHelper.setIrisReturnValue(0, "住院费用上传成功",null).ToString();
                return sRtn;
            }
            catch (Exception ex)
            {
                sRtn =  JsonHelper.setExceptionJson(-1, "FeeUpload 交易",ex.Message).ToString();
                return sRtn;
            }
            finally
            {
                Global.writeLog("FeeUpload 出参：" + JsonHelper.Compress(sRtn));
            }
        }

        /// <summary>
        /// Parses the input, initialises and loads the patient into Global.pat, then runs the
        /// settlement, pre-settlement or cancellation chain chosen by businessType.
        /// </summary>
        public string Settlement(string InParam)
        {
            Global.writeLog("Settlement 入参:" + JsonHelper.Compress(InParam));
            string sErr;
            string sRtn = "";
            try
            {
                if (parseInparam(InParam, out sErr) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "", sErr).ToString();
                
                    return sRtn;
                }
             
                string sEst;
                if (init(InParam, out sEst) != 0)
                {
                    sRtn =sEst;
                    return sRtn;
                }
                // Global.pat is assigned through the out argument here, so every branch starts
                // from the patient data read for this call.
                hBus.GetSettlementHisInfo(businessType, joInParam, out Global.pat);
                switch (businessType)
                {

                    #region 西药居民购药 结算

                    // M4 shows the OutpatientRegistration dialog. If the dialog closes with OK,
                    // the reply is a plain text string rather than JSON; otherwise the reply is
                    // empty.
                    case "M4"://西药居民购药 结算
                        OutpatientRegistration outpatientRegistration = new OutpatientRegistration();
                        if (outpatientRegistration.ShowDialog() == DialogResult.OK)
                        {                          
                            sRtn = "调用结束";
                        }
                        break;

                    #endregion

                    #region 西药购药取消登记 结算取消（西药居民购药取消）

                    // M4C has no steps and returns an empty string.
                    case "M4C"://西药购药取消登记 结算取消（西药居民购药取消）
                        break;

                    #endregion

                    #region 门诊慢特病挂号

                    // M5 runs the full outpatient flow in order. It reads the card and shows the
                    // patient info, sets Global.pat and checks the name, then shows the
                    // registration form and registers with 2201. It saves the insurance info and
                    // the platform registration, uploads the visit information with 2203, and runs
                    // the optional analysis steps around the fee upload (2204). It then sums the
                    // fees, asks for face verification for some areas, shows the pre-settlement,
                    // settles with 2207, saves the result and returns it to HIS and the caller.
                    case "M5"://门诊慢特病挂号

                        string sPatInfo = "";
                        if (hBus.readCard(out sEst) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-100, "读卡失败！", sEst).ToString();
                            return sRtn;
                        }
                        if (Global.pat.insuplc_admdvs.Substring(0, 4) == "2301" && Global.inf.areaCode == "239900")
                        {
                            sRtn = JsonHelper.setExceptionJson(-100, "该患者为市医保患者,请用市医保!", sEst).ToString();
                            return sRtn;
                        }
                        sPatInfo = sEst;
                        if (hBus.showPatInfo(sPatInfo, out sEst) != 0)
                        {
                            sRtn = sEst;
                            return sRtn;
                        }
                        sPatInfo = sEst;
                        // Global.pat must be filled from the shown patient info before checkName
                        // reads Global.pat.name.
                        if (hBus.setGlobalPatAfaterShowPatInfo(sPatInfo, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "setGlobalPatAfaterShowPatInfo", sErr).ToString();
                            return sRtn;
                        }
                        if (hBus.checkName( Global.pat.name, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "校验HIS与医保姓名是否一致", sErr).ToString();
                            return sRtn;
                        }
                        if (hBus.showOutPatRegisterForm(out sEst) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "显示登记面板", sEst).ToString();
                            return sRtn;
                        }
                        JObject joOutInfo = JObject.Parse(sEst);
                        // joInData and joRegisterHis are parsed separately from the same data
                        // text, so they are independent objects. The first is sent to 2201, and
                        // the second is replaced by the 2201 request wrapper so it can be saved.
                        JObject joInData = JObject.Parse(JsonHelper.getDestProperty(joOutInfo, "data"));//医保信息（中心）
                        JObject joRegisterHis = JObject.Parse(JsonHelper.getDestProperty(joOutInfo, "data"));//医保信息（HIS）

                        joRegisterHis = JObject.Parse(JsonHelper.setCenterInpar_plain("2201", joRegisterHis));//mdtrt_id

                        JObject joMdtrtinfo_diseinfo = new JObject();

                        // The visit and diagnosis parts of the form output are collected under one
                        // object, which becomes the 2203 request after mdtrt_id is filled in.
                        joMdtrtinfo_diseinfo.Add("mdtrtinfo", JObject.Parse(JsonHelper.getDestValue(joOutInfo, "mdtrtinfo")));
                        joMdtrtinfo_diseinfo.Add("diseinfo", JArray.Parse(JsonHelper.getDestValue(joOutInfo, "diseinfo")));
                        
                        JObject joRegInfo = invoker.invokeCenterService("2201", joInData); //挂号门诊登记
                        if (JsonHelper.parseCenterRtnValue(joRegInfo, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "医保挂号", sErr).ToString();
                            return sRtn;
                        }                         
                            // In this flow mdtrt_id is read from output.data; the Z2 registration
                            // reads it from output.result.
                            Global.pat.mdtrtID = JsonHelper.getDestValue(joRegInfo, "output.data.mdtrt_id");
                            
                            if (hBus.insertPatCurInsuInfo(sPatInfo, out sEst) != 0)
                            {
                                if (DialogResult.Yes == MessageBox.Show(sEst, " 是否继续？ ", MessageBoxButtons.YesNo))
                                {
                                    
                                }
                                else
                                {
                                    sRtn = JsonHelper.setExceptionJson(-1, "插入患者本次就诊用的参保信息，请联系管理员！是否继续？", sEst).ToString();
                                    return sRtn;
                                }

                            }

                        // Has to run after mdtrtID is taken from the 2201 reply. The string value
                        // becomes the mdtrt_id of the visit part, which is then sent to 2203.
                        joMdtrtinfo_diseinfo["mdtrtinfo"]["mdtrt_id"] =Global.pat.mdtrtID;
                        // The 2203 request is built before the call so the platform save can store
                        // it together with the registration.
                        JObject joRetDiseinfor = JObject.Parse(JsonHelper.setCenterInpar_plain("2203",  joMdtrtinfo_diseinfo));

                        // type 3 marks this record, while the Z2 registration stores type 1;
                        // validflag and regstate are both 1, as in Z2.
                        joRegInfo.Add("validflag", 1);
                        joRegInfo.Add("regstate", 1);//登记
                        joRegInfo.Add("type", 3);//门诊

                            // The platform save happens before the 2203 upload, so a later 2203
                            // failure returns an error after the registration is already saved.
                            if (mIS.saveOutpatRegisterInfo( joRegisterHis,  joRegInfo, joRetDiseinfor, out sErr) != 0)
                            {
                                sRtn = JsonHelper.setExceptionJson(-1, "中心登记成功但医保平台保存失败，请联系管理员！", sErr).ToString();
                                return sRtn;
                            }                     
                       
                        JObject joDiseInfo = invoker.invokeCenterService("2203",  joMdtrtinfo_diseinfo);//挂号成功上传门诊就诊信
                        if (JsonHelper.parseCenterRtnValue(joDiseInfo, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "门诊就诊信息上传", sErr).ToString();
                            return sRtn;
                        }
                        // Analysis type 2 runs before the fee upload and type 6 after it, and each
                        // runs only when isOpenAnalysis is set. A failure shows a message box and
                        // returns an error.
                        if (Global.curEvt.ext.isOpenAnalysis)
                        {
                            if (hBus.PreAnalysis("2","", out sErr) != 0)
                            {
                                MessageBox.Show(sErr);
                                return JsonHelper.setExceptionJson(-1, "【3101】医保明细审核事前分析服务调用失败：", sErr).ToString();
                            }
                        }
                        if (hBus.uploadFee("2204", 50,out sEst) != 0) //门诊慢特病费用上传等待数据上传成功结算
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "费用上传", sEst).ToString();
                            return sRtn;
                        }
                        if (Global.curEvt.ext.isOpenAnalysis)
                        {
                            if (hBus.PreAnalysis("6","", out sErr) != 0)
                            {
                                MessageBox.Show(sErr);
                                return JsonHelper.setExceptionJson(-1, "【3102】医保明细审核事中分析服务调用失败：", sErr).ToString();
                            }
                        }
                        JObject joSumFee;

                        // The summed fee total from data.Sumamt becomes medfee_sumamt in the
                        // settlement request.
                        if (mIS.getSumFee( out sEst) != 0)//获取医保费用各项汇总金额
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "获取医保费用各项汇总金额", sEst).ToString();
                            return sRtn;
                        }
                        joSumFee = JObject.Parse(sEst);
                        JObject joSettlement = JObject.Parse(JsonHelper.getDestValue(joOutInfo, "settlement"));

                        // Face verification runs only when the insured-area code starts with 2399,
                        // and a failed check stops the settlement.
                        if(Global.pat.insuplc_admdvs.Substring(0,4) =="2399")
                        {
                            #region 离线一体机人脸验证

                            RealNameAuthentication real = new RealNameAuthentication();
                            JObject joRealName = real.CallFaceOfOutpat();
                            if(JsonHelper.parseRealNameRtnValue(joRealName,out sErr) !=0)
                            {
                                sRtn = JsonHelper.setExceptionJson(-1, "人脸验证未通过", sErr).ToString();
                                return sRtn;
                            }

                            #endregion
                        }

                        // The settlement section of the form output is completed with this visit's
                        // mdtrt_id and the fee total before it is shown and sent.
                        joSettlement["mdtrt_id"] = Global.pat.mdtrtID;
                        joSettlement["medfee_sumamt"] = JsonHelper.getDestValue(joSumFee, "data.Sumamt");                       
                        // The fee display must succeed before the 2207 settlement is called; a
                        // failure returns without settling.
                        if (hBus.preSettlement_OutPat(joSettlement,out sEst) != 0)//显示费用信息
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "结算信息展示", sEst).ToString();                           
                            return sRtn;

                        }

                        #region 异地结算模块
                        // The settlement request is wrapped under a data property before it goes
                        // to 2207.
                        JObject joSetInpar = new JObject();
                        JObject joSettlRet;
                        joSetInpar.Add("data", joSettlement);
                        joSettlRet = invoker.invokeCenterService("2207", joSetInpar);
                        if (JsonHelper.parseCenterRtnValue(joSettlRet, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "结算失败", sErr).ToString();
                            return sRtn;
                        }
                        // admType is set to 1 before the settlement is saved; the Z5 settlement
                        // sets 2.
                        Global.pat.admType = 1;
                        if (mIS.saveSettlement(joSettlRet, out sErr) != 0)
                        {
                            sRtn =JsonHelper.setExceptionJson(-1, "结算成功，但云医保平台保存失败", sErr).ToString();                           
                            return sRtn;
                        }
                        if (mIS.saveSettlementDetail( joSettlRet, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "云医保平台保存结算明细失败", sErr).ToString();
                            return sRtn;
                            
                        }
                        // setlinfo from the reply gets insuplc_admdvs and mdtrtarea_admvs only
                        // when they are missing, since the JObject indexer gives null for an
                        // absent key. YBArea and InsuCenter are always added, and Add throws if
                        // the reply already has either key.
                        JObject jsetlinfo = JObject.Parse(JsonHelper.getDestValue(joSettlRet, "output.setlinfo"));
                        if(jsetlinfo["insuplc_admdvs"] == null)
                        {
                            jsetlinfo.Add("insuplc_admdvs",Global.pat.insuplc_admdvs);
                        }
                        if (jsetlinfo["mdtrtarea_admvs"] == null)
                        {
                            jsetlinfo.Add("mdtrtarea_admvs", Global.inf.areaCode);
                        }
                        jsetlinfo.Add("YBArea",Global.pat.insuplc_admdvs);
                        jsetlinfo.Add("InsuCenter", Global.inf.areaCode);
                        // On success, sErr holds the HIS reply, which is parsed as the patient
                        // object for the final reply.
                        if (hIS.returnOutpatSettlementInfo(  joSettlement, jsetlinfo, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", sErr).ToString();
                            return sRtn;
                        }
                        

                        JObject joPat;
                        joPat = JObject.Parse(sErr);
                        // The return code of this call is ignored. Its output in sErr is parsed as
                        // JSON and becomes the data of the success reply.
                        hBus.returnToFrontEndAfterSettlement(joSettlRet, joPat, out sErr);
                        sRtn = JsonHelper.setIrisReturnValue(0, "结算成功", JObject.Parse(sErr)).ToString();
                        break;

                        #endregion
                        
                        
                       

                    #endregion

                    #region 门诊结算取消

                    case "M5C"://门诊结算取消
                        // M5C undoes the M5 steps in this order: center settlement 2208, platform
                        // settlement by setl_id, center fees 2205, platform fees, center
                        // registration 2202, platform registration with flag 3, and finally HIS.
                        if (cBus.cancleSettlement("2208", out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "取消中心结算", sErr).ToString();
                            return sRtn;
                        }
                        // The setl_id comes from the cancel reply that cancleSettlement returned
                        // in sErr.
                        string sId = JsonHelper.getDestValue(JObject.Parse(sErr), "output.setlinfo.setl_id");
                        if (mIS.cancleSettlement(sId, out sErr) != 0)
                        {
                            // A failed platform cancel sets sRtn but does not return, so fee and
                            // registration cancellation continue; this error is what the call returns.
                            sRtn = JsonHelper.setExceptionJson(-1, "取消平台结算信息", sErr).ToString();
                        }
                        if (cBus.cancleFeeUpload("2205", out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "取消中心费用", sErr).ToString();
                            return sRtn;
                        }
                        if (mIS.deleteFee(out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "删除医保平台费用", sErr).ToString();
                            return sRtn;                            
                        }
                        if (cBus.cancleRegister("2202", out sErr) != 0)  //中心门诊登记取消
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "中心取消登记失败，", sErr).ToString();                            
                            return sRtn;
                        }
                        if (mIS.cancleRegister(3, out sErr) != 0)     //登记状态标志 3 登记取消
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "中心取消登记成功，但云医保平台取消失败，", sErr).ToString();                            
                            return sRtn;
                        }

                        if (hIS.cancleSettlementInfo(joParam,out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "取消HIS结算信息", sErr).ToString();
                            return sRtn;
                        }
                        // sRtn is still empty only when no step has stored an error.
                        if (sRtn == "") sRtn = JsonHelper.setIrisReturnValue(0, "取消结算成功", null).ToString();                        
                        return sRtn;

                    #endregion

                    #region 预结算

                    // Z4 runs pre-settlement through 2303 and answers with a message only; the
                    // pre-settlement object itself is not part of the reply.
                    case "Z4"://预结算
                        JObject joJsg;
                        if (hBus.preSettlement("2303",out joJsg, out sErr) != 0)//结算信息展示预结算
                        {
                            sRtn =JsonHelper.setExceptionJson(-1, "结算信息展示", sErr).ToString(); 
                          
                            return sRtn;
                        }

                        sRtn = JsonHelper.setIrisReturnValue(0, "预结算成功",null).ToString(); 

                        break;
                    #endregion

                    #region 预结算取消

                    case "Z4C":
                        // Z4C always answers with a -100 error and null detail.
                        sRtn =JsonHelper.setExceptionJson(-100,"该接口不支持预结算取消！",null).ToString();
                        break;

                    #endregion

                    #region 异地结算

                    // Z5 runs the optional type-6 analysis, then pre-settlement through 2303. The
                    // Settlement part of that result is wrapped under data and sent to 2304.
                    case "Z5"://异地结算                        
                        if (Global.curEvt.ext.isOpenAnalysis)
                        {
                            if (hBus.PreAnalysis("6","", out sErr) != 0)
                            {
                                MessageBox.Show(sErr);
                                return JsonHelper.setExceptionJson(-1, "【3102】医保明细审核事中分析服务调用失败：", sErr).ToString();
                            }
                        }
                        JObject joIndHpInp;
                        if (hBus.preSettlement("2303",out joIndHpInp, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "结算信息展示", sErr).ToString();                
                            return sRtn;
                        }
                        JObject joLocalHpInp = JObject.Parse(JsonHelper.getDestValue(joIndHpInp, "Settlement"));
                        joLocalHpInp = new JObject { { "data", joLocalHpInp } };                      
                        JObject joLocalSetRet = invoker.invokeCenterService("2304", joLocalHpInp);
                        if (JsonHelper.parseCenterRtnValue(joLocalSetRet, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "结算失败", sErr).ToString();
                            // After a failed 2304 settlement, the 2405 cancel is tried and its
                            // result ignored. sRtn is built first, so the returned message is
                            // still the settlement error even though sErr is overwritten.
                            cBus.cancleRegister("2405", out sErr);
                            return sRtn;
                        }
                        Global.pat.admType = 2;
                        // admType 2 is set before the settlement is saved to the platform.
                        if (mIS.saveSettlement(joLocalSetRet, out sErr) != 0)
                        {
                            sRtn =JsonHelper.setExceptionJson(-1, "结算成功，但云医保平台保存失败", sErr).ToString();                            
                            return sRtn;
                        }
                        // A failed detail save only shows the error, and the flow goes on to HIS.
                        // The success reply at the end then overwrites this sRtn.
                        if (mIS.saveSettlementDetail(joLocalSetRet, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "云医保平台保存结算明细失败", sErr).ToString();
                            MessageBox.Show(sErr);
                        }
                        JObject joInpatSetlinfo = JObject.Parse(JsonHelper.getDestValue(joLocalSetRet, "output.setlinfo"));
                        // HIS receives the first params element together with the setlinfo from
                        // the 2304 reply. On success, sErr holds the patient JSON that is passed
                        // on to the front-end reply.
                        if (hIS.returnInpatSettlementInfo( joParam, joInpatSetlinfo, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "返回结算信息给HIS", sErr).ToString();
                            return sRtn;
                        }
                        JObject joPatient = JObject.Parse(sErr);
                        hBus.returnToFrontEndAfterSettlement(joLocalSetRet, joPatient,out sErr);
                        sRtn =  JsonHelper.setIrisReturnValue(0, "结算成功", JObject.Parse(sErr)).ToString();
                        break;

                    #endregion

                    #region 异地结算取消

                    // Z5C first looks up the local settlement record with billType 1 for this
                    // hospital, admission and mdtrtID. The two numeric keys go into the SQL text
                    // through ToString, and mdtrtID goes in as a quoted literal from toSqlLiteral.
                    case "Z5C":
                        //【2307】异地医保住院根据结算信息查询接口
                         string sqlStr = "SELECT * FROM  BS_MedInsuSettlement WHERE billType = 1 and Hospital_Dr=" + Global.inf.hospitalDr.ToString() + " and Adm_Dr=" + Global.pat.adm_Dr.ToString()  + " and MdtrtID=" + toSqlLiteral(Global.pat.mdtrtID);
                        JObject jsqlStr = new JObject();
                        jsqlStr.Add("sqlStr", sqlStr);
                        JObject joLocalQuery = mIS.QuerySettlementInfo(jsqlStr);
                        // The insured-area code comes from insuAdmObj in the input; if that is
                        // empty, it comes from the first row of the local query.
                        Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joInParam, "insuAdmObj.insuplc_admdvs");
                        if (string.IsNullOrEmpty(Global.pat.insuplc_admdvs))  Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joLocalQuery, "result.data[0].insuplc_admdvs");

               

                        // Cancels in the order center settlement 2305, platform settlement by
                        // setl_id, HIS settlement, then center registration 2405. Each error
                        // message lists which earlier steps already succeeded.
                        if (cBus.cancleSettlement("2305", out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "取消中心结算信息失败！", sErr).ToString();
                            return sRtn;
                        }
                        string slId = JsonHelper.getDestValue(JObject.Parse(sErr), "output.setlinfo.setl_id");
                        if (mIS.cancleSettlement(slId, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "中心结算取消成功，医保平台结算信息取消失败！", sErr).ToString();
                            return sRtn;                            
                        }
                        if (hIS.cancleSettlementInfo(joParam, out sErr) != 0)
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "中心跟医保平台结算取消成功， 取消HIS结算信息失败！", sErr).ToString();
                            return sRtn;
                        }

                        if (cBus.cancleRegister("2405", out sErr) != 0)  //中心出院登记取消
                        {
                            // Passes 0 as the code even though the 2405 cancel failed, since the
                            // settlement is already undone everywhere; the message asks for the
                            // registration to be cancelled by hand.
                            sRtn = JsonHelper.setExceptionJson(0, "中心，医保平台及HIS结算信息取消成功，取消出院登记失败！请手工取消出院登记！", sErr).ToString();
                            return sRtn;
                        }

                        sRtn = JsonHelper.setIrisReturnValue(0, "取消结算成功", null).ToString();
                        break;

                    #endregion                   

                    default:                        
                        sRtn = JsonHelper.setExceptionJson(-1, "Settlement 交易", "传入的业务编码不对！").ToString();
                        return sRtn;
                }
                return sRtn;
            }
            catch (Exception ex)
            {
                sRtn = JsonHelper.setExceptionJson(-1, "Settlement 交易", ex.Message).ToString();
                return sRtn;
            }
            finally
            {
                Global.writeLog("Settlement 出参：" +  JsonHelper.Compress(sRtn));
            }
        }

        /// <summary>
        /// Parses the input and initialises, then opens the maintenance, printing or verification
        /// feature chosen by businessType. Most branches leave sRtn empty, so they answer with an
        /// empty string.
        /// </summary>
        public string AgentFun(string InParam)
        {
            Global.writeLog("AgentFun 入参:" + JsonHelper.Compress(InParam));
            string sErr;
            string sRtn = "";
            try
            {
                if (parseInparam(InParam, out sErr) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "", sErr).ToString();                    
                    return sRtn;
                }
                
                string sEst;
                if (init(InParam, out sEst) != 0)
                {
                    sRtn = sEst;                   
                    return sRtn;
                }
                
                switch (businessType)
                {
                    case "BasicData"://基础数据维护
                        // ShowBasicData runs on a new thread set to STA before Start. That
                        // apartment state has to be set before the thread starts and is needed for
                        // Windows Forms UI. Join blocks this call until that thread ends, and
                        // IsBackground stops the thread from keeping the process alive.
                        STA sta = new STA();                        
                        Thread staThread = new Thread(sta.ShowBasicData);
                        staThread.SetApartmentState(ApartmentState.STA);
                        staThread.IsBackground = true;
                        staThread.Start();
                        staThread.Join();
                        break;

                    // The Exception, CheckAndClearing and AuxFun dialogs are shown modally and
                    // their results ignored, so each of these answers with an empty string.
                    case "Exception"://异常数据处理
                        HandleException handleException = new HandleException();                        
                         if (handleException.ShowDialog() == DialogResult.OK)
                        {
                        }
                        break;

                    case "CheckAndClearing":
                        Clearing clearing = new Clearing();
                        if (clearing.ShowDialog() == DialogResult.OK)
                        {
                        }
                        break;

                    case "AuxFun"://辅助功能
                        AuxFun auxFun = new AuxFun();
                        if (auxFun.ShowDialog() == DialogResult.OK)
                        {
                        }                        
                        break;

                    // Without insuAdmObj, an empty checklist dialog is shown. With it, the
                    // checklist is built for that visit: when the grid holds exactly one record it
                    // is printed at once through btnPrint_Click, and otherwise the dialog is shown
                    // so the user can choose. The grid's DataSource must be a DataTable, or the
                    // cast throws.
                    case "Print"://打印
                        SettlementChecklist printRep;
                        string sMdtrtinfo = JsonHelper.getDestValue(joInParam, "insuAdmObj");
                        if (sMdtrtinfo == "")
                        {
                            printRep = new SettlementChecklist();
                            printRep.ShowDialog();
                        }
                        else
                        {
                            JObject joMdtrtinfo = JObject.Parse(sMdtrtinfo);
                            printRep = new SettlementChecklist(joMdtrtinfo);
                            string sGroupId = JsonHelper.getDestValue(Global.curEvt.jaSession[0] as JObject, "groupID");
                            DataTable dtPrt = (DataTable)printRep.dgvSettlRecord.DataSource;
                            if (dtPrt.Rows.Count != 1)
                            {
                                printRep.ShowDialog();
                            }
                            else
                            {
                                printRep.btnPrint_Click(null,null);

                            }
                        }
                        
                        // Print returns its own code-0 reply on both paths instead of the shared
                        // empty sRtn.
                        return JsonHelper.setIrisReturnValue(0, "", null).ToString();

                    // Log, RecordUpload and HospitalRegister only show the business type in a
                    // message box and return an empty string.
                    case "Log":
                        MessageBox.Show(businessType);
                        break;

                    case "RecordUpload":
                        MessageBox.Show(businessType);
                        break;

                    case "HospitalRegister":
                        MessageBox.Show(businessType);
                        break;

                    case "PrescribeCirculation":

                        // The prescription dialog is opened with an empty string argument and
                        // always gives a code-0 reply.
                        PrescriptionCirculation prescriptionCirculation = new PrescriptionCirculation("");
                        prescriptionCirculation.ShowDialog();
                        return JsonHelper.setIrisReturnValue(0, "", null).ToString();

                    case "RealNameAuthentication":

                        // Doctor attendance verification runs only when Global.inf.interfaceDr is
                        // 5, using the first params element. Any other value returns an error at
                        // once.
                        if(Global.inf.interfaceDr == 5)
                        {
                            RealNameAuthentication real = new RealNameAuthentication();
                            JObject joAttendance = real.DoctorAttendance(joParam);
                            if (JsonHelper.parseRealNameRtnValue(joAttendance, out sErr) != 0)
                            {
                                sRtn = JsonHelper.setExceptionJson(-1, "人脸验证未通过", sErr).ToString();
                                return sRtn;
                            }
                        }
                        else
                        {
                            sRtn = JsonHelper.setExceptionJson(-1, "人脸验证：", "暂支持省医保").ToString();
                            return sRtn;
                        }
                      
                        break;
                    case "PreAndInProcessAnalysis":
                        // admID is parsed with int.Parse, so a missing or non-numeric value throws
                        // and the catch answers with an error.
                        Global.pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInParam, "params[0].admID"));
                        JObject joResult = new JObject();
                        // insuData is parsed and wrapped under result before it is passed to
                        // analysis type 5. A failure or a disabled analysis only shows a message,
                        // if any, and the branch answers with an empty string.
                        joResult.Add("result",JObject.Parse(JsonHelper.getDestValue(joParam,"insuData")));
                        if (Global.curEvt.ext.isOpenAnalysis)
                        {
                            if (hBus.PreAnalysis("5",joResult.ToString(), out sErr) != 0)
                            {
                                MessageBox.Show(sErr);                              
                            }
                            else
                            {
                               
                            }
                        }else
                        {
                            

                        }
                        break;

                    default:
                        sRtn = JsonHelper.setExceptionJson(-1, "AgentFun 交易", "传入的业务编码不对！").ToString();
                        return sRtn;
                }
                return sRtn;
            }
            catch (Exception ex)
            {
                sRtn = JsonHelper.setExceptionJson(-1, "AgentFun 交易", ex.Message).ToString();
                return sRtn;
            }
            finally
            {
                Global.writeLog("AgentFun 出参：" + JsonHelper.Compress(sRtn));
            }
        }

        /// <summary>
        /// Parses the input and initialises, then downloads a directory or a dictionary using funNO
        /// and the data from the first params element. Unknown codes return an empty string, and
        /// the output is logged without compression.
        /// </summary>
        public string Download(string InParam)
        {
            Global.writeLog("Download 入参:" + JsonHelper.Compress(InParam));
            string sErr;
            string sRtn = "";
            try
            {
                if (parseInparam(InParam, out sErr) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "", sErr).ToString();                   
                    return sRtn;
                }                
                string sEst;
                if (init(InParam, out sEst) != 0)
                {
                    sRtn = sEst;                   
                    return sRtn; 
                }
                // A dynamic JObject is used so the data token can be set and read by member name.
                dynamic joParamData = new JObject();
                joParamData.data = joParam["data"];
                // funNO is read here from the first params element; PlatformDirectConnect reads it
                // from the top level of the input.
                string sFunNo = (string)joParam["funNO"];

                switch (businessType)
                {
                    #region 目录下载

                    case "DirectoryDownload":
                        string sCenterInput = JsonHelper.setCenterInpar(sFunNo, joParamData.data.ToString());
                        // DownloadDirectory receives the function number and the data's ver value,
                        // and its result is turned into the reply with ToString.
                        sRtn = hBus.DownloadDirectory(sFunNo, (string)joParamData.data["ver"]).ToString(); // 调通用数据下载接口
                        break;

                    #endregion

                    #region 字典下载

                    case "DictionayDownload":
                        // The dictionary download receives the request that setCenterInpar builds
                        // from the function number and the data text.
                        string sInput = JsonHelper.setCenterInpar(sFunNo, joParamData.data.ToString());
                        sRtn = hBus.downDictionary(sInput);
                        break;

                    #endregion

                    default:
                        break;
                }
                return sRtn;
            }
            catch (Exception ex)
            {
                sRtn = JsonHelper.setExceptionJson(-100, "Download", ex.Message).ToString();
                return sRtn;
            }
            finally
            {
                Global.writeLog("Download 出参：" + sRtn);
            }
        }

        /// <summary>
        /// Sends the first params element to the center service named by the top-level funNO and
        /// returns the whole center reply under code 0. A center error comes back as -1 with the
        /// message that parseCenterRtnValue extracts.
        /// </summary>
        public string PlatformDirectConnect(string InParam)
        {
            string sErr;
            string sRtn = "";
            try
            {
                Global.writeLog("PlatformDirectConnect 入参:" + JsonHelper.Compress(InParam));
                if (parseInparam(InParam, out sErr) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "", sErr).ToString();                     
                    return sRtn;
                }
                // The business type is stored globally so other code can read it during the
                // pass-through call; finally clears it again.
                Global.businessType = businessType;
                string sEst;
                // funNO is read from the top level of the input, not from params.
                string sFunNo = JsonHelper.getDestValue(joInParam, "funNO");
                if (init(InParam, out sEst) != 0)
                {
                   sRtn = sEst;                    
                   return sRtn;                  
                }
                // The request goes to the center as given, with no business-specific checks, so
                // its content must already match what that service expects.
                JObject joCenRlts =  invoker.invokeCenterService(sFunNo, joParam); 
                if (JsonHelper.parseCenterRtnValue(joCenRlts, out sErr) != 0)
                {
                    sRtn = JsonHelper.setExceptionJson(-1, "平台直连错误", sErr).ToString();                  
                    return sRtn;                    
                }                
                sRtn = JsonHelper.setIrisReturnValue(0, "",joCenRlts).ToString();
                return sRtn;               
            }

            catch (Exception ex)
            {
                sRtn =JsonHelper.setExceptionJson(-1, "PlatformDirectConnect 交易",ex.Message).ToString();
                return sRtn;
            }
            finally
            {
                // Global.businessType is reset on every path, including errors, so the
                // pass-through code does not leave it set for later calls.
                Global.businessType = null;
                Global.writeLog("PlatformDirectConnect 出参：" + JsonHelper.Compress(sRtn));
            }
        }

        
    }


}
