/*
 * Loads one page of the hospital (HIS) directory for the chosen item category and mapping filter,
 * and shows it in the grid and pager. For All and Unmapped, the HIS service returns the raw page
 * and the insurance service then converts it. For Mapped, the insurance service returns the mapped
 * page and the HIS service then converts it. Whichever call ran last leaves its response in
 * hisdata, and the shared tail reads Data and TotalCount from there.
 */
using Newtonsoft.Json.Linq;
using System.Data;
using System.Windows.Forms;
using DordaVik;
using DordaVik.Helper;
namespace DirectoryDownload
{
    public partial class FormMain : Form
    {
        //查询his目录
        private void queryHISDirectory(int currentPage, int pageSize)
        {
            // The category sent to both services comes from the radio group's index: 0 gives
            // "drugs", 1 gives "diagnosi" and 2 gives "consumables". Any other index leaves flag
            // empty, and that empty string is still sent.
            string flag = string.Empty;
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
            //查询his目录参数
            dynamic HISParam = new JObject();
            // Both arrays are created before the branch so that each branch can append to them.
            // Only the All and Unmapped branch adds a session entry, so the Mapped request carries
            // an empty session array.
            HISParam.pagination = new JArray() { };
            HISParam.session = new JArray();
            JArray hisArrContent = new JArray();
            JObject hisdata = new JObject();
            InvokeHelper dyHisInvoke = new InvokeHelper();
            string type = "";
            // 全部 and 未对照 run the same two calls; the flag tells the HIS service which items to
            // page. If none of the three is checked, hisdata stays an empty JObject and the result
            // lookup below throws.
            if (rbAll.Checked || rbNoMaped.Checked)//全部、未对照
            {
                // The type starts as "All" and changes to "NoMaped" when the Unmapped button is
                // checked. The HIS service receives it as flag, so one request shape serves both
                // filters.
                type = "All";
                if (rbNoMaped.Checked)//未对照
                {
                    type = "NoMaped";
                }
                dynamic arrParams = new JObject();
                arrParams.code = "";
                arrParams.descripts = "";
                arrParams.FindType = new JArray();
                arrParams.TypeID = "";
                arrParams.alias = tbHISDirectoryFilter.Text;
                arrParams.include = "Hosp";
                arrParams.groupID = "324";
                arrParams.hospID = GlobalVariables.hospitalDr;
                arrParams.interfaceDr = cbxInterface.SelectedValue;
                arrParams.type = flag;
                arrParams.flag = type;
                arrParams.specInput = "";
                hisArrContent.Add(arrParams);
                HISParam.Add("params", JArray.FromObject(hisArrContent));
                dynamic hisparams = new JObject();
                hisparams.userID = "";
                hisparams.locID = "";
                hisparams.groupID = "";
                hisparams.hospID = "";
                hisparams.sessionID = "";
                hisparams.hospCode = "";
                hisparams.language = "";
                hisparams.hostName = "";
                hisparams.ipv4 = "";
                hisparams.ipv6 = "";
                hisparams.mac = "";
                HISParam.session.Add(hisparams);
                dynamic pagination = new JObject();
                pagination.pageSize = pageSize;
                pagination.currentPage = currentPage;
                pagination.sortColumn = "Code";
                pagination.sortOrder = "asc";
                HISParam.pagination.Add(pagination);

                // The code field tells the HIS service which operation to run. The Mapped branch
                // sends the same code for its second call.
                HISParam.code = "05111002";
                hisdata = dyHisInvoke.invokeHISService(HISParam.ToString(), "查询HIS目录");
                // The errorCode is compared as a string, and only "0" counts as success. On
                // failure the method returns before touching the grid, so the previous page stays
                // visible.
                if (hisdata["errorCode"].ToString() != "0")
                {
                    MessageBox.Show("IRIS数据返回错误！");
                    return;
                }
                // A successful reply with no Data also stops the method here, leaving the grid
                // unchanged.
                if (hisdata["result"]["Data"] == null)
                {
                    MessageBox.Show("该节点不存在");
                    return;
                }

                // The request object is rebuilt from scratch, so the conversion call sends no
                // pagination or session. It passes the HIS page's TotalCount and Data together
                // with the hospital and interface.
                HISParam = new JObject();
                arrParams = new JObject();
                hisArrContent = new JArray();
                arrParams.TotalCount = hisdata["result"]["TotalCount"];
                arrParams.HospitalDr = GlobalVariables.hospitalDr;
                arrParams.InterfaceDr = cbxInterface.SelectedValue;
                arrParams.Data = hisdata["result"]["Data"];
                hisArrContent.Add(arrParams);
                HISParam.code = "09010057";
                HISParam.Add("params", hisArrContent);
                // The insurance reply replaces the HIS reply and is not checked here. The shared
                // binding code below reads its result directly.
                hisdata = dyHisInvoke.invokeInsuService(HISParam.ToString(), "转换HIS目录");
            }
            // Mapped runs in reverse order to All: insurance first returns the mapped page, then
            // HIS enriches it through compareArr; only the insurance result is checked.
            if (rbMaped.Checked)//对照
            {
                type = "Maped";
                dynamic arrParams = new JObject();
                arrParams.alias = tbHISDirectoryFilter.Text;
                arrParams.HospitalDr = GlobalVariables.hospitalDr;
                arrParams.InterfaceDr = cbxInterface.SelectedValue;
                arrParams.hisType = flag;
                hisArrContent.Add(arrParams);
                HISParam.Add("params", hisArrContent);
                dynamic pagination = new JObject();
                pagination.pageSize = pageSize;
                pagination.currentPage = currentPage;
                pagination.sortColumn = "HisCode";
                pagination.sortOrder = "asc";
                HISParam.pagination.Add(pagination);

                HISParam.code = "09010058";
                hisdata = dyHisInvoke.invokeInsuService(HISParam.ToString(), "获取已对照目录分页");
                string mapedMsg = "";
                // A nonzero return from parseBusinessJson means the insurance call failed. The
                // message it produces is shown and the grid is left as it was.
                if (JsonHelper.parseBusinessJson(hisdata, out mapedMsg) != 0)
                {
                    MessageBox.Show(mapedMsg);
                    return;
                }

                HISParam = new JObject();
                arrParams = new JObject();
                hisArrContent = new JArray();
                arrParams.TotalCount = hisdata["result"]["TotalCount"];
                arrParams.type = flag;
                arrParams.flag = type;
                arrParams.HospitalDr = GlobalVariables.hospitalDr;
                arrParams.InterfaceDr = cbxInterface.SelectedValue;
                arrParams.alias = tbHISDirectoryFilter.Text;
                arrParams.include = "Hosp";
                arrParams.groupID = "324";
                arrParams.hospID = GlobalVariables.hospitalDr;
                // The insurance service's mapped rows travel to HIS as compareArr. The TotalCount
                // comes from the insurance reply, and the alias filter and category are sent
                // again.
                arrParams.compareArr = hisdata["result"]["Data"];
                hisArrContent.Add(arrParams);
                HISParam.code = "05111002";
                HISParam.Add("params", hisArrContent);
                hisdata = dyHisInvoke.invokeHISService(HISParam.ToString(), "转换HIS目录");

            }
            // Newtonsoft turns the Data array into a DataTable, taking the columns from the JSON
            // field names. TotalCount must parse as an int, or int.Parse throws.
            DataTable hisResultTable = (DataTable)hisdata["result"]["Data"].ToObject(typeof(DataTable));
            int totalCount = int.Parse(hisdata["result"]["TotalCount"].ToString());
            pgHISDirect.TotalCount = totalCount;
            pgHISDirect.PageSize = 50;
            // The DataSource is cleared before the new table is assigned, so the grid drops the
            // old binding and builds its columns from the new table.
            dgvHISDirectory.DataSource = null;
            dgvHISDirectory.DataSource = hisResultTable;
            // Column 0 is locked; a page with no rows has no columns to lock.
            if (dgvHISDirectory.Columns.Count > 0) dgvHISDirectory.Columns[0].ReadOnly = true;
        }
    }
}
