/*
 * Queries HIS directory records: builds the 05111002 request from jaParams, adds the pagination
 * array, calls the HIS service, and returns the parse status while exposing the full reply through
 * joRtn.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Business
{
    partial class HisIrisServices
    {
        /// <summary>
        /// 查询HIS目录 05111002（有 compareArr 时为这些对照记录的HIS项目），返回 result.Data、result.TotalCount
        /// </summary>
        public int getHISDir(JArray jaPagination, JArray jaParams, out JObject joRtn, out string outParam)
        {
            JObject jo = JsonHelper.setIrisInpar("05111002", jaParams);
            jo.Add("pagination", jaPagination);
            joRtn = invoker.invokeHISService(jo.ToString(), "查询HIS目录");
            return JsonHelper.parseIrisRtnValue(joRtn, out outParam);
        }
    }
}
