/*
 * Picks the single-upload class for an upload mode: serial port gets the stable one and DVI the
 * fast one.
 */
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CorrectionCommand;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew
{
    /// <summary>
    /// 系数上传工厂类，根据上传的模式获取上传类型
    /// </summary>
    internal class CoefUploadFactory
    {
        internal static BaseSingleCoefUpload GetCoefUpload(UploadMode mode)
        {
            BaseSingleCoefUpload coefUpload = null;
            switch (mode)
            {
                case UploadMode.SerialPort:
                    coefUpload = new StableSingleCoefUpload();
                    break;
                case UploadMode.DVI:
                    coefUpload = new FastSingleCoefUpload();
                    break;
                // Any other mode returns null, so callers must pass only one of these two modes.
                default:
                    break;
            }
            return coefUpload;
        }
    }
}
