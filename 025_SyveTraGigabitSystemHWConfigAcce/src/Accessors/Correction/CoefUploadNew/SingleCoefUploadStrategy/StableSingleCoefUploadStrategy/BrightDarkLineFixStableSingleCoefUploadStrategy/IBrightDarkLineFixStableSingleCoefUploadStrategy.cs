/*
 * Adds a base-address query for the bright/dark line fix upload to the upload strategy contract;
 * the composite index defaults to 0.
 */
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.Correction.CoefUploadNew.SingleCoefUploadStrategy.StableSingleCoefUploadStrategy.BrightDarkLineFixStableSingleCoefUploadStrategy
{
    internal interface IBrightDarkLineFixStableSingleCoefUploadStrategy : ISingleCoefUploadStrategy
    {
        int GetBrightDarkLineFixUploadCoefsBaseAddr(byte nowUploadIndexForCompsite = 0);
    }
}
