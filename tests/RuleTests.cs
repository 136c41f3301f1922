/*
 * Tests for the helpers the business jobs rely on: JsonHelper reply parsing, SMUtil SM4 encryption
 * and SM2 signing, DataImoport batch import, and InvokeMethod.Post, each run against the fixture's
 * server. Field initializers save Global.inf, Global.insuConfig and Global.curEvt before the
 * constructor points insuConfig at the server and curEvt.path at a fresh temporary folder. Dispose
 * puts the saved values back and deletes the folder. Imported rows are counted by querying the
 * server directly through the fixture.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DordaVik.Business;
using DordaVik.Helper;
using DordaVik.Variables;
using Newtonsoft.Json.Linq;
using SM2Crypto.Lib;
using Sunny.UI;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// The rules the jobs rest on: reading IRIS and centre replies, SM4 and SM2, batch import.
    /// Each test sets the Global settings it needs and puts the previous ones back afterwards.
    /// </summary>
    [Collection("server")]
    public class RuleTests : IDisposable
    {
        /// <summary>
        /// An SM2 private and public key pair in Base64, used by the sign and verify test; the SM4
        /// key is sixteen characters.
        /// </summary>
        const string PrivateKey = "LfjGUND1m3ke+ZzjQgTmLlt6y2KL0dD8Wx+1q56kela=";
        const string PublicKey = "BMFfQZk2UVw+EoX2DjR7Q8WTMNsT2NNZCwjl9dXB/KC7oA4OGzMAbemwH+kkmogcgfhRTgnOiFqqC0OCQk4M980=";
        const string Sm4Key = "Hs0dRw8yLq3Vn5Ke";

        readonly ServerFixture server;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder and
        /// catalogue files.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "RuleTests_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these capture the Global values
        /// before the constructor changes them.
        /// </summary>
        readonly InterfaceInfo savedInf = Global.inf;
        readonly IrisConfigue savedInsu = Global.insuConfig;
        readonly currentEnvironment savedEvt = Global.curEvt;

        public RuleTests(ServerFixture server)
        {
            this.server = server;
            Directory.CreateDirectory(folder);
            Global.curEvt.path = folder;
            Global.insuConfig.ip = server.Base;
            Global.insuConfig.url = "iris/insu";
            Global.insuConfig.authorization = "t";
        }

        public void Dispose()
        {
            Global.inf = savedInf;
            Global.insuConfig = savedInsu;
            Global.curEvt = savedEvt;
            // An IOException from deleting the folder is ignored so it does not fail an already
            // finished test.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        // ---- JsonHelper: IRIS replies {errorCode, errorMessage, result} -------------------

        [Theory]
        [InlineData("{\"errorCode\":0,\"errorMessage\":\"\",\"result\":{\"data\":[]}}", 0, "")]
        [InlineData("{\"errorCode\":-1,\"errorMessage\":\"目录编码不能为空\",\"result\":null}", -1, "目录编码不能为空")]
        [InlineData("{\"errorCode\":\"abc\",\"errorMessage\":\"x\"}", -1, "解析Iris返参发生异常")]
        [InlineData("{\"result\":{}}", -1, "解析Iris返参发生异常")]
        public void IrisReply_IsReadFromErrorCodeAndMessage(string reply, int code, string message)
        {
            // Both IRIS parsers must give the same code and message for each reply; a non-numeric
            // or missing errorCode yields -1 and the exception prefix, and StartsWith lets the
            // message carry more text after it.
            foreach (var parse in new Func<JObject, Tuple<int, string>>[]
                {
                    jo => { string m; int c = JsonHelper.parseIrisRtnValue(jo, out m); return Tuple.Create(c, m); },
                    jo => { string m; int c = JsonHelper.parseBusinessJson(jo, out m); return Tuple.Create(c, m); }
                })
            {
                var result = parse(JObject.Parse(reply));
                Assert.Equal(code, result.Item1);
                Assert.StartsWith(message, result.Item2);
            }
        }

        // ---- JsonHelper: centre replies {infcode, err_msg, output} -------------------------

        [Theory]
        [InlineData("{\"infcode\":0,\"err_msg\":\"\",\"output\":{}}", 0, "")]
        [InlineData("{\"infcode\":-1,\"err_msg\":\"没有比20240201001更新的目录版本\",\"output\":null}", -1, "没有比20240201001更新的目录版本")]
        [InlineData("{\"errcode\":\"E01\",\"errmsg\":\"签名验证失败\"}", -1, "签名验证失败")]
        [InlineData("{\"err_msg\":\"\"}", -1, "解析中心返参发生异常")]
        public void CentreReply_IsReadFromInfcodeOrErrcode(string reply, int code, string message)
        {
            // The third case has a non-numeric errcode yet still gives -1 with its errmsg as the
            // message.
            string msg;
            Assert.Equal(code, JsonHelper.parseCenterRtnValue(JObject.Parse(reply), out msg));
            Assert.StartsWith(message, msg);
        }

        // ---- SM4 ---------------------------------------------------------------------------

        [Fact]
        public void Sm4_RoundTripsAndTheCentreReadsIt()
        {
            string plain = "{\"data\":{\"type\":\"gend\",\"名称\":\"性别\"}}";
            // The two-argument overloads use the key alone; the three-argument overloads must
            // round-trip as well.
            string cipher = SMUtil.encrypt(plain, Sm4Key);
            Assert.NotEqual(plain, cipher);
            Assert.Equal(plain, SMUtil.decrypt(cipher, Sm4Key));
            Assert.Equal(plain, SMUtil.decrypt(SMUtil.encrypt(plain, "A1B2C3D4E5F6G7H8", "S1D7R0N8B2L5D7I5"), "A1B2C3D4E5F6G7H8", "S1D7R0N8B2L5D7I5"));

            // the stand-in centre decrypts with the interface's sm4key: an encrypted 1901 is understood
            Global.inf.centerURL = server.Base + "/centre";
            // This key equals Sm4Key; the server reads the encrypted 1901 request with it and
            // replies with a string infcode "0".
            Global.inf.sm4key = "Hs0dRw8yLq3Vn5Ke";
            Global.inf.sm2key = PrivateKey;
            var reply = new InvokeHelper().invokeCenterService("1901", new JObject { { "data", new JObject { { "type", "gend" }, { "date", "" } } } });
            Assert.Equal("0", (string)reply["infcode"]);
            Assert.Equal(new[] { "男", "女" }, reply["output"]["list"].Select(r => (string)r["label"]));
        }

        // ---- SM2 sign / verify -------------------------------------------------------------

        [Fact]
        public void Sm2_SignatureVerifiesAndFailsAfterAChange()
        {
            var message = new JObject { { "appId", "A1B2C3D4E5F6G7H8" }, { "timestamp", "1700000000000" }, { "data", new JObject { { "psn_no", "P001" } } } };
            // The signature covers the message and the secret; verify accepts the JObject or its
            // string form.
            string sign = SMUtil.sign(message, "S1D7R0N8B2L5D7I5", PrivateKey);
            Assert.True(SMUtil.verify(message, "S1D7R0N8B2L5D7I5", PublicKey, sign));
            Assert.True(SMUtil.verify(message.ToString(), "S1D7R0N8B2L5D7I5", PublicKey, sign));

            // A different secret, or a changed data field, must make verification fail.
            Assert.False(SMUtil.verify(message, "other secret", PublicKey, sign));
            message["data"]["psn_no"] = "P002";
            Assert.False(SMUtil.verify(message, "S1D7R0N8B2L5D7I5", PublicKey, sign));
        }

        // ---- DataImoport: batches of 50 -----------------------------------------------------

        string Catalogue(string code, int lines, int emptyCodeAt = 0)
        {
            string file = Path.Combine(folder, code + ".txt");
            File.WriteAllLines(file, Enumerable.Range(1, lines).Select(i =>
                string.Join("\t", i == emptyCodeAt ? "" : code + i.ToString("D4"), "名称" + i, "规格", "盒", "厂家", "", "1", "20240101001")), new UTF8Encoding(false));
            return file;
        }

        /// <summary>
        /// Each import test uses its own DirectoryType, 21 or 22, so the stored counts do not mix.
        /// </summary>
        int StoredCount(int directoryType) =>
            (int)server.Iris("09010042", new JObject { { "DirectoryType", directoryType } })["result"]["TotalCount"];

        [Fact]
        public void Import_SendsBatchesOf50AndMovesTheProgressBar()
        {
            var bar = new UIProcessBar();
            // The call sends batches of 50 into directory type 21 and advances the progress bar.
            var reply = new DataImoport().importDataToIrisByTxt(Catalogue("R120", 120), 50, 21, bar);

            Assert.Equal(0, (int)reply["errorCode"]);
            Assert.Equal(20, (int)reply["result"]["count"]);       // the last batch: 120 = 50 + 50 + 20
            Assert.Equal(120, StoredCount(21));
            Assert.Equal(120, bar.Maximum);
            Assert.Equal(120, bar.Value);
        }

        [Fact]
        public void Import_StopsAtARefusedBatchAndReturnsItsError()
        {
            var bar = new UIProcessBar();
            var reply = new DataImoport().importDataToIrisByTxt(Catalogue("RBAD", 120, emptyCodeAt: 75), 50, 22, bar);

            Assert.Equal(-1, (int)reply["errorCode"]);
            Assert.Equal("目录编码不能为空", (string)reply["errorMessage"]);
            Assert.Equal(50, StoredCount(22));                      // batch 1 stored, batch 2 refused whole, batch 3 not sent
            // The bar stops after the first batch because the second batch is refused.
            Assert.Equal(50, bar.Value);
        }

        // ---- InvokeMethod.Post: the reply, or the connection's own error ------------------

        [Fact]
        public void Post_GivesTheReplyWhenItsLogCannotBeStoredAndTheConnectionErrorWhenNoServerAnswers()
        {
            // Port 1 refuses connections, so the log service cannot be reached.
            Global.insuConfig.ip = "http://127.0.0.1:1";            // the log service [09010021] unreachable
            string reply = new InvokeMethod().Post(server.Base + "/iris/insu",
                new JObject { { "code", "09010059" }, { "params", new JArray(new JObject { { "sqlStr", "SELECT 7 AS n" } }) } }.ToString());
            // Code 09010059 runs the SELECT, so the reply still arrives even though its log could
            // not be stored.
            Assert.Equal(7, (int)JObject.Parse(reply)["result"]["data"][0]["n"]);
            // With no server answering, Post throws the connection's WebException.
            Assert.Throws<System.Net.WebException>(() => new InvokeMethod().Post("http://127.0.0.1:1/", "{}"));
        }
    }
}
