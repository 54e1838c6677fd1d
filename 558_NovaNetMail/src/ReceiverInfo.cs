using System;

namespace Nova.Net.Mail
{
    /// <summary>
    /// 收件人信息
    /// </summary>
    [Serializable]
    public class ReceiverInfo : ICloneable
    {
        public ReceiverInfo()
        {
        }

        public ReceiverInfo(string name, string emailAddr)
        {
            Name = name;
            EmailAddr = emailAddr;
        }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string Name { get; set; } = string.Empty;

        /// <summary>
        /// 收件人邮箱地址
        /// </summary>
        public string EmailAddr { get; set; } = string.Empty;

        public object Clone()
        {
            return new ReceiverInfo(Name, EmailAddr);
        }
    }
}
