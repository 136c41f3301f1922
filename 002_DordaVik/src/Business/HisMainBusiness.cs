/*
 * Drives the hospital-side steps of an insurance client. It loads INSUConfigure.ini and a JSON
 * start-up parameter into Global, reads the patient's card and shows WinForms dialogs for patient,
 * registration, discharge and settlement. It builds the JSON bodies sent to the insurance center
 * through InvokeHelper and works with the hIS, mIS and cBus helpers. Most methods share
 * Global.pat, Global.inf and Global.settl, so order matters: initEnvironment first, card reading
 * before the register forms, and preSettlement chaining the rest. Results are 0 for success, or a
 * negative code with text in an out string.
 */
using DordaVik.Common;
using DordaVik.Forms;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace DordaVik.Business
{
    /// <summary>
    /// Holds no data of its own besides the four helper objects below. Every instance reads and
    /// writes the same Global state, so two instances interleaved on one patient would overwrite
    /// each other's fields.
    /// </summary>
    class HisMainBusiness
    {
        /// <summary>
        /// Shared center and insurance-service caller used by uploadFeeToCenter, downDictionary,
        /// the settlement methods and the analysis methods. readCard and showPatInfo create their
        /// own local InvokeHelper instead of using this one.
        /// </summary>
        InvokeHelper invoker = new InvokeHelper();
        /// <summary>
        /// Gateway to the hospital system: patient base info for checkName, diagnoses for the
        /// register forms, fee lines for uploadFee, the 2303 pre-settlement push and the input for
        /// the analysis methods.
        /// </summary>
        HisIrisServices hIS = new HisIrisServices();
        /// <summary>
        /// Gateway to the insurance-side store: fee code conversion and fee insert/update, fee
        /// sums, registration lookup, settlement conversion, the per-visit insurance record and the
        /// interface id lookup in setGlobalInterface.
        /// </summary>
        MIIrisServices mIS = new MIIrisServices();
        /// <summary>
        /// Used for card authentication in readCard, directory download and file saving in
        /// DownloadDirectory, and the special-attribute upload in preSettlement.
        /// </summary>
        CenterBusiness cBus = new CenterBusiness();


        /// <summary>
        /// Reads ip, url and authorization from the HIS section of INSUConfigure.ini in the folder
        /// held by Global.curEvt.path, so that path must already be set. Because con is an out
        /// parameter whose fields are assigned one by one, IrisConfigue is a struct and each of its
        /// fields has to be written before the method can return.
        /// </summary>
        public void getHisConfingue(out IrisConfigue con)
        {
            IniFile inif = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = inif.ReadValue("HIS", "ip");
            con.url = inif.ReadValue("HIS", "url");
            con.authorization = inif.ReadValue("HIS", "authorization");
            return;
        }
        /// <summary>
        /// Same read as getHisConfingue but from the INSU section; initEnvironment writes the
        /// result straight into Global.insuConfig through the out parameter.
        /// </summary>
        public void getInsuConfingue(out IrisConfigue con)
        {
            IniFile inif = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            con.ip = inif.ReadValue("INSU", "ip");
            con.url = inif.ReadValue("INSU", "url");
            con.authorization = inif.ReadValue("INSU", "authorization");
            return;
        }
        /// <summary>
        /// isOpenAnalysis becomes true only when the ini value is exactly "1"; an empty, missing or
        /// any other value gives false. centerMode is copied as raw text from the YB section
        /// without checks.
        /// </summary>
        public void getLocalConfingue()
        {
            IniFile inif = new IniFile(Global.curEvt.path + "\\INSUConfigure.ini");
            Global.curEvt.ext.isOpenAnalysis = inif.ReadValue("PreAndInProcessAnalysis", "isOpenAnalysis") == "1" ? true : false;
            Global.curEvt.ext.centerMode = inif.ReadValue("YB", "mode");
        }
        /// <summary>
        /// Copies the operator code and name from the session object into Global.user and fixes the
        /// user type to "3". officeID and officeName are not set here, although readCard sends both
        /// to the card service.
        /// </summary>
        public void getSessionInfo(JObject joSession)
        {
            Global.user.ID = JsonHelper.getDestValue(joSession, "userCode");
            Global.user.name = JsonHelper.getDestValue(joSession, "userName");
            Global.user.type = "3";
            return;
        }
        /// <summary>
        /// Maps the PascalCase interface object from the start-up parameter into a new
        /// InterfaceInfo. HospitalDr, hisHospitalDr and ID go through int.Parse, so a missing or
        /// non-numeric value throws FormatException, which initEnvironment turns into its failure
        /// message. version, signatureType, recivedSystem and the empty dev_safe_info and cainfo
        /// are fixed values, and dev_no comes from the machine address in Global.curEvt.
        /// </summary>
        public void setGlobalInterface(JObject joInpar, out InterfaceInfo inf)
        {
            inf = new InterfaceInfo();
            inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "HospitalDr"));
            inf.hisHospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hisHospitalDr"));
            inf.hospitalName = JsonHelper.getDestValue(joInpar, "HospitalName");
            inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "ID"));
            inf.InsuRegionInterfaceDr = JsonHelper.getDestValue(joInpar, "insuRegionInterfaceDr");
            inf.interfaceID = JsonHelper.getDestValue(joInpar, "InterfaceID");
            inf.centerURL = JsonHelper.getDestValue(joInpar, "CenterURL");
            inf.areaCode = JsonHelper.getDestValue(joInpar, "AreaCode");
            inf.dllName = JsonHelper.getDestValue(joInpar, "DLLName");
            inf.hospitalNO = JsonHelper.getDestValue(joInpar, "HospitalNO");
            inf.version = "v1.0";
            inf.signatureType = "SM3";
            inf.recivedSystem = "YBXT";
            inf.dev_safe_info = "";
            inf.dev_no = Global.curEvt.mac;
            inf.cainfo = "";
            inf.centerURL2 = JsonHelper.getDestValue(joInpar, "CenterURL2");

            // CenterURL2 carries Base64 text whose UTF-8 decoding is a JSON object with core and
            // mobilePay sections. The card-service address, card URL, SM2 and SM4 keys and the
            // mobile-pay settings are read from it by dotted path. Bad Base64 or non-JSON text
            // throws, which ends initialisation.
            byte[] key_body_byte = Org.BouncyCastle.Utilities.Encoders.Base64.Decode(inf.centerURL2);
            string key_body_str = System.Text.Encoding.UTF8.GetString(key_body_byte);//原始密钥
            JObject jo = JObject.Parse(key_body_str);
            inf.ecURL = JsonHelper.getDestValue(jo, "core.ecURL");
            inf.cardURL = JsonHelper.getDestValue(jo, "core.cardURL");
            inf.sm2key = JsonHelper.getDestValue(jo, "core.sm2key");
            inf.sm4key = JsonHelper.getDestValue(jo, "core.sm4key");
            inf.MobilePay.url = JsonHelper.getDestValue(jo, "mobilePay.url");
            inf.MobilePay.appid = JsonHelper.getDestValue(jo, "mobilePay.appid");
            inf.MobilePay.secretKey = JsonHelper.getDestValue(jo, "mobilePay.secretKey");
            inf.MobilePay.privateKey = JsonHelper.getDestValue(jo, "mobilePay.privateKey");
            inf.MobilePay.publicKey = JsonHelper.getDestValue(jo, "mobilePay.publicKey");
            inf.PresCir.url = JsonHelper.getDestValue(jo, "mobilePay.url");
            inf.PresCir.appid = JsonHelper.getDestValue(jo, "mobilePay.appid");
            inf.PresCir.secretKey = JsonHelper.getDestValue(jo, "mobilePay.secretKey");
            inf.PresCir.privateKey = JsonHelper.getDestValue(jo, "mobilePay.privateKey");
            inf.PresCir.publicKey = JsonHelper.getDestValue(jo, "mobilePay.publicKey");
            // Replaces the insuRegionInterfaceDr value read above with the one looked up by mIS.
            // The lookup reads Global.inf, not inf, but initEnvironment passes Global.inf as the
            // out target, so both names refer to the same storage and interfaceDr here is the ID
            // parsed a few lines earlier.
            inf.InsuRegionInterfaceDr = mIS.GetCommonInterface_Dr(Global.inf.interfaceDr.ToString(),"");
        }
        /// <summary>
        /// Platform variant of setGlobalInterface, chosen in initEnvironment when
        /// Global.businessType is "P1". It reads camelCase keys (hospitalID, medInsuInterfaceID,
        /// interfaceNO) and skips the insuRegionInterfaceDr lookup. hisHospitalDr always arrives as
        /// 0 from the caller on this path, yet it is still parsed with int.Parse.
        /// </summary>
        public void setGlobalInterface_Plat(JObject joInpar, out InterfaceInfo inf)
        {
            inf = new InterfaceInfo();
            inf.hospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hospitalID"));
            inf.hisHospitalDr = int.Parse(JsonHelper.getDestValue(joInpar, "hisHospitalDr"));
            inf.hospitalName = JsonHelper.getDestValue(joInpar, "hospitalName");
            inf.interfaceDr = int.Parse(JsonHelper.getDestValue(joInpar, "medInsuInterfaceID"));
            inf.interfaceID = JsonHelper.getDestValue(joInpar, "interfaceNO");
            inf.centerURL = JsonHelper.getDestValue(joInpar, "centerURL");
            inf.areaCode = JsonHelper.getDestValue(joInpar, "areaCode");
            inf.dllName = JsonHelper.getDestValue(joInpar, "dLLName");
            inf.hospitalNO = JsonHelper.getDestValue(joInpar, "hospitalNO");
            inf.version = "v1.0";
            inf.signatureType = "SM3";
            inf.recivedSystem = "YBXT";
            inf.dev_safe_info = "";
            inf.dev_no = Global.curEvt.mac;
            inf.cainfo = "";
            inf.centerURL2 = JsonHelper.getDestValue(joInpar, "centerURL2");

            // The same Base64 to UTF-8 to JSON decoding as in setGlobalInterface, with the same
            // behaviour on malformed input.
            byte[] key_body_byte = Org.BouncyCastle.Utilities.Encoders.Base64.Decode(inf.centerURL2);
            string key_body_str = System.Text.Encoding.UTF8.GetString(key_body_byte);//原始密钥
            JObject jo = JObject.Parse(key_body_str);
            inf.ecURL = JsonHelper.getDestValue(jo, "core.ecURL");
            inf.cardURL = JsonHelper.getDestValue(jo, "core.cardURL");
            inf.sm2key = JsonHelper.getDestValue(jo, "core.sm2key");
            inf.sm4key = JsonHelper.getDestValue(jo, "core.sm4key");
            inf.MobilePay.url = JsonHelper.getDestValue(jo, "mobilePay.url");
            inf.MobilePay.appid = JsonHelper.getDestValue(jo, "mobilePay.appid");
            inf.MobilePay.secretKey = JsonHelper.getDestValue(jo, "mobilePay.secretKey");
            inf.MobilePay.privateKey = JsonHelper.getDestValue(jo, "mobilePay.privateKey");
            inf.MobilePay.publicKey = JsonHelper.getDestValue(jo, "mobilePay.publicKey");
            inf.PresCir.url = JsonHelper.getDestValue(jo, "mobilePay.url");
            inf.PresCir.appid = JsonHelper.getDestValue(jo, "mobilePay.appid");
            inf.PresCir.secretKey = JsonHelper.getDestValue(jo, "mobilePay.secretKey");
            inf.PresCir.privateKey = JsonHelper.getDestValue(jo, "mobilePay.privateKey");
            inf.PresCir.publicKey = JsonHelper.getDestValue(jo, "mobilePay.publicKey");
        }

        /// <summary>
        /// Prepares all process-wide state before any other method is used. It loads both config
        /// sections and local flags, fills Global.inf from interfaceinfo, then Global.user from the
        /// first session entry. Any exception, including parse failures of inParam or of the nested
        /// objects, is caught and reported as -1 with the message appended to the error text.
        /// </summary>
        public int initEnvironment(string inParam, out string error)
        {
            error = string.Empty;
            try
            {
                //get config
                getHisConfingue(out Global.hisConfig);
                getInsuConfingue(out Global.insuConfig);
                getLocalConfingue();

                // inParam must be a JSON object holding interfaceinfo, session and, outside
                // platform mode, hospID; otherwise Parse throws and the catch below returns -1.
                JObject jo = JObject.Parse(inParam);

                //hospitalDr
                int hisHospID = 0;
                // interfaceinfo is taken out as text and parsed again into its own object, so the
                // key added below does not alter the caller's JSON. If the text is not an object,
                // Parse throws and the catch reports it.
                JObject joInterface = JObject.Parse(JsonHelper.getDestValue(jo, "interfaceinfo"));
                if (joInterface != null)
                {
                    // Platform mode ("P1") carries no hospital id, so hisHospitalDr is sent as 0.
                    // Every other business type must supply a numeric hospID or int.Parse throws.
                    if (Global.businessType == "P1")
                    {
                        // The key is added before mapping because both setters read hisHospitalDr
                        // with int.Parse. JObject.Add throws if interfaceinfo already carries that
                        // key, which also lands in the catch.
                        joInterface.Add("hisHospitalDr", hisHospID);
                        setGlobalInterface_Plat(joInterface, out Global.inf);
                    }
                    else
                    {
                        hisHospID = int.Parse(JsonHelper.getDestValue(jo, "hospID"));
                        joInterface.Add("hisHospitalDr", hisHospID);
                        setGlobalInterface(joInterface, out Global.inf);
                    }
                    // Only the first session element is used. The success log and return 0 happen
                    // only after the user fields are set, so a caller that sees 0 can rely on
                    // Global.user being filled.
                    JObject joSession = JObject.Parse(JsonHelper.getDestValue(jo, "session[0]"));
                    if (joSession != null)
                    {
                        getSessionInfo(joSession);
                        Global.writeLog("HIS环境初始化成功！");
                        return 0;
                    }
                    else
                    {
                        error = "初始化环境失败：session获取失败！";
                        return -1;
                    }
                }
                else
                {
                    error = "初始化环境失败：interfaceinfo获取失败！";
                    return -1;
                }
            }
            catch (Exception ex)
            {
                error = "初始化环境失败：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Reads the patient's insurance identity in one of three ways chosen in the ChooseCard
        /// dialog, leaving the identity in Global.pat. For every choice except "01" it then
        /// authenticates through cBus, and it always ends with center service 1101. On success
        /// outParam holds the full 1101 reply text; on failure it holds plain text, not the
        /// exception JSON other methods build. preSettlement calls this too, so it can open the
        /// dialog a second time in one visit.
        /// </summary>
        public int readCard(out string outParam) //读卡
        {
            outParam = "";
            string verRtn = "";
            ChooseCard cc = new ChooseCard();
            cc.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                if (cc.ShowDialog() == DialogResult.OK)
                {
                    // Type "01" queries the electronic-certificate service; the request carries
                    // operator, office and organisation from Global.user and Global.inf plus the
                    // business type picked in the dialog.
                    if (cc.cardType == "01")
                    {
                        //data参数
                        JObject jdata = new JObject();
                        jdata.Add("operatorId", Global.user.ID);
                        jdata.Add("operatorName", Global.user.name);
                        jdata.Add("officeId", Global.user.officeID);
                        jdata.Add("officeName", Global.user.officeName);
                        jdata.Add("orgId", Global.inf.hospitalNO);
                        jdata.Add("businessType", cc.businessType);
                        jdata.Add("deviceType", "");


                        //入参json
                        JObject jo = new JObject();
                        jo.Add("orgId", Global.inf.hospitalNO);
                        jo.Add("transType", "ec.query");
                        jo.Add("data", jdata);

                        // For prescription-circulation patients the certificate address is
                        // replaced by a fixed endpoint. The change is written into Global.inf, so
                        // it stays in effect for later reads in the same process.
                        if (Global.pat.bPresCirul)
                        {
                            //业务平台对电子凭证地址的调用
                            Global.inf.ecURL = "http://203.0.113.5:11300/localcfc/api/hsecfc/localQrCodeQuery";
                        }


                        CardReader cr = new CardReader();
                        string ecReply = "";
                        // Two levels of success are checked: NationEcTrans must return "0000" for
                        // the exchange itself, then the reply's own code must be "0". A non-"0000"
                        // return passes the raw reply text back; a non-"0" code returns the
                        // reply's message.
                        string rtnCode = cr.NationEcTrans(Global.inf.ecURL, jo.ToString(), out ecReply);
                        if (rtnCode == "0000")
                        {
                            JObject joRtn = JObject.Parse(ecReply);
                            if (JsonHelper.getDestValue(joRtn, "code") != "0")
                            {
                                outParam = JsonHelper.getDestValue(joRtn, "message");
                                return -1;
                            }
                            // The certificate token becomes mdtrtcertNO and is what service 1101
                            // receives as mdtrt_cert_no for this card type; the type "01" path
                            // skips the authentication step further down.
                            Global.pat.mdtrtcertType = "01";
                            Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joRtn, "data.ecToken");
                            Global.pat.name = JsonHelper.getDestValue(joRtn, "data.userName");
                            Global.pat.certType = JsonHelper.getDestValue(joRtn, "data.idType");
                            Global.pat.certNO = JsonHelper.getDestValue(joRtn, "data.idNo");
                            Global.pat.insuplc_admdvs = JsonHelper.getDestValue(joRtn, "data.insuOrg");

                        }
                        else
                        {
                            outParam = ecReply;
                            return -1;
                        }
                    }
                    // Type "02" uses data typed into the dialog: the id number serves as both card
                    // number and certificate number with certificate type "01". The password is
                    // stored only as the value returned by EncryptBySM3HASH, not as typed.
                    if (cc.cardType == "02")
                    {
                        Global.pat.mdtrtcertType = "02";
                        Global.pat.card.SN = "";
                        Global.pat.card.password = FensaVoEncrypt.EncryptBySM3HASH(cc.tbPassword.Text);
                        Global.pat.certType = "01";
                        Global.pat.card.NO = cc.ID;
                        Global.pat.certNO = cc.ID;
                        // Card level is the 1-based dropdown position with a leading zero, for
                        // example SelectedIndex 1 gives "02".
                        Global.pat.card.level = "0" + (cc.cbCardLevel.SelectedIndex + 1).ToString();
                        Global.pat.name = cc.tbName.Text;
                    }

                    // Type "03" reads a physical card. The card kind sent to the reader is the
                    // 1-based dropdown position, and the reply is a comma-separated status and
                    // payload.
                    if (cc.cardType == "03")
                    {
                        CardReader_HLJ rd = new CardReader_HLJ();

                        Global.pat.mdtrtcertType = "03";
                        Global.pat.card.type = (cc.cbCardType.SelectedIndex + 1).ToString();

                        // Position 1 of the reply must be "0". Position 2 is a pipe-separated
                        // record: position 1 area code, 2 certificate number, 3 card number (also
                        // used as certificate number), 4 card serial, 5 name.
                        string rtnBasinfo = rd.readCardBas(cc.cbCardType.SelectedIndex + 1, Global.inf.hospitalNO);
                        if (tools.getDestPosStrBySpliter(rtnBasinfo, 1, ",") != "0")
                        {
                            outParam = "获取卡信息失败！";
                            return -1;
                        }
                        string rtnInfo = tools.getDestPosStrBySpliter(rtnBasinfo, 2, ",");
                        Global.pat.insuplc_admdvs = tools.getDestPosStrBySpliter(rtnInfo, 1, "|");
                        Global.pat.certType = "01";
                        Global.pat.certNO = tools.getDestPosStrBySpliter(rtnInfo, 2, "|");
                        Global.pat.mdtrtcertNO = tools.getDestPosStrBySpliter(rtnInfo, 3, "|");
                        Global.pat.card.NO = tools.getDestPosStrBySpliter(rtnInfo, 3, "|");
                        Global.pat.card.SN = tools.getDestPosStrBySpliter(rtnInfo, 4, "|");
                        Global.pat.name = tools.getDestPosStrBySpliter(rtnInfo, 5, "|");
                        // Hashing is wrapped separately so that a failure reports a card-password
                        // message instead of the generic exception text from the outer catch.
                        string passwordHash = "";
                        try
                        {
                            passwordHash = FensaVoEncrypt.EncryptBySM3HASH(cc.tbPassword.Text);
                        }catch(Exception ex)
                        {
                            outParam = "卡密加密异常：" + ex.Message;
                            return -1;
                        }
    
                        Global.pat.card.password = passwordHash;
                        Global.pat.card.level = "0" + (cc.cbCardLevel.SelectedIndex + 1).ToString();

                    }
                }
                else
                {
                    // Cancelling the dialog returns before any card or center call, so Global.pat
                    // keeps whatever it held before.
                    outParam = "收款员取消读卡！";
                    return -1;
                }
                // Any choice other than "01", including one the blocks above do not handle, goes
                // through cBus.Authenticate. Its reply then overrides the area code, certificate
                // number and name set from the card or dialog.
                if(cc.cardType != "01")
                {
                    if (cBus.Authenticate(out verRtn) != 0)
                    {
                        outParam = "鉴权失败：" + verRtn;
                        return -1;
                    }
                    Global.pat.insuplc_admdvs = JsonHelper.getDestValue(JObject.Parse(verRtn), "output.baseinfo.insuinfo[0].insuplc_admdvs");
                    Global.pat.mdtrtcertNO = JsonHelper.getDestValue(JObject.Parse(verRtn), "output.baseinfo.mdtrt_cert_no");
                    Global.pat.name = JsonHelper.getDestValue(JObject.Parse(verRtn), "output.baseinfo.psn_name");
                }
                // The 1101 body takes every identity field from Global.pat, so it reflects
                // whichever of the paths above ran last; begntime is sent empty.
                JObject joBase = new JObject();
                joBase.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                joBase.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                joBase.Add("card_sn", Global.pat.card.SN);
                joBase.Add("begntime", "");
                joBase.Add("psn_cert_type", Global.pat.certType);
                joBase.Add("certno", Global.pat.certNO);
                joBase.Add("psn_name", Global.pat.name);

                JObject joIn = new JObject();

                joIn.Add("data", joBase);
                InvokeHelper ic = new InvokeHelper();
                JObject readCardRtn = ic.invokeCenterService("1101", joIn);
                // parseCenterRtnValue decides success; when it reports non-zero its text goes back
                // prefixed with the read-card failure message.
                if (JsonHelper.parseCenterRtnValue(readCardRtn, out verRtn) != 0)
                {
                    outParam = "读卡失败：" + verRtn;
                    return -1;
                }
                // Indexing output.insuinfo throws if the reply lacks it, which the outer catch
                // turns into an exception message.
                JArray insuinfos = JArray.FromObject(readCardRtn["output"]["insuinfo"]);
                if (cc.cardType == "03")
                {
                    // A PIN check on the physical card follows only for type "03" and only when
                    // the first insurance entry matches the listed insurance type or an area code
                    // starting with the listed four digits. Substring(0, 4) throws on a shorter
                    // area code, and an empty insuinfo array throws on [0]; both end in the catch.
                    if (insuinfos[0]["insutype"].ToString() == "390" || insuinfos[0]["insuplc_admdvs"].ToString().Substring(0, 4) == "2399")
                    {
                        CardReader_HLJ rd = new CardReader_HLJ();
                        // VerifyPIN receives the password as typed, not the hash stored in
                        // Global.pat.card.password. The raw reply is logged before its status is
                        // checked.
                        string pinRtn = rd.VerifyPIN(cc.cbCardType.SelectedIndex + 1, cc.tbPassword.Text, Global.inf.hospitalNO);
                        Global.writeLog(pinRtn);
                        if (tools.getDestPosStrBySpliter(pinRtn, 1, ",") != "0")
                        {
                            outParam = "验密失败！" + tools.getDestPosStrBySpliter(pinRtn, 2, ",");
                            return -1;
                        }
                    }
                }
                outParam = readCardRtn.ToString();
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Lets the cashier pick one insurance entry and one identity entry from a 1101 reply and
        /// returns that reply with selectedInsuInfo and selectedIdInfo added in front of output.
        /// setGlobalPatAfaterShowPatInfo and insertPatCurInsuInfo read those two added entries.
        /// Parsing and the code-conversion call happen before the try, so failures there throw to
        /// the caller instead of returning -1.
        /// </summary>
        public int showPatInfo(string patInfo, out string outparam) //门诊读卡展示
        {
            outparam = "";
            JObject joRtn = JObject.Parse(patInfo);
            // output is re-parsed from text, so joOutput is a separate copy; edits made to entries
            // taken from it do not change joRtn's own output.
            JObject joOutput = JObject.Parse(JsonHelper.getDestValue(joRtn, "output"));
            JArray jaInput = new JArray();
            JObject joIn = new JObject();
            joIn.Add("hospitalDr", Global.inf.hospitalDr);
            joIn.Add("interfaceDr", Global.inf.interfaceDr);
            joIn.Add("output", joOutput);
            jaInput.Add(joIn);

            JObject joInfo = new JObject();
            // The conversion service takes a code and a params array; the single params entry
            // carries hospital and interface ids with the raw output so the insurance side can
            // translate codes into display text for the form.
            joInfo.Add("code", "09010054");
            joInfo.Add("params", jaInput);

            InvokeHelper invoker = new InvokeHelper();
            JObject joRtnInfo = invoker.invokeInsuService(joInfo.ToString(), "患者信息编码转换");

            PatientInsuInfo piif = new PatientInsuInfo(joRtnInfo);
            piif.StartPosition = FormStartPosition.CenterScreen;
            try
            {
                if (piif.ShowDialog() == DialogResult.OK)
                {
                    JArray jaInsuInfos = JArray.Parse(JsonHelper.getDestValue(joOutput, "insuinfo"));
                    JArray jaIdetInfos = JArray.Parse(JsonHelper.getDestValue(joOutput, "idetinfo"));
                    // The form's insuInfoIndex chooses the entry. An index past the end of the
                    // array throws and is returned as exception JSON by the catch.
                    JObject joInsuInfo = (JObject)jaInsuInfos[piif.insuInfoIndex];
                    JObject joTidetInfo;
                    // When the reply has no identity entries an empty object is used, so
                    // selectedIdInfo is always present in the result.
                    if (jaIdetInfos.Count != 0)
                    {
                        joTidetInfo = (JObject)jaIdetInfos[piif.idInfoIndex];
                    }
                    else
                    {
                        joTidetInfo = new JObject();
                    }
                    // Certificate type and number are taken from Global.pat as set by readCard,
                    // and the area code is forced to the card's area code. JObject.Add throws if
                    // the chosen entry already holds either certificate field.
                    joInsuInfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    joInsuInfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    joInsuInfo["insuplc_admdvs"] = Global.pat.insuplc_admdvs;
                    // Inserting before output keeps the two selections ahead of the large payload
                    // in the text; joRtn has no other change.
                    joRtn.Property("output").AddBeforeSelf(new JProperty("selectedInsuInfo", joInsuInfo));
                    joRtn.Property("output").AddBeforeSelf(new JProperty("selectedIdInfo", joTidetInfo));
                    outparam = joRtn.ToString();
                    return 0;
                }
                else
                {
                    outparam = JsonHelper.setExceptionJson(-1, "门诊读卡", "收款员取消读卡").ToString();
                    return -1;
                }
            }
            catch (Exception ex)
            {
                outparam = JsonHelper.setExceptionJson(-1, "患者参保信息展示", ex.Message).ToString();
                return -1;
            }
        }
        /// <summary>
        /// Compares the name from the hospital system's patient record with the insurance name by
        /// exact, case-sensitive string equality. Any difference, even in spacing, fails with a
        /// message showing both names. A hospital-side failure returns the helper's text unchanged.
        /// </summary>
        public int checkName(string insuName, out string errMsg)
        {
            try
            {
                errMsg = "";
                string patBase;
                if (hIS.GetHisPatBaseInfo(out patBase) != 0)
                {
                    errMsg = patBase;
                    return -1;
                }
                string hisName = JsonHelper.getDestValue(JObject.Parse(patBase), "result.patName");
                if (!hisName.Equals(insuName))
                {
                    errMsg = "患者姓名(" + hisName + ")与参保人姓名(" + insuName + ")不一致，请检查！";
                    return -1;
                }
                return 0;
            }
            catch (Exception ex)
            {
                errMsg = "核对HIS与医保平台姓名一致性发生异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Copies identity fields from output.baseinfo and insurance fields from selectedInsuInfo
        /// into Global.pat. It must run on the text produced by showPatInfo, since only that text
        /// holds selectedInsuInfo.
        /// </summary>
        public int setGlobalPatAfaterShowPatInfo(string patInfo, out string errMsg)
        {
            errMsg = "";
            try
            {
                JObject jo = JObject.Parse(patInfo);
                Global.pat.certNO = JsonHelper.getDestValue(jo, "output.baseinfo.certno");
                Global.pat.psn_no = JsonHelper.getDestValue(jo, "output.baseinfo.psn_no");
                Global.pat.gend = JsonHelper.getDestValue(jo, "output.baseinfo.gend");
                Global.pat.brdy = JsonHelper.getDestValue(jo, "output.baseinfo.brdy");
                Global.pat.naty = JsonHelper.getDestValue(jo, "output.baseinfo.naty");
                Global.pat.age = JsonHelper.getDestValue(jo, "output.baseinfo.age");
                Global.pat.certType = JsonHelper.getDestValue(jo, "output.baseinfo.psn_cert_type");
                Global.pat.name = JsonHelper.getDestValue(jo, "output.baseinfo.psn_name");
                Global.pat.insuplc_admdvs = JsonHelper.getDestValue(jo, "selectedInsuInfo.insuplc_admdvs");
                Global.pat.psn_insu_date = JsonHelper.getDestValue(jo, "selectedInsuInfo.psn_insu_date");
                Global.pat.cvlserv_flag = JsonHelper.getDestValue(jo, "selectedInsuInfo.cvlserv_flag");
                Global.pat.balc = JsonHelper.getDestValue(jo, "selectedInsuInfo.balc");
                Global.pat.emp_name = JsonHelper.getDestValue(jo, "selectedInsuInfo.emp_name");
                Global.pat.psn_type = JsonHelper.getDestValue(jo, "selectedInsuInfo.psn_type");
                Global.pat.psn_insu_stas = JsonHelper.getDestValue(jo, "selectedInsuInfo.psn_insu_stas");
                Global.pat.insuType = JsonHelper.getDestValue(jo, "selectedInsuInfo.insutype");
                Global.pat.paus_insu_date = JsonHelper.getDestValue(jo, "selectedInsuInfo.paus_insu_date");
                return 0;
            }
            catch(Exception ex)
            {
                errMsg = "获取患者信息发生异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Builds the registration body from the hospital system's diagnoses and the cashier's
        /// choices on the registration form. The result is a JSON object with mdtrtinfo and
        /// diseinfo, or an error text. The diagnosis fetch and its parse sit outside the try, so a
        /// malformed diagnosis reply throws to the caller.
        /// </summary>
        public int showInPatRegisterForm(out string regInfo)
        {
            string diagnose;
            if (hIS.getPatDiagnoses(Global.pat, out diagnose) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", diagnose).ToString();
                return -1;
            }
            JObject jo = JObject.Parse(diagnose);
            JObject joRegister = new JObject();
            try
            {
                JArray jaDiagnoses = JArray.Parse(JsonHelper.getDestValue(jo, "diseinfo"));
                string mainDiagCode = "";
                string mainDiagName = "";
                JArray jaSelDiagnoses = new JArray();
                JArray jaAddDiagnoses = new JArray();
                JArray jaOpdDiagnoses = new JArray();
                //设置诊断类型
                for (int i = 0; i < jaDiagnoses.Count; i++)
                {
                    // Each diagnosis gets a readable diag_type_name for the four known diag_type
                    // values; other values get none.
                    string datp = JsonHelper.getDestValue((JObject)jaDiagnoses[i], "diag_type");
                    switch (datp)
                    {
                        case "1": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "西医主要诊断"; break;
                        case "2": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "西医其他诊断"; break;
                        case "3": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "中医主病诊断"; break;
                        case "4": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "中医主证诊断"; break;
                        default: break;
                    }
                    // A label must be set before the entry is copied into a bucket, because adding
                    // an entry that already has a parent to another array stores a copy, and later
                    // edits to jaDiagnoses would not reach it. An entry without diaTypeCode throws
                    // on ToString and ends in the catch.
                    if (jaDiagnoses[i]["diaTypeCode"].ToString() == "ADD")
                    {
                        jaAddDiagnoses.Add(jaDiagnoses[i]);
                    }
                    if (jaDiagnoses[i]["diaTypeCode"].ToString() == "OPD")
                    {
                        jaOpdDiagnoses.Add(jaDiagnoses[i]);
                    }
                }
                //有ADD类诊断时使用ADD类，否则使用OPD类
                if (jaAddDiagnoses.Count > 0)
                {
                    // ADD diagnoses replace OPD ones entirely when at least one exists. Example:
                    // two ADD and one OPD entry send only the two ADD entries.
                    jaSelDiagnoses = (JArray)jaAddDiagnoses.DeepClone();
                }
                else
                {
                    jaSelDiagnoses = (JArray)jaOpdDiagnoses.DeepClone();
                }
                // Sort numbers are rewritten as 1..n in the chosen order, so numbers sent by the
                // hospital system are discarded. An entry without maindiag_flag throws here.
                for (int i = 0; i < jaSelDiagnoses.Count; i++)
                {
                    jaSelDiagnoses[i]["diag_srt_no"] = i + 1;
                    if (jaSelDiagnoses[i]["maindiag_flag"].ToString() == "1")
                    {
                        mainDiagCode = jaSelDiagnoses[i]["diag_code"].ToString();
                        mainDiagName = jaSelDiagnoses[i]["diag_name"].ToString();
                    }
                }
                OutpatientRegistration rf = new OutpatientRegistration();
                // The settlement-way box is disabled because no settlement way is part of this
                // registration body.
                rf.dblkcbxSettelmentWay.Enabled = false;
                //循环寻找参保类型下拉框默认选项
                DataTable dtInsu = (DataTable)rf.dblkcbxInsuranceType.DataSource;
                // Preselects the insurance type whose Code equals Global.pat.insuType; if several
                // rows match, the last one wins, and if none matches the box stays empty with
                // rf.insuType unset.
                for (int i = 0; i < dtInsu.Rows.Count; i++)
                {
                    if (dtInsu.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        rf.dblkcbxInsuranceType.Text = dtInsu.Rows[i]["Name"].ToString();
                        rf.insuType = dtInsu.Rows[i]["Code"].ToString();
                    }
                }
                //循环寻找就诊类型下拉框默认选项
                DataTable dtmedtype = (DataTable)rf.dblkcbxMedicalType.DataSource;
                // The medical-type box is preset to code "21" when that row exists; the cashier's
                // final choice is read back from rf.med_type.
                for (int i = 0; i < dtmedtype.Rows.Count; i++)
                {
                    if (dtmedtype.Rows[i]["Code"].ToString() == "21")
                    {
                        rf.dblkcbxMedicalType.Text = dtmedtype.Rows[i]["Name"].ToString();
                        rf.med_type = dtmedtype.Rows[i]["Code"].ToString();
                    }
                }
     
                //dtDiagnose赋值
                rf.DtDiagnose = jaSelDiagnoses.ToObject<System.Data.DataTable>();
                // Only an OK result produces a body; any other result returns -1 with a cancel
                // message.
                if (rf.ShowDialog() == DialogResult.OK)
                {
                    string diseCode = rf.diseCodg;
                    string diseName = rf.diseName;
                    // The main diagnosis from HIS is used when the form left the code or name empty.
                    if (string.IsNullOrEmpty(rf.diseCodg))
                    {
                        diseCode = JsonHelper.getDestValue(jo, "mdtrtinfo.dscg_maindiag_code");
                    }
                    if (string.IsNullOrEmpty(rf.diseName))
                    {
                        diseName = JsonHelper.getDestValue(jo, "mdtrtinfo.dscg_maindiag_name");
                    }
                    JObject mdtrtinfo = new JObject();
                    mdtrtinfo.Add("psn_no", Global.pat.psn_no);
                    mdtrtinfo.Add("insutype", rf.insuType);
                    mdtrtinfo.Add("coner_name", JsonHelper.getDestValue(jo, "mdtrtinfo.coner_name"));
                    mdtrtinfo.Add("tel", JsonHelper.getDestValue(jo, "mdtrtinfo.tel"));
                    mdtrtinfo.Add("begntime", JsonHelper.getDestValue(jo, "mdtrtinfo.begntime"));
                    mdtrtinfo.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    mdtrtinfo.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    mdtrtinfo.Add("med_type", rf.med_type);
                    mdtrtinfo.Add("ipt_no", JsonHelper.getDestValue(jo, "mdtrtinfo.ipt_no"));
                    mdtrtinfo.Add("medrcdno", JsonHelper.getDestValue(jo, "mdtrtinfo.medrcdno"));
                    mdtrtinfo.Add("atddr_no", JsonHelper.getDestValue(jo, "mdtrtinfo.atddr_no"));
                    mdtrtinfo.Add("chfpdr_name", JsonHelper.getDestValue(jo, "mdtrtinfo.chfpdr_name"));
                    mdtrtinfo.Add("adm_diag_dscr", JsonHelper.getDestValue(jo, "mdtrtinfo.adm_diag_dscr"));
                    // The admission department code is fixed to "A10" while its name comes from
                    // the hospital record, so the two may describe different departments.
                    mdtrtinfo.Add("adm_dept_codg", "A10");
                    mdtrtinfo.Add("adm_dept_name", JsonHelper.getDestValue(jo, "mdtrtinfo.adm_dept_name"));
                    mdtrtinfo.Add("adm_bed", JsonHelper.getDestValue(jo, "mdtrtinfo.adm_bed"));
                    mdtrtinfo.Add("dscg_maindiag_code", JsonHelper.getDestValue(jo, "mdtrtinfo.dscg_maindiag_code"));
                    mdtrtinfo.Add("dscg_maindiag_name", JsonHelper.getDestValue(jo, "mdtrtinfo.dscg_maindiag_name"));
                    mdtrtinfo.Add("main_cond_dscr", JsonHelper.getDestValue(jo, "mdtrtinfo.main_cond_dscr"));
                    mdtrtinfo.Add("dise_codg", diseCode);
                    mdtrtinfo.Add("dise_name", diseName);
                    mdtrtinfo.Add("oprn_oprt_code", rf.oprn_oprt_code);
                    mdtrtinfo.Add("oprn_oprt_name", rf.oprn_oprt_name);
                    mdtrtinfo.Add("fpsc_no", JsonHelper.getDestValue(jo, "mdtrtinfo.fpsc_no"));
                    mdtrtinfo.Add("matn_type", JsonHelper.getDestValue(jo, "mdtrtinfo.matn_type"));
                    mdtrtinfo.Add("birctrl_type", JsonHelper.getDestValue(jo, "mdtrtinfo.birctrl_type"));
                    mdtrtinfo.Add("latechb_flag", JsonHelper.getDestValue(jo, "mdtrtinfo.latechb_flag"));
                    mdtrtinfo.Add("geso_val", JsonHelper.getDestValue(jo, "mdtrtinfo.geso_val"));
                    mdtrtinfo.Add("fetts", JsonHelper.getDestValue(jo, "mdtrtinfo.fetts"));
                    mdtrtinfo.Add("fetus_cnt", JsonHelper.getDestValue(jo, "mdtrtinfo.fetus_cnt"));
                    mdtrtinfo.Add("pret_flag", JsonHelper.getDestValue(jo, "mdtrtinfo.pret_flag"));
                    mdtrtinfo.Add("birctrl_matn_date", JsonHelper.getDestValue(jo, "mdtrtinfo.birctrl_matn_date"));
                    mdtrtinfo.Add("dise_type_code", JsonHelper.getDestValue(jo, "mdtrtinfo.dise_type_code"));
                    mdtrtinfo.Add("expContent", "");
                    // The insured area comes from the card read and the treatment area from the
                    // interface settings loaded at start-up.
                    mdtrtinfo.Add("insuplc_admdvs", Global.pat.insuplc_admdvs);
                    mdtrtinfo.Add("mdtrtarea_admvs", Global.inf.areaCode);
                    joRegister.Add("mdtrtinfo", mdtrtinfo);
                    joRegister.Add("diseinfo", jaSelDiagnoses);
                    regInfo = joRegister.ToString();
                    return 0;
                }
                else
                {
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch (Exception ex)
            {
                regInfo = "登记界面显示异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Shows the registration form in discharge mode and returns JSON with DischargeRegister
        /// (dscginfo and the ADD diagnoses) and Settlement (amounts from joSumFee and the form's
        /// choices). preSettlement sends these two parts to separate center services. funNO is not
        /// read in this method.
        /// </summary>
        public int showDischargeRegisterForm(string funNO, JObject joSumFee, JObject joHisRtnInfo, out string outParam)
        {
            outParam = "";
            try
            {
                JArray jaDiagnoses = JArray.Parse(JsonHelper.getDestValue(joHisRtnInfo, "diseinfo"));

                OutpatientRegistration rf = new OutpatientRegistration();
                rf.StartPosition = FormStartPosition.CenterScreen;
                // The insurance-type box starts enabled and is locked further down only when a
                // default was found.
                rf.dblkcbxInsuranceType.Enabled = true;
                //循环寻找参保类型下拉框默认选项
                DataTable dtInsu = (DataTable)rf.dblkcbxInsuranceType.DataSource;
                int rowIndex = 0;
                // rowIndex records the matching row but is not used after the loop.
                for (int i = 0; i < dtInsu.Rows.Count; i++)
                {
                    if (dtInsu.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        rowIndex = i;
                        rf.dblkcbxInsuranceType.Text = dtInsu.Rows[i]["Name"].ToString();
                        rf.insuType = dtInsu.Rows[i]["Code"].ToString();
                    }
                }
                //循环寻找就诊类型下拉框默认选项
                DataTable dtmedtype = (DataTable)rf.dblkcbxMedicalType.DataSource;
                // First preset uses the patient's own medical type from Global.pat.medType.
                for (int i = 0; i < dtmedtype.Rows.Count; i++)
                {
                    if (dtmedtype.Rows[i]["Code"].ToString() == Global.pat.medType)
                    {
                        rf.dblkcbxMedicalType.Text = dtmedtype.Rows[i]["Name"].ToString();
                        rf.med_type = dtmedtype.Rows[i]["Code"].ToString();
                    }
                }

                // This loop runs after the previous one, so when a "21" row exists it replaces the
                // patient's type; only without such a row does the earlier choice remain.
                for (int i = 0; i < dtmedtype.Rows.Count; i++)
                {
                    if (dtmedtype.Rows[i]["Code"].ToString() == "21")
                    {
                        rf.dblkcbxMedicalType.Text = dtmedtype.Rows[i]["Name"].ToString();
                        rf.med_type = dtmedtype.Rows[i]["Code"].ToString();
                    }
                }

                //循环寻找结算方式 医药费下拉框默认选项
                DataTable dtSetlWayType = (DataTable)rf.dblkcbxSettelmentWay.DataSource;
                //指定个人缴费
                for (int i = 0; i < dtSetlWayType.Rows.Count; i++)
                {
                    // Settlement way is preset to the row coded "01".
                    if (dtSetlWayType.Rows[i]["Code"].ToString() == "01")
                    {
                        rf.dblkcbxSettelmentWay.Text = dtSetlWayType.Rows[i]["Name"].ToString();
                        rf.psn_setlway = dtSetlWayType.Rows[i]["Code"].ToString();
                    }
                }

                // A box whose default was found is locked so the cashier cannot change it; a box
                // with no match stays editable.
                if (rf.dblkcbxInsuranceType.Text != "") rf.dblkcbxInsuranceType.Enabled = false;
                if (rf.dblkcbxMedicalType.Text != "") rf.dblkcbxMedicalType.Enabled = false;

                //主要诊断判断
                JArray jaAddDiagnoses = new JArray();
                string mainDiagCode = "";
                string mainDiagName = "";
                //设置诊断类型
                for (int i = 0; i < jaDiagnoses.Count; i++)
                {
                    string datp = JsonHelper.getDestValue((JObject)jaDiagnoses[i], "diag_type");
                    switch (datp)
                    {
                        case "1": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "西医主要诊断"; break;
                        case "2": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "西医其他诊断"; break;
                        case "3": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "中医主病诊断"; break;
                        case "4": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "中医主证诊断"; break;
                        default: break;
                    }
                    // Only ADD diagnoses are kept here; OPD entries are never used on this path,
                    // unlike showInPatRegisterForm.
                    if (jaDiagnoses[i]["diaTypeCode"].ToString() == "ADD")
                    {
                        jaAddDiagnoses.Add(jaDiagnoses[i]);
                    }
                }
                // Each kept diagnosis is renumbered from 1 and tagged with the current visit id
                // from Global.pat.mdtrtID.
                for (int i = 0; i < jaAddDiagnoses.Count; i++)
                {
                    jaAddDiagnoses[i]["diag_srt_no"] = i + 1;
                    if (jaAddDiagnoses[i]["maindiag_flag"].ToString() == "1")
                    {
                        mainDiagCode = jaAddDiagnoses[i]["diag_code"].ToString();
                        mainDiagName = jaAddDiagnoses[i]["diag_name"].ToString();
                    }
                    jaAddDiagnoses[i]["mdtrt_id"] = Global.pat.mdtrtID;
                }


                // An empty ADD list gives the form an empty table and sends an empty diseinfo.
                rf.DtDiagnose = jaAddDiagnoses.ToObject<DataTable>();
                if (rf.ShowDialog() == DialogResult.OK)
                {
                    string diseCode = rf.diseCodg;
                    string diseName = rf.diseName;
                    if (string.IsNullOrEmpty(rf.diseCodg))
                    {
                        diseCode = JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.dscg_maindiag_code");
                    }
                    if (string.IsNullOrEmpty(rf.diseName))
                    {
                        diseName = JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.dscg_maindiag_name");
                    }
                    JObject dscginfo = new JObject();
                    dscginfo.Add("mdtrt_id", Global.pat.mdtrtID);
                    dscginfo.Add("psn_no", Global.pat.psn_no);
                    dscginfo.Add("insutype", rf.insuType);
                    // The discharge time comes from Global.settl, filled by GetSettlementHisInfo
                    // for M5, Z4 or Z5, so that call must happen first or the field is whatever
                    // was stored last.
                    dscginfo.Add("endtime", Global.settl.hisDischargeTime);
                    dscginfo.Add("dise_codg", diseCode);
                    dscginfo.Add("dise_name", diseName);
                    dscginfo.Add("oprn_oprt_code", rf.oprn_oprt_code);
                    dscginfo.Add("oprn_oprt_name", rf.oprn_oprt_name);
                    dscginfo.Add("fpsc_no", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.fpsc_no"));
                    dscginfo.Add("matn_type", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.matn_type"));
                    dscginfo.Add("birctrl_type", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.birctrl_type"));
                    dscginfo.Add("latechb_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.latechb_flag"));
                    dscginfo.Add("geso_val", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.geso_val"));
                    dscginfo.Add("fetts", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.fetts"));
                    dscginfo.Add("fetus_cnt", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.fetus_cnt"));
                    dscginfo.Add("pret_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.pret_flag"));
                    dscginfo.Add("birctrl_matn_date", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.birctrl_matn_date"));
                    // cop_flag is filled from the hospital record's dise_type_code, and the
                    // discharge department code is the same fixed "A10" used for registration.
                    dscginfo.Add("cop_flag", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.dise_type_code"));
                    dscginfo.Add("dscg_dept_codg", "A10");
                    dscginfo.Add("dscg_dept_name", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_dept_name"));
                    dscginfo.Add("dscg_bed", JsonHelper.getDestValue(joHisRtnInfo, "mdtrtinfo.adm_bed"));
                    dscginfo.Add("dscg_way", "1");
                    dscginfo.Add("die_date", "");
                    dscginfo.Add("expContent", "");

                    JObject DischargeRegister = new JObject();
                    DischargeRegister.Add("dscginfo", dscginfo);
                    DischargeRegister.Add("diseinfo", jaAddDiagnoses);


                    JObject Settlement = new JObject();
                    Settlement.Add("psn_no", Global.pat.psn_no);
                    // The charge batch number is the admission id as text; uploadFeeToCenter
                    // stamps the same value on every fee line, which keeps fees and settlement
                    // matched.
                    Settlement.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    Settlement.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    Settlement.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    Settlement.Add("med_type", Global.pat.medType);
                    // Amounts are copied as text from the fee-sum reply: Sumamt, FullOwnPayAmount,
                    // OverLimitAmount and PreSelfPayAmount.
                    Settlement.Add("medfee_sumamt", JsonHelper.getDestValue(joSumFee, "data.Sumamt"));
                    Settlement.Add("psn_setlway", rf.psn_setlway);
                    Settlement.Add("mdtrt_id", Global.pat.mdtrtID);
                    Settlement.Add("acct_used_flag", rf.personAccountUsedFlag);
                    Settlement.Add("insutype", rf.insuType);
                    Settlement.Add("invono", "");
                    Settlement.Add("mid_setl_flag", "0");
                    Settlement.Add("fulamt_ownpay_amt", JsonHelper.getDestValue(joSumFee, "data.FullOwnPayAmount"));
                    Settlement.Add("overlmt_selfpay", JsonHelper.getDestValue(joSumFee, "data.OverLimitAmount"));
                    Settlement.Add("preselfpay_amt", JsonHelper.getDestValue(joSumFee, "data.PreSelfPayAmount"));
                    // dscgTime is the local clock at the moment OK is pressed, separate from
                    // endtime above.
                    Settlement.Add("dscgTime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    Settlement.Add("expContent", "");
                    Settlement.Add("minpacunt_drug_trac_cnt", Global.settl.minpacunt_drug_trac_cnt);
                    Settlement.Add("mcs_trac_cnt", Global.settl.mcs_trac_cnt);

                    JObject joParam = new JObject();
                    joParam.Add("DischargeRegister", DischargeRegister);
                    joParam.Add("Settlement", Settlement);
                    // errorCode 0 sits beside the two parts so callers can treat the text like
                    // other success results.
                    joParam.Add("errorCode", 0);
                    outParam = joParam.ToString();
                    return 0;
                }
                else
                {
                    outParam = "收款员取消结算";
                    return -1;
                }
            }
            catch (Exception ex)
            {
                outParam = "showDischargeRegisterForm 异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Builds the outpatient registration JSON: data for the registration call, mdtrtinfo,
        /// diseinfo with every diagnosis marked valid, and settlement. Unlike the inpatient form,
        /// all diagnoses are sent without the ADD/OPD filter. Medical type is preset to "11" and
        /// settlement way to "01".
        /// </summary>
        public int showOutPatRegisterForm(out string regInfo)
        {
            string diagnose;
            if (hIS.getPatDiagnoses(Global.pat, out diagnose) != 0)
            {
                regInfo = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", diagnose).ToString();
                return -1;
            }
            // The diagnosis reply is parsed before the try, so malformed text throws to the
            // caller.
            JObject jo = JObject.Parse(diagnose);
            JObject jsonResult = new JObject();
            try
            {
                JArray jaDiagnoses = JArray.Parse(JsonHelper.getDestValue(jo, "diseinfo"));
 
                OutpatientRegistration rf = new OutpatientRegistration();
                rf.StartPosition = FormStartPosition.CenterScreen;
                //循环寻找参保类型下拉框默认选项
                DataTable dtInsu = (DataTable)rf.dblkcbxInsuranceType.DataSource;
                for (int i = 0; i < dtInsu.Rows.Count; i++)
                {
                    if (dtInsu.Rows[i]["Code"].ToString() == Global.pat.insuType)
                    {
                        rf.dblkcbxInsuranceType.Text = dtInsu.Rows[i]["Name"].ToString();
                        rf.insuType = dtInsu.Rows[i]["Code"].ToString();
                    }
                }
                //循环寻找就诊类型下拉框默认选项
                DataTable dtmedtype = (DataTable)rf.dblkcbxMedicalType.DataSource;
                for (int i = 0; i < dtmedtype.Rows.Count; i++)
                {
                    if (dtmedtype.Rows[i]["Code"].ToString() == "11")
                    {
                        rf.dblkcbxMedicalType.Text = dtmedtype.Rows[i]["Name"].ToString();
                        rf.med_type = dtmedtype.Rows[i]["Code"].ToString();
                    }
                }

                //循环寻找结算方式下拉性默认选项
                DataTable dtsetl = (DataTable)rf.dblkcbxSettelmentWay.DataSource;
                for (int i = 0; i < dtsetl.Rows.Count; i++)
                {
                    if (dtsetl.Rows[i]["Code"].ToString() == "01")
                    {
                        rf.dblkcbxSettelmentWay.Text = dtsetl.Rows[i]["Name"].ToString();
                        rf.psn_setlway = dtsetl.Rows[i]["Code"].ToString();
                    }
                }

                //设置诊断类型
                for (int i = 0; i < jaDiagnoses.Count; i++)
                {
                    string datp = JsonHelper.getDestValue((JObject)jaDiagnoses[i], "diag_type");
                    switch (datp)
                    {
                        case "1": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "西医主要诊断"; break;
                        case "2": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "西医其他诊断"; break;
                        case "3": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "中医主病诊断"; break;
                        case "4": jaDiagnoses[i]["diag_type_name"] = new JObject(); jaDiagnoses[i]["diag_type_name"] = "中医主证诊断"; break;
                        default: break;
                    }
                }
                //dtDiagnose赋值
                rf.DtDiagnose = JArray.FromObject(jaDiagnoses).ToObject<System.Data.DataTable>();

                // Diagnosis labels are applied before the table is built, so the form shows them;
                // vali_flag is set only after OK and does not appear in the form.
                if (rf.ShowDialog() == DialogResult.OK)
                {
                    string diseCode = rf.diseCodg;
                    string diseName = rf.diseName;
                    if (string.IsNullOrEmpty(rf.diseCodg))
                    {
                        diseCode = JsonHelper.getDestValue(jo, "mdtrtinfo.dscg_maindiag_code");
                    }
                    if (string.IsNullOrEmpty(rf.diseName))
                    {
                        diseName = JsonHelper.getDestValue(jo, "mdtrtinfo.dscg_maindiag_name");
                    }
                    JObject dataobj = new JObject();

                    dataobj.Add("psn_no", Global.pat.psn_no);
                    dataobj.Add("insutype", rf.insuType);
                    // Registration start time is the local clock when OK is pressed, while
                    // mdtrtinfo.begntime below keeps the hospital record's time.
                    dataobj.Add("begntime", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));//当前
                    dataobj.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    dataobj.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    // The admission id is sent as the outpatient number and also as chrg_bchno in
                    // settlement.
                    dataobj.Add("ipt_otp_no", Global.pat.adm_Dr);//入院号或门诊号
                    dataobj.Add("atddr_no", JsonHelper.getDestValue(jo, "mdtrtinfo.atddr_no"));
                    dataobj.Add("dr_name", JsonHelper.getDestValue(jo, "mdtrtinfo.chfpdr_name"));
                    dataobj.Add("dept_code", "A10");
                    dataobj.Add("dept_name", JsonHelper.getDestValue(jo, "mdtrtinfo.adm_dept_name"));
                    dataobj.Add("expContent", "");
                    dataobj.Add("caty", "72");

                    jsonResult.Add("data", dataobj);

                    //诊断有效标志
                    for (int i = 0; i < jaDiagnoses.Count; i++)
                    {
                        // Every diagnosis is marked valid with "1"; jaDiagnoses is the same array
                        // shown in the form, so this also changes the shared entries.
                        jaDiagnoses[i]["vali_flag"] = "1";
                    }

                    JObject mdtrtinfo = new JObject();

                    mdtrtinfo.Add("mdtrt_id", Global.pat.mdtrtID);
                    mdtrtinfo.Add("psn_no", Global.pat.psn_no);
                    // Global.pat.medType is updated from the form before the settlement object
                    // reads it, so the settlement uses the cashier's choice; later steps such as
                    // uploadFeeToCenter also read this value.
                    Global.pat.medType = rf.med_type;
                    mdtrtinfo.Add("med_type", rf.med_type);
                    mdtrtinfo.Add("begntime", JsonHelper.getDestValue(jo, "mdtrtinfo.begntime"));
                    mdtrtinfo.Add("main_cond_dscr", JsonHelper.getDestValue(jo, "mdtrtinfo.main_cond_dscr"));
                    mdtrtinfo.Add("dise_codg", diseCode);
                    mdtrtinfo.Add("dise_name", diseName);
                    mdtrtinfo.Add("birctrl_type", JsonHelper.getDestValue(jo, "mdtrtinfo.birctrl_type"));
                    mdtrtinfo.Add("birctrl_matn_date", JsonHelper.getDestValue(jo, "mdtrtinfo.birctrl_matn_date"));
                    mdtrtinfo.Add("matn_type", JsonHelper.getDestValue(jo, "mdtrtinfo.matn_type"));
                    mdtrtinfo.Add("geso_val", JsonHelper.getDestValue(jo, "mdtrtinfo.geso_val"));
                    mdtrtinfo.Add("expContent", "");

                    JObject settlement = new JObject();
                    settlement.Add("psn_no", Global.pat.psn_no);
                    settlement.Add("mdtrt_cert_type", Global.pat.mdtrtcertType);
                    settlement.Add("mdtrt_cert_no", Global.pat.mdtrtcertNO);
                    settlement.Add("med_type", Global.pat.medType);
                    // The fee total is empty because no fees are known at registration time.
                    settlement.Add("medfee_sumamt", "");
                    settlement.Add("psn_setlway", rf.psn_setlway);
                    settlement.Add("mdtrt_id", Global.pat.mdtrtID);
                    settlement.Add("chrg_bchno", Global.pat.adm_Dr.ToString());
                    settlement.Add("acct_used_flag", rf.personAccountUsedFlag);
                    settlement.Add("insutype", rf.insuType);
                    settlement.Add("pub_hosp_rfom_flag", "");
                    settlement.Add("expContent", "");
                    settlement.Add("minpacunt_drug_trac_cnt", Global.settl.minpacunt_drug_trac_cnt);
                    settlement.Add("mcs_trac_cnt", Global.settl.mcs_trac_cnt);
                    
                    jsonResult.Add("mdtrtinfo", mdtrtinfo);
                    jsonResult.Add("diseinfo", jaDiagnoses);
                    jsonResult.Add("settlement", settlement);
                    regInfo = jsonResult.ToString();
                    return 0;
                }
                else
                {
                    regInfo = "收费员取消操作！";
                    return -1;
                }
            }
            catch (Exception ex)
            {
                regInfo = "登记界面显示异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// Runs the fee upload in three stages and reports which one failed: -1 hospital-side fee
        /// fetch, -2 code conversion, -3 center upload. outParam is reused between stages, so on
        /// failure it holds the text from the failing stage; on success it is the success word.
        /// </summary>
        public int uploadFee(string funNO, int singleCount,out string outParam)
        {
            outParam = "";
            //获取脚本格式费用明细并上传
            if (hIS.getHisFee(Global.pat, out outParam) != 0)
            {
                return -1;
            }
            JObject joHisFee = JObject.Parse(outParam);
            if (mIS.convertHisFeeWithInsuCode(joHisFee, out outParam) != 0)
            {
                return -2;
            }
            // The converted reply must carry a data array; a missing or non-array value throws,
            // and this method has no catch.
            JArray jaFeeDetail = JArray.Parse(JsonHelper.getDestValue(JObject.Parse(outParam), "data"));
            if (uploadFeeToCenter(funNO, singleCount, jaFeeDetail, out outParam) != 0)
            {
                return -3;
            }
            outParam = "成功";
            return 0;
        }
        /// <summary>
        /// Sends fee lines to the center in batches of at most singleCount and records each
        /// accepted batch through mIS.insertFee and mIS.updateFee. Batches already sent stay sent
        /// when a later one fails. singleCount of 0 makes the modulo divide by zero, which the
        /// catch returns as -1.
        /// </summary>
        public int uploadFeeToCenter(string funNO, int singleCount, JArray jaFeeDetail, out string outParam)
        {
            outParam = "";
            try
            {
                string strVal;
                JArray ja = new JArray();
                for (int i = 0; i < jaFeeDetail.Count; i++)
                {
                    // Every line, including skipped ones, is stamped with the admission id and
                    // medical type, changing the caller's array.
                    jaFeeDetail[i]["chrg_bchno"] = Global.pat.adm_Dr.ToString();
                    jaFeeDetail[i]["med_type"] = Global.pat.medType;//医疗类别
                    // Lines flagged "N" are left out of the upload. A line without validFlag
                    // throws on ToString and stops the whole upload.
                    if (jaFeeDetail[i]["validFlag"].ToString() != "N")
                    {
                        ja.Add(jaFeeDetail[i]);
                    }
                    if (ja.Count > 0 && ((i + 1) % singleCount == 0 || (i + 1) == jaFeeDetail.Count))
                    {
                        JObject FeeDetail = new JObject();
                        FeeDetail.Add("feedetail", ja);
                        JObject retv = invoker.invokeCenterService(funNO, FeeDetail);
                        if (JsonHelper.parseCenterRtnValue(retv, out strVal) != 0)
                        {
                            outParam = strVal;
                            return -1;
                        }
                        // The batch is stored locally only after the center accepts it, then
                        // updated with output.result from the center reply, which pairs the local
                        // rows with the center's result.
                        if(mIS.insertFee(ja, out strVal) != 0)
                        {
                            outParam += strVal;
                            return -1;
                        }
                        if (mIS.updateFee(JArray.Parse(JsonHelper.getDestValue(retv, "output.result")), out strVal) != 0)
                        {
                            outParam += strVal;
                            return -1;
                        }
                        // A fresh array starts the next batch, so a failed batch is never resent
                        // by this loop.
                        ja = new JArray();
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                outParam = "uploadFee 异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Builds a new Patients from the registration request for the given business type. Types
        /// without a body return an empty Patients. Parse errors, such as a non-numeric admID, are
        /// logged and swallowed, so the caller may receive a partly filled object with no error
        /// signal.
        /// </summary>
        public void GetRegPatInfo(string businessType, JObject joInparam, out Patients pat)
        {
            pat = new Patients();
            try
            {
                switch (businessType)
                {
                    case "M2": //普通住院登记 + 线上上传数据
                        break;
                    case "M2C": //线上上传数据
                        break;
                    case "Z0": //中心-入院登记
                        break;
                    case "Z2": //门诊登记
                        {
                            // Z2 reads from the patientInfo that showPatInfo produced, including
                            // its selectedInsuInfo entry.
                            pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                            pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_no");
                            pat.insuType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.insutype");
                            pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.insuplc_admdvs");
                            pat.mdtrtcertType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.mdtrt_cert_type");
                            pat.mdtrtcertNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.mdtrt_cert_no");
                            pat.name = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_name");
                            pat.psn_type = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.selectedInsuInfo.psn_type");
                            pat.certType = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.psn_cert_type");
                            pat.certNO = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.output.baseinfo.certno");
                            pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                            pat.card.SN = JsonHelper.getDestValue(joInparam, "params[0].patientInfo.cardinfo.card_sn");
                        }
                        break;
                    case "Z2C": //上传门诊登记信息到中心
                        {
                            // Z2C takes admission and visit ids from params[0] but the insured
                            // area from insuAdmObj.
                            pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                            pat.psn_no = JsonHelper.getDestValue(joInparam, "params[0].psn_no");
                            pat.mdtrtID = JsonHelper.getDestValue(joInparam, "params[0].mdtrt_id");
                            pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        }
                        break;
                    case "Z6": //中心-住院登记
                        break;
                    case "Z6C": //中心-住院登记
                        {
                            pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                            pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                            pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Logs the business type, the compressed request and the message; nothing is
                // rethrown.
                Global.writeLog("GetRegPatInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + ex.Message);
            }
        }
        /// <summary>
        /// Fills a new Patients for fee steps; only Z3 and Z3C set fields, and Z3 clears recordID.
        /// Exceptions are logged and swallowed as in GetRegPatInfo.
        /// </summary>
        public void GetFeeHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            pat = new Patients();
            try
            {
                switch (businessType)
                {
                    case "M3": //普通住院费用额度预警,普通门诊费用额度预警
                        break;
                    case "M3C": //取消住院额度预警
                        break;
                    case "Z3": //中心-门诊费用上传
                        {
                            pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                            pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                            pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                            pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                            pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                            pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                            pat.recordID = "";
                        }
                        break;
                    case "Z3C":
                        {
                            pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                            pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                            pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                            pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)
            {
                Global.writeLog("GetFeeHisInfo(" + businessType + ")", JsonHelper.Compress(joInparam), "PAT结构体设置异常：" + ex.Message);
            }
        }
        /// <summary>
        /// Fills a new Patients for settlement steps and, for M5, Z4 and Z5, the shared
        /// Global.settl stay data read by showDischargeRegisterForm. This method has no try, so
        /// parse failures throw to the caller.
        /// </summary>
        public void GetSettlementHisInfo(string businessType, JObject joInparam, out Patients pat)
        {
            pat = new Patients();
            switch (businessType)
            {
                case "M4": //住院结算 + 线上上传数据
                    break;
                case "M4C":  //线上上传数据 住院
                    break;
                case "M5":  //住院正式结算 + 线上上传数据
                    {
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        // Trace-code counts are copied as text and sent later in the settlement
                        // body; Z5 sets them too, Z4 does not.
                        Global.settl.minpacunt_drug_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.minpacunt_drug_trac_cnt"); //最小单位药品追溯码使用数 选填
                        Global.settl.mcs_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.mcs_trac_cnt");   //高值医用耗材追溯码使用数 选填
                        // Clears the area code on the shared Global.pat, not on the returned pat.
                        Global.pat.insuplc_admdvs = "";
                        // Empty day or visit counts become 0; text such as "12" becomes 12, while
                        // non-numeric text throws FormatException out of the method.
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        {
                            Global.settl.hospitalizationsDays = 0;
                        }
                        else
                        {
                            Global.settl.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")); //住院天数
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        {
                            Global.settl.hospitalizationsTimes = 0;
                        }
                        else
                        {
                            Global.settl.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));//住院次数
                        }
                        
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        {
                            Global.settl.hisAdmTime = "";
                        }
                        else
                        {
                            // Admission and discharge times are reparsed and written as
                            // "yyyy-MM-dd HH:mm:ss"; empty input leaves an empty string instead.
                            Global.settl.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); //住院时间
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        {
                            Global.settl.hisDischargeTime = "";
                        }
                        else
                        {
                            Global.settl.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); //出院时间
                        }
                        // The four stay values are logged separately after they are set.
                        Global.writeLog(Global.settl.hospitalizationsDays.ToString());
                        Global.writeLog(Global.settl.hospitalizationsTimes.ToString());
                        Global.writeLog(Global.settl.hisAdmTime.ToString());
                        Global.writeLog(Global.settl.hisDischargeTime.ToString());
                    }
                    break;
                case "M5C": //线上上传数据 
                    {
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    }
                    break;
                // Z4 reads the same stay data as M5 but takes identity from insuAdmObj and does
                // not touch trace counts.
                case "Z4": //中心-住院结算
                    {
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");

                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        {
                            Global.settl.hospitalizationsDays = 0;
                        }
                        else
                        {
                            Global.settl.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")); //住院天数
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        {
                            Global.settl.hospitalizationsTimes = 0;
                        }
                        else
                        {
                            Global.settl.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));//住院次数
                        }

                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        {
                            Global.settl.hisAdmTime = "";
                        }
                        else
                        {
                            Global.settl.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); //住院时间
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        {
                            Global.settl.hisDischargeTime = "";
                        }
                        else
                        {
                            Global.settl.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); //出院时间
                        }
                        Global.writeLog(Global.settl.hospitalizationsDays.ToString());
                        Global.writeLog(Global.settl.hospitalizationsTimes.ToString());
                        Global.writeLog(Global.settl.hisAdmTime.ToString());
                        Global.writeLog(Global.settl.hisDischargeTime.ToString());
                    }
                    break;
                case "Z4C": //线上上传数据 
                    {
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "params[0].admID"));
                        pat.recordID = JsonHelper.getDestValue(joInparam, "params[0].recordID");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                    }
                    break;
                // Z5 combines Z4's identity fields with M5's trace counts and stay data.
                case "Z5":  //中心-门诊结算
                    {
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");

                        Global.settl.minpacunt_drug_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.minpacunt_drug_trac_cnt"); //最小单位药品追溯码使用数 选填
                        Global.settl.mcs_trac_cnt = JsonHelper.getDestValue(joInparam, "insuAdmObj.mcs_trac_cnt");   //高值医用耗材追溯码使用数 选填
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")))
                        {
                            Global.settl.hospitalizationsDays = 0;
                        }
                        else
                        {
                            Global.settl.hospitalizationsDays = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inDays")); //住院天数
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes")))
                        {
                            Global.settl.hospitalizationsTimes = 0;
                        }
                        else
                        {
                            Global.settl.hospitalizationsTimes = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.inTimes"));//住院次数
                        }

                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")))
                        {
                            Global.settl.hisAdmTime = "";
                        }
                        else
                        {
                            Global.settl.hisAdmTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.admDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); //住院时间
                        }
                        if (string.IsNullOrEmpty(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")))
                        {
                            Global.settl.hisDischargeTime = "";
                        }
                        else
                        {
                            Global.settl.hisDischargeTime = Convert.ToDateTime(JsonHelper.getDestValue(joInparam, "insuAdmObj.disDateTime")).ToString("yyyy-MM-dd HH:mm:ss"); //出院时间
                        }
                        Global.writeLog(Global.settl.hospitalizationsDays.ToString());
                        Global.writeLog(Global.settl.hospitalizationsTimes.ToString());
                        Global.writeLog(Global.settl.hisAdmTime.ToString());
                        Global.writeLog(Global.settl.hisDischargeTime.ToString());
                    }
                    break;
                // Z5C reads identity and the settlement id from insuAdmObj without touching
                // Global.settl.
                case "Z5C":
                    {
                        pat.adm_Dr = int.Parse(JsonHelper.getDestValue(joInparam, "insuAdmObj.admID"));
                        pat.psn_no = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_no");
                        pat.mdtrtID = JsonHelper.getDestValue(joInparam, "insuAdmObj.mdtrt_id");
                        pat.insuplc_admdvs = JsonHelper.getDestValue(joInparam, "insuAdmObj.insuplc_admdvs");
                        pat.name = JsonHelper.getDestValue(joInparam, "insuAdmObj.psn_name");
                        pat.billID = JsonHelper.getDestValue(joInparam, "params[0].billID");
                        pat.settlID = JsonHelper.getDestValue(joInparam, "insuAdmObj.setl_id");
                    }
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Downloads a center directory file, saves it, extracts it under the working directory's
        /// Download folder and returns the save information with filePath set to the extracted
        /// location. Each failing step returns exception JSON with code -100 and a step name. The
        /// finally block logs input and result on every path.
        /// </summary>
        public JObject DownloadDirectory(string funNO, string inParam) 
        {
            string errMsg = "";
            JObject outPar = new JObject();
            try
            {
                JObject raw = cBus.DownDirecotry(funNO, inParam);
                if (JsonHelper.parseCenterRtnValue(raw, out errMsg) != 0)
                {
                    outPar = JsonHelper.setExceptionJson(-100, "下载异常", errMsg);
                    return outPar;
                }
                // The file name is read before saving because the extracted path is derived from
                // it.
                string filename = JsonHelper.getDestValue(raw, "output.filename");
                JObject joSaveFile = cBus.SaveFile(raw);
                if (JsonHelper.parseIrisRtnValue(joSaveFile, out errMsg) != 0)
                {
                    outPar = JsonHelper.setExceptionJson(-100, "保存文件异常", errMsg);
                    return outPar;
                }
                string zipfilePath = joSaveFile["filePath"].ToString();//下载文件路径
                string toPath = Environment.CurrentDirectory + @"\Download"; //解压文件路径
                // Drops the last four characters to name the extracted entry, for example
                // "dir_001.zip" gives "dir_001". A name shorter than four characters throws and
                // ends in the catch.
                string filePath = toPath + @"\" + filename.Substring(0, filename.Length - 4); //文件路径
                if (Common.tools.ExtractFile(zipfilePath, toPath, out errMsg) != 0)
                {
                    outPar = JsonHelper.setExceptionJson(-100, "提取文件", errMsg);
                    return outPar;
                }
                // The result is a copy of the save reply, so changing filePath leaves joSaveFile
                // as saved.
                outPar = (JObject)joSaveFile.DeepClone();//方法执行成功，下载文件的信息赋值个返回出参
                outPar["filePath"] = filePath;//获取文件夹绝对路径
                return outPar;
            }
            catch (Exception ex)
            {
                // errMsg may already hold text from an earlier step, so it is placed in front of
                // the full exception text.
                outPar = JsonHelper.setExceptionJson(-100, "下载中心目录", errMsg + ex.ToString());
                return outPar;
            }
            finally
            {
                Global.writeLog("HisMainBusiness.DownloadDirectory", inParam, outPar.ToString());
            }
        }
        /// <summary>
        /// Sends the caller's text to center service 1901 and returns the raw reply without
        /// checking its result code.
        /// </summary>
        public string downDictionary(string inParam)
        {
            JObject jo = invoker.invokeCenterService("1901", inParam);
            return jo.ToString();
        }
        /// <summary>
        /// Shows the settlement details form; OK returns 0 with an empty outParam, any other result
        /// returns a cancel message.
        /// </summary>
        public int showSettlementForm(JObject joSettlement, out string outParam)
        {
            outParam = "";
            try
            {
                SettlementInfo st = new SettlementInfo(joSettlement);
                st.StartPosition = FormStartPosition.CenterScreen;
                if (st.ShowDialog() == DialogResult.OK)
                {
                    return 0;
                }
                else
                {
                    outParam = "收款员取消";
                    return -1;
                }
            }
            catch(Exception ex)
            {
                outParam = "showSettlementForm 异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Runs service 2206 with joSettlement as data, converts the reply through mIS and shows
        /// it. Each failure is wrapped as exception JSON naming the step; nothing is stored in
        /// Global.
        /// </summary>
        public int preSettlement_OutPat(JObject joSettlement, out string outParam)
        {
            outParam = "";
            JObject jdata = new JObject();
            jdata.Add("data", joSettlement);
            JObject joRtn = invoker.invokeCenterService("2206", jdata);
            if (JsonHelper.parseCenterRtnValue(joRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }
            else if (mIS.convertSettlementWithInsuCode(joRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息转换", outParam).ToString();
                return -1;
            }
            else
            {
                JObject JBefSetlInfo = JObject.Parse(outParam);
                if (showSettlementForm(JBefSetlInfo, out outParam) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Full pre-settlement sequence. Fee sums and the stored registration fill Global.pat, then
        /// the card is read again and the discharge form is shown. Service 2402 is sent before
        /// funNO, then for 2303 the result goes to the hospital system, and the converted result is
        /// shown. Calls to the center are not undone if a later step or the final form fails. On
        /// success joSettlement is a copy of the form's JSON.
        /// </summary>
        public int preSettlement(string funNO, out JObject joSettlement, out string outParam)
        {
            joSettlement = new JObject();
            outParam = "";
            string feeInfo = "";
            string verRtn = "";
            if (mIS.getSumFee(out feeInfo) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "获取医保费用各项汇总金额", feeInfo).ToString();
                return -1;
            }
            JObject joFeeSum = JObject.Parse(feeInfo);
            int medAdmType;
            // Only "2206" selects the discharge lookup type 3; every other code, including "2303",
            // uses 1.
            if (funNO == "2206")      //如果是出院结算
            {
                medAdmType = 3;
            }
            else    //如果是门诊结算
            {
                medAdmType = 1;
            }
            if (mIS.queryRegisterInfo(medAdmType, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "查询患者云平台登记信息", outParam).ToString();
                return -1;
            }
            JObject joRegistInfo = JObject.Parse(outParam);
            // Both certificate fields and identity fields are filled from the same registration
            // entries, and psn_type copies insuType.
            Global.pat.medType = JsonHelper.getDestValue(joRegistInfo, "data.MedicalType");
            Global.pat.insuType = JsonHelper.getDestValue(joRegistInfo, "data.InsuType");
            Global.pat.mdtrtcertType = JsonHelper.getDestValue(joRegistInfo, "data.CertificateType");
            Global.pat.mdtrtcertNO = JsonHelper.getDestValue(joRegistInfo, "data.CertificateNO");
            Global.pat.certType = JsonHelper.getDestValue(joRegistInfo, "data.CertificateType");
            Global.pat.certNO = JsonHelper.getDestValue(joRegistInfo, "data.CertificateNO");
            Global.pat.psn_type = Global.pat.insuType;
            // readCard runs after those assignments and replaces the certificate type, number and
            // name with what the card read returns.
            if (readCard(out verRtn) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "readCard", verRtn).ToString();
                return -1;
            }
            string diagnose;
            if (hIS.getPatDiagnoses(Global.pat, out diagnose) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "getPatDiagnoses", diagnose).ToString();
                return -1;
            }
            JObject jo = JObject.Parse(diagnose);
            // On success outParam holds the form's JSON; the commercial-insurance branch below
            // writes only verRtn, so outParam still holds that JSON when it is parsed.
            if (showDischargeRegisterForm(funNO, joFeeSum, jo, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "展示出院预结算界面", outParam).ToString();
                return -1;
            }
            if (Global.pat.isCommercialInsurance)
            {
                if (cBus.UploadAdmSpecAttribute(out verRtn) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "就医特殊属性上传失败", verRtn).ToString();
                    return -1;
                }
            }
            JObject joForm = JObject.Parse(outParam);
            JObject settlement = JObject.Parse(JsonHelper.getDestValue(joForm, "Settlement"));
            JObject dischargeRegister = JObject.Parse(JsonHelper.getDestValue(joForm, "DischargeRegister"));

            // The discharge registration is sent first; if it fails, the settlement service is not
            // called.
            JObject jdischg = invoker.invokeCenterService("2402", dischargeRegister);
            if (JsonHelper.parseCenterRtnValue(jdischg, out verRtn) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "预结算失败：出院登记失败", verRtn).ToString();
                return -1;
            }
            JObject jdata = new JObject();
            jdata.Add("data", settlement);
            JObject joRtn = invoker.invokeCenterService(funNO, jdata);
            if (JsonHelper.parseCenterRtnValue(joRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                return -1;
            }
            // Only 2303 pushes setlinfo to the hospital system, along with the admission, record
            // and bill ids from Global.pat.
            if(funNO == "2303")
            {
                JObject setlinfo = JObject.Parse(JsonHelper.getDestValue(joRtn, "output.setlinfo"));
                JObject param = new JObject();
                param.Add("admID", Global.pat.adm_Dr);
                param.Add("recordID", Global.pat.recordID);
                param.Add("billID", Global.pat.billID);
                if (hIS.preSettlementInfo(param,setlinfo, out outParam) != 0)
                {
                    outParam = JsonHelper.setExceptionJson(-1, "出院预结算", outParam).ToString();
                    return -1;
                }
            }
            if (mIS.convertSettlementWithInsuCode(joRtn, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息转换", outParam).ToString();
                return -1;
            }
            JObject JBefSetlInfo = JObject.Parse(outParam);

            if (showSettlementForm(JBefSetlInfo, out outParam) != 0)
            {
                outParam = JsonHelper.setExceptionJson(-1, "结算信息展示", outParam).ToString();
                return -1;
            }
            // The returned object is the form's JSON, not the center's reply; the reply is used
            // here only for display.
            joSettlement = (JObject)joForm.DeepClone();
            return 0;
        }

        /// <summary>
        /// Attaches the hospital system's result object, with the center's setl_id added, to a copy
        /// of the center reply as hisInsuInfo. If that result already holds setl_id, Add throws and
        /// -1 is returned.
        /// </summary>
        public int returnToFrontEndAfterSettlement(JObject joCenterRtn, JObject joHisServieRtn, out string outParam)
        {
            outParam = "";
            try
            {
                JObject jsetl = JObject.Parse(JsonHelper.getDestValue(joHisServieRtn, "result"));
                jsetl.Add("setl_id", JsonHelper.getDestValue(joCenterRtn, "output.setlinfo.setl_id"));

                JObject joRtn = (JObject)joCenterRtn.DeepClone();
                joRtn.Add("hisInsuInfo", jsetl);
                outParam = joRtn.ToString();
                return 0;
            }
            catch(Exception ex)
            {
                outParam = "returnToFrontEndAfterSettlement：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Stores the patient's insurance record for this visit from the base info,
        /// selectedInsuInfo and selectedIdInfo, so its input must be the text produced by
        /// showPatInfo.
        /// </summary>
        public int insertPatCurInsuInfo(string patInfo, out string outparam)
        {
            outparam = "";
            try
            {
                JObject joRtn = JObject.Parse(patInfo);
                JObject joInsuInfo = JObject.Parse(JsonHelper.getDestValue(joRtn, "output.baseinfo"));
                JObject selectInsuInfo = JObject.Parse(JsonHelper.getDestValue(joRtn, "selectedInsuInfo"));
                JObject selectID = JObject.Parse(JsonHelper.getDestValue(joRtn, "selectedIdInfo"));

                if (mIS.insertPatCurInsuInfo(joInsuInfo, selectInsuInfo, selectID, out outparam) != 0) return -1; //插入患者该次就诊参保信息
                return 0;
            }
            catch (Exception ex)
            {
                outparam = "插入患者该次就诊参保信息失败：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Runs an audit through center service 3101 or 3102 and shows the returned findings for
        /// the operator to accept. It returns 0 when there is nothing to show, or when the operator
        /// presses OK, and -1 on cancel or failure with the text in outparam.
        /// </summary>
        public int PreAnalysis(string trig_scen, string inparam, out string outparam)
        {
            outparam = "";
            try
            {
                // For trig_scen "5" the caller's inparam is used as the base info; otherwise it is
                // fetched from the hospital system.
                if (trig_scen == "5")//入院审核
                {
                    outparam = inparam;
                }
                else
                {
                    if (hIS.PreAnalysis(out outparam) != 0)
                    {
                        return -1;
                    }
                }

                // The analysis helper loads the patient from that base info before building the
                // service input from Global.pat.
                PreAndInProcessAnalysis pai = new PreAndInProcessAnalysis(outparam);
                if (pai.setPatientByHisBaseInfo(out outparam) != 0)
                {
                    return -1;
                }
                outparam = pai.Get3101Inpar(trig_scen, Global.pat).ToString();

                JObject job = new JObject();
                // Scenes "2" and "4" use 3101; every other scene uses 3102.
                if (trig_scen == "4" || trig_scen == "2")
                {
                    job = invoker.invokeCenterService("3101", outparam);
                }
                else
                {
                    job = invoker.invokeCenterService("3102", outparam);
                }

                if (JsonHelper.parseCenterRtnValue(job, out outparam) != 0)
                {
                    return -1;
                }

                // An empty output with no error message means the service had nothing to report,
                // so no form is shown.
                if (JsonHelper.getDestValue(job, "output") == "{}" && JsonHelper.getDestValue(job, "err_msg") == "")
                {
                    return 0;
                }
                // A non-empty result array opens the review form; an empty one returns 0 without
                // showing it.
                JArray ja = JArray.Parse(JsonHelper.getDestValue(job, "output.result"));
                if (ja.HasValues)
                {
                    PreAndInProcessAnalysisForm paiaf = new PreAndInProcessAnalysisForm(job);
                    
                    if (paiaf.ShowDialog() == DialogResult.OK)
                    {
                        return 0;
                    }
                    else
                    {
                        outparam = "事前事中审核不通过，操作员取消!";
                        return -1;
                    }
                }
                return 0;
            }
            catch (Exception ex)
            {
                outparam = ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Same input building as PreAnalysis but always for scene "5" and service 3102, returning
        /// the parse result of the reply without showing any form.
        /// </summary>
        public int InProcessAnalysis(out string outparam)
        {
            outparam = "";
            try
            {
                if (hIS.PreAnalysis(out outparam) != 0)
                {
                    return -1;
                }

                PreAndInProcessAnalysis pai = new PreAndInProcessAnalysis(outparam);
                if (pai.setPatientByHisBaseInfo(out outparam) != 0)
                {
                    return -1;
                }
                outparam = pai.Get3101Inpar("5", Global.pat).ToString();  //5 入院审核

                JObject job = invoker.invokeCenterService("3102", outparam);

                return JsonHelper.parseCenterRtnValue(job, out outparam);
            }
            catch(Exception ex)
            {
                outparam = ex.Message;
                return -1;
            }
            finally
            {
                // Logs outparam in every case, whether it holds the center reply text or an error.
                Global.writeLog("InProcessAnalysis","",outparam);
            }
        }
    }
}
