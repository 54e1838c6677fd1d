namespace ChipCommon.Interfaces
{
    /// <summary>
    /// Marks a chip page that talks to its decode (row) chip through the chip page itself
    /// (ChipAbstract). Nothing calls through it.
    /// </summary>
    public interface IDecodeChipCommunication
    {
    }

    /// <summary>
    /// Marks a chip page that supports the LCT 18-bit data path (ChipAbstract). The chip tool
    /// (341) switches the page's both-ends zero control through it.
    /// </summary>
    public interface ILctBitEighteen
    {
        /// <summary>
        /// value: 0 both ends off, 1 left end off, 2 right end off.
        /// </summary>
        void SetBitEighteenSwitch(bool isChecked, int value = 2);
    }

    /// <summary>
    /// Marks a chip page that derives a new frame rate's parameters from a reference rate
    /// (ChipAbstract3: PMNFind, RefNumSelectFreDerive). Nothing calls through it.
    /// </summary>
    public interface IFrequencyParamDerive
    {
    }

    /// <summary>
    /// Marks a chip's capability calculator (the plug-ins' *_Caculator classes, which the chip
    /// pages call directly). Nothing calls through it.
    /// </summary>
    public interface ICommonCaculator
    {
    }
}
