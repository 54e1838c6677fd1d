/*
 * Event data and a delegate for announcing that the email notification settings changed. The
 * arguments hold their own cloned configuration.
 */
using System;
using Nova.Net.Mail;

namespace SyveTra.GigabitSystem.UI
{
    public class EmailNotifyConfigChangedEventArgs : EventArgs
    {
        private EMailNotifyConfig _emailNotifyConfig = null;
        public EMailNotifyConfig EmailNotifyConfig
        {
            get { return _emailNotifyConfig; }
        }

        public EmailNotifyConfigChangedEventArgs(EMailNotifyConfig emailConfigInfo)
        {
            // The value stored is the result of Clone(), not the caller's reference. A null
            // argument throws NullReferenceException here.
            _emailNotifyConfig = (EMailNotifyConfig)emailConfigInfo.Clone();
        }
    }

    public delegate void EmailNotifyConfigChangedEventHandler(object sender, EmailNotifyConfigChangedEventArgs e);
}
