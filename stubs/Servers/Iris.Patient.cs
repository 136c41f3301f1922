// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// IRIS codes of the Patient area (p = params[0]; admID = the HIS admission ID):
//   09010054 the centre's person information (p.output) with each coded value shown by its dictionary label (InsuDict)
//   HIS:  09010120 patient of a visit        09010121 its diagnoses and visit information
//         09010122 its fees                  09010123 its data for the pre- and in-process analysis
//         09010124 registration returned     09010125 registration cancelled
//   INSU: 09010126 insurance chosen for a visit                09010127 inpatient registration saved
//         09010128 valid registration of a visit (p.Type)      09010129 registration cancelled
//         09010130 HIS fees as centre fee rows (mapping; validFlag N = not mapped)
//         09010131 / 09010132 / 09010133 fees stored / completed by the centre's answer / deleted
//         09010134 analysis orders completed with the insurance codes of their mapping
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Iris
    {
        static bool Patient(Db db, string code, JArray pars, JObject p, JObject pg, out JToken result)
        {
            object adm = Int(S(p, "admID")), admDr = Int(S(p, "AdmDr"));
            switch (code)
            {
                case "09010054": result = DisplayCodes(db, p["output"] as JObject ?? throw new IrisError("output不能为空")); break;
                case "09010120":
                    result = db.Query(@"SELECT patName, patSex, patBirthdate, CAST((julianday('now') - julianday(patBirthdate)) / 365.25 AS INTEGER) AS Age,
                                               naty, credCode, credNo
                                        FROM HisAdm JOIN HisPatient USING (PatID) WHERE admID = @a", "@a", adm).FirstOrDefault()
                             ?? throw new IrisError("HIS无此就诊:" + S(p, "admID"));
                    break;
                case "09010121":
                    result = new JObject
                    {
                        ["diseinfo"] = db.Query(@"SELECT diag_type, diaTypeCode, maindiag_flag, diag_code, diag_name, diag_dept, dise_dor_no, dise_dor_name,
                                                         diag_time, '1' AS vali_flag FROM HisDiagnose WHERE admID = @a ORDER BY ID", "@a", adm),
                        ["mdtrtinfo"] = db.Query(@"SELECT begntime, coner_name, tel, ipt_no, medrcdno, atddr_no, chfpdr_name, adm_diag_dscr, adm_dept_codg,
                                                          adm_dept_name, adm_bed, dscg_maindiag_code, dscg_maindiag_name, main_cond_dscr
                                                   FROM HisAdm WHERE admID = @a", "@a", adm).FirstOrDefault() ?? throw new IrisError("HIS无此就诊:" + S(p, "admID"))
                    };
                    break;
                case "09010122":
                    result = new JObject
                    {
                        ["data"] = db.Query(@"SELECT ID AS feedetl_sn, itemCode, itemDesc, spec, unit, pric, cnt, round(pric * cnt, 2) AS det_item_fee_sumamt,
                                                     fee_ocur_time, bilg_dept_codg, bilg_dept_name, bilg_dr_codg, bilg_dr_name
                                              FROM HisFee WHERE admID = @a ORDER BY ID", "@a", adm)
                    };
                    break;
                case "09010123": result = AnalysisData(db, adm); break;
                case "09010124":
                case "09010125":
                    if (db.Exec("UPDATE HisAdm SET InsuMdtrtID = @m, InsuRegState = @s WHERE admID = @a",
                            "@m", S(p, "mdtrt_id"), "@s", code == "09010124" ? "1" : "0", "@a", adm) == 0)
                        throw new IrisError("HIS无此就诊:" + S(p, "admID"));
                    result = null;
                    break;
                case "09010126":
                    db.Exec(@"INSERT INTO InsuPatInsuInfo (HospitalDr, InterfaceDr, AdmDr, MdtrtID, PsnNo, BaseInfo, InsuInfo, IdetInfo, CreateTime)
                              VALUES (@h, @i, @a, @m, @p, @b, @ii, @id, @now)",
                        "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@a", admDr, "@m", S(p, "MdtrtID"), "@p", S(p["baseinfo"], "psn_no"),
                        "@b", p["baseinfo"], "@ii", p["insuinfo"], "@id", p["idetinfo"], "@now", Now());
                    result = null;
                    break;
                case "09010127": result = SaveRegister(db, p); break;
                case "09010128":
                    result = new JObject
                    {
                        ["data"] = db.Query(@"SELECT MdtrtID, PsnNo, PsnName, MedicalType, InsuType, CertificateType, CertificateNO, insuplc_admdvs
                                              FROM InsuRegister WHERE AdmDr = @a AND Type = @t AND ValidFlag = 1 ORDER BY ID DESC LIMIT 1",
                                            "@a", admDr, "@t", Int(S(p, "Type"))).FirstOrDefault()
                                   ?? throw new IrisError("未查询到患者有效的医保登记信息")
                    };
                    break;
                case "09010129":
                    if (db.Exec("UPDATE InsuRegister SET ValidFlag = 0, RegState = 0 WHERE MdtrtID = @m AND Type = @t AND ValidFlag = 1",
                            "@m", S(p, "MdtrtID"), "@t", Int(S(p, "Type"))) == 0)
                        throw new IrisError("未找到有效的登记记录:" + S(p, "MdtrtID"));
                    result = null;
                    break;
                case "09010130":
                    result = new JObject
                    {
                        ["data"] = new JArray((p["data"] as JArray ?? new JArray()).Select(f =>
                        {
                            var m = Mapping(db, p, S(f, "itemCode"));
                            return new JObject
                            {
                                ["feedetl_sn"] = S(f, "feedetl_sn"), ["mdtrt_id"] = S(p, "mdtrt_id"), ["psn_no"] = S(p, "psn_no"), ["chrg_bchno"] = "",
                                ["rxno"] = "", ["rx_circ_flag"] = "0", ["fee_ocur_time"] = f["fee_ocur_time"], ["med_list_codg"] = S(m, "InsuCode"),
                                ["medins_list_codg"] = f["itemCode"], ["det_item_fee_sumamt"] = f["det_item_fee_sumamt"], ["cnt"] = f["cnt"], ["pric"] = f["pric"],
                                ["bilg_dept_codg"] = f["bilg_dept_codg"], ["bilg_dept_name"] = f["bilg_dept_name"], ["bilg_dr_codg"] = f["bilg_dr_codg"],
                                ["bilg_dr_name"] = f["bilg_dr_name"], ["hosp_appr_flag"] = "1", ["validFlag"] = m == null ? "N" : "Y"
                            };
                        }))
                    };
                    break;
                case "09010131":
                    result = InTransaction(db, () =>
                    {
                        foreach (var f in p["data"] as JArray ?? new JArray())
                            db.Exec(@"INSERT INTO InsuFee (HospitalDr, InterfaceDr, AdmDr, MdtrtID, feedetl_sn, med_list_codg, medins_list_codg, cnt, pric,
                                                           det_item_fee_sumamt, fee_ocur_time)
                                      VALUES (@h, @i, @a, @m, @sn, @code, @hcode, @cnt, @pric, @sum, @time)",
                                "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@a", admDr, "@m", S(f, "mdtrt_id"), "@sn", S(f, "feedetl_sn"),
                                "@code", S(f, "med_list_codg"), "@hcode", S(f, "medins_list_codg"), "@cnt", f["cnt"], "@pric", f["pric"],
                                "@sum", f["det_item_fee_sumamt"], "@time", S(f, "fee_ocur_time"));
                        return null;
                    });
                    break;
                case "09010132":
                    result = InTransaction(db, () =>
                    {
                        foreach (var f in p["data"] as JArray ?? new JArray())
                            db.Exec(@"UPDATE InsuFee SET inscp_scp_amt = @in, fulamt_ownpay_amt = @own, overlmt_amt = @over, preselfpay_amt = @pre, UploadFlag = 1
                                      WHERE MdtrtID = @m AND feedetl_sn = @sn",
                                "@in", f["inscp_scp_amt"], "@own", f["fulamt_ownpay_amt"], "@over", f["overlmt_amt"], "@pre", f["preselfpay_amt"],
                                "@m", S(p, "MdtrtID"), "@sn", S(f, "feedetl_sn"));
                        return null;
                    });
                    break;
                case "09010133":
                    result = new JObject { ["count"] = db.Exec("DELETE FROM InsuFee WHERE MdtrtID = @m", "@m", S(p, "MdtrtID")) };
                    break;
                case "09010134":
                    result = new JObject
                    {
                        ["data"] = new JArray((p["data"] as JArray ?? new JArray()).Select(o =>
                        {
                            var row = (JObject)o.DeepClone();
                            var m = Mapping(db, p, S(o, "hosplist_code"));
                            row["hilist_code"] = S(m, "InsuCode");
                            row["hilist_name"] = S(m, "InsuName");
                            return row;
                        }))
                    };
                    break;
                default: result = null; return false;
            }
            return true;
        }

        // The stored mapping of a HIS item (p.HospitalDr, p.InterfaceDr), or null.
        static JObject Mapping(Db db, JObject p, string hisCode)
        {
            return db.Query("SELECT InsuCode, InsuName FROM InsuMapping WHERE HospitalDr = @h AND InterfaceDr = @i AND HISCode = @c",
                "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@c", hisCode).FirstOrDefault() as JObject;
        }

        // 09010127: the 2401 message (p.register) and the centre's answer with validflag, regstate and type (p.registerRtn).
        static JToken SaveRegister(Db db, JObject p)
        {
            var rtn = p["registerRtn"] as JObject ?? new JObject();
            var info = p.SelectToken("register.input.mdtrtinfo") as JObject ?? throw new IrisError("登记信息不能为空");
            string mdtrtId = S(rtn.SelectToken("output.result"), "mdtrt_id");
            if (mdtrtId == "") throw new IrisError("中心未返回就诊ID");
            db.Exec(@"INSERT INTO InsuRegister (HospitalDr, InterfaceDr, AdmDr, Type, MdtrtID, PsnNo, PsnName, MedicalType, InsuType, CertificateType,
                                                CertificateNO, insuplc_admdvs, ValidFlag, RegState, RegTime, Content)
                      VALUES (@h, @i, @a, @t, @m, @p, @name, @med, @insu, @ct, @cn, @area, @valid, @state, @now, @content)",
                "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@a", Int(S(p, "AdmDr")), "@t", Int(S(rtn, "type")), "@m", mdtrtId,
                "@p", S(info, "psn_no"), "@name", (string)db.Scalar("SELECT psn_name FROM InsuredPerson WHERE psn_no = @p", "@p", S(info, "psn_no")),
                "@med", S(info, "med_type"), "@insu", S(info, "insutype"), "@ct", S(info, "mdtrt_cert_type"), "@cn", S(info, "mdtrt_cert_no"),
                "@area", S(info, "insuplc_admdvs"), "@valid", Int(S(rtn, "validflag")), "@state", Int(S(rtn, "regstate")), "@now", Now(),
                "@content", p.SelectToken("register.input"));
            return new JObject { ["ID"] = (long)db.Scalar("SELECT last_insert_rowid()") };
        }

        // 09010123: the visit's diagnoses and fees (as orders) in the shape of the analysis' patient_dtos.
        static JToken AnalysisData(Db db, object adm)
        {
            var visit = db.Query(@"SELECT PatID AS patn_id, patName AS patn_name, InsuMdtrtID AS mdtrt_id, wardarea_codg, adm_bed AS bedno, begntime AS adm_date,
                                          dscg_maindiag_code AS dscg_main_dise_codg, dscg_maindiag_name AS dscg_main_dise_name, atddr_no AS dr_codg,
                                          adm_dept_codg, adm_dept_name, (SELECT round(SUM(pric * cnt), 2) FROM HisFee f WHERE f.admID = a.admID) AS medfee_sumamt
                                   FROM HisAdm a JOIN HisPatient USING (PatID) WHERE admID = @a", "@a", adm).FirstOrDefault() as JObject
                        ?? throw new IrisError("HIS无此就诊:" + adm);
            visit["fsi_diagnose_dtos"] = db.Query(@"SELECT ID AS dise_id, maindiag_flag AS maindise_flag, ROW_NUMBER() OVER (ORDER BY ID) AS dias_srt_no, diag_time AS dise_date,
                                                           diag_code AS dise_codg, diag_name AS dise_name, diag_type AS inout_dise_type
                                                    FROM HisDiagnose WHERE admID = @a AND diaTypeCode = 'ADD' ORDER BY ID", "@a", adm);
            visit["fsi_order_dtos"] = db.Query(@"SELECT ID AS rx_id, itemCode AS hosplist_code, itemDesc AS hosplist_name, cnt, pric, pric AS hilist_pric,
                                                        round(pric * cnt, 2) AS sumamt, spec, unit AS spec_unt, '' AS chrg_type, '' AS drord_dr_profttl,
                                                        fee_ocur_time AS drord_begn_date, bilg_dept_codg AS drord_dept_codg, bilg_dept_name AS drord_dept_name,
                                                        bilg_dr_codg AS drord_dr_codg, bilg_dr_name AS drord_dr_name
                                                 FROM HisFee WHERE admID = @a ORDER BY ID", "@a", adm);
            visit["fsi_operation_dtos"] = new JArray();
            var patient = new JObject { ["patn_id"] = visit["patn_id"], ["patn_name"] = visit["patn_name"], ["fsi_encounter_dtos"] = new JArray(visit) };
            return new JObject { ["patient_dtos"] = new JArray(patient) };
        }

        // A copy in which every value whose key is a dictionary type, and which that dictionary holds, is its label.
        static JToken DisplayCodes(Db db, JObject output)
        {
            var shown = (JObject)output.DeepClone();
            foreach (var prop in shown.Descendants().OfType<JProperty>().Where(x => x.Value is JValue).ToList())
            {
                var label = (string)db.Scalar("SELECT Label FROM InsuDict WHERE Type = @t AND Value = @v", "@t", prop.Name, "@v", S(prop.Parent, prop.Name));
                if (label != null) prop.Value = label;
            }
            return shown;
        }
    }
}
