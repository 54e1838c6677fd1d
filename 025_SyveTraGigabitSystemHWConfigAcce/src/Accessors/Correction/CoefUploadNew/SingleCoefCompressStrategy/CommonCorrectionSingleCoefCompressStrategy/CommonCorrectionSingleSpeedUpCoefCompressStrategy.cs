/*
 * Speed-up counterpart of the common correction strategy. Conversion goes through
 * CustomTransform.SoftCoefsToHWCoefsNew, and the reported coefficient size is 16 instead of 32,
 * whatever the arguments.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy.CommonCorrectionSingleCoefCompressStrategy
{
    public class CommonCorrectionSingleSpeedUpCoefCompressStrategy : ISingleCoefCompressStrategy
    {
        public byte[] CoefTransformHandle(CustomType customType, ushort[] coefArray, byte nowUploadIndexForCompsite = 0)
        {
            byte[] output;
            CustomTransform.SoftCoefsToHWCoefsNew(coefArray, out output);
            return output;
        }

        public int GetCoefSize(CustomType customType, byte nowUploadIndexForCompsite = 0)
        {
            return 16;
        }
    }
}
