// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// IRIS codes of the Settlement area (p = params[0]; p.setlinfo = the centre's setlinfo):
//   HIS:  09010140 / 09010141 outpatient / inpatient settlement returned (result: what the HIS keeps of it)
//         09010142 pre-settlement returned      09010143 settlement cancelled (p.admID, p.setl_id)
//   INSU: 09010144 outpatient registration saved (p.register = the 2201 message, p.registerRtn its answer, p.diseRegister the 2203 message)
//         09010145 fee totals of a visit (p.MdtrtID)        09010146 settlement saved (BS_MedInsuSettlement)
//         09010147 its detail saved (p.data = setldetail)   09010148 settlement cancelled: marked, and its reversal (BillType -1) kept
//         09010149 a settlement answer (p.output) with each coded value shown by its dictionary label
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Iris
    {
        // The settlement columns a reversal copies.
        const string SetlCopied = @"Hospital_Dr, Interface_Dr, Adm_Dr, AdmType, MdtrtID, SettlementID, PsnNo, PersonnelNO, PsnName, CertNO, InsuranceType, MedicalType,
            PersonType, ClearingType, ClearingOrgan, ClearingWay, InsuranceAreaCode, insuplc_admdvs, Sumamt, FullOwnPayAmount, OverLimitAmount, PreSelfPayAmount,
            InscpScpAmt, FundPaySumamt, AccountPaySumamt, PersonCashPay, BalcAfter, Content";

        static bool Settlement(Db db, string code, JArray pars, JObject p, JObject pg, out JToken result)
        {
            var s = p["setlinfo"] as JObject ?? new JObject();
            result = null;
            switch (code)
            {
                case "09010140":
                case "09010141":
                case "09010142":
                    db.Exec(@"INSERT INTO HisInsuSettlement (admID, billID, recordID, AdmType, State, mdtrt_id, setl_id, psn_no, insuplc_admdvs, medfee_sumamt,
                                                             fund_pay_sumamt, acct_pay, psn_cash_pay, Content, CreateTime)
                              VALUES (@a, @b, @r, @t, @state, @m, @s, @p, @area, @sum, @fund, @acct, @cash, @c, @now)",
                        "@a", Int(S(p, "admID")), "@b", S(p, "billID"), "@r", S(p, "recordID"), "@t", code == "09010140" ? 1 : 2, "@state", code == "09010142" ? 0 : 1,
                        "@m", S(s, "mdtrt_id"), "@s", S(s, "setl_id"), "@p", S(s, "psn_no"), "@area", S(s, "insuplc_admdvs"), "@sum", s["medfee_sumamt"],
                        "@fund", s["fund_pay_sumamt"], "@acct", s["acct_pay"], "@cash", s["psn_cash_pay"], "@c", p, "@now", Now());
                    if (code != "09010142")
                        result = db.Query(@"SELECT ID AS insuSetlID, admID, billID, recordID, mdtrt_id, psn_no, insuplc_admdvs, medfee_sumamt, fund_pay_sumamt, acct_pay, psn_cash_pay
                                            FROM HisInsuSettlement WHERE ID = last_insert_rowid()")[0];
                    break;
                case "09010143":
                    if (db.Exec("UPDATE HisInsuSettlement SET State = -1 WHERE admID = @a AND State = 1 AND (@s = '' OR setl_id = @s)",
                            "@a", Int(S(p, "admID")), "@s", S(p, "setl_id")) == 0)
                        throw new IrisError("HIS无此医保结算:" + S(p, "admID") + " " + S(p, "setl_id"));
                    break;
                case "09010144": SaveOutpatRegister(db, p); break;
                case "09010145":
                    result = new JObject
                    {
                        ["data"] = db.Query(@"SELECT ROUND(IFNULL(SUM(det_item_fee_sumamt), 0), 2) AS Sumamt, ROUND(IFNULL(SUM(fulamt_ownpay_amt), 0), 2) AS FullOwnPayAmount,
                                                     ROUND(IFNULL(SUM(overlmt_amt), 0), 2) AS OverLimitAmount, ROUND(IFNULL(SUM(preselfpay_amt), 0), 2) AS PreSelfPayAmount
                                              FROM InsuFee WHERE MdtrtID = @m", "@m", S(p, "MdtrtID"))[0]
                    };
                    break;
                case "09010146":
                    if (S(s, "setl_id") == "") throw new IrisError("中心未返回结算ID");
                    db.Exec(@"INSERT INTO BS_MedInsuSettlement (Hospital_Dr, Interface_Dr, Adm_Dr, AdmType, MdtrtID, SettlementID, PsnNo, PersonnelNO, PsnName, CertNO,
                                BillType, ValidFlag, ReversalFlag, OccurTime, InsuranceType, MedicalType, PersonType, ClearingType, ClearingOrgan, ClearingWay,
                                InsuranceAreaCode, insuplc_admdvs, Sumamt, FullOwnPayAmount, OverLimitAmount, PreSelfPayAmount, InscpScpAmt, FundPaySumamt,
                                AccountPaySumamt, PersonCashPay, BalcAfter, UpdateUserID, UpdateDate, Content)
                              VALUES (@h, @i, @a, @t, @m, @s, @p, @p, @name, @cert, 1, 1, 0, @time, @insu, @med, @pt, @ct, @co, @cw, @area, @area, @sum, @own, @over,
                                      @pre, @inscp, @fund, @acct, @cash, @balc, @u, @now, @c)",
                        "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@a", Int(S(p, "AdmDr")), "@t", Int(S(p, "AdmType")), "@m", S(s, "mdtrt_id"),
                        "@s", S(s, "setl_id"), "@p", S(s, "psn_no"), "@name", S(s, "psn_name"), "@cert", S(s, "certno"), "@time", S(s, "setl_time"),
                        "@insu", S(s, "insutype"), "@med", S(s, "med_type"), "@pt", S(s, "psn_type"), "@ct", S(s, "clr_type"), "@co", S(s, "clr_optins"),
                        "@cw", S(s, "clr_way"), "@area", S(p, "insuplc_admdvs"), "@sum", s["medfee_sumamt"], "@own", s["fulamt_ownpay_amt"], "@over", s["overlmt_selfpay"],
                        "@pre", s["preselfpay_amt"], "@inscp", s["inscp_scp_amt"], "@fund", s["fund_pay_sumamt"], "@acct", s["acct_pay"], "@cash", s["psn_cash_pay"],
                        "@balc", s["balc"], "@u", S(p, "UpdateUserID"), "@now", Now(), "@c", s);
                    break;
                case "09010147":
                    result = InTransaction(db, () =>
                    {
                        foreach (var d in p["data"] as JArray ?? new JArray())
                            db.Exec(@"INSERT INTO BS_MedInsuSettlementDetail (SettlementID, MdtrtID, FundPayType, InscpScpAmt, CrtPaybLmtAmt, FundPayamt, SetlProcInfo)
                                      VALUES (@s, @m, @type, @inscp, @lmt, @pay, @info)", "@s", S(p, "setl_id"), "@m", S(p, "mdtrt_id"), "@type", S(d, "fund_pay_type"),
                                "@inscp", d["inscp_scp_amt"], "@lmt", d["crt_payb_lmt_amt"], "@pay", d["fund_payamt"], "@info", S(d, "setl_proc_info"));
                        return null;
                    });
                    break;
                case "09010148":
                    result = InTransaction(db, () =>
                    {
                        if (db.Exec("UPDATE BS_MedInsuSettlement SET ValidFlag = 0, ReversalFlag = 1 WHERE SettlementID = @s AND BillType = 1 AND ValidFlag = 1",
                                "@s", S(p, "SettlementID")) == 0)
                            throw new IrisError("未找到有效的结算记录:" + S(p, "SettlementID"));
                        db.Exec("INSERT INTO BS_MedInsuSettlement (" + SetlCopied + @", BillType, ValidFlag, ReversalFlag, OccurTime, UpdateUserID, UpdateDate)
                                 SELECT " + SetlCopied + ", -1, 0, 1, @now, @u, @now FROM BS_MedInsuSettlement WHERE SettlementID = @s AND BillType = 1",
                            "@now", Now(), "@u", S(p, "UpdateUserID"), "@s", S(p, "SettlementID"));
                        return null;
                    });
                    break;
                case "09010149": result = DisplayCodes(db, p["output"] as JObject ?? throw new IrisError("output不能为空")); break;
                default: return false;
            }
            return true;
        }

        // 09010144: the outpatient registration (Type from registerRtn, 3), its medical type from the 2203 message.
        static void SaveOutpatRegister(Db db, JObject p)
        {
            var data = p.SelectToken("register.input.data") as JObject ?? throw new IrisError("登记信息不能为空");
            var rtn = p["registerRtn"] as JObject ?? new JObject();
            string mdtrtId = S(rtn.SelectToken("output.data"), "mdtrt_id");
            if (mdtrtId == "") throw new IrisError("中心未返回就诊ID");
            db.Exec(@"INSERT INTO InsuRegister (HospitalDr, InterfaceDr, AdmDr, Type, MdtrtID, PsnNo, PsnName, MedicalType, InsuType, CertificateType,
                                                CertificateNO, insuplc_admdvs, ValidFlag, RegState, RegTime, Content)
                      VALUES (@h, @i, @a, @t, @m, @p, @name, @med, @insu, @ct, @cn, @area, @valid, @state, @now, @content)",
                "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@a", Int(S(p, "AdmDr")), "@t", Int(S(rtn, "type")), "@m", mdtrtId,
                "@p", S(data, "psn_no"), "@name", S(p, "PsnName"), "@med", S(p.SelectToken("diseRegister.input.mdtrtinfo"), "med_type"), "@insu", S(data, "insutype"),
                "@ct", S(data, "mdtrt_cert_type"), "@cn", S(data, "mdtrt_cert_no"), "@area", S(p["register"], "insuplc_admdvs"), "@valid", Int(S(rtn, "validflag")),
                "@state", Int(S(rtn, "regstate")), "@now", Now(), "@content", p.SelectToken("register.input"));
        }
    }
}
