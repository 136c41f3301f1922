using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Business
{
    /// <summary>
    /// HIS 服务（IRIS）
    /// </summary>
    partial class HisIrisServices
    {
        InvokeHelper invoker = new InvokeHelper();

        /// <summary>
        /// 以 params[0] 调用 HIS 服务 code
        /// </summary>
        private JObject invokeHis(string code, JObject joParam, string tradeName)
        {
            return invoker.invokeHISService(JsonHelper.setIrisInpar(code, joParam).ToString(), tradeName);
        }
    }
}
