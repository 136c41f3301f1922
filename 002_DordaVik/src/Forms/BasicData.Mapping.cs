/*
 * Links a HIS charge item to a center directory entry, or removes that link, by sending a JSON
 * request to the insurance service and showing the outcome in the HIS grid. Mapping reads the
 * selected row of each grid and sends one record under code 09010040. On success it stores the
 * returned ID in the row's MapID column. CancleMapping sends that MapID under code 09010041 and
 * resets it to 0 on success. A MapID of 0 is what marks a row as unmapped.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik.Helper;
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
			// Both grids need a selected row, and each check returns before anything is sent.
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
			int insuIndex = dgvCenterDirectory.CurrentRow.Index;
			// The grids' rows are read through the table rows they show, so a sorted grid still
			// gives the right IDs.
			DataRow hisRow = ((DataRowView)dgvHISDirectory.Rows[index].DataBoundItem).Row;
			DataRow centerRow = ((DataRowView)dgvCenterDirectory.Rows[insuIndex].DataBoundItem).Row;
			// The HIS row shows the center code and name before the service is called, and keeps
			// them even if the call fails; only the flag column records the outcome.
			dgvHISDirectory.Rows[index].Cells["insuCode"].Value = dgvCenterDirectory.Rows[insuIndex].Cells["Code"].Value.ToString();
			dgvHISDirectory.Rows[index].Cells["insuName"].Value = dgvCenterDirectory.Rows[insuIndex].Cells["Name"].Value.ToString();
			// The radio group's zero-based selection becomes a one-based type, so the second
			// option gives HisType 2, and that option's text becomes the type name.
			int hisType = rbgDirecType_C.SelectedIndex + 1;
			string hisTypeName = rbgDirecType_C.Items[hisType - 1].ToString();
			JArray parameterArray = new JArray();
			dynamic mapInfo = new JObject();
			// A MapID of "0" means no mapping exists yet, so an empty ID is sent; otherwise the
			// existing ID goes along and names the record to overwrite.
			if (hisRow["MapID"].ToString() == "0")
			{
				mapInfo.ID = "";
			}
			else
			{
				mapInfo.ID = hisRow["MapID"];
			}
			mapInfo.HospitalDr = Variables.Global.inf.hospitalDr;
			mapInfo.updateUserID = user.ID;
			mapInfo.InterfaceDr = Variables.Global.inf.interfaceDr;
			mapInfo.HISCode = dgvHISDirectory.Rows[index].Cells["itemCode"].Value;
			mapInfo.HISName = dgvHISDirectory.Rows[index].Cells["itemDesc"].Value;
			mapInfo.ChargeItemDr = hisRow["ID"];
			mapInfo.DiretoryDr = centerRow["ID"];
			mapInfo.State = 1;
			mapInfo.HisType = hisType;
			mapInfo.HisTypeName = hisTypeName;
			mapInfo.InsuCode = dgvCenterDirectory.Rows[insuIndex].Cells["Code"].Value;
			mapInfo.InsuName = dgvCenterDirectory.Rows[insuIndex].Cells["Name"].Value;
			mapInfo.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			parameterArray.Add(mapInfo);
			var param = new JObject();
			param.Add(new JProperty("params", parameterArray));
			param.Add("code", "09010040");
			InvokeHelper invokeJson = new InvokeHelper();
			JObject parseRes = invokeJson.invokeInsuService(param.ToString(), "插入对照信息");
			// A non-zero errorCode leaves MapID unchanged, so a retry sends the same ID as before.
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
			dynamic mapInfo = new JObject();
			// MapID is sent exactly as stored, so a row that was cancelled or never mapped sends
			// 0.
			mapInfo.ID = hisRow["MapID"];
			mapInfo.HospitalDr = Variables.Global.inf.hospitalDr;
			mapInfo.updateUserID = user.ID;
			mapInfo.InterfaceDr = Variables.Global.inf.interfaceDr;
			mapInfo.HISCode = dgvHISDirectory.Rows[index].Cells["itemCode"].Value;
			mapInfo.UpdateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			parameterArray.Add(mapInfo);
			var param = new JObject();
			param.Add(new JProperty("params", parameterArray));
			param.Add("code", "09010041");
			InvokeHelper invokeJson = new InvokeHelper();
			JObject parseRes = invokeJson.invokeInsuService(param.ToString(), "取消对照");
			if ((int)parseRes["errorCode"] == 0)//成功
			{
				// Setting MapID to 0 returns the row to the state Mapping reads as unmapped; on
				// failure only the flag changes.
				dgvHISDirectory.Rows[index].Cells["insuCode"].Value = "";
				dgvHISDirectory.Rows[index].Cells["insuName"].Value = "";
				dgvHISDirectory.Rows[index].Cells["flag"].Value = "未对照";
				hisRow["MapID"] = 0;
			}
			else//失败
			{
				dgvHISDirectory.Rows[index].Cells["flag"].Value = "取消失败";
			}
		}
	}
}
