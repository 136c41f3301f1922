/*
 * Builds the JSON request body for a download query picked by an index, and returns through an out
 * parameter the function number that goes with it. Cases 14 to 19 set their filter fields to empty
 * strings. They take the update time, page number and page size from three text boxes on the form.
 * Case 20 sends a fixed type of "1" with an empty name and code and no paging. The text boxes are
 * read when GetInput runs, so they must already hold their values.
 */
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class DownLoad : Form
    {
        /// <summary>
        /// 填充入参
        /// </summary>
        /// <param name="Index">参数索引</param>
        /// <param name="funNo">功能号</param>
        /// <returns></returns>
        private JObject GetInput(int Index, out string funNo)
        {
            // An out parameter must be assigned on every path, so it is set here before the
            // switch. An index with no case keeps this empty value, which lets a caller tell that
            // no request was built.
            funNo = "";
            // Using dynamic lets each field be added as a property by name. Each assignment adds a
            // JSON property in the order written, so input.ver = "" adds "ver": "".
            dynamic input = new JObject();
            // Index maps to function number as follows: 14 to 1304, 15 to 1312, 16 to 1316, 17 to
            // 1317, 18 to 1318, 19 to 1319 and 20 to 1201.
            switch (Index)
            {
                case 14:
                    funNo = "1304";
                    input.med_list_codg = "";
                    input.genname_codg = "";
                    input.drug_genname = "";
                    input.drug_prodname = "";
                    input.reg_name = "";
                    input.tcmherb_name = "";
                    input.mlms_name = "";
                    input.vali_flag = "";
                    input.rid = "";
                    input.ver = "";
                    input.ver_name = "";
                    input.opt_begn_time = "";
                    input.opt_end_time = "";
                    // The three values are copied from the text boxes as strings with no checking,
                    // so an empty box sends an empty string. Cases 15 to 19 end with the same
                    // three lines.
                    input.updt_time = TexDate.Text;
                    input.page_num = TexDQYS.Text;
                    input.page_size = TexBYSJL.Text;
                    break;
                case 15:
                    funNo = "1312";
                    // Cases 15 to 19 leave query_date empty, so only updt_time and paging come
                    // from the form.
                    input.query_date = "";
                    input.hilist_code = "";
                    input.insu_admdvs = "";
                    input.begndate = "";
                    input.hilist_name = "";
                    input.wubi = "";
                    input.pinyin = "";
                    input.med_chrgitm_type = "";
                    input.chrgitm_lv = "";
                    input.lmt_used_flag = "";
                    input.list_type = "";
                    input.med_use_flag = "";
                    input.matn_used_flag = "";
                    input.hilist_use_type = "";
                    input.lmt_cpnd_type = "";
                    input.vali_flag = "";
                    input.updt_time = TexDate.Text;
                    input.page_num = TexDQYS.Text;
                    input.page_size = TexBYSJL.Text;
                    break;
                case 16:
                    funNo = "1316";
                    input.query_date = "";
                    input.medins_list_codg = "";
                    input.hilist_code = "";
                    input.list_type = "";
                    input.insu_admdvs = "";
                    input.begndate = "";
                    input.vali_flag = "";
                    input.updt_time = TexDate.Text;
                    input.page_num = TexDQYS.Text;
                    input.page_size = TexBYSJL.Text;
                    break;
                case 17:
                    funNo = "1317";
                    input.query_date = "";
                    input.fixmedins_code = "";
                    input.medins_list_codg = "";
                    input.medins_list_name = "";
                    input.insu_admdvs = "";
                    input.list_type = "";
                    input.med_list_codg = "";
                    input.begndate = "";
                    input.vali_flag = "";
                    input.updt_time = TexDate.Text;
                    input.page_num = TexDQYS.Text;
                    input.page_size = TexBYSJL.Text;
                    break;
                case 18:
                    funNo = "1318";
                    input.query_date = "";
                    input.hilist_code = "";
                    input.hilist_lmtpric_type = "";
                    input.overlmt_dspo_way = "";
                    input.insu_admdvs = "";
                    input.begndate = "";
                    input.enddate = "";
                    input.vali_flag = "";
                    input.rid = "";
                    input.tabname = "";
                    input.poolarea_no = "";
                    input.updt_time = TexDate.Text;
                    input.page_num = TexDQYS.Text;
                    input.page_size = TexBYSJL.Text;
                    break;
                case 19:
                    funNo = "1319";
                    input.query_date = "";
                    input.hilist_code = "";
                    input.selfpay_prop_psn_type = "";
                    input.selfpay_prop_type = "";
                    input.insu_admdvs = "";
                    input.begndate = "";
                    input.enddate = "";
                    input.vali_flag = "";
                    input.rid = "";
                    input.tabname = "";
                    input.poolarea_no = "";
                    input.updt_time = TexDate.Text;
                    input.page_num = TexDQYS.Text;
                    input.page_size = TexBYSJL.Text;
                    break;
                case 20:
                    funNo = "1201";
                    // Only this case sends a non-empty fixed value. It carries no updt_time or
                    // paging, so the three text boxes don't affect it.
                    input.fixmedins_type = "1";
                    input.fixmedins_name = "";
                    input.fixmedins_code = "";
                    break;
            }
            // An index outside 14 to 20 reaches here with nothing added and returns an empty
            // object, which serializes as {}.
            return input;
        }
    }
}
