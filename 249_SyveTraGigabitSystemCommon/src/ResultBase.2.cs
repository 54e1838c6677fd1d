using g = System.Collections.Generic;
using System.Runtime.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 回调结果
    /// </summary>
    [DataContract]
   public class ResultBase
    {
        /// <summary>
        /// 标识当前的操作是否成功
        /// </summary>
        [DataMember]
        public bool IsSucess { get; set; }

        /// <summary>
        /// 哪个控制卡的操作结果
        /// </summary>
        [DataMember]
        public string Sn { get; set; }

        /// <summary>
        /// 错误码
        /// </summary>
        [DataMember]
        public int ErrorCode { get; set; }

        /// <summary>
        /// 错误描述
        /// </summary>
        [DataMember]
        public string Description { get; set; }

    }
}
