/*
 * Helpers over Newtonsoft.Json that read values by path, serialize and flatten JSON, unwrap
 * platform replies, build outgoing request envelopes and turn replies into integer status codes.
 * The envelope builders read shared state in Variables.Global (inf, user, pat, curEvt). They also
 * write back to it: each regenerates curEvt.msgid, and some fill pat.insuplc_admdvs or inf.cainfo.
 * So that state must be loaded before any builder runs. The reply parsers return a status code,
 * put the message in an out parameter and return -1 when an exception is caught. Most of them read
 * through getDestValue, where a missing path comes back as "".
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DordaVik.Common;
using SM2Crypto.Lib;

namespace DordaVik.Helper
{
    public class JsonHelper
    {
        /// <summary>
        /// The "$." prefix makes destPath a JSONPath from the root, so "a.b[0]" works as well as a
        /// plain key. Objects and arrays come back as indented JSON text; string values come back
        /// without quotes. A missing path is logged and yields "", so callers cannot tell it apart
        /// from a present empty string.
        /// </summary>
        public static string getDestValue(JObject jo, string destPath)
        {
            JToken jtoken = jo.SelectToken("$." + destPath);

            if (jtoken != null)
            {
                return jtoken.ToString();
            }
            else
            {
                Variables.Global.writeLog(destPath + "的JToken属性值为空");
                return "";
            }
        }

        /// <summary>
        /// When missingNull is true, properties whose value is null are left out. The output is
        /// indented either way.
        /// </summary>
        public static string toJsonString(object obj, bool missingNull)
        {
            var settings = new JsonSerializerSettings();

            if (missingNull)
            {
                settings.NullValueHandling = NullValueHandling.Ignore;
            }

            return JsonConvert.SerializeObject(obj, Formatting.Indented, settings);
        }

        /// <summary>
        /// Without a target type the result is whatever JSON.NET builds from the text, such as a
        /// JObject for an object or a JArray for an array.
        /// </summary>
        public static object toObject(string json)
        {
            return JsonConvert.DeserializeObject(json);
        }

        public static T toObject<T>(JObject joObject)
        {
            return joObject.ToObject<T>();
        }

        /// <summary>
        /// Expected reply shape for getResult. result is typed object, so after conversion it holds
        /// the raw JObject or JArray to be inspected.
        /// </summary>
        class Response
        {
            public string errorCode { get; set; }
            public string errorMessage { get; set; }
            public object result { get; set; }
        }

        /// <summary>
        /// Only an errorCode of exactly "0" gives a value. If result is an object with a non-empty
        /// "rows" array, rows is converted, so T must be a collection type there. Any other object
        /// is converted whole. For an array result only the first element is used, e.g.
        /// [{"a":1},{"a":2}] gives T built from {"a":1}. Every other case returns default(T).
        /// </summary>
        public static T getResult<T>(JObject response)
        {
            Response reply = response.ToObject<Response>();

            if (reply.errorCode == "0")
            {
                // This is an exact type test, and a null result fails both branches and falls
                // through to default(T).
                if (reply.result?.GetType() == typeof(JObject))
                {
                    var result = (JObject)reply.result;
                    // A missing "rows" key gives null, which the ?. check below treats like an
                    // empty array.
                    JArray rows = result.Value<JArray>("rows");

                    if (rows?.Count > 0)
                    {
                        return rows.ToObject<T>();
                    }
                    else
                    {
                        return result.ToObject<T>();
                    }
                }
                else if (reply.result?.GetType() == typeof(JArray))
                {
                    var r = (JArray)reply.result;

                    if (r?.Count > 0)
                    {
                        return r[0].ToObject<T>();
                    }
                }
            }
            return default(T);
        }

        /// <summary>
        /// This overload always drops nulls.
        /// </summary>
        public static string toJsonString(object obj)
        {
            return toJsonString(obj, true);
        }
        /// <summary>
        /// 获取JProperty节点全部属性
        /// </summary>
        /// <param name="jo"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string getDestProperty(JObject jo, string propertyName)
        {
            // Only a top-level property with this exact name is found. Its "name": value text is
            // wrapped in braces, so the result parses as a one-property object: property a with
            // value 1 gives { "a": 1}.
            JProperty jpro = jo.Property(propertyName);

            if (jpro != null)
            {
                string sdr = jpro.ToString();
                string s = "{ " + sdr + "}";
                return s;
            }
            else
            {
                Variables.Global.writeLog(propertyName + "的JProperty属性值为空");
                return "";
            }
        }
        /// <summary>
        /// 去掉字符串中的换行符、回车符
        /// </summary>
        /// <param name="json"></param>
        /// <returns></returns>
        public static string Compress(string json)
        {
            // Scans the text one character at a time and drops whitespace only outside string
            // literals. For example, {"a" : "b c"} followed by CRLF becomes {"a":"b c"}.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // quote is true while the scan is inside a string literal; whitespace seen then is
            // kept.
            bool quote = false;
            using (System.IO.StringReader sr = new System.IO.StringReader(json))
            {
                int i = -1;
                // pc is the previous character. Because it is reset after a backslash pair, the
                // value "x\\" ends with a quote that counts as closing.
                int pc = -1;
                while ((i = sr.Read()) > -1)
                {
                    // "\""
                    // ESC -> 转义
                    // " -> 未转义
                    if (pc != '\\' && i == '"')
                    {
                        if (!quote)
                        {
                            quote = true;
                        }
                        else
                        {
                            quote = false;
                        }
                    }

                    if (!char.IsWhiteSpace((char)i) || quote)
                    {
                        sb.Append((char)i);
                    }

                    // An escaped backslash escapes nothing after it.
                    pc = (pc == '\\' && i == '\\') ? -1 : i;
                }
            }

            return sb.ToString();
        }
        /// <summary>
        ///  去掉JObject中所有的换行符、回车符，符合医保返回字符串要求
        /// </summary>
        /// <param name="jsonObj"></param>
        /// <returns></returns>
        public static string Compress(JObject jsonObj)
        {
            // Serializing with no formatting already gives single-line JSON, so no character scan
            // is needed for a JObject.
            return JsonConvert.SerializeObject(jsonObj);
        }

        /// <summary>
        /// The message reads eventName, then "提示：", then the error text. Callers pass names ending
        /// in ":", e.g. "setIrisInpar:".
        /// </summary>
        public static JObject setExceptionJson(int errorCode, string eventName, string errorMessage)
        {
            dynamic jo = new JObject();

            jo.errorCode = errorCode;
            jo.errorMessage = eventName + "提示：" + errorMessage;
            return jo;
        }

        /// <summary>
        /// Builds the center envelope with input always sent as plain JSON and header fields copied
        /// from Variables.Global. The new msgid overwrites curEvt.msgid for the whole program.
        /// </summary>
        public static string setCenterInpar_plain(string infno, string input)
        {
            dynamic jo = new JObject();

            jo.infno = infno;
            // msgid is hospitalNO followed by local time as yyyyMMddHHmmssffff, an 18-digit stamp
            // to ten-thousandths of a second.
            Variables.Global.curEvt.msgid = Variables.Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Variables.Global.curEvt.msgid;
            jo.mdtrtarea_admvs = Variables.Global.inf.areaCode;
            jo.insuplc_admdvs = Variables.Global.pat.insuplc_admdvs;
            jo.recer_sys_code = Variables.Global.inf.recivedSystem;
            jo.dev_safe_info = Variables.Global.inf.dev_safe_info;
            jo.cainfo = Variables.Global.inf.cainfo;
            jo.signtype = Variables.Global.inf.signatureType;
            jo.infver = Variables.Global.inf.version;
            jo.opter_type = Variables.Global.user.type;
            jo.opter = Variables.Global.user.ID;
            jo.opter_name = Variables.Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Variables.Global.inf.hospitalNO;
            jo.fixmedins_name = Variables.Global.inf.hospitalName;
            jo.sign_no = Variables.Global.curEvt.signno;

            // input must be a JSON object; an array text fails the JObject cast and throws to the
            // caller.
            var joInput = (JObject)JsonConvert.DeserializeObject(input);

            jo.Add("input", JObject.FromObject(joInput));

            return jo.ToString();
        }

        /// <summary>
        /// Differs from the string overload by adding dev_no from inf.dev_no and by attaching
        /// joInput without reparsing.
        /// </summary>
        public static string setCenterInpar_plain(string infno, JObject joInput)
        {
            dynamic jo = new JObject();

            jo.infno = infno;
            Variables.Global.curEvt.msgid = Variables.Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Variables.Global.curEvt.msgid;
            jo.mdtrtarea_admvs = Variables.Global.inf.areaCode;
            jo.insuplc_admdvs = Variables.Global.pat.insuplc_admdvs;
            jo.recer_sys_code = Variables.Global.inf.recivedSystem;
            jo.dev_no = Variables.Global.inf.dev_no;
            jo.dev_safe_info = Variables.Global.inf.dev_safe_info;
            jo.cainfo = Variables.Global.inf.cainfo;
            jo.signtype = Variables.Global.inf.signatureType;
            jo.infver = Variables.Global.inf.version;
            jo.opter_type = Variables.Global.user.type;
            jo.opter = Variables.Global.user.ID;
            jo.opter_name = Variables.Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Variables.Global.inf.hospitalNO;
            jo.fixmedins_name = Variables.Global.inf.hospitalName;
            jo.sign_no = Variables.Global.curEvt.signno;

            jo.Add("input", joInput);

            return jo.ToString();
        }

        /// <summary>
        /// Same header as the plain builder, but recer_sys_code, signtype and infver are fixed
        /// values. IsNeedEncrypt(infno) picks the body: either plain nested JSON or a signed,
        /// encrypted string.
        /// </summary>
        public static string setCenterInpar(string infno, string input)
        {          
            dynamic jo = new JObject();

            jo.infno = infno;
            Variables.Global.curEvt.msgid = Variables.Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Variables.Global.curEvt.msgid;
            jo.mdtrtarea_admvs = Variables.Global.inf.areaCode;
            // Only an empty string is replaced. The area code is written back into
            // Variables.Global.pat, so later envelopes for this patient reuse it.
            if(Variables.Global.pat.insuplc_admdvs == "")
            {
                Variables.Global.pat.insuplc_admdvs = Variables.Global.inf.areaCode;
            }
            jo.insuplc_admdvs = Variables.Global.pat.insuplc_admdvs;

            jo.recer_sys_code = "heb";
            jo.dev_safe_info = Variables.Global.inf.dev_safe_info;
            jo.cainfo = Variables.Global.inf.cainfo;
            jo.signtype = "SM2";
            jo.infver = "v1.0";
            jo.opter_type = Variables.Global.user.type;
            jo.opter = Variables.Global.user.ID;
            jo.opter_name = Variables.Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Variables.Global.inf.hospitalNO;
            jo.fixmedins_name = Variables.Global.inf.hospitalName;
            jo.sign_no = Variables.Global.curEvt.signno;
            var joInput = (JObject)JsonConvert.DeserializeObject(input);

            if (Variables.Global.IsNeedEncrypt(infno) == false)
            {
                // Unencrypted calls send an empty cainfo, whatever inf.cainfo holds.
                jo.cainfo = "";
                jo.Add("input", JObject.FromObject(joInput));
            }
            else
            {
                FensaVoEncrypt encrypt = new DordaVik.Common.FensaVoEncrypt();
                // The signature covers the caller's input text exactly as passed, whitespace
                // included. It is stored in inf.cainfo, which the plain builders later copy into
                // their headers.
                Variables.Global.inf.cainfo = encrypt.Signature(input);
                jo.cainfo = Variables.Global.inf.cainfo;
                string jsonData = encrypt.Encrypt(input);
                // Here input becomes a ciphertext string, not an object, with CRLF pairs removed.
                jo.input = jsonData.Replace("\r\n", "");
            }
            

            return jo.ToString();
        }

        /// <summary>
        /// Unlike the string overload, dev_no comes from curEvt.mac and signtype is empty. The
        /// signed and encrypted text is joInput.ToString(), which is indented JSON.
        /// </summary>
        public static string setCenterInpar(string infno, JObject joInput)
        {
            dynamic jo = new JObject();

            jo.infno = infno;
            Variables.Global.curEvt.msgid = Variables.Global.inf.hospitalNO + DateTime.Now.ToString("yyyyMMddHHmmssffff");
            jo.msgid = Variables.Global.curEvt.msgid;
            jo.mdtrtarea_admvs = Variables.Global.inf.areaCode;
            if (Variables.Global.pat.insuplc_admdvs == "")
            {
                Variables.Global.pat.insuplc_admdvs = Variables.Global.inf.areaCode;
            }
            jo.insuplc_admdvs = Variables.Global.pat.insuplc_admdvs;
            jo.recer_sys_code = "HEB";
            jo.dev_no = Variables.Global.curEvt.mac;
            jo.dev_safe_info = Variables.Global.inf.dev_safe_info;
            jo.cainfo = Variables.Global.inf.cainfo;
            jo.signtype = "";
            jo.infver = "v1.0";
            jo.opter_type = Variables.Global.user.type;
            jo.opter = Variables.Global.user.ID;
            jo.opter_name = Variables.Global.user.name;
            jo.inf_time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            jo.fixmedins_code = Variables.Global.inf.hospitalNO;
            jo.fixmedins_name = Variables.Global.inf.hospitalName;
            jo.sign_no = Variables.Global.curEvt.signno;
            if (Variables.Global.IsNeedEncrypt(infno) == false)
            {
                jo.cainfo = "";
                jo.Add("input", JObject.FromObject(joInput));
            }
            else
            {
                FensaVoEncrypt encrypt = new DordaVik.Common.FensaVoEncrypt();
                // Signature and Encrypt each call joInput.ToString() separately; both calls give
                // the same indented text, so they cover identical bytes.
                Variables.Global.inf.cainfo = encrypt.Signature(joInput.ToString());
                jo.cainfo = Variables.Global.inf.cainfo;
                string jsonData = encrypt.Encrypt(joInput.ToString());
                jo.input = jsonData.Replace("\r\n", "");
            }

                return jo.ToString();
        }
        /// <summary>
        /// 处方流转拼接入参
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string setCenterInparPresCirNew(JObject data)
        {
            //时间戳
            var timestamp = ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds).ToString();

            // timestamp is whole milliseconds since the Unix epoch in UTC. It also becomes
            // curEvt.msgid for this request.
            Variables.Global.curEvt.msgid = timestamp;

            // The outer envelope holds only header fields. data itself is sent as encData, which
            // SMUtil.encrypt produces from its compact text using the appid and secretKey.
            JObject jo = new JObject();
            jo.Add("appId", Variables.Global.inf.PresCir.appid);
            jo.Add("encType", "SM4");
            jo.Add("signType", "SM2");
            jo.Add("timestamp", timestamp);

            //加密data
            var encData = SMUtil.encrypt(JsonConvert.SerializeObject(data, Formatting.None), Variables.Global.inf.PresCir.appid, Variables.Global.inf.PresCir.secretKey);

            //签名
            var json = JObject.Parse(JsonConvert.SerializeObject(jo, Formatting.None));
            // json is a separate copy parsed from jo's compact text, so adding the plaintext data
            // here does not change jo. The signature therefore covers the header plus the
            // plaintext data, not the ciphertext.
            json.Add("data", data);

            string strSign = SMUtil.sign(json, Variables.Global.inf.PresCir.secretKey, Variables.Global.inf.PresCir.privateKey);

            Variables.Global.writeLog("签名结果：\r\n" + strSign);

            // encData and signData are added only after signing, so neither is part of the signed
            // content.
            jo.Add("encData", encData);
            jo.Add("signData", strSign);

            // joLog exists only for the log. Its signData holds the object that was signed and its
            // encData holds the plaintext data, not the values actually sent.
            dynamic joLog = new JObject();
            joLog.appId = Variables.Global.inf.PresCir.appid;
            joLog.timestamp = timestamp;
            joLog.encType = "SM4";
            joLog.signType = "SM2";
            joLog.signData = json.ToString();
            joLog.encData = data.ToString();

            Variables.Global.writeLog("加密前报文：\r\n" + joLog.ToString() + "\r\n" + "加密后报文：" + "\r\n" + JsonConvert.SerializeObject(jo, Formatting.None));

            return jo.ToString();
        }

        /// <summary>
        /// Produces {code, params:[joParam], session} with the session taken from curEvt.jaSession.
        /// Any exception becomes an errorCode -1 object instead of propagating, so callers must
        /// check errorCode.
        /// </summary>
        public static JObject setIrisInpar(string code, JObject joParam)
        {
            try
            {
                dynamic jsonResult = new JObject();
                jsonResult.code = code;

                var jsonArry = new JArray();
                jsonArry.Add(joParam);
                jsonResult.Add("params", JArray.FromObject(jsonArry));

                jsonResult.Add("session", Variables.Global.curEvt.jaSession);
                return jsonResult;
            }
            catch(Exception ex)
            {
                return setExceptionJson(-1, "setIrisInpar:", ex.Message);
            }
            
        }

        /// <summary>
        /// The array is used as params unchanged; errors are reported the same way as in the
        /// single-object overload.
        /// </summary>
        public static JObject setIrisInpar(string code, JArray jaParams)
        {
            try
            {
                dynamic jsonResult = new JObject();
                jsonResult.code = code;

                jsonResult.Add("params", jaParams);

                jsonResult.Add("session", Variables.Global.curEvt.jaSession);
                return jsonResult;
            }
            catch (Exception ex)
            {
                return setExceptionJson(-1, "setIrisInpar:", ex.Message);
            }

        }

        /// <summary>
        /// Checks in priority order. Any non-empty errcode, even "0", returns -1 with message.
        /// Otherwise any non-empty errorCode returns -2 with errorMessage. Otherwise code is
        /// parsed, so {"code":"200","message":"ok"} returns 200. A missing or non-numeric code
        /// makes int.Parse throw, which is caught and returns -1.
        /// </summary>
        public static int parseCenterRtnValuePresCir(JObject joRtn, out string errorMsg)
        {
            try
            {
                // Both keys are always read, so a normal reply logs each absent one through
                // getDestValue.
                var errcode = getDestValue(joRtn, "errcode");
                var errorCode = getDestValue(joRtn, "errorCode");
                if (errcode != "")
                {
                    errorMsg = getDestValue(joRtn, "message");
                    return -1;
                }
                else if (errorCode != "")
                {
                    errorMsg = getDestValue(joRtn, "errorMessage");
                    return -2;
                }

                errorMsg = getDestValue(joRtn, "message");


                return int.Parse(getDestValue(joRtn, "code"));
            }
            catch (Exception ex)
            {
                errorMsg = "解析中心返参发生异常：" + ex.Message;
                return -1;
            }
        }

        /// <summary>
        /// 解析中心返回数据
        /// </summary>
        /// <param name="joRtn"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public static int parseCenterRtnValue(JObject joRtn, out string errorMsg)
        {
            // Presence is tested with the indexer first, so absent keys are not logged. Order:
            // errcode gives -1 with errmsg, errorCode gives -2, and code, even "0", gives -3 with
            // message. Only when none is present is infcode parsed with err_msg as the message.
            // {"infcode":0} returns 0, while a missing infcode returns -1 through the catch.
            try
            {
                var errcode = "";
                var errorCode = "";
                var code = "";
                if (joRtn["code"] != null)
                {
                    code = getDestValue(joRtn, "code");
                }

                if (joRtn["errcode"] != null)
                {
                    errcode = getDestValue(joRtn, "errcode");
                }

                if (joRtn["errorCode"] != null)
                {
                    errorCode = getDestValue(joRtn, "errorCode");
                }

                if (errcode != "")
                {
                    errorMsg = getDestValue(joRtn, "errmsg");
                    return -1;
                }
                else if(errorCode != "")
                {
                    errorMsg = getDestValue(joRtn, "errorMessage");
                    return -2;
                }
                else if(code != "")
                {
                    errorMsg = getDestValue(joRtn, "message");
                    return -3;
                }

                errorMsg = getDestValue(joRtn, "err_msg");


                return int.Parse(getDestValue(joRtn, "infcode"));
            }
            catch(Exception ex)
            {
                errorMsg = "解析中心返参发生异常：" + ex.Message;
                return -1;
            }
        }

        
        /// <summary>
        /// 解析中心返回数据
        /// </summary>
        /// <param name="joRtn"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public static int parseRealNameRtnValue(JObject joRtn, out string errorMsg)
        {
            // A missing code returns -1 at once. Once code is found, msg becomes the message; "1"
            // and "2" map to 0, and "0" or any other value maps to -1.
            try
            {
                string sCode = "";
                errorMsg = "";
                if (joRtn["code"] != null)
                {
                    sCode = getDestValue(joRtn, "code");
                }
                else
                {
                    errorMsg = "未找到code节点";
                    return -1;
                }
                errorMsg = getDestValue(joRtn, "msg");

                if (sCode == "0")
                {
                    return -1;
                }
                else if (sCode=="1")
                {
                    return 0;
                }
                else if (sCode == "2")
                {
                    return 0;
                }


                return -1;
            }
            catch (Exception ex)
            {
                errorMsg = "解析中心返参发生异常：" + ex.Message;
                return -1;
            }
        }
        /// <summary>
        /// Wraps a result as {errorCode, errorMessage, result}, the shape parseIrisRtnValue and
        /// getResult read.
        /// </summary>
        public static JObject setIrisReturnValue(int errorCode, string errorMessage, JObject joResult)
        {
            try
            {
                dynamic jo = new JObject();

                jo.errorCode = errorCode;
                jo.errorMessage = errorMessage;
                jo.Add("result", joResult);

                return jo;
            }
            catch (Exception ex)
            {
                return setExceptionJson(-1, "setIrisReturnValue:", ex.Message);
            }

        }

        /// <summary>
        /// errorMsg is read before parsing, so a missing or non-integer errorCode replaces it with
        /// the exception text and returns -1.
        /// </summary>
        public static int parseIrisRtnValue(JObject joRtn, out string errorMsg)
        {
            try
            {
                errorMsg = getDestValue(joRtn, "errorMessage");

                int errorCode = int.Parse(getDestValue(joRtn, "errorCode"));

                return errorCode;
            }
            catch (Exception ex)
            {
                errorMsg = "解析Iris返参发生异常：" + ex.Message;
                return -1;
            }            
        }

        /// <summary>
        /// 解析平台业务返回值（errorCode、errorMessage）
        /// </summary>
        public static int parseBusinessJson(JObject joRtn, out string errorMsg)
        {
            // Same as parseIrisRtnValue.
            return parseIrisRtnValue(joRtn, out errorMsg);
        }

        /// <summary>
        /// 解析中心返回值（infcode、err_msg）
        /// </summary>
        public static int parseCenterJson(JObject joRtn, out string errorMsg)
        {
            // Same as parseCenterRtnValue, with its full key order, not just infcode.
            return parseCenterRtnValue(joRtn, out errorMsg);
        }

        public static string getJsonValue(JObject jo, string destPath)
        {
            return getDestValue(jo, destPath);
        }

        /// <summary>
        /// 解析中心返回Json数据，JObject与string类型返回值格式不同
        /// </summary>
        /// <param name="json"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public static int parseCenterReturnJson(JObject json, out string errorMsg)
        {
            // Reads through the indexer, not getDestValue. A missing infcode throws and returns -1
            // with the text "parseCenterReturnJson" joined directly to the exception message.
            // err_msg is read only when infcode is non-zero, and the return is infcode parsed as
            // an int.
            try
            {
                errorMsg = "";

                if (int.Parse(json["infcode"].ToString()) != 0)
                {
                    errorMsg = ( json["err_msg"].ToString());
                }
                return int.Parse(json["infcode"].ToString());
            }
            catch(Exception ex)
            {
                errorMsg = "parseCenterReturnJson" + ex.Message;
                return -1;
            }           
        }
    }
}
