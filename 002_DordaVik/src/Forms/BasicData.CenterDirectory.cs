/*
 * Queries one page of a central directory (drugs, diagnoses or consumables) through the insurance
 * service call coded 09010012 and shows the rows in a grid. A JSON request is built from the
 * selected directory type and the caller's page settings, then sent, and the reply fills the grid
 * and the pager's total count.
 */
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
    {
        private void queryCenterDirectory_09010012(int currentPage, int pageSize)
        {
            string stardardType = string.Empty;
            // The radio group index picks the directory type, and any index outside 0 to 2 leaves
            // the type empty, so the request goes out with an empty type.
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    stardardType = "drugs";
                    break;
                case 1:
                    stardardType = "diagnosi";
                    break;
                case 2:
                    stardardType = "consumables";
                    break;
            }

            // The request body holds one-element pagination and session arrays, a params array
            // added below, and the call code.
            dynamic data = new JObject();
            data.pagination = new JArray();
            data.session = new JArray();

            JArray param = new JArray();
            dynamic inputData = new JObject();
            inputData.code = "";
            inputData.descripts = "";
            inputData.FindType = new JArray();
            inputData.TypeID = "";
            inputData.alias = "";
            inputData.include = "Hosp";
            inputData.groupID = "324";
            inputData.hospID = Variables.Global.inf.hisHospitalDr;
            inputData.type = stardardType;
            inputData.specInput = "";
            param.Add(inputData);
            data.Add("params", JArray.FromObject(param));

            dynamic session = new JObject();
            session.userID = "";
            session.locID = "";
            session.groupID = "";
            session.hospID = "";
            session.sessionID = "";
            session.hospCode = "";
            session.language = "";
            session.hostName = "";
            session.ipv4 = "";
            session.ipv6 = "";
            session.mac = "";
            data.session.Add(session);

            dynamic inputPage = new JObject();
            // Paging comes from the caller, while sorting is fixed to Code ascending.
            inputPage.pageSize = pageSize;
            inputPage.currentPage = currentPage;
            inputPage.sortColumn = "Code";
            inputPage.sortOrder = "asc";
            data.pagination.Add(inputPage);
            data.code = "09010012";
            // The service returns JSON text that is expected to hold result.Data and
            // result.TotalCount.
            string result1 = invoker.invokeInsuService(data, "");
            JObject para = JObject.Parse(result1);
            // When Data is missing, a message is shown and the method returns, leaving the grid
            // and pager unchanged.
            if (para["result"]["Data"] == null)
            {
                MessageBox.Show("该节点不存在");
                return;
            }
            else
            {
                DataTable dt = (DataTable)para["result"]["Data"].ToObject(typeof(DataTable));
                // int.Parse throws if TotalCount is not integer text.
                int totalCounts = int.Parse(para["result"]["TotalCount"].ToString());
                pgCenterDirect.TotalCount = totalCounts;
                pgCenterDirect.PageSize = 50;
                dgvCenterDirectory.DataSource = dt;
            }

        }
    }
}
