// Stand-in for the cloud analytics library (an outside service): the event's fields as FormMain fills them.
namespace CloudBuryPointManager.Mode
{
    public class SeacrhRcfgx
    {
        public string MacVar { get; set; }
        public string OsVar { get; set; }
        public string VersionVar { get; set; }
        public string IsDemoVar { get; set; }
        public string SnVar { get; set; }
        public string LctSnVar { get; set; }
        public string ModelVar { get; set; }
        public object ModelId { get; set; }
        public string PlayerTypeVar { get; set; }
        public object WidthListVar { get; set; }
        public object HeightListVar { get; set; }
        public object CombitionListVar { get; set; }
        public string SearchVar { get; set; }
        public string ValueVar { get; set; }
        public string ResultVar { get; set; }
    }
}
