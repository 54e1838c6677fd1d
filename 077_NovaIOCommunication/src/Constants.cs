/*
 * Holds the mark written into reply packet headers, the constant added into each checksum, and the
 * relative HTTP paths the controller appends to its base URL.
 */
namespace Nova.IO.Communication
{
    internal static class Constants
    {
        internal const ushort C_ResponseMark = 0x55AA;
        /// <summary>
        /// Added to the byte sum in CalcCheckOut; the ushort result wraps modulo 65536.
        /// </summary>
        internal const int C_CHECKOUT_CODE = 0x5555;

        //Http极端请求地址-获取子卡数
        internal const string C_GetSubCardCountHttpUrl = "/unico/v1/node/netport-card-count";

        //Http极端地址-请求写数据到子卡
        internal const string C_WriteRequestToUserverHttpUrl = "/unico/v1/cabinet/write-data";

        //Http极端地址-请求从子卡读数据
        internal const string C_ReadRequestToUserverHttpUrl = "/unico/v1/cabinet/read-data";

        #region 屏参增量

        //Http接口地址-请求获取子卡配置接口
        internal const string C_ReadChildCardToUserverHttpUrl = "/unico/v1/node/subcards";
        //Http接口地址-请求子卡配置XML文件
        internal const string C_GetConfigFileXMLHttpUrl = "/unico/v1/node/config-file";

        //Http接口地址-请求获取定制信息
        internal const string C_GetCustomHttpUrl = "/unico/v1/custom";
        #endregion
    }
}
