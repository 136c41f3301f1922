using log4net;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using DordaVik.Business;
using DordaVik.Helper;
using Sunny.UI;

namespace DordaVik.Forms
{
    public partial class DownLoad : Form
    {
    }
}
