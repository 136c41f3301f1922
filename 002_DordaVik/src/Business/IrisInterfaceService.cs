/*
 * Reads base data from the insurance platform: hospitals, interfaces, saved directory pages and
 * the highest saved directory version. Most queries go through invoke, which wraps one parameter
 * object as {code, params:[joParam]}. The paged query builds its own request, with an added
 * pagination array. Replies are returned as received, except the single-interface lookup, which
 * extracts the first record.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Helper;

namespace DordaVik.Business
{
    /// <summary>
    /// 医保平台（IRIS）基础数据服务：医院、接口、目录
    /// </summary>
    class IrisInterfaceService
    {
        InvokeHelper invoker = new InvokeHelper();

        private JObject invoke(string code, JObject joParam, string tradeName)
        {
            JObject jo = new JObject();
            jo.Add("code", code);
            // params is always a one-element array, even for the empty-object queries.
            jo.Add("params", new JArray(joParam));
            return invoker.invokeInsuService(jo.ToString(), tradeName);
        }

        /// <summary>
        /// 查询医院 09010001
        /// </summary>
        public JObject getHospital()
        {
            return invoke("09010001", new JObject(), "查询医院");
        }

        /// <summary>
        /// 查询全部医保接口 09010002
        /// </summary>
        public JObject getInterface()
        {
            return invoke("09010002", new JObject(), "查询医保接口");
        }

        /// <summary>
        /// 查询单个医保接口 09010002，返回该接口记录
        /// </summary>
        public JObject getInterface(string interfaceId)
        {
            JObject joRtn = invoke("09010002", new JObject { { "ID", interfaceId } }, "查询医保接口");
            // Returns result.data[0] from the reply, so the lookup expects at least one matching
            // record there.
            return (JObject)joRtn["result"]["data"][0];
        }

        /// <summary>
        /// 分页查询目录，serviceCode 为 09010034、09010042 或 09010043
        /// </summary>
        public JObject getDirectoryByPagination(int currentPage, int pageSize, string serviceCode, int directoryType, string directoryCode, string directoryName, int directoryDr)
        {
            // Each dynamic assignment adds a property with exactly that name, so this casing is
            // what the service receives.
            dynamic joParam = new JObject();
            joParam.DirectoryType = directoryType;
            joParam.Code = directoryCode;
            joParam.Name = directoryName;
            joParam.InterfaceDr = directoryDr;
            dynamic pagination = new JObject();
            pagination.pageSize = pageSize;
            pagination.currentPage = currentPage;
            JObject jo = new JObject();
            jo.Add("code", serviceCode);
            jo.Add("params", new JArray(joParam));
            // pagination is sent as a one-element array holding pageSize and currentPage.
            jo.Add("pagination", new JArray(pagination));
            return invoker.invokeInsuService(jo.ToString(), "分页查询目录");
        }

        /// <summary>
        /// 查询已保存目录的最大版本号 09010003，directoryType 为目录类型选项序号
        /// </summary>
        public JObject getDirectoryMaxVersionNO(int directoryType)
        {
            // The option index is shifted by one before sending; index 0 is sent as DirectoryType
            // 1.
            return invoke("09010003", new JObject { { "DirectoryType", directoryType + 1 } }, "查询目录最大版本号");
        }
    }
}
