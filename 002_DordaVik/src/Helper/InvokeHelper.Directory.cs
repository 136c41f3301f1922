using System;
using Newtonsoft.Json.Linq;

namespace DordaVik.Helper
{
    public partial class InvokeHelper
    {
        public JObject ConvertHISDir(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject GetMappedHISDir(JArray jaPagination, JArray jaParams)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }
    }
}
