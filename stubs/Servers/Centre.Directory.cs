// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// Centre functions of the Directory area: the detail of one catalogue item, input {data:{med_list_codg, fee_ocur_time}}
//   1360 drug (catalogue 1301)   1365 medical service (1305)   1364 consumable (1306)
// output {hilist, lmtpric:[...], selfpay_array:[...], and tcmpat / trtserv / mcsinfo}: the item's newest version in
// CentreCatalogue with its head, and the price limits and self-pay ratios in force on fee_ocur_time (all when empty).
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Centre
    {
        static readonly Dictionary<string, (string FunNo, string Block, string Columns)> Details = new()
        {
            ["1360"] = ("1301", "tcmpat", "Code AS med_list_codg, Name AS drug_genname, Spec AS drug_spec, Unit AS prcunt, Manufacturer AS prodentp_name"),
            ["1365"] = ("1305", "trtserv", "Code AS med_list_codg, Name AS trt_item_name, Spec AS trt_item_cont, Unit AS prcunt, Remark AS memo"),
            ["1364"] = ("1306", "mcsinfo", "Code AS med_list_codg, Name AS mcs_name, Spec AS spec, Unit AS prcunt, Manufacturer AS prodentp_name")
        };

        static bool Directory(Db db, string infno, JObject input, out JToken output)
        {
            output = null;
            if (!Details.TryGetValue(infno, out var detail)) return false;
            var data = input["data"] as JObject ?? input;
            string code = S(data, "med_list_codg"), date = S(data, "fee_ocur_time");
            const string newest = "FROM CentreCatalogue WHERE FunNo = @f AND Code = @c ORDER BY VersionNO DESC LIMIT 1";
            var more = db.Query("SELECT " + detail.Columns + " " + newest, "@f", detail.FunNo, "@c", code).FirstOrDefault();
            if (more == null) throw new CentreError("目录中没有编码为" + code + "的项目");
            var head = db.Query(@"SELECT c.Code AS hilist_code, c.Name AS hilist_name, h.list_type, h.med_chrgitm_type, h.chrgitm_lv, h.lmt_used_flag,
                                         h.begndate, h.enddate, h.insu_admdvs, c.ValiFlag AS vali_flag
                                  FROM (SELECT Code, Name, ValiFlag " + newest + ") c LEFT JOIN CentreHilist h ON h.hilist_code = c.Code",
                "@f", detail.FunNo, "@c", code).First();
            const string inForce = " WHERE hilist_code = @c AND (@d = '' OR (begndate <= @d AND (IFNULL(enddate, '') = '' OR enddate >= @d))) ORDER BY ID";
            output = new JObject
            {
                ["hilist"] = head,
                ["lmtpric"] = db.Query(@"SELECT hilist_code, hilist_lmtpric_type, overlmt_dspo_way, begndate, enddate, hilist_pric_uplmt_amt,
                                                insu_admdvs, poolarea_no, vali_flag, rid, updt_time FROM CentreLmtpric" + inForce, "@c", code, "@d", date),
                ["selfpay_array"] = db.Query(@"SELECT hilist_code, selfpay_prop_psn_type, selfpay_prop_type, begndate, enddate, selfpay_prop,
                                                      insu_admdvs, vali_flag FROM CentreSelfpay" + inForce, "@c", code, "@d", date),
                [detail.Block] = more
            };
            return true;
        }
    }
}
