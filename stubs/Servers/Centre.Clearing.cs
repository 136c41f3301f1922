// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// Centre functions of the Clearing area, over the centre's settlements (CentreClrSetl):
//   3201 total check, local (setl_optins as sent)   3260 total check, other area (fund_pay_sumamt = fund + account)
//   3261 detail file of a period (ydfalg 1 = other area) → output.ObjectKey, fetched with 3262 {data:{filename}}
//   9101 file upload (fsUploadIn, "in" = signed bytes) → file_qury_no = the file name less its extension
//   3202 detail check of an uploaded zip: the result file replaces it under the same file_qury_no (then 9102)
//   5261 monthly settlement data of begndate's month
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Centre
    {
        const string ClrColumns = "SetlID, MdtrtID, PsnNo, Insutype, ClrType, SetlOptins, SetlTime, MedfeeSumamt, FundPaySumamt, AcctPay, PsnCashPay, RefdSetlFlag";

        static bool Clearing(Db db, string infno, JObject input, out JToken output)
        {
            output = null;
            var data = input["data"] as JObject ?? input;
            switch (infno)
            {
                case "3201":
                case "3260":
                    output = TotalCheck(db, data, infno == "3260");
                    return true;
                case "3261":
                    {
                        var rows = db.Query("SELECT " + ClrColumns + @" FROM CentreClrSetl WHERE SetlTime >= @b AND SetlTime <= @e
                                            AND (@c = '' OR ClrType = @c) AND (SetlOptins = '239900') = (@yd = '1') ORDER BY SetlTime",
                            "@b", S(data, "startdate"), "@e", S(data, "enddate"), "@c", S(data, "clrtype"), "@yd", S(data, "ydfalg"));
                        string name = "3261_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt";
                        string path = Path.Combine(TempDir, name);
                        // 47 tab-separated fields a settlement: the columns above, the rest empty.
                        File.WriteAllLines(path, rows.Select(r => string.Join("\t",
                            ((JObject)r).Properties().Select(p => S(r, p.Name)).Concat(Enumerable.Repeat("", 47 - 12)))));
                        SaveFile(db, name, name, path, infno, rows.Count);
                        output = new JObject { ["ObjectKey"] = name, ["data_cnt"] = rows.Count };
                        return true;
                    }
                case "9101":
                    {
                        var up = input["fsUploadIn"] as JObject ?? new JObject();
                        string name = Path.GetFileName(S(up, "filename"));
                        if (name == "" || !(up["in"] is JArray bytes)) throw new CentreError("上传文件名和内容不能为空");
                        string path = Path.Combine(TempDir, "up_" + name);
                        File.WriteAllBytes(path, bytes.Select(b => (byte)(sbyte)(int)b).ToArray());
                        string quryNo = Path.GetFileNameWithoutExtension(name);
                        SaveFile(db, quryNo, name, path, infno, 0);
                        output = new JObject { ["file_qury_no"] = quryNo, ["filename"] = name, ["dld_endtime"] = DateTime.Now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") };
                        return true;
                    }
                case "3202":
                    output = DetailCheck(db, data);
                    return true;
                case "5261":
                    output = new JObject
                    {
                        ["data"] = db.Query(@"SELECT substr(SetlTime, 1, 7) AS setl_ym, Insutype AS insutype, ClrType AS clr_type, SetlOptins AS setl_optins,
                                                COUNT(*) AS setl_cnt, ROUND(SUM(MedfeeSumamt), 2) AS medfee_sumamt, ROUND(SUM(FundPaySumamt), 2) AS fund_pay_sumamt,
                                                ROUND(SUM(AcctPay), 2) AS acct_pay, ROUND(SUM(PsnCashPay), 2) AS psn_cash_pay
                                              FROM CentreClrSetl WHERE substr(SetlTime, 1, 7) = substr(@b, 1, 7)
                                              GROUP BY Insutype, ClrType, SetlOptins ORDER BY Insutype, ClrType, SetlOptins",
                            "@b", S(data, "begndate"))
                    };
                    return true;
            }
            return false;
        }

        static void SaveFile(Db db, string quryNo, string name, string path, string funNo, int count)
        {
            db.Exec(@"INSERT OR REPLACE INTO CentreFile (FileQuryNo, FileName, FilePath, FunNo, DataCnt, CreateTime) VALUES (@q, @n, @p, @fun, @c, @t)",
                "@q", quryNo, "@n", name, "@p", path, "@fun", funNo, "@c", count, "@t", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
        }

        static decimal Amount(string s)
        {
            return decimal.TryParse(s, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out decimal d) ? Math.Round(d, 2) : 0m;
        }

        // 3201 / 3260: the hospital's totals against the centre's settlements of that insutype, clr_type,
        // clearing institution and period; stmt_rslt 0 = agree, 1 = the first difference in stmt_rslt_dscr.
        static JToken TotalCheck(Db db, JObject data, bool otherArea)
        {
            var sum = (JObject)db.Query(@"SELECT COUNT(*) AS cnt, IFNULL(SUM(MedfeeSumamt), 0) AS medfee, IFNULL(SUM(FundPaySumamt), 0) AS fund, IFNULL(SUM(AcctPay), 0) AS acct
                                          FROM CentreClrSetl WHERE Insutype = @i AND ClrType = @c AND SetlOptins = @o
                                          AND substr(SetlTime, 1, 10) >= @b AND substr(SetlTime, 1, 10) <= @e",
                "@i", S(data, "insutype"), "@c", S(data, "clr_type"), "@o", S(data, "setl_optins"),
                "@b", S(data, "stmt_begndate"), "@e", S(data, "stmt_enddate"))[0];
            decimal fund = Amount(S(sum, "fund")) + (otherArea ? Amount(S(sum, "acct")) : 0m);
            var checks = new[]
            {
                ("医疗费总额", Amount(S(data, "medfee_sumamt")), Amount(S(sum, "medfee"))),
                ("基金支付总额", Amount(S(data, "fund_pay_sumamt")), fund),
                ("个人账户支付金额", Amount(S(data, "acct_pay")), Amount(S(sum, "acct"))),
                ("结算笔数", Amount(S(data, "fixmedins_setl_cnt")), Amount(S(sum, "cnt")))
            };
            var diff = checks.FirstOrDefault(c => c.Item2 != c.Item3);
            return new JObject
            {
                ["stmtinfo"] = new JObject
                {
                    ["setl_optins"] = S(data, "setl_optins"),
                    ["stmt_rslt"] = diff.Item1 == null ? "0" : "1",
                    ["stmt_rslt_dscr"] = diff.Item1 == null ? "对账平" : diff.Item1 + "不符：医院" + diff.Item2 + "，中心" + diff.Item3
                }
            };
        }

        // 3202: each row of the uploaded file (SettlementID, MdtrtID, PersonnelNO, Sumamt, FundPaySumamt, AccountPaySumamt,
        // status) against the centre's settlements of the period; result rows psn_no, mdtrt_id, setl_id, msgid,
        // stmt_rslt, refd_setl_flag, memo, medfee_sumamt, fund_pay_sumamt, acct_pay.
        static JToken DetailCheck(Db db, JObject data)
        {
            string quryNo = S(data, "file_qury_no");
            var file = db.Query("SELECT FileName, FilePath FROM CentreFile WHERE FileQuryNo = @q AND FunNo = '9101'", "@q", quryNo).FirstOrDefault();
            if (file == null) throw new CentreError("未找到上传的文件:" + quryNo);
            string[] lines;
            using (var zip = ZipFile.OpenRead(S(file, "FilePath")))
            using (var r = new StreamReader(zip.Entries.First(e => e.Name.EndsWith(".txt")).Open(), Encoding.UTF8))
                lines = r.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            var centre = db.Query("SELECT " + ClrColumns + @" FROM CentreClrSetl WHERE ClrType = @c AND SetlOptins = @o
                                  AND SetlTime >= @b AND SetlTime <= @e", "@c", S(data, "clr_type"), "@o", S(data, "setl_optins"),
                "@b", S(data, "stmt_begndate"), "@e", S(data, "stmt_enddate")).Cast<JObject>().ToList();
            var result = new StringBuilder();
            foreach (string line in lines)
            {
                string[] f = (line + "\t\t\t\t\t\t").Split('\t');
                var c = centre.FirstOrDefault(x => S(x, "SetlID") == f[0]);
                string memo = c == null ? "中心无此结算"
                    : Amount(f[3]) != Amount(S(c, "MedfeeSumamt")) || Amount(f[4]) != Amount(S(c, "FundPaySumamt")) || Amount(f[5]) != Amount(S(c, "AcctPay")) ? "金额不符" : "";
                result.Append(string.Join("\t", f[2], f[1], f[0], "", memo == "" ? "0" : "1", f[6], memo, f[3], f[4], f[5])).Append("\r\n");
                if (c != null) centre.Remove(c);
            }
            foreach (var c in centre)
                result.Append(string.Join("\t", S(c, "PsnNo"), S(c, "MdtrtID"), S(c, "SetlID"), "", "1", S(c, "RefdSetlFlag"), "医院无此结算",
                    S(c, "MedfeeSumamt"), S(c, "FundPaySumamt"), S(c, "AcctPay"))).Append("\r\n");

            string path = Path.Combine(TempDir, quryNo + "_result.zip");
            if (File.Exists(path)) File.Delete(path);
            using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var w = new StreamWriter(zip.CreateEntry(quryNo + "_result.txt").Open(), new UTF8Encoding(false)))
                w.Write(result.ToString());
            db.Exec("UPDATE CentreFile SET FilePath = @p, FunNo = '3202' WHERE FileQuryNo = @q", "@p", path, "@q", quryNo);
            return new JObject { ["fileinfo"] = new JObject { ["file_qury_no"] = quryNo, ["filename"] = S(file, "FileName") } };
        }
    }
}
