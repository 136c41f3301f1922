using System;
using System.Data;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace DordaVik.Forms
{
    /// <summary>
    /// 新增、修改单个目录
    /// </summary>
    public partial class AddSingleDirectory : Form
    {
        public JObject joPamam;

        public AddSingleDirectory(int directoryType)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }

        public AddSingleDirectory(int directoryType, DataRow dr)
        {
            throw new NotImplementedException("The BasicData window: AgentFun BasicData and its jobs (H10, B1–B6)");
        }
    }
}
