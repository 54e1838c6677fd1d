/*
 * Holds a chip's register image as 16-bit words and converts it to and from byte blocks. The image
 * has a 24-word global bank, three colour banks of REG_LENGTH (12) words in RedProperty,
 * GreenProperty and BlueProperty, a 48-word PIN bank, a 176-word order bank and four timing values
 * kept in plain fields. Typed properties read and write bit fields inside these words, so most
 * settings exist only in the arrays. GetSpecialGroupBytes and FromSpecialGroupBytes pack every
 * bank into a 640-byte little-endian block. ToArray and FromArray place the first three words of
 * each colour bank and the timing values at fixed offsets of a scan-board buffer.
 */
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.Common.ChipCommon.Reflection;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    [NeedReflectAttribute]
    public partial class ChipMBI5864RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor, ICurrentGainChip, IThirdGroupRegistor, ISecondGroupRegistor, IFourthGroupRegistor
    {
        private const int RegistorDataLen = 8;
        /// <summary>
        /// Number of 16-bit words per colour bank. GetRGBRegBytes and SetRGBRegBytes use it to lay
        /// out the three banks as 24 bytes each, in the order red, green, blue.
        /// </summary>
        public readonly int REG_LENGTH = 12;
        /// <summary>
        /// Per-colour register banks. Words 0..2 of each bank also travel in the group blocks: blue
        /// in the second group, red in the third and green in the fourth.
        /// </summary>
        public ChipMBI5864ExtendProperty RedProperty = new ChipMBI5864ExtendProperty();
        public ChipMBI5864ExtendProperty GreenProperty = new ChipMBI5864ExtendProperty();
        public ChipMBI5864ExtendProperty BlueProperty = new ChipMBI5864ExtendProperty();
        /// <summary>
        /// Global bank of 24 words. The chip-wide properties below are bit fields in words 0, 1, 2,
        /// 3, 5 and 9.
        /// </summary>
        public ushort[] GlobalRegisterArray = new ushort[24];
        /// <summary>
        /// Serialized as 96 bytes starting at offset 160 of the special block.
        /// </summary>
        public ushort[] PINRegisterArray = new ushort[48];
        /// <summary>
        /// Serialized as 352 bytes starting at offset 288, which ends exactly at byte 640, the
        /// special block's length.
        /// </summary>
        public ushort[] OrderRegisterArray = new ushort[176];

        /// <summary>
        /// Selector strings for GetBPRegBytes. C# string == compares by value, so any equal string
        /// selects the same bank.
        /// </summary>
        public readonly string GLOBAL = "Global";
        public readonly string R = "R";
        public readonly string G = "G";
        public readonly string B = "B";

        /// <summary>
        /// These timing values are not part of any register array and all start at 1. They reach
        /// the output only through ToArray and the second and third group blocks.
        /// </summary>
        private int waiterTime = 1;
        private byte capabilityWaiteTime = 1;
        private int tvsync_dead = 1;
        private int tgclktotal = 1;


        /// <summary>
        /// The register arrays stay all zero after construction. Until SetChipRegisterDefaultValue
        /// or a load runs, ScanCount reads 1 and GrayDepth reads 16. The gain step table is built
        /// here so the gain helpers can index it at once.
        /// </summary>
        public ChipMBI5864RGBVExtendProperty()
        {
            ChipType = new ChipType(268);
            _currentGainStepInfo = CreateDefineCurrentGainStepInfo();
        }

        public override bool IsUseNewModule
        {
            get
            {
                return true;
            }
        }

        public override byte ChipLibVersion
        {
            get
            {
                return 0;
            }
        }

        /// <summary>
        /// Stored minus one in the field at bits 13..8 of global word 0. A raw field of 15 reads as
        /// 16 scans, and writing 32 stores 31.
        /// </summary>
        public byte ScanCount
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(GlobalRegisterArray[0], 13, 8) + 1);
            }
            set
            {
                GlobalRegisterArray[0] = UShortOperation.SetBitsValue(GlobalRegisterArray[0], 13, 8, (byte)(value - 1));
            }
        }

        /// <summary>
        /// The field at bits 6..5 of global word 0 stores 16 minus the depth. The setter clamps the
        /// depth to 13..16 and the getter never reports below 13. Example: writing 14 stores 2 and
        /// reads back as 14; a raw field of 0 reads as 16.
        /// </summary>
        public byte GrayDepth
        {
            get
            {
                byte depth = (byte)(16 - UShortOperation.GetBitsValue(GlobalRegisterArray[0], 6, 5));
                if (depth < 13)
                {
                    depth = 13;
                }
                return depth;
            }
            set
            {
                if (value < 13)
                {
                    value = 13;
                }
                if (value > 16)
                {
                    value = 16;
                }
                GlobalRegisterArray[0] = UShortOperation.SetBitsValue(GlobalRegisterArray[0], 6, 5, (ushort)(16 - value));
            }
        }

        /// <summary>
        /// Two-bit field at bits 3..2 of global word 0, limited to 0..2. Writes above 2 store 2,
        /// and a raw field of 3 reads as 2.
        /// </summary>
        public byte SubField
        {
            get
            {
                byte data = (byte)(UShortOperation.GetBitsValue(GlobalRegisterArray[0], 3, 2));
                if (data >= 3) data = 2;
                return data;
            }
            set
            {
                if (value > 2) value = 2;
                GlobalRegisterArray[0] = UShortOperation.SetBitsValue(GlobalRegisterArray[0], 3, 2, value);
            }
        }

        /// <summary>
        /// Single flag at bit 11 of global word 2. It shares that word with P and
        /// GradientTransitionOptimizationTime.
        /// </summary>
        public bool FailureLEDElimination
        {
            get
            {
                return Convert.ToBoolean(UShortOperation.GetBitsValue(GlobalRegisterArray[2], 11, 11));
            }
            set
            {
                GlobalRegisterArray[2] = UShortOperation.SetBitsValue(GlobalRegisterArray[2], 11, 11, Convert.ToByte(value));
            }
        }

        /// <summary>
        /// Stored minus 2 in bits 9..0 of global word 1. The getter adds 2 back and reports at
        /// least 3, so raw 0 reads as 3 and raw 5 reads as 7.
        /// </summary>
        public UInt16 CompsentionTime
        {
            get
            {
                var time = (UInt16)(UShortOperation.GetBitsValue(GlobalRegisterArray[1], 9, 0) + 2);
                if (time < 3)
                {
                    time = 3;
                }
                return time;
            }
            set
            {
                GlobalRegisterArray[1] = UShortOperation.SetBitsValue(GlobalRegisterArray[1], 9, 0, (UInt16)(value - 2));
            }
        }

        /// <summary>
        /// Same encoding as CompsentionTime, but in bits 7..0 of global word 2. Raw 0 reads as 3
        /// and raw 10 reads as 12.
        /// </summary>
        public UInt16 GradientTransitionOptimizationTime
        {
            get
            {
                var time = (UInt16)(UShortOperation.GetBitsValue(GlobalRegisterArray[2], 7, 0) + 2);
                if (time < 3)
                {
                    time = 3;
                }
                return time;
            }
            set
            {
                GlobalRegisterArray[2] = UShortOperation.SetBitsValue(GlobalRegisterArray[2], 7, 0, (UInt16)(value - 2));
            }
        }

        /// <summary>
        /// Stored minus one in bits 10..8 of global word 2. Raw 0 reads as 1, and writing 8 stores
        /// 7.
        /// </summary>
        public byte P
        {
            get
            {
                return Convert.ToByte(UShortOperation.GetBitsValue(GlobalRegisterArray[2], 10, 8) + 1);
            }
            set
            {
                GlobalRegisterArray[2] = UShortOperation.SetBitsValue(GlobalRegisterArray[2], 10, 8, (byte)(value - 1));
            }
        }

        /// <summary>
        /// M and N share global word 5 with Div, at bits 6..0 and 11..7. Both are stored exactly as
        /// given, with no offset or clamp.
        /// </summary>
        public byte M
        {
            get
            {
                return (byte)(UShortOperation.GetBitsValue(GlobalRegisterArray[5], 6, 0));
            }
            set
            {
                GlobalRegisterArray[5] = UShortOperation.SetBitsValue(GlobalRegisterArray[5], 6, 0, value);
            }
        }

        public byte N
        {
            get
            {
                return (byte)((UShortOperation.GetBitsValue(GlobalRegisterArray[5], 11, 7)));
            }
            set
            {
                GlobalRegisterArray[5] = UShortOperation.SetBitsValue(GlobalRegisterArray[5], 11, 7, value);
            }
        }

        /// <summary>
        /// Bits 13..12 of global word 5 hold a reversed code for a power-of-two divider. Code 0
        /// means 8, 1 means 4, 2 means 2 and 3 means 1.
        /// </summary>
        public byte Div
        {
            get
            {
                byte result = (byte)((UShortOperation.GetBitsValue(GlobalRegisterArray[5], 13, 12)));
                byte div = 1;
                if (result == 0)
                {
                    div = 8;
                }
                else if (result == 1)
                {
                    div = 4;
                }
                else if (result == 2)
                {
                    div = 2;
                }
                else if (result == 3)
                {
                    div = 1;
                }
                return div;
            }
            set
            {
                // Any value other than 8, 4, 2 or 1 keeps div at its initial 1. So writing 3
                // stores code 1, which reads back as 4.
                byte div = 1;
                if (value == 8)
                {
                    div = 0;
                }
                else if (value == 4)
                {
                    div = 1;
                }
                else if (value == 2)
                {
                    div = 2;
                }
                else if (value == 1)
                {
                    div = 3;
                }
                GlobalRegisterArray[5] = UShortOperation.SetBitsValue(GlobalRegisterArray[5], 13, 12, div);
            }
        }

        /// <summary>
        /// Single flag at bit 0 of global word 3.
        /// </summary>
        public bool IsAdvancedMode
        {
            get
            {
                return Convert.ToBoolean(UShortOperation.GetBitsValue(GlobalRegisterArray[3], 0, 0));
            }
            set
            {
                GlobalRegisterArray[3] = UShortOperation.SetBitsValue(GlobalRegisterArray[3], 0, 0, Convert.ToByte(value));
            }
        }

        /// <summary>
        /// Ten-bit field at bits 9..0 of global word 9, read through the ushort GetBitsValue
        /// extension. It is stored apart from the Tvsync_dead field, which ToArray sends on its
        /// own.
        /// </summary>
        public UInt16 VsyncDead
        {
            get
            {
                return GlobalRegisterArray[9].GetBitsValue(9, 0);
            }
            set
            {
                GlobalRegisterArray[9] = UShortOperation.SetBitsValue(GlobalRegisterArray[9], 9, 0, value);
            }
        }

        /// <summary>
        /// Bits 14..10 of global word 1. That word also holds CompsentionTime in bits 9..0 and
        /// LineScanMode in bit 15.
        /// </summary>
        public byte AllExtraGclk
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(GlobalRegisterArray[1], 14, 10);
            }
            set
            {
                GlobalRegisterArray[1] = UShortOperation.SetBitsValue(GlobalRegisterArray[1], 14, 10, value);
            }
        }

        /// <summary>
        /// Uses bits 14..10 of word 2 in each colour bank. The setter writes all three banks but
        /// the getter reads red only, so a different green or blue value does not show here.
        /// </summary>
        public byte ExtraGclkDummy
        {
            get
            {
                return (byte)UShortOperation.GetBitsValue(RedProperty.RegisterArray[2], 14, 10);
            }
            set
            {
                //red
                RedProperty.RegisterArray[2] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[2], 14, 10, value);
                GreenProperty.RegisterArray[2] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[2], 14, 10, value);
                BlueProperty.RegisterArray[2] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[2], 14, 10, value);
            }
        }

        /// <summary>
        /// Only red bank word 0, bits 3..2, is read or written here, clamped to 0..2 as SubField
        /// is. The same bits in the green and blue banks are left as they are.
        /// </summary>
        public byte LowGray
        {
            get
            {
                byte data = (byte)(UShortOperation.GetBitsValue(RedProperty.RegisterArray[0], 3, 2));
                if (data >= 3) data = 2;
                return data;
            }
            set
            {
                if (value > 2) value = 2;
                RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 3, 2, value);
            }
        }

        /// <summary>
        /// Top bit of global word 1. ToArray also writes it as 0 or 1 to byte 147 of the scan-board
        /// buffer.
        /// </summary>
        public bool LineScanMode
        {
            get
            {
                var rlt = UShortOperation.GetBitsValue(GlobalRegisterArray[1], 15, 15);
                return Convert.ToBoolean(rlt > 0 ? 1 : 0);
            }
            set
            {
                GlobalRegisterArray[1] = UShortOperation.SetBitsValue(GlobalRegisterArray[1], 15, 15, Convert.ToByte(value));
            }
        }

        /// <summary>
        /// ToArray sends WaiteTime - 1 at byte 141 and FromArray adds 1 back. Values 1..256 survive
        /// the round trip; for example, 1 is sent as 0.
        /// </summary>
        public int WaiteTime
        {
            get
            {
                return waiterTime;
            }
            set
            {
                waiterTime = value;
            }
        }

        /// <summary>
        /// Sent and restored unchanged at byte 148.
        /// </summary>
        public byte CapabilityWaiteTime
        {
            get
            {
                return capabilityWaiteTime;
            }
            set
            {
                capabilityWaiteTime = value;
            }
        }

        /// <summary>
        /// Sent little-endian at bytes 240..241 and as the last two bytes of the second group. Only
        /// the low 16 bits survive a round trip.
        /// </summary>
        public int Tvsync_dead
        {
            get
            {
                return tvsync_dead;
            }
            set
            {
                tvsync_dead = value;
            }
        }

        /// <summary>
        /// Sent little-endian at bytes 119..120 and as the last two bytes of the third group. Only
        /// the low 16 bits survive a round trip.
        /// </summary>
        public int Tgclktotal
        {
            get
            {
                return tgclktotal;
            }
            set
            {
                tgclktotal = value;
            }

        }

        /// <summary>
        /// Returns false for null or for another type, without touching obj. The assignments below
        /// go through setters that apply offsets and clamps. The Array.Copy calls then overwrite
        /// the global, PIN and order banks with raw words, so those banks end as exact copies.
        /// Example: a raw CompsentionTime field of 0 reads as 3 and the setter stores 1, but the
        /// array copy restores 0. The assignments still carry the four plain timing fields.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            if (!(obj is ChipMBI5864RGBVExtendProperty))
            {
                return false;
            }


            ChipMBI5864RGBVExtendProperty chipProperty = (ChipMBI5864RGBVExtendProperty)obj;

            chipProperty.ScanCount = ScanCount;
            chipProperty.GrayDepth = GrayDepth;
            chipProperty.SubField = SubField;
            chipProperty.FailureLEDElimination = FailureLEDElimination;
            chipProperty.CompsentionTime = CompsentionTime;
            chipProperty.GradientTransitionOptimizationTime = GradientTransitionOptimizationTime;
            chipProperty.P = P;
            chipProperty.M = M;
            chipProperty.N = N;
            chipProperty.Div = Div;
            chipProperty.VsyncDead = VsyncDead;
            chipProperty.AllExtraGclk = AllExtraGclk;
            chipProperty.ExtraGclkDummy = ExtraGclkDummy;
            chipProperty.IsAdvancedMode = IsAdvancedMode;
            chipProperty.WaiteTime = WaiteTime;
            chipProperty.LineScanMode = LineScanMode;
            chipProperty.CapabilityWaiteTime = CapabilityWaiteTime;
            chipProperty.Tgclktotal = Tgclktotal;
            chipProperty.Tvsync_dead = Tvsync_dead;

            Array.Copy(GlobalRegisterArray, chipProperty.GlobalRegisterArray, GlobalRegisterArray.Length);
            Array.Copy(PINRegisterArray, chipProperty.PINRegisterArray, PINRegisterArray.Length);
            Array.Copy(OrderRegisterArray, chipProperty.OrderRegisterArray, OrderRegisterArray.Length);

            // && short-circuits. If the red copy fails, green and blue are not copied and the
            // result is false, even though the global, PIN and order banks were already copied.
            if (RedProperty.CopyTo(chipProperty.RedProperty) && GreenProperty.CopyTo(chipProperty.GreenProperty) && BlueProperty.CopyTo(chipProperty.BlueProperty))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// A fresh instance receives the data through CopyTo. If CopyTo reports failure, the caller
        /// gets null instead of a partly filled object.
        /// </summary>
        public override object Clone()
        {
            ChipMBI5864RGBVExtendProperty chipProperty = new ChipMBI5864RGBVExtendProperty();
            if (CopyTo(chipProperty))
            {
                return chipProperty;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Fills a buffer the caller supplies rather than allocating one. Returns false for null or
        /// a buffer shorter than 288 bytes. Each scan type range picks a code for byte 368: 1..16
        /// gives 0, 17..32 gives 1, 33..48 gives 2 and 49..64 gives 3. Any other value leaves byte
        /// 368 as it was. Example: scan type 24 writes 1.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data == null || data.Length < 288)
            {
                return false;
            }

            if (Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) >= 1 && Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) <= 16)
            {
                data[368] = 0;
            }
            else if (Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) >= 17 && Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) <= 32)
            {
                data[368] = 1;
            }
            else if (Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) >= 33 && Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) <= 48)
            {
                data[368] = 2;
            }
            else if (Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) >= 49 && Convert.ToInt32(scanProperty.StandardLedModuleProp.ScanType) <= 64)
            {
                data[368] = 3;
            }


            // The group blocks land at fixed offsets. The third group (red words 0..2, then
            // Tgclktotal) fills 113..120. The second group (blue words 0..2, then Tvsync_dead)
            // fills 234..241. The fourth group (green words 0..2) fills 245..250.
            byte[] dataArray;
            dataArray = GetSecondGroupBytes();
            if (dataArray != null && dataArray.Length != 0)
            {
                Array.Copy(dataArray, 0, data, SecondRegisterAddr, dataArray.Length);
            } 

            dataArray = GetThirdGroupBytes();
            if (dataArray != null && dataArray.Length != 0)
            {
                Array.Copy(dataArray, 0, data, ThirdRegisterAddr, dataArray.Length);
            }

            dataArray = GetFourthGroupBytes();
            if (dataArray != null && dataArray.Length != 0)
            {
                Array.Copy(dataArray, 0, data, FourthRegisterAddr, dataArray.Length);
            }
            // Tgclktotal at 119..120 and Tvsync_dead at 240..241 are the same bytes the third and
            // second groups just filled, with the same values. These offsets must stay in step
            // with ThirdRegisterAddr and SecondRegisterAddr.
            data[141] = (byte)(WaiteTime - 1);
            data[148] = CapabilityWaiteTime;
            data[119] = (byte)Tgclktotal;
            data[120] = (byte)(Tgclktotal >> 8);
            data[240] = (byte)Tvsync_dead;
            data[241] = (byte)((Tvsync_dead) >> 8);
            data[147] = (byte)(LineScanMode ? 1 : 0);

            return true;
        }

        /// <summary>
        /// Reverses ToArray for the group blocks and timing bytes. Each group is cut out by its
        /// address and 8-byte DataLen and passed to its From method. The fourth slice holds two
        /// bytes beyond the six that GetFourthGroupBytes writes, and FromFourthGroupBytes reads
        /// only the first six.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 288)
            {
                return false;
            }

            byte[] dataArray;
            dataArray = new byte[SecondDataLen];
            Array.Copy(data, SecondRegisterAddr, dataArray, 0, SecondDataLen);
            FromSecondGroupBytes(dataArray);

            dataArray = new byte[ThirdDataLen];
            Array.Copy(data, ThirdRegisterAddr, dataArray, 0, ThirdDataLen);
            FromThirdGroupBytes(dataArray);

            dataArray = new byte[FourthDataLen];
            Array.Copy(data, FourthRegisterAddr, dataArray, 0, FourthDataLen);
            FromFourthGroupBytes(dataArray);
            // Undoes the minus-one encoding at byte 141, so a stored 0 gives WaiteTime 1.
            // Tgclktotal and Tvsync_dead are rebuilt from the same bytes the group blocks already
            // supplied.
            WaiteTime = data[141] + 1;
            CapabilityWaiteTime = data[148];
            Tgclktotal = (data[120] << 8) + data[119];
            Tvsync_dead = (data[241] << 8) + data[240];
            return true;
        }

        #region  SpecialGroup
        /// <summary>
        /// Layout of the 640 bytes: 48 global, 72 colour, zero gap to 160, 96 PIN, zero gap to 288,
        /// then 352 order bytes.
        /// </summary>
        public int SpecialDataLen
        {
            get
            {
                return 640;
            }
        }

        public uint SpecialRegisterAddr
        {
            get
            {
                return 452984832;
            }
        }


        /// <summary>
        /// Builds the 640-byte block from the four bank serializers, and the gaps at 120..159 and
        /// 256..287 stay zero. The colour bytes start at global.Length, which is 48. SetRGBRegBytes
        /// reads them from a literal 48, so resizing GlobalRegisterArray would break the read side.
        /// </summary>
        public byte[] GetSpecialGroupBytes()
        {
            byte[] result = new byte[SpecialDataLen];
            byte[] global = GetGlobalRegBytes();
            byte[] rgb = GetRGBRegBytes();
            byte[] pin = GetPINRegBytes();
            byte[] order = GetOrderRegBytes();
            System.Array.Copy(global, result, global.Length);
            System.Array.Copy(rgb, 0, result, global.Length, rgb.Length);
            System.Array.Copy(pin, 0, result, 160, pin.Length);
            System.Array.Copy(order, 0, result, 288, order.Length);
            return result;
        }

        /// <summary>
        /// Writes each word low byte first, with the first two groups of four words swapped. Bytes
        /// 0..7 come from words 4..7, bytes 8..15 from words 0..3, and words 8..23 keep their
        /// natural place. Example: word 0 = 0x1234 goes to bytes 8 and 9 as 0x34, 0x12.
        /// SetGlobalRegBytes undoes the same swap, so the two must change together.
        /// </summary>
        private byte[] GetGlobalRegBytes()
        {
            byte[] result = new byte[GlobalRegisterArray.Length * 2];
            result[0] = (byte)(GlobalRegisterArray[4]);
            result[1] = (byte)(GlobalRegisterArray[4] >> 8);
            result[2] = (byte)(GlobalRegisterArray[5]);
            result[3] = (byte)(GlobalRegisterArray[5] >> 8);
            result[4] = (byte)(GlobalRegisterArray[6]);
            result[5] = (byte)(GlobalRegisterArray[6] >> 8);
            result[6] = (byte)(GlobalRegisterArray[7]);
            result[7] = (byte)(GlobalRegisterArray[7] >> 8);

            result[8] = (byte)(GlobalRegisterArray[0]);
            result[9] = (byte)(GlobalRegisterArray[0] >> 8);
            result[10] = (byte)(GlobalRegisterArray[1]);
            result[11] = (byte)(GlobalRegisterArray[1] >> 8);
            result[12] = (byte)(GlobalRegisterArray[2]);
            result[13] = (byte)(GlobalRegisterArray[2] >> 8);
            result[14] = (byte)(GlobalRegisterArray[3]);
            result[15] = (byte)(GlobalRegisterArray[3] >> 8);
            for (int i = 8; i < GlobalRegisterArray.Length; i++)
            {
                result[i * 2] = (byte)(GlobalRegisterArray[i]);
                result[i * 2 + 1] = (byte)(GlobalRegisterArray[i] >> 8);
            }
            return result;
        }

        /// <summary>
        /// Produces 72 bytes: red words at 0..23, green at 24..47 and blue at 48..71. The green and
        /// blue loops count the output word index and subtract the bank's start to index the colour
        /// array.
        /// </summary>
        private byte[] GetRGBRegBytes()
        {
            byte[] result = new byte[REG_LENGTH * 2 * 3];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                result[i * 2] = (byte)(RedProperty.RegisterArray[i]);
                result[i * 2 + 1] = (byte)(RedProperty.RegisterArray[i] >> 8);
            }
            for (int i = REG_LENGTH; i < REG_LENGTH * 2; i++)
            {
                result[i * 2] = (byte)(GreenProperty.RegisterArray[i - REG_LENGTH]);
                result[i * 2 + 1] = (byte)(GreenProperty.RegisterArray[i - REG_LENGTH] >> 8);
            }
            for (int i = REG_LENGTH * 2; i < REG_LENGTH * 3; i++)
            {
                result[i * 2] = (byte)(BlueProperty.RegisterArray[i - REG_LENGTH * 2]);
                result[i * 2 + 1] = (byte)(BlueProperty.RegisterArray[i - REG_LENGTH * 2] >> 8);
            }
            return result;
        }
        /// <summary>
        /// Plain little-endian dump of all 48 PIN words, 96 bytes in total.
        /// </summary>
        private byte[] GetPINRegBytes()
        {
            byte[] result = new byte[PINRegisterArray.Length * 2];
            for (int i = 0; i < PINRegisterArray.Length; i++)
            {
                result[i * 2] = (byte)(PINRegisterArray[i]);
                result[i * 2 + 1] = (byte)(PINRegisterArray[i] >> 8);
            }

            return result;
        }
        /// <summary>
        /// Plain little-endian dump of all 176 order words, 352 bytes in total.
        /// </summary>
        private byte[] GetOrderRegBytes()
        {
            byte[] result = new byte[OrderRegisterArray.Length * 2];
            for (int i = 0; i < OrderRegisterArray.Length; i++)
            {
                result[i * 2] = (byte)(OrderRegisterArray[i]);
                result[i * 2 + 1] = (byte)(OrderRegisterArray[i] >> 8);
            }
            return result;
        }

        /// <summary>
        /// Rejects null or anything shorter than 640 bytes before changing any state. Longer input
        /// is accepted and the extra bytes are ignored. Each Set method reads the same fixed
        /// offsets the Get methods write, so all four banks are overwritten in place.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }
            SetGlobalRegBytes(data);
            SetRGBRegBytes(data);
            SetPINRegBytes(data);
            SetOrderRegBytes(data);
            return true;
        }

        private void SetGlobalRegBytes(byte[] data)
        {
            // Mirror of GetGlobalRegBytes: bytes 8..15 fill words 0..3 and bytes 0..7 fill words
            // 4..7.
            GlobalRegisterArray[0] = (ushort)(data[8] | (data[9] << 8));
            GlobalRegisterArray[1] = (ushort)(data[10] | (data[11] << 8));
            GlobalRegisterArray[2] = (ushort)(data[12] | (data[13] << 8));
            GlobalRegisterArray[3] = (ushort)(data[14] | (data[15] << 8));
            GlobalRegisterArray[4] = (ushort)(data[0] | (data[1] << 8));
            GlobalRegisterArray[5] = (ushort)(data[2] | (data[3] << 8));
            GlobalRegisterArray[6] = (ushort)(data[4] | (data[5] << 8));
            GlobalRegisterArray[7] = (ushort)(data[6] | (data[7] << 8));
            for (int i = 8; i < GlobalRegisterArray.Length; i++)
            {
                GlobalRegisterArray[i] = (ushort)(data[i * 2] | (data[i * 2 + 1] << 8));
            }
        }
        private void SetRGBRegBytes(byte[] data)
        {
            for (int i = 0; i < REG_LENGTH; i++)
            {
                // Each colour takes 24 bytes starting at offset 48: red from 48, green from 72 and
                // blue from 96. Example: red word 0 comes from bytes 48 and 49.
                RedProperty.RegisterArray[i] = (ushort)(data[48 + i * 2] | (data[48 + i * 2 + 1] << 8));
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                GreenProperty.RegisterArray[i] = (ushort)(data[48 + REG_LENGTH * 2 + i * 2] | (data[48 + REG_LENGTH * 2 + i * 2 + 1] << 8));
            }
            for (int i = 0; i < REG_LENGTH; i++)
            {
                BlueProperty.RegisterArray[i] = (ushort)(data[48 + REG_LENGTH * 2 * 2 + i * 2] | (data[48 + REG_LENGTH * 2 * 2 + i * 2 + 1] << 8));
            }
        }
        private void SetPINRegBytes(byte[] data)
        {
            for (int i = 0; i < PINRegisterArray.Length; i++)
            {
                // PIN word i comes from bytes 160 + 2i and 161 + 2i, so word 47 reads bytes 254
                // and 255.
                PINRegisterArray[i] = (ushort)(data[160 + i * 2] | (data[160 + i * 2 + 1] << 8));
            }
        }
        private void SetOrderRegBytes(byte[] data)
        {
            for (int i = 0; i < OrderRegisterArray.Length; i++)
            {
                // Order word 175 reads bytes 638 and 639, the last two bytes that the 640-byte
                // length check guarantees.
                OrderRegisterArray[i] = (ushort)(data[288 + i * 2] | (data[288 + i * 2 + 1] << 8));
            }
        }

        /// <summary>
        /// Overwrites every global word and words 0..11 of each colour bank with fixed values, then
        /// fills the PIN and order banks. The four timing fields and the gain settings are left as
        /// they are. The typed properties read their fields from these words, so they hold
        /// meaningful values only after this or a load has run.
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            GlobalRegisterArray[0] = 16232;
            GlobalRegisterArray[1] = 62;
            GlobalRegisterArray[2] = 4414;
            GlobalRegisterArray[3] = 0;
            GlobalRegisterArray[4] = 28;
            GlobalRegisterArray[5] = 29392;
            GlobalRegisterArray[6] = 4104;
            GlobalRegisterArray[7] = 0;
            GlobalRegisterArray[8] = 0;
            GlobalRegisterArray[9] = 49184;
            GlobalRegisterArray[10] = 0;
            GlobalRegisterArray[11] = 0;
            GlobalRegisterArray[12] = 32788;
            GlobalRegisterArray[13] = 20;
            GlobalRegisterArray[14] = 13311;
            GlobalRegisterArray[15] = 0;
            GlobalRegisterArray[16] = 0;
            GlobalRegisterArray[17] = 0;
            GlobalRegisterArray[18] = 0;
            GlobalRegisterArray[19] = 0;
            GlobalRegisterArray[20] = 0;
            GlobalRegisterArray[21] = 0;
            GlobalRegisterArray[22] = 0;
            GlobalRegisterArray[23] = 0;

            RedProperty.RegisterArray[0] = 63419;
            RedProperty.RegisterArray[1] = 56125;
            RedProperty.RegisterArray[2] = 923;
            RedProperty.RegisterArray[3] = 0;
            RedProperty.RegisterArray[4] = 0;
            RedProperty.RegisterArray[5] = 0;
            RedProperty.RegisterArray[6] = 1024;
            RedProperty.RegisterArray[7] = 0;
            RedProperty.RegisterArray[8] = 0;
            RedProperty.RegisterArray[9] = 8748;
            RedProperty.RegisterArray[10] = 22528;
            RedProperty.RegisterArray[11] = 0;

            GreenProperty.RegisterArray[0] = 53919;
            GreenProperty.RegisterArray[1] = 44413;
            GreenProperty.RegisterArray[2] = 907;
            GreenProperty.RegisterArray[3] = 0;
            GreenProperty.RegisterArray[4] = 20;
            GreenProperty.RegisterArray[5] = 0;
            GreenProperty.RegisterArray[6] = 1024;
            GreenProperty.RegisterArray[7] = 0;
            GreenProperty.RegisterArray[8] = 0;
            GreenProperty.RegisterArray[9] = 8723;
            GreenProperty.RegisterArray[10] = 22528;
            GreenProperty.RegisterArray[11] = 0;

            BlueProperty.RegisterArray[0] = 50749;
            BlueProperty.RegisterArray[1] = 38077;
            BlueProperty.RegisterArray[2] = 907;
            BlueProperty.RegisterArray[3] = 0;
            BlueProperty.RegisterArray[4] = 30;
            BlueProperty.RegisterArray[5] = 0;
            BlueProperty.RegisterArray[6] = 1024;
            BlueProperty.RegisterArray[7] = 0;
            BlueProperty.RegisterArray[8] = 0;
            BlueProperty.RegisterArray[9] = 8978;
            BlueProperty.RegisterArray[10] = 22528;
            BlueProperty.RegisterArray[11] = 0;

            SetPINRegDefaultValue();
            SetOrderRegDefaultValue();
        }

        /// <summary>
        /// Fixed default for all 48 PIN words. Every fourth word, from word 3 through word 47, is
        /// zero.
        /// </summary>
        private void SetPINRegDefaultValue()
        {
            PINRegisterArray[0] = 13620;
            PINRegisterArray[1] = 13106;
            PINRegisterArray[2] = 12592;
            PINRegisterArray[3] = 0;
            PINRegisterArray[4] = 9508;
            PINRegisterArray[5] = 8994;
            PINRegisterArray[6] = 8480;
            PINRegisterArray[7] = 0;
            PINRegisterArray[8] = 5396;
            PINRegisterArray[9] = 4882;
            PINRegisterArray[10] = 4368;
            PINRegisterArray[11] = 0;
            PINRegisterArray[12] = 1284;
            PINRegisterArray[13] = 770;
            PINRegisterArray[14] = 256;
            PINRegisterArray[15] = 0;
            PINRegisterArray[16] = 15162;
            PINRegisterArray[17] = 14648;
            PINRegisterArray[18] = 14134;
            PINRegisterArray[19] = 0;
            PINRegisterArray[20] = 11050;
            PINRegisterArray[21] = 10536;
            PINRegisterArray[22] = 10022;
            PINRegisterArray[23] = 0;
            PINRegisterArray[24] = 6938;
            PINRegisterArray[25] = 6424;
            PINRegisterArray[26] = 5910;
            PINRegisterArray[27] = 0;
            PINRegisterArray[28] = 2826;
            PINRegisterArray[29] = 2312;
            PINRegisterArray[30] = 1798;
            PINRegisterArray[31] = 0;
            PINRegisterArray[32] = 0;
            PINRegisterArray[33] = 16190;
            PINRegisterArray[34] = 15676;
            PINRegisterArray[35] = 0;
            PINRegisterArray[36] = 0;
            PINRegisterArray[37] = 12078;
            PINRegisterArray[38] = 11564;
            PINRegisterArray[39] = 0;
            PINRegisterArray[40] = 0;
            PINRegisterArray[41] = 7966;
            PINRegisterArray[42] = 7452;
            PINRegisterArray[43] = 0;
            PINRegisterArray[44] = 0;
            PINRegisterArray[45] = 3854;
            PINRegisterArray[46] = 3340;
            PINRegisterArray[47] = 0;
        }

        /// <summary>
        /// Fixed default for all 176 order words, written in groups of four whose last word is
        /// zero. Most groups repeat the group before them.
        /// </summary>
        private void SetOrderRegDefaultValue()
        {
            OrderRegisterArray[0] = 1284;
            OrderRegisterArray[1] = 770;
            OrderRegisterArray[2] = 256;
            OrderRegisterArray[3] = 0;
            OrderRegisterArray[4] = 1284;
            OrderRegisterArray[5] = 770;
            OrderRegisterArray[6] = 256;
            OrderRegisterArray[7] = 0;
            OrderRegisterArray[8] = 1284;
            OrderRegisterArray[9] = 770;
            OrderRegisterArray[10] = 256;
            OrderRegisterArray[11] = 0;
            OrderRegisterArray[12] = 1284;
            OrderRegisterArray[13] = 770;
            OrderRegisterArray[14] = 256;
            OrderRegisterArray[15] = 0;
            OrderRegisterArray[16] = 2826;
            OrderRegisterArray[17] = 2312;
            OrderRegisterArray[18] = 1798;
            OrderRegisterArray[19] = 0;
            OrderRegisterArray[20] = 2826;
            OrderRegisterArray[21] = 2312;
            OrderRegisterArray[22] = 1798;
            OrderRegisterArray[23] = 0;
            OrderRegisterArray[24] = 2826;
            OrderRegisterArray[25] = 2312;
            OrderRegisterArray[26] = 1798;
            OrderRegisterArray[27] = 0;
            OrderRegisterArray[28] = 2826;
            OrderRegisterArray[29] = 2312;
            OrderRegisterArray[30] = 1798;
            OrderRegisterArray[31] = 0;
            OrderRegisterArray[32] = 4368;
            OrderRegisterArray[33] = 3854;
            OrderRegisterArray[34] = 3340;
            OrderRegisterArray[35] = 0;
            OrderRegisterArray[36] = 4368;
            OrderRegisterArray[37] = 3854;
            OrderRegisterArray[38] = 3340;
            OrderRegisterArray[39] = 0;
            OrderRegisterArray[40] = 4368;
            OrderRegisterArray[41] = 3854;
            OrderRegisterArray[42] = 3340;
            OrderRegisterArray[43] = 0;
            OrderRegisterArray[44] = 4368;
            OrderRegisterArray[45] = 3854;
            OrderRegisterArray[46] = 3340;
            OrderRegisterArray[47] = 0;
            OrderRegisterArray[48] = 5910;
            OrderRegisterArray[49] = 5396;
            OrderRegisterArray[50] = 4882;
            OrderRegisterArray[51] = 0;
            OrderRegisterArray[52] = 5910;
            OrderRegisterArray[53] = 5396;
            OrderRegisterArray[54] = 4882;
            OrderRegisterArray[55] = 0;
            OrderRegisterArray[56] = 5910;
            OrderRegisterArray[57] = 5396;
            OrderRegisterArray[58] = 4882;
            OrderRegisterArray[59] = 0;
            OrderRegisterArray[60] = 5910;
            OrderRegisterArray[61] = 5396;
            OrderRegisterArray[62] = 4882;
            OrderRegisterArray[63] = 0;
            OrderRegisterArray[64] = 7452;
            OrderRegisterArray[65] = 6938;
            OrderRegisterArray[66] = 6424;
            OrderRegisterArray[67] = 0;
            OrderRegisterArray[68] = 7452;
            OrderRegisterArray[69] = 6938;
            OrderRegisterArray[70] = 6424;
            OrderRegisterArray[71] = 0;
            OrderRegisterArray[72] = 7452;
            OrderRegisterArray[73] = 6938;
            OrderRegisterArray[74] = 6424;
            OrderRegisterArray[75] = 0;
            OrderRegisterArray[76] = 7452;
            OrderRegisterArray[77] = 6938;
            OrderRegisterArray[78] = 6424;
            OrderRegisterArray[79] = 0;
            OrderRegisterArray[80] = 8994;
            OrderRegisterArray[81] = 8480;
            OrderRegisterArray[82] = 7966;
            OrderRegisterArray[83] = 0;
            OrderRegisterArray[84] = 8994;
            OrderRegisterArray[85] = 8480;
            OrderRegisterArray[86] = 7966;
            OrderRegisterArray[87] = 0;
            OrderRegisterArray[88] = 8994;
            OrderRegisterArray[89] = 8480;
            OrderRegisterArray[90] = 7966;
            OrderRegisterArray[91] = 0;
            OrderRegisterArray[92] = 8994;
            OrderRegisterArray[93] = 8480;
            OrderRegisterArray[94] = 7966;
            OrderRegisterArray[95] = 0;
            OrderRegisterArray[96] = 10536;
            OrderRegisterArray[97] = 10022;
            OrderRegisterArray[98] = 9508;
            OrderRegisterArray[99] = 0;
            OrderRegisterArray[100] = 10536;
            OrderRegisterArray[101] = 10022;
            OrderRegisterArray[102] = 9508;
            OrderRegisterArray[103] = 0;
            OrderRegisterArray[104] = 10536;
            OrderRegisterArray[105] = 10022;
            OrderRegisterArray[106] = 9508;
            OrderRegisterArray[107] = 0;
            OrderRegisterArray[108] = 10536;
            OrderRegisterArray[109] = 10022;
            OrderRegisterArray[110] = 9508;
            OrderRegisterArray[111] = 0;
            OrderRegisterArray[112] = 12078;
            OrderRegisterArray[113] = 11564;
            OrderRegisterArray[114] = 11050;
            OrderRegisterArray[115] = 0;
            OrderRegisterArray[116] = 12078;
            OrderRegisterArray[117] = 11564;
            OrderRegisterArray[118] = 11050;
            OrderRegisterArray[119] = 0;
            OrderRegisterArray[120] = 12078;
            OrderRegisterArray[121] = 11564;
            OrderRegisterArray[122] = 11050;
            OrderRegisterArray[123] = 0;
            OrderRegisterArray[124] = 12078;
            OrderRegisterArray[125] = 11564;
            OrderRegisterArray[126] = 11050;
            OrderRegisterArray[127] = 0;
            OrderRegisterArray[128] = 13620;
            OrderRegisterArray[129] = 13106;
            OrderRegisterArray[130] = 12592;
            OrderRegisterArray[131] = 0;
            OrderRegisterArray[132] = 13620;
            OrderRegisterArray[133] = 13106;
            OrderRegisterArray[134] = 12592;
            OrderRegisterArray[135] = 0;
            OrderRegisterArray[136] = 13620;
            OrderRegisterArray[137] = 13106;
            OrderRegisterArray[138] = 12592;
            OrderRegisterArray[139] = 0;
            OrderRegisterArray[140] = 13620;
            OrderRegisterArray[141] = 13106;
            OrderRegisterArray[142] = 12592;
            OrderRegisterArray[143] = 0;
            OrderRegisterArray[144] = 15162;
            OrderRegisterArray[145] = 14648;
            OrderRegisterArray[146] = 14134;
            OrderRegisterArray[147] = 0;
            OrderRegisterArray[148] = 15162;
            OrderRegisterArray[149] = 14648;
            OrderRegisterArray[150] = 14134;
            OrderRegisterArray[151] = 0;
            OrderRegisterArray[152] = 15162;
            OrderRegisterArray[153] = 14648;
            OrderRegisterArray[154] = 14134;
            OrderRegisterArray[155] = 0;
            OrderRegisterArray[156] = 13620;
            OrderRegisterArray[157] = 13106;
            OrderRegisterArray[158] = 12592;
            OrderRegisterArray[159] = 0;
            OrderRegisterArray[160] = 0;
            OrderRegisterArray[161] = 16190;
            OrderRegisterArray[162] = 15676;
            OrderRegisterArray[163] = 0;
            OrderRegisterArray[164] = 0;
            OrderRegisterArray[165] = 16190;
            OrderRegisterArray[166] = 15676;
            OrderRegisterArray[167] = 0;
            OrderRegisterArray[168] = 0;
            OrderRegisterArray[169] = 16190;
            OrderRegisterArray[170] = 15676;
            OrderRegisterArray[171] = 0;
            OrderRegisterArray[172] = 0;
            OrderRegisterArray[173] = 16190;
            OrderRegisterArray[174] = 15676;
            OrderRegisterArray[175] = 0;
        }

        /// <summary>
        /// Returns the first three words of the chosen bank as six little-endian bytes. GLOBAL
        /// takes global words 0..2 in natural order, not the swapped order of GetGlobalRegBytes. A
        /// null or unmatched type returns six zero bytes.
        /// </summary>
        public byte[] GetBPRegBytes(string type)
        {
            byte[] result = new byte[6];
            if (type == R)
            {
                result[0] = (byte)(RedProperty.RegisterArray[0]);
                result[1] = (byte)(RedProperty.RegisterArray[0] >> 8);
                result[2] = (byte)(RedProperty.RegisterArray[1]);
                result[3] = (byte)(RedProperty.RegisterArray[1] >> 8);
                result[4] = (byte)(RedProperty.RegisterArray[2]);
                result[5] = (byte)(RedProperty.RegisterArray[2] >> 8);
            }
            else if (type == G)
            {
                result[0] = (byte)(GreenProperty.RegisterArray[0]);
                result[1] = (byte)(GreenProperty.RegisterArray[0] >> 8);
                result[2] = (byte)(GreenProperty.RegisterArray[1]);
                result[3] = (byte)(GreenProperty.RegisterArray[1] >> 8);
                result[4] = (byte)(GreenProperty.RegisterArray[2]);
                result[5] = (byte)(GreenProperty.RegisterArray[2] >> 8);
            }
            else if (type == B)
            {
                result[0] = (byte)(BlueProperty.RegisterArray[0]);
                result[1] = (byte)(BlueProperty.RegisterArray[0] >> 8);
                result[2] = (byte)(BlueProperty.RegisterArray[1]);
                result[3] = (byte)(BlueProperty.RegisterArray[1] >> 8);
                result[4] = (byte)(BlueProperty.RegisterArray[2]);
                result[5] = (byte)(BlueProperty.RegisterArray[2] >> 8);
            }
            else if (type == GLOBAL)
            {
                result[0] = (byte)(GlobalRegisterArray[0]);
                result[1] = (byte)(GlobalRegisterArray[0] >> 8);
                result[2] = (byte)(GlobalRegisterArray[1]);
                result[3] = (byte)(GlobalRegisterArray[1] >> 8);
                result[4] = (byte)(GlobalRegisterArray[2]);
                result[5] = (byte)(GlobalRegisterArray[2] >> 8);
            }
            return result;
        }

        /// <summary>
        /// Sets bit 15 of words 0 and 1 in all three colour banks to the same value, cast to byte
        /// first. Word 2 of each bank and the global bank are not touched.
        /// </summary>
        public void ConfigBPRegValue(int value)
        {
            RedProperty.RegisterArray[0] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[0], 15, 15, (byte)value);
            RedProperty.RegisterArray[1] = UShortOperation.SetBitsValue(RedProperty.RegisterArray[1], 15, 15, (byte)value);

            GreenProperty.RegisterArray[0] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[0], 15, 15, (byte)value);
            GreenProperty.RegisterArray[1] = UShortOperation.SetBitsValue(GreenProperty.RegisterArray[1], 15, 15, (byte)value);

            BlueProperty.RegisterArray[0] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[0], 15, 15, (byte)value);
            BlueProperty.RegisterArray[1] = UShortOperation.SetBitsValue(BlueProperty.RegisterArray[1], 15, 15, (byte)value);

        }

        #endregion

        #region SecondGroup

        /// <summary>
        /// Eight bytes: three blue words, then the low 16 bits of Tvsync_dead.
        /// </summary>
        public int SecondDataLen
        {
            get
            {
                return 8;
            }
        }

        public int SecondStartIndex
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Offset of the second group inside the scan-board buffer that ToArray and FromArray use.
        /// </summary>
        public int SecondRegisterAddr
        {
            get
            {
                return 234;
            }
        }


        /// <summary>
        /// Blue words 0..2 go low byte first into bytes 0..5, and Tvsync_dead fills bytes 6..7.
        /// That puts them at 240..241 of the buffer when placed at 234.
        /// </summary>
        public byte[] GetSecondGroupBytes()
        {
            byte[] result = new byte[]
            {
                (byte)(BlueProperty.RegisterArray[0]), (byte)(BlueProperty.RegisterArray[0] >> 8),
                (byte)(BlueProperty.RegisterArray[1]), (byte)(BlueProperty.RegisterArray[1] >> 8)
                ,(byte)(BlueProperty.RegisterArray[2]), (byte)(BlueProperty.RegisterArray[2] >> 8),
                (byte)(Tvsync_dead),(byte)((Tvsync_dead) >> 8)
            };
            return result;
        }


        public bool FromSecondGroupBytes(byte[] data)
        {
            // Only null is rejected. An array shorter than 8 bytes throws IndexOutOfRangeException
            // when indexed. Tvsync_dead comes back as an unsigned 16-bit value from 0 to 65535.
            if (data == null) { return false; }
            BlueProperty.RegisterArray[0] = (UInt16)(data[0] + (data[1] << 8));
            BlueProperty.RegisterArray[1] = (UInt16)(data[2] + (data[3] << 8));
            BlueProperty.RegisterArray[2] = (UInt16)(data[4] + (data[5] << 8));
            Tvsync_dead = ((data[7] << 8) + data[6]);
            return true;
        }

        #endregion

        #region ThirdGroup

        public int ThirdDataLen
        {
            get
            {
                return 8;
            }
        }

        public int ThirdDataStartIndex
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Offset of the third group inside the scan-board buffer. Its bytes 6..7 land at 119..120,
        /// where ToArray also writes Tgclktotal.
        /// </summary>
        public int ThirdRegisterAddr
        {
            get
            {
                return 113;
            }
        }

        /// <summary>
        /// Red words 0..2 go low byte first into bytes 0..5, and the low 16 bits of Tgclktotal fill
        /// bytes 6..7.
        /// </summary>
        public byte[] GetThirdGroupBytes()
        {
            byte[] result = new byte[]
            {
                (byte)(RedProperty.RegisterArray[0]), (byte)(RedProperty.RegisterArray[0] >> 8),
                (byte)(RedProperty.RegisterArray[1]), (byte)(RedProperty.RegisterArray[1] >> 8) ,
                (byte)(RedProperty.RegisterArray[2]), (byte)(RedProperty.RegisterArray[2] >> 8),
                (byte)(Tgclktotal),(byte)((Tgclktotal) >> 8)
            };
            return result;
        }

        public bool FromThirdGroupBytes(byte[] data)
        {
            // As with the second group, only null is rejected. Input shorter than 8 bytes throws
            // on indexing.
            if (data == null) { return false; }
            RedProperty.RegisterArray[0] = (UInt16)(data[0] + (data[1] << 8));
            RedProperty.RegisterArray[1] = (UInt16)(data[2] + (data[3] << 8));
            RedProperty.RegisterArray[2] = (UInt16)(data[4] + (data[5] << 8));
            Tgclktotal = ((data[7] << 8) + data[6]);
            return true;
        }

        #endregion

        #region  Fourth

        public int FourthDataLen
        {
            get
            {
                return 8;
            }
        }

        public int FourthStartIndex
        {
            get
            {
                return 8;
            }
        }

        /// <summary>
        /// Offset of the fourth group inside the scan-board buffer. Its six bytes occupy 245..250,
        /// clear of the second group's 234..241.
        /// </summary>
        public int FourthRegisterAddr
        {
            get
            {
                return 245;
            }
        }


        /// <summary>
        /// Only six bytes, green words 0..2. Unlike the second and third groups, no timing value is
        /// appended.
        /// </summary>
        public byte[] GetFourthGroupBytes()
        {
            byte[] result = new byte[]
            {
                (byte)(GreenProperty.RegisterArray[0]), (byte)(GreenProperty.RegisterArray[0] >> 8),
                (byte)(GreenProperty.RegisterArray[1]), (byte)(GreenProperty.RegisterArray[1] >> 8),
                (byte)(GreenProperty.RegisterArray[2]), (byte)(GreenProperty.RegisterArray[2] >> 8)
            };
            return result;
        }

        public bool FromFourthGroupBytes(byte[] data)
        {
            // Reads bytes 0..5 only, so input of six bytes is enough, and shorter input throws on
            // indexing.
            if (data == null) { return false; }
            GreenProperty.RegisterArray[0] = (UInt16)(data[0] + (data[1] << 8));
            GreenProperty.RegisterArray[1] = (UInt16)(data[2] + (data[3] << 8));
            GreenProperty.RegisterArray[2] = (UInt16)(data[4] + (data[5] << 8));
            return true;
        }

        #endregion

        #region ICurrentGainChip 成员
        /// <summary>
        /// Each gain setter casts its int to byte, so 256 stores 0 and 300 stores 44. XmlIgnore
        /// keeps these properties out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        public int RedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }

            set
            {
                RedProperty.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get
            {
                return GreenProperty.CurrentGain;
            }

            set
            {
                GreenProperty.CurrentGain = (byte)value;
            }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get
            {
                return BlueProperty.CurrentGain;
            }

            set
            {
                BlueProperty.CurrentGain = (byte)value;
            }
        }


        /// <summary>
        /// Reads and writes the red channel's CurrentGain, the same storage as RedGain.
        /// </summary>
        [XmlIgnore]
        public int VRedGain
        {
            get
            {
                return RedProperty.CurrentGain;
            }

            set
            {
                RedProperty.CurrentGain = (byte)value;
            }
        }


        [XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain
        {
            get { return false; }
        }

        private int _gainMappingScale = 0;
        [XmlIgnore]
        public int GainMappingScale
        {
            get
            {
                return _gainMappingScale;
            }
            set
            {
                _gainMappingScale = value;
            }
        }
        /// <summary>
        /// Set in the constructor and replaceable through the setter. GetDefaultGain and
        /// GetStepCurrentGain use it without a null check, while GetGainRange returns zeros when it
        /// is null.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Builds 64 steps keyed 0..63, each with a register value equal to its step. The gain of
        /// step i is (12.5 + 1.389 × i) / 100. Step 0 gives 0.125, step 27 about 0.500 and step 63
        /// about 1.000.
        /// </summary>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo currentGain = new CurrentGainStepInfo();

            currentGain.TotalStep = 64;
            for (int i = 0; i < currentGain.TotalStep; i++)
            {
                RegistorGainMapping gainStepMapping = new RegistorGainMapping();
                gainStepMapping.RegistorValue = (byte)i;
                gainStepMapping.CurrentGain = (12.5f + i * 1.389f) / 100f;
                currentGain.GainStepMapping.Add(i, gainStepMapping);
            }

            return currentGain;
        }

        /// <summary>
        /// current = 0.6 × gain × 24 × 1000 / resistance. Example: gain 0.5 with resistance 1000
        /// gives 7.2. A resistance of 0 gives infinity or NaN under float division, not an
        /// exception.
        /// </summary>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            float result = 0;
            result = 0.6f * currentGain * 24f * 1000f / resitanceValue;
            return result;
        }

        /// <summary>
        /// Inverse of GetCurrentFromGain: current × resistance / 14400. Current 7.2 with resistance
        /// 1000 gives back 0.5.
        /// </summary>
        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            float result = 0;
            result = current * resitanceValue / (0.6f * 24f * 1000f);
            return result;
        }

        /// <summary>
        /// Always reports step 27 and looks up its register value and gain in the current table.
        /// With the built-in table, that is register 27 and a gain of about 0.500.
        /// </summary>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0;
            defalutStep = 27;
            RegistorGainMapping gainStepMapping = this._currentGainStepInfo.GainStepMapping[defalutStep];
            registorValue = gainStepMapping.RegistorValue;
            currentGain = gainStepMapping.CurrentGain;
        }

        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // diff is 64 divided by TotalStep, which is 1 for the built-in 64-step table, so the
            // step equals the register value. The step is then capped at TotalStep - 1. Example:
            // register 70 gives step 63 and a gain of about 1.000, and register 27 gives step 27.
            int diff = 64 / this._currentGainStepInfo.TotalStep;
            step = registorValue / diff;

            if (step > this._currentGainStepInfo.TotalStep - 1)
            {
                step = this._currentGainStepInfo.TotalStep - 1;
            }
            currentGain = this._currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        public void GetGainRange(out float maxGain, out float minGain)
        {
            maxGain = 0;
            minGain = 0;
            if (_currentGainStepInfo != null)
            {
                // Minimum and maximum come from keys 0 and TotalStep - 1. With the built-in table
                // they are 0.125 and about 1.000.
                int maxStep = this._currentGainStepInfo.TotalStep;
                minGain = this._currentGainStepInfo.GainStepMapping[0].CurrentGain;
                maxGain = this._currentGainStepInfo.GainStepMapping[maxStep - 1].CurrentGain;
            }
        }
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // One command carries the whole 640-byte block from GetSpecialGroupBytes, addressed
            // with high part 0x1b00 and low part 0 and tagged BPAndDCData. The block is built at
            // call time, so it reflects the register banks as they are at that moment.
            List<RegisterCmdInfo> sendCmds = new List<RegisterCmdInfo>(){
                  new RegisterCmdInfo(){
                  Address=new ChipCommonData.RegisterAddress(){HightAddress=0x1b00,LowAddress=00},
                  RegisterData=GetSpecialGroupBytes(),
                  RegisterType=RegisterGroupType.BPAndDCData,
                }
            };
            return sendCmds;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            List<ScanParamRegisterReadCmd> result = new List<ScanParamRegisterReadCmd>(){
                 new ScanParamRegisterReadCmd(){
                     // The read length is SpecialDataLen, matching the 640 bytes that the send
                     // command writes to the same address.
                     ReadParamDataLength=SpecialDataLen,
                    Address=new Common.RegisterAddress(){HightAddress=0x1B00,LowAddress=0}
            }
            };
            return null;
        }
        #endregion
    }
}
