/*
 * Checks startup through Ui.Start, which answers the confirmation dialog: OK leaves FormMain
 * visible with UTF-8 as the default encoding, Cancel leaves it not visible.
 */
using System.Windows.Forms;
using Xunit;

namespace RakutenBlogBackup.Tests
{
    public class StartTests
    {
        [Fact]
        public void ConfirmedStartKeepsTheWindowWithUtf8AndCancelClosesIt()
        {
            FormMain main = Ui.Start();
            Assert.True(main.Visible);
            Assert.Equal("UTF-8", Ui.Get<ComboBox>(main, "comboBoxEncode").Text);
            main.Close();

            FormMain cancelled = Ui.Start("buttonCancel");
            Assert.False(cancelled.Visible);
        }
    }
}
