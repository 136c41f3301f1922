// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// IRIS codes of the Clearing area: none of its own; 09010059 and 09010061 (Iris.cs) run the SQL it sends.
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Iris
    {
        static bool Clearing(Db db, string code, JArray pars, JObject p, JObject pg, out JToken result)
        {
            result = null;
            return false;
        }
    }
}
