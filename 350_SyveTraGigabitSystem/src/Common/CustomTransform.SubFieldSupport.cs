namespace SyveTra.GigabitSystem.Common
{
    public static partial class CustomTransform
    {
        /// <summary>
        /// 分割场数（每次刷新的子场数）是否被支持 (written for the build: the capability pages of
        /// 041 and 136 ask it). The tree gives no chip table, so every chip takes the rule of the
        /// gray-zone tables (022's OEFileCreator): a power of two from 1 to 64 that leaves the high
        /// zone at least one gray bit (placeholder).
        /// </summary>
        public static bool IsSupportPartNumPerRef(int grayBit, int partNumPerRef, ChipType chipType)
        {
            return partNumPerRef >= 1 && partNumPerRef <= 64 && (partNumPerRef & (partNumPerRef - 1)) == 0
                && partNumPerRef < (1 << grayBit);
        }
    }
}
