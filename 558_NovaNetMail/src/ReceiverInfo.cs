/*
 * Mail recipient record holding a name and an email address; it is serializable and can be cloned.
 */
using System;

namespace Nova.Net.Mail
{
    /// <summary>
    /// 收件人信息
    /// </summary>
    [Serializable]
    public class ReceiverInfo : ICloneable
    {
        /// <summary>
        /// Stores the arguments as given, so a null argument replaces the empty-string default.
        /// </summary>
        public ReceiverInfo(string name, string emailAddr)
        {
            _name = name;
            _emailAddr = emailAddr;
        }

        /// <summary>
        /// Leaves both fields at their empty-string defaults.
        /// </summary>
        public ReceiverInfo()
        {
        }

        /// <summary>
        /// 收件人姓名
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// 收件人邮箱地址
        /// </summary>
        public string EmailAddr
        {
            get { return _emailAddr; }
            set { _emailAddr = value; }
        }

        private string _name = string.Empty;
        private string _emailAddr = string.Empty;

        #region ICloneable 成员

        public object Clone()
        {
            // Builds a new instance from the current values; strings are immutable, so the copy
            // stays unaffected by later changes to the original.
            return new ReceiverInfo(_name, _emailAddr);
        }

        #endregion
    }
}
