/*
 * Compression strategy for common correction coefficients. It converts soft coefficients to the
 * hardware layout, reports a fixed size, and reads back one point's stored value for a step. Both
 * read-back methods map the step onto a byte index within the point's block and locate the point
 * with GetWidthRate.
 */
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy.CommonCorrectionSingleCoefCompressStrategy
{
    public class CommonCorrectionSingleCommonCoefCompressStrategy : ISingleCoefCompressStrategy
    {
        /// <summary>
        /// 转换上传的数组
        /// </summary>
        /// <param name="customType"></param>
        /// <param name="coefArray"></param>
        /// <param name="nowUploadIndexForCompsite"></param>
        /// <returns></returns>
        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] outputLittleArray;
            // Conversion is left entirely to CustomTransform.SoftCoefsToHWCoefs. customType and
            // the composite index are ignored.
            CustomTransform.SoftCoefsToHWCoefs(coefArray, out outputLittleArray);
            return outputLittleArray;
        }

        public int GetCoefSize(CustomType customType, byte nowUploadIndexForCompsite = 0)
        {
            return 32;
        }

        public void GetSpecifiedStepPointColor(ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out Color color,
            byte step = 0)
        {

            // Maps the step onto a byte index: 0-5 stay the same, 8-13 become 6-11, 16-21 become
            // 12-17, 26-29 become 2-5, and 30-31 become 0-1. Any other step yields black.
            int realStep = 0;
            if (0 <= step && step < 6)
            {
                realStep = step;
            }
            else if (8 <= step && step < 14)
            {
                realStep = step - 2;
            }
            else if (16 <= step && step < 22)
            {
                realStep = step - 4;
            }
            else if (26 <= step && step <= 29)
            {
                realStep = step - 24;
            }
            else if (30 == step || 31 == step)
            {
                realStep = step - 30;
            }
            else
            { 
                color = Color.Black; 
                return; 
            }
            color = Color.Red; 
            // Start of this point's block in ushorts. With width 10, point (2,1) and a width rate
            // of 8, it is (1*10+2)*8 = 96.
            int position2Add = (position.Y * areaSize.Width + position.X) * singleCoefUploadImp.GetWidthRate(); 
            int stepOffset = realStep / 2; 
            ushort wordData = coefficient[position2Add + stepOffset]; 
            byte tempByte = 0;
            // Two bytes per word. Step 9 gives index 7, which is word 3, and because 7 is odd the
            // high byte of coefficient[96+3] is used.
            if (realStep % 2 == 0)
            {
                tempByte = (byte) wordData;
            }
            else
            {
                tempByte = (byte) (wordData >> 8);
            }

            // Red keeps the high nibble, green takes the low nibble, and blue takes their sum,
            // each shifted up with the low three bits set. For example, 0x5A gives 0x57, 0xA7 and
            // 0xF7. Sums above 15 wrap, so 0xFF gives blue 0xE7.
            byte display = (byte) ((byte) (tempByte & 0xF0) | 0x07); //高四位不变
            byte green = (byte) ((byte) ((tempByte & 0x0F) << 4) | 0x07); //由低四位生成
            byte blue = (byte) ((byte) ((((tempByte >> 4) & 0x0F) + (tempByte & 0x0F)) << 4) | 0x07);
            color = Color.FromArgb(display, green, blue);
        }

        public void GetSpecifiedStepPointColorEx(ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out ushort color,
            byte step = 0)
        {
            int realStep = 0;
            if (0 <= step && step < 6)
            {
                realStep = step;
            }
            else if (8 <= step && step < 14)
            {
                realStep = step - 2;
            }
            else if (16 <= step && step < 22)
            {
                realStep = step - 4;
            }
            else if (26 <= step && step <= 29)
            {
                realStep = step - 24;
            }
            else if (30 == step || 31 == step)
            {
                realStep = step - 30;
            }
            else
            { color = 0xFFFE; return; }


            
            // Same mapping and addressing as above, but the whole 16-bit word is returned.
            // Unmapped steps return 0xFFFE.
            int position2Add = (position.Y*areaSize.Width + position.X)*singleCoefUploadImp.GetWidthRate();
            int stepOffset = realStep/2;
            ushort wordData = coefficient[position2Add + stepOffset];
            color = wordData;
        }

        public bool IsEmptyStep(int step)
        {
            // Odd steps, step 14 and every step from 22 up count as empty.
            if (step % 2 == 1 //如果为奇数步
                || step == 14 //如果0字节最后一部分
                || step >= 22) //1字节结束又到2字节当中
            {
                return true;
            }
            return false;
        }
    }
}
