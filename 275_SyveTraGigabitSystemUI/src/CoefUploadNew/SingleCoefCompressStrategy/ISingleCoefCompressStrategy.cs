using System;
using System.Drawing;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy
{
    /// <summary>
    /// 单个修正系数压缩策略
    /// </summary>
    internal interface ISingleCoefCompressStrategy
    {
        /// <summary>
        /// 得到系数类型
        /// </summary>
        int GetCoefSize(CustomType customType, byte nowUploadIndexForCompsite = 0);

        /// <summary>
        /// 使用不同压缩策略转换系数
        /// </summary>
        byte[] CoefTransformHandle(CustomType customType, UInt16[] coefArray, byte nowUploadIndexForCompsite = 0);

        /// <summary>
        /// 获取指定坐标颜色
        /// </summary>
        void GetSpecifiedStepPointColor(
            ISingleCoefUploadImp singleCoefUploadImp
            , ushort[] coefficient
            , Point position
            , Size areaSize
            , out Color color
            , byte step = 0);

        /// <summary>
        /// 获取指定坐标颜色
        /// </summary>
        void GetSpecifiedStepPointColorEx(
            ISingleCoefUploadImp singleCoefUploadImp
            , ushort[] coefficient
            , Point position
            , Size areaSize
            , out UInt16 color
            , byte step = 0);

        /// <summary>
        /// 检测step这个位是否补充为0，以满足8*8的分段
        /// </summary>
        bool IsEmptyStep(int step);
    }
}
