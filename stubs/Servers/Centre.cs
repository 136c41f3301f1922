// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// This file: the national insurance centre (POST /centre).
// Request {infno, msgid, ..., sign_no, cainfo, input}; input is a JSON object, or the Base64 of its
// SM4-ECB-PKCS7 ciphertext (key = UTF-8 of the first 16 characters of the sm4 key).
// Reply {infcode, err_msg, output}; 9102 and 3262 answer with the file's bytes.
//   9001 sign-in   1301..1315 catalogue download (a zip file)   9102 file download   1901 dictionary
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Paddings;
using Org.BouncyCastle.Crypto.Parameters;
using static Servers.Program;

namespace Servers
{
    public static partial class Centre
    {
        sealed class CentreError : Exception { public CentreError(string m) : base(m) { } }

        static readonly string[] CatalogueFunNos = { "1301", "1302", "1303", "1305", "1306", "1307", "1308", "1309", "1310", "1311", "1313", "1314", "1315" };
        static int signCounter;

        public static byte[] Handle(Db db, string body, out string contentType)
        {
            contentType = "application/json; charset=utf-8";
            JObject reply;
            try
            {
                var req = JObject.Parse(body);
                string infno = S(req, "infno");
                var input = ReadInput(req["input"]);
                if (infno == "9102" || infno == "3262")
                {
                    byte[] file = Download(db, (input["fsDownloadIn"] ?? input["data"]) as JObject ?? new JObject());
                    contentType = "application/octet-stream";
                    return file;
                }
                JToken output;
                if (infno == "9001") output = SignIn(db, input["signin"] as JObject ?? new JObject());
                else if (infno == "1901") output = Dictionary(db, input["data"] as JObject ?? input);
                else if (CatalogueFunNos.Contains(infno)) output = Catalogue(db, infno, S(input["data"], "ver"));
                else if (!Patient(db, infno, input, out output) && !Settlement(db, infno, input, out output) && !Directory(db, infno, input, out output)
                         && !Clearing(db, infno, input, out output))
                    throw new CentreError("不支持的交易:" + infno);
                reply = new JObject { ["infcode"] = 0, ["err_msg"] = "", ["output"] = output };
            }
            catch (CentreError e) { reply = Error(e.Message); }
            catch (JsonException e) { reply = Error("报文格式错误:" + e.Message); }
            catch (Exception e) { reply = Error("交易处理出错:" + e.Message); }
            return Encoding.UTF8.GetBytes(reply.ToString(Formatting.None));
        }

        static JObject Error(string message)
        {
            return new JObject { ["infcode"] = -1, ["err_msg"] = message, ["output"] = JValue.CreateNull() };
        }

        // The input as an object: as sent, or decrypted from Base64 SM4 ciphertext.
        static JObject ReadInput(JToken input)
        {
            if (input == null || input.Type == JTokenType.Null) return new JObject();
            if (input is JObject o) return o;
            string text = ((string)input).Trim();
            if (text == "") return new JObject();
            if (text.StartsWith("{")) return JObject.Parse(text);
            try
            {
                byte[] cipher = Convert.FromBase64String(text);
                var sm4 = new PaddedBufferedBlockCipher(new SM4Engine(), new Pkcs7Padding());
                sm4.Init(false, new KeyParameter(Encoding.UTF8.GetBytes(Sm4Key.Substring(0, 16))));
                byte[] plain = sm4.DoFinal(cipher);
                return JObject.Parse(Encoding.UTF8.GetString(plain));
            }
            catch (Exception e) { throw new CentreError("input解密失败:" + e.Message); }
        }

        // 9001: a new sign_no, stored in CentreSignIn.
        static JToken SignIn(Db db, JObject signin)
        {
            var now = DateTime.Now;
            string signNo = now.ToString("yyyyMMddHHmmss") + (++signCounter).ToString("D4");
            string signTime = now.ToString("yyyy-MM-dd HH:mm:ss");
            db.Exec("INSERT INTO CentreSignIn (SignNo, SignTime, OpterNo, Mac, Ip) VALUES (@s, @t, @o, @m, @ip)",
                "@s", signNo, "@t", signTime, "@o", S(signin, "opter_no"), "@m", S(signin, "mac"), "@ip", S(signin, "ip"));
            return new JObject { ["signinoutb"] = new JObject { ["sign_time"] = signTime, ["sign_no"] = signNo } };
        }

        // 1301..1315: the first version after ver, written as a zip holding <name>/<name>.txt.
        static JToken Catalogue(Db db, string funNo, string ver)
        {
            var version = (string)db.Scalar("SELECT MIN(VersionNO) FROM CentreCatalogue WHERE FunNo = @f AND VersionNO > @v", "@f", funNo, "@v", ver);
            if (version == null) throw new CentreError("没有比" + ver + "更新的目录版本");
            var rows = db.Query(@"SELECT Code, Name, Spec, Unit, Manufacturer, Remark, ValiFlag, VersionNO FROM CentreCatalogue
                                  WHERE FunNo = @f AND VersionNO = @v ORDER BY ID", "@f", funNo, "@v", version);
            var text = new StringBuilder();
            foreach (JObject row in rows)
                text.Append(string.Join("\t", row.Properties().Select(c => c.Value.Type == JTokenType.Null ? "" : (string)c.Value))).Append('\n');

            var now = DateTime.Now;
            string name = funNo + "_" + version + "_" + now.ToString("yyyyMMddHHmmssfff");
            string path = Path.Combine(TempDir, name + ".zip");
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry(name + "/" + name + ".txt").Open(), new UTF8Encoding(false)))
                w.Write(text.ToString());

            string quryNo = Guid.NewGuid().ToString("N");
            db.Exec(@"INSERT INTO CentreFile (FileQuryNo, FileName, FilePath, FunNo, VersionNO, DataCnt, CreateTime)
                      VALUES (@q, @f, @p, @fun, @v, @n, @t)",
                "@q", quryNo, "@f", name + ".zip", "@p", path, "@fun", funNo, "@v", version, "@n", rows.Count, "@t", now.ToString("yyyy-MM-dd HH:mm:ss"));
            return new JObject
            {
                ["file_qury_no"] = quryNo,
                ["filename"] = name + ".zip",
                ["dld_end_time"] = now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss"),
                ["data_cnt"] = rows.Count
            };
        }

        // 9102: the bytes of a file written by a catalogue download.
        static byte[] Download(Db db, JObject request)
        {
            string quryNo = S(request, "file_qury_no"), fileName = S(request, "filename");
            if (quryNo == "" && fileName == "") throw new CentreError("文件查询号和文件名不能都为空");
            var path = (string)db.Scalar("SELECT FilePath FROM CentreFile WHERE (@q = '' OR FileQuryNo = @q) AND (@f = '' OR FileName = @f)",
                "@q", quryNo, "@f", fileName);
            if (path == null || !File.Exists(path)) throw new CentreError("文件不存在:" + (fileName != "" ? fileName : quryNo));
            return File.ReadAllBytes(path);
        }

        // 1901: the dictionary of a type (empty = all), only what changed after date when date is given.
        static JToken Dictionary(Db db, JObject data)
        {
            var list = db.Query(@"SELECT Type AS type, Value AS value, Label AS label, ParentValue AS parent_value, Sort AS sort,
                                         ValiFlag AS vali_flag, CreateTime AS crte_time
                                  FROM CentreDict WHERE (@t = '' OR Type = @t) AND (@d = '' OR UpdateDate > @d) ORDER BY Type, Sort, ID",
                "@t", S(data, "type"), "@d", S(data, "date"));
            return new JObject { ["list"] = list };
        }
    }
}
