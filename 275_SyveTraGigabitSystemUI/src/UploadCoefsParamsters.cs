using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 在线校正写系数线程（UC_OnLineCorrection.WriteCoefficientCallBack）的参数：按端口分组的
    /// 系数、系数类型和上载方式（数传或串口）。
    /// </summary>
    public class UploadCoefsParamsters
    {
        /// <summary>按端口分组的待上传系数</summary>
        public List<UpdateCoefParams> WriteCoefsInfos { get; set; } = new List<UpdateCoefParams>();

        /// <summary>系数类型</summary>
        public SyveTra.GigabitSystem.Common.CoefType CoefType { get; set; }

        /// <summary>上载方式</summary>
        public UC_OnLineCorrection.UploadCoefsMode UploadCoefsModeType { get; set; }
    }
}
