/*
 * Fills Sunny.UI combo boxes from service replies. The interface list comes from
 * IrisInterfaceService, and the dictionary list comes from a JSON request sent through
 * InvokeHelper. In each case the reply's row array becomes a DataTable, and the box is bound to
 * that table by column name.
 */
using System.Data;
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.Helper;
using Sunny.UI;

namespace DordaVik.FormSetter
{
    /// <summary>
    /// 下拉框数据源设置
    /// </summary>
    class ComboxSetter
    {
        /// <summary>
        /// 医保接口下拉框：显示接口名称，值为接口ID
        /// </summary>
        public void setCbxInterfaceDataSource(UIComboBox cbx)
        {
            JObject joRtn = new IrisInterfaceService().getInterface();
            // JSON keys are case-sensitive: this reply is read from result.data, while the
            // dictionary reply is read from result.Data.
            DataTable dt = joRtn["result"]["data"].ToObject<DataTable>();
            cbx.DisplayMember = "InterfaceName";
            cbx.ValueMember = "ID";
            cbx.DataSource = dt;
        }

        /// <summary>
        /// 字典下拉框：显示字典名称，值为字典值（09010043），默认不选
        /// </summary>
        public void setCbxDictionaryDataSource(string interfaceId, string dicType, UIComboBox cbx)
        {
            JObject jo = new JObject();
            jo.Add("code", "09010043");
            jo.Add("params", new JArray(new JObject { { "Type", dicType }, { "Code", "" }, { "Name", "" }, { "InterfaceDr", interfaceId } }));
            JObject joRtn = new InvokeHelper().invokeInsuService(jo.ToString(), "查询字典");
            DataTable dt = joRtn["result"]["Data"].ToObject<DataTable>();
            cbx.DisplayMember = "Label";
            cbx.ValueMember = "Value";
            cbx.DataSource = dt;
            // Binding selects the first row, so this is set after DataSource; -1 leaves the box
            // empty until the user picks an entry.
            cbx.SelectedIndex = -1;
        }
    }
}
