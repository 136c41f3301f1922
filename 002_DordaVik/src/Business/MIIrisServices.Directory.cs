using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        public JObject getMIDirectoryByPagination(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject UpdateDirectoryBySelf(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject UpdateDirectoryLimitPrice(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public JObject UpdateDirectorySelfpayProportion(JObject joParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }
    }
}
