using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using VELSATO.Interface;
using Xunit;

namespace VELSATO.Tests
{
    public class MainWindowTests
    {
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void OpensToTheStandInAndShowsItsFirmware()
        {
            using (StandInPrinter standIn = new StandInPrinter("easy"))
            using (PrisaTix.Form1 form = new PrisaTix.Form1())
            {
                form.Show();
                Field<ComboBox>(form, "cmbPrinterDev").SelectedIndex = 4;
                Assert.Equal(6, Field<TabControl>(form, "tabCommand").TabCount);
                Field<TcpInterface>(form, "tcpPort").TcpPort = standIn.Port;
                Field<ComboBox>(form, "cmbPort").Text = "127.0.0.1";
                Field<Button>(form, "btnOpenClose").PerformClick();
                Assert.Equal("COM is initialized to EasyPrinter", Field<Label>(form, "lblComInit").Text);

                Field<Button>(form, "btnFirmware").PerformClick();
                RichTextBox log = Field<RichTextBox>(form, "rtData");
                for (int i = 0; i < 50 && !log.Text.Contains("EP V2.31"); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Contains("EP V2.31", log.Text);
            }
        }
    }
}
