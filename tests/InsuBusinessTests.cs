/*
 * Tests InsuBusiness entry points the way the HIS calls them. Each test builds a JSON input with
 * the shared ServerFixture's HisInput, passes it in as a string and parses the string reply with
 * JObject. The "server" collection shares one fixture, so sign-ins and other state kept by the
 * server carry across tests. Dialogs are answered by DialogAnswerer, which also records the texts
 * they show.
 */
using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs H1, H13, H15, H16, H17: InsuBusiness called as the HIS calls it, one JSON string in and out.
    /// </summary>
    [Collection("server")]
    public class InsuBusinessTests
    {
        readonly ServerFixture server;
        public InsuBusinessTests(ServerFixture server) { this.server = server; }

        JObject Input(string businessType, JObject param, string userCode = "1001") => server.HisInput(businessType, param, userCode);

        [Fact]
        public void H1_InitSignsInOnceThenReusesTheSignIn()
        {
            // A fresh user code means the first Init finds no earlier sign-in for this operator,
            // so it takes the sign-in path and not the reuse path.
            string user = "U" + Guid.NewGuid().ToString("N").Substring(0, 8);
            JObject first = JObject.Parse(new InsuBusiness().Init(Input("", new JObject(), user).ToString()));
            Assert.True(first["result"].Type == JTokenType.Object, first.ToString());
            string signNo = (string)first["result"]["output"]["signinoutb"]["sign_no"];
            // The query is keyed on this operator and today's date, so it reads back the sign-in
            // just made.
            JObject stored = server.Iris("09010009", new JObject { { "HospitalDr", 50 }, { "InterfaceDr", 8 }, { "opter", user }, { "signDate", DateTime.Now.ToString("yyyy-MM-dd") } });
            Assert.Equal(signNo, (string)stored["result"]["signno"]);

            // The same user again: the result is null and the message alone reports success, so no
            // second sign-in happened.
            JObject second = JObject.Parse(new InsuBusiness().Init(Input("", new JObject(), user).ToString()));
            Assert.Equal("初始化成功！", (string)second["errorMessage"]);
            Assert.Equal(JTokenType.Null, second["result"].Type);

            // Truncated JSON must come back as errorCode -100 and not as an exception.
            JObject bad = JObject.Parse(new InsuBusiness().Init("{\"interfaceinfo\":"));
            Assert.Equal(-100, (int)bad["errorCode"]);
        }

        [Theory]
        [InlineData("Exception", "异常数据处理")]
        [InlineData("AuxFun", "辅助功能")]
        [InlineData("PrescribeCirculation", "处方流转")]
        [InlineData("Log", "Log")]
        [InlineData("RecordUpload", "RecordUpload")]
        [InlineData("HospitalRegister", "HospitalRegister")]
        public void H13_H15_AgentFunOpensItsDialog(string businessType, string shown)
        {
            // The using block ends the answerer after the call; its Texts hold what each dialog
            // showed.
            using (var answerer = new DialogAnswerer())
            {
                string reply = new InsuBusiness().AgentFun(Input(businessType, new JObject()).ToString());
                // Failure messages elsewhere contain 提示, so its absence shows AgentFun did not
                // report an error.
                Assert.DoesNotContain("提示", reply);
                Assert.Contains(answerer.Texts, t => t.Contains(shown));
            }
        }

        [Fact]
        public void H16_DownloadSavesAndUnzipsTheCatalogueAndReturnsTheDictionary()
        {
            JObject dir = JObject.Parse(new InsuBusiness().Download(Input("DirectoryDownload",
                new JObject { { "funNO", "1305" }, { "data", new JObject { { "ver", "" } } } }).ToString()));
            Assert.True(0 == (int)dir["errorCode"], dir.ToString());
            string folder = (string)dir["filePath"];
            // Backslashes become slashes so GetFileName finds the folder name whichever separator
            // the path uses.
            Assert.StartsWith("1305_20240101001_", Path.GetFileName(folder.Replace('\\', '/')));
            // The first .txt in the unzipped folder must have 3 lines.
            Assert.Equal(3, File.ReadAllLines(Directory.GetFiles(folder.Replace('\\', '/'), "*.txt")[0]).Length);

            // "DictionayDownload" is spelled as the business type expects.
            JObject dic = JObject.Parse(new InsuBusiness().Download(Input("DictionayDownload",
                new JObject { { "funNO", "1901" }, { "data", new JObject { { "type", "med_type" } } } }).ToString()));
            Assert.Equal(0, (int)dic["infcode"]);
            Assert.Equal(3, ((JArray)dic["output"]["list"]).Count);
        }

        [Fact]
        public void H17_PlatformDirectConnectPassesTheCallThrough()
        {
            JObject input = Input("P1", new JObject { { "data", new JObject { { "type", "gend" } } } });
            var inf = (JObject)input["interfaceinfo"];
            // Rebuilds interfaceinfo with camelCase keys copied from the fields HisInput supplied.
            input["interfaceinfo"] = new JObject
            {
                { "hospitalID", inf["HospitalDr"] }, { "hospitalName", inf["HospitalName"] }, { "medInsuInterfaceID", inf["ID"] },
                { "interfaceNO", inf["InterfaceNO"] }, { "centerURL", inf["CenterURL"] }, { "centerURL2", inf["CenterURL2"] },
                { "areaCode", inf["AreaCode"] }, { "dLLName", inf["DLLName"] }, { "hospitalNO", inf["HospitalNO"] }
            };
            input["funNO"] = "1901";
            JObject ok = JObject.Parse(new InsuBusiness().PlatformDirectConnect(input.ToString()));
            Assert.Equal(0, (int)ok["errorCode"]);
            // The type "gend" gives 2 entries, unlike the 3 that "med_type" gives through
            // Download.
            Assert.Equal(2, ((JArray)ok["result"]["output"]["list"]).Count);

            // A function number that is not passed through gives a message containing 平台直连错误.
            input["funNO"] = "9999";
            JObject refused = JObject.Parse(new InsuBusiness().PlatformDirectConnect(input.ToString()));
            Assert.Contains("平台直连错误", (string)refused["errorMessage"]);

            // Init and a dictionary download must still succeed after the pass-through calls.
            JObject init = JObject.Parse(new InsuBusiness().Init(Input("", new JObject()).ToString()));
            Assert.True(0 == (int)init["errorCode"], init.ToString());
            JObject dic = JObject.Parse(new InsuBusiness().Download(Input("DictionayDownload",
                new JObject { { "funNO", "1901" }, { "data", new JObject { { "type", "med_type" } } } }).ToString()));
            Assert.True(0 == (int)dic["infcode"], dic.ToString());
        }
    }
}
