using System;
using System.Collections.Generic;
using System.IO;
using Nova.Net.Mail;
using Xunit;

namespace Tests.NovaNetMail
{
    public class MailNotifyTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "mail558_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        [Fact]
        public void SavedConfigLoadsBackWithItsReceivers()
        {
            EMailNotifyConfig config = new EMailNotifyConfig { EnableNotify = true, EmailAddr = "monitor@mail.example", SendMailModel = EMailSendModel.Weekly, SendMailWeek = DayOfWeek.Friday, LogSaveDays = 7 };
            config.ReceiveInfoList.Add(new ReceiverInfo("Li", "li@mail.example"));
            string file = Path.Combine(_dir, "EMailNotifyConfig.ini");

            Assert.True(EmailNotifyConfigFile.SaveEMailSettingConfigFile(file, config, out string errMsg), errMsg);
            EMailNotifyConfig loaded = EmailNotifyConfigFile.LoadEMailSettingConfigFile(file);

            Assert.Equal(EMailSendModel.Weekly, loaded.SendMailModel);
            Assert.Equal(DayOfWeek.Friday, loaded.SendMailWeek);
            Assert.Equal(7, loaded.LogSaveDays);
            Assert.Equal("li@mail.example", Assert.Single(loaded.ReceiveInfoList).EmailAddr);
        }

        [Fact]
        public void MissingConfigFileGivesNotifyOff()
        {
            Assert.False(EmailNotifyConfigFile.LoadEMailSettingConfigFile(Path.Combine(_dir, "none.ini")).EnableNotify);
        }

        [Fact]
        public void UnsentNoticeIsLoggedAsFailed()
        {
            // No SMTP server configured: nothing leaves the machine.
            EMailNotifyConfig config = new EMailNotifyConfig { EmailAddr = "monitor@mail.example" };
            config.ReceiveInfoList.Add(new ReceiverInfo("Li", "li@mail.example"));
            string log = Path.Combine(_dir, "2026-01-02.xml");
            using (EMailSendError sender = new EMailSendError(config, out bool isSucceed))
            {
                Assert.False(isSucceed);
                Assert.False(sender.SendErrorNotify(new NotifyContent { MsgID = "1", NotifyState = NotifyState.Sended }, log));
                sender.SendErrorNotify(new NotifyContent { MsgID = "2" }, log);
            }

            List<NotifyContent> logged = EMailSendError.ReadNotifyLog(log);
            Assert.Equal(new[] { "1", "2" }, logged.ConvertAll(n => n.MsgID));
            Assert.Equal(NotifyState.SendFailed, logged[0].NotifyState);
        }

        [Fact]
        public void EditingACloneLeavesTheReceivers()
        {
            EMailNotifyConfig config = new EMailNotifyConfig();
            config.ReceiveInfoList.Add(new ReceiverInfo("Li", "li@mail.example"));

            EMailNotifyConfig copy = (EMailNotifyConfig)config.Clone();
            copy.ReceiveInfoList[0].EmailAddr = "wang@mail.example";
            copy.ReceiveInfoList.Clear();

            Assert.Equal("li@mail.example", Assert.Single(config.ReceiveInfoList).EmailAddr);
        }
    }
}
