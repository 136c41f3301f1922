using System;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        public int getHISDir(JArray jaPagination, JArray jaParams, out JObject joRtn, out string outParam)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }
    }
}
