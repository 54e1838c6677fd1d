using Monitor.BLL.Common;

namespace Monitor.View.DataConvert
{
    /// <summary>
    /// 类别
    /// </summary>
    public enum SendCardType
    {
        /// <summary>
        /// 主发
        /// </summary>
        MasterSendCard,
        /// <summary>
        /// 副发
        /// </summary>
        ReduSendCard,
        /// <summary>
        /// 主环接
        /// </summary>
        MasterLoopSendCard,
        /// <summary>
        /// 副环接
        /// </summary>
        ReduLoopSendCard,
        // The screen part's (419) names.
        SenCardMaster = MasterSendCard,
        SendCardRedu = ReduSendCard,
    }

   
}
