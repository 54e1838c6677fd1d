namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// Whether a sender of this model syncs its video with the others (the screen pages then
        /// offer the sync option and the total output size). PLACEHOLDER: the tree names no such
        /// list; the models named for synchronization are taken.
        /// </summary>
        public static bool IsSupportSync(NSCardType cardType)
        {
            return cardType == NSCardType.SynchronizeScreenController || cardType == NSCardType.Syn360Controller;
        }

        /// <summary>
        /// The ports a sender of this model drives under its load mode. PLACEHOLDER: the tree has no
        /// per-model rule (its senders default to load mode 0x58), so the model's count is kept.
        /// </summary>
        public static int UpdatePortCount(int portCount, NSCardType cardType, SourceSelectLoadMode loadSelect)
        {
            return portCount;
        }
    }
}
