/*
 * Holds one key string paired with one value string.
 */
using SyveTra.GigabitSystem.UI;

namespace SyveTra.GigabitSystem.UI
{
    class ListItem
    {
        /// <summary>
        /// Both properties stay null until assigned.
        /// </summary>
        public string key { get; set; }
        public string value { get; set; }
    }
}
