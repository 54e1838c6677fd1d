/*
 * Holds the 2260mini chip's extended settings: 238 16-bit register words in ScanPropertyRegister
 * plus a few scalar fields. Typed properties such as P, M, N, SubFields and the exposure times
 * read and write bit fields of single words through shared private helpers. ToArray and FromArray
 * map ShiftNum, the maximum gamma value, the IC number and the IC correction flag to fixed offsets
 * of the scan board parameter table. The first and special group methods pack sub-field and scan
 * counts and the whole register array for transfer, and SetChipRegisterDefaultValue reloads the
 * words from a spreadsheet.
 */
#region The namespaces which the class referenced

using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;

#endregion The namespaces which the class referenced

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 2260 mini芯片的RGBV扩展属性
    /// </summary>
    [Common.ChipCommon.Reflection.NeedReflect]
    public class ChipICN2260miniRGBVExtendProperty : Common.ChipBaseExtendPropey, IFirstGroupRegistor, ISpecialGroupRegistor
    {
        #region  private const variable define

        /// <summary>
        /// 扫描板控制发送数据长度
        /// </summary>
        private const int RegistorDataLen = 8;

        /// <summary>
        /// 扫描控制CMD数据起始地址
        /// </summary>
        private const int ScannerCMDRegistorStartIndex = 0x2000000;

        #endregion  private const variable define

        /// <summary>
        /// 寄存器码
        /// </summary>
        public const int REG_LENGTH = 238;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipICN2260miniRGBVExtendProperty()
        {
            // Chip type 313 matches the type ChipICN2260miniInfo reports.
            ChipType = new ChipType(313, false);
        }

        #region IChipExpand Members

        #region propery
        /// <summary>
        /// 是否使用新模组
        /// </summary>
        public override bool IsUseNewModule => true;

        /// <summary>
        /// 扫描寄存器具体设置属性
        /// </summary>
        public ChipICN2260miniExtendProperty ScanPropertyRegister = new ChipICN2260miniExtendProperty();

        /// <summary>
        /// 延时脉冲宽度
        /// </summary>
        public int PhaseOne { get; set; }

        /// <summary>
        /// 延迟锁存脉冲宽度
        /// </summary>
        public int PhaseTwo { get; set; } = 3;

        /// <summary>
        /// 参考时钟数
        /// </summary>
        public int DclkUnitCycle { get; set; } = 2;

        /// <summary>
        /// 左移位数
        /// </summary>
        public int ShiftNum { get; set; } = 0;

        /// <summary>
        /// 是否开启IC矫正
        /// </summary>
        public bool IsOpenICCorrect { get; set; } = false;

        /// <summary>
        /// 库版本
        /// </summary>
        public override byte ChipLibVersion => 0;

        #endregion propery

        #region function
        /// <summary>
        /// 深拷贝
        /// </summary>
        /// <param name="obj">Target Object</param>
        /// <returns>True -- Success; False -- Fail</returns>
        public override bool CopyTo(object obj)
        {
            // A null target, or a target of another type, fails without changing anything.
            if (obj == null)
            {
                return false;
            }
            else if (!(obj is ChipICN2260miniRGBVExtendProperty))
            {
                return false;
            }

            // The cast object is the destination of the copy. Only IsOpenICCorrect and the
            // register set are copied, so the target's PhaseOne, PhaseTwo, DclkUnitCycle and
            // ShiftNum keep their own values.
            ChipICN2260miniRGBVExtendProperty sourceParams = (ChipICN2260miniRGBVExtendProperty)obj;

            sourceParams.IsOpenICCorrect = IsOpenICCorrect;
            // The result is whatever the register set's CopyTo reports. If that copy fails,
            // IsOpenICCorrect has already been written on the target.
            return !ScanPropertyRegister.CopyTo(sourceParams.ScanPropertyRegister) ? false : true;
        }

        /// <summary>
        /// 克隆一个扩展属性
        /// </summary>
        /// <returns>2260mini扩展属性</returns>
        public override object Clone()
        {
            ChipICN2260miniRGBVExtendProperty newProp = new ChipICN2260miniRGBVExtendProperty();

            // A failed copy yields null rather than a partly copied object.
            return CopyTo(newProp) ? (object)newProp : null;
        }

        /// <summary>
        /// 芯片扩展属性动态转化为数组（用于通讯）
        /// </summary>
        /// <param name="scanProperty">扫描板属性</param>
        /// <param name="data">返回的数组</param>
        /// <returns>true 成功，false 失败</returns>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            // A null table, or one of 130 bytes or fewer, is rejected before anything is written.
            if (data == null || data.Length <= 130)
            {
                return false;
            }

            // 左移多少位
            data[125] = (byte)ShiftNum;
            // ShiftNum is stored little-endian in two bytes, so only its low 16 bits survive. For
            // example, 20480 (0x5000) gives 0x00 at offset 125 and 0x50 at offset 126.
            data[126] = (byte)(ShiftNum >> 8);

            // 最大亮度
            data[93] = (byte)scanProperty.MaxGammaValue;
            // MaxGammaValue uses the same low-byte-first layout at offsets 93 and 94.
            data[94] = (byte)(scanProperty.MaxGammaValue >> 8);

            // IC型号
            data[234] = scanProperty.ICNumber;
            // The IC number is written at offsets 234 and 261, but FromArray reads it back only
            // from 234.
            data[261] = scanProperty.ICNumber;

            // The flag comes from the board's chip property rather than from this instance. It is
            // encoded as the marker 0x55 at offset 236, or 0 when off.
            bool isOpenICCorrect = (scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).IsOpenICCorrect;
            data[236] = (byte)(isOpenICCorrect ? 0x55 : 0);

            // 扫描模组处于异形模式
            if (scanProperty.IsIrRegular)
            {
                // For an irregular board, offset 141 gets the largest pixel row of any module in
                // the cabinet, cut to one byte. Modules at rows 12, 40 and 24 give 40, and an
                // absent module list gives 0.
                int i = 0;

                if (scanProperty.IrCabinetProp == null)
                {
                    // A missing cabinet property is created on the board itself, so this call can
                    // change scanProperty.
                    scanProperty.IrCabinetProp = new IrRegularCabinetProperty();
                }

                if (scanProperty.IrCabinetProp.ModuleListInCabinet != null)
                {
                    foreach (IrRegularCabinetProperty.ModuleInIrRegularCabinet module in scanProperty.IrCabinetProp.ModuleListInCabinet)
                    {
                        if (module.PixelRowInCabinet > i)
                        {
                            i = module.PixelRowInCabinet;
                        }
                    }
                }

                // 单箱体像素最大行
                data[141] = (byte)i;
            }

            return true;
        }

        /// <summary>
        /// 数组转化为芯片扩展属性（用于通讯）
        /// </summary>
        /// <param name="data">源数组</param>
        /// <param name="scanProperty">扫描板属性</param>
        /// <returns>true 成功，false 失败</returns>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // 参数不足
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }

            // P, M and N are copied from this instance's register words into the board, not from
            // the data table, so they reflect whatever register set is currently loaded.
            scanProperty.GclkFreqP = P;
            scanProperty.GclkFreqM = M;
            scanProperty.GclkFreqN = N;

            // The offsets mirror ToArray. The IC number comes from 234, and ShiftNum is rebuilt
            // from 125 (low) and 126 (high), so 0x00 and 0x50 give 20480. The correction flag is
            // true only for exactly 0x55, and the maximum gamma value comes from 93 and 94.
            scanProperty.ICNumber = data[234];

            // 移位
            ShiftNum = data[125] + (data[126] << 8);

            // IC矫正开关
            (scanProperty.ChipPropey as ChipICN2260miniRGBVExtendProperty).IsOpenICCorrect = data[236] == 0x55 ? true : false;

            // 最大亮度
            scanProperty.MaxGammaValue = data[93] | data[94] << 8;
            return true;
        }

        /// <summary>
        /// 芯片寄存器初始化
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            // On failure ScanPropertyRegister keeps its current values.
            if (XM2260miniFileReadAndWrite.ReadRegisterDataFromFile(ConstValue.COMMONDATA_PATH + "2260s_LVDS.xlsx", out ChipICN2260miniExtendProperty register))
            {
                // The loaded register set replaces the object outright, so any other reference to
                // the previous ScanPropertyRegister keeps the old words.
                ScanPropertyRegister = register;
            }
        }

        /// <summary>
        /// 芯片Gclk频率
        /// </summary>
        public byte P
        {
            // P and M share register word 6: P uses the bit range 4 to 0 and M the range 8 to 5.
            // Getters return the field cut to a byte.
            get => GetRegisterArrayValue(6, 4, 0);
            set => SetRegisterArrayValue(6, 4, 0, value);
        }

        /// <summary>
        /// 芯片Gclk频率系数
        /// </summary>
        public byte M
        {
            get => GetRegisterArrayValue(6, 8, 5);
            set => SetRegisterArrayValue(6, 8, 5, value);
        }

        /// <summary>
        /// 芯片Gclk倍频系数
        /// </summary>
        public byte N
        {
            // N uses bits 5 to 4 of word 0, the same word that holds GclkNumberEn at bit 15.
            get => GetRegisterArrayValue(0, 5, 4);
            set => SetRegisterArrayValue(0, 5, 4, value);
        }

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubFieldss => (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0);

        /// <summary>
        /// 子场数
        /// </summary>
        public byte SubFields
        {
            get
            {
                // While GclkNumberEn (bit 15 of word 0) is set, the field is returned raw.
                // Otherwise the one-hot codes 0x80, 0x40, 0x20 and 0x10 decode to 1, 2, 4 and 8,
                // and any other code is returned as stored.
                byte sub = (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0);
                if (GclkNumberEn != false)
                {
                    return sub;
                }
                switch (sub)
                {
                    case 0x80:
                        return 1;
                    case 0x40:
                        return 2;
                    case 0x20:
                        return 4;
                    case 0x10:
                        return 8;
                    default:
                        return sub;
                }
            }
            set
            {
                // The setter encodes 1, 2, 4 and 8 as one-hot codes whatever GclkNumberEn holds.
                // So with GclkNumberEn set, writing 2 stores 0x40 and reading back gives 64. Other
                // values are stored as given.
                switch (value)
                {
                    case 1:
                        ScanPropertyRegister.RegisterArray[1] =
                            UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x80);
                        break;
                    case 2:
                        ScanPropertyRegister.RegisterArray[1] =
                            UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x40);
                        break;
                    case 4:
                        ScanPropertyRegister.RegisterArray[1] =
                            UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x20);
                        break;
                    case 8:
                        ScanPropertyRegister.RegisterArray[1] =
                            UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, 0x10);
                        break;
                    default:
                        ScanPropertyRegister.RegisterArray[1] =
                            UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[1], 12, 0, value);
                        break;
                }
            }
        }

        /// <summary>
        /// gclk数量封锁使能
        /// </summary>
        public bool GclkNumberEn
        {
            get => GetBoolRegisterArrayValue(0, 15);
            set => SetBoolRegisterArrayValue(0, 15, value);
        }

        #region 单色
        /// <summary>
        /// 曝光时间R
        /// </summary>
        public byte Exp_timeR
        {
            get => GetRegisterArrayValue(35, 15, 8);
            set => SetRegisterArrayValue(35, 15, 8, value);
        }

        /// <summary>
        /// 曝光时间G
        /// </summary>
        public byte Exp_timeG
        {
            get => GetRegisterArrayValue(51, 15, 8);
            set => SetRegisterArrayValue(51, 15, 8, value);
        }

        /// <summary>
        /// 曝光时间B
        /// </summary>
        public byte Exp_timeB
        {
            get => GetRegisterArrayValue(67, 15, 8);
            set => SetRegisterArrayValue(67, 15, 8, value);
        }
        #endregion
        /// <summary>
        /// 子场数自动
        /// </summary>
        public byte SubFieldsAuto
        {
            // This field lives in word 3 of FirstRegArray, not RegisterArray, and is the value
            // carried in bytes 6 and 7 of the first group.
            get => (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.FirstRegArray[3], 12, 0);
            set => ScanPropertyRegister.FirstRegArray[3] =
                    UShortOperation.SetBitsValue(ScanPropertyRegister.FirstRegArray[3], 12, 0, value);
        }

        /// <summary>
        /// 获取寄存器数值(2位)
        /// </summary>
        /// <param name="index">寄存器地址</param>
        /// <param name="maxvalue">指定最大索引位置</param>
        /// <param name="minvalue">指定最小索引位置</param>
        /// <param name="convFunc">处理Value的方法</param>
        /// <returns>获取的值</returns>
        private byte GetRegisterArrayValue(int index, byte maxvalue, byte minvalue, Func<byte, byte> convFunc = null)
        {
            // No bounds check is made here. The field is cut to a byte, and convFunc, when given,
            // transforms it before it is returned.
            byte value = (byte)UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue);
            return convFunc == null ? value : convFunc(value);
        }

        /// <summary>
        /// 设置寄存器数值(2位)
        /// </summary>
        /// <param name="index">寄存器地址</param>
        /// <param name="maxvalue">指定最大索引位置</param>
        /// <param name="minvalue">指定最小索引位置</param>
        /// <param name="value">设置的值</param>
        private void SetRegisterArrayValue(int index, byte maxvalue, byte minvalue, ushort value)
        {
            // Requests outside these limits return silently and leave the word unchanged.
            // Otherwise the value is written through SetBitsValue into the given bit range.
            if (index > REG_LENGTH || maxvalue > 15 || minvalue < 0)
            {
                return;
            }
            ScanPropertyRegister.RegisterArray[index] =
                UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, minvalue, value);
        }

        /// <summary>
        /// 获取寄存器数值(1位)
        /// </summary>
        /// <param name="index">寄存器地址</param>
        /// <param name="value">指定索引位置</param>
        /// <returns>获取的值</returns>
        private bool GetBoolRegisterArrayValue(int index, byte value)
        {
            // A single bit is read by passing the same position as both bounds, and any non-zero
            // result counts as true.
            if (UShortOperation.GetBitsValue(ScanPropertyRegister.RegisterArray[index], value, value) > 0)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// 设置寄存器数值(1位)
        /// </summary>
        /// <param name="index">寄存器地址</param>
        /// <param name="maxvalue">指定最大索引位置</param>
        /// <param name="value">设置的值</param>
        private void SetBoolRegisterArrayValue(int index, byte maxvalue, bool value)
        {
            // True writes 1 and false writes 0 into the single bit at maxvalue of the chosen word.
            if (index > REG_LENGTH || maxvalue > 15)
            {
                return;
            }
            ScanPropertyRegister.RegisterArray[index] =
                UShortOperation.SetBitsValue(ScanPropertyRegister.RegisterArray[index], maxvalue, maxvalue, (ushort)(value ? 1 : 0));
        }

        //相关实现方法
        #region IFirstGroupRegistor Member
        /// <summary>
        /// 获取发送第一组数据
        /// </summary>
        /// <returns>byte[] data[0]=扫描数,data[1]=扫描数 >> 8,data[6]=子场数自动,data[7]=子场数自动 >> 8</returns>
        public byte[] GetFirstGroupBytes()
        {
            // The scan count is the sum of both ICs' scan numbers, stored little-endian in bytes
            // 0 and 1. Bytes 2 to 5 are always zero.
            int val = ScanPropertyRegister.ScanNumIC1 + ScanPropertyRegister.ScanNumIC2;
            // SubFieldsAuto is a byte, so byte 7 is always 0, and the scan count keeps only its
            // low 16 bits.
            return new byte[RegistorDataLen]
            { (byte)val, (byte)(val >> 8),
                0,
                0,
                0,
                0,
                SubFieldsAuto, (byte)(SubFieldsAuto >> 8)
            };
        }
        ///<summary>
        ///从第一组数据中取值
        /// </summary>
        /// <param name="data">接收到的数据</param>
        /// <returns>true -- Success; false -- Fail</returns>
        public bool FromFirstGroupBytes(byte[] data)
        {
            // Only bytes 6 and 7 are used; the scan count in bytes 0 and 1 is ignored. The result
            // is cut to a byte, so 0x0120 stores 0x20.
            if (data == null || data.Length < RegistorDataLen)
            {
                return false;
            }

            SubFieldsAuto = (byte)(data[6] + (data[7] << 8));
            return true;
        }

        /// <summary>
        /// 获取发送命令（包括读写）
        /// </summary>
        /// <returns>RegisterCmdInfo</returns>
        public RegisterCmdInfo GetFirstGroupCmdInfo()
        {
            // No command info is supplied; callers receive null.
            return null;
        }

        /// <summary>
        /// 获取发送第一组数据长度
        /// </summary>
        public int FirstDataLen => RegistorDataLen;

        /// <summary>
        /// 获取发送第一组数据起始地址
        /// </summary>
        public int FirstStartIndex => ScannerCMDRegistorStartIndex;

        /// <summary>
        /// 获取发送第一组数据起始寄存器
        /// </summary>
        public int FirstRegisterAddr => 141;

        #endregion IFirstGroupRegistor Member

        #region ISpecialGroupRegistor member
        /// <summary>
        /// 获取发送特殊组数据长度
        /// </summary>
        public int SpecialDataLen => REG_LENGTH * 2;

        /// <summary>
        /// 获取发送特殊组起始地址
        /// </summary>
        public uint SpecialRegisterAddr => 0x1b000000;

        /// <summary>
        /// 获取发送特殊组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSpecialGroupBytes()
        {
            // Each of the 238 words becomes two bytes, low byte first, giving 476 bytes. For
            // example, word 0x1234 at index 1 lands as 0x34 at offset 2 and 0x12 at offset 3.
            byte[] buff = new byte[SpecialDataLen];
            for (int i = 0; i < REG_LENGTH; i++)
            {
                buff[i * 2] = (byte)(ScanPropertyRegister.RegisterArray[i]);
                buff[i * 2 + 1] = (byte)(ScanPropertyRegister.RegisterArray[i] >> 8);
            }
            return buff;
        }
        /// <summary>
        /// 获取发送特殊组数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetMySpecialGroupBytes(int index)
        {
            // Builds an 8-byte block that holds the word at index four times, each copy low byte
            // first. The index is not range-checked.
            byte[] buff = new byte[]
            {
                (byte)(ScanPropertyRegister.RegisterArray[index]),
                (byte)(ScanPropertyRegister.RegisterArray[index] >> 8),

                (byte)(ScanPropertyRegister.RegisterArray[index]),
                (byte)(ScanPropertyRegister.RegisterArray[index]  >> 8),

                (byte)(ScanPropertyRegister.RegisterArray[index] ),
                (byte)(ScanPropertyRegister.RegisterArray[index]  >> 8),

                (byte)(ScanPropertyRegister.RegisterArray[index]),
                (byte)(ScanPropertyRegister.RegisterArray[index]  >> 8)
            };


            return buff;
        }
        /// <summary>
        /// 从取得的的数据中解出内存中
        /// </summary>
        /// <param name="data">接收到的数据</param>
        /// <returns>true -- Success; false -- Fail</returns>
        public bool FromSpecialGroupBytes(byte[] data)
        {
            if (data == null || data.Length < SpecialDataLen)
            {
                return false;
            }
            // Reverses GetSpecialGroupBytes. Bytes past the first 476 are ignored, and a shorter
            // or null buffer leaves the registers untouched.
            for (int i = 0; i < REG_LENGTH; i++)
            {
                ScanPropertyRegister.RegisterArray[i] = (ushort)(data[i * 2] | (data[i * 2 + 1] << 8));
            }

            return true;
        }
        #endregion ISpecialGroupRegistor member
        #endregion function
        #endregion IChipExpand Members
    }
}
