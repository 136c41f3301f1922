using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Job H2 (card reading and patient information) and the rules it rests on, through InsuBusiness as the HIS calls it.
    /// </summary>
    [Collection("server")]
    public class PatientTests : IDisposable
    {
        readonly ServerFixture server;
        readonly Patients savedPat = Global.pat;
        // What lies on the card reader: CardReader.txt beside the device stand-in.
        readonly string reader = Path.Combine(Path.GetDirectoryName(new Uri(typeof(CardReader).Assembly.CodeBase).LocalPath), "CardReader.txt");
        readonly string savedReader;

        public PatientTests(ServerFixture server)
        {
            this.server = server;
            savedReader = File.ReadAllText(reader);
        }

        public void Dispose()
        {
            Global.pat = savedPat;
            File.WriteAllText(reader, savedReader);
        }

        /// <summary>The HIS input: interface 8 as IRIS stores it, a session, params[0].</summary>
        JObject Input(string businessType, JObject param)
        {
            var inf = (JObject)server.Iris("09010002", new JObject { { "ID", 8 } })["result"]["data"][0];
            inf["InterfaceID"] = inf["InterfaceNO"];
            return new JObject
            {
                { "businessType", businessType }, { "hospID", "2" }, { "interfaceinfo", inf },
                { "session", new JArray(new JObject { { "userCode", "P001" }, { "userName", "收款员" }, { "groupID", "324" } }) },
                { "params", new JArray(param) }
            };
        }

        void Present(string ecQrCode, string card, string pin) =>
            File.WriteAllText(reader, "ecQrCode=" + ecQrCode + "\ncard=" + card + "\npin=" + pin + "\n");

        const string LiSiCard = "510100|510104197505202345|A51010400002|SN510104000002|李四";

        static T Ctl<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>ChooseCard: the kind (rbEC, rbID, rbCard), what is typed, OK.</summary>
        static Action<Form> Choose(string kind, string id = "", string name = "", string pin = "") => f =>
        {
            Ctl<RadioButton>(f, kind).Checked = true;
            Ctl<TextBox>(f, "tbID").Text = id;
            Ctl<TextBox>(f, "tbName").Text = name;
            Ctl<TextBox>(f, "tbPassword").Text = pin;
            Ctl<Button>(f, "btnOK").PerformClick();
        };

        /// <summary>PatientInsuInfo: the row of insuinfo chosen, OK.</summary>
        static Action<Form> Pick(int row, List<string> shown = null) => f =>
        {
            var grid = Ctl<DataGridView>(f, "dgvInsuInfo");
            for (int i = 0; i < grid.Rows.Count; i++) shown?.Add(grid.Rows[i].Cells["colInsutype"].Value + "");
            grid.CurrentCell = grid.Rows[row].Cells[0];
            Ctl<Button>(f, "btnOK").PerformClick();
        };

        /// <summary>Runs call while a WinForms Timer answers its modal dialogs, one step each, in order.</summary>
        static JObject Answering(Func<string> call, params Action<Form>[] steps)
        {
            var queue = new Queue<Action<Form>>(steps);
            Form answered = null;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (!f.Modal || f == answered) continue;
                        answered = f;
                        if (queue.Count > 0) queue.Dequeue()(f); else f.Close();
                        break;
                    }
                };
                timer.Start();
                JObject reply = JObject.Parse(call());
                Assert.Empty(queue);
                return reply;
            }
        }

        [Fact]
        public void H2_GetPatientInfoReturnsThePersonAndTheInsuranceChosen()
        {
            // M1, an e-voucher: the cashier sees the insurance types by name and takes the second
            Present("EC510101198001011234", "", "");
            var shown = new List<string>();
            JObject m1 = Answering(() => new InsuBusiness().GetPatientInfo(Input("M1", new JObject()).ToString()),
                Choose("rbEC"), Pick(1, shown));
            Assert.Equal(new[] { "职工基本医疗保险", "城乡居民基本医疗保险" }, shown);
            Assert.Equal("张三", (string)m1["output"]["baseinfo"]["psn_name"]);
            Assert.Equal("390", (string)m1["selectedInsuInfo"]["insutype"]);
            Assert.Equal("01", (string)m1["selectedInsuInfo"]["mdtrt_cert_type"]);
            Assert.Equal("ECTK510000000000000001", (string)m1["selectedInsuInfo"]["mdtrt_cert_no"]);
            Assert.Equal("2302", (string)m1["selectedIdInfo"]["psn_idet_type"]);

            // Z1, an ID typed in: the same patient JSON, wrapped for IRIS
            JObject z1 = Answering(() => new InsuBusiness().GetPatientInfo(Input("Z1", new JObject()).ToString()),
                Choose("rbID", "510105199012314567", "赵六", "111111"), Pick(0));
            Assert.Equal(0, (int)z1["errorCode"]);
            Assert.Equal("51000000000004", (string)z1["result"]["output"]["baseinfo"]["psn_no"]);
            Assert.Equal("02", (string)z1["result"]["selectedInsuInfo"]["mdtrt_cert_type"]);
            Assert.Equal("510105199012314567", (string)z1["result"]["selectedInsuInfo"]["mdtrt_cert_no"]);
            Assert.Equal(JTokenType.Object, z1["result"]["selectedIdInfo"].Type);
        }

        [Fact]
        public void ReadCardChecksTheCardPinThePersonAndTheCashiersChoice()
        {
            string M1() => new InsuBusiness().GetPatientInfo(Input("M1", new JObject()).ToString());
            Present("", LiSiCard, "123456");
            // a card of residents' insurance (390): its PIN is checked on the reader
            JObject card = Answering(M1, Choose("rbCard", pin: "123456"), Pick(0));
            Assert.Equal("李四", (string)card["output"]["baseinfo"]["psn_name"]);
            Assert.Equal("A51010400002", (string)card["selectedInsuInfo"]["mdtrt_cert_no"]);
            Assert.Equal("读卡失败！提示：验密失败！密码错误", (string)Answering(M1, Choose("rbCard", pin: "654321"))["errorMessage"]);

            // the centre's authentication refuses a name that is not the person's; no card or voucher on the reader
            Assert.Equal("读卡失败！提示：鉴权失败：姓名与证件不符", (string)Answering(M1, Choose("rbID", "510105199012314567", "张三"))["errorMessage"]);
            Present("", "", "");
            Assert.Equal("读卡失败！提示：获取卡信息失败！", (string)Answering(M1, Choose("rbCard"))["errorMessage"]);
            Assert.Equal("读卡失败！提示：未读到电子凭证", (string)Answering(M1, Choose("rbEC"))["errorMessage"]);

            // the cashier cancels the card dialog, or the choice of insurance
            Assert.Equal("读卡失败！提示：收款员取消读卡！", (string)Answering(M1, f => Ctl<Button>(f, "btnCancel").PerformClick())["errorMessage"]);
            Present("EC510101198001011234", "", "");
            Assert.Equal("门诊读卡提示：收款员取消读卡", (string)Answering(M1, Choose("rbEC"), f => Ctl<Button>(f, "btnCancel").PerformClick())["errorMessage"]);
        }
    }
}
