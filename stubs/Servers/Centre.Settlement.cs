// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// Centre functions of the Settlement area; a settlement totals the fees kept for the visit (CentreFee):
//   2201 outpatient registration (a new mdtrt_id)   2203 its visit information   2204 its fees (as 2301)
//   2205 its fees cancelled   2202 its registration cancelled   2402 discharge   2406 special attribute of a stay
//   2206 / 2303 pre-settlement, 2207 / 2304 settlement (2303, 2304 after the discharge): the fund pays 70 % of what
//     lies in the catalogue, the personal account (acct_used_flag 1) the rest up to its balance, cash the remainder.
//     A settlement is kept in CentreClrSetl (clr_optins 239900 for persons insured in 2399…, else 230199; clr_type = med_type).
//   2208 / 2305 settlement cancelled: a reversal (the amounts negated, RefdSetlFlag 1) kept beside it.
// RealName(): /realname, the face check: the person sent, whose face the device has enrolled (RealNameFace).
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Centre
    {
        static int settleCounter;

        static bool Settlement(Db db, string infno, JObject input, out JToken output)
        {
            var data = input["data"] as JObject ?? new JObject();
            string mdtrtId = S(data, "mdtrt_id");
            output = new JObject();
            switch (infno)
            {
                case "2201": output = OutpatRegister(db, data); break;
                case "2203":
                    var info = input["mdtrtinfo"] as JObject ?? new JObject();
                    InHospital(db, S(info, "mdtrt_id"), S(info, "psn_no"));
                    db.Exec("UPDATE CentreRegister SET med_type = @med, Content = @c WHERE mdtrt_id = @m", "@med", S(info, "med_type"), "@c", input, "@m", S(info, "mdtrt_id"));
                    break;
                case "2204":
                    db.Begin();
                    try { output = new JObject { ["result"] = new JArray((input["feedetail"] as JArray ?? new JArray()).Select(f => Fee(db, f))) }; }
                    catch { db.Rollback(); throw; }
                    db.Commit();
                    break;
                case "2202":
                case "2205":
                    InHospital(db, mdtrtId, S(data, "psn_no"));
                    if (Settled(db, mdtrtId) != null) throw new CentreError("请先撤销该就诊的结算");
                    if (infno == "2205") db.Exec("DELETE FROM CentreFee WHERE mdtrt_id = @m", "@m", mdtrtId);
                    else if ((long)db.Scalar("SELECT COUNT(*) FROM CentreFee WHERE mdtrt_id = @m", "@m", mdtrtId) > 0) throw new CentreError("请先撤销该就诊的费用明细");
                    else db.Exec("UPDATE CentreRegister SET RegState = 0 WHERE mdtrt_id = @m", "@m", mdtrtId);
                    break;
                case "2402":
                    var dscg = input["dscginfo"] as JObject ?? new JObject();
                    InHospital(db, S(dscg, "mdtrt_id"), S(dscg, "psn_no"));
                    db.Exec("UPDATE CentreRegister SET DscgTime = @t WHERE mdtrt_id = @m",
                        "@t", S(dscg, "endtime") != "" ? S(dscg, "endtime") : DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "@m", S(dscg, "mdtrt_id"));
                    break;
                case "2406":
                    var sp = input["IptPsnSpFlagRegIn"] as JObject ?? new JObject();
                    InHospital(db, S(sp, "mdtrt_id"), S(sp, "psn_no"));
                    output = new JObject { ["result"] = new JObject { ["mdtrt_id"] = sp["mdtrt_id"], ["ipt_psn_sp_flag_type"] = sp["ipt_psn_sp_flag_type"], ["ipt_psn_sp_flag"] = sp["ipt_psn_sp_flag"] } };
                    break;
                case "2206":
                case "2207":
                case "2303":
                case "2304": output = Settle(db, data, infno == "2207" || infno == "2304", infno.StartsWith("23")); break;
                case "2208":
                case "2305": output = CancelSettlement(db, data); break;
                default: output = null; return false;
            }
            return true;
        }

        // 2201: a new outpatient registration of a person insured with that insutype, answered with its mdtrt_id.
        static JToken OutpatRegister(Db db, JObject data)
        {
            var area = db.Scalar("SELECT insuplc_admdvs FROM InsuredInsuInfo WHERE psn_no = @p AND insutype = @i", "@p", S(data, "psn_no"), "@i", S(data, "insutype"))
                       ?? throw new CentreError("参保人员无此险种:" + S(data, "psn_no") + "/" + S(data, "insutype"));
            string mdtrtId = "MZ" + DateTime.Now.ToString("yyyyMMddHHmmss") + (++settleCounter).ToString("D4");
            db.Exec(@"INSERT INTO CentreRegister (mdtrt_id, psn_no, insutype, med_type, begntime, ipt_no, insuplc_admdvs, RegState, Content)
                      VALUES (@m, @p, @insu, '', @begn, @ipt, @area, 1, @content)",
                "@m", mdtrtId, "@p", S(data, "psn_no"), "@insu", S(data, "insutype"), "@begn", S(data, "begntime"), "@ipt", S(data, "ipt_otp_no"), "@area", area, "@content", data);
            return new JObject { ["data"] = new JObject { ["mdtrt_id"] = mdtrtId, ["psn_no"] = S(data, "psn_no"), ["ipt_otp_no"] = S(data, "ipt_otp_no") } };
        }

        // The settlement in effect of a visit (its setl_id), or null.
        static object Settled(Db db, string mdtrtId)
        {
            return db.Scalar(@"SELECT SetlID FROM CentreClrSetl c WHERE MdtrtID = @m AND RefdSetlFlag = '0'
                               AND NOT EXISTS (SELECT 1 FROM CentreClrSetl r WHERE r.SetlID = c.SetlID AND r.RefdSetlFlag = '1')", "@m", mdtrtId);
        }

        // 2206 / 2207 / 2303 / 2304: the visit's fees totalled (medfee_sumamt sent must agree); kept when keep.
        static JToken Settle(Db db, JObject data, bool keep, bool inpatient)
        {
            string mdtrtId = S(data, "mdtrt_id"), insutype = S(data, "insutype");
            InHospital(db, mdtrtId, S(data, "psn_no"));
            if (inpatient && db.Scalar("SELECT DscgTime FROM CentreRegister WHERE mdtrt_id = @m", "@m", mdtrtId) == null)
                throw new CentreError("未办理出院登记:" + mdtrtId);
            if (Settled(db, mdtrtId) != null) throw new CentreError("该就诊已结算:" + mdtrtId);
            var fee = db.Query("SELECT COUNT(*) AS n, SUM(det_item_fee_sumamt) AS sum, SUM(fulamt_ownpay_amt) AS own FROM CentreFee WHERE mdtrt_id = @m", "@m", mdtrtId)[0];
            if (S(fee, "n") == "0") throw new CentreError("该就诊没有上传费用明细");
            decimal sum = Amount(S(fee, "sum")), own = Amount(S(fee, "own"));
            if (Amount(S(data, "medfee_sumamt")) != sum)
                throw new CentreError("医疗费总额(" + S(data, "medfee_sumamt") + ")与上传的费用明细合计(" + sum + ")不符");
            var p = db.Query(@"SELECT psn_name, psn_cert_type, certno, gend, naty, brdy, psn_type, cvlserv_flag, insuplc_admdvs, balc
                               FROM InsuredPerson JOIN InsuredInsuInfo USING (psn_no) WHERE psn_no = @p AND insutype = @i",
                        "@p", S(data, "psn_no"), "@i", insutype).FirstOrDefault() as JObject
                    ?? throw new CentreError("参保人员无此险种:" + S(data, "psn_no") + "/" + insutype);
            decimal fund = Math.Round((sum - own) * 0.7m, 2), part = sum - fund, balc = Amount(S(p, "balc"));
            decimal acct = S(data, "acct_used_flag") == "1" ? Math.Min(balc, part) : 0m;
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            string setlId = keep ? "JS" + DateTime.Now.ToString("yyyyMMddHHmmss") + (++settleCounter).ToString("D4") : "";
            var setlinfo = new JObject { ["mdtrt_id"] = mdtrtId, ["setl_id"] = setlId, ["psn_no"] = S(data, "psn_no") };
            setlinfo.Merge(p);
            setlinfo.Merge(new JObject
            {
                ["insutype"] = insutype, ["setl_time"] = now, ["mdtrt_cert_type"] = S(data, "mdtrt_cert_type"), ["med_type"] = S(data, "med_type"),
                ["medfee_sumamt"] = sum, ["fulamt_ownpay_amt"] = own, ["overlmt_selfpay"] = 0m, ["preselfpay_amt"] = 0m, ["inscp_scp_amt"] = sum - own,
                ["hifp_pay"] = fund, ["fund_pay_sumamt"] = fund, ["psn_part_amt"] = part, ["acct_pay"] = acct, ["psn_cash_pay"] = part - acct, ["balc"] = balc - acct,
                ["clr_optins"] = S(p, "insuplc_admdvs").StartsWith("2399") ? "239900" : "230199", ["clr_way"] = "1", ["clr_type"] = S(data, "med_type")
            });
            var setldetail = new JArray(new JObject
            {
                ["fund_pay_type"] = insutype + "100", ["inscp_scp_amt"] = sum - own, ["crt_payb_lmt_amt"] = sum - own, ["fund_payamt"] = fund, ["setl_proc_info"] = "符合范围金额的70%"
            });
            if (keep)
            {
                db.Exec(@"INSERT INTO CentreClrSetl (SetlID, MdtrtID, PsnNo, Insutype, ClrType, SetlOptins, SetlTime, MedfeeSumamt, FundPaySumamt, AcctPay, PsnCashPay)
                          VALUES (@s, @m, @p, @i, @ct, @o, @t, @sum, @fund, @acct, @cash)",
                    "@s", setlId, "@m", mdtrtId, "@p", S(data, "psn_no"), "@i", insutype, "@ct", setlinfo["clr_type"], "@o", setlinfo["clr_optins"], "@t", now,
                    "@sum", sum, "@fund", fund, "@acct", acct, "@cash", part - acct);
                db.Exec("UPDATE InsuredInsuInfo SET balc = balc - @a WHERE psn_no = @p AND insutype = @i", "@a", acct, "@p", S(data, "psn_no"), "@i", insutype);
            }
            return new JObject { ["setlinfo"] = setlinfo, ["setldetail"] = setldetail };
        }

        // 2208 / 2305: the settlement setl_id of the visit reversed; the account paid back.
        static JToken CancelSettlement(Db db, JObject data)
        {
            string setlId = S(data, "setl_id");
            var s = db.Query("SELECT ID, PsnNo, Insutype, MedfeeSumamt, FundPaySumamt, AcctPay, PsnCashPay FROM CentreClrSetl WHERE SetlID = @s AND MdtrtID = @m",
                        "@s", setlId, "@m", S(data, "mdtrt_id")).FirstOrDefault();
            if (s == null || !setlId.Equals(Settled(db, S(data, "mdtrt_id")))) throw new CentreError("未找到可撤销的结算:" + setlId);
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            db.Exec(@"INSERT INTO CentreClrSetl (SetlID, MdtrtID, PsnNo, Insutype, ClrType, SetlOptins, SetlTime, MedfeeSumamt, FundPaySumamt, AcctPay, PsnCashPay, RefdSetlFlag)
                      SELECT SetlID, MdtrtID, PsnNo, Insutype, ClrType, SetlOptins, @t, -MedfeeSumamt, -FundPaySumamt, -AcctPay, -PsnCashPay, '1' FROM CentreClrSetl WHERE ID = @id",
                "@t", now, "@id", s["ID"]);
            db.Exec("UPDATE InsuredInsuInfo SET balc = balc + @a WHERE psn_no = @p AND insutype = @i", "@a", s["AcctPay"], "@p", s["PsnNo"], "@i", s["Insutype"]);
            return new JObject
            {
                ["setlinfo"] = new JObject
                {
                    ["setl_id"] = setlId, ["mdtrt_id"] = S(data, "mdtrt_id"), ["psn_no"] = s["PsnNo"], ["setl_time"] = now, ["medfee_sumamt"] = -Amount(S(s, "MedfeeSumamt")),
                    ["fund_pay_sumamt"] = -Amount(S(s, "FundPaySumamt")), ["acct_pay"] = -Amount(S(s, "AcctPay")), ["psn_cash_pay"] = -Amount(S(s, "PsnCashPay"))
                }
            };
        }

        // /realname: {code 1, msg} when the person (psn, id, name) is insured and the device knows the face, else code 0.
        static string RealName(Db db, string body)
        {
            var req = JObject.Parse(body);
            bool known = db.Scalar(@"SELECT psn_no FROM InsuredPerson JOIN RealNameFace USING (psn_no) WHERE psn_no = @p AND certno = @c AND psn_name = @n",
                "@p", S(req, "psn"), "@c", S(req, "id"), "@n", S(req, "name")) != null;
            return new JObject { ["code"] = known ? "1" : "0", ["msg"] = known ? "人脸验证通过" : "人脸比对不通过：" + S(req, "name") }.ToString(Formatting.None);
        }
    }
}
