using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using Sunny.UI.Win32;
using static DordaVik.Variables.Global;

namespace DordaVik.Forms
{
	public partial class BasicData : Form
	{
		/// <summary>
		/// 对照
		/// </summary>
		private void Mapping()
		{
			int index = dgvHISDirectory.CurrentRow.Index;
			if (dgvCenterDirectory.CurrentRow == null)
			{
				MessageBox.Show("请查询中心目录");
				return;
			}
			int num2 = dgvCenterDirectory.CurrentRow.Index;
			// Grid row indexes are used directly as DataTable row indexes. This holds only while
			// the grids show their tables' rows in the same order.
			DataTable dataTable = (DataTable)dgvHISDirectory.DataSource;
			DataTable dataTable2 = (DataTable)dgvCenterDirectory.DataSource;
			// The grid cells get the centre code and name before the service call. A failed call
			// leaves them in place, with the flag showing "对照失败".
			dgvHISDirectory.Rows[index].Cells["insuCode"].Value = dgvCenterDirectory.Rows[num2].Cells["Code"].Value.ToString();
			dgvHISDirectory.Rows[index].Cells["insuName"].Value = dgvCenterDirectory.Rows[num2].Cells["Name"].Value.ToString();
			// HisType is 1-based: the first option (index 0) is sent as 1. HisTypeName comes from
			// that same option.
			int num3 = rbgDirecType_C.SelectedIndex + 1;
			string hisTypeName = rbgDirecType_C.Items[num3 - 1].ToString();
			JArray parameterArray = new JArray();
			dynamic jobject = new JObject();
			// A MapID of "0" means the row has no mapping yet, so an empty ID is sent. Otherwise
			// the existing mapping ID is passed.
			if (dataTable.Rows[index]["MapID"].ToString() == "0")
			{
				jobject.ID = "";
			}
			else
			{
				jobject.ID = dataTable.Rows[index]["MapID"];
			}
			jobject.HospitalDr = Variables.Global.inf.hospitalDr;
			jobject.updateUserID = user.ID;
			jobject.InterfaceDr = Variables.Global.inf.interfaceDr;
			jobject.HISCode = dgvHISDirectory.Rows[index].Cells["itemCode"].Value;
			jobject.HISName = dgvHISDirectory.Rows[index].Cells["itemDesc"].Value;
			jobject.ChargeItemDr = dataTable.Rows[index]["ID"];
			jobject.DiretoryDr = dataTable2.Rows[num2]["ID"];
			jobject.State = 1;
			jobject.HisType = num3;
			jobject.HisTypeName = hisTypeName;
			jobject.InsuCode = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Code"].Value;
			jobject.InsuName = dgvCenterDirectory.Rows[dgvCenterDirectory.CurrentRow.Index].Cells["Name"].Value;
			jobject.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			parameterArray.Add(jobject);
			var param = new JObject();
			param.Add(new JProperty("params", parameterArray));
			param.Add("code", "09010040");
			InvokeHelper invokeJson = new InvokeHelper();
			JObject parseRes = invokeJson.invokeInsuService(param.ToString(), "插入对照信息");
			if ((int)parseRes["errorCode"] == 0)//成功
			{
				dgvHISDirectory.Rows[index].Cells["flag"].Value = "已对照";
			}
			else//失败
			{
				dgvHISDirectory.Rows[index].Cells["flag"].Value = "对照失败";
			}
		}

		/// <summary>
		/// 取消对照
		/// </summary>
		private void CancleMapping()
		{
			int index = dgvHISDirectory.CurrentRow.Index;
			DataTable dataTable = (DataTable)dgvHISDirectory.DataSource;
			JArray parameterArray = new JArray();
			dynamic jobject = new JObject();
			jobject.ID = dataTable.Rows[index]["MapID"];
			jobject.HospitalDr = Variables.Global.inf.hospitalDr;
			jobject.updateUserID = user.ID;
			jobject.InterfaceDr = Variables.Global.inf.interfaceDr;
			jobject.HISCode = dgvHISDirectory.Rows[index].Cells["itemCode"].Value;
			jobject.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			parameterArray.Add(jobject);
			var param = new JObject();
			param.Add(new JProperty("params", parameterArray));
			param.Add("code", "09010041");
			InvokeHelper invokeJson = new InvokeHelper();
			JObject parseRes = invokeJson.invokeInsuService(param.ToString(), "取消对照");
			if ((int)parseRes["errorCode"] == 0)//成功
			{
				dgvHISDirectory.Rows[index].Cells["insuCode"].Value = "";
				dgvHISDirectory.Rows[index].Cells["insuName"].Value = "";
				dgvHISDirectory.Rows[index].Cells["flag"].Value = "未对照";
				// Resetting MapID to 0 makes the next Mapping call send an empty ID again.
				dataTable.Rows[index]["MapID"] = 0;
			}
			else//失败
			{
				dgvHISDirectory.Rows[index].Cells["flag"].Value = "取消失败";
			}
		}
	}
}
