using Xunit;

namespace ECG_Logger_Viewer.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowStartsAndLoads()
        {
            var main = App.Main;
            Assert.True(App.Do(() => main.Visible));
            Assert.Same(main, Globals._frmMain);
            Assert.Equal("00:00:00", App.Do(() => main.ToolStripTextBox2.Text));
        }
    }
}
