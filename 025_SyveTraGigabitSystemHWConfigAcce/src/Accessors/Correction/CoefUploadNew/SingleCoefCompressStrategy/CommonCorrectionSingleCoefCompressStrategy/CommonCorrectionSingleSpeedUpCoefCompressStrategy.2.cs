using System;
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy.CommonCorrectionSingleCoefCompressStrategy
{
    /// <summary>
    /// 单常规校正（加速）策略类
    /// </summary>
    public class CommonCorrectionSingleSpeedUpCoefCompressStrategy : ISingleCoefCompressStrategy
    {
        /// <summary>
        /// 系数转换处理
        /// </summary>
        /// <param name="customType">市场定制类型</param>
        /// <param name="coefArray">系数数组</param>
        /// <param name="nowUploadIndexForCompsite">目前的上传索引，用于复合操作区分0和1</param>
        /// <returns>返回 系数数组</returns>
        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] bytesArray;
            CustomTransform.SoftCoefsToHWCoefsNew(coefArray, out bytesArray);
            return bytesArray;
        }

        /// <summary>
        /// 取系数的大小
        /// </summary>
        /// <param name="customType">市场定制类型</param>
        /// <param name="nowUploadIndexForCompsite">目前的上传索引，用于复合操作区分0和1</param>
        /// <returns>返回 系数的大小</returns>
        public int GetCoefSize(CustomType customType, byte nowUploadIndexForCompsite = 0)
        {
            // Each point takes 16 bytes here, against 32 for the common strategy.
            return 16;
        }

        /// <summary>
        /// 得到指定步骤的点颜色
        /// </summary>
        /// <param name="coefficient">系数</param>
        /// <param name="position">位置</param>
        /// <param name="areaSize">区域大小</param>
        /// <param name="color">颜色</param>
        /// <param name="step">步骤</param>
        public void GetSpecifiedStepPointColor(ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            // The speed-up strategy supports no colour read-back. These members throw
            // NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 得到指定步骤的点颜色
        /// </summary>
        /// <param name="coefficient">系数</param>
        /// <param name="position">位置</param>
        /// <param name="areaSize">区域大小</param>
        /// <param name="color">颜色</param>
        /// <param name="step">步骤</param>
        public void GetSpecifiedStepPointColorEx(ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// 是否是空步骤
        /// </summary>
        /// <param name="step">步骤</param>
        /// <returns>如果是返回 true，否则返回 false</returns>
        public bool IsEmptyStep(int step)
        {
            throw new NotSupportedException();
        }
    }
}
