/*
 * Holds the SM5368ND decode-chip settings and turns them into scan-board data. The
 * shadow-elimination voltage and the enhance flag share the single byte Registor. Each setter of
 * those two rebuilds the private ramTable string through UpdateCabaplity. ToArray and FromArray
 * move Registor, the repeat flag and the IC count to and from fixed offsets of a buffer of at
 * least 512 bytes. GetDecodeRamTable rebuilds ramTable, patches it for scan type and repeat
 * decoding, and stores the table and derived base addresses in the board's decode parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Serializable]
    [Export(typeof(DecodeChipParamBase))]
    public class ChipSM5368NDDecodeParam : DecodeChipParamBase
    {
        public ChipSM5368NDDecodeParam()
        {

        }

        #region 属性
        public override DecodeType DecodeChipType
        {
            get
            {
                return DecodeType.DT_SM5368ND;
            }
        }

        public override bool IsNewDecodeType
        {
            get
            {
                return true;
            }
        }

        //寄存器
        public byte Registor { get; set; } = 0x28;

        //消影电压
        public byte ShadowEliminationVoltage
        {
            get
            {
                // Masking with 0x3C keeps bits 2 to 5, and dividing by 4 moves them down to 0–15,
                // so the result runs from 1 to 16; a register of 0x28 holds 1010 there, giving 10
                // + 1 = 11.
                int tmp = (ByteOperation.GetBitsValue(Registor, 7, 0) & 0x3C) / 4 + 1;
                return (byte)tmp;

            }
            set
            {
                // This inverts the getter: 1–16 becomes 0–60 in bits 2 to 5, so 11 gives 40 =
                // 0x28. The whole byte from bit 7 to bit 0 is replaced, which is why the enhance
                // flag is merged back in at bit 1.
                int tmp = (value - 1) * 4;
                Registor = ByteOperation.SetBitsValue(
                    Registor, 7, 0, (byte)(tmp | ((ShadowEliminationEnhance ? 1 : 0) << 1)));
                UpdateCabaplity();
                NotifyPropertyChanged("ShadowEliminationVoltage");
            }
        }

        //重复译码使能位
        public bool RepeatDecodingEnable { get; set; }

        //消影增强使能位
        public bool ShadowEliminationEnhance
        {
            get
            {
                int tmp = ByteOperation.GetBitsValue(Registor, 1, 1);
                return tmp == 1 ? true : false;
            }
            set
            {
                // Only bit 1 is written, so the voltage bits keep their value; the ram table is
                // then rebuilt to match.
                Registor = ByteOperation.SetBitsValue(Registor, 1, 1, (byte)(value ? 1 : 0));
                UpdateCabaplity();
                NotifyPropertyChanged("ShadowEliminationEnhance");
            }
        }

        //单组暗线IC串联的数目
        public byte NumOfICsInSeries { get; set; }
        #endregion

        #region 方法

        public override bool CopyTo(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            if (!(obj is ChipSM5368NDDecodeParam))
            {
                return false;
            }

            ChipSM5368NDDecodeParam dest = (ChipSM5368NDDecodeParam)obj;
            // Registor is copied first, then the setters below rewrite it and rebuild dest's
            // ramTable; it is copied again last so bits 0, 6 and 7 match the source too.
            dest.Registor = Registor;
            dest.ShadowEliminationVoltage = ShadowEliminationVoltage;
            dest.RepeatDecodingEnable = RepeatDecodingEnable;
            dest.ShadowEliminationEnhance = ShadowEliminationEnhance;
            dest.Registor = Registor;
            dest.NumOfICsInSeries = NumOfICsInSeries;
            return true;
        }

        /// <summary>
        /// CopyTo sets the voltage and enhance through their setters, so the clone gets its own
        /// ramTable rebuilt from the copied register rather than a copied string.
        /// </summary>
        public override object Clone()
        {
            ChipSM5368NDDecodeParam newObj = new ChipSM5368NDDecodeParam();
            if (CopyTo(newObj))
            {
                return newObj;
            }
            return null;
        }

        /// <summary>
        /// Only the repeat flag, the enhance bit and the IC count (set to 1) are reset, and the
        /// voltage bits in Registor are left alone. Setting the enhance flag also rebuilds the ram
        /// table.
        /// </summary>
        public override void SetDecodeChipDefaultParam()
        {
            RepeatDecodingEnable = false;
            ShadowEliminationEnhance = false;
            NumOfICsInSeries = 1;
        }

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null buffer or one shorter than 512 bytes returns false with nothing written.
            if (data == null || data.Length < 512) return false;

            data[398] = ByteOperation.GetBitsValue(Registor, 7, 0);               //外部寄存器
            // Repeat decoding is stored as 5 in the high nibble (0x50) or as 0; either way the low
            // nibble of byte 96 is cleared.
            data[96] = (byte)((RepeatDecodingEnable ? 5 : 0) << 4);               //重复译码
            // The count is stored minus one, so 1 IC writes 0.
            data[217] = (byte)((NumOfICsInSeries - 1));                       //IC串联数目

            return true;
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 512) return false;
            // Assigning Registor directly skips UpdateCabaplity, so ramTable only follows it after
            // a voltage or enhance setter or GetDecodeRamTable runs.
            Registor = data[398];
            // Only a high nibble of exactly 5 counts as enabled; the low nibble is ignored.
            RepeatDecodingEnable = (data[96] >> 4) == 5 ? true : false;
            // One is added back, so a stored 0 reads as 1 and a stored 255 wraps to 0 in the byte
            // cast.
            NumOfICsInSeries = (byte)(data[217] + 1);
            return true;
        }

        /// <summary>
        /// 更新继承的译码参数
        /// </summary>
        private void UpdateCabaplity()
        {
            int ShadowEliminationVoltageTmp = ShadowEliminationVoltage - 1;
            int nShadowEliminationEnhanceTmp = ShadowEliminationEnhance ? 1 : 0;
            byte[] data = {
                0x00, 0x02, 0x03, 0x00, 0x01, 0x02, 0x03,
                0x00, 0x01, 0x00, 0x01, 0x00, 0x01, 0x00,
                0x01, 0x00, 0x01, 0x00, 0x01, 0x00, 0x01,
                0x02, 0x03, 0x02, 0x03, 0x00, 0x00, 0x01,
                0x04, 0x05, 0x00, 0x08
            };
            // Each bit of the zero-based voltage code appears in two consecutive tuples (first
            // items 7 to 14, most significant bit first), and the enhance flag fills 15 and 16.
            // For voltage 11 the code is 10 = 1010, giving values 1,1,0,0,1,1,0,0.
            List<Tuple<int, int, int>> decodeCapability = new List<Tuple<int, int, int>>()
            {
                //消隐电压
                Tuple.Create(7, 1, ((ShadowEliminationVoltageTmp & 0x8) >> 3)),
                Tuple.Create(8, 1, ((ShadowEliminationVoltageTmp & 0x8) >> 3)),
                Tuple.Create(9, 1, ((ShadowEliminationVoltageTmp & 0x4) >> 2)),
                Tuple.Create(10, 1, ((ShadowEliminationVoltageTmp & 0x4) >> 2)),
                Tuple.Create(11, 1, ((ShadowEliminationVoltageTmp & 0x2) >> 1)),
                Tuple.Create(12, 1, ((ShadowEliminationVoltageTmp & 0x2) >> 1)),
                Tuple.Create(13, 1, (ShadowEliminationVoltageTmp  & 0x01)),
                Tuple.Create(14, 1, (ShadowEliminationVoltageTmp  & 0x01)),

                //消影增强
                Tuple.Create(15, 1, (nShadowEliminationEnhanceTmp)),
                Tuple.Create(16, 1, (nShadowEliminationEnhanceTmp)),
            };


            ramTable = DecodeChipParamBase.DecodeScanboardData(data, decodeCapability);
        }

        public override byte[] GetDecodeRamTable(ScanBoardProperty scanBoard)
        {
            byte[] dataAll = null;
            scanBoard.StandardLedModuleProp.DecType = DecodeType.DT_SM5368ND;
            // The board is tagged as SM5368ND before the base call, and the base call's return
            // value is discarded.
            base.GetDecodeRamTable(scanBoard);
            // Rebuilding here makes the table follow the current Registor, including a value
            // loaded by FromArray.
            UpdateCabaplity();

            scanBoard.DecodeParamCBB.DecodeParallel = 0;
            scanBoard.DecodeParamCBB.TimingConfigMode = 1;
            scanBoard.DecodeParamCBB.DecodeParallel = 0;
            List<Tuple<int, int, int>> modified = new List<Tuple<int, int, int>>()
            {
                //行数
                scanBoard.StandardLedModuleProp.ScanType == ScanType.SixteenScan
                    ? Tuple.Create(26, 28, 2 - 1)
                    : Tuple.Create(27, 26, (int)scanBoard.StandardLedModuleProp.ScanType - 2),

                //重复译码串联芯片数据
                RepeatDecodingEnable
                    ? Tuple.Create(30, 27, NumOfICsInSeries * 8 / (int)scanBoard.StandardLedModuleProp.ScanType - 1)
                    : Tuple.Create(0, 0, 0),
            };

            char[] result = DecodeChipParamBase.ProcessArray(ramTable.ToCharArray(), modified);
            scanBoard.DecodeParamCBB.DecodeRamTableC = (char[])result.Clone();
            // The patched table length is rounded up to even, so 27 becomes 28.
            scanBoard.DecodeParamCBB.ScanSwitchBaseAddr = (uint)(result.Length % 2 == 0 ? result.Length : result.Length + 1);
            int aLen = scanBoard.DecodeParamCBB.DecodeRamTableA == null ? 0 : scanBoard.DecodeParamCBB.DecodeRamTableA.Length;
            // The length of table A is added (counted as 0 when A is null) and the sum is rounded
            // up to even, so 26 + 5 = 31 becomes 32.
            scanBoard.DecodeParamCBB.FirstScanSwitchBaseAddr = (uint)((result.Length + aLen) % 2 == 0 ? result.Length + aLen : result.Length + aLen + 1);
            if (scanBoard.AutobyteFrequency21 != null)
            {
                // Both addresses go little-endian into bytes 212–215, keeping only their low 16
                // bits.
                scanBoard.AutobyteFrequency21[212] = (byte)((scanBoard.DecodeParamCBB.ScanSwitchBaseAddr) & 0xFF);
                scanBoard.AutobyteFrequency21[213] = (byte)((scanBoard.DecodeParamCBB.ScanSwitchBaseAddr >> 8) & 0xFF);
                scanBoard.AutobyteFrequency21[214] = (byte)((scanBoard.DecodeParamCBB.FirstScanSwitchBaseAddr) & 0xFF);
                scanBoard.AutobyteFrequency21[215] = (byte)((scanBoard.DecodeParamCBB.FirstScanSwitchBaseAddr >> 8) & 0xFF);
            }
            DecodeChipParamBase.CopyArrayMerge(result, scanBoard.DecodeParamCBB.DecodeRamTableA, scanBoard.DecodeParamCBB.DecodeRamTableB, ref dataAll);
            return dataAll;
        }

        #endregion

        #region 变量

        /// <summary>
        /// This starting table is used until the first UpdateCabaplity call replaces it.
        /// </summary>
        private string ramTable = "02033330111111111113046708";

        #endregion
    }
}
