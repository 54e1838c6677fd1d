namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// 去坏点使能：记入扫描板属性(开 5，关 4)并写到硬件地址0x020001A9，与SM16318扩展页的做法相同
        /// </summary>
        public bool SetBadPointEnToHW(bool enable)
        {
            ScanBdProp.BadPointEn = (byte)(enable ? 5 : 4);
            return SendRegDataToHW(0x020001A9, new byte[] { ScanBdProp.BadPointEn }, "SetBadPointEnToHW");
        }
    }
}
