namespace Common.Log
{
    /// <summary>
    /// One log entry: a caption (usually where it comes from), its content, its level and the
    /// log folder it goes to. AddTime is the entry's time as text; when it is empty the time of
    /// writing is used.
    /// </summary>
    public class MsgInfo
    {
        public string Caption { get; set; }

        public string Content { get; set; }

        public ErrLevel ErrLevel { get; set; }

        public PathEnum FileNamePath { get; set; } = PathEnum.Log;

        public string AddTime { get; set; }
    }
}
