using System;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// MBI6353 register set: sixteen 16-bit words for each of the red, green and blue chips (and a
    /// VRed copy that goes out with them), written to the cards as one block at
    /// SpecialRegisterAddr, register-major, each register as red, green, blue, VRed, low byte
    /// first (as the MBI5268 sibling sends it). The chip-wide settings (PLL, timing, scramble)
    /// are written to all three chips and read from the red one. Scan type, subfields, gray depth
    /// and the board's GCLK PLL (P, Ms, Ns) are kept beside the registers, as the pages set them.
    /// </summary>
    [Serializable]
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipMBI6353RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor
    {
        public readonly int REG_LENGTH = 16;

        public ChipMBI6353ExtendProperty RedProperty = new ChipMBI6353ExtendProperty();
        public ChipMBI6353ExtendProperty GreenProperty = new ChipMBI6353ExtendProperty();
        public ChipMBI6353ExtendProperty BlueProperty = new ChipMBI6353ExtendProperty();
        public ChipMBI6353ExtendProperty VRedProperty = new ChipMBI6353ExtendProperty();

        public ChipMBI6353RGBVExtendProperty()
        {
            ChipType = new ChipType(GlobalEnum.LcdType.MBI6353);
            SetChipRegisterDefaultValue();
        }

        public override bool IsUseNewModule => true;
        public override byte ChipLibVersion => 0;

        public bool IsAdvancedMode { get; set; }
        public bool OpenDetection { get; set; }
        public bool RemoveBadPoint { get; set; }
        public byte ScanType { get; set; } = 1;
        /// <summary>
        /// Parts a frame is scrambled into (1, 8, 16 or 32), as the capability page's list gives.
        /// </summary>
        public byte SubField { get; set; } = 1;
        public byte GrayDepth { get; set; } = 16;
        public byte P { get; set; } = 12;
        public byte Ms { get; set; } = 3;
        public byte Ns { get; set; } = 2;

        private static readonly byte[] ScrambleCounts = { 1, 8, 16, 32 };

        /// <summary>
        /// The scramble count (1, 8, 16, 32) as the page sets it; the chips hold its index in
        /// ScrambleCounts, the two bits that word 0 gives the field. Another count keeps code 0.
        /// </summary>
        public byte Scramble
        {
            get { return ScrambleCounts[RedProperty.Scramble & 0x03]; }
            set
            {
                byte code = (byte)Math.Max(0, Array.IndexOf(ScrambleCounts, value));
                ForEachChip(c => c.Scramble = code);
            }
        }

        public bool PllControl { get { return RedProperty.PllControl; } set { ForEachChip(c => c.PllControl = value); } }
        public byte PllChoice { get { return RedProperty.PllChoice; } set { ForEachChip(c => c.PllChoice = value); } }
        public byte Div { get { return RedProperty.Div; } set { ForEachChip(c => c.Div = value); } }
        public byte M { get { return RedProperty.M; } set { ForEachChip(c => c.M = value); } }
        public byte N { get { return RedProperty.N; } set { ForEachChip(c => c.N = value); } }
        public byte O { get { return RedProperty.O; } set { ForEachChip(c => c.O = value); } }
        public byte TLDM { get { return RedProperty.TLDM; } set { ForEachChip(c => c.TLDM = value); } }
        public byte TLDT { get { return RedProperty.TLDT; } set { ForEachChip(c => c.TLDT = value); } }
        public byte TLPD { get { return RedProperty.TLPD; } set { ForEachChip(c => c.TLPD = value); } }
        public byte DummyTime { get { return RedProperty.DummyTime; } set { ForEachChip(c => c.DummyTime = value); } }
        public byte DieTime { get { return RedProperty.DieTime; } set { ForEachChip(c => c.DieTime = value); } }

        private void ForEachChip(Action<ChipMBI6353ExtendProperty> set)
        {
            set(RedProperty);
            set(GreenProperty);
            set(BlueProperty);
        }

        public int SpecialDataLen => REG_LENGTH * 8;

        public uint SpecialRegisterAddr => 0x1B000000;

        public byte[] GetSpecialGroupBytes()
        {
            byte[] data = new byte[REG_LENGTH * 8];
            ChipMBI6353ExtendProperty[] chips = { RedProperty, GreenProperty, BlueProperty, VRedProperty };
            for (int i = 0; i < REG_LENGTH; i++)
            {
                for (int c = 0; c < chips.Length; c++)
                {
                    data[i * 8 + c * 2] = (byte)chips[c].RegisterArray[i];
                    data[i * 8 + c * 2 + 1] = (byte)(chips[c].RegisterArray[i] >> 8);
                }
            }
            return data;
        }

        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < REG_LENGTH * 8)
            {
                return false;
            }
            ChipMBI6353ExtendProperty[] chips = { RedProperty, GreenProperty, BlueProperty, VRedProperty };
            for (int i = 0; i < REG_LENGTH; i++)
            {
                for (int c = 0; c < chips.Length; c++)
                {
                    chips[c].RegisterArray[i] = (ushort)(data[i * 8 + c * 2] | data[i * 8 + c * 2 + 1] << 8);
                }
            }
            return true;
        }

        /// <summary>
        /// The registers travel in the special block, not in the parameter table: the table gets
        /// the chip's driver function (0x23, as ChipMBI6353Info gives it) and the DCLK cycle.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < MaxValueInfo.MAX_PARAMETER_TABLE_LEN || scanProperty == null)
            {
                return false;
            }
            data[35] = 0x23;
            data[59] = scanProperty.DclkUnitCycle;
            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            return data != null && data.Length >= MaxValueInfo.MAX_PARAMETER_TABLE_LEN && scanProperty != null;
        }

        /// <summary>
        /// Defaults written from the page's own table (N 6, O 3, TLDM 1, TLDT 1 as ResultCls starts
        /// them; the 60 Hz, scramble 1, one-scan row for M, DM, DT, TLPD) and the PLL under the
        /// table's control. The other words start at 0: the tree gives no reset values for them.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            foreach (ChipMBI6353ExtendProperty chip in new[] { RedProperty, GreenProperty, BlueProperty, VRedProperty })
            {
                Array.Clear(chip.RegisterArray, 0, chip.RegisterArray.Length);
            }
            Scramble = 1;
            M = 51;
            N = 6;
            O = 3;
            TLDM = 1;
            TLDT = 1;
            TLPD = 211;
            DummyTime = 2;
            DieTime = 2;
            PllControl = true;
            IsAdvancedMode = false;
            OpenDetection = false;
            RemoveBadPoint = false;
        }

        public override bool CopyTo(object obj)
        {
            ChipMBI6353RGBVExtendProperty temp = obj as ChipMBI6353RGBVExtendProperty;
            if (temp == null)
            {
                return false;
            }
            temp.IsAdvancedMode = IsAdvancedMode;
            temp.OpenDetection = OpenDetection;
            temp.RemoveBadPoint = RemoveBadPoint;
            temp.ScanType = ScanType;
            temp.SubField = SubField;
            temp.GrayDepth = GrayDepth;
            temp.P = P;
            temp.Ms = Ms;
            temp.Ns = Ns;
            return RedProperty.CopyTo(temp.RedProperty) && GreenProperty.CopyTo(temp.GreenProperty) &&
                BlueProperty.CopyTo(temp.BlueProperty) && VRedProperty.CopyTo(temp.VRedProperty) && base.CopyTo(obj);
        }

        public override object Clone()
        {
            ChipMBI6353RGBVExtendProperty temp = new ChipMBI6353RGBVExtendProperty();
            return CopyTo(temp) ? temp : null;
        }
    }
}
