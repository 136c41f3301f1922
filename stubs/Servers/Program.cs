// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// One HTTP server on 127.0.0.1:PORT (--port N, default 18080), one request at a time:
//   POST /iris/his, /iris/insu  the IRIS services (Iris.cs)
//   POST /centre                the national insurance centre (Centre.cs)
//   POST /ec, /realname         the e-voucher and real-name services (Centre.Patient.cs, Centre.Settlement.cs)
// The data live in SQLite, made anew at each start in a temp file from schema.sql and seed.sql.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Microsoft.Data.Sqlite;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Servers
{
    public static class Program
    {
        // Keys of the test data (not secrets): the interface's sm4key and one fixed SM2 pair on sm2p256v1.
        public const string Sm4Key = "Hs0dRw8yLq3Vn5Ke";
        public const string Sm2PrivateKey = "jkRHWdXO8zJJyk6XiL1MeQ6PXN1y4zhVyL1LMfXh1v8=";   // the 32-byte D
        public const string Sm2PublicKey = "BAaE6zbXp/trf6SNiH3BS1HqwFRIM1GXBXARn17rwb7Nf9PQVmu0+VgJskF4yREA2caOYB/besKmphCrbeaIfgA=";   // 65-byte uncompressed point

        public static string TempDir;

        public static int Main(string[] args)
        {
            int port = 18080;
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            string baseUrl = "http://127.0.0.1:" + port;

            var listener = new HttpListener();
            listener.Prefixes.Add(baseUrl + "/");
            listener.Start();

            TempDir = Path.Combine(Path.GetTempPath(), "Servers_" + port);
            if (Directory.Exists(TempDir)) Directory.Delete(TempDir, true);
            Directory.CreateDirectory(TempDir);
            var db = new Db(Path.Combine(TempDir, "servers.db"));
            string dir = AppContext.BaseDirectory;
            // schema*.sql, then seed*.sql, each in name order (one pair of files an area).
            foreach (string file in Directory.GetFiles(dir, "schema*.sql").OrderBy(f => f, StringComparer.Ordinal)
                         .Concat(Directory.GetFiles(dir, "seed*.sql").OrderBy(f => f, StringComparer.Ordinal)))
                db.Exec(File.ReadAllText(file).Replace("{BASE}", baseUrl).Replace("{CENTERURL2}", CenterUrl2(baseUrl)));

            Console.WriteLine("Servers listening on " + baseUrl + "/");
            while (true)
            {
                var ctx = listener.GetContext();
                try { Serve(db, ctx); }
                catch (Exception ex) { Console.Error.WriteLine(ex); }
            }
        }

        // Base64 of the interface's CenterURL2 settings.
        static string CenterUrl2(string baseUrl)
        {
            var o = new JObject
            {
                ["core"] = new JObject
                {
                    ["ecURL"] = baseUrl + "/ec",
                    ["cardURL"] = baseUrl + "/realname",
                    ["sm2key"] = Sm2PrivateKey,
                    ["sm4key"] = Sm4Key
                },
                ["mobilePay"] = new JObject
                {
                    ["url"] = baseUrl + "/mobilepay",
                    ["appid"] = "A1B2C3D4E5F6G7H8",
                    ["secretKey"] = "S1E2C3R4E5T6K7E8",
                    ["privateKey"] = Sm2PrivateKey,
                    ["publicKey"] = Sm2PublicKey
                }
            };
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(o.ToString(Formatting.None)));
        }

        static void Serve(Db db, HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath.TrimEnd('/');
            string body;
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8)) body = r.ReadToEnd();

            byte[] reply;
            string type = "application/json; charset=utf-8";
            int status = 200;
            switch (path)
            {
                case "/iris/his":
                case "/iris/insu":
                    reply = Encoding.UTF8.GetBytes(Iris.Handle(db, body));
                    break;
                case "/centre":
                    reply = Centre.Handle(db, body, out type);
                    break;
                case "/ec":
                case "/realname":
                    reply = Encoding.UTF8.GetBytes(Centre.Service(db, path, body));
                    break;
                default:
                    status = 404;
                    reply = Encoding.UTF8.GetBytes("{\"code\":-1,\"msg\":\"没有这个地址:" + path + "\"}");
                    break;
            }
            Console.WriteLine(path + " " + status + " " + reply.Length + " bytes");
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type;
            ctx.Response.ContentLength64 = reply.Length;
            ctx.Response.OutputStream.Write(reply, 0, reply.Length);
            ctx.Response.OutputStream.Close();
        }

        // The text of o[key] ("" when absent or null); keys match ignoring case.
        public static string S(JToken o, string key)
        {
            var t = (o as JObject)?.GetValue(key, StringComparison.OrdinalIgnoreCase);
            if (t == null || t.Type == JTokenType.Null) return "";
            return t.Type == JTokenType.String ? (string)t : t.ToString(Formatting.None);
        }

        // A number for an integer column, or null when the text is no integer.
        public static object Int(string s)
        {
            return long.TryParse(s, out long n) ? (object)n : null;
        }
    }

    // The one SQLite connection; every value goes in as a parameter ("@name", value, ...).
    public sealed class Db
    {
        readonly SqliteConnection conn;
        SqliteTransaction tx;

        public Db(string file)
        {
            if (File.Exists(file)) File.Delete(file);
            conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
            conn.Open();
        }

        SqliteCommand Cmd(string sql, object[] args)
        {
            var c = conn.CreateCommand();
            c.CommandText = sql;
            c.Transaction = tx;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                object v = args[i + 1];
                if (v is JValue jv) v = jv.Value;
                else if (v is JToken jt) v = jt.ToString(Formatting.None);
                c.Parameters.AddWithValue((string)args[i], v ?? DBNull.Value);
            }
            return c;
        }

        public int Exec(string sql, params object[] args)
        {
            using (var c = Cmd(sql, args)) return c.ExecuteNonQuery();
        }

        public object Scalar(string sql, params object[] args)
        {
            using (var c = Cmd(sql, args))
            {
                object v = c.ExecuteScalar();
                return v == DBNull.Value ? null : v;
            }
        }

        // Rows as JSON objects, columns in the order of the SELECT.
        public JArray Query(string sql, params object[] args)
        {
            var rows = new JArray();
            using (var c = Cmd(sql, args))
            using (var r = c.ExecuteReader())
                while (r.Read())
                {
                    var row = new JObject();
                    for (int i = 0; i < r.FieldCount; i++)
                        row[r.GetName(i)] = r.IsDBNull(i) ? JValue.CreateNull() : new JValue(r.GetValue(i));
                    rows.Add(row);
                }
            return rows;
        }

        // {"Data":[one page], "TotalCount":n}; page = {pageSize, currentPage (1-based)}, null = all rows.
        public JObject Page(string columns, string fromWhere, string orderBy, JObject page, params object[] args)
        {
            long total = (long)Scalar("SELECT COUNT(*) " + fromWhere, args);
            long.TryParse(Program.S(page, "pageSize"), out long size);
            long.TryParse(Program.S(page, "currentPage"), out long current);
            if (size <= 0) { size = -1; current = 1; }
            if (current < 1) current = 1;
            var all = new object[args.Length + 4];
            args.CopyTo(all, 0);
            all[args.Length] = "@pageSize"; all[args.Length + 1] = size;
            all[args.Length + 2] = "@pageOffset"; all[args.Length + 3] = size < 0 ? 0 : (current - 1) * size;
            var data = Query("SELECT " + columns + " " + fromWhere + " ORDER BY " + orderBy + " LIMIT @pageSize OFFSET @pageOffset", all);
            return new JObject { ["Data"] = data, ["TotalCount"] = total };
        }

        public void Begin() { tx = conn.BeginTransaction(); }
        public void Commit() { tx.Commit(); tx.Dispose(); tx = null; }
        public void Rollback() { if (tx != null) { tx.Rollback(); tx.Dispose(); tx = null; } }
    }
}
