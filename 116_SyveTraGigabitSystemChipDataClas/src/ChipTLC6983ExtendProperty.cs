using System;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.ChipTLC6983
{
    /// <summary>
    /// TLC6983的寄存器映像：12个寄存器，每个8字节。RegArrayUI按界面顺序（每个寄存器三个16位字，
    /// 47~32、31~16、15~0，高字节在前），RegisterArray按发送顺序（每个字低字节在前，字节6、7不用），
    /// 由ChipTLC6983RGBVExtendProperty的RegUIToRegArray/RegArrayToRegUI互换。
    /// 三个字依次属于红、绿、蓝（扩展页的列名RedChipRegistor、GreenChipRegistor、BlueChipRegistor）；
    /// 寄存器如扩展页所示从1编号。
    /// PLACEHOLDER: the tree gives the bits only of the fields the RGBV property reads (registers 1
    /// and 2) and of the bad-point enable (byte 5, which the page sends alone). The other fields are
    /// laid out here, with the widths the page's controls give, in registers the defaults leave at 0:
    /// register 6 (per colour word: low-gray gradient 4..0, low-gray brightness 8..5, low-ash colour
    /// cast 12..9, slow open 14..13, quick turn-off 15), register 11 (per colour word: coupling 1
    /// 3..0, coupling 2 7..4, coupling 2 enable 8) and register 12 (red word: power saving 1 bit 0,
    /// power saving 2 2..1, black field 8..3, 256 frame rate 9, global gain 12..10, max current 13;
    /// green word: short detection 3..0, first line dark 7..4, coupling 3 enable 8, coupling 4 12..9,
    /// coupling 4 enable 13). The gains are the three bytes whose default is 0x7F, the default gain
    /// step 127: RegisterArray 27 (red), 26 (green) and 29 (blue); the bad-point enable is bit 0 of
    /// byte 5.
    /// </summary>
    [Serializable]
    public class ChipTLC6983ExtendProperty
    {
        private const int REG_COUNT = 12;

        /// <summary>寄存器数据（发送顺序）</summary>
        public byte[] RegisterArray = new byte[REG_COUNT * 8];

        /// <summary>寄存器数据（界面顺序）</summary>
        public byte[] RegArrayUI = new byte[REG_COUNT * 8];

        private const int LOW_GRAY_REG = 5;
        private const int COUPLING_REG = 10;
        private const int GLOBAL_REG = 11;

        private ushort Word(int reg, int colour)
        {
            int i = reg * 8 + colour * 2;
            return (ushort)(RegisterArray[i] | (RegisterArray[i + 1] << 8));
        }

        private byte Get(int reg, int colour, byte high, byte low)
        {
            return (byte)Word(reg, colour).GetBitsValue(high, low);
        }

        private void Set(int reg, int colour, byte high, byte low, int value)
        {
            ushort word = Word(reg, colour).SetBitsValue(high, low, value);
            int i = reg * 8 + colour * 2;
            RegisterArray[i] = (byte)word;
            RegisterArray[i + 1] = (byte)(word >> 8);
        }

        private bool GetFlag(int reg, int colour, byte bit) { return Get(reg, colour, bit, bit) != 0; }

        private void SetFlag(int reg, int colour, byte bit, bool value) { Set(reg, colour, bit, bit, value ? 1 : 0); }

        public byte RGain { get { return RegisterArray[27]; } set { RegisterArray[27] = value; } }
        public byte GGain { get { return RegisterArray[26]; } set { RegisterArray[26] = value; } }
        public byte BGain { get { return RegisterArray[29]; } set { RegisterArray[29] = value; } }

        public bool IsBadPoints
        {
            get { return (RegisterArray[5] & 0x01) != 0; }
            set { RegisterArray[5] = (byte)(value ? RegisterArray[5] | 0x01 : RegisterArray[5] & 0xFE); }
        }

        public byte RLowGrayGradientAdj { get { return Get(LOW_GRAY_REG, 0, 4, 0); } set { Set(LOW_GRAY_REG, 0, 4, 0, value); } }
        public byte GLowGrayGradientAdj { get { return Get(LOW_GRAY_REG, 1, 4, 0); } set { Set(LOW_GRAY_REG, 1, 4, 0, value); } }
        public byte BLowGrayGradientAdj { get { return Get(LOW_GRAY_REG, 2, 4, 0); } set { Set(LOW_GRAY_REG, 2, 4, 0, value); } }

        public byte RLowGrayBrightCompensation { get { return Get(LOW_GRAY_REG, 0, 8, 5); } set { Set(LOW_GRAY_REG, 0, 8, 5, value); } }
        public byte GLowGrayBrightCompensation { get { return Get(LOW_GRAY_REG, 1, 8, 5); } set { Set(LOW_GRAY_REG, 1, 8, 5, value); } }
        public byte BLowGrayBrightCompensation { get { return Get(LOW_GRAY_REG, 2, 8, 5); } set { Set(LOW_GRAY_REG, 2, 8, 5, value); } }

        public byte RLowAshColorCastCompensation { get { return Get(LOW_GRAY_REG, 0, 12, 9); } set { Set(LOW_GRAY_REG, 0, 12, 9, value); } }
        public byte GLowAshColorCastCompensation { get { return Get(LOW_GRAY_REG, 1, 12, 9); } set { Set(LOW_GRAY_REG, 1, 12, 9, value); } }
        public byte BLowAshColorCastCompensation { get { return Get(LOW_GRAY_REG, 2, 12, 9); } set { Set(LOW_GRAY_REG, 2, 12, 9, value); } }

        public byte RSlowlyOpen { get { return Get(LOW_GRAY_REG, 0, 14, 13); } set { Set(LOW_GRAY_REG, 0, 14, 13, value); } }
        public byte GSlowlyOpen { get { return Get(LOW_GRAY_REG, 1, 14, 13); } set { Set(LOW_GRAY_REG, 1, 14, 13, value); } }
        public byte BSlowlyOpen { get { return Get(LOW_GRAY_REG, 2, 14, 13); } set { Set(LOW_GRAY_REG, 2, 14, 13, value); } }

        public byte RQuickTurnOff { get { return Get(LOW_GRAY_REG, 0, 15, 15); } set { Set(LOW_GRAY_REG, 0, 15, 15, value); } }
        public byte GQuickTurnOff { get { return Get(LOW_GRAY_REG, 1, 15, 15); } set { Set(LOW_GRAY_REG, 1, 15, 15, value); } }
        public byte BQuickTurnOff { get { return Get(LOW_GRAY_REG, 2, 15, 15); } set { Set(LOW_GRAY_REG, 2, 15, 15, value); } }

        public byte RCouplingParameterAdj1 { get { return Get(COUPLING_REG, 0, 3, 0); } set { Set(COUPLING_REG, 0, 3, 0, value); } }
        public byte GCouplingParameterAdj1 { get { return Get(COUPLING_REG, 1, 3, 0); } set { Set(COUPLING_REG, 1, 3, 0, value); } }
        public byte BCouplingParameterAdj1 { get { return Get(COUPLING_REG, 2, 3, 0); } set { Set(COUPLING_REG, 2, 3, 0, value); } }

        public byte RCouplingParameterAdj2 { get { return Get(COUPLING_REG, 0, 7, 4); } set { Set(COUPLING_REG, 0, 7, 4, value); } }
        public byte GCouplingParameterAdj2 { get { return Get(COUPLING_REG, 1, 7, 4); } set { Set(COUPLING_REG, 1, 7, 4, value); } }
        public byte BCouplingParameterAdj2 { get { return Get(COUPLING_REG, 2, 7, 4); } set { Set(COUPLING_REG, 2, 7, 4, value); } }

        public bool IsRCouplingParameterAdj2 { get { return GetFlag(COUPLING_REG, 0, 8); } set { SetFlag(COUPLING_REG, 0, 8, value); } }
        public bool IsGCouplingParameterAdj2 { get { return GetFlag(COUPLING_REG, 1, 8); } set { SetFlag(COUPLING_REG, 1, 8, value); } }
        public bool IsBCouplingParameterAdj2 { get { return GetFlag(COUPLING_REG, 2, 8); } set { SetFlag(COUPLING_REG, 2, 8, value); } }

        public bool IsPowerSavingMode1 { get { return GetFlag(GLOBAL_REG, 0, 0); } set { SetFlag(GLOBAL_REG, 0, 0, value); } }
        public byte PowerSavingMode2 { get { return Get(GLOBAL_REG, 0, 2, 1); } set { Set(GLOBAL_REG, 0, 2, 1, value); } }
        public byte BlackFieldRegulation { get { return Get(GLOBAL_REG, 0, 8, 3); } set { Set(GLOBAL_REG, 0, 8, 3, value); } }
        public bool Is256FrameRateMode { get { return GetFlag(GLOBAL_REG, 0, 9); } set { SetFlag(GLOBAL_REG, 0, 9, value); } }
        public byte GlobalGain { get { return Get(GLOBAL_REG, 0, 12, 10); } set { Set(GLOBAL_REG, 0, 12, 10, value); } }
        public byte MaxCurrentValue { get { return Get(GLOBAL_REG, 0, 13, 13); } set { Set(GLOBAL_REG, 0, 13, 13, value); } }

        public byte ShortDetectionLevel { get { return Get(GLOBAL_REG, 1, 3, 0); } set { Set(GLOBAL_REG, 1, 3, 0, value); } }
        public byte FirstLineDarkAdj { get { return Get(GLOBAL_REG, 1, 7, 4); } set { Set(GLOBAL_REG, 1, 7, 4, value); } }
        public bool IsCouplingParameterAdj3 { get { return GetFlag(GLOBAL_REG, 1, 8); } set { SetFlag(GLOBAL_REG, 1, 8, value); } }
        public byte CouplingParameterAdj4 { get { return Get(GLOBAL_REG, 1, 12, 9); } set { Set(GLOBAL_REG, 1, 12, 9, value); } }
        public bool IsCouplingParameterAdj4 { get { return GetFlag(GLOBAL_REG, 1, 13); } set { SetFlag(GLOBAL_REG, 1, 13, value); } }

        /// <summary>
        /// 复制两份寄存器数据；目标为null时失败。
        /// </summary>
        public bool CopyTo(ChipTLC6983ExtendProperty obj)
        {
            if (obj == null)
            {
                return false;
            }
            Array.Copy(RegisterArray, obj.RegisterArray, RegisterArray.Length);
            Array.Copy(RegArrayUI, obj.RegArrayUI, RegArrayUI.Length);
            return true;
        }
    }
}
