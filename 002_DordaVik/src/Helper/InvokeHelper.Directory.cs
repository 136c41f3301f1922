/*
 * Wraps two IRIS platform trades, both sent through invokeInsuService, so failures come back as
 * its error JSON rather than as exceptions. 09010057 sends one HIS directory page with this
 * hospital's and interface's ids. 09010058 fetches one page of mapped entries.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Variables;

namespace DordaVik.Helper
{
    public partial class InvokeHelper
    {
        /// <summary>
        /// 转换HIS目录 09010057：HIS 目录页（getHISDir 的返回）加上本接口的对照状态
        /// </summary>
        public JObject ConvertHISDir(JObject joHisDir)
        {
            JObject joParam = new JObject
            {
                { "TotalCount", joHisDir["result"]["TotalCount"] }, { "HospitalDr", Global.inf.hospitalDr },
                { "InterfaceDr", Global.inf.interfaceDr }, { "Data", joHisDir["result"]["Data"] }
            };
            return invokeInsuService(JsonHelper.setIrisInpar("09010057", joParam).ToString(), "转换HIS目录");
        }

        /// <summary>
        /// 获取已对照目录分页 09010058
        /// </summary>
        public JObject GetMappedHISDir(JArray jaPagination, JArray jaParams)
        {
            JObject jo = JsonHelper.setIrisInpar("09010058", jaParams);
            // The pagination array is added as a sibling of the input that setIrisInpar built, not
            // inside it.
            jo.Add("pagination", jaPagination);
            return invokeInsuService(jo.ToString(), "获取已对照目录分页");
        }
    }
}
