using System;
using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using DordaVik;
using DordaVik.Business;
using DordaVik.FormSetter;

namespace DirectoryDownload
{
    public partial class FormMain : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds a JSON config object and passes its text to GlobalVariables.Init, then creates
        /// the controls and wires their handlers; any exception in these steps is shown in a
        /// message box instead of being thrown, so the form can still open only partly set up.
        /// </summary>
        public FormMain()
        {
            try
            {
                dynamic config = new JObject();
                
                config.HospitalNO = "55"; //体验账号测试定点医疗机构编码
                config.HospitalName = "成都普瑞眼科医院";   //统一认证体验测试医院用户名
                config.InterfaceID = "C";
                config.HospitalDr = 50;
                config.InterfaceDr = 8;
                config.CenterURL = "";
                config.operatoType = "";
                config.operatorNO = "0";//相当于typeid，即表示接口的类型：0，管理员；2，表示医院
                config.operatorName = "管理员";
                config.hospitalMedInsuAreaCode = "";
                config.ID = 1;

                // The config is serialized to a JSON string and handed to GlobalVariables.Init
                // before InitializeComponent runs, so these settings are in place before any
                // control is created or any handler attached.
                GlobalVariables.Init(config.ToString());

                InitializeComponent();

                // Initial selections are set before the ValueChanged handler is attached below,
                // so setting them does not run rbgDirecType_ValueChanged while the form is
                // still being built.
                rbgDirecType.SelectedIndex = 0;
                rbgDirecType_C.SelectedIndex = 0;
                rbSingleDown.Checked = true;
                rbgDirecType.ValueChanged += new UIRadioButtonGroup.OnValueChanged(rbgDirecType_ValueChanged);
                pgDownload.PageChanged += new UIPagination.OnPageChangeEventHandler(pgDownload_PageChanged);

                pgCenterDirect.PageChanged += new UIPagination.OnPageChangeEventHandler(pgCenterDirect_PageChanged);

                // The chained assignment gives all four grids one shared size 8 Font for their
                // rows, and the next statement gives them one shared size 9 Font for their column
                // headers.
                dgvInterface.RowsDefaultCellStyle.Font = dgvCenterDirectory.RowsDefaultCellStyle.Font = 
                    dgvHISDirectory.RowsDefaultCellStyle.Font = dgvDirectoy.RowsDefaultCellStyle.Font = new Font("UTF-8", 8);
                dgvInterface.ColumnHeadersDefaultCellStyle.Font = dgvCenterDirectory.ColumnHeadersDefaultCellStyle.Font = dgvHISDirectory.ColumnHeadersDefaultCellStyle.Font
                    = dgvDirectoy.ColumnHeadersDefaultCellStyle.Font = new Font("UTF-8", 9);

                rbgInterface.SelectedIndex = 0;
                rbAll.Checked = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Maximizes the window, fills both interface combo boxes through the same setter call, and
        /// only then attaches the change handler to cbxInterface_down.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            try
            {
                this.WindowState = FormWindowState.Maximized;
                DordaVik.FormSetter.ComboxSetter comboxSetter = new DordaVik.FormSetter.ComboxSetter();
                comboxSetter.setCbxInterfaceDataSource(cbxInterface);
                comboxSetter.setCbxInterfaceDataSource(cbxInterface_down);
                cbxInterface_down.SelectedValueChanged += new EventHandler(cbxInterface_down_SelectedValueChanged);
                // The interface shown once filled is the one in use until another is picked.
                if (cbxInterface_down.SelectedValue != null)
                {
                    // Because the handler is attached after the list is filled, filling does not
                    // run it, so it is called once by hand for the initial selection; this is
                    // skipped when nothing is selected.
                    cbxInterface_down_SelectedValueChanged(cbxInterface_down, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("异常：" + ex.Message);
            }
        }

        /// <summary>
        /// Downloads for the selected directory type and then refreshes the grid through
        /// btnQuery_Click; every download path shows errMsg and returns on a nonzero result, so the
        /// refresh runs only when no download failed.
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            String errMsg = string.Empty;
            HisBusiness hisBusiness = new HisBusiness();

            // Index 8 takes the dictionary path, building the request from tbDicType and tbDicDate
            // with the other fields empty; any other index goes to single or automatic download
            // with that index passed on.
            if(rbgDirecType.SelectedIndex == 8) //本地生成录入数据
            {
                // 设置数据
                dynamic downloadData = new JObject();
                downloadData.type = tbDicType.Text;
                downloadData.parentValue = "";
                downloadData.admdvs = "";
                downloadData.date = tbDicDate.Text;
                downloadData.vali_flag = "";

                if (0 != hisBusiness.downloadDicionary(downloadData, uiProcessBar1, out errMsg))
                {
                    MessageBox.Show(errMsg);
                    return;
                }
            }
            else
            {
                // The two options are tested in separate ifs, so when neither is checked no
                // download runs but the grid is still refreshed.
                if (rbSingleDown.Checked)
                {
                    string ver = tbVer.Text;
                    if (tbVer.Text != "")
                    {
                        ver = tbVer.Text;
                    }
                    // The version is passed as typed, so an empty text box passes an empty string.
                    if (0 != hisBusiness.SingleDownload(ver, rbgDirecType.SelectedIndex, uiProcessBar1, out errMsg))
                    {
                        MessageBox.Show(errMsg);
                        return;
                    }
                }
                if (rbAutoDown.Checked)
                {
                    //根据选项卡类目自动下载数据
                    if (0 != hisBusiness.AutoDownload(rbgDirecType.SelectedIndex,uiProcessBar1, out errMsg))
                    {
                        MessageBox.Show(errMsg);
                        return;
                    }
                }
            }
            btnQuery_Click(sender, e);
        }

        // 查询HIS医保目录------------------------------------------------------------------------
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // SelectedValue must be non-null and hold integer text; there is no try/catch in this
            // handler, so otherwise the exception leaves it unhandled.
            int configInterfaceDr = int.Parse(cbxInterface.SelectedValue.ToString());
            // Always queries page 1 with 50 rows for the current rbgDirecType index.
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, 1, 50, dgvDirectoy,configInterfaceDr);
        }

        private void btnQueryHISDirectory_Click(object sender, EventArgs e)
        {
            // Loads page 1 with 50 rows, then sets the header texts after the grid has been
            // filled.
            queryHISDirectory(1, 50);
            DordaVik.FormSetter.GridViewSetter gridViewSetter = new DordaVik.FormSetter.GridViewSetter();
            gridViewSetter.SetHeaderTextOfMapping_HisDirectory(dgvHISDirectory);
        }

        private void btnQueryCenterDirectory_Click(object sender, EventArgs e)
        {
            int configInterfaceDr = int.Parse(cbxInterface.SelectedValue.ToString());
            // Same query as btnQuery_Click, but it takes the index from rbgDirecType_C and fills
            // dgvCenterDirectory instead of dgvDirectoy.
            queryHISInsuDirectory(rbgDirecType_C.SelectedIndex, 1, 50, dgvCenterDirectory, configInterfaceDr);
        }
    }
}
