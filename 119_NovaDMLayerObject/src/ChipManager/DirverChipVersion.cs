namespace Nova.DMLayer.Object.ChipManager
{
    /// <summary>
    /// 驱动芯片版本号 (main, sub and revision number of the driver chip, as ModuleDriverChipVersion
    /// holds it for a module).
    /// </summary>
    public class DirverChipVersion
    {
        public int MainVer { get; set; }
        public int SubVer { get; set; }
        public int Revision { get; set; }

        public override string ToString()
        {
            return $"{MainVer}.{SubVer}.{Revision}";
        }
    }
}
