// Stand-in for the hospital's IRIS services and the national insurance centre, used by DirectoryDownload and DordaVik.
// Centre functions of the Patient area: (none yet)
using Newtonsoft.Json.Linq;
using static Servers.Program;

namespace Servers
{
    public static partial class Centre
    {
        static bool Patient(Db db, string infno, JObject input, out JToken output)
        {
            output = null;
            return false;
        }

        // The e-voucher (/ec) and real-name (/realname) services.
        public static string Service(Db db, string path, string body)
        {
            return "{\"code\":-1,\"msg\":\"未实现\"}";
        }
    }
}
