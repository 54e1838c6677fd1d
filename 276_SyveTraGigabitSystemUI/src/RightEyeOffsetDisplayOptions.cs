/*
 * Settable holder pairing a channel-name array with an empty-name flag.
 */
namespace SyveTra.GigabitSystem.UI
{
    public sealed class RightEyeOffsetDisplayOptions
    {
        public string[] ChannelNames { get; set; }
        public bool BlankEmptyChannelNames { get; set; }
    }
}
