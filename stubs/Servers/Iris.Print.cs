// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// IRIS codes of the Print area: none; the settlement checklist reads BS_MedInsuSettlement through 09010059 (Iris.cs), rows in seed_print.sql.
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Iris
    {
        static bool Print(Db db, string code, JArray pars, JObject p, JObject pg, out JToken result)
        {
            result = null;
            return false;
        }
    }
}
