namespace SyveTra.GigabitSystem.UI.NewChip
{
    public partial class UC_ChipExtendBase
    {
        /// <summary>
        /// 坏点处理使能写入接收卡：扫描卡属性的BadPointEn开启为5、关闭为4，写到0x020001A9
        /// （与SM16318扩展画面写使能字节的地址和取值相同）
        /// </summary>
        /// <param name="isEnable">是否开启坏点处理</param>
        protected bool SetBadPointEnToHW(bool isEnable)
        {
            if (ScanBdProp == null)
            {
                return false;
            }
            ScanBdProp.BadPointEn = (byte)(isEnable ? 5 : 4);
            return SendRegDataToHW(0x020001A9, new byte[] { ScanBdProp.BadPointEn }, "SetBadPointEnToHW");
        }
    }
}
