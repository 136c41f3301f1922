using Newtonsoft.Json.Linq;
using DordaVik;
using System.Data;
using System.Windows.Forms;

namespace DirectoryDownload
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// Queries the central catalogue (code 09010012) for one page of the directory type chosen
        /// in rbgDirecType_C, then binds the rows to the grid and the total to the pager.
        /// </summary>
        private void queryCenterDirectory_09010012(int currentPage, int pageSize)
        {
            string value = string.Empty;
            // Any index other than 0, 1 or 2 leaves type empty and still sends the request.
            switch (rbgDirecType_C.SelectedIndex)
            {
                case 0:
                    value = "drugs";
                    break;
                case 1:
                    value = "diagnosi";
                    break;
                case 2:
                    value = "consumables";
                    break;
            }
            dynamic dynamic = new JObject();
            dynamic.pagination = new JArray();
            dynamic.session = new JArray();
            JArray jArray = new JArray();
            dynamic dynamic2 = new JObject();
            dynamic2.code = "";
            dynamic2.descripts = "";
            dynamic2.FindType = new JArray();
            dynamic2.TypeID = "";
            dynamic2.alias = "";
            dynamic2.include = "Hosp";
            dynamic2.groupID = "324";
            dynamic2.hospID = GlobalVariables.hospitalDr;
            dynamic2.type = value;
            dynamic2.specInput = "";
            jArray.Add(dynamic2);
            dynamic.Add("params", JArray.FromObject(jArray));
            dynamic dynamic3 = new JObject();
            dynamic3.userID = "";
            dynamic3.locID = "";
            dynamic3.groupID = "";
            dynamic3.hospID = "";
            dynamic3.sessionID = "";
            dynamic3.hospCode = "";
            dynamic3.language = "";
            dynamic3.hostName = "";
            dynamic3.ipv4 = "";
            dynamic3.ipv6 = "";
            dynamic3.mac = "";
            // The session block carries only empty fields, so the request identifies no user,
            // location or host.
            dynamic["session"].Add(dynamic3);
            dynamic newchild = new JObject();
            newchild.pageSize = pageSize;
            newchild.currentPage = currentPage;
            newchild.sortColumn = "Code";
            newchild.sortOrder = "asc";
            dynamic["pagination"].Add(newchild);
            dynamic.code = "09010012";
            string request = dynamic.ToString();
            string text = new IrisServices().Invoke(request);
            JObject jObject = JObject.Parse(text);
            // A response without result.Data means the node does not exist; the grid and pager
            // keep their previous contents.
            if (jObject["result"]["Data"] == null)
            {
                MessageBox.Show("该节点不存在");
                return;
            }
            JObject obj = JObject.Parse(text);
            DataTable dataSource = (DataTable)obj["result"]["Data"].ToObject(typeof(DataTable));
            // Throws if TotalCount is missing or not an integer, after the table has already been
            // converted.
            int totalCount = int.Parse(obj["result"]["TotalCount"].ToString());
            pgCenterDirect.TotalCount = totalCount;
            // Page size is fixed at 50 here whatever pageSize was sent, so the pager can disagree
            // with the request.
            pgCenterDirect.PageSize = 50;
            dgvCenterDirectory.DataSource = dataSource;
        }
    }
}
