namespace RalsaTia.Common
{
    /// <summary>
    /// 芯片版本：版本在版本表中的序号、芯片Id和版本名
    /// </summary>
    public struct ChipVersion
    {
        public ChipVersion(int versionIndex, int chipId, string version)
        {
            VersionIndex = versionIndex;
            ChipId = chipId;
            Version = version;
        }

        public int VersionIndex { get; }

        public int ChipId { get; }

        public string Version { get; }

        public override string ToString() => $"[ChipId:{ChipId},Version:{Version},Index:{VersionIndex}]";
    }
}
