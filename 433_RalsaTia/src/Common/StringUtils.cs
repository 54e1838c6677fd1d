/*
 * String helpers for stripping trailing comments, removing bracket characters and parsing a
 * four-part padding value.
 */
namespace RalsaTia.Common
{
    static class StringUtils
    {
        /// <summary>
        /// Only text before the first # is kept, and trailing spaces and tabs before it are
        /// removed. For example, "a = 1  # note" becomes "a = 1".
        /// </summary>
        public static string SplitFirstBufferBlockNoComments(this string buffer) => buffer.Split('#')[0].TrimEnd(' ', '\t');

        /// <summary>
        /// Trim strips every leading and trailing occurrence of either char, so "[[x]]" becomes
        /// "x".
        /// </summary>
        public static string GetContentBetweenBracketsBuffer(this string buffer, char firstChar = '[', char lastChar = ']') => buffer.Trim(firstChar, lastChar);

        public static UIElementPadding ToPadding(string value)
        {
            if (string.IsNullOrWhiteSpace(value) || value == "0")
            {
                return UIElementPadding.Zero;
            }
            var parts = value.Split(',');
            // Anything but exactly four comma-separated parts gives Zero. Non-integer parts make
            // int.Parse throw.
            if (parts.Length != 4)
            {
                return UIElementPadding.Zero;
            }
            return new UIElementPadding
            {
                Left = int.Parse(parts[0]),
                Top = int.Parse(parts[1]),
                Right = int.Parse(parts[2]),
                Bottom = int.Parse(parts[3])
            };
        }
    }
}
