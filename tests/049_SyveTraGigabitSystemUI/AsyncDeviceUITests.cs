using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.AsyncDeviceUI049
{
    [Collection("WinForms")]
    public class AsyncDeviceUITests
    {
        [Fact]
        public void DevicesSortByNameAndOtherObjectsSortFirst()
        {
            var list = new List<AsyncDeviceInfo>
            {
                new AsyncDeviceInfo { DeviceName = "T6", Sn = "2" },
                new AsyncDeviceInfo { DeviceName = "A3", Sn = "1" },
            };
            list.Sort();
            Assert.Equal("A3", list[0].DeviceName);
            Assert.Equal(-1, list[0].CompareTo("A3"));
        }

        [Fact]
        public void MessagesComeFromTheLanguageFileElseFromTheBuiltInTable()
        {
            using (var form = new Frm_AsyncDeviceBase())
            {
                var table = new Hashtable { { "frm_dl_loginfail", "Login failed" } };
                Assert.Equal("Login failed", form.GetLanguageString("Frm_DL_LoginFail", table));
                Assert.Equal("连接失败", form.GetLanguageString("Frm_DL_ConnectFail", table));
            }
        }

        [Fact]
        public void FtpPasswordTakesTheLastEightCharactersOfTheSerialOrPadsIt()
        {
            using (var form = new Frm_DeviceLogin())
            {
                MethodInfo get = typeof(Frm_DeviceLogin).GetMethod("GetFTPPassword", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal("00001234@<FTP_PASSWORD_SUFFIX>", get.Invoke(form, new object[] { "1234" }));
                Assert.Equal("12345678@<FTP_PASSWORD_SUFFIX>", get.Invoke(form, new object[] { "AB12345678" }));
            }
        }
    }
}
