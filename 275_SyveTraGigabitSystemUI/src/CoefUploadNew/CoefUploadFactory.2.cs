/*
 * Maps an UploadMode to a new single-coefficient uploader: SerialPort picks one of three stable
 * variants from the CorrectionGlobal flags, DVI gives FastSingleCoefUpload, and any other mode
 * gives null.
 */
using SyveTra.GigabitSystem.UI.CorrectionCommand;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 系数上传工厂类，用于创造不同模式下的系数上传方法
    /// </summary>
    internal class CoefUploadFactory
    {
        /// <summary>
        /// 创建不同的系数上传模式
        /// </summary>
        /// <param name="mode">上传模式</param>
        /// <returns>不同模式的对象</returns>
        internal static BaseSingleCoefUpload GetCoefUpload(UploadMode mode)
        {
            BaseSingleCoefUpload point = null;

            switch (mode)
            {
                //这个需要服务接口，事先应用服务，启动服务。最稳定。
                case UploadMode.SerialPort:
                    #region
                    // The adjust flag is tested first, so the adjust variant wins when both flags
                    // are true; the plain stable variant is used only when both are false.
                    if (CorrectionGlobal.IsCorrectionAdjust)
                    {
                        point = new StableSingleCoefUploadAdjust();
                    }
                    else
                    {
                        if (CorrectionGlobal.IsSupportHttpUpload)
                        {
                            point = new StableSingleCoefUploadHttp();
                        }
                        else
                        {
                            point = new StableSingleCoefUpload();
                        }
                    }
                    #endregion
                    break;

                //DVI
                case UploadMode.DVI:
                    point = new FastSingleCoefUpload();
                    break;

                // Callers get null here and must check it before use.
                default: break;
            }
            return point;
        }
    }
}
