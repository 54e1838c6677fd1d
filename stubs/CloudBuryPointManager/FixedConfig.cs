// Stand-in for the cloud analytics library (an outside service): the event's fields as FormMain fills them.
namespace CloudBuryPointManager.Mode
{
    public class FixedConfig
    {
        public string MacVar { get; set; }
        public string OsVar { get; set; }
        public string VersionVar { get; set; }
        public string IsDemoVar { get; set; }
        public string OperationVar { get; set; }
        public string ResultVar { get; set; }
    }
}
