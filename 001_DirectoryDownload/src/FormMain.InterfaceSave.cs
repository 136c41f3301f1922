/*
 * Sends the edits made in the dgvInterface grid to a remote service when its save button is
 * clicked. Changed rows are sorted by row state into insert, update and delete payloads, each
 * stamped with the operator number, and sent one after another. The last response decides whether
 * an error is shown or the table's changes are accepted.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik;
using DordaVik.Helper;

namespace DirectoryDownload
{
    public partial class FormMain : Form
    {
        private void btnInterfceSave_Click(object sender, EventArgs e)
        {
            // The grid's DataSource must be a DataTable; otherwise interfaceTable is null and the
            // loop below throws.
            DataTable interfaceTable = dgvInterface.DataSource as DataTable;
            dynamic json = new JObject();
            dynamic addInfo = new JObject();
            dynamic updateInfo = new JObject();
            dynamic deleteInfo = new JObject();
            JArray addParams = new JArray();
            JArray updateParams = new JArray();
            JArray deleteParams = new JArray();

            // Rows still holds deleted rows until AcceptChanges, so deletions are found here too;
            // Unchanged rows match no branch and are skipped.
            for (int i = 0; i < interfaceTable.Rows.Count; i++)
            {
                dynamic param = new JObject();
                if (interfaceTable.Rows[i].RowState == DataRowState.Added)
                {
                    for (int j = 0; j < interfaceTable.Columns.Count; j++)
                    {
                        // Every value is sent as a string; a DBNull cell becomes an empty string.
                        param.Add(interfaceTable.Columns[j].ColumnName, interfaceTable.Rows[i][j].ToString());
                    }
                    // Set after the column loop, so it overwrites any column value that has the
                    // same name.
                    param.updateUserID = GlobalVariables.operatorNO;
                    addParams.Add(param);
                }
                if (interfaceTable.Rows[i].RowState == DataRowState.Deleted)
                {
                    for (int j = 0; j < interfaceTable.Columns.Count; j++)
                    {
                        string colName = interfaceTable.Columns[j].ColumnName;
                        // A deleted row's current values cannot be read, so the Original version
                        // is sent.
                        param.Add(colName, interfaceTable.Rows[i][colName, DataRowVersion.Original].ToString());
                    }
                    param.updateUserID = GlobalVariables.operatorNO;
                    deleteParams.Add(param);
                }
                if (interfaceTable.Rows[i].RowState == DataRowState.Modified)
                {
                    for (int j = 0; j < interfaceTable.Columns.Count; j++)
                    {
                        param.Add(interfaceTable.Columns[j].ColumnName, interfaceTable.Rows[i][j].ToString());
                    }
                    param.updateUserID = GlobalVariables.operatorNO;
                    updateParams.Add(param);
                }
            }
            addInfo.Add("params", addParams);
            // Inserts and updates carry the same code but are still sent as separate calls.
            addInfo.code = "09010005";

            updateInfo.Add("params", updateParams);
            updateInfo.code = "09010005";

            deleteInfo.Add("params", deleteParams);
            deleteInfo.code = "09010006";

            InvokeHelper invokeHelper = new InvokeHelper();
            // Starting from an empty object lets the errorCode checks pass when an earlier kind
            // had no rows.
            JObject saveReturn = new JObject();
            // Each kind is sent as its own call, in the order insert, update, delete, only
            // when it has rows, and only while the calls before it were accepted.
            if (addParams.Count != 0)
            {
                saveReturn = invokeHelper.invokeInsuService(addInfo.ToString(), "插入");
            }
            if (updateParams.Count != 0 && (saveReturn["errorCode"] == null || (int)saveReturn["errorCode"] == 0))
            {
                saveReturn = invokeHelper.invokeInsuService(updateInfo.ToString(), "更新");
            }
            if (deleteParams.Count != 0 && (saveReturn["errorCode"] == null || (int)saveReturn["errorCode"] == 0))
            {
                saveReturn = invokeHelper.invokeInsuService(deleteInfo.ToString(), "删除");
            }

            string errorMsg = "";
            // Only saveReturn is checked; since a failure stops the later calls, it holds the
            // failing response.
            if (JsonHelper.parseBusinessJson(saveReturn, out errorMsg) != 0)
            {
                MessageBox.Show("保存失败：" + errorMsg);
            }
            else
            {
                // The saved rows are no longer changes, so a later save does not send them again.
                interfaceTable.AcceptChanges();
            }

            // The grid goes back to read-only whether or not the save succeeded.
            this.dgvInterface.ReadOnly = true;
        }
    }
}
