/*
 * Plain settings holders for sending mail: a sender account, an SMTP server and port, an SSL flag
 * and a list of named recipients.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    public class EmailDefaultConfig
    {
        public string EmailAddress;
        public string EmailPassword;
        public string EmailSmtpServer;
        public int EmailPort;
        public string EmialSendResource;
        public bool IsEmailSSLEnable;
        /// <summary>
        /// Starts as an empty list; the setter accepts any list, including null.
        /// </summary>
        private List<EmailReceiveInfo> _receiveList = new List<EmailReceiveInfo>();
        public List<EmailReceiveInfo> ReceiveList
        {
            get { return _receiveList; }
            set { _receiveList = value; }
        }
    }

    public class EmailReceiveInfo
    {
        public string Name { get; set; }
        public string Email { get; set; }

    }
}
