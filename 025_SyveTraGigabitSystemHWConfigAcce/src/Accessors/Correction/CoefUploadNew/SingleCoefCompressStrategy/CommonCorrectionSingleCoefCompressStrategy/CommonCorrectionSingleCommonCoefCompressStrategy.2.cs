/*
 * Common-correction compression strategy. It turns software coefficients into the hardware byte
 * layout through CustomTransform and reports a fixed coefficient size of 32. It also finds the
 * stored value behind one pixel for a given step, turning it into a preview color or returning the
 * raw word. The pixel's block of ushorts is located with the width rate of the upload
 * implementation passed in, and the step picks one ushort and byte inside that block.
 */
using SyveTra.GigabitSystem.Common;
using System.Drawing;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy.CommonCorrectionSingleCoefCompressStrategy
{
    /// <summary>
    /// 单常规校正系数压缩策略类
    /// </summary>
    public class CommonCorrectionSingleCommonCoefCompressStrategy : ISingleCoefCompressStrategy
    {
        /// <summary>
        /// 系数转换处理
        /// </summary>
        /// <param name="customType">市场定制类型</param>
        /// <param name="coefArray">系数数组</param>
        /// <param name="nowUploadIndexForCompsite">目前的上传索引，用于复合操作区分0和1</param>
        /// <returns>返回 字节数组</returns>
        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            // customType and the upload index are not used; the output depends only on coefArray.
            byte[] bytesArray;
            CustomTransform.SoftCoefsToHWCoefs(coefArray, out bytesArray);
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
            // Fixed at 32 whatever the arguments.
            return 32;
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
            // Steps map to realStep in 0..17. Steps 0–5 stay the same, 8–13 become 6–11, 16–21
            // become 12–17, 26–29 become 2–5 and 30–31 become 0–1. Any other step returns black
            // without reading the array.
            int realStep = 0;
            if (step >= 0 && step < 6)
            {
                realStep = step;
            }
            else if (step >= 8 && step < 14)
            {
                realStep = step - 2;
            }
            else if (step >= 16 && step < 22)
            {
                realStep = step - 4;
            }
            else if (step >= 26 && step <= 29)
            {
                realStep = step - 24;
            }
            else if (step == 30 || step == 31)
            {
                realStep = step - 30;
            }
            else//空步骤
            {
                color = Color.Black;
                return;
            }
            color = Color.Red;
            // Row-major pixel index times the width rate gives the first ushort of that pixel.
            // Example: rate 16, position (2,1), width 10 gives 12, so index 192.
            int referIndex = position.Y * areaSize.Width + position.X;
            int fixIndex = referIndex * singleCoefUploadImp.GetWidthRate();

            // Two steps share one ushort: even realStep uses its low byte and odd uses its high
            // byte. Example: step 9 gives realStep 7, so ushort 3 of the block, high byte.
            int fixStepIndex = realStep / 2;
            ushort shortValue = coefficient[fixIndex + fixStepIndex];
            byte hexValue = 0;
            if (realStep % 2 == 0)
            {
                hexValue = (byte)shortValue;
            }
            else
            {
                hexValue = (byte)(shortValue >> 8);
            }

            //r通道最后4bit值不能改变，皆为7
            byte r = (byte)(((hexValue & 0xF0) | 0x07));
            // Low nibble goes to the green high nibble. Blue takes the sum of both nibbles shifted
            // left 4, and the byte cast keeps only the low 8 bits. Example: 0x3A gives r 0x37, g
            // 0xA7, b 0xD7.
            byte g = (byte)(((hexValue << 4 & 0xF0) | 0x07));
            byte b = (byte)((((hexValue >> 4 & 0x0F) + (hexValue & 0x0F) << 4) | 0x07));
            color = Color.FromArgb(r, g, b);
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
            // Same step mapping as GetSpecifiedStepPointColor, but steps outside it give 0xFFFE
            // instead of black.
            int realStep = 0;
            if (step >= 0 && step < 6)
            {
                realStep = step;
            }
            else if (step >= 8 && step < 14)
            {
                realStep = step - 2;
            }
            else if (step >= 16 && step < 22)
            {
                realStep = step - 4;
            }
            else if (step >= 26 && step <= 29)
            {
                realStep = step - 24;
            }
            else if (step == 30 || step == 31)
            {
                realStep = step - 30;
            }
            else//空步骤
            {
                color = 0xFFFE;
                return;
            }
            // Finds the same ushort as GetSpecifiedStepPointColor.
            int referIndex = position.Y * areaSize.Width + position.X;
            int fixIndex = referIndex * singleCoefUploadImp.GetWidthRate();

            int fixStepIndex = realStep / 2;
            ushort shortValue = coefficient[fixIndex + fixStepIndex];
            // The whole ushort is returned, so realStep 2k and 2k+1 give the same value here.
            color = (ushort)shortValue;
        }

        /// <summary>
        /// 是否是空步骤
        /// </summary>
        /// <param name="step">步骤</param>
        /// <returns>如果是返回 true，否则返回 false</returns>
        public bool IsEmptyStep(int step)
        {
            // Odd steps, step 14 and every step from 22 up count as empty. Example: 12 gives
            // false, 13 gives true, 22 gives true.
            return step % 2 == 1 || step == 14 || (step >= 22);
        }
    }
}
