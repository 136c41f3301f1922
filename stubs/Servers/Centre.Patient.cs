// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// Centre functions of the Patient area, over the insured persons of seed_patient.sql:
//   1160 authentication (the person, the name given and a card's SN checked)   1101 person information
//   2401 inpatient registration (a new mdtrt_id)   2404 registration cancelled (its fees first)   2405 discharge cancelled
//   2301 fees kept and answered row by row (outside the catalogue: all own pay)   2302 fees cancelled ("0000": all)
//   3101 / 3102 analysis: a finding for each order without an insurance code and for a missing main diagnosis
// Service(): /ec, the e-voucher service (ec.query: the person whose e-voucher code the reader sent).
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Centre
    {
        static int registerCounter;

        static bool Patient(Db db, string infno, JObject input, out JToken output)
        {
            var data = input["data"] as JObject ?? new JObject();
            switch (infno)
            {
                case "1160": output = Authenticate(db, data); return true;
                case "1101": output = PersonInfo(db, data); return true;
                case "2401": output = Register(db, input["mdtrtinfo"] as JObject ?? new JObject(), input["diseinfo"]); return true;
                case "2404":
                case "2405":
                    InHospital(db, S(data, "mdtrt_id"), S(data, "psn_no"));
                    if (infno == "2404" && (long)db.Scalar("SELECT COUNT(*) FROM CentreFee WHERE mdtrt_id = @m", "@m", S(data, "mdtrt_id")) > 0)
                        throw new CentreError("请先撤销该就诊的费用明细");
                    db.Exec(infno == "2404" ? "UPDATE CentreRegister SET RegState = 0 WHERE mdtrt_id = @m" : "UPDATE CentreRegister SET DscgTime = NULL WHERE mdtrt_id = @m",
                        "@m", S(data, "mdtrt_id"));
                    output = new JObject();
                    return true;
                case "2301":
                    db.Begin();
                    try { output = new JObject { ["result"] = new JArray((input["feedetail"] as JArray ?? new JArray()).Select(f => Fee(db, f))) }; }
                    catch { db.Rollback(); throw; }
                    db.Commit();
                    return true;
                case "2302":
                    foreach (var f in input["data"] as JArray ?? new JArray())
                        db.Exec("DELETE FROM CentreFee WHERE mdtrt_id = @m AND (@sn = '0000' OR feedetl_sn = @sn)", "@m", S(f, "mdtrt_id"), "@sn", S(f, "feedetl_sn"));
                    output = new JObject();
                    return true;
                case "3101":
                case "3102": output = new JObject { ["result"] = Findings(data) }; return true;
                default: output = null; return false;
            }
        }

        // 2401: a new registration of an insured person, answered with its mdtrt_id.
        static JToken Register(Db db, JObject info, JToken diseinfo)
        {
            if (db.Scalar("SELECT psn_no FROM InsuredPerson WHERE psn_no = @p", "@p", S(info, "psn_no")) == null)
                throw new CentreError("参保人员不存在:" + S(info, "psn_no"));
            string mdtrtId = "ZY" + DateTime.Now.ToString("yyyyMMddHHmmss") + (++registerCounter).ToString("D4");
            db.Exec(@"INSERT INTO CentreRegister (mdtrt_id, psn_no, insutype, med_type, begntime, ipt_no, insuplc_admdvs, RegState, Content)
                      VALUES (@m, @p, @insu, @med, @begn, @ipt, @area, 1, @content)",
                "@m", mdtrtId, "@p", S(info, "psn_no"), "@insu", S(info, "insutype"), "@med", S(info, "med_type"), "@begn", S(info, "begntime"),
                "@ipt", S(info, "ipt_no"), "@area", S(info, "insuplc_admdvs"), "@content", new JObject { ["mdtrtinfo"] = info, ["diseinfo"] = diseinfo });
            return new JObject { ["result"] = new JObject { ["mdtrt_id"] = mdtrtId, ["psn_no"] = S(info, "psn_no"), ["ipt_otp_no"] = S(info, "ipt_no") } };
        }

        // A registration in effect of that visit (and person, when given).
        static void InHospital(Db db, string mdtrtId, string psnNo)
        {
            if (db.Scalar("SELECT mdtrt_id FROM CentreRegister WHERE mdtrt_id = @m AND (@p = '' OR psn_no = @p) AND RegState = 1", "@m", mdtrtId, "@p", psnNo) == null)
                throw new CentreError("无有效的就诊登记:" + mdtrtId);
        }

        // 2301, one row: kept, and answered with what the insurance covers (items outside the catalogue are own pay).
        static JToken Fee(Db db, JToken f)
        {
            InHospital(db, S(f, "mdtrt_id"), S(f, "psn_no"));
            double sum = double.TryParse(S(f, "det_item_fee_sumamt"), out double v) ? v : 0;
            double ownpay = db.Scalar("SELECT Code FROM CentreCatalogue WHERE Code = @c", "@c", S(f, "med_list_codg")) == null ? sum : 0;
            if (db.Scalar("SELECT ID FROM CentreFee WHERE mdtrt_id = @m AND feedetl_sn = @sn", "@m", S(f, "mdtrt_id"), "@sn", S(f, "feedetl_sn")) != null)
                throw new CentreError("费用明细流水号重复:" + S(f, "feedetl_sn"));
            db.Exec(@"INSERT INTO CentreFee (mdtrt_id, feedetl_sn, med_list_codg, cnt, pric, det_item_fee_sumamt, fulamt_ownpay_amt)
                      VALUES (@m, @sn, @code, @cnt, @pric, @sum, @own)",
                "@m", S(f, "mdtrt_id"), "@sn", S(f, "feedetl_sn"), "@code", S(f, "med_list_codg"), "@cnt", f["cnt"], "@pric", f["pric"], "@sum", sum, "@own", ownpay);
            return new JObject
            {
                ["feedetl_sn"] = S(f, "feedetl_sn"), ["det_item_fee_sumamt"] = sum, ["cnt"] = f["cnt"], ["pric"] = f["pric"],
                ["inscp_scp_amt"] = sum - ownpay, ["fulamt_ownpay_amt"] = ownpay, ["overlmt_amt"] = 0, ["preselfpay_amt"] = 0,
                ["selfpay_prop"] = ownpay > 0 ? 1 : 0, ["memo"] = ownpay > 0 ? "目录外项目，全自费" : ""
            };
        }

        // 3101 / 3102: the findings on the encounter sent (data.patientDtos.encounterDtos).
        static JArray Findings(JObject data)
        {
            var patient = data["patientDtos"] as JObject ?? new JObject();
            var encounter = patient["encounterDtos"] as JObject ?? new JObject();
            var findings = new JArray();
            void Find(string ruleId, string ruleName, string content, JToken amount) => findings.Add(new JObject
            {
                ["jr_id"] = S(data, "task_id") + "-" + (findings.Count + 1), ["rule_id"] = ruleId, ["rule_name"] = ruleName, ["vola_cont"] = content,
                ["patn_id"] = patient["patnId"], ["mdtrt_id"] = encounter["mdtrtId"], ["vola_amt"] = amount, ["sev_deg"] = "1", ["task_id"] = data["task_id"]
            });
            foreach (var order in encounter["orderDtos"] as JArray ?? new JArray())
                if (S(order, "hilistCode") == "") Find("R001", "医保目录外项目", S(order, "hosplistName") + "未对照医保目录，需患者自费", order["sumamt"]);
            if (!(encounter["diagnoseDtos"] as JArray ?? new JArray()).Any(d => S(d, "maindiseFlag") == "1"))
                Find("R002", "缺少主要诊断", "就诊未填写主要诊断", 0);
            return findings;
        }

        // The insured person with that certificate number, or whose certificate, card or e-voucher token is mdtrtCertNo.
        static JObject Person(Db db, string certno, string mdtrtCertNo)
        {
            return db.Query(@"SELECT psn_no, psn_cert_type, certno, psn_name, gend, naty, brdy,
                                     CAST((julianday('now') - julianday(brdy)) / 365.25 AS INTEGER) AS age, card_no, card_sn
                              FROM InsuredPerson WHERE certno = @c OR (@n <> '' AND @n IN (certno, card_no, ec_token))",
                       "@c", certno, "@n", mdtrtCertNo).FirstOrDefault() as JObject
                   ?? throw new CentreError("未查询到参保人员信息");
        }

        static JArray InsuInfo(Db db, string psnNo)
        {
            return db.Query(@"SELECT insutype, psn_type, psn_insu_stas, psn_insu_date, paus_insu_date, cvlserv_flag, insuplc_admdvs, emp_name, balc
                              FROM InsuredInsuInfo WHERE psn_no = @p ORDER BY ID", "@p", psnNo);
        }

        // 1160: the person of real_certno (or of the card number in certno); a name given must be theirs, and a card's (03) SN.
        static JToken Authenticate(Db db, JObject data)
        {
            var p = Person(db, S(data, "real_certno"), S(data, "certno"));
            if (S(data, "psn_name") != "" && S(data, "psn_name") != S(p, "psn_name")) throw new CentreError("姓名与证件不符");
            bool card = S(data, "mdtrt_cert_type") == "03";
            if (card && S(data, "card_sn") != S(p, "card_sn")) throw new CentreError("卡识别码不符");
            return new JObject
            {
                ["baseinfo"] = new JObject
                {
                    ["psn_no"] = p["psn_no"], ["psn_name"] = p["psn_name"], ["certno"] = p["certno"],
                    ["mdtrt_cert_no"] = card ? p["card_no"] : p["certno"], ["insuinfo"] = InsuInfo(db, S(p, "psn_no"))
                }
            };
        }

        // 1101: baseinfo, insuinfo and idetinfo of the person of certno (or of mdtrt_cert_no).
        static JToken PersonInfo(Db db, JObject data)
        {
            var p = Person(db, S(data, "certno"), S(data, "mdtrt_cert_no"));
            p.Remove("card_no");
            p.Remove("card_sn");
            return new JObject
            {
                ["baseinfo"] = p,
                ["insuinfo"] = InsuInfo(db, S(p, "psn_no")),
                ["idetinfo"] = db.Query("SELECT psn_idet_type, psn_type_lv, memo, begntime, endtime FROM InsuredIdetInfo WHERE psn_no = @p ORDER BY ID",
                    "@p", S(p, "psn_no"))
            };
        }

        // The e-voucher (/ec) and real-name (/realname) services.
        public static string Service(Db db, string path, string body)
        {
            if (path != "/ec") return RealName(db, body);
            var req = JObject.Parse(body);
            var person = S(req, "transType") != "ec.query" ? null : db.Query(
                @"SELECT ec_token AS ecToken, psn_name AS userName, psn_cert_type AS idType, certno AS idNo,
                         (SELECT insuplc_admdvs FROM InsuredInsuInfo i WHERE i.psn_no = p.psn_no ORDER BY ID LIMIT 1) AS insuOrg
                  FROM InsuredPerson p WHERE ec_qrcode <> '' AND ec_qrcode = @q", "@q", S(req["data"], "ecQrCode")).FirstOrDefault();
            var reply = person == null
                ? new JObject { ["code"] = "1", ["message"] = "电子凭证无效或交易不支持：" + S(req, "transType") }
                : new JObject { ["code"] = "0", ["message"] = "成功", ["data"] = person };
            return reply.ToString(Formatting.None);
        }
    }
}
