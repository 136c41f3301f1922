/*
 * Requests one page of the center directory for the kind chosen in rbgDirecType_C through
 * IrisServices, then binds the returned rows to dgvCenterDirectory and hands the total row count
 * to pgCenterDirect. The request is a JSON object with params, session and pagination keys, each
 * an array holding one object, plus a code field.
 */
using Newtonsoft.Json.Linq;
using DordaVik;
using System.Data;
using System.Windows.Forms;

namespace DirectoryDownload
{
    public partial class FormMain : Form
    {
        private void queryCenterDirectory_09010012(int currentPage, int pageSize)
        {
            string flag = string.Empty;
            // Maps the selected radio index to the type string sent in params; any index other
            // than 0, 1 or 2 leaves flag empty, so the request carries an empty type.
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    flag = "drugs";
                    break;
                case 1:
                    flag = "diagnosi";
                    break;
                case 2:
                    flag = "consumables";
                    break;
            }
            dynamic centerParam = new JObject();
            centerParam.pagination = new JArray();
            centerParam.session = new JArray();
            JArray jArray = new JArray();
            dynamic arrParams = new JObject();
            arrParams.code = "";
            arrParams.descripts = "";
            arrParams.FindType = new JArray();
            arrParams.TypeID = "";
            arrParams.alias = "";
            arrParams.include = "Hosp";
            arrParams.groupID = "324";
            arrParams.hospID = GlobalVariables.hospitalDr;
            arrParams.type = flag;
            arrParams.specInput = "";
            jArray.Add(arrParams);
            // params is added here as a copy of jArray, while session and pagination were created
            // as empty arrays above and are filled through the indexer below.
            centerParam.Add("params", JArray.FromObject(jArray));
            dynamic sessionParams = new JObject();
            sessionParams.userID = "";
            sessionParams.locID = "";
            sessionParams.groupID = "";
            sessionParams.hospID = "";
            sessionParams.sessionID = "";
            sessionParams.hospCode = "";
            sessionParams.language = "";
            sessionParams.hostName = "";
            sessionParams.ipv4 = "";
            sessionParams.ipv6 = "";
            sessionParams.mac = "";
            // The session object is appended with every field empty.
            centerParam["session"].Add(sessionParams);
            dynamic pagination = new JObject();
            pagination.pageSize = pageSize;
            pagination.currentPage = currentPage;
            pagination.sortColumn = "Code";
            pagination.sortOrder = "asc";
            centerParam["pagination"].Add(pagination);
            centerParam.code = "09010012";
            string request = centerParam.ToString();
            string response = new IrisServices().Invoke(request);
            JObject result = JObject.Parse(response);
            // A missing Data node shows a message and returns, leaving the grid and pager
            // unchanged.
            if (result["result"]["Data"] == null)
            {
                MessageBox.Show("该节点不存在");
                return;
            }
            // Column names of the DataTable come from the field names in each returned row; the
            // TotalCount parse below throws if that value is absent or not an integer.
            DataTable dataSource = (DataTable)result["result"]["Data"].ToObject(typeof(DataTable));
            int totalCount = int.Parse(result["result"]["TotalCount"].ToString());
            pgCenterDirect.TotalCount = totalCount;
            pgCenterDirect.PageSize = 50;
            dgvCenterDirectory.DataSource = dataSource;
        }
    }
}
