/*
 * Sends JSON bodies to HTTP endpoints by POST, either returning the reply as text or saving the
 * reply bytes to a file. Post reads the whole reply as a string, then pairs the request with the
 * reply into a record and passes it to IrisServices.Invoke before returning. Download takes the
 * target file name from the same JSON it sends and writes the reply under the process's current
 * directory. It reports the outcome as a bool rather than throwing.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace DordaVik
{
    class InvokeMethod
    {
        public string Post(string Url, string jsonParas)
        {
            GlobalVariables.writeLog("URL:" + Url);
            GlobalVariables.writeLog("jsonParas:" + jsonParas);
            //创建一个HTTP请求 
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            //Post请求方式 
            request.Method = "POST";
            //内容类型
            request.ContentType = "application/json";

            // ContentLength must count encoded bytes, not characters: a Chinese character takes
            // three bytes in UTF-8.
            byte[] payload = System.Text.Encoding.UTF8.GetBytes(jsonParas);

            //设置请求的 ContentLength 
            request.ContentLength = payload.Length;
            //发送请求 
            System.IO.Stream writer;
            try
            {
                writer = request.GetRequestStream();
            }
            catch (System.Exception ex)
            {
                GlobalVariables.writeLog("连接服务器失败!");
                throw;
            }
            writer.Write(payload, 0, payload.Length);
            writer.Close();
            HttpWebResponse response;
            try
            {
                response = (HttpWebResponse)request.GetResponse();
            }
            catch (WebException e)
            {
                // GetResponse throws for error statuses such as 500, yet the server's reply still
                // comes with the exception, so its body is read and returned like a success. Only
                // failures with no response at all, such as a timeout, are rethrown.
                response = e.Response as HttpWebResponse;
                if (response == null) throw;

            }

            //获取互联网返回值流
            Stream s = response.GetResponseStream();
            StreamReader sr = new StreamReader(s);
            string content = sr.ReadToEnd();
            sr.Close();

            IrisServices irisService = new IrisServices();


            dynamic res = new JObject();
            JObject inOut = new JObject();

            inOut.Add("In", jsonParas);
            inOut.Add("out", content);

            // The record has the shape {code, params:{In, out}}, with the raw request and reply
            // text as the two strings.
            res.code = "09010021";
            res.Add("params", JObject.FromObject(inOut));
            // The call is returned even when its log record cannot be stored.
            try
            {
                irisService.Invoke(res.ToString());
            }
            catch (System.Exception ex)
            {
                GlobalVariables.writeLog("日志记录失败:" + ex.Message);
            }

            return content;
        }

        public bool Download(string url, string strParams)
        {
            Stream stream = null;
            try
            {
                GlobalVariables.writeLog("strParams" + strParams);
                JObject joParams = JObject.Parse(strParams);
                string filename = (string)joParams["input"]["fsDownloadIn"]["filename"];
                GlobalVariables.writeLog("filename" + filename);


                //创建本地文件写入流
                string baseDir = Path.GetFullPath(Environment.CurrentDirectory);
                // The prefix ends in a separator so that a sibling folder such as C:\app2 does not
                // pass as being inside C:\app.
                string basePrefix = baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()) ? baseDir : baseDir + Path.DirectorySeparatorChar;
                string path = Path.GetFullPath(Environment.CurrentDirectory + "\\" + filename);
                // GetFullPath resolves '..' first, so with current directory C:\app a filename of
                // ..\x.txt becomes C:\x.txt. That path fails this case-insensitive check, and the
                // download is refused.
                if (!path.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase))
                {
                    GlobalVariables.writeLog("filename不合法:" + filename);
                    return false;
                }
                if (System.IO.File.Exists(path))
                {
                    System.IO.File.Delete(path);
                }

                // Any older file was deleted just above, so Append here starts an empty file.
                stream = new FileStream(path, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);

                //创建一个HTTP请求 
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                //Post请求方式 
                request.Method = "POST";
                //内容类型
                request.ContentType = "application/json";

                byte[] payload = System.Text.Encoding.UTF8.GetBytes(strParams);
                //设置请求的 ContentLength 
                request.ContentLength = payload.Length;
                //发送请求 
                System.IO.Stream writer;
                try
                {
                    writer = request.GetRequestStream();
                }
                catch (System.Exception ex)
                {
                    Console.Write("连接服务器失败!");
                    throw;
                }
                writer.Write(payload, 0, payload.Length);
                writer.Close();

                // Unlike Post, an error status throws here and ends in the catch below, which
                // returns false.
                HttpWebResponse respon = request.GetResponse() as HttpWebResponse;

                Stream respStream = respon.GetResponseStream();

                byte[] bArr = new byte[1024];
                int size = respStream.Read(bArr, 0, bArr.Length);
                // Read returns 0 only at end of stream; each pass writes just the size bytes
                // actually read, which can be fewer than 1024.
                while (size > 0)
                {
                    stream.Write(bArr, 0, size);
                    size = respStream.Read(bArr, 0, bArr.Length);
                }
                stream.Close();
                respStream.Close();

                return true;
            }
            catch (System.Exception ex)
            {
                stream?.Close();
                GlobalVariables.writeLog("下载失败:" + ex.Message);
                return false;
            }
        }

        
    }
}
