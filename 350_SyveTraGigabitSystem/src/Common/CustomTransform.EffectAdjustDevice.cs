namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The member of CustomTransform that the effect-adjust page (234) calls (written for the build: the tree does not hold it).
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>
        /// The asynchronous players (TU and Mee series), whose screen effects the effect-adjust page
        /// does not deal with: ClearView stays off for them.
        /// </summary>
        public static bool IsDealOneScreenEffectAdjustDevice(NSCardType cardType)
        {
            return IsTUDevice(cardType) || IsMeeASync(cardType);
        }
    }
}
