// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// Centre functions of the Directory area: (none yet)
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Centre
    {
        static bool Directory(Db db, string infno, JObject input, out JToken output)
        {
            output = null;
            return false;
        }
    }
}
