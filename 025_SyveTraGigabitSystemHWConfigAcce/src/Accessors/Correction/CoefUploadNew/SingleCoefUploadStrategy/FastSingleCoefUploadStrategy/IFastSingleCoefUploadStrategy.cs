/*
 * Extends the upload strategy contract with a WriteCoefs step for fast uploads, which gets the
 * upload, the coefficient, and the implementation and compress strategy to use with it.
 */
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefCompressStrategy;
using SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadImp;

namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.FastSingleCoefUploadStrategy
{
    internal interface IFastSingleCoefUploadStrategy :ISingleCoefUploadStrategy
    {
        void WriteCoefs(BaseSingleCoefUpload baseSingleCoefUpload, BaseCoef coef, ISingleCoefUploadImp singleCoefUploadImp, ISingleCoefCompressStrategy singleCoefCompressStrategy);

    }
}
