namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The members of CustomTransform that the multi-screen page (276) calls (written for the build:
    /// the tree does not hold them).
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>
        /// The serdes links a sender of this type drives in serdes mode. PLACEHOLDER: the tree gives no
        /// serdes count per model, so its port count is taken.
        /// </summary>
        public static int GetSerdesNumber(NSCardType cardType)
        {
            return GetPortNumber(cardType);
        }

        /// <summary>
        /// Whether a sender of this type reports a mode type, so that demo mode is passed on to its
        /// screens. PLACEHOLDER: the tree names no type without one, so every type does.
        /// </summary>
        public static bool HaveModeType(NSCardType cardType)
        {
            return true;
        }
    }
}
