// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// IRIS codes of the Directory area (the BasicData window; its pages, mappings and imports are Iris.cs's codes):
//   09010081 store one catalogue item: by ID, or by (DirectoryType or HisType, Code), or the items of that Code in
//            every type; only the fields sent are written (ValidFlag is ValiFlag); a new item needs its type
//   09010082 store a price limit of an item      09010083 store a self-pay ratio of an item   (one row a key)
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Iris
    {
        static readonly string[] DirectoryFields = { "Name", "Spec", "Unit", "Manufacturer", "Remark", "ValiFlag", "VersionNO", "CategoryCode", "ListType",
            "StartDate", "EndDate", "LimitFlag", "ChargeItemLevel", "ChargeItemLevelName", "ChargeItemType", "CeilingPrice", "UpdateTime" };
        static readonly string[] LimitPriceFields = { "Code", "Name", "LimitType", "DisposeWay", "BeginDate", "EndDate", "UpLimitAmount",
            "InsuranceAreaCode", "PoolAreaNO", "ValidFlag", "RequiredID", "UpdateTime" };
        static readonly string[] SelfpayFields = { "Code", "Name", "PersonnelType", "ProportionType", "BeginDate", "EndDate", "Proportion",
            "InsuranceAreaCode", "PoolAreaNO", "ValidFlag", "RequiredID", "UpdateTime" };

        static bool Directory(Db db, string code, JArray pars, JObject p, JObject pg, out JToken result)
        {
            result = code == "09010081" ? SaveDirectoryItem(db, p)
                : code == "09010082" ? Replace(db, "InsuLimitPrice", LimitPriceFields, p)
                : code == "09010083" ? Replace(db, "InsuSelfpayProportion", SelfpayFields, p)
                : null;
            return result != null;
        }

        static JToken SaveDirectoryItem(Db db, JObject p)
        {
            string code = S(p, "Code"), type = S(p, "DirectoryType") != "" ? S(p, "DirectoryType") : S(p, "HisType");
            if (code == "") throw new IrisError("目录编码不能为空");
            if (S(p, "ValidFlag") != "") p["ValiFlag"] = S(p, "ValidFlag");
            var sent = DirectoryFields.Where(f => p.GetValue(f, StringComparison.OrdinalIgnoreCase) != null).ToList();
            var args = new List<object> { "@id", Int(S(p, "ID")), "@t", Int(type), "@code", code };
            foreach (var f in sent) args.AddRange(new object[] { "@" + f, S(p, f) });
            int n = db.Exec("UPDATE InsuDirectory SET Code = @code" + string.Concat(sent.Select(f => ", " + f + " = @" + f)) +
                " WHERE (@id IS NULL OR ID = @id) AND (@id IS NOT NULL OR Code = @code) AND (@t IS NULL OR DirectoryType = @t)", args.ToArray());
            if (n == 0 && type == "") throw new IrisError("目录不存在:" + code);
            if (n == 0)
                db.Exec("INSERT INTO InsuDirectory (DirectoryType, Code" + string.Concat(sent.Select(f => ", " + f)) + ") VALUES (@t, @code" +
                    string.Concat(sent.Select(f => ", @" + f)) + ")", args.ToArray());
            return new JObject { ["count"] = Math.Max(n, 1) };
        }

        // A row of the table, replacing the one of the same key (the table's UNIQUE columns).
        static JToken Replace(Db db, string table, string[] fields, JObject p)
        {
            if (S(p, "Code") == "") throw new IrisError("目录编码不能为空");
            db.Exec("INSERT OR REPLACE INTO " + table + " (" + string.Join(", ", fields) + ") VALUES (" + string.Join(", ", fields.Select(f => "@" + f)) + ")",
                fields.SelectMany(f => new object[] { "@" + f, S(p, f) }).ToArray());
            return new JObject { ["ID"] = (long)db.Scalar("SELECT last_insert_rowid()") };
        }
    }
}
