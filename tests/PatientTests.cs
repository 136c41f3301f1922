using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Variables;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs H2 (card reading and patient information), H3 (registration), H4 (fee upload), H9 (analysis) and the rules
    /// they rest on, through InsuBusiness as the HIS calls it.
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

        JObject Input(string businessType, JObject param, JObject insuAdmObj = null) => server.HisInput(businessType, param, "P001", insuAdmObj: insuAdmObj);

        JArray Rows(string sql) => server.Rows(sql);

        string FeeUpload(string type, JObject adm) =>
            (string)JObject.Parse(new InsuBusiness().FeeUpload(Input(type, new JObject { { "billID", "B" + adm["admID"] } }, adm).ToString()))["errorMessage"];

        /// <summary>Count, sum and covered sum of a visit's fees kept by the centre and stored on the platform.</summary>
        string Fees(JObject adm) => Row("SELECT COUNT(*), SUM(det_item_fee_sumamt), SUM(det_item_fee_sumamt - fulamt_ownpay_amt) FROM CentreFee WHERE mdtrt_id = '" + adm["mdtrt_id"] + "'")
            + "/" + Row("SELECT COUNT(*), SUM(det_item_fee_sumamt), SUM(inscp_scp_amt) FROM InsuFee WHERE UploadFlag = 1 AND MdtrtID = '" + adm["mdtrt_id"] + "'");

        string Row(string sql) => string.Join("|", ((JObject)Rows(sql)[0]).PropertyValues());

        /// <summary>A patient as GetPatientInfo returned it: an ID (02) and the insurance chosen.</summary>
        static JObject PatientInfo(string psnNo, string name, string certno, string insutype) => new JObject
        {
            { "selectedInsuInfo", new JObject { { "insutype", insutype }, { "insuplc_admdvs", "510100" }, { "psn_type", "11" }, { "mdtrt_cert_type", "02" }, { "mdtrt_cert_no", certno } } },
            { "selectedIdInfo", new JObject() },
            { "output", new JObject { { "baseinfo", new JObject { { "psn_no", psnNo }, { "psn_name", name }, { "psn_cert_type", "01" }, { "certno", certno } } } } }
        };

        static readonly Action<Form> OK = f => Ctl<Button>(f, "btnOK").PerformClick();
        static readonly Action<Form> Cancel = f => Ctl<Button>(f, "btnCancel").PerformClick();

        /// <summary>Register Z2 of a HIS visit, the registration form confirmed; the visit's insuAdmObj.</summary>
        JObject Register(int admID, string psnNo, string name, string certno, Action<Form> form = null)
        {
            JObject reply = Answering(() => new InsuBusiness().Register(Input("Z2",
                new JObject { { "admID", admID }, { "billID", "B" + admID }, { "patientInfo", PatientInfo(psnNo, name, certno, "310") } }).ToString()), form ?? OK);
            Assert.Equal("登记成功", (string)reply["errorMessage"]);
            return new JObject
            {
                { "admID", admID }, { "psn_no", psnNo }, { "psn_name", name }, { "insuplc_admdvs", "510100" },
                { "mdtrt_id", Rows("SELECT InsuMdtrtID FROM HisAdm WHERE admID = " + admID)[0]["InsuMdtrtID"] }
            };
        }

        /// <summary>Runs call with the analysis switched on in INSUConfigure.ini.</summary>
        static T WithAnalysis<T>(Func<T> call)
        {
            string ini = Path.Combine(Global.curEvt.path, "INSUConfigure.ini"), saved = File.ReadAllText(ini);
            File.WriteAllText(ini, saved.Replace("isOpenAnalysis=0", "isOpenAnalysis=1"));
            try { return call(); }
            finally { File.WriteAllText(ini, saved); }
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
            OK(f);
        };

        /// <summary>PatientInsuInfo: the row of insuinfo chosen, OK.</summary>
        static Action<Form> Pick(int row, List<string> shown = null) => f =>
        {
            var grid = Ctl<DataGridView>(f, "dgvInsuInfo");
            for (int i = 0; i < grid.Rows.Count; i++) shown?.Add(grid.Rows[i].Cells["colInsutype"].Value + "");
            grid.CurrentCell = grid.Rows[row].Cells[0];
            OK(f);
        };

        static JObject Answering(Func<string> call, params Action<Form>[] steps) => JObject.Parse(Dialogs.Answering(call, steps));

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
            Assert.Equal("读卡失败！提示：收款员取消读卡！", (string)Answering(M1, Cancel)["errorMessage"]);
            Present("EC510101198001011234", "", "");
            Assert.Equal("门诊读卡提示：收款员取消读卡", (string)Answering(M1, Choose("rbEC"), Cancel)["errorMessage"]);
        }

        [Fact]
        public void H3_RegisterZ2RegistersTheVisitAndZ2CCancelsIt()
        {
            var shown = new List<string>();
            JObject adm = Register(20003, "51000000000004", "赵六", "510105199012314567", f =>
            {
                shown.Add(Ctl<ComboBox>(f, "dblkcbxInsuranceType").Text + "|" + Ctl<ComboBox>(f, "dblkcbxMedicalType").Text + "|" + Ctl<ComboBox>(f, "dblkcbxSettelmentWay").Enabled);
                foreach (DataGridViewRow row in Ctl<DataGridView>(f, "dgvDiagnose").Rows) shown.Add(row.Cells["colDiagCode"].Value + " " + row.Cells["colDiagTypeName"].Value);
                Ctl<TextBox>(f, "tbDiseCodg").Text = "H40.101";
                Ctl<TextBox>(f, "tbDiseName").Text = "急性闭角型青光眼";
                OK(f);
            });
            // the form: the insurance chosen, inpatient care, the admission (ADD) diagnoses from HIS
            Assert.Equal(new[] { "职工基本医疗保险|普通住院|False", "H25.900 西医主要诊断", "H40.100 西医其他诊断" }, shown);
            string mdtrtId = (string)adm["mdtrt_id"];
            Assert.Equal("51000000000004|310|21|1", Row("SELECT psn_no, insutype, med_type, RegState FROM CentreRegister WHERE mdtrt_id = '" + mdtrtId + "'"));
            Assert.Equal("H40.101|急性闭角型青光眼", Row("SELECT json_extract(Content, '$.mdtrtinfo.dise_codg') AS c, json_extract(Content, '$.mdtrtinfo.dise_name') AS n FROM CentreRegister WHERE mdtrt_id = '" + mdtrtId + "'"));
            Assert.Equal("20003|1|21|310|1", Row("SELECT AdmDr, Type, MedicalType, InsuType, ValidFlag FROM InsuRegister WHERE MdtrtID = '" + mdtrtId + "'"));
            Assert.Equal("51000000000004", Row("SELECT PsnNo FROM InsuPatInsuInfo WHERE MdtrtID = '" + mdtrtId + "'"));

            string Reg(string type, JObject param) => (string)JObject.Parse(new InsuBusiness().Register(Input(type, param, adm).ToString()))["errorMessage"];
            Assert.Equal("取消出院登记成功", Reg("Z6C", new JObject()));
            Assert.Equal("取消医保登记成功", Reg("Z2C", new JObject { { "admID", 20003 }, { "psn_no", "51000000000004" }, { "mdtrt_id", mdtrtId } }));
            Assert.Equal("0|0|0", Row("SELECT (SELECT RegState FROM CentreRegister WHERE mdtrt_id = '" + mdtrtId + "'), (SELECT ValidFlag FROM InsuRegister WHERE MdtrtID = '"
                + mdtrtId + "'), (SELECT InsuRegState FROM HisAdm WHERE admID = 20003)"));
            Assert.Equal("Register 交易提示：传入的业务编码不对！", Reg("Z9", new JObject()));
        }

        [Fact]
        public void H4_FeeUploadZ3UploadsTheVisitsFeesAndZ3CRemovesThem()
        {
            JObject adm = Register(20002, "51000000000001", "张三", "510101198001011234");
            // 56 HIS fees, 7 of them not mapped: 49 sent in two batches, kept, stored and completed from the centre's answer
            Assert.Equal("住院费用上传成功", FeeUpload("Z3", adm));
            Assert.Equal("49|41485.2|41485.2/49|41485.2|41485.2", Fees(adm));
            Assert.Equal("住院费用上传取消成功", FeeUpload("Z3C", adm));
            Assert.Equal("0||/0||", Fees(adm));
        }

        [Fact]
        public void H9_WithTheAnalysisOnItsFindingsAreShownFirst()
        {
            JObject adm = Register(20004, "23990000000003", "王五", "230103196803153456");
            var findings = new List<string>();
            Action<Form> read = f =>
            {
                foreach (DataGridViewRow row in Ctl<DataGridView>(f, "dgvResult").Rows) findings.Add(row.Cells["colVolaCont"].Value + "");
                OK(f);
            };
            // Z3: 3101 on the visit's HIS data finds the seven unmapped syringes; OK goes on to the upload
            JObject z3 = WithAnalysis(() => Answering(() => new InsuBusiness().FeeUpload(Input("Z3", new JObject { { "billID", "B20004" } }, adm).ToString()), read));
            Assert.Equal("住院费用上传成功", (string)z3["errorMessage"]);
            Assert.Equal(Enumerable.Repeat("一次性使用无菌注射器未对照医保目录，需患者自费", 7), findings);

            // AgentFun: 3102 on the data the HIS sends, here without diagnoses
            findings.Clear();
            JToken insuData = server.Iris("09010123", new JObject { { "admID", 20004 } })["result"];
            ((JArray)insuData.SelectToken("patient_dtos[0].fsi_encounter_dtos[0].fsi_diagnose_dtos")).Clear();
            JObject agent = WithAnalysis(() => Answering(() => new JObject { { "reply", new InsuBusiness().AgentFun(Input("PreAndInProcessAnalysis",
                new JObject { { "admID", 20004 }, { "insuData", insuData } }).ToString()) } }.ToString(), read));
            Assert.Equal("", (string)agent["reply"]);
            Assert.Equal(8, findings.Count);
            Assert.Equal("就诊未填写主要诊断", findings[7]);

            // an order whose insurance list price is not the hospital price keeps it
            insuData.SelectToken("patient_dtos[0].fsi_encounter_dtos[0].fsi_order_dtos[0]")["hilist_pric"] = "0.01";
            JArray orders = new DordaVik.Business.PreAndInProcessAnalysis(new JObject { { "result", insuData } }.ToString()).GetFsi__order_dtos("5", Global.pat);
            Assert.Equal("0.01", (string)orders[0]["hilistPrc"]);
        }

        [Fact]
        public void UploadSendsABatchAtEachBoundaryAndSkipsRowsFlaggedN()
        {
            JObject adm = Register(20005, "51000000000001", "张三", "510101198001011234");
            Global.pat.mdtrtID = (string)adm["mdtrt_id"];
            JArray Batch(params string[] sns) => new JArray(sns.Select(sn => new JObject
            {
                { "feedetl_sn", sn.TrimEnd('N') }, { "mdtrt_id", adm["mdtrt_id"] }, { "psn_no", "51000000000001" }, { "med_list_codg", "XA01AAA0001" },
                { "cnt", 1 }, { "pric", 10 }, { "det_item_fee_sumamt", 10 }, { "validFlag", sn.EndsWith("N") ? "N" : "Y" }
            }));
            string Stored() => string.Join(",", Rows("SELECT feedetl_sn FROM InsuFee WHERE UploadFlag = 1 AND MdtrtID = '" + adm["mdtrt_id"] + "' ORDER BY ID").Select(r => r["feedetl_sn"]));
            var hBus = new DordaVik.Business.HisMainBusiness();
            string msg;
            // three a batch: rows 1 and 3 after row 3, row 4 at the end although the last row is flagged N
            Assert.Equal(0, hBus.uploadFeeToCenter("2301", 3, Batch("1", "2N", "3", "4", "5N"), out msg));
            Assert.Equal("1,3,4", Stored());
            // a batch the centre refuses stops the upload; the batch before it stays sent and stored
            Assert.Equal(-1, hBus.uploadFeeToCenter("2301", 3, Batch("6", "7", "8", "9", "1"), out msg));
            Assert.Equal("费用明细流水号重复:1", msg);
            Assert.Equal("1,3,4,6,7,8", Stored());
        }

        [Fact]
        public void RegistrationAndFeeUploadStopWhereTheirRulesFail()
        {
            // Z2: the HIS patient of the visit is not the insured person
            Assert.Equal("校验HIS与医保姓名是否一致提示：患者姓名(李四)与参保人姓名(赵六)不一致，请检查！", (string)JObject.Parse(new InsuBusiness().Register(Input("Z2",
                new JObject { { "admID", 20001 }, { "patientInfo", PatientInfo("51000000000004", "赵六", "510105199012314567", "310") } }).ToString()))["errorMessage"]);
            // Z2: the cashier cancels the registration form
            Assert.Equal("展示登记界面提示：收费员取消操作！", (string)Answering(() => new InsuBusiness().Register(Input("Z2",
                new JObject { { "admID", 20005 }, { "patientInfo", PatientInfo("51000000000001", "张三", "510101198001011234", "310") } }).ToString()), Cancel)["errorMessage"]);
            // Z3: a visit with no valid registration
            Assert.Equal("查询患者云平台登记信息提示：未查询到患者有效的医保登记信息", FeeUpload("Z3", new JObject { { "admID", 20001 }, { "mdtrt_id", "" } }));

            // Z3 with the analysis on: the cashier cancels at its findings, nothing is uploaded
            JObject adm = Register(20005, "51000000000001", "张三", "510101198001011234");
            Assert.Equal("事前分析提示：事前事中审核不通过，操作员取消!", (string)WithAnalysis(() => Answering(() => new InsuBusiness().FeeUpload(
                Input("Z3", new JObject { { "billID", "B20005" } }, adm).ToString()), Cancel))["errorMessage"]);
            Assert.Equal("0||/0||", Fees(adm));
            // Z2C: the centre keeps a registration while its fees are uploaded
            Assert.Equal("住院费用上传成功", FeeUpload("Z3", adm));
            Assert.Equal("中心取消登记失败，提示：请先撤销该就诊的费用明细", (string)JObject.Parse(new InsuBusiness().Register(Input("Z2C",
                new JObject { { "admID", 20005 }, { "psn_no", "51000000000001" }, { "mdtrt_id", adm["mdtrt_id"] } }).ToString()))["errorMessage"]);
        }
    }
}
