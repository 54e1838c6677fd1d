using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Text;
using System.Xml.Serialization;

namespace Nova.Net.Mail
{
    /// <summary>
    /// 按邮件通知配置发送故障/统计通知邮件（SMTP），并把每条通知及其发送状态记入邮件日志
    /// </summary>
    public class EMailSendError : IDisposable
    {
        private static readonly XmlSerializer _logSerializer = new XmlSerializer(typeof(List<NotifyContent>));
        private readonly EMailNotifyConfig _config;
        private readonly SmtpClient _smtpClient;

        /// <param name="isSucceed">配置给出了SMTP服务器和发件地址时为true</param>
        public EMailSendError(EMailNotifyConfig config, out bool isSucceed)
        {
            _config = (EMailNotifyConfig)config.Clone();
            isSucceed = !string.IsNullOrEmpty(_config.EmailSmtpServer) && !string.IsNullOrEmpty(_config.EmailAddr);
            _smtpClient = new SmtpClient();
            if (!string.IsNullOrEmpty(_config.EmailSmtpServer))
            {
                _smtpClient.Host = _config.EmailSmtpServer;
            }
            _smtpClient.Port = _config.EmailPort;
            _smtpClient.EnableSsl = _config.IsEmailSSLEnable;
            _smtpClient.Credentials = new NetworkCredential(_config.EmailAddr, _config.EmailPassword);
        }

        /// <summary>
        /// 发送一条通知给所有收件人，再把它（发送失败时状态为SendFailed）追加到日志文件logFile
        /// </summary>
        /// <returns>邮件已发出</returns>
        public bool SendErrorNotify(NotifyContent content, string logFile)
        {
            bool isSend;
            try
            {
                using (MailMessage message = new MailMessage())
                {
                    message.From = new MailAddress(_config.EmailAddr, _config.EmailSendSource);
                    foreach (ReceiverInfo receiver in _config.ReceiveInfoList)
                    {
                        message.To.Add(new MailAddress(receiver.EmailAddr, receiver.Name));
                    }
                    message.Subject = content.MsgTitle;
                    message.Body = content.MsgContent;
                    message.SubjectEncoding = Encoding.UTF8;
                    message.BodyEncoding = Encoding.UTF8;
                    foreach (string file in content.AttachmentFileNameList)
                    {
                        message.Attachments.Add(new Attachment(file));
                    }
                    _smtpClient.Send(message);
                }
                isSend = true;
            }
            catch (Exception)
            {
                content.NotifyState = NotifyState.SendFailed;
                isSend = false;
            }
            WriteNotifyLog(logFile, content);
            return isSend;
        }

        /// <summary>
        /// 读邮件日志文件中的通知记录；文件不存在或不是日志时为空表
        /// </summary>
        public static List<NotifyContent> ReadNotifyLog(string logFile)
        {
            try
            {
                using (FileStream stream = File.OpenRead(logFile))
                {
                    return (List<NotifyContent>)_logSerializer.Deserialize(stream);
                }
            }
            catch (Exception)
            {
                return new List<NotifyContent>();
            }
        }

        private static void WriteNotifyLog(string logFile, NotifyContent content)
        {
            List<NotifyContent> log = ReadNotifyLog(logFile);
            log.Add(content);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(logFile)));
                using (FileStream stream = File.Create(logFile))
                {
                    _logSerializer.Serialize(stream, log);
                }
            }
            catch (Exception)
            {
            }
        }

        public void Dispose()
        {
            _smtpClient.Dispose();
        }
    }
}
