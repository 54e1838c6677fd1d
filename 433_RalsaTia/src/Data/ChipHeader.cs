namespace RalsaTia.Data
{
    /// <summary>
    /// 芯片头：名称、Id、版本、厂商和描述
    /// </summary>
    public sealed class ChipHeader
    {
        public ChipHeader(string name, int id, string version, string vendor, string description)
        {
            Name = name;
            Id = id;
            Version = version;
            Vendor = vendor;
            Description = description;
        }

        public string Name { get; }

        public int Id { get; }

        public string Version { get; }

        public string Vendor { get; }

        public string Description { get; }

        public string SimpleInfo => $"{Name} Id:{Id} Version:{Version}";

        public override string ToString() => SimpleInfo;
    }
}
