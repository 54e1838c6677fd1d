namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The members of CustomTransform that the sender-660 settings page (192) calls (written for
    /// the build: the tree does not hold them).
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>The two-in-one box, whose device name may hold any characters.</summary>
        public static bool IsTwoInOneDevice(NSCardType cardType)
        {
            return cardType == NSCardType.TwoInOne;
        }

        /// <summary>
        /// Whether the controller keeps names of its own (the page then shows and writes them).
        /// Placeholder: the tree names no such list; taken are the 660 family that the page is
        /// for and the two-in-one box, whose renaming rule the rename dialog holds.
        /// </summary>
        public static bool IsNeedRenameEquipmentName(NSCardType cardType)
        {
            return cardType == NSCardType.MCTRL660_Pro || cardType == NSCardType.MCTRL660_ROE || cardType == NSCardType.TwoInOne;
        }

        /// <summary>The function type name stored with a controller's names: its type's name.</summary>
        public static string GetFunctionType(NSCardType cardType)
        {
            return cardType.ToString();
        }
    }
}
