/*
 * Builds request JSON for numbered center transactions and sends it through one InvokeHelper,
 * returning either the reply JObject or an int status with an out string. Most request fields are
 * read from the shared Global state (patient, user, current event, hospital info), so that state
 * must be filled before these methods are called. signIn is the one method here that writes back
 * into Global, storing the sign number for later transactions. Most methods catch exceptions and
 * return -1 with the message, and judge center replies through JsonHelper.parseCenterRtnValue,
 * where a non-zero result means the center rejected the call.
 */
using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    class CenterBusiness
    {
        /// <summary>
        /// Single path to the center for every method of this instance.
        /// </summary>
        private InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// 医保信息查询类交易
        /// </summary>
        public JObject InvokeMedicalInsuranceInquiry(String funNO, JObject joData)
        {
            // Passes funNO and joData through unchanged with no try/catch, so exceptions from the
            // invoker reach the caller, unlike most other methods here.
            return invoker.invokeCenterService(funNO, joData);
        }

       //下载字典
        public JObject DownDictionay(JObject joData)
        {
            String sLogContent = "";
            try
            {
                // The caller's object is nested under a "data" key, so the request sent is
                // {"data": joData}, not joData itself.
                dynamic jo = new JObject();
                jo.data = joData;

                String funNO = "1901"; //字典下载交易编号

                JObject joRtn = invoker.invokeCenterService(funNO, jo);
                sLogContent = joRtn.ToString();
                return joRtn;

            }
            catch (Exception ex)
            {
                // Exceptions become an error JSON with code -1 instead of propagating, so the
                // caller always receives a JObject.
                JObject joRtn = JsonHelper.setExceptionJson(-1, "DownDictionay:", ex.Message);
                sLogContent = joRtn.ToString();
                return joRtn;
            }
        }
        /// <summary>
        /// 某个目录下载
        /// </summary>
        /// <param name="funNO">交易代码</param>
        /// <param name="ver">版本号</param>
        /// <returns></returns>
        public JObject DownDirecotry(String funNO, String ver)
        {
            try
            {
                // Builds {"data": {"ver": ver}}; for example ver "0" sends {"data":{"ver":"0"}}
                // under whatever transaction code the caller passed.
                dynamic joData = new JObject();
                joData.ver = ver;

                JObject data = new JObject();
                data.Add("data", joData);

                return invoker.invokeCenterService(funNO, data);
            }
            catch (Exception ex)
            {
                return JsonHelper.setExceptionJson(-1, "DownDirecotry:", ex.Message);
            }
        }
         //传递保存文件
        public JObject SaveFile(JObject jo)
        {
            
            try
            {
                // Values are read by dotted path from the "output" object of an earlier reply, so
                // jo is expected to be that reply rather than a new request.
                String fileName = JsonHelper.getDestValue(jo, "output.filename");
                String fileQueryNo = JsonHelper.getDestValue(jo, "output.file_qury_no");
                String alreadyDown = JsonHelper.getDestValue(jo, "output.data_cnt");

                dynamic joData = new JObject();
                dynamic joinput = new JObject();

                // Filename and query number from the earlier reply are sent back together with
                // this hospital's code, wrapped under fsDownloadIn.
                joinput.filename = fileName;
                joinput.file_qury_no = fileQueryNo;
                joinput.fixmedins_code = Global.inf.hospitalNO;
                joData.fsDownloadIn = joinput;

                // Unlike the other methods, the request is turned into a string by setCenterInpar
                // with code 9102 and sent through DownloadCenterFile with the file name; its
                // result is returned unchanged.
                JObject joRtn = invoker.DownloadCenterFile(fileName, JsonHelper.setCenterInpar("9102", joData.ToString()));

                return joRtn;

            }
            catch (Exception ex)
            {
                
                return JsonHelper.setExceptionJson(-1, "9102保存文件", ex.Message);
            }
        }
        /// <summary>
        /// 9001签到
        /// </summary>
        /// <returns></returns>
        public int signIn(out JObject joRtn)
        {
            String sLogContent = "";
            String strReturn = "";

            try
            {

                // Operator, MAC and IP come from Global and are wrapped under a "signin" key
                // rather than "data".
                dynamic jo = new JObject();
                jo.opter_no = Global.user.ID;
                jo.mac = Global.curEvt.mac;
                jo.ip = Global.curEvt.ip;

                dynamic joData = new JObject();
                joData.signin = jo;

                String funNo = "9001";
                // The reply is turned into text and parsed again, so joRtn is a separate object
                // and strReturn keeps the raw text for the catch block.
                strReturn = invoker.invokeCenterService(funNo, joData).ToString();

                joRtn = JObject.Parse(strReturn);
                // Success is judged by infcode equal to "0" as a string; a reply with no infcode
                // throws here and ends in the catch with -2.
                if (joRtn["infcode"].ToString() == "0")//调用成功
                {
                    // The sign number stays in Global.curEvt.signno for later calls; a reply
                    // missing output.signinoutb.sign_no throws and returns -2 without changing
                    // signno.
                    Global.curEvt.signno = joRtn["output"]["signinoutb"]["sign_no"].ToString();
                    return 0;
                }
                else
                {
                    // A rejected sign-in clears the stored sign number, so a stale one is not
                    // reused.
                    Global.curEvt.signno = "";
                    return -1;
                }
            }
            catch (Exception ex)
            {
                joRtn = new JObject();
                joRtn.Add("infcode", -1);
                // err_msg holds the raw reply text, if any was received, followed by the exception
                // message, so a parse failure still shows what the center sent.
                joRtn.Add("err_msg", strReturn + ex.Message);

                return -2;
            }

        }
        /// <summary>
        /// 网岗验证交易1160
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int Authenticate(out String outPar)
        {
            outPar = "";
            try
            {
                // All fields come from Global.pat; card.NO is sent as certno while certNO is sent
                // as real_certno.
                dynamic inPar = new JObject();
                inPar.mdtrt_cert_type = Global.pat.mdtrtcertType;
                inPar.card_sn = Global.pat.card.SN;
                inPar.card_pwd = Global.pat.card.password;
                inPar.psn_cert_type = Global.pat.certType;
                inPar.certno = Global.pat.card.NO;
                inPar.real_certno = Global.pat.certNO;
                inPar.card_lv = Global.pat.card.level;
                inPar.psn_name = Global.pat.name;
                inPar.extra = "";

                JObject data = new JObject();
                data.Add("data", inPar);

                String funNO = "1160";
                JObject joRtn = invoker.invokeCenterService(funNO, data);

                String msg;
                // On rejection outPar carries the center's message, on success the full reply
                // text; rejection and exception both return -1, so only outPar tells them apart.
                if (0 != JsonHelper.parseCenterRtnValue(joRtn, out msg))
                {
                    outPar = msg;
                    return -1;
                }

                outPar = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outPar = ex.Message;
                return -1;
            }

        }
        /// <summary>
        /// 上传住院特殊属性
        /// </summary>
        /// <param name="outPar"></param>
        /// <returns></returns>
        public int UploadAdmSpecAttribute(out String outPar)
        {
            outPar = "";
            // Checked before the try block, so no request is sent when the special attribute is
            // empty.
            if (string.IsNullOrEmpty(Global.pat.specAttribute))
            {
                outPar = "患者就医特殊属性(specAttribute)为空！";
                return -1;
            }
            try
            {
                dynamic indata = new JObject();
                indata.mdtrt_id = Global.pat.mdtrtID; 
                indata.psn_no = Global.pat.psn_no;
                indata.psn_cert_type = Global.pat.certType;
                indata.certno = Global.pat.certNO;
                indata.psn_name = Global.pat.name;
                indata.ipt_otp_no = Global.pat.adm_Dr;
                indata.ipt_psn_sp_flag_type = Global.pat.specAttribute;
                // The flag is fixed at 1 and only the flag type varies, taken from specAttribute.
                indata.ipt_psn_sp_flag = 1;
                indata.memo = "";
                indata.admdvs = Global.pat.insuplc_admdvs;
                dynamic injo = new JObject();
                // This transaction wraps its input under IptPsnSpFlagRegIn instead of "data".
                injo.IptPsnSpFlagRegIn = indata;
                String funno = "2406";
                JObject joRtn = invoker.invokeCenterService(funno, injo);
                string errMsg;
                if (JsonHelper.parseCenterRtnValue(joRtn, out errMsg) != 0)
                {
                    outPar = errMsg;
                    return -1;
                }
                outPar = joRtn.ToString();
                return 0; 
            }
            catch (Exception ex)
            {
                outPar = "上传就医属性异常：" + ex.Message;
                return -1;
            }
        }
         //业务模块-1.2 住院病人选择交易
        public int inPatReg(String inParam, out String outparam)
        {
            outparam = "";
            try
            {
                return 0;
            }
            catch(Exception)
            {
                return -1;

            }
        }
        //业务模块-门诊、住院取消登记
        public int cancleRegister(String funNO, out String outparam)
        {
            outparam = "";
            try
            {
                

                String errMsg;
                dynamic jo = new JObject();
                jo.mdtrt_id = Global.pat.mdtrtID;
                jo.psn_no = Global.pat.psn_no;
                // Only code 2202 adds ipt_otp_no, taken from adm_Dr; any other code sends just
                // mdtrt_id and psn_no.
                if (funNO == "2202")
                {
                    jo.ipt_otp_no = Global.pat.adm_Dr.ToString();
                }
                dynamic data = new JObject();
                data.Add("data", jo);

                JObject joRtn = invoker.invokeCenterService(funNO, data);
                if (JsonHelper.parseCenterRtnValue(joRtn, out errMsg) != 0)
                {
                    outparam = errMsg;
                    return -1;
                }
                outparam = joRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "取消登记异常" + funNO + ":" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 取消费用上传
        /// </summary>
        /// <param name="funNO"></param>
        /// <param name="errMsg"></param>
        /// <returns></returns>
        public int cancleFeeUpload(String funNO, out String errMsg)
        {
            errMsg = "";
            try
            {

                dynamic jo = new JObject();
                // For 2205 the record carries chrg_bchno and is sent under "data" as a single
                // object; any other code uses feedetl_sn and sends a one-element array.
                if (funNO == "2205")
                {
                    jo.chrg_bchno = "0000";
                }
                else
                {
                    jo.feedetl_sn = "0000";
                }
                jo.mdtrt_id = Global.pat.mdtrtID;
                jo.psn_no = Global.pat.psn_no;
                jo.expContent = "";
                JArray ja = new JArray();
                dynamic data = new JObject();
                if (funNO == "2205")
                {
                    data.Add("data", jo);
                }
                else
                {
                    ja.Add(jo);
                    data.Add("data", ja);
                }
                JObject joRtn = invoker.invokeCenterService(funNO, data);
                // On rejection errMsg is set by parseCenterRtnValue; unlike the other cancel
                // methods, no reply text is handed back on success.
                if (JsonHelper.parseCenterRtnValue(joRtn, out errMsg) != 0)
                {
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "cancleFeeUpload异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// 业务模块-取消结算
        /// </summary>
        /// <param name="funNO">交易代码</param>
        /// <param name="outparam">输出参数</param>
        /// <returns></returns>
        public int cancleSettlement(String funNO, out String outparam)
        {
            outparam = "";
            try
            {
               
                dynamic jo = new JObject();
                jo.mdtrt_id = Global.pat.mdtrtID;
                jo.psn_no = Global.pat.psn_no;
                // setl_id comes from Global.pat.settlID, so it must already hold the settlement
                // being cancelled.
                jo.setl_id = Global.pat.settlID; //结算ID
                jo.expContent = "";
                dynamic data = new JObject();
                data.Add("data", jo);

                JObject joRtn = invoker.invokeCenterService(funNO, data);
                String strErrMsg;
                if (JsonHelper.parseCenterRtnValue(joRtn, out strErrMsg) != 0)
                {
                    outparam = strErrMsg;
                    return -1;
                }
                else
                {
                    // Success returns the whole reply text in outparam for the caller to parse.
                    outparam = joRtn.ToString();
                    return 0;
                }

            }
            catch (Exception ex)
            {
                outparam = "取消结算异常" + funNO + ":" + ex.Message;
                return -1;
            }
        }


        /// <summary>
        /// 根据下载历史信息查询服务
        /// </summary>
        /// <param name="joData"></param>
        /// <param name="outparam"></param>
        /// <returns></returns>
        public int UpdateDirectory_HEB(JObject joData,out String outparam)
        {
            outparam = "";
            String funno = "";
            try
            {

                // The "type" value picks the transaction code by string concatenation, for example
                // type "1" gives code "1361".
                String type = JsonHelper.getDestValue(joData, "type");

                funno = "136" + type;
                // Removes "type" from the caller's own object before sending, so the caller's
                // joData is changed and only the remaining fields go under "data".
                joData.Remove("type");
                dynamic jo = new JObject();
                jo.data = joData;
                JObject joRtn = invoker.invokeCenterService(funno, jo);
                String strErrMsg;
                if (JsonHelper.parseCenterRtnValue(joRtn, out strErrMsg) != 0)
                {
                    outparam = strErrMsg;
                    return -1;
                }
                else
                {
                    outparam = joRtn.ToString();
                    return 0;
                }

            }
            catch (Exception ex)
            {
                // funno is declared outside the try so this message includes the code once it is
                // built; if reading type throws first, the code part is empty.
                outparam = "查询中心目录算异常" + funno + ":" + ex.Message;
                return -1;
            }


        }
    }
}
