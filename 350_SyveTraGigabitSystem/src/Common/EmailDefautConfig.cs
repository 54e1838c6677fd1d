/*
 * Carries outgoing email settings: the sender account, SMTP server, port, an SSL flag, a send
 * source string and a recipient list of name and address pairs.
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

        private List<EmailReceiveInfo> _receiveList = new List<EmailReceiveInfo>();

        public List<EmailReceiveInfo> ReceiveList
        {
            get
            {
                return _receiveList;
            }
            set
            {
                // The setter accepts any list, including null, and replaces the empty list created
                // with the object.
                _receiveList = value;
            }
        }
    }

    public class EmailReceiveInfo
    {
        public string Name { get; set; }

        public string Email { get; set; }
    }
}
