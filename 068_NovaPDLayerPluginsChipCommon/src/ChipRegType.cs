/*
 * Names the red, green and blue channels with codes 0, 1 and 2.
 */
using Nova.DMLayer.Object.RegValue;

namespace Nova.PDLayer.Plugins.ChipCommon
{
    public enum ChipRegType
    {
        Red = 0x00,
        Green = 0x01,
        Blue = 0x02

    }
    



}
