/*
 * Common result shape filled by the success and failure callbacks in AsyncSetConfig and
 * FtpDeviceUpdateHelper, which set IsSucess according to the branch taken and copy Sn, ErrorCode
 * and Description from the access result.
 */
using System.Runtime.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    [DataContract]
    public class ResultBase
    {
        /// <summary>
        /// 接口调用成功与否，ErrorCode=0时，不一定是true；
        /// 在线LED屏不超时，但是传入的密码不正确，接口调用成功，但是操作失败，IsSucess为false。
        /// </summary>
        [DataMember]
        public bool IsSucess
        {
            get;
            set;
        }

        /// <summary>
        /// 设备SN
        /// </summary>
        [DataMember]
        public string Sn
        {
            get;
            set;
        }

        /// <summary>
        /// 操作导致错误的具体原因，通常为UCML配置文件中的错误码。
        /// </summary>
        [DataMember]
        public int ErrorCode
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the access layer's description, or the device message for a screen resolution
        /// change.
        /// </summary>
        [DataMember]
        public string Description
        {
            get;
            set;
        }
    }

}
