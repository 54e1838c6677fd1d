using System;
using System.Collections.Generic;
using System.IO;
using Nova.Net.Mail;
using SyveTra.GigabitSystem.UI;
using Xunit;

namespace Tests.MonitorCtrl230
{
    public class CTests
    {
        private static CtrlFCAddr SenderCard()
        {
            return new CtrlFCAddr { CommPort = "COM3", SenderAddr = 0, PortAddr = 1, FuncCardAddr = 2 };
        }

        [Fact]
        public void PowerOffRuleIsSavedAndLoadedBack()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            CtrlPowerOffConfigInfo rule = new CtrlPowerOffConfigInfo { CtrlMonitorReason = ControlReasonType.SmokeAlarm, CtrlThreshold = 3 };
            rule.CtrlPowerList.Add(new CtrlPowerAddrInfo { FCAddrInfo = SenderCard(), PowerIndex = 4 });
            MonitorCtrlConfigInfo info = new MonitorCtrlConfigInfo { IsEnableMonitorCtrl = true, CtrlLogValidDays = 10 };
            info.MonitorCtrlInfoList.Add(rule);
            try
            {
                Assert.True(new MonitorCtrlConfigFile(file, Nova.Xml.XmlFile.XmlFileFlag.Overwrite, out _).SaveCtrlConfigInfo(info));
                Assert.True(new MonitorCtrlConfigFile(file, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out _).LoadCtrlConfigInfo(out MonitorCtrlConfigInfo loaded));

                CtrlPowerOffConfigInfo back = (CtrlPowerOffConfigInfo)Assert.Single(loaded.MonitorCtrlInfoList);
                Assert.Equal(ControlReasonType.SmokeAlarm, back.CtrlMonitorReason);
                Assert.Equal(4, Assert.Single(back.CtrlPowerList).PowerIndex);
                Assert.Equal(10, loaded.CtrlLogValidDays);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void RuleListWithAnEmptySlotLoadsTheOtherRules()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            MonitorCtrlConfigInfo info = new MonitorCtrlConfigInfo();
            info.MonitorCtrlInfoList.Add(null);
            info.MonitorCtrlInfoList.Add(new CtrlPowerOffConfigInfo { CtrlMonitorReason = ControlReasonType.SmokeAlarm, CtrlThreshold = 3 });
            try
            {
                Assert.True(new MonitorCtrlConfigFile(file, Nova.Xml.XmlFile.XmlFileFlag.Overwrite, out _).SaveCtrlConfigInfo(info));
                Assert.True(new MonitorCtrlConfigFile(file, Nova.Xml.XmlFile.XmlFileFlag.ReadOnly, out _).LoadCtrlConfigInfo(out MonitorCtrlConfigInfo loaded));
                Assert.Equal(3, Assert.IsType<CtrlPowerOffConfigInfo>(Assert.Single(loaded.MonitorCtrlInfoList)).CtrlThreshold);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SmokePowerOffLogLineTakesTheFailedSwitch()
        {
            CtrlPowerOffRes res = new CtrlPowerOffRes { CtrlMonitorReason = ControlReasonType.SmokeAlarm, CtrlThreshold = 2 };
            res.PowerCtrlResList = new List<OnePowerCtrlRes> { new OnePowerCtrlRes { CtrlResult = SendCtrlInfoResult.Succeed }, new OnePowerCtrlRes { CtrlResult = SendCtrlInfoResult.Failed } };

            MonitorCtrlStaticFunction.GetOneCtrlInfoStr(res, out string content, out SendCtrlInfoResult result);

            Assert.Equal("有烟箱体 > 2个,显示屏断电", content);
            Assert.Equal(SendCtrlInfoResult.Failed, result);
        }

        [Fact]
        public void PowerAddressOfACardBehindASender()
        {
            Assert.Equal("COM3-发送卡 1-网口 2-多功能卡 3-第 5 路",
                MonitorCtrlStaticFunction.GetPowerDetailAddrStr(new CtrlPowerAddrInfo { FCAddrInfo = SenderCard(), PowerIndex = 4 }));
        }

        [Fact]
        public void EmailNotifyNeedsAReceiver()
        {
            EMailNotifyConfig config = new EMailNotifyConfig { EnableNotify = true, EmailAddr = "monitor@mail.example" };
            Assert.False(MonitorCtrlStaticFunction.DetectEmailNotifyIsValid(config));
            config.ReceiveInfoList.Add(new ReceiverInfo("Li", "li@mail.example"));
            Assert.True(MonitorCtrlStaticFunction.DetectEmailNotifyIsValid(config));
        }
    }
}
