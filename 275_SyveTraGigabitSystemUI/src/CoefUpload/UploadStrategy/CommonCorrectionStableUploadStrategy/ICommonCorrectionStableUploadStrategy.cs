/*
 * Declares what a common-correction strategy adds to the write hooks: coefficient addresses, the
 * byte size of a coefficient group, and the conversion of software values into hardware bytes.
 */
namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadStrategy.CommonCorrectionStableUploadStrategy
{
    /// <summary>
    /// CommonCorrectionUploadTypeImp casts the strategy it is given to this interface to get sizes
    /// and conversions.
    /// </summary>
    internal interface ICommonCorrectionStableUploadStrategy:IUploadStrategy
    {
        /// <summary>
        /// 获取通用校正文件系数上传的基础地址
        /// </summary>
        int GetCommonCorrectionUploadCoefsBaseAddr(CustomType customType, byte layerIndex = 0);

        /// <summary>
        /// 设置接收系数模式或者特制屏解锁命令的目标位置
        /// </summary>
        int GetCommonCorrectionUploadCoefsReceiveAddr();

        /// <summary>
        /// 设置上传类型模式的目标位置
        /// </summary>
        int GetCommonCorrectionUploadCoefsSetCoefTypeAddr();

        /// <summary>
        /// 获取系数大小
        /// </summary>
        int GetCommonCorrectionUploadCoefsSize(CustomType customType, byte layerIndex = 0);

        /// <summary>
        /// 将软件系数转换为硬件系数
        /// </summary>
        byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte layerIndex = 0);
    }
}
