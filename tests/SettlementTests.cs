/*
 * Drives the InsuBusiness entry points with JSON inputs built by the server fixture. Each dialog a
 * call opens is answered by a scripted step. The tests then check both the returned JSON and the
 * database rows the fixture reads back. Inpatient tests first build a visit through Admit (Z1, Z2,
 * Z3) and pass its insuAdmObj on to Z4 or Z5 and their cancellations. Global.pat and Global.settl
 * are captured when each test starts and put back when it ends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs H5–H8 (outpatient and inpatient settlement) and the rules they rest on, through InsuBusiness as the HIS calls it.
    /// Visits of seed_settlement.sql: clinic 27001 孙七, 27002 周八 and 27003 吴九 (insured in 239900), wards 27005..27007 孙七.
    /// </summary>
    [Collection("server")]
    public class SettlementTests : IDisposable
    {
        /// <summary>
        /// ID number typed into ChooseCard for each 孙七 visit, both clinic and ward.
        /// </summary>
        const string SunQi = "510106198507070011";
        readonly ServerFixture server;
        /// <summary>
        /// xUnit builds a new instance for every test, so these hold the globals as they stood
        /// before this test.
        /// </summary>
        readonly Patients savedPat = Global.pat;
        readonly Settlements savedSettl = Global.settl;

        public SettlementTests(ServerFixture server) { this.server = server; }

        /// <summary>
        /// xUnit calls Dispose after each test, including failed ones, so the globals are restored
        /// even when an assertion throws.
        /// </summary>
        public void Dispose()
        {
            Global.pat = savedPat;
            Global.settl = savedSettl;
        }

        JObject Input(string businessType, JObject param, JObject insuAdmObj = null) => server.HisInput(businessType, param, "S001", insuAdmObj: insuAdmObj);

        JArray Rows(string sql) => server.Rows(sql);

        /// <summary>
        /// Searches nested controls too, because searchAllChildren is true. A missing control makes
        /// [0] throw, which fails the test.
        /// </summary>
        static T Ctl<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true)[0];

        /// <summary>
        /// Returns an action rather than clicking, so the click can be passed as a dialog step.
        /// </summary>
        static Action<Form> Click(string button) => f => Ctl<Button>(f, button).PerformClick();

        /// <summary>ChooseCard: the ID typed in, OK.</summary>
        static Action<Form> TypeID(string id) => f =>
        {
            // The ID radio button is checked before the number is typed and OK is pressed.
            Ctl<RadioButton>(f, "rbID").Checked = true;
            Ctl<TextBox>(f, "tbID").Text = id;
            Click("btnOK")(f);
        };

        /// <summary>SettlementInfo: its amounts kept in shown, then OK.</summary>
        static Action<Form> Accept(List<string> shown) => f =>
        {
            // The label is read before OK because the form closes on OK.
            shown.Add(Ctl<Label>(f, "lblAmount").Text);
            Click("btnOK")(f);
        };

        /// <summary>
        /// Parses the string returned by Settlement. The steps answer the dialogs in the order they
        /// open.
        /// </summary>
        JObject Settle(string type, JObject param, JObject insuAdmObj, params Action<Form>[] steps) =>
            JObject.Parse(Dialogs.Answering(() => new InsuBusiness().Settlement(Input(type, param, insuAdmObj).ToString()), steps));

        /// <summary>An inpatient of 孙七 registered (Z1, Z2) with its fees uploaded (Z3); its insuAdmObj.</summary>
        JObject Admit(int admID)
        {
            // The patient info from Z1's result is passed unchanged as patientInfo to Z2.
            JObject z1 = JObject.Parse(Dialogs.Answering(() => new InsuBusiness().GetPatientInfo(Input("Z1", new JObject()).ToString()), TypeID(SunQi), Click("btnOK")));
            // The bill ID "B" + admID is the same one Z3 and the settlement calls use.
            var reg = new JObject { { "admID", admID }, { "billID", "B" + admID }, { "patientInfo", z1["result"] } };
            Assert.Equal("登记成功", (string)JObject.Parse(Dialogs.Answering(() => new InsuBusiness().Register(Input("Z2", reg).ToString()), Click("btnOK")))["errorMessage"]);
            // The medical treatment ID comes from HisAdm, where registration wrote it. disDateTime
            // is what Z4 later records as the discharge time.
            var adm = new JObject
            {
                { "admID", admID }, { "psn_no", "51000000002701" }, { "insuplc_admdvs", "510100" }, { "psn_name", "孙七" },
                { "mdtrt_id", (string)Rows("SELECT InsuMdtrtID FROM HisAdm WHERE admID = " + admID)[0]["InsuMdtrtID"] }, { "disDateTime", "2024-07-10 10:00:00" }
            };
            // FeeUpload is called without Dialogs.Answering because no dialog is answered for it.
            Assert.Equal("住院费用上传成功", (string)JObject.Parse(new InsuBusiness().FeeUpload(Input("Z3", new JObject { { "billID", "B" + admID } }, adm).ToString()))["errorMessage"]);
            return adm;
        }

        [Fact]
        public void H5_SettlementM4OpensTheRegistrationDialog()
        {
            // With OK pressed, M4 returns "调用结束". The last test shows that Cancel returns an empty
            // string instead.
            Assert.Equal("调用结束", Dialogs.Answering(() => new InsuBusiness().Settlement(Input("M4", new JObject()).ToString()), Click("btnOK")));
        }

        [Fact]
        public void H6_SettlementM5SettlesTheOutpatientAndM5CCancelsIt()
        {
            // 孙七's visit 27001: 380.20 uploaded, the fund pays 70 %, the ticked account the rest
            var shown = new List<string>();
            // Four dialogs are answered in order: ChooseCard by ID, then OK, then the account
            // checkbox ticked and OK, then SettlementInfo.
            JObject m5 = Settle("M5", new JObject { { "admID", 27001 }, { "recordID", "R27001" }, { "billID", "B27001" } }, null,
                TypeID(SunQi), Click("btnOK"), f => { Ctl<CheckBox>(f, "cbAcctUsed").Checked = true; Click("btnOK")(f); }, Accept(shown));
            Assert.Equal("结算成功", (string)m5["errorMessage"]);
            JObject setl = (JObject)m5["result"]["output"]["setlinfo"];
            // Worked: 380.2 × 0.7 = 266.14 from the fund, and 380.2 − 266.14 = 114.06 from the
            // account. That leaves 0 in cash because the account was ticked.
            Assert.Equal(new[] { 380.2m, 266.14m, 114.06m, 0m }, new[] { (decimal)setl["medfee_sumamt"], (decimal)setl["fund_pay_sumamt"], (decimal)setl["acct_pay"], (decimal)setl["psn_cash_pay"] });
            Assert.Contains("医疗费总额：380.2 ", shown[0]);
            Assert.Contains("基金支付总额：266.14 ", shown[0]);
            Assert.Equal((string)setl["setl_id"], (string)m5["result"]["hisInsuInfo"]["setl_id"]);
            JObject stored = (JObject)Rows("SELECT * FROM BS_MedInsuSettlement WHERE Adm_Dr = 27001")[0];
            // Database numbers come back as long or double, so the expected values use 1L and
            // double literals.
            Assert.Equal(new object[] { 1L, (string)setl["setl_id"], "51000000002701", "51000000002701", 380.2, 114.06, 1L },
                new object[] { (long)stored["AdmType"], (string)stored["SettlementID"], (string)stored["PsnNo"], (string)stored["PersonnelNO"], (double)stored["Sumamt"], (double)stored["AccountPaySumamt"], (long)stored["ValidFlag"] });
            Assert.Equal(266.14, (double)Rows("SELECT FundPayamt FROM BS_MedInsuSettlementDetail WHERE SettlementID = '" + setl["setl_id"] + "'")[0]["FundPayamt"]);
            Assert.Equal(1L, (long)Rows("SELECT State FROM HisInsuSettlement WHERE admID = 27001")[0]["State"]);

            // M5C: centre, platform (a reversal beside it), fees, registration and HIS all cancelled
            var adm = new JObject { { "psn_no", setl["psn_no"] }, { "mdtrt_id", setl["mdtrt_id"] }, { "setl_id", setl["setl_id"] }, { "insuplc_admdvs", "510100" } };
            // The cancellation needs the setl_id and mdtrt_id from the M5 answer, passed in as
            // insuAdmObj.
            Assert.Equal("取消结算成功", (string)Settle("M5C", new JObject { { "admID", 27001 } }, adm)["errorMessage"]);
            // Cancelling leaves the original row with ValidFlag 0 and adds a reversal row with
            // BillType −1, also at ValidFlag 0.
            Assert.Equal("1,0;-1,0", string.Join(";", Rows("SELECT BillType || ',' || ValidFlag AS f FROM BS_MedInsuSettlement WHERE Adm_Dr = 27001 ORDER BY ID").Select(r => (string)r["f"])));
            // Expected after cancelling: no fee rows left, registration ValidFlag 0, HIS
            // settlement State −1.
            Assert.Equal("0,0,-1", (string)Rows(@"SELECT (SELECT COUNT(*) FROM InsuFee WHERE AdmDr = 27001) || ',' || (SELECT ValidFlag FROM InsuRegister WHERE AdmDr = 27001)
                                                  || ',' || (SELECT State FROM HisInsuSettlement WHERE admID = 27001) AS f")[0]["f"]);
        }

        [Fact]
        public void H7_SettlementZ4PreSettlesTheDischargeAndZ4CIsRefused()
        {
            JObject adm = Admit(27005);
            var shown = new List<string>();
            // Z4 takes three steps: ChooseCard, OK, and SettlementInfo.
            JObject z4 = Settle("Z4", new JObject { { "billID", "B27005" } }, adm, TypeID(SunQi), Click("btnOK"), Accept(shown));
            Assert.Equal("预结算成功", (string)z4["errorMessage"]);
            // Worked: 2163.6 × 0.3 = 649.08 in cash, the 30 % the fund leaves.
            Assert.Contains("医疗费总额：2163.6 ", shown[0]);
            Assert.Contains("现金支付：649.08 ", shown[0]);
            // A pre-settlement leaves the HIS settlement at State 0, whereas a full settlement
            // gives 1.
            Assert.Equal("0,2163.6", (string)Rows("SELECT State || ',' || medfee_sumamt AS f FROM HisInsuSettlement WHERE admID = 27005")[0]["f"]);
            // The discharge time sent in adm is now held on the centre's registration.
            Assert.Equal("2024-07-10 10:00:00", (string)Rows("SELECT DscgTime FROM CentreRegister WHERE mdtrt_id = '" + adm["mdtrt_id"] + "'")[0]["DscgTime"]);
            Assert.Equal("该接口不支持预结算取消！提示：", (string)Settle("Z4C", new JObject { { "admID", 27005 } }, adm)["errorMessage"]);
        }

        [Fact]
        public void H8_SettlementZ5SettlesTheInpatientAndZ5CCancelsIt()
        {
            JObject adm = Admit(27006);
            // Unlike M5 in H6, no account box is ticked here, so the third dialog is only
            // confirmed.
            JObject z5 = Settle("Z5", new JObject { { "billID", "B27006" } }, adm, TypeID(SunQi), Click("btnOK"), Click("btnOK"));
            Assert.Equal("结算成功", (string)z5["errorMessage"]);
            JObject setl = (JObject)z5["result"]["output"]["setlinfo"];
            // Worked: 2163.6 × 0.7 = 1514.52 from the fund, and 649.08 in cash.
            Assert.Equal(new[] { 2163.6m, 1514.52m, 649.08m }, new[] { (decimal)setl["medfee_sumamt"], (decimal)setl["fund_pay_sumamt"], (decimal)setl["psn_cash_pay"] });
            Assert.Equal("2,2163.6,1", (string)Rows("SELECT AdmType || ',' || Sumamt || ',' || ValidFlag AS f FROM BS_MedInsuSettlement WHERE Adm_Dr = 27006")[0]["f"]);
            // The query reads only the HIS row that carries a settlement ID.
            Assert.Equal(1L, (long)Rows("SELECT State FROM HisInsuSettlement WHERE admID = 27006 AND setl_id <> ''")[0]["State"]);

            adm["setl_id"] = setl["setl_id"];
            adm.Remove("insuplc_admdvs");   // found by the settlement query
            Assert.Equal("取消结算成功", (string)Settle("Z5C", new JObject { { "billID", "B27006" } }, adm)["errorMessage"]);
            Assert.Equal("1,0;-1,0", string.Join(";", Rows("SELECT BillType || ',' || ValidFlag AS f FROM BS_MedInsuSettlement WHERE Adm_Dr = 27006 ORDER BY ID").Select(r => (string)r["f"])));
            // After Z5C the state is −1. The centre's discharge time is cleared, so IFNULL yields
            // an empty string after the comma.
            Assert.Equal("-1,", (string)Rows(@"SELECT (SELECT State FROM HisInsuSettlement WHERE admID = 27006 AND setl_id <> '') || ','
                                                  || IFNULL((SELECT DscgTime FROM CentreRegister WHERE mdtrt_id = '" + adm["mdtrt_id"] + "'), '') AS f")[0]["f"]);
        }

        [Fact]
        public void SettlementRestsOnTheFaceCheckTheCentresAnswerAndTheCashiersChoice()
        {
            // insured in 2399: the face device knows 周八, not 吴九
            JObject zhou = Settle("M5", new JObject { { "admID", 27002 } }, null, TypeID("230104197207070022"), Click("btnOK"), Click("btnOK"), Click("btnOK"));
            // 周八 answers three dialogs and settles through the face check.
            Assert.Equal("结算成功", (string)zhou["errorMessage"]);
            // The settlement is cleared by the 239900 organisation of his insurance, not by
            // 510100.
            Assert.Equal("239900", (string)Rows("SELECT ClearingOrgan FROM BS_MedInsuSettlement WHERE Adm_Dr = 27002")[0]["ClearingOrgan"]);
            // M5C of a settlement the platform no longer holds as valid: the rest is cancelled, and that failure is the answer
            JObject setl = (JObject)zhou["result"]["output"]["setlinfo"];
            // Acts on the platform alone, so its record of this settlement is no longer found as
            // valid, while the centre still holds it.
            server.Iris("09010148", new JObject { { "SettlementID", setl["setl_id"] } });
            Assert.Equal("取消平台结算信息提示：未找到有效的结算记录:" + setl["setl_id"], (string)Settle("M5C", new JObject { { "admID", 27002 } },
                new JObject { { "psn_no", setl["psn_no"] }, { "mdtrt_id", setl["mdtrt_id"] }, { "setl_id", setl["setl_id"] }, { "insuplc_admdvs", "239900" } })["errorMessage"]);
            // For 吴九 only two steps run, because the call stops at the failed face check with this
            // message.
            Assert.Equal("人脸验证未通过提示：人脸比对不通过：吴九",
                (string)Settle("M5", new JObject { { "admID", 27003 } }, null, TypeID("230105196607070033"), Click("btnOK"), Click("btnOK"))["errorMessage"]);

            // the centre refuses a settlement whose fees it no longer holds: the discharge is cancelled (2405)
            JObject adm = Admit(27007);
            // The third step posts a 2302 call with this visit's mdtrt_id directly to the centre
            // before pressing OK. The centre therefore refuses the settlement for lack of fees.
            JObject z5 = Settle("Z5", new JObject { { "billID", "B27007" } }, adm, TypeID(SunQi), Click("btnOK"), f =>
            {
                using (var wc = new System.Net.WebClient { Encoding = System.Text.Encoding.UTF8 })
                    wc.UploadString(server.Base + "/centre", new JObject { { "infno", "2302" }, { "input", JObject.Parse("{data:[{mdtrt_id:'" + adm["mdtrt_id"] + "',feedetl_sn:'0000'}]}") } }.ToString());
                Click("btnOK")(f);
            });
            Assert.Equal("结算失败提示：该就诊没有上传费用明细", (string)z5["errorMessage"]);
            // The discharge time is null again, showing the failed Z5 cancelled the discharge.
            Assert.Equal(JTokenType.Null, Rows("SELECT DscgTime FROM CentreRegister WHERE mdtrt_id = '" + adm["mdtrt_id"] + "'")[0]["DscgTime"].Type);

            // a settlement the centre does not hold cannot be cancelled; the cashier closes M4
            Assert.Equal("取消中心结算提示：未找到可撤销的结算:JS0", (string)Settle("M5C", new JObject { { "admID", 27001 } },
                new JObject { { "psn_no", "51000000002701" }, { "mdtrt_id", "MZ0" }, { "setl_id", "JS0" } })["errorMessage"]);
            // Cancel on the M4 dialog makes Settlement return an empty string.
            Assert.Equal("", Dialogs.Answering(() => new InsuBusiness().Settlement(Input("M4", new JObject()).ToString()), Click("btnCancel")));
        }
    }
}
