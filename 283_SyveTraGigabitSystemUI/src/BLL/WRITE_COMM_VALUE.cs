namespace SyveTra.GigabitSystem.UI.BLL
{
    /// <summary>
    /// Values that CommandOpera writes to the receiving cards (sent as one byte).
    /// PLACEHOLDERS: the tree gives no numbers; these are the low bytes of helper block numbers
    /// 0x4C00-0x4C03 (a byte can't hold the block number itself), not the hardware's values.
    /// </summary>
    public enum WRITE_COMM_VALUE : byte
    {
        E_USE_WARNING_OFF = 0x00,//关闭维护模式
        E_USE_WARNING_SOLID = 0x01,//维护模式常亮
        E_SET_PIXEL_OFF_COMM = 0x02,//模组状态灯关
        E_SET_PIXEL_ON_COMM = 0x03,//模组状态灯开
    }
}
