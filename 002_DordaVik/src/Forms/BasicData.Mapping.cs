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
			if (dgvHISDirectory.CurrentRow == null)
			{
				MessageBox.Show("请查询HIS目录");
				return;
			}
			int index = dgvHISDirectory.CurrentRow.Index;
			if (dgvCenterDirectory.CurrentRow == null)
			{
				MessageBox.Show("请查询中心目录");
				return;
			}
			int num2 = dgvCenterDirectory.CurrentRow.Index;
			// The grids' rows are read through the table rows they show, so a sorted grid still
			// gives the right IDs.
			DataRow hisRow = ((DataRowView)dgvHISDirectory.Rows[index].DataBoundItem).Row;
			DataRow centerRow = ((DataRowView)dgvCenterDirectory.Rows[num2].DataBoundItem).Row;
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
			if (hisRow["MapID"].ToString() == "0")
			{
				jobject.ID = "";
			}
			else
			{
				jobject.ID = hisRow["MapID"];
			}
			jobject.HospitalDr = Variables.Global.inf.hospitalDr;
			jobject.updateUserID = user.ID;
			jobject.InterfaceDr = Variables.Global.inf.interfaceDr;
			jobject.HISCode = dgvHISDirectory.Rows[index].Cells["itemCode"].Value;
			jobject.HISName = dgvHISDirectory.Rows[index].Cells["itemDesc"].Value;
			jobject.ChargeItemDr = hisRow["ID"];
			jobject.DiretoryDr = centerRow["ID"];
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
				// The stored mapping's ID, so a cancel or remap names this record.
				hisRow["MapID"] = JsonHelper.getDestValue(parseRes, "result.ID");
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
			if (dgvHISDirectory.CurrentRow == null)
			{
				MessageBox.Show("请查询HIS目录");
				return;
			}
			int index = dgvHISDirectory.CurrentRow.Index;
			DataRow hisRow = ((DataRowView)dgvHISDirectory.Rows[index].DataBoundItem).Row;
			JArray parameterArray = new JArray();
			dynamic jobject = new JObject();
			jobject.ID = hisRow["MapID"];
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
				hisRow["MapID"] = 0;
			}
			else//失败
			{
				dgvHISDirectory.Rows[index].Cells["flag"].Value = "取消失败";
			}
		}
	}
}
