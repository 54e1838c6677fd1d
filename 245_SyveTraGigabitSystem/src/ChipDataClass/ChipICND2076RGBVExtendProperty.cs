/*
 * Keeps the twelve register words of the ICND2076 chip type in RegisterList and exposes their bit
 * fields as byte and bool properties, so every property setter edits that one shared array in
 * place. GetSpecialGroupBytes turns the array into 8-byte frames: register bits 32 to 39, then an
 * address nibble with a 4-bit XOR checksum, then bits 0 to 31. FromSpecialGroupBytes reads such
 * frames back by position. GetSendInitRegData builds a separate 8-byte block from registers 4, 6
 * and 8 with the three remove-point current amplitudes put in. ToArray writes that block and the
 * scan board's maximum gamma value into a parameter table, and FromArray recovers only those
 * amplitudes and that gamma value. CopyTo and Clone duplicate the settings and end with a full
 * copy of the register array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.ChipDataClass
{
/// <summary>
/// Exported through MEF under the ChipBaseExtendPropey contract, so a composition container can
/// find it among the other chip property classes.
/// </summary>
[Export(typeof(ChipBaseExtendPropey))]
    public class ChipICND2076RGBVExtendProperty : ChipBaseExtendPropey, ISpecialGroupRegistor { 

        /// <summary>
        /// Unconditionally true for this chip type; no register field affects it.
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 特殊寄存器组数据长度
        /// </summary>
        public int SpecialDataLen => REG_LENGTH * 8;

        /// <summary>
        /// 特殊寄存器组地址
        /// </summary>
        public uint SpecialRegisterAddr => 0x1B000000;

        /// <summary>
        /// Count of registers that FromSpecialGroupBytes reads back; at eight bytes per frame it
        /// also gives SpecialDataLen of 96. GetSpecialGroupBytes sizes itself from
        /// RegisterList.Length instead, so the two sizes agree only while the array keeps its 12
        /// entries.
        /// </summary>
        public readonly int REG_LENGTH = 12;

        /// <summary>
        /// 12个寄存器一组
        /// </summary>
        public UInt64[] RegisterList { get; set; } = new UInt64[] { 133630657028UL , 137975824416UL , 19988224UL , 64424607744UL,// reg0~reg3
                                      1108412400UL , 77292683776UL ,//reg4、reg5
                                      1108871152UL , 77292683776UL ,//reg6、reg7
                                      1108871152UL , 77292683776UL ,// reg8、reg9
                                      16904UL,0UL
                                    };
        /// <summary>
        /// Kept outside RegisterList. GetSendInitRegData writes it into bits 19..15 of a copy of
        /// register 4, and its low 5 bits go into the init block, so only 0..31 is carried.
        /// </summary>
        public byte RRemovePointCurrentAmplitude { get; set; } = 2;

        /// <summary>
        /// Green counterpart of the red remove-point amplitude, applied to a copy of register 6;
        /// default 16.
        /// </summary>
        public byte GRemovePointCurrentAmplitude { get; set; } = 16;

        /// <summary>
        /// Blue counterpart, applied to a copy of register 8; default 16.
        /// </summary>
        public byte BRemovePointCurrentAmplitude { get; set; } = 16;

        public ChipICND2076RGBVExtendProperty()
        {
            // Clone builds through this constructor, so a clone gets this chip type and the
            // default register values before CopyTo overwrites them.
            base.ChipType = ChipType.ICND2076;
        }

        #region GetSpecialGroupBytes

        /// <summary>
        /// 获取特殊寄存器组字节流
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes() {
            // Eight bytes per register, sized from the live array; with 12 registers this gives 96
            // bytes, equal to SpecialDataLen.
            byte[] allData = new byte[RegisterList.Length * 8];
            for(int i=0;i< RegisterList.Length;i++) {
                // The array index doubles as the register address written into the frame's address
                // nibble, so the order of RegisterList is the order of addresses.
                byte[] data = GetSendDataBytes(i,RegisterList[i]);
                // Frame i fills bytes i*8 to i*8+7; for example, register 5 lands in bytes 40..47.
                Array.Copy(data, 0, allData, i * 8, data.Length);
            }
            return allData;
        }

        /// <summary>
        /// Returns false and leaves the registers unchanged when data is null or shorter than 96
        /// bytes. A longer array is accepted, and bytes past the twelfth frame are ignored.
        /// </summary>
        public bool FromSpecialGroupBytes(byte[] data) {
            if(data==null|| data.Length < REG_LENGTH*8) {
                return false;
            }
            for (int i = 0; i < REG_LENGTH; i++) {
                // Reverses the frame layout for bits 0..39: byte 0 gives bits 32..39, bytes 2..3
                // give bits 16..31 low byte first, and bytes 4..5 give bits 0..15. Byte 1 (address
                // and checksum) and bytes 6..7 are not read, so frames are placed by position and
                // bits above 39 become zero. For example, bytes 0x01, any, 0x34, 0x12, 0x78, 0x56
                // give 0x0112345678.
                RegisterList[i] = (UInt64)data[i * 8] << 32 
                                        | ((UInt64)data[i * 8 + 3] << 8 | data[i * 8 + 2]) << 16|
                                        ((UInt64)data[i * 8 + 5] << 8 | data[i * 8 + 4]);


            }
            return true;
        }
        #endregion

        #region 有用的方法

        /// <summary>
        /// 获取数据
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="regData"></param>
        /// <returns></returns>
        private byte[] GetSendDataBytes(int regAddr, UInt64 regData) {
            // Bytes 6 and 7 are left zero; only bytes 0..5 carry address and data.
            byte[] data = new byte[8];
            // Takes bits 32..47 of the register; only the low byte of this word survives the masks
            // below.
            ushort tmpData = (ushort)(regData >> 32);
            // Clears bits 8..11 and puts the address there. For example, a top word of 0x3F1F with
            // address 4 gives 0x301F | 0x400 = 0x341F.
            tmpData = (ushort)((tmpData & 0xF0FF) | (regAddr << 8));
            // Keeps only the low 12 bits, so register bits 40 and up are dropped and the high
            // nibble of byte 1 is left free for the checksum. Continuing the example, 0x341F
            // becomes 0x041F, so byte 0 is 0x1F and byte 1 is 0x04.
            tmpData = (ushort)(tmpData & 0x0fff);
            data[0] = (byte)(tmpData);
            data[1] = (byte)(tmpData >> 8);

            // Bits 16..31 go into bytes 2..3, low byte first.
            tmpData = (ushort)(regData >> 16);
            data[2] = (byte)(tmpData);
            data[3] = (byte)(tmpData >> 8);

            // Bits 0..15 go into bytes 4..5, low byte first.
            tmpData = (ushort)(regData & 0xffff);
            data[4] = (byte)(tmpData);
            data[5] = (byte)(tmpData >> 8);

            // Computed while byte 1's high nibble is still zero, so the checksum covers the
            // address and data but not itself. The zero bytes 6..7 add nothing, so the value
            // matches CaculateCheckSum for the same address and register.
            byte checkSum = CaculatrCheckSum(data);

            // Keeps the address in the low nibble and puts the checksum in the high nibble;
            // checksum 0xA with address 4 gives byte 1 = 0xA4.
            data[1] = (byte)((data[1] & 0xf) | (checkSum << 4));
            return data;
        }
        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte CaculatrCheckSum(byte[] data) {
            // The result is the XOR of every nibble in the array, so it always fits in 4 bits
            // (0..15). Null and empty arrays both yield 0. For example, {0x12, 0x03} gives
            // (1^2)^(0^3) = 3^3 = 0.
            byte checkSum = 0;
            if (data == null) {
                return checkSum;
            }

            for (int i = 0; i < data.Length; i++) {
                // Folds each byte's high nibble onto its low nibble and XORs that into the running
                // value.
                checkSum ^= (byte)((data[i] & 0x0f) ^ ((data[i] & 0xf0) >> 4));
            }

            return checkSum;
        }
        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="regAddr"></param>
        /// <param name="regData"></param>
        /// <returns></returns>
        public int CaculateCheckSum(int regAddr, UInt64 regData) {
            // Builds the same first six bytes that GetSendDataBytes builds, so the returned value
            // (0..15, as int) equals the nibble that a frame for this address and value would
            // carry in byte 1.
            byte[] data = new byte[6];
            ushort tmpData = (ushort)(regData >> 32);
            tmpData = (ushort)((tmpData & 0xF0FF) | (regAddr << 8));
            tmpData = (ushort)(tmpData & 0x0fff);
            data[0] = (byte)(tmpData);
            data[1] = (byte)(tmpData >> 8);

            tmpData = (ushort)(regData >> 16);
            data[2] = (byte)(tmpData);
            data[3] = (byte)(tmpData >> 8);

            tmpData = (ushort)(regData & 0xffff);
            data[4] = (byte)(tmpData);
            data[5] = (byte)(tmpData >> 8);

            byte checkSum = CaculatrCheckSum(data);

            return checkSum;
        }
        /// <summary>
        /// 获取要设置的初始化信息
        /// </summary>
        public byte[] GetSendInitRegData() {
            // Bytes 0..1 hold the G word, bytes 2..3 the B word, and bytes 5..6 the R word; bytes
            // 4 and 7 stay zero.
            byte[] data = new byte[8];
            // Local copies: the remove-point amplitudes change only these copies, so RegisterList
            // and the CurrentAmplitude properties keep their own bits 19..15.
            UInt64 reg4 = RegisterList[4];
            UInt64 reg6 = RegisterList[6];
            UInt64 reg8 = RegisterList[8];

            // 2.更新全局变量的寄存器
             reg4 = UlongOperation.SetBitsValue(reg4, 19, 15, RRemovePointCurrentAmplitude);
            // The same 19..15 field that GCurrentAmplitude uses, here filled with the remove-point
            // amplitude before the checksum is taken.
            UInt64 reg6GP = UlongOperation.SetBitsValue(reg6, 19, 15, GRemovePointCurrentAmplitude);
            UInt64 reg8BP = UlongOperation.SetBitsValue(reg8, 19, 15, BRemovePointCurrentAmplitude);
            //// 3.计算校验和
            byte checkSumRP = (byte)CaculateCheckSum(4, reg4);
            // Each checksum is the one a frame for address 4, 6 or 8 would carry after the
            // substitution, so it must be computed after the SetBitsValue calls above.
            byte checkSumGP = (byte)CaculateCheckSum(6, reg6GP);
            byte checkSumBP = (byte)CaculateCheckSum(8, reg8BP);
            // Amplitude low 5 bits go in bits 0..4 and the 4-bit checksum in bits 5..8. For
            // example, R = 2 with checksum 0xB gives 2 | 0x160 = 0x162, sent as bytes 0x62 and
            // 0x01.
            ushort regData4Para = (ushort)((RRemovePointCurrentAmplitude & 0x1f)| (checkSumRP << 5));
            ushort regData6Para = (ushort)((GRemovePointCurrentAmplitude & 0x1f) | (checkSumGP << 5));
            ushort regData8Para = (ushort)((BRemovePointCurrentAmplitude & 0x1f) | (checkSumBP << 5));
            //// 4.数据整理
            data[0] = (byte)((regData6Para >> 0) & 0xff);
            // The high byte holds only bit 8, the checksum's top bit, so it is 0 or 1.
            data[1] = (byte)((regData6Para >> 8) & 0xff);

            // The B word for register 8 takes bytes 2..3.
            data[2] = (byte)((regData8Para >> 0) & 0xff);
            data[3] = (byte)((regData8Para >> 8) & 0xff);

            // The R word goes to bytes 5..6, which skips byte 4; ToArray copies bytes 0..6, so the
            // zero byte 4 lands at table offset 110.
            data[5] = (byte)((regData4Para >> 0) & 0xff);
            data[6] = (byte)((regData4Para >> 8) & 0xff);
            return data;
        }
        #endregion


        #region 高级模式参数

        /// <summary>
        /// rB暗场消隐强度
        /// </summary>
        public byte RShadowEliminationLevel {
            get{
                // The 14..10 field of register 4 is stored inverted. Levels 0..31 map to field
                // values 31..0; level 5 stores 26, and reading 26 returns 5.
                return (byte)(31- UlongOperation.GetBitsValue(RegisterList[4], 14, 10));
            }

            set{
                // Stores 31 minus the level, so the inversion matches the getter.
                RegisterList[4] = UlongOperation.SetBitsValue(RegisterList[4], 14, 10, (UInt64)(31-value));
                 
            }
        }

        /// <summary>
        /// gG暗场消隐强度
        /// </summary>
        public byte GShadowEliminationLevel {

            get
            {
                // Same inverted 5-bit field, in register 6 for green.
                return (byte)(31 - UlongOperation.GetBitsValue(RegisterList[6], 14, 10));
            }

            set
            {
                RegisterList[6] = UlongOperation.SetBitsValue(RegisterList[6], 14, 10, (UInt64)(31 - value));

            }
        }

        /// <summary>
        /// bB暗场消隐强度
        /// </summary>
        public byte BShadowEliminationLevel {

            get
            {
                // Same inverted 5-bit field, in register 8 for blue.
                return (byte)(31 - UlongOperation.GetBitsValue(RegisterList[8], 14, 10));
            }

            set
            {
                RegisterList[8] = UlongOperation.SetBitsValue(RegisterList[8], 14, 10, (UInt64)(31 - value));

            }
        }

        /// <summary>
        /// rB消隐时间
        /// </summary>
        public byte RShadowEliminationTime
        {

            get
            {
                // Bits 34..30 of register 4, stored as given (0..31). They straddle the 32-bit
                // boundary, so they travel partly in frame byte 0.
                return (byte)UlongOperation.GetBitsValue(RegisterList[4], 34, 30);
            }

            set
            {
                RegisterList[4] = UlongOperation.SetBitsValue(RegisterList[4], 34, 30, value);

            }
        }

        /// <summary>
        /// gG消隐时间
        /// </summary>
        public byte GShadowEliminationTime
        {
            get
            {
                // Bits 34..30 of register 6 for green.
                return (byte)UlongOperation.GetBitsValue(RegisterList[6], 34, 30);
            }

            set
            {
                RegisterList[6] = UlongOperation.SetBitsValue(RegisterList[6], 34, 30, value);

            }
        }

        /// <summary>
        /// 灰阶均一性
        /// </summary>
        public byte LowAshuniformity
        {
            get
            {
                // A 2-bit field, bits 21..20 of register 2, so 0..3.
                return (byte)UlongOperation.GetBitsValue(RegisterList[2], 21, 20);
            }

            set
            {
                RegisterList[2] = UlongOperation.SetBitsValue(RegisterList[2], 21, 20, value);

            }
        }

        public byte BShadowEliminationTime
        {
            get
            {
                // Bits 34..30 of register 8 for blue.
                return (byte)UlongOperation.GetBitsValue(RegisterList[8], 34, 30);
            }

            set
            {
                RegisterList[8] = UlongOperation.SetBitsValue(RegisterList[8], 34, 30, value);

            }
        }
        /// <summary>
        /// r偏移
        /// </summary>
        public byte RLowGrayOffset
        {
            get
            {
                // Bits 23..20 of register 5, a 4-bit field (0..15). Registers 5, 7 and 9 hold the
                // R, G and B versions of the low-gray fields.
                return (byte)UlongOperation.GetBitsValue(RegisterList[5], 23, 20);
            }

            set
            {
                RegisterList[5] = UlongOperation.SetBitsValue(RegisterList[5], 23, 20, value);

            }
        }

        /// <summary>
        /// gG偏移
        /// </summary>
        public byte GLowGrayOffset
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[7], 23, 20);
            }

            set
            {
                RegisterList[7] = UlongOperation.SetBitsValue(RegisterList[7], 23, 20, value);

            }
        }

        /// <summary>
        /// bB偏移
        /// </summary>
        public byte BLowGrayOffset
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[9], 23, 20);
            }

            set
            {
                RegisterList[9] = UlongOperation.SetBitsValue(RegisterList[9], 23, 20, value);

            }
        }

        /// <summary>
        /// 行补偿时间r
        /// </summary>
        public byte RFirstLineDarkCompsentionTime
        {
            get
            {
                // Bits 29..25 of register 4; registers 4, 6 and 8 carry the R, G and B versions of
                // the timing and amplitude fields.
                return (byte)UlongOperation.GetBitsValue(RegisterList[4], 29, 25);
            }

            set
            {
                RegisterList[4] = UlongOperation.SetBitsValue(RegisterList[4], 29, 25, value);

            }
        }

        /// <summary>
        /// 行补偿时间g
        /// </summary>
        public byte GFirstLineDarkCompsentionTime
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[6], 29, 25);
            }

            set
            {
                RegisterList[6] = UlongOperation.SetBitsValue(RegisterList[6], 29, 25, value);

            }
        }

        /// <summary>
        /// 行补偿时间b
        /// </summary>
        public byte BFirstLineDarkCompsentionTime
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[8], 29, 25);
            }

            set
            {
                RegisterList[8] = UlongOperation.SetBitsValue(RegisterList[8], 29, 25, value);

            }
        }
 
        /// <summary>
        /// 行补偿  R
        /// </summary>
        public byte RLowGrayFirstLineDarkCompsention
        {
            get
            {
                // Bits 9..5 of register 5, sitting just above the fine-tuning field at bits 4..0.
                return (byte)UlongOperation.GetBitsValue(RegisterList[5], 9, 5);
            }

            set
            {
                RegisterList[5] = UlongOperation.SetBitsValue(RegisterList[5], 9, 5, value);

            }
        }

        /// <summary>
        /// 行补偿  G
        /// </summary>
        public byte GLowGrayFirstLineDarkCompsention
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[7], 9, 5);
            }
            set
            {
                RegisterList[7] = UlongOperation.SetBitsValue(RegisterList[7], 9, 5, value);

            }
        }

        /// <summary>
        /// 行补偿  B
        /// </summary>
        public byte BLowGrayFirstLineDarkCompsention
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[9], 9, 5);
            }

            set
            {
                RegisterList[9] = UlongOperation.SetBitsValue(RegisterList[9], 9, 5, value);
            }
        }

        /// <summary>
        /// 行补偿微调  R
        /// </summary>
        public byte RLowGrayFirstLineDarkCompsentionFineTuning
        {
            get
            {
                // Bits 4..0 of register 5, paired with the coarse value at bits 9..5.
                return (byte)UlongOperation.GetBitsValue(RegisterList[5], 4, 0);
            }

            set
            {
                RegisterList[5] = UlongOperation.SetBitsValue(RegisterList[5], 4, 0, value);

            }
        }

        /// <summary>
        /// 行补偿微调  G
        /// </summary>
        public byte GLowGrayFirstLineDarkCompsentionFineTuning
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[7], 4, 0);
            }
            set
            {
                RegisterList[7] = UlongOperation.SetBitsValue(RegisterList[7], 4, 0, value);

            }
        }

        /// <summary>
        /// 行补偿微调  B
        /// </summary>
        public byte BLowGrayFirstLineDarkCompsentionFineTuning
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[9], 4, 0);
            }

            set
            {
                RegisterList[9] = UlongOperation.SetBitsValue(RegisterList[9], 4, 0, value);

            }
        }

        /// <summary>
        /// 行补偿使能 R
        /// </summary>
        public bool RLowGrayFirstLineDarkCompsentionEn
        {

            get
            {
                // Bits 0, 1 and 2 of register 11 are the R, G and B enables; bit 3 is
                // IsAdvancedMode.
                return UlongOperation.GetBitsValue(RegisterList[11], 0, 0) == 1 ? true : false;
            }

            set
            {
                // Writes 1 or 0 into bit 0 only, leaving the other enables and the mode bit
                // unchanged.
                if (value)
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 0, 0,1);
                }
                else
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// 行补偿使能 G
        /// </summary>
        public bool GLowGrayFirstLineDarkCompsentionEn
        {

            get
            {
                // Bit 1 of register 11 for green.
                return UlongOperation.GetBitsValue(RegisterList[11], 1, 1) == 1 ? true : false;
            }

            set
            {
                if (value)
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 1, 1, 1);
                }
                else
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 1, 1, 0);
                }
            }
        }

        /// <summary>
        /// 行补偿使能 B
        /// </summary>
        public bool BLowGrayFirstLineDarkCompsentionEn
        {

            get
            {
                // Bit 2 of register 11 for blue.
                return UlongOperation.GetBitsValue(RegisterList[11], 2, 2) == 1 ? true : false;
            }

            set
            {
                if (value)
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 2, 2, 1);
                }
                else
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 2, 2, 0);
                }
            }

        }


        /// <summary>
        /// 耦合优化模式 三种消隐模式使能，多次消隐有效
        /// </summary>
        public bool CouplingAdjustEnhacneModeEn
        {
            set
            {
                if (value)
                {
                    // Bit 17 of register 3.
                    RegisterList[3] = UlongOperation.SetBitsValue(RegisterList[3], 17, 17, 1);
                }
                else
                {
                    RegisterList[3] = UlongOperation.SetBitsValue(RegisterList[3], 17, 17, 0);
                }
            }

            get
            {
                return UlongOperation.GetBitsValue(RegisterList[3], 17, 17) == 1 ? true : false;
            }
        }

        /// <summary>
        /// 耦合优化1
        /// </summary>
        public byte CouplingOptimizationOne
        {
            get
            {
                // Bits 39..32 of register 1, the top byte a frame carries. The GclkNumPerScan
                // setter lowers this value when it exceeds the new count.
                return (byte)UlongOperation.GetBitsValue(RegisterList[1], 39, 32);
            }

            set
            {
                RegisterList[1] = UlongOperation.SetBitsValue(RegisterList[1], 39, 32, value);

            }
        }

        /// <summary>
        /// 耦合优化2 R
        /// </summary>
        public bool RCouplingOptimizationTwoEn
        {
            get
            {
                // Register 10 holds one enable bit per colour: bit 20 for R, bit 12 for G, bit 4
                // for B.
                return UlongOperation.GetBitsValue(RegisterList[10], 20, 20) == 1 ? true : false;
            }

            set
            {
                // Maps the bool to 1 or 0 before writing the single bit.
                RegisterList[10] = UlongOperation.SetBitsValue(RegisterList[10], 20, 20, value?1UL:0);

            }
        }

        /// <summary>
        /// 耦合优化2 G
        /// </summary>
        public bool GCouplingOptimizationTwoEn
        {
            get
            {
                return UlongOperation.GetBitsValue(RegisterList[10], 12, 12) == 1 ? true : false;
            }

            set
            {
                RegisterList[10] = UlongOperation.SetBitsValue(RegisterList[10], 12, 12, value?1UL:0);

            }
        }
        /// <summary>
        /// 耦合优化2 B
        /// </summary>
        public bool BCouplingOptimizationTwoEn
        {
            get
            {
                return UlongOperation.GetBitsValue(RegisterList[10], 4, 4) == 1 ? true : false;
            }

            set
            {
                RegisterList[10] = UlongOperation.SetBitsValue(RegisterList[10], 4, 4, value ? 1UL : 0);

            }
        }


        /// <summary>
        /// 耦合优化2 R
        /// </summary>
        public byte RCouplingOptimizationTwo
        {
            get
            {
                // Bits 4..0 of register 4, the 5-bit value whose enable lives in register 10.
                return (byte)UlongOperation.GetBitsValue(RegisterList[4], 4, 0);
            }

            set
            {
                RegisterList[4] = UlongOperation.SetBitsValue(RegisterList[4], 4, 0, value);

            }
        }

        /// <summary>
        /// 耦合优化2 G
        /// </summary>
        public byte GCouplingOptimizationTwo
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[6], 4, 0);
            }

            set
            {
                RegisterList[6] = UlongOperation.SetBitsValue(RegisterList[6], 4, 0, value);

            }
        }
        /// <summary>
        /// 耦合优化2 B
        /// </summary>
        public byte BCouplingOptimizationTwo
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[8], 4, 0);
            }

            set
            {
                RegisterList[8] = UlongOperation.SetBitsValue(RegisterList[8], 4, 0, value);

            }
        }

        /// <summary>
        /// 缓启 R
        /// </summary>
        public byte RSlowlyOpen
        {
            get
            {
                // Bits 13..10 of register 5, a 4-bit field (0..15).
                return (byte)UlongOperation.GetBitsValue(RegisterList[5], 13, 10);
            }

            set
            {
                RegisterList[5] = UlongOperation.SetBitsValue(RegisterList[5], 13, 10, value);

            }
        }

        /// <summary>
        /// 缓启 G
        /// </summary>
        public byte GSlowlyOpen
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[7], 13, 10);
            }

            set
            {
                RegisterList[7] = UlongOperation.SetBitsValue(RegisterList[7], 13, 10, value);

            }
        }
        /// <summary>
        /// 缓启 B
        /// </summary>
        public byte BSlowlyOpen
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[9], 13, 10);
            }

            set
            {
                RegisterList[9] = UlongOperation.SetBitsValue(RegisterList[9], 13, 10, value);

            }
        }


        /// <summary>
        /// 拐点处电压 R
        /// </summary>
        public byte RKneePointVoltage
        {
            get
            {
                // A 2-bit field, bits 15..14 of register 5, so 0..3.
                return (byte)UlongOperation.GetBitsValue(RegisterList[5], 15, 14);
            }
            set
            {
                RegisterList[5] = UlongOperation.SetBitsValue(RegisterList[5], 15, 14, value);

            }
        }
        /// <summary>
        /// 拐点处电压 G
        /// </summary>
        public byte GKneePointVoltage
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[7], 15, 14);
            }
            set
            {
                RegisterList[7] = UlongOperation.SetBitsValue(RegisterList[7], 15, 14, value);

            }
        }
        /// <summary>
        /// 拐点处电压 B
        /// </summary>
        public byte BKneePointVoltage
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[9], 15, 14);
            }
            set
            {
                RegisterList[9] = UlongOperation.SetBitsValue(RegisterList[9], 15, 14, value);

            }
        }

        /// <summary>
        /// 通用电流增益  R
        /// </summary>
        public byte RCurrentGain
        {
            get
            {
                // A full byte, bits 31..24 of register 5.
                return (byte)UlongOperation.GetBitsValue(RegisterList[5], 31, 24);
            }

            set
            {
                RegisterList[5] = UlongOperation.SetBitsValue(RegisterList[5], 31, 24, value);

            }
        }

        /// <summary>
        /// 通用电流增益  G
        /// </summary>
        public byte GCurrentGain
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[7], 31, 24);
            }
            set
            {
                RegisterList[7] = UlongOperation.SetBitsValue(RegisterList[7], 31, 24, value);

            }
        }

        /// <summary>
        /// 通用电流增益  B
        /// </summary>
        public byte BCurrentGain
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[9], 31, 24);
            }

            set
            {
                RegisterList[9] = UlongOperation.SetBitsValue(RegisterList[9], 31, 24, value);

            }
        }
         
        /// <summary>
        /// 通用电流幅值 R
        /// </summary>
        public byte RCurrentAmplitude
        {
            get
            {
                // The same bits 19..15 of register 4 that GetSendInitRegData fills with
                // RRemovePointCurrentAmplitude in its copy. Only this property's value reaches
                // GetSpecialGroupBytes.
                return (byte)UlongOperation.GetBitsValue(RegisterList[4], 19, 15);
            }

            set
            {
                RegisterList[4] = UlongOperation.SetBitsValue(RegisterList[4], 19, 15, value);

            }
        }

        /// <summary>
        /// 通用电流幅值 G
        /// </summary>
        public byte GCurrentAmplitude
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[6], 19, 15);
            }
            set
            {
                RegisterList[6] = UlongOperation.SetBitsValue(RegisterList[6], 19, 15, value);

            }
        }

        /// <summary>
        /// 通用电流幅值 B
        /// </summary>
        public byte BCurrentAmplitude
        {
            get
            {
                return (byte)UlongOperation.GetBitsValue(RegisterList[8], 19, 15);
            }
            set
            {
                RegisterList[8] = UlongOperation.SetBitsValue(RegisterList[8], 19, 15, value);

            }
        }

        /// <summary>
        /// 当前模式
        /// </summary>
        public bool IsAdvancedMode
        {
            set
            {
                if (value)
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 3, 3, 1);
                }
                else
                {
                    RegisterList[11] = UlongOperation.SetBitsValue(RegisterList[11], 3, 3, 0);
                }
            }

            get
            {
                // Bit 3 of register 11.
                return UlongOperation.GetBitsValue(RegisterList[11], 3, 3)==1?true:false;
            }
        }




        /// <summary>
        /// 一行gclk数目，耦合优化一不能大于它
        /// </summary>
        public byte GclkNumPerScan
        {

            get
            {
                // Reads only bits 7..0 of register 1; the setter also mirrors the value into bits
                // 31..24.
                return (byte)UlongOperation.GetBitsValue(RegisterList[1],  7, 0);
            }

            set
            {
                RegisterList[1] = UlongOperation.SetBitsValue(RegisterList[1], 7, 0, value);
                // Writes the same value into bits 31..24, so the two copies stay equal as long as
                // changes go through this setter.
                RegisterList[1] = UlongOperation.SetBitsValue(RegisterList[1], 31, 24, value);
                //修改该值就要修改耦合优化一值
                if(CouplingOptimizationOne> value)
                {
                    // Keeps CouplingOptimizationOne no larger than the new count. For example,
                    // with CouplingOptimizationOne at 100, setting 64 lowers it to 64.
                    CouplingOptimizationOne= value;
                }
            }
        }

        /// <summary>
        /// 每个Gclk对应的Scan数目
        /// </summary>
        public byte ScanCount
        {

            get
            {
                // A 6-bit field that stores the count minus one, so counts run 1..64; a stored 31
                // reads as 32.
                return (byte)(UlongOperation.GetBitsValue(RegisterList[0], 29, 24) + 1);
            }

            set
            {
                // Stores value minus one; setting 32 writes 31.
                RegisterList[0] = UlongOperation.SetBitsValue(RegisterList[0], 29, 24, (UInt64)(value-1));
            }
        }

        /// <summary>
        /// GOE周期对应的Vs脉冲数目当数目为0时，需要根据ScanCount计算改值
        /// </summary>
        public byte RefNumPerVs
        {
            get
            {
                // A 7-bit field at bits 38..32 of register 0, stored minus one, so counts run
                // 1..128. It travels in frame byte 0.
                return (byte)(UlongOperation.GetBitsValue(RegisterList[0], 38, 32) + 1);
            }
            set
            {
                RegisterList[0] = UlongOperation.SetBitsValue(RegisterList[0], 38, 32, (UInt64)(value - 1));
            }
        }
        public byte GclkFreqP
        {
            get
            {
                // Bits 4..0 of register 0, a 5-bit field.
                return (byte)UlongOperation.GetBitsValue(RegisterList[0], 4, 0);
            }
            set
            {
                RegisterList[0] = UlongOperation.SetBitsValue(RegisterList[0], 4, 0, value);
            }
        }
        public byte GclkFreqM
        {
            get
            {
                // Bits 12..8 of register 0, a 5-bit field.
                return (byte)UlongOperation.GetBitsValue(RegisterList[0], 12, 8);
            }
            set
            {
                RegisterList[0] = UlongOperation.SetBitsValue(RegisterList[0], 12, 8, value);
            }
        }
        public byte GclkFreqN
        {
            get
            {
                byte tmp = (byte)UlongOperation.GetBitsValue(RegisterList[0], 17, 16);
                // The 2-bit code 3 stands for 4, so reads return 0, 1, 2 or 4.
                if (tmp == 3) tmp = 4;
                return tmp;
            }
            set
            {
                byte valueTmp = value;
                // Any value of 3 or more stores code 3, which reads back as 4; 0..2 are stored as
                // given.
                if (valueTmp >= 4) valueTmp = 3;
                RegisterList[0] = UlongOperation.SetBitsValue(RegisterList[0], 17, 16, valueTmp);
            }
        }

        /// <summary>
        /// 失效点消隐使能
        /// </summary>
        public bool FailureEliminationEn {
            set{
                // Bit 38 of register 2, sent in frame byte 0.
                RegisterList[2] = UlongOperation.SetBitsValue(RegisterList[2],38,38,(UInt64)(value?1:0));
            }

            get {
                // Any nonzero bit reads as true.
                return UlongOperation.GetBitsValue(RegisterList[2], 38, 38) == 0 ? false : true;
            }
        }
        #endregion

        #region 重写拷贝，克隆，ToArray，FromArray
        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool CopyTo(object obj)
        {
            // Returns false without changes when there is no target.
            if(obj == null)
            {
                return false;
            }
            // Only another instance of this class (or a subclass) is accepted; anything else
            // returns false.
            if(!(obj is ChipICND2076RGBVExtendProperty))
            {
                return false;
            }

            ChipICND2076RGBVExtendProperty target = (ChipICND2076RGBVExtendProperty)obj;

            //全局消隐强度&时间
            target.RShadowEliminationLevel = this.RShadowEliminationLevel;
            // Each register-backed assignment rewrites the target's array and is then superseded
            // by the array copy at the end. The three remove-point amplitudes below live outside
            // RegisterList and depend on their own assignments.
            target.GShadowEliminationLevel = this.GShadowEliminationLevel;
            target.BShadowEliminationLevel = this.BShadowEliminationLevel;

            target.RShadowEliminationTime = this.RShadowEliminationTime;
            target.GShadowEliminationTime = this.GShadowEliminationTime;
            target.BShadowEliminationTime = this.BShadowEliminationTime;
            // 灰阶均一性
            target.LowAshuniformity=this.LowAshuniformity;

            // 黑场矫正 行补偿个数
            target.RLowGrayFirstLineDarkCompsention =this.RLowGrayFirstLineDarkCompsention;
            target.GLowGrayFirstLineDarkCompsention =this.GLowGrayFirstLineDarkCompsention;
            target.BLowGrayFirstLineDarkCompsention =this.BLowGrayFirstLineDarkCompsention;
            //黑场矫正的尾数修改
            target.RLowGrayFirstLineDarkCompsentionFineTuning =this.RLowGrayFirstLineDarkCompsentionFineTuning;
            target.GLowGrayFirstLineDarkCompsentionFineTuning =this.GLowGrayFirstLineDarkCompsentionFineTuning;
            target.BLowGrayFirstLineDarkCompsentionFineTuning =this.BLowGrayFirstLineDarkCompsentionFineTuning;
            //行补偿使能
            target.RLowGrayFirstLineDarkCompsentionEn =this.RLowGrayFirstLineDarkCompsentionEn;
            target.GLowGrayFirstLineDarkCompsentionEn =this.GLowGrayFirstLineDarkCompsentionEn;
            target.BLowGrayFirstLineDarkCompsentionEn =this.BLowGrayFirstLineDarkCompsentionEn;

            // 黑场矫正的行补偿时间
            target.RFirstLineDarkCompsentionTime =this.RFirstLineDarkCompsentionTime;
            target.GFirstLineDarkCompsentionTime =this.GFirstLineDarkCompsentionTime;
            target.BFirstLineDarkCompsentionTime =this.BFirstLineDarkCompsentionTime;
            //低灰偏移
            target.RLowGrayOffset =this.RLowGrayOffset;
            target.GLowGrayOffset =this.GLowGrayOffset;
            target.BLowGrayOffset =this.BLowGrayOffset;
            //缓启
            target.RSlowlyOpen =this.RSlowlyOpen;
            target.GSlowlyOpen =this.GSlowlyOpen;
            target.BSlowlyOpen =this.BSlowlyOpen;

            //灰阶拐点电压
            target.RKneePointVoltage =this.RKneePointVoltage;
            target.GKneePointVoltage =this.GKneePointVoltage;
            target.BKneePointVoltage =this.BKneePointVoltage;
            //耦合优化
            target.RCouplingOptimizationTwo =this.RCouplingOptimizationTwo;
            target.GCouplingOptimizationTwo =this.GCouplingOptimizationTwo;
            target.BCouplingOptimizationTwo =this.BCouplingOptimizationTwo;
            target.RCouplingOptimizationTwoEn =this.RCouplingOptimizationTwoEn;
            target.GCouplingOptimizationTwoEn =this.GCouplingOptimizationTwoEn;
            target.BCouplingOptimizationTwoEn =this.BCouplingOptimizationTwoEn;
            target.CouplingOptimizationOne =this.CouplingOptimizationOne;
            target.CouplingAdjustEnhacneModeEn=this.CouplingAdjustEnhacneModeEn;
            
            //电流
            target.RCurrentGain =this.RCurrentGain;
            target.GCurrentGain =this.GCurrentGain;
            target.BCurrentGain =this.BCurrentGain;
            target.RCurrentAmplitude = this.RCurrentAmplitude;
            target.GCurrentAmplitude = this.GCurrentAmplitude;
            target.BCurrentAmplitude = this.BCurrentAmplitude;

            //失效点消隐
            target.FailureEliminationEn=this.FailureEliminationEn;
            // These three fields are not in RegisterList, so the final array copy would not carry
            // them.
            target.RRemovePointCurrentAmplitude = this.RRemovePointCurrentAmplitude;
            target.GRemovePointCurrentAmplitude = this.GRemovePointCurrentAmplitude;
            target.BRemovePointCurrentAmplitude = this.BRemovePointCurrentAmplitude;

            //高级模式开关
            target.IsAdvancedMode=this.IsAdvancedMode;

            // Copies element by element into the target's own array, so the two objects do not
            // share registers. This also carries the fields set here with no property, such as
            // GclkNumPerScan, ScanCount, RefNumPerVs and the Gclk frequency fields. The target
            // array must be at least as long as this one.
            Array.Copy(this.RegisterList, target.RegisterList, this.RegisterList.Length);
            return true;

        }

        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            // A fresh instance of this type passes both guards in this class's CopyTo.
            ChipICND2076RGBVExtendProperty target = new ChipICND2076RGBVExtendProperty();
            if (this.CopyTo(target))
            {
                return target;
            }
            else
            {
                // Reached only if CopyTo returns false.
                return null;
            }
        }

        /// <summary>
        /// 转换为字节数组
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // The block is built from the current registers and amplitudes before the table is
            // checked.
            byte[] moduleData = this.GetSendInitRegData();
            // The table must hold at least 350 bytes; a null or shorter array returns false with
            // nothing written.
            if (data != null && data.Length > 349)
            {
                //厂商类型
                data[35] = 35;

                if (moduleData == null || moduleData.Length < 8)
                {
                    return false;
                }

                //芯片信息
                data[106] = moduleData[0];
                // Table bytes 106..112 receive block bytes 0..6: the G word at 106..107, the B
                // word at 108..109, zero at 110, and the R word at 111..112. Block byte 7 is not
                // copied.
                data[107] = moduleData[1];

               
                data[108] = moduleData[2];
                data[109] = moduleData[3];

                data[110] = moduleData[4];
                data[111] = moduleData[5];
                data[112] = moduleData[6];

                //px 最大灰度在文件1 中从93开始
                data[93] = (byte)scanProperty.MaxGammaValue;
                // Only the low 16 bits of MaxGammaValue are stored, low byte first; 4095 gives
                // 0xFF at 93 and 0x0F at 94.
                data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

                return true;
            }
            return false;
        }

        /// <summary>
        /// 从字节数组转换
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // The length must equal MaxValueInfo.MAX_PARAMETER_TABLE_LEN exactly. A null array
            // throws NullReferenceException here, since data.Length is read without a check.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            //PX中第7个字节为0，客户端中从0开始
            this.RRemovePointCurrentAmplitude = (byte)((data[111]& 0x1f)); //只是使用低5位
            // Reads the low bytes of the words ToArray wrote (R at 111, G at 106, B at 108) and
            // masks off the checksum bits. For example, 0x62 gives 2. RegisterList is not touched,
            // so register fields are not restored from the table.
            this.GRemovePointCurrentAmplitude = (byte)((data[106] & 0x1f));
            // After the amplitudes, MaxGammaValue is rebuilt from bytes 93 and 94, reversing
            // ToArray, so values up to 65535 round-trip.
            this.BRemovePointCurrentAmplitude = (byte)((data[108] & 0x1f));
            //px 最大灰度在文件1 中从93开始
            scanProperty.MaxGammaValue = data[93] | data[94] << 8;
            return true;
        }

        #endregion
    }
}
