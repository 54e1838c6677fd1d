/*
 * Five black-field adjustment steps, valued 0 to 4, that choose which parameter
 * SetBlackFieldParameter writes.
 */
namespace Nova.GigabitController
{
    /// <summary>
    /// 黑场调节步骤
    /// </summary>
    public enum BlackFieldStep
    {
        StepOne = 0,
        StepTwo = 1,
        StepThree = 2,
        StepFour = 3,
        StepFive = 4,
    }
}
