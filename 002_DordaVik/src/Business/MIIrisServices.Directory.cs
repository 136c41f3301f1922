/*
 * Queries and updates directories on the insurance platform. The paged query maps the caller's
 * keys onto the platform's parameter names, sends pageSize and currentPage as a pagination array,
 * and rewrites the reply's result from Data/TotalCount into rows/total. The update methods pass
 * joParam unchanged through invokeInsu under their own codes. The version query delegates to
 * IrisInterfaceService.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Business
{
    partial class MIIrisServices
    {
        /// <summary>
        /// 分页查询本地医保目录（serviceCode 09010042，字典 09010043），返回 result.rows、result.total
        /// </summary>
        public JObject getMIDirectoryByPagination(JObject joParam)
        {
            JObject joQuery = new JObject
            {
                { "DirectoryType", joParam["directoryType"] }, { "Code", joParam["directoryCode"] }, { "Name", joParam["directoryName"] },
                { "ApprovalNO", joParam["approvalNO"] }, { "InterfaceDr", joParam["directoryDr"] }, { "Type", joParam["type"] }
            };
            // The service code is read from joParam, so the same method serves both directory and
            // dictionary queries.
            JObject jo = JsonHelper.setIrisInpar((string)joParam["serviceCode"], joQuery);
            jo.Add("pagination", new JArray(new JObject { { "pageSize", joParam["pageSize"] }, { "currentPage", joParam["currentPage"] } }));
            JObject joRtn = invoker.invokeInsuService(jo.ToString(), "分页查询医保目录");
            // as JObject gives null when result is missing or is not an object; the reply is then
            // returned unchanged.
            JObject joResult = joRtn["result"] as JObject;
            if (joResult != null)
            {
                // Only Data and TotalCount are kept; any other result properties are dropped.
                joRtn["result"] = new JObject { { "rows", joResult["Data"] }, { "total", joResult["TotalCount"] } };
            }
            return joRtn;
        }

        /// <summary>
        /// 查询已保存目录的最大版本号 09010003，directoryType 为目录类型选项序号
        /// </summary>
        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            // A new IrisInterfaceService is created on each call, and the +1 shift of the type
            // index happens there.
            return new IrisInterfaceService().getDirectoryMaxVersionNO(directoryType);
        }

        /// <summary>
        /// 保存单个目录 09010081
        /// </summary>
        public JObject UpdateDirectoryBySelf(JObject joParam)
        {
            return invokeInsu("09010081", joParam, "保存单个目录");
        }

        /// <summary>
        /// 保存目录限价 09010082
        /// </summary>
        public JObject UpdateDirectoryLimitPrice(JObject joParam)
        {
            return invokeInsu("09010082", joParam, "保存目录限价");
        }

        /// <summary>
        /// 保存目录自付比例 09010083
        /// </summary>
        public JObject UpdateDirectorySelfpayProportion(JObject joParam)
        {
            return invokeInsu("09010083", joParam, "保存目录自付比例");
        }
    }
}
