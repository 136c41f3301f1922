/*
 * Lets a user pick an insurance interface and a directory type, then shows the matching directory
 * or dictionary rows in a paged grid. Load binds the interface combo box and only then hooks its
 * change handler, which copies that interface's hospital and endpoint details into
 * GlobalVariables. Query checks the type index and calls queryHISInsuDirectory, which sends
 * indexes 0–13 to IRIS through queryInsuDirectory and indexes 14–20 to HisBusiness.InsuMedQuery.
 * setHeaderTxt then labels the grid columns by the same index. Closing the form runs the class's
 * own Dispose, which stops thread_test when it is set.
 */
using Newtonsoft.Json.Linq;
using DordaVik.Business;
using DordaVik.FormSetter;
using DordaVik.Helper;
using DordaVik.Variables;
using Sunny.UI;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace DordaVik.Forms
{
    public partial class DownLoad : Form
    {
        /// <summary>
        /// Hospital identity copied from Global.inf by the parameterless constructor.
        /// </summary>
        private int hospitalDr;
        private int interfaceDr;
        private string hospitalNO;
        private string interfaceNO;
        private string hospitalName;
        private string hospitalAreaCode;
        private bool disposed = false;

        InvokeHelper invoker = new InvokeHelper();

        public DataTable dtInsuInfo;
        private Thread thread_test;

        public DownLoad()
        {
            InitializeComponent();

            hospitalDr = Global.inf.hospitalDr;
            hospitalNO = Global.inf.hospitalNO;
            hospitalName = Global.inf.hospitalName;
            hospitalAreaCode = Global.inf.areaCode;
        }

        /// <summary>
        /// Binds the interface box and runs a first query with the radio group's current index,
        /// page 1, 50 rows.
        /// </summary>
        public DownLoad(JObject joParam)
        {
            InitializeComponent();
            // The interface box is bound here as well, since its value is read before Load.
            new ComboxSetter().setCbxInterfaceDataSource(this.cbxInterface_down);

            // int.Parse throws if the box has no selected value or the value is not numeric.
            int directoryDr = int.Parse((cbxInterface_down.SelectedValue).ToString());

            queryHISInsuDirectory(rbgDirecType.SelectedIndex, 1, 50, dgvDirectoy, directoryDr);
        }

        /// <summary>
        /// Declared with new, so it hides the inherited Dispose and runs only through a
        /// DownLoad-typed reference, such as in DownLoad_FormClosed.
        /// </summary>
        public new void Dispose()
        {
            DisposeThread(true);
            GC.SuppressFinalize(this);
        }

        private void DisposeThread(bool disposing)
        {
            // With no thread this returns before disposed is set, so a later call still checks
            // again.
            if (thread_test == null) return;
            // The disposed flag makes repeat calls skip the abort and join.
            if (!disposed)
            {
                if (disposing)
                {
                    // Waits 100 ms, then aborts and joins, so the method returns only after the
                    // thread has ended.
                    Thread.Sleep(100);
                    Global.writeLog("Main - aborting my thread.");
                    thread_test.Abort();
                    thread_test.Join();
                    Global.writeLog("Main - ending.");
                }

            }
            disposed = true;
        }
        private void uiButton3_Click(object sender, EventArgs e)
        {

        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FormDownLoad_Load(object sender, EventArgs e)
        {
            try
            {
                // The form opens maximized before the interface box is bound.
                this.WindowState = FormWindowState.Maximized;
                ComboxSetter s = new ComboxSetter();
                /*绑定医保接口选择框*/
                s.setCbxInterfaceDataSource(this.cbxInterface_down);
                // Hooked after the binding, so change events raised while the box is being filled
                // do not run the handler.
                cbxInterface_down.SelectedValueChanged += new System.EventHandler(this.cbxInterface_down_SelectedValueChanged);
            }
            catch (Exception ex)
            {
                MessageBox.Show("异常：" + ex.Message);
            }

        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Only indexes 0–20 have a query route; -1, the designer default with nothing chosen,
            // is turned away here.
            if (rbgDirecType.SelectedIndex < 0 || rbgDirecType.SelectedIndex>20)
            {
                MessageBox.Show("请先选择查询类型！");
                return;
            }
            // The selected interface id is passed on as directoryDr, and each query starts at page
            // 1 with 50 rows.
            int directoryDr = int.Parse((cbxInterface_down.SelectedValue).ToString());
            queryHISInsuDirectory(rbgDirecType.SelectedIndex, 1, 50, dgvDirectoy, directoryDr);
        }

        /// <summary>
        /// Branches on the radio group's current index, while directoryType only sets the IRIS type
        /// number and the header layout, so callers pass that same index.
        /// </summary>
        private void queryHISInsuDirectory(int directoryType, int pageIndex, int count, UIDataGridView dgv, int directoryDr)
        {
            string code = "";
            // Indexes 0–13 are IRIS directory queries.
            if (rbgDirecType.SelectedIndex <= 13 && rbgDirecType.SelectedIndex >= 0)
            {            
                // Index 8 uses code 09010043; the other indexes in this range use 09010042.
                if (rbgDirecType.SelectedIndex == 8)
                {
                    code = "09010043";
                }
                else if (rbgDirecType.SelectedIndex == 20)
                {
                    code = "090100XX";
                }
                else
                {
                    code = "09010042";
                }
                // IRIS types count from 1, so index 0 is sent as type 1 and index 13 as type 14.
                queryInsuDirectory(pageIndex, count, directoryType + 1, directoryDr, code);
                setHeaderTxt(directoryType, dgv);
            }
            else if ( rbgDirecType.SelectedIndex > 13 && rbgDirecType.SelectedIndex< 21)
            {
                string type = "";
                string errorMessage = "";
                HisBusiness his = new HisBusiness();

                // GetInput builds the request and, through type, names the call for InsuMedQuery.
                dynamic param = GetInput(rbgDirecType.SelectedIndex, out type);
                // A nonzero return means failure and errorMessage holds the error text; on zero it
                // holds the JSON reply.
                if (his.InsuMedQuery(param, type, out errorMessage) != 0)
                {
                    MessageBox.Show(errorMessage);
                }
                else
                {
                    UIPagination pagination = pgDownload;
                    // Rows are read from result.body.output of the reply.
                    JObject joParam = JObject.Parse(errorMessage);
                    DataTable dtDicInfo;

                    // For index 20 the rows are nested one level deeper, under medinsinfo.
                    if (rbgDirecType.SelectedIndex == 20)
                    {
                         dtDicInfo = (DataTable)(joParam["result"]["body"]["output"]["medinsinfo"]).ToObject(typeof(DataTable));
                    }
                    else
                    {
                        dtDicInfo = (DataTable)(joParam["result"]["body"]["output"] ).ToObject(typeof(DataTable));
                    }

                    // The pager total is read from the TexBYSJL text box, not from the reply, so
                    // that box must hold an integer or int.Parse throws.
                    pagination.TotalCount = int.Parse(TexBYSJL.Text);
                    pagination.PageSize = 50;
                    dgv.DataSource = dtDicInfo;
                    dgv.Columns[0].ReadOnly = true;
                    setHeaderTxt(directoryType, dgv);
                }

            }
        }
        /// <summary>
        /// 通过IRIS绑定医保目录信息
        /// </summary>
        private void queryInsuDirectory(int currentPage, int pageSize, int directoryType, int directoryDr, string code)
        {
            // Code and name filters are taken from the two text boxes as typed, even when empty.
            string directoryCode = tbDirectoryCode.Text;
            string directoryName = tbDircetoryName.Text;

            UIDataGridView dataGridView = dgvDirectoy;
            UIPagination pagination = pgDownload;
            var irisService = new IrisInterfaceService();
            // Always fills dgvDirectoy and pgDownload, whatever grid the caller passed.
            JObject returnValue = irisService.getDirectoryByPagination(currentPage, pageSize, code, directoryType, directoryCode, directoryName, directoryDr);
            if (returnValue["errorCode"].ToString() != "0")
            {
                MessageBox.Show("IRIS数据返回错误:" + returnValue["errorMessage"].ToString());
            }
            else
            {
                if (returnValue["result"]["Data"] == null)
                {
                    MessageBox.Show("该节点不存在");
                }
                else
                {
                    // A zero total clears the grid and returns before any DataTable is built.
                    if (returnValue["result"]["TotalCount"].ToString() == "0")
                    {
                        MessageBox.Show("未查询到数据");
                        dataGridView.DataSource = null;
                        return;
                    }
                    // For example, TotalCount 120 gives the pager 120 records in pages of 50,
                    // while the grid shows the rows of the page requested.
                    DataTable dt = (DataTable)(returnValue["result"]["Data"]).ToObject(typeof(DataTable));
                    int totalCount = int.Parse(returnValue["result"]["TotalCount"].ToString());
                    pagination.TotalCount = totalCount;
                    pagination.PageSize = 50;
                    dataGridView.DataSource = dt;
                    //设置只读
                    dataGridView.Columns[0].ReadOnly = true;
                }
            }

        }

        /// <summary>
        /// Chooses column headers by radio index; indexes outside 0–20 match no case and leave the
        /// headers unchanged.
        /// </summary>
        private void setHeaderTxt(int directoryType, UIDataGridView dgv)
        {
            GridViewSetter gridViewSetter = new GridViewSetter();

            switch (directoryType)
            {
                case 0:
                    gridViewSetter.SetHeaderTextOfDrug(dgv);//药品目录
                    break;
                case 1:
                    gridViewSetter.SetHeaderTextOfMedicalService(dgv);//诊疗目录
                    break;
                case 2:
                    gridViewSetter.SetHeaderTextOfMaterials(dgv);//医用材料目录
                    break;
                case 3:
                    // Indexes 3 through 7 all share the diagnosis header layout.
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 4:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 5:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 6:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 7:
                    gridViewSetter.SetHeaderTextOfDiagnose(dgv);
                    break;
                case 8:
                    gridViewSetter.SetHeaderTextOfDictionary(dgv);//字典
                    break;
                case 9:
                    gridViewSetter.SetHeaderTextOfChineseMedicine(dgv);//中药
                    break;
                case 10:
                    gridViewSetter.SetHeaderTextOfPreparation(dgv);//中药制剂
                    break;
                case 11:
                    gridViewSetter.SetHeaderTextOfTumorMorphology(dgv);//肿瘤形态
                    break;
                case 12:
                    gridViewSetter.SetHeaderTextOfChineseDiagnose(dgv);//中医病症
                    break;
                case 13:
                    gridViewSetter.SetHeaderTextOfTCMSyndrome(dgv);//中医证候
                    break;
                case 14:
                    gridViewSetter.SetHeaderTextOfEthnicMedicine(dgv);
                    break;
                case 15:
                    gridViewSetter.SetHeaderTextOfMedInsuCatalog(dgv);
                    break;
                case 16:
                    gridViewSetter.SetHeaderTextOfMedInsuCorrespondence(dgv);
                    break;
                case 17:
                    gridViewSetter.SetHeaderTextOfMedInstCorrespondence(dgv);
                    break;
                case 18:
                    gridViewSetter.SetHeaderTextOfMedInsuFixedPrice(dgv);
                    break;
                case 19:
                    gridViewSetter.SetHeaderTextOfMedInsuFirstPayProportion(dgv);
                    break;
                case 20:
                    gridViewSetter.SetHeaderTextOfMedicalInstitution(dgv);//医疗机构
                    break;
            }
        }
        /// <summary>
        /// 切换接口,同时获取接口的基础信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbxInterface_down_SelectedValueChanged(object sender, EventArgs e)
        {
            // Stores the chosen interface id for download use before fetching its details from
            // IRIS.
            GlobalVariables.interfaceDr_Download = int.Parse(cbxInterface_down.SelectedValue.ToString());
            var irisService = new IrisInterfaceService();
            // The casts below throw if the returned record lacks a key or holds a value of another
            // type.
            var interfaceDic = irisService.getInterface(cbxInterface_down.SelectedValue.ToString());
            GlobalVariables.hospitalNO = (string)interfaceDic["HospitalNO"];
            GlobalVariables.hospitalDr = (int)interfaceDic["HospitalDr"];
            GlobalVariables.interfaceNO = (string)interfaceDic["InterfaceNO"];
            GlobalVariables.interfaceDr = (int)interfaceDic["ID"];
            GlobalVariables.centerURL = (string)interfaceDic["CenterURL"];
            GlobalVariables.businessDllName = (string)interfaceDic["DLLName"];
            GlobalVariables.patientMedInsuAreaCode = (string)interfaceDic["AreaCode"];
        }

        private void DownLoad_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Calls the hiding Dispose defined above, so a running thread_test is stopped when the
            // form closes.
            Dispose();
        }
    }
}
