using System.Windows.Forms;
using Xunit;

namespace VelvoBex.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensInTheConfiguredLanguage()
        {
            using (var client = new LWClient())
            {
                client.Show();
                Application.DoEvents();
                Assert.Equal("Main", client.Controls.Find("MainTabControl", true)[0] is TabControl tabs ? tabs.TabPages[0].Text : null);
            }
        }
    }
}
