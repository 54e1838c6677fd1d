using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI.CoefUpload.UploadTypeImp
{
    internal class UploadTypeImpFactory
    {
        // 模式对象字典<上传类型枚举,校正类型工厂对象>
        private static Lazy<Dictionary<CoefType2, IUploadTypeImp>> _uploadTypeImpMap = new Lazy<Dictionary<CoefType2, IUploadTypeImp>>();

        /// <summary>
        /// 获取-->UploadTypeImp(用于多次关键系数上传中，获取不同校正类型的前后准备工作，以及转换程序类型为硬件类型)
        /// </summary>
        internal static IUploadTypeImp GetImp(CoefType2 coefType, CustomType customType)
        {
            IUploadTypeImp imp = null;
            // Instances are cached by coefType alone, and the customType of each request is set
            // on the cached instance. The dictionary is not locked.
            if (_uploadTypeImpMap.Value.ContainsKey(coefType))
            {
                imp = _uploadTypeImpMap.Value[coefType];
                imp.CustomType = customType;
            }
            else
            {
                switch (coefType)
                {
                    case CoefType2.BrightDarkLineFix: //--亮暗线
                        imp = new BrightDarkLineFixUploadTypeImp();
                        break;
                    case CoefType2.CommonCorrection://--通用校正
                        imp = new CommonCorrectionUploadTypeImp();
                        break;
                    default:
                        break;
                }
                // A coefType not covered by the switch leaves imp null, and this line then throws
                // NullReferenceException.
                imp.CustomType = customType;
                _uploadTypeImpMap.Value.Add(coefType, imp);
            }
            return imp;
        }
    }
}
