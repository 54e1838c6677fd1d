/*
 * Parse outcomes: zero means ParaseSuccess, and each nonzero member names one failure.
 */
namespace Nova.GigabitController
{
    internal enum ErrorType
    {
        ParaseSuccess = 0,
        WidthOrHeightError = 1,
        GetCorrectionDataError = 2,
        ParaseError = 3,
    }
}
