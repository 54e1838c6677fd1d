namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The member of CustomTransform that the screen-config pages (276: the form, the complex screen
    /// and the parameter sender) call (written for the build: the tree does not hold it).
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>
        /// 可同步视频的发送卡。PLACEHOLDER: no file in the tree lists the cards that support video
        /// sync, so the list is empty and no card is treated as syncable.
        /// </summary>
        private static readonly NSCardType[] SyncSupportCards = new NSCardType[0];

        /// <summary>
        /// 发送卡是否支持视频同步
        /// </summary>
        public static bool IsSupportSync(NSCardType cardType)
        {
            return System.Array.IndexOf(SyncSupportCards, cardType) >= 0;
        }
    }
}
