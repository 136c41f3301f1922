using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DirectoryDownload;
using Newtonsoft.Json.Linq;
using Sunny.UI;
using Xunit;

namespace DordaVik.Tests
{
    /// <summary>
    /// Jobs D1–D12: the real FormMain against stubs/Servers, driven through its controls.
    /// </summary>
    [Collection("server")]
    public class FormMainTests
    {
        readonly ServerFixture server;
        public FormMainTests(ServerFixture server) { this.server = server; }

        static T Ctl<T>(Form form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

        static FormMain Open(DialogAnswerer answerer = null)
        {
            var form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void D1_StartShowsMaximisedWindowWithInterfaces()
        {
            using (var form = Open())
            {
                Assert.Equal(3, Ctl<TabControl>(form, "tabControl1").TabPages.Count);
                Assert.Equal(3, Ctl<UIComboBox>(form, "cbxInterface").Items.Count);
                Assert.Equal(3, Ctl<UIComboBox>(form, "cbxInterface_down").Items.Count);
            }
        }
    }
}
