/*
 * Chooses the concrete single-coefficient uploader for an upload mode, reading the
 * CorrectionGlobal flags at call time.
 */
using System.Windows.Forms;
using SyveTra.Message.Client;
using SyveTra.LctCommon;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew
{
    /// <summary>
    /// 校正系数上传工厂类 2017.1.13
    /// </summary>
    internal class CoefUploadFactory
    {
        /// <summary>
        /// 静态方法 根据串口或网口上传方式，生成系数上传
        /// </summary>
        /// <param name="mode">上传方式</param>
        /// <returns></returns>
        internal static BaseSingleCoefUpload GetCoefUpload( UploadMode mode)
        {
            BaseSingleCoefUpload coefUpload = null;
            switch (mode)
            {
                case UploadMode.SerialPort:
                    {
                        // The flags are checked in priority order: adjust or cabinet upload wins
                        // over module factory upload, which wins over HTTP support. For example,
                        // with IsCorrectionAdjust false and IsModuleCoefFactoryUpload true, the
                        // module uploader is built whatever IsSupportHttpUpload says.
                        if (CorrectionGlobal.IsCorrectionAdjust || CorrectionGlobal.IsCorrectionCabinetUpload)
                        {
                            coefUpload = new StableSingleCoefUploadAdjust();
                        }
                        else if(CorrectionGlobal.IsModuleCoefFactoryUpload)
                        {
                            coefUpload = new StableSingleModuleCoefUpload();
                        }
                        else
                        {
                            if (CorrectionGlobal.IsSupportHttpUpload)
                            {
                                coefUpload = new StableSingleCoefUploadHttp();
                            }
                            else
                            {
                                coefUpload = new StableSingleCoefUpload();
                            }
                        }
                        break;
                    }

                // DVI ignores every flag and always gets the fast uploader.
                case UploadMode.DVI:
                    coefUpload = new FastSingleCoefUpload();
                    break;
            }
            // Any mode other than SerialPort or DVI leaves coefUpload null, so callers can get
            // null back.
            return coefUpload;
        }
    }
}
