/*
 * Supplies two compression strategies for common-correction coefficients behind
 * ISingleCoefCompressStrategy. The common strategy turns the software ushort coefficients into the
 * hardware byte array through CustomTransform.SoftCoefsToHWCoefs and reports a fixed size. For
 * previews it maps a step number onto one byte of a pixel's coefficient block, or onto the whole
 * ushort in the Ex form, and finds that block with the upload implementation's width rate. The
 * speed-up strategy converts through CustomTransform.SoftCoefsToHWCoefsNew and takes its size from
 * the CorrectionGlobal.isSupportCorrectionThree flag.
 */
using System;
using System.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp;
using SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadStrategy;

namespace SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefCompressStrategy.CommonCorrectionSingleCoefCompressStrategy
{
    class CommonCorrectionSingleCommonCoefCompressStrategy : ISingleCoefCompressStrategy
    {
        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] hardWareCoefs;
            // The custom type and composite index are ignored; the conversion is left wholly to
            // CustomTransform.
            CustomTransform.SoftCoefsToHWCoefs(coefArray, out hardWareCoefs);
            return hardWareCoefs;
        }
        public int GetCoefSize(CustomType customType, byte nowUploadIndexForCompsite = 0)
        {
            // Always 32, whatever custom type or composite index is passed.
            return 4 * 8;
        }
        public void GetSpecifiedStepPointColor(SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp.ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            // Steps map onto byte positions 0–17 in bands: 0–5 stay as they are, 8–13 drop by 2,
            // 16–21 drop by 4, 26–29 drop by 24 and 30–31 drop by 30. So step 9 becomes 7 and step
            // 27 becomes 3. Steps 6–7, 14–15, 22–25 and anything above 31 fall through to the
            // black case.
            var nowStep = 0;
            if (step >= 0 && step < 6)
            {
                nowStep = step;
            }
            else if (step >= 8 && step < 14)
            {
                nowStep = step - 2;
            }
            else if (step >= 16 && step < 22)
            {
                nowStep = step - 4;
            }
            else if (step >= 26 && step <= 29)
            {
                nowStep = step - 24;
            }
            else if (step == 30 || step == 31)
            {
                nowStep = step - 30;
            }
            else
            {
                // Unmapped steps return black without touching the coefficient array.
                color = Color.Black;
                return;
            }
            color = Color.Red;

            // Each pixel owns GetWidthRate() consecutive ushorts, laid out row by row. With a
            // width rate of 4, point (2,1) in a 10-wide area starts at (1*10+2)*4 = 48.
            var startPosition = (position.Y * areaSize.Width + position.X) * singleCoefUploadImp.GetWidthRate();

            // Two byte positions share one ushort: even positions take its low byte and odd ones
            // its high byte, so position 7 reads the high byte of the fourth ushort in the block.
            var index = nowStep / 2;
            var retCoef = coefficient[startPosition + index];
            byte value = 0;
            if (nowStep % 2 == 0)
            {
                value = (byte)retCoef;
            }
            else
            {
                value = (byte)(retCoef >> 8);
            }
            // The high nibble drives red, the low nibble green and their sum blue, each moved into
            // the top four bits with 0x7 set below. Byte 0x3A gives R 0x37, G 0xA7 and B
            // (3+10)<<4|7 = 0xD7. A sum above 15 wraps, because the byte cast keeps only its low
            // four bits.
            var R = (byte)((byte)(value & 0xF0) | 0x7);
            var G = (byte)((byte)((value << 4) & 0xF0) | 0x7);
            var B = (byte)(((((value >> 4) & 0xF) + (value & 0xF)) << 4) | 0x7);

            color = Color.FromArgb(R,G,B);
            return;
        }
        public void GetSpecifiedStepPointColorEx(SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp.ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            var nowStep = 0;
            if (step >= 0 && step < 6)
            {
                nowStep = step;
            }
            else if (step >= 8 && step < 14)
            {
                nowStep = step - 2;
            }
            else if (step >= 16 && step < 22)
            {
                nowStep = step - 4;
            }
            else if (step >= 26 && step <= 29)
            {
                nowStep = step - 24;
            }
            else if (step == 30 || step == 31)
            {
                nowStep = step - 30;
            }
            else
            {
                // Unmapped steps report 65534 instead of reading a coefficient.
                color = 65534;
                return;
            }

            var startPosition = (position.Y * areaSize.Width + position.X) * singleCoefUploadImp.GetWidthRate();

            var index = nowStep / 2;
            var retCoef = coefficient[startPosition + index];
            // Unlike the Color variant, the whole ushort is returned, so the two byte positions
            // that share it yield the same value.
            color = retCoef;
            return;
        }
        public bool IsEmptyStep(int step)
        {
            // Every odd step, step 14 and every step from 22 up count as empty; for example 8 is
            // not empty but 9 is.
            return ((step % 2 == 1) || step == 14 || step >= 22);
        }
    }
    class CommonCorrectionSingleSpeedUpCoefCompressStrategy : ISingleCoefCompressStrategy
    {
        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] hardWareCoefs;
            // Uses the newer CustomTransform conversion; the custom type and composite index are
            // ignored.
            CustomTransform.SoftCoefsToHWCoefsNew(coefArray, out hardWareCoefs);
            return hardWareCoefs;
        }

        public int GetCoefSize(CustomType customType, byte nowUploadIndexForCompsite = 0)
        {
            // The size depends only on the global flag: 8 when it is set, otherwise 16.
            if (CorrectionGlobal.isSupportCorrectionThree)
            {
                return 2 * 4;
            }
            return 2 * 8;
        }

        public void GetSpecifiedStepPointColor(SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp.ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out Color color, byte step = 0)
        {
            throw new NotImplementedException();
        }

        public void GetSpecifiedStepPointColorEx(SyveTra.GigabitSystem.UI.CoefUploadNew.SingleCoefUploadImp.ISingleCoefUploadImp singleCoefUploadImp, ushort[] coefficient, Point position, Size areaSize, out ushort color, byte step = 0)
        {
            throw new NotImplementedException();
        }

        public bool IsEmptyStep(int step)
        {
            throw new NotImplementedException();
        }
    }
}
