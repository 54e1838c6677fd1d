using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    ///<summary>
    /// 亮度颜色恢复操作类型
    ///</summary>
    public enum ColorRestoreOperate
    {
        /// <summary>
        /// Add is the default value (0), so an unset ColorRestoreOperate reads as Add.
        /// </summary>
        Add,
        Delete
    }

    public delegate void ColorRestoreOperateInfoEventHandle(object sender, ColorRestoreOperateInfoEventArgs e);

    /// <summary>
    /// 当前芯片信息
    /// </summary>
    public struct CurChipInfo
    {
        /// <summary>
        /// 芯片类型
        /// </summary>
        public ChipType ChipType;

        /// <summary>
        /// 当前芯片的具体信息
        /// </summary>
        public ChipInfo DriverChipInfo;

        /// <summary>
        /// 能否读到芯片信息，以及芯片是否支持增益调整
        /// </summary>
        public bool ReadChipSucAndSupportGain;

        public CurChipInfoNew NewChipGain;

        /// <summary>
        /// 是否为新芯片
        /// </summary>
        public bool IsNewChip;
    }

    /// <summary>
    /// As a struct, assigning or passing a GainInfo copies all four gains, so edits to a copy never
    /// reach the original.
    /// </summary>
    public struct GainInfo
    {
        public ushort RedGain;
        public ushort GreenGain;
        public ushort BlueGain;
        public ushort VRedGain; 
    }

    /// <summary>
    /// 屏体状态
    /// </summary>
    public enum ScreenIsValidForDisplay
    {
        /// <summary>
        /// 所有屏体异常
        /// </summary>
        AllScreenInvalid,

        /// <summary>
        /// 部分屏体异常
        /// </summary>
        SomeScreenInvalid,

        /// <summary>
        /// 所有屏体都正常
        /// </summary>
        AllScreenOK,
    }
}
