namespace SyveTra.GigabitSystem.ProtocolCommonSetting
{
    /// <summary>
    /// 智能模式字节（GetSmartMode的返回值）：HIGH 为智能模式，LOW 为非智能模式。
    /// No code for these names was found in the tree: the values are the ones the sibling chips
    /// return (2 in smart mode, 0 otherwise, as ControlSmartmode AutoCalcGama/NoGamma); placeholders.
    /// </summary>
    public enum ControlLoadType : byte
    {
        LOW = 0,
        HIGH = 2,
    }
}
