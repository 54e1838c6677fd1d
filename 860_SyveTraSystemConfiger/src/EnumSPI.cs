namespace SyveTra.SystemConfiger
{
    /// <summary>
    /// 芯片寄存器组序号：每组每色2字节、四色共8字节，组n写在特殊寄存器区0x1B000000 + n * 8
    /// （MTS01扩展画面把配置组写到0x1B000000、数值组写到0x1B000018）。
    /// </summary>
    public enum EnumSPI
    {
        CONFIG_GROUP = 0,
        VALUE_GROUP = 3,
    }
}
