/*
 * Posts a JSON string to the service whose address and Authorization header come from
 * GlobalVariables, and returns the reply body as UTF-8 text. Errors are not caught here but reach
 * the caller.
 */
using Newtonsoft.Json.Linq;
using System.IO;
using System.Net;
using System.Text;

namespace DordaVik
{
    class IrisServices
    {
        public string Invoke(string data)
        {
            GlobalVariables.writeLog("入参：" + data);
            string url = string.Format("{0}/{1}", GlobalVariables.irisServiceIP, GlobalVariables.irisServiceURL);
            // SecurityProtocol is process-wide, so this setting also applies to every later
            // HttpWebRequest, including those made in InvokeMethod.
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            var req = (HttpWebRequest)HttpWebRequest.Create(url);

            var postData = Encoding.GetEncoding("UTF-8").GetBytes(data);

            req.Method = "POST";
            req.ContentLength = postData.Length;
            req.ContentType = "application/json";
            req.Headers.Add("Authorization", GlobalVariables.irisServiceAuthorization);
            // At most one redirect is followed automatically; a second one fails the request.
            req.MaximumAutomaticRedirections = 1;

            req.AllowAutoRedirect = true;
            Stream stream = req.GetRequestStream();
            stream.Write(postData, 0, postData.Length);
            stream.Close();

            var res = (HttpWebResponse)req.GetResponse();
            // 获取响应流 
            var responseStream = new StreamReader(res.GetResponseStream(), Encoding.UTF8);
            string result = responseStream.ReadToEnd();

            //关闭流
            responseStream.Close();
            res.Close();
            GlobalVariables.writeLog("出参:" + result);
            return result;
        }
    }
}
