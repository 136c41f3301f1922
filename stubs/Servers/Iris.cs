// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// This file: the IRIS services (POST /iris/his and /iris/insu, dispatched alike on "code").
// Request {code, params:[...], session:[...], pagination:[{pageSize, currentPage}]};
// reply {errorCode, errorMessage, result}. p below is params[0].
//   09010001 hospitals                     09010002 interfaces (p.ID = one)
//   09010005 save interfaces               09010006 delete interfaces
//   09010042 stored catalogue page         09010043 stored dictionary page
//   09010034 stored catalogue for mapping  09010003 newest stored catalogue version
//   09010004 import catalogue rows         09010007 import dictionary rows
//   05111002 HIS charge items              09010057 mapping state of HIS items
//   09010058 mapped page                   09010040 save mapping
//   09010041 cancel mapping                09010009 / 09010010 sign-in record lookup / save
//   09010011 region interface              09010021 call log
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Iris
    {
        sealed class IrisError : Exception { public IrisError(string m) : base(m) { } }

        const string InterfaceColumns = "ID, InterfaceNO, InterfaceName, HospitalDr, HospitalNO, HospitalName, CenterURL, CenterURL2, AreaCode, DLLName, ActiveFlag";
        static readonly string[] InterfaceFields = InterfaceColumns.Split(", ").Skip(1).ToArray();
        const string CatalogueColumns = "ID, Code, Name, Spec, Unit, Manufacturer, Remark, ValiFlag, VersionNO";

        public static string Handle(Db db, string body)
        {
            JObject reply;
            try
            {
                var req = JObject.Parse(body);
                string code = S(req, "code");
                var pars = req["params"] as JArray ?? (req["params"] is JObject one ? new JArray(one) : new JArray());
                var p = pars.FirstOrDefault() as JObject ?? new JObject();
                var pg = req["pagination"] is JArray pa ? pa.FirstOrDefault() as JObject : req["pagination"] as JObject;
                reply = new JObject { ["errorCode"] = 0, ["errorMessage"] = "", ["result"] = Dispatch(db, code, pars, p, pg) ?? JValue.CreateNull() };
            }
            catch (IrisError e) { reply = Error(e.Message); }
            catch (JsonException e) { reply = Error("请求格式错误:" + e.Message); }
            catch (Exception e) { reply = Error("服务处理出错:" + e.Message); }
            return reply.ToString(Formatting.None);
        }

        static JObject Error(string message)
        {
            return new JObject { ["errorCode"] = -1, ["errorMessage"] = message, ["result"] = JValue.CreateNull() };
        }

        static JToken Dispatch(Db db, string code, JArray pars, JObject p, JObject pg)
        {
            switch (code)
            {
                case "09010001":
                    return new JObject { ["data"] = db.Query("SELECT ID, HospitalNO, HospitalName, AreaCode FROM Hospital ORDER BY ID") };
                case "09010002":
                    return new JObject
                    {
                        ["data"] = S(p, "ID") == ""
                            ? db.Query("SELECT " + InterfaceColumns + " FROM InterfaceInfo ORDER BY ID")
                            : db.Query("SELECT " + InterfaceColumns + " FROM InterfaceInfo WHERE ID = @id", "@id", Int(S(p, "ID")))
                    };
                case "09010005": return InTransaction(db, () => SaveInterfaces(db, pars));
                case "09010006":
                    return InTransaction(db, () =>
                    {
                        int n = 0;
                        foreach (var row in pars) n += db.Exec("DELETE FROM InterfaceInfo WHERE ID = @id", "@id", Int(S(row, "ID")));
                        return new JObject { ["count"] = n };
                    });
                case "09010042": return CataloguePage(db, S(p, "DirectoryType"), p, pg);
                case "09010034":
                    {
                        string t = S(p, "DirectoryType");
                        return CataloguePage(db, t == "1" ? "1" : t == "2" ? "4" : t == "3" ? "3" : t, p, pg);
                    }
                case "09010043":
                    return db.Page("ID, Type, Value, Label, ParentValue, ValiFlag",
                        "FROM InsuDict WHERE (@t = '' OR Type = @t) AND (@c = '' OR Value LIKE @c || '%') AND (@n = '' OR Label LIKE '%' || @n || '%')",
                        "Type, Value", pg, "@t", S(p, "Type"), "@c", S(p, "Code"), "@n", S(p, "Name"));
                case "09010003":
                    return new JObject
                    {
                        ["MaxVersionNO"] = (string)db.Scalar("SELECT IFNULL(MAX(VersionNO), '') FROM InsuDirectory WHERE DirectoryType = @t", "@t", Int(S(p, "DirectoryType")))
                    };
                case "09010004":
                    return InTransaction(db, () =>
                    {
                        foreach (var row in pars)
                        {
                            if (S(row, "Code") == "") throw new IrisError("目录编码不能为空");
                            db.Exec(@"INSERT INTO InsuDirectory (DirectoryType, Code, Name, Spec, Unit, Manufacturer, Remark, ValiFlag, VersionNO)
                                      VALUES (@t, @code, @name, @spec, @unit, @mf, @remark, @vali, @ver)
                                      ON CONFLICT (DirectoryType, Code) DO UPDATE SET Name = excluded.Name, Spec = excluded.Spec, Unit = excluded.Unit,
                                        Manufacturer = excluded.Manufacturer, Remark = excluded.Remark, ValiFlag = excluded.ValiFlag, VersionNO = excluded.VersionNO",
                                "@t", Int(S(row, "DirectoryType")), "@code", S(row, "Code"), "@name", S(row, "Name"), "@spec", S(row, "Spec"),
                                "@unit", S(row, "Unit"), "@mf", S(row, "Manufacturer"), "@remark", S(row, "Remark"), "@vali", S(row, "ValiFlag"),
                                "@ver", S(row, "VersionNO"));
                        }
                        return new JObject { ["count"] = pars.Count };
                    });
                case "09010007":
                    return InTransaction(db, () =>
                    {
                        foreach (var row in pars)
                        {
                            if (S(row, "Type") == "" || S(row, "Value") == "") throw new IrisError("字典类型和值不能为空");
                            db.Exec(@"INSERT INTO InsuDict (Type, Value, Label, ParentValue, ValiFlag) VALUES (@t, @v, @l, @pv, @vali)
                                      ON CONFLICT (Type, Value) DO UPDATE SET Label = excluded.Label, ParentValue = excluded.ParentValue, ValiFlag = excluded.ValiFlag",
                                "@t", S(row, "Type"), "@v", S(row, "Value"), "@l", S(row, "Label"), "@pv", S(row, "ParentValue"), "@vali", S(row, "ValiFlag"));
                        }
                        return new JObject { ["count"] = pars.Count };
                    });
                case "05111002": return HisItems(db, p, pg);
                case "09010057":
                    {
                        var data = new JArray();
                        foreach (var item in p["Data"] as JArray ?? new JArray())
                        {
                            var row = (JObject)item.DeepClone();
                            var m = db.Query("SELECT ID, InsuCode, InsuName FROM InsuMapping WHERE HospitalDr = @h AND InterfaceDr = @i AND HISCode = @c",
                                "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@c", S(row, "itemCode")).FirstOrDefault();
                            row["MapID"] = m?["ID"] ?? JValue.CreateNull();
                            row["insuCode"] = m?["InsuCode"] ?? "";
                            row["insuName"] = m?["InsuName"] ?? "";
                            row["flag"] = m == null ? "未对照" : "已对照";
                            data.Add(row);
                        }
                        return new JObject { ["Data"] = data, ["TotalCount"] = p["TotalCount"] ?? data.Count };
                    }
                case "09010058":
                    return db.Page("ID, HISCode AS HisCode, HISName AS HisName, InsuCode, InsuName, ChargeItemDr, DiretoryDr, HisType",
                        @"FROM InsuMapping WHERE (@h = '' OR HospitalDr = @h) AND (@i = '' OR InterfaceDr = @i) AND (@ht = '' OR HisType = @ht)
                          AND (@a = '' OR HISCode LIKE '%' || @a || '%' OR HISName LIKE '%' || @a || '%')",
                        "ID", pg, "@h", S(p, "HospitalDr"), "@i", S(p, "InterfaceDr"), "@ht", HisTypeNumber(S(p, "hisType")), "@a", S(p, "alias"));
                case "09010040": return SaveMapping(db, p);
                case "09010041":
                    {
                        int n = S(p, "ID") != ""
                            ? db.Exec("DELETE FROM InsuMapping WHERE ID = @id", "@id", Int(S(p, "ID")))
                            : db.Exec("DELETE FROM InsuMapping WHERE HospitalDr = @h AND InterfaceDr = @i AND HISCode = @c",
                                "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@c", S(p, "HISCode"));
                        if (n == 0) throw new IrisError("未找到对照记录");
                        return new JObject { ["count"] = n };
                    }
                case "09010009":
                    return new JObject
                    {
                        ["signno"] = (string)db.Scalar(@"SELECT SignNo FROM InsuSignIn WHERE HospitalDr = @h AND InterfaceDr = @i AND Opter = @o
                                                         AND SignDate = substr(@d, 1, 10) ORDER BY ID DESC LIMIT 1",
                            "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@o", S(p, "opter"), "@d", S(p, "signDate")) ?? ""
                    };
                case "09010010":
                    if (S(p, "signno") == "") throw new IrisError("签到编号不能为空");
                    db.Exec(@"INSERT INTO InsuSignIn (HospitalDr, InterfaceDr, Opter, SignDate, SignNo, CreateTime)
                              VALUES (@h, @i, @o, substr(@d, 1, 10), @s, @now)",
                        "@h", Int(S(p, "HospitalDr")), "@i", Int(S(p, "InterfaceDr")), "@o", S(p, "opter"), "@d", S(p, "signDate"),
                        "@s", S(p, "signno"), "@now", Now());
                    return new JObject { ["ID"] = (long)db.Scalar("SELECT last_insert_rowid()") };
                case "09010011":
                    {
                        object id = db.Scalar("SELECT ID FROM InterfaceInfo WHERE ID = @i", "@i", Int(S(p, "InterfaceDr")));
                        if (id == null) throw new IrisError("接口不存在:" + S(p, "InterfaceDr"));
                        return new JObject { ["InsuRegionInterfaceDr"] = id.ToString() };
                    }
                case "09010021":
                    db.Exec("INSERT INTO CallLog (Body, CreateTime) VALUES (@b, @now)", "@b", pars.ToString(Formatting.None), "@now", Now());
                    return null;
                case "09010059":
                case "09010061":
                    return new JObject { ["data"] = RunSelect(db, S(p, "sqlStr"), p["sqlParams"] as JObject) };
                default:
                    // Codes of the other areas (Iris.<Area>.cs), each answering the codes it knows.
                    foreach (var area in new AreaHandler[] { Patient, Settlement, Directory, Clearing, Print })
                        if (area(db, code, pars, p, pg, out JToken result)) return result;
                    throw new IrisError("未知的服务代码:" + code);
            }
        }

        delegate bool AreaHandler(Db db, string code, JArray pars, JObject p, JObject pg, out JToken result);

        // 09010059 / 09010061: the SELECT the code built (sqlStr), run as it is, rows under "data";
        // sqlParams, when sent, binds its values to the statement's "@name" parameters.
        static JArray RunSelect(Db db, string sql, JObject sqlParams)
        {
            if (!sql.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase)) throw new IrisError("只能执行查询语句");
            return db.Query(sql, (sqlParams ?? new JObject()).Properties().SelectMany(x => new object[] { x.Name, x.Value }).ToArray());
        }

        static string Now() { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"); }

        static JToken InTransaction(Db db, Func<JToken> work)
        {
            db.Begin();
            try
            {
                var result = work();
                db.Commit();
                return result;
            }
            catch { db.Rollback(); throw; }
        }

        static JObject CataloguePage(Db db, string directoryType, JObject p, JObject pg)
        {
            return db.Page(CatalogueColumns,
                "FROM InsuDirectory WHERE (@t = '' OR DirectoryType = @t) AND (@c = '' OR Code LIKE @c || '%') AND (@n = '' OR Name LIKE '%' || @n || '%')",
                "Code", pg, "@t", directoryType, "@c", S(p, "Code"), "@n", S(p, "Name"));
        }

        static string HisTypeNumber(string hisType)
        {
            return hisType == "drugs" ? "1" : hisType == "diagnosi" ? "2" : hisType == "consumables" ? "3" : hisType;
        }

        // 09010005: insert (empty ID) or update each row; all or nothing.
        static JToken SaveInterfaces(Db db, JArray rows)
        {
            int n = 0;
            foreach (var row in rows)
            {
                string id = S(row, "ID");
                var r = new JObject();
                if (id != "")
                {
                    var old = db.Query("SELECT " + InterfaceColumns + ", UpdateUserID FROM InterfaceInfo WHERE ID = @id", "@id", Int(id)).FirstOrDefault();
                    if (old == null) throw new IrisError("接口不存在:" + id);
                    foreach (var f in InterfaceFields) r[f] = S(old, f);
                    r["UpdateUserID"] = S(old, "UpdateUserID");
                }
                foreach (var f in InterfaceFields)
                    if (((JObject)row).GetValue(f, StringComparison.OrdinalIgnoreCase) != null) r[f] = S(row, f);
                if (((JObject)row).GetValue("updateUserID", StringComparison.OrdinalIgnoreCase) != null) r["UpdateUserID"] = S(row, "updateUserID");

                string no = S(r, "InterfaceNO");
                if (no == "") throw new IrisError("接口编码不能为空");
                if ((long)db.Scalar("SELECT COUNT(*) FROM InterfaceInfo WHERE InterfaceNO = @no AND ID <> @id", "@no", no, "@id", Int(id) ?? -1L) > 0)
                    throw new IrisError("接口编码重复");
                var hospital = db.Query("SELECT HospitalNO, HospitalName FROM Hospital WHERE ID = @h", "@h", Int(S(r, "HospitalDr"))).FirstOrDefault();
                if (hospital == null) throw new IrisError("医院不存在");
                if (S(r, "HospitalNO") == "") r["HospitalNO"] = hospital["HospitalNO"];
                if (S(r, "HospitalName") == "") r["HospitalName"] = hospital["HospitalName"];

                var args = new object[]
                {
                    "@id", Int(id), "@no", no, "@name", S(r, "InterfaceName"), "@h", Int(S(r, "HospitalDr")), "@hno", S(r, "HospitalNO"),
                    "@hname", S(r, "HospitalName"), "@url", S(r, "CenterURL"), "@url2", S(r, "CenterURL2"), "@area", S(r, "AreaCode"),
                    "@dll", S(r, "DLLName"), "@active", S(r, "ActiveFlag"), "@user", S(r, "UpdateUserID")
                };
                if (id == "")
                    db.Exec(@"INSERT INTO InterfaceInfo (InterfaceNO, InterfaceName, HospitalDr, HospitalNO, HospitalName, CenterURL, CenterURL2, AreaCode, DLLName, ActiveFlag, UpdateUserID)
                              VALUES (@no, @name, @h, @hno, @hname, @url, @url2, @area, @dll, @active, @user)", args);
                else
                    db.Exec(@"UPDATE InterfaceInfo SET InterfaceNO = @no, InterfaceName = @name, HospitalDr = @h, HospitalNO = @hno, HospitalName = @hname,
                              CenterURL = @url, CenterURL2 = @url2, AreaCode = @area, DLLName = @dll, ActiveFlag = @active, UpdateUserID = @user WHERE ID = @id", args);
                n++;
            }
            return new JObject { ["count"] = n };
        }

        // 05111002: a page of HIS items (flag NoMaped: those with no mapping for p.interfaceDr), or (with p.compareArr) the HIS items of the given mapping rows.
        static JToken HisItems(Db db, JObject p, JObject pg)
        {
            var compare = p["compareArr"];
            if (compare != null && compare.Type == JTokenType.String && (string)compare != "") compare = JToken.Parse((string)compare);
            if (compare is JArray mappings)
            {
                var data = new JArray();
                foreach (var m in mappings)
                {
                    var item = db.Query("SELECT ID, itemCode, itemDesc FROM HisItem WHERE itemCode = @c AND (@h = '' OR HospitalDr = @h) ORDER BY ID LIMIT 1",
                        "@c", S(m, "HisCode"), "@h", S(p, "hospID")).FirstOrDefault();
                    data.Add(new JObject
                    {
                        ["ID"] = item?["ID"] ?? m["ChargeItemDr"] ?? JValue.CreateNull(),
                        ["MapID"] = m["ID"] ?? JValue.CreateNull(),
                        ["itemCode"] = S(m, "HisCode"),
                        ["itemDesc"] = item?["itemDesc"] ?? S(m, "HisName"),
                        ["insuCode"] = S(m, "InsuCode"),
                        ["insuName"] = S(m, "InsuName"),
                        ["flag"] = "已对照"
                    });
                }
                return new JObject { ["Data"] = data, ["TotalCount"] = p["TotalCount"] ?? data.Count };
            }
            return db.Page("ID, itemCode, itemDesc, spec, unit, price",
                @"FROM HisItem WHERE (@t = '' OR type = @t) AND (@h = '' OR HospitalDr = @h) AND (@a = '' OR itemCode LIKE '%' || @a || '%' OR itemDesc LIKE '%' || @a || '%')
                  AND (@f <> 'NoMaped' OR NOT EXISTS (SELECT 1 FROM InsuMapping m WHERE m.InterfaceDr = @i AND m.HISCode = HisItem.itemCode))",
                "ID", pg, "@t", S(p, "type"), "@h", S(p, "hospID"), "@a", S(p, "alias"), "@f", S(p, "flag"), "@i", Int(S(p, "interfaceDr")));
        }

        // 09010040: insert a mapping, or update the one with that ID or that (HospitalDr, InterfaceDr, HISCode).
        static JToken SaveMapping(Db db, JObject p)
        {
            if (S(p, "HISCode") == "") throw new IrisError("HIS项目编码不能为空");
            object h = Int(S(p, "HospitalDr")), i = Int(S(p, "InterfaceDr"));
            if (h == null || i == null) throw new IrisError("医院或接口不能为空");
            object id = S(p, "ID") == "" ? null : db.Scalar("SELECT ID FROM InsuMapping WHERE ID = @id", "@id", Int(S(p, "ID")));
            id ??= db.Scalar("SELECT ID FROM InsuMapping WHERE HospitalDr = @h AND InterfaceDr = @i AND HISCode = @c", "@h", h, "@i", i, "@c", S(p, "HISCode"));
            string date = S(p, "UpdateDate") == "" ? Now() : S(p, "UpdateDate");
            var args = new object[]
            {
                "@id", id, "@h", h, "@i", i, "@code", S(p, "HISCode"), "@name", S(p, "HISName"), "@charge", Int(S(p, "ChargeItemDr")),
                "@dir", Int(S(p, "DiretoryDr")), "@state", S(p, "State"), "@type", Int(S(p, "HisType")), "@typename", S(p, "HisTypeName"),
                "@icode", S(p, "InsuCode"), "@iname", S(p, "InsuName"), "@date", date, "@user", S(p, "updateUserID")
            };
            if (id == null)
            {
                db.Exec(@"INSERT INTO InsuMapping (HospitalDr, InterfaceDr, HISCode, HISName, ChargeItemDr, DiretoryDr, State, HisType, HisTypeName, InsuCode, InsuName, UpdateDate, UpdateUserID)
                          VALUES (@h, @i, @code, @name, @charge, @dir, @state, @type, @typename, @icode, @iname, @date, @user)", args);
                id = db.Scalar("SELECT last_insert_rowid()");
            }
            else
                db.Exec(@"UPDATE InsuMapping SET HospitalDr = @h, InterfaceDr = @i, HISCode = @code, HISName = @name, ChargeItemDr = @charge, DiretoryDr = @dir,
                          State = @state, HisType = @type, HisTypeName = @typename, InsuCode = @icode, InsuName = @iname, UpdateDate = @date, UpdateUserID = @user
                          WHERE ID = @id", args);
            return new JObject { ["ID"] = Convert.ToInt64(id) };
        }
    }
}
