/*
 * Posts JSON over HTTP for three kinds of callers: the IRIS services (HIS and insurance platform,
 * addressed from Global.hisConfig or Global.insuConfig), the insurance centre at
 * Global.inf.centerURL, and the real-name service at Global.inf.cardURL. Every public method goes
 * through the private post. Each catches exceptions from its try block and returns an error
 * JObject instead of throwing. Each logs the request and the reply text in finally, so an entry is
 * written on success and failure alike. The error shapes differ: IRIS and download calls use
 * setExceptionJson, centre calls use infcode -1 with err_msg, and the real-name call uses code
 * "-1" with msg.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    /// <summary>
    /// 调用 HIS、医保平台（IRIS）服务及医保中心服务
    /// </summary>
    public partial class InvokeHelper
    {
        /// <summary>
        /// 以 POST 方式发送 JSON，返回响应字节
        /// </summary>
        private byte[] post(string url, string data, string authorization, out string contentType)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            byte[] postData = Encoding.UTF8.GetBytes(data);
            req.Method = "POST";
            req.ContentType = "application/json";
            // ContentLength is the UTF-8 byte count, not the string length; "医保" is 2 characters
            // but 6 bytes.
            req.ContentLength = postData.Length;
            if (!string.IsNullOrEmpty(authorization))
            {
                req.Headers.Add("Authorization", authorization);
            }
            using (Stream stream = req.GetRequestStream())
            {
                stream.Write(postData, 0, postData.Length);
            }
            // GetResponse throws a WebException for error status codes, so such replies reach the
            // callers' catch blocks rather than being returned as bytes.
            using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
            using (MemoryStream ms = new MemoryStream())
            {
                // The whole body is buffered in memory. contentType is handed back so
                // DownloadCenterFile can tell a JSON error reply from file content.
                res.GetResponseStream().CopyTo(ms);
                contentType = res.ContentType ?? "";
                return ms.ToArray();
            }
        }

        private JObject invokeIris(IrisConfigue config, string json, string tradeName)
        {
            string outParam = "";
            try
            {
                string contentType;
                // The address is ip and url joined with one slash, e.g. ip "host:port" and url
                // "svc" give "host:port/svc".
                outParam = Encoding.UTF8.GetString(post(string.Format("{0}/{1}", config.ip, config.url), json, config.authorization, out contentType));
                return JObject.Parse(outParam);
            }
            catch (Exception ex)
            {
                // outParam is set here too, so the finally log shows the error JSON instead of an
                // empty reply.
                outParam = JsonHelper.setExceptionJson(-1, tradeName, ex.Message).ToString();
                return JObject.Parse(outParam);
            }
            finally
            {
                Global.writeLog_Iris(tradeName, json, outParam);
            }
        }

        /// <summary>
        /// 调用 HIS 服务
        /// </summary>
        public JObject invokeHISService(string json, string tradeName)
        {
            return invokeIris(Global.hisConfig, json, tradeName);
        }

        /// <summary>
        /// 调用医保平台服务
        /// </summary>
        public JObject invokeInsuService(string json, string tradeName)
        {
            return invokeIris(Global.insuConfig, json, tradeName);
        }

        /// <summary>
        /// 调用医保中心交易，入参为交易输入 input
        /// </summary>
        public JObject invokeCenterService(string funNO, JObject input)
        {
            // The packet built here is passed to the string overload, where the infno check
            // decides whether it is wrapped again.
            return invokeCenterService(funNO, JsonHelper.setCenterInpar(funNO, input));
        }

        /// <summary>
        /// 调用医保中心交易；入参为 input 时先组装中心报文，已是 setCenterInpar 组装的报文时原样发送
        /// </summary>
        public JObject invokeCenterService(string funNO, string input)
        {
            string inParam = input;
            string outParam = "";
            try
            {
                // A top-level infno marks an already assembled centre packet. Input that is not a
                // JSON object makes Parse throw and ends in the catch; in that case inParam still
                // holds the raw input for the log.
                if (JObject.Parse(input)["infno"] == null)
                {
                    inParam = JsonHelper.setCenterInpar(funNO, input);
                }
                string contentType;
                outParam = Encoding.UTF8.GetString(post(Global.inf.centerURL, inParam, "", out contentType));
                return JObject.Parse(outParam);
            }
            catch (Exception ex)
            {
                // dynamic lets infcode and err_msg be set as properties; infcode is the number -1
                // here.
                dynamic joRtn = new JObject();
                joRtn.infcode = -1;
                joRtn.err_msg = "调用中心交易" + funNO + "异常：" + ex.Message;
                outParam = joRtn.ToString();
                return joRtn;
            }
            finally
            {
                // inParam is the wrapped packet whenever wrapping happened, so the log shows what
                // was actually sent.
                Global.writeLog(funNO, inParam, outParam);
            }
        }

        /// <summary>
        /// 中心文件下载，保存到程序目录 Download 下，返回 filePath
        /// </summary>
        public JObject DownloadCenterFile(string fileName, string inParam)
        {
            string outParam = "";
            try
            {
                string contentType;
                byte[] content = post(Global.inf.centerURL, inParam, "", out contentType);
                // The centre answers a failed download with a JSON content type, and its err_msg
                // becomes the error message; no file is written. A missing content type is ""
                // after post, so the reply is saved as a file.
                if (contentType.StartsWith("application/json"))
                {
                    JObject joRtn = JObject.Parse(Encoding.UTF8.GetString(content));
                    outParam = JsonHelper.setExceptionJson(-1, "文件下载", (string)joRtn["err_msg"]).ToString();
                    return JObject.Parse(outParam);
                }
                // Uses Environment.CurrentDirectory, not the BaseDirectory that Init uses, so the
                // folder follows the process's working directory.
                string folder = Environment.CurrentDirectory + @"\Download";
                Directory.CreateDirectory(folder);
                // WriteAllBytes replaces any earlier file of the same name.
                string filePath = folder + @"\" + fileName;
                File.WriteAllBytes(filePath, content);
                JObject jo = JsonHelper.setIrisReturnValue(0, "", null);
                jo["filePath"] = filePath;
                // The log gets the success JSON with filePath, not the file bytes.
                outParam = jo.ToString();
                return jo;
            }
            catch (Exception ex)
            {
                outParam = JsonHelper.setExceptionJson(-1, "文件下载", ex.Message).ToString();
                return JObject.Parse(outParam);
            }
            finally
            {
                Global.writeLog("DownloadCenterFile", inParam, outParam);
            }
        }

        /// <summary>
        /// 实名认证（刷脸）服务，地址为接口配置 CenterURL2 的 core.cardURL；返回 {code, msg}（code 1、2 通过）
        /// </summary>
        public JObject invokeRealNameService(string json)
        {
            string outParam = "";
            try
            {
                string contentType;
                outParam = Encoding.UTF8.GetString(post(Global.inf.cardURL, json, "", out contentType));
                return JObject.Parse(outParam);
            }
            catch (Exception ex)
            {
                // code is the string "-1" here.
                JObject joRtn = new JObject { { "code", "-1" }, { "msg", "调用实名认证服务异常：" + ex.Message } };
                outParam = joRtn.ToString();
                return joRtn;
            }
            finally
            {
                Global.writeLog("invokeRealNameService", json, outParam);
            }
        }
    }
}
