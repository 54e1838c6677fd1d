/*
 * Serves as the DVI-mode single-layer upload; its Upload throws NotSupportedException, so the base
 * Run logs it and reports an ExceptionIn result.
 */
using System;

namespace SyveTra.GigabitSystem.UI.CoefUpload
{
    internal class FastSingleCoefUpload : BaseSingleLayerCoefUpload
    {
        internal FastSingleCoefUpload()
            :base(UploadMode.DVI)
        {

        }

        protected override bool Upload(BaseCoef coef)
        {
            throw new NotSupportedException();
        }
    }
}
