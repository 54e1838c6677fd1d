using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Nova.Monitoring.MonitorDataManager;
using Nova.Monitoring.UI.MonitorFromDisplay;
using Xunit;

namespace Tests.MonitorFromDisplay
{
    [Collection("WinForms")]
    public class FrmSystemSettingTests
    {
        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        [Fact]
        public void OpeningTheSettingsShowsTheSavedProxy()
        {
            MonitorAllConfig.Instance().SystemSettingFile = Path.Combine(Path.GetTempPath(), "hJ_SystemSetting.xml");
            Assert.True(MonitorAllConfig.Instance().SetSystemSettingData(new SystemSettingInfo { IsEnableProxy = true, ProxyAddress = "127.0.0.1", ProxyPort = 8080 }, System.DateTime.Now));

            Frm_SystemSetting form = Frm_SystemSetting.Instance(true);
            try
            {
                Assert.Equal("127.0.0.1", Field<TextBox>(form, "textBox_proxyAddress").Text);
                Assert.Equal("8080", Field<TextBox>(form, "textBox_proxyPort").Text);
                Assert.True(Field<CheckBox>(form, "checkBox_StartProxy").Checked);
            }
            finally
            {
                form.Close();
            }
        }
    }
}
