/*
 * Loads one page of the HIS directory into dgvHISDirectory, for the item kind picked in
 * rbgDirecType_C and the mapping filter picked by the radio buttons. For all or unmapped items,
 * one hIS.getHISDir call is made and its reply is converted by InvokeHelper. For mapped items, the
 * mapped rows are fetched first and then passed to getHISDir as compareArr. Either path fills
 * outputParam with result.Data and result.TotalCount, which feed the grid and the pager. Returns 0
 * on success, or -1 with errMsg set at the first failing step.
 */
using System.Windows.Forms;
using DordaVik.Variables;
using DordaVik.Helper;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    public partial class BasicData : Form
	{
		private int queryHISDirectory(int currentPage, int pageSize, out string errMsg)
		{
			errMsg = "";
			string flag = string.Empty;
			// Indexes 0, 1 and 2 give drugs, diagnosi and consumables; any other index leaves flag
			// empty, and it is still sent as type.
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
				default:
					break;
			}
			var reObj = new JObject();
			JObject outputParam = new JObject();
			InvokeHelper invokeHelper = new InvokeHelper();
			string TypeID = "";
			// 全部 and 未对照 run the same query; the flag tells the HIS service which items to page.
			if (rbAll.Checked || rbNoMaped.Checked)
			{
				JArray paginationArr = new JArray();
				JArray paramsArr = new JArray();
				TypeID = "All";
				if (rbNoMaped.Checked)
				{
					TypeID = "NoMaped";
				}
				dynamic obj = new JObject();
				obj.code = "";
				obj.descripts = "";
				obj.FindType = new JArray();
				obj.TypeID = "";
				obj.alias = tbHISDirectoryFilter.Text;
				obj.include = "Hosp";
				obj.groupID = "324";
				obj.hospID = Global.inf.hisHospitalDr;
				obj.interfaceDr = Global.inf.interfaceDr;
				obj.type = flag;
				obj.flag = TypeID;
				obj.specInput = "";
				paramsArr.Add(obj);
				dynamic param = new JObject();
				param.pageSize = pageSize;
				param.currentPage = currentPage;
				param.sortColumn = "Code";
				param.sortOrder = "asc";
				paginationArr.Add(param);

				// A failure in the call or in the converted reply returns at once, so the grid
				// keeps its previous page.
				if (hIS.getHISDir(paginationArr, paramsArr, out reObj, out errMsg) != 0) { return -1; }
				outputParam = invokeHelper.ConvertHISDir(reObj);
				if (JsonHelper.parseIrisRtnValue(outputParam, out errMsg) != 0) { return -1; }

			}
			if (rbMaped.Checked)
			{
				// The grid is cleared first, so a failed mapped query leaves it empty instead of
				// showing the last page.
				dgvHISDirectory.DataSource = null;
				JArray paginationArr = new JArray();
				JArray paramsArr = new JArray();
				TypeID = "Maped";
				dynamic obj = new JObject();
				obj.alias = tbHISDirectoryFilter.Text;
				obj.HospitalDr = Global.inf.hospitalDr;
				obj.InterfaceDr = Global.inf.interfaceDr;
				obj.hisType = flag;
				paramsArr.Add(obj);
				dynamic pagination = new JObject();
				pagination.pageSize = pageSize;
				pagination.currentPage = currentPage;
				pagination.sortColumn = "HisCode";
				pagination.sortOrder = "asc";
				paginationArr.Add(pagination);

				var maped = invokeHelper.GetMappedHISDir(paginationArr, paramsArr);
				if (JsonHelper.parseIrisRtnValue(maped, out errMsg) != 0) { return -1; }

				obj = new JObject();
				obj.TotalCount = maped["result"]["TotalCount"];
				JArray Data = JArray.Parse(JsonHelper.getDestValue(maped, "result.Data"));
				// An empty mapped page ends here, so HIS is never queried with an empty compare
				// list.
				if (Data.Count == 0)
				{
					errMsg = "未查询到已对照数据！";
					return -1;
				}

				obj.type = flag;
				obj.flag = TypeID;
				obj.hospID = Global.inf.hisHospitalDr;
				obj.interfaceDr = Global.inf.interfaceDr;
				obj.alias = tbHISDirectoryFilter.Text;
				obj.include = "Hosp";
				obj.groupID = "324";
				obj.compareArr = maped["result"]["Data"];
				paramsArr = new JArray();
				paramsArr.Add(obj);

				// This call reuses the same pagination, so it keeps the HisCode sort and the same
				// page values.
				if (hIS.getHISDir(paginationArr, paramsArr, out outputParam, out errMsg) != 0) { return -1; }
				var Data2 = JArray.Parse(JsonHelper.getDestValue(outputParam, "result.Data"));

				for (int i = 0; i < Data2.Count; i++)
				{
					// Every returned row is marked 已对照, so all rows on this path carry the same
					// flag value.
					Data2[i]["flag"] = "已对照";
				}
				outputParam["result"]["Data"] = Data2;
				Global.writeLog(outputParam.ToString());
			}
			var pageData = (System.Data.DataTable)outputParam["result"]["Data"].ToObject(typeof(System.Data.DataTable));
			// TotalCount arrives as a JSON token and is parsed from its text, so a missing or
			// non-numeric value throws here.
			int pageTotal = int.Parse(outputParam["result"]["TotalCount"].ToString());
			pgHISDirect.TotalCount = pageTotal;
			pgHISDirect.PageSize = 50;
			dgvHISDirectory.DataSource = pageData;
			// A page with no rows has no columns to lock.
			if (dgvHISDirectory.Columns.Count > 0) dgvHISDirectory.Columns[0].ReadOnly = true;


			return 0;
		}
	}
}
