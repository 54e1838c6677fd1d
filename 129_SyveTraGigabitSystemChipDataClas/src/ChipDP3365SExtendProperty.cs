/*
 * Holds the DP3365S chip's configuration as an array of 16-bit register words and maps each named
 * setting onto bit fields inside those words. Every property getter reads its bits with
 * UShortOperation.GetBitsValue, and every setter writes them back with SetBitsValue. The
 * properties keep no state of their own apart from a cached coupling coefficient. Several settings
 * split one value across two or three registers, and some registers are shared by many fields, so
 * a write to one property can change another. CopyTo and Clone duplicate the register array and
 * the cached coefficient.
 */
using System.Xml.Serialization;
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// DP3365S 芯片特性类
    /// </summary>
    [Serializable]
    public class ChipDP3365SExtendProperty : ChipBaseExtendPropey
    {
        /// <summary>
        /// Number of register words; properties index RegValue[3] through RegValue[20], so the
        /// array needs at least 21 entries or those accessors throw.
        /// </summary>
        public static readonly int REGLENTH = 21;
        //一个寄存器有16个bit，每个bit有0和1两种状态，因此这些参数可以用一个16位的二进制数
        //表示，101为5，102为6，103为7，112为8，113为9,114为10,115为11,132为12，140为13,141为14,150为15,161为16，181为17，182为18,192为19,201为20,
        public ushort[] RegValue = new ushort[REGLENTH];

        /// <summary>
        /// Keeps the full decimal last set through CouplingOptimizationCoefficient, including a
        /// fractional part the register cannot hold; CopyTo carries it along.
        /// </summary>
        decimal _couplingOptimizationCoefficient;
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipDP3365SExtendProperty()
        {
            // Marks the instance as DP3365S, so chip-type conditions such as those in the group
            // strategy match it.
            base.ChipType = ChipType.TYPE_DP3365S;
        }

        /// <summary>
        /// DP3365使用新接口协议
        /// </summary>
        public override bool IsUseNewModule
        {
            get
            {
                // Fixed true for every instance; the value is not stored in the registers.
                return true;
            }
        }

        /// <summary>
        /// DP3365 库语言版本
        /// </summary>
        public override byte ChipLibVersion
        {
            get
            {
                // Fixed 0 rather than derived from the registers.
                return 0;
            }
        }

        /// <summary>
        /// 复制DP3365S芯片参数到指定的DP3365S芯片参数
        /// </summary>
        /// <param name="obj">参数类DP3365S</param>
        /// <returns>成功/失败</returns>
        public override bool CopyTo(object obj)
        {
            // Any other type, null included, is rejected without touching the target.
            if (!(obj is ChipDP3365SExtendProperty))
            {
                return false;
            }

            ChipDP3365SExtendProperty p = (ChipDP3365SExtendProperty)obj;
            // An array shorter than REGLENTH is first grown to full length, with the old words
            // kept at the front and zeros after, so the copy below fills a whole 21-word target.
            if (RegValue.Length < REGLENTH)
            {
                ushort[] regValueTemp = RegValue;
                RegValue = new ushort[REGLENTH];
                Array.Copy(regValueTemp, RegValue, regValueTemp.Length);
            }
            // The target gets a fresh array unless it already shares this instance's array, so
            // afterwards the two objects do not share register storage.
            if (p.RegValue == null || p.RegValue != RegValue)
            {
                p.RegValue = new ushort[REGLENTH];
            }
            if (RegValue != null)
            {
                Array.Copy(RegValue, p.RegValue, RegValue.Length);
            }
            // The cached field is copied directly rather than through its property, so its
            // fraction is kept.
            p._couplingOptimizationCoefficient = _couplingOptimizationCoefficient;
            return true;
        }

        /// <summary>
        /// 克隆芯片属性
        /// </summary>
        /// <returns>芯片属性</returns>
        public override object Clone()
        {
            ChipDP3365SExtendProperty property = new ChipDP3365SExtendProperty();
            // The new instance already has its chip type from the constructor; CopyTo then fills
            // in the registers and the coefficient, and null is returned if the copy reports
            // failure.
            return this.CopyTo(property) ? property : null;
        }

        /// <summary>
        /// 消影时刻
        /// </summary>
        /// <remarks>
        /// 默认值是0，可设置范围是0~31，按1为步进增加，不同设置值对应的消影时刻为0~31个刷新周期时间
        /// </remarks>
        public byte EliminateShadowMoment                                   //3（7：4）20（6：6）
        {
            // Five-bit value: bits 7..4 of RegValue[3] give the low four bits, and bit 6 of
            // RegValue[20] gives the fifth. Example: 21 is stored as 5 in RegValue[3] and 1 in
            // RegValue[20], and reads back as 5 + 1*16 = 21.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[3], 7, 4) + UShortOperation.GetBitsValue(RegValue[20], 6, 6) * 16); }
            set
            {
                // The low nibble is masked first, so only bits 0..3 of the value go into the 4-bit
                // field.
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 7, 4, (ushort)(value & 0x0F));
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 6, 6, (ushort)(value >> 0x0004));
            }
        }

        /// <summary>
        /// 附加条件
        /// </summary>
        /// <remarks>
        /// 默认值是0，消影开启时刻基础值不变；
        /// 设置为1，消影开启时刻+1，该设置可以输出比较清晰的时间间隔，消影开启软件显示+1
        /// </remarks>
        public bool OpenAdd                                                 //10（3：3）
        {
            // Bit 3 of RegValue[10]; OpenFaster and RemoveBadPoints use bits 2 and 1 of that word.
            get { return UShortOperation.GetBitsValue(RegValue[10], 3, 3) == 1; }
            set { RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 3, 3, (ushort)(value ? 0x000001 : 0x000000)); }
        }

        /// <summary>
        /// 消影快开
        /// </summary>
        /// <remarks>
        /// 默认值是0，可设置范围是0~31，按1为步进增加，不同设置值对应的消影时刻快开为0~31个刷新周期时间（补充:寄存器值越小快的时间总和越少）
        /// </remarks>
        public byte OpenFaster                                                //10（2：2）7（6：5）
        {
            // Three bits in all: bit 2 of RegValue[10] is the high bit, and bits 6..5 of
            // RegValue[7] are the low two. Example: 6 is written as 6 >> 2 = 1 and 6 & 3 = 2, and
            // reads back as 1*4 + 2 = 6.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[10], 2, 2) * 4 + UShortOperation.GetBitsValue(RegValue[7], 6, 5)); }
            set
            {
                RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 2, 2, (ushort)(value >> 2));
                RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 6, 5, (ushort)(value & 0x03));
            }
        }

        /// <summary>
        /// 消影时间
        /// </summary>
        /// <remarks>
        /// 默认值是2，可设置范围是0~31，按1为步进增加，不同设置值对应的消影时间为16.5com~527.5us，每周期增加1.5us
        /// </remarks>
        public byte EliminateShadowTime                                        //3（3：0）20（4：4）
        {
            // Same split as EliminateShadowMoment, but on bits 3..0 of RegValue[3] and bit 4 of
            // RegValue[20]. Example: 18 is stored as 2 and 1, and reads back as 2 + 16.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[3], 3, 0) + UShortOperation.GetBitsValue(RegValue[20], 4, 4) * 16); }
            set
            {
                RegValue[3] = UShortOperation.SetBitsValue(RegValue[3], 3, 0, (ushort)(value & 0x0F));
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 4, 4, (ushort)(value >> 0x0004));
            }
        }


        /// <summary>
        /// 耦合优化系数
        /// </summary>
        public decimal CouplingOptimizationCoefficient                        //4（7：3）
        {
            get
            {
                // The cached decimal is returned only while its integer part still equals bits
                // 7..3 of RegValue[4]; once the register word changes directly, the register field
                // wins. Example: after setting 2.5 the field holds 2 and 2.5 is returned; if
                // RegValue[4] later holds 4 there, 4 is returned.
                if ((byte)UShortOperation.GetBitsValue(RegValue[4], 7, 3) == (byte)_couplingOptimizationCoefficient)
                {
                    return _couplingOptimizationCoefficient;
                }
                return RegValue[4].GetBitsValue(7, 3);
            }
            // The cast to ushort drops the fraction, so only the integer part reaches the
            // register.
            set { _couplingOptimizationCoefficient = value; RegValue[4] = UShortOperation.SetBitsValue(RegValue[4], 7, 3, (ushort)value); }
        }

        /// <summary>
        /// GammaSmooth系数R
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public byte GammaSmoothR                                               //5（7：0）
        {
            // Same bits as GammaSmooth and GammaTwoEnable, so changing any of the three changes
            // the others.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0); }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value); }
        }



        /// <summary>
        /// GammaSmooth系数G
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public byte GammaSmoothG                                               //6（7：0）
        {
            // Bits 7..0 of RegValue[6] are also read and written by CurrentGain and CurrentGainNo.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }





        /// <summary>
        /// GammaSmooth系数B
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public byte GammaSmoothB                                               //7（7：0）
        {
            // This 8-bit field covers bits 6..5 used by OpenFaster and bits 4..0 used by
            // CouplingOptimizationOne, so writing it overwrites both.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 7, 0); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 7, 0, value); }
        }



        /// <summary>
        /// GammaSmooth系数
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public byte GammaSmooth                                              //5（7：0）
        {
            // Read-only view of the same byte as GammaSmoothR; GammaTwoEnable uses it to write
            // that byte back unchanged.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[5], 7, 0); }
        }


        /// <summary>
        /// GammaSmooth低灰档值
        /// </summary>
        public byte GammaSmoothLow                                            //18（7：5）18（4：2）
        {
            get
            {
                // Decoding depends on DoublePin and Beip, so set those two before writing or
                // reading this value. Bits 7..5 of RegValue[18] hold a remainder and bits 4..2 a
                // multiple; a zero multiple means the remainder alone is the value.
                int modifySingleDouble = this.DoublePin == true ? 0 : 1;
                int multiplyFactor = this.Beip == true ? 8 : 4;
                int value1 = UShortOperation.GetBitsValue(RegValue[18], 7, 5);
                int value2 = UShortOperation.GetBitsValue(RegValue[18], 4, 2);
                return value2 == 0 ? (byte)value1 : (byte)((value2 + modifySingleDouble) * multiplyFactor + value1);
            }
            set
            {
                int modifySingleDouble = this.DoublePin == true ? 0 : 1;
                int multiplyFactor = this.Beip == true ? 8 : 4;
                // Example with DoublePin and Beip both false (offset 1, factor 4): 13 writes 13 %
                // 4 = 1 and 13 / 4 - 1 = 2, and the getter gives (2 + 1) * 4 + 1 = 13. With Beip
                // true the factor is 8, and the offset still follows DoublePin.
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 5, (ushort)(value % multiplyFactor));
                // Values below the factor store a zero multiple, so they read back as the
                // remainder alone.
                RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 4, 2, (ushort)(value >= multiplyFactor ? value / multiplyFactor - modifySingleDouble : 0));
            }
        }


        /// <summary>
        /// GammaSmooth低灰档值R
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public byte GammaSmoothLowR                                          //17（7：0）
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[17], 7, 0); }
            set { RegValue[17] = UShortOperation.SetBitsValue(RegValue[17], 7, 0, value); }
        }



        /// <summary>
        /// GammaSmooth低灰档值G
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public byte GammaSmoothLowG                                          //18（7：0）
        {
            // Covers bits 7..0 of RegValue[18], the same bits GammaSmoothLow splits into two
            // fields, so either property overwrites the other.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[18], 7, 0); }
            set { RegValue[18] = UShortOperation.SetBitsValue(RegValue[18], 7, 0, value); }
        }



        /// <summary>
        /// GammaSmooth低灰档值B
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public byte GammaSmoothLowB                                           //19（7：0）
        {
            // Bits 7..0 of RegValue[19] include bit 3, which LowGray uses as its bit 6.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[19], 7, 0); }
            set { RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 7, 0, value); }
        }


        /// <summary>
        /// 电流增益或电阻增益绿色
        /// </summary>
        /// <remarks>
        /// 电流增益：0.2uA~6.5uA，电阻增益：根据实际电阻值输入；
        /// 电流增益值为16位无符号数，默认值0，可设置范围0~65535
        /// </remarks>
        public ushort CurrentGain                                          //6（7：0）
        {
            // CurrentGain, CurrentGainNo and GammaSmoothG all address bits 7..0 of RegValue[6],
            // even though this property is typed ushort.
            get { return UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }

        /// <summary>
        /// 电流增益编号
        /// </summary>
        /// <remarks>
        /// 默认值0，设置范围为0~255；
        /// CurrentGain_no=输入电流增益/0.0254166996288seg(Exsegt最后一位为2)。
        /// </remarks>
        public ushort CurrentGainNo                                         //6（7：0）
        {
            get { return UShortOperation.GetBitsValue(RegValue[6], 7, 0); }
            set { RegValue[6] = UShortOperation.SetBitsValue(RegValue[6], 7, 0, value); }
        }

       
        /// <summary>
        /// 耦合优化1(纯暗码向右平移1-15个时钟)
        /// </summary>
        public byte CouplingOptimizationOne                                                    //7（4：0）
        {
            // Bits 4..0 of RegValue[7], inside the byte GammaSmoothB writes.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[7], 4, 0); }
            set { RegValue[7] = UShortOperation.SetBitsValue(RegValue[7], 4, 0, value); }
        }

        /// <summary>
        /// 耦合优化1使能（纯暗码左向左边锁存数据的左侧）
        /// </summary>
        public bool CouplingOptimizationOneEnable                                      //14（7：7）
        {
            // Single-bit flags like this one write 1 for true and 0 for false, and read true only
            // when the bit equals 1.
            get { return UShortOperation.GetBitsValue(RegValue[14], 7, 7) == 1; }
            set { RegValue[14] = UShortOperation.SetBitsValue(RegValue[14], 7, 7, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化水平使能
        /// </summary>
        /// <remarks>
        ///  1/0: 耦合优化水平使能/不使能；
        /// </remarks>
        public bool CouplingOptimizationLevelEn                                             //11（5：5）
        {
            get { return UShortOperation.GetBitsValue(RegValue[11], 5, 5) == 1; }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 5, 5, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化水平增强
        /// </summary>
        /// <remarks>
        ///  1/0: 耦合优化水平增强使能/不使能；
        /// </remarks>
        public bool CouplingOptimizationEnhance                                             //8（6：6）
        {
            get { return UShortOperation.GetBitsValue(RegValue[8], 6, 6) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 6, 6, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化2使能（暗码向右边锁存数据的左侧）
        /// </summary>
        public bool CouplingOptimizationTwoEnable                                             //12（5：5）
        {
            get { return UShortOperation.GetBitsValue(RegValue[12], 5, 5) == 1; }
            set { RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 5, 5, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化2（暗码向右边平移1-15个时钟）
        /// </summary>
        public byte CouplingOptimizationTwo                                                    //12（4：0）
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[12], 4, 0); }
            // Bits 4..0 of RegValue[12]; its enable flag is bit 5 of the same word.
            set { RegValue[12] = UShortOperation.SetBitsValue(RegValue[12], 4, 0, value); }
        }

        /// <summary>
        /// 消影使能电平
        /// </summary>
        /// <remarks>
        ///  1/0: 动态消影高电平有效/低电平有效
        /// </remarks>
        public bool EliminateShadowLevelEnable                                             //8（4：4）
        {
            // RegValue[8] carries several independent fields: bit 6 enhance, bit 4 this level, bit
            // 3 coupling enable, bits 2..1 pitting mode and bit 0 low-gray enhance. Each setter
            // rewrites only its own bits.
            get { return UShortOperation.GetBitsValue(RegValue[8], 4, 4) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 4, 4, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化开启
        /// </summary>
        /// <remarks>
        ///  1/0: 耦合优化开启/关闭
        /// </remarks>
        public bool CouplingOptimizationEnable                                             //8（3：3）
        {
            get { return UShortOperation.GetBitsValue(RegValue[8], 3, 3) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 3, 3, (ushort)(value ? 1 : 0)); }
        }
        /// <summary>
        /// 双像素管排序
        /// </summary>
        /// <remarks>
        ///  1/0: 双像素管排序/标准排序
        /// </remarks>
        public bool DoublePin                                           //15（7：7）
        {
            // Read by GammaSmoothLow: true removes the +1 offset from its stored multiple.
            get { return UShortOperation.GetBitsValue(RegValue[15], 7, 7) == 1; }
            set { RegValue[15] = UShortOperation.SetBitsValue(RegValue[15], 7, 7, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        ///beip值
        /// </summary>
        /// <remarks>
        ///  0:低灰8bit, 1:低灰14bit
        /// </remarks>
        public bool Beip                                           //20（3：3）
        {
            // Read by GammaSmoothLow: true raises its factor from 4 to 8. Shares RegValue[20] with
            // LowGray (bit 2), EliminateShadowTime (bit 4) and EliminateShadowMoment (bit 6).
            get { return UShortOperation.GetBitsValue(RegValue[20], 3, 3) == 1; }
            set { RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 3, 3, (ushort)(value ? 1 : 0)); }
        }



        /// <summary>
        /// 低灰扎点优化
        /// </summary>
        /// <remarks>
        ///  0/1/2/3: 增强/优化/扎点消除/关闭
        /// </remarks>
        public byte LowGrayPittingOptimization                                             //8（2：1）
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[8], 2, 1); }
            // A two-bit field, so only 0 to 3 are meaningful, as listed above.
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 2, 1, value); }
        }

        /// <summary>
        /// 低灰显示效果增强开启
        /// </summary>
        /// <remarks>
        ///  1/0: 低灰显示效果增强开启/关闭
        /// </remarks>
        public bool LowGrayDisplayEffectEnhance                                             //8（0：0）
        {
            get { return UShortOperation.GetBitsValue(RegValue[8], 0, 0) == 1; }
            set { RegValue[8] = UShortOperation.SetBitsValue(RegValue[8], 0, 0, (ushort)(value?1:0)); }
        }

        /// <summary>
        /// 低灰
        /// </summary>
        public byte LowGray                                             //16（5：0）19（3）20（2）
        {
            // Eight-bit value split over three registers: bits 5..0 of RegValue[16] are the low
            // six bits, bit 3 of RegValue[19] is bit 6, and bit 2 of RegValue[20] is bit 7.
            // Example: 200 (binary 11001000) stores 8, 1 and 1, and reads back as 8 + 64 + 128.
            get { return (byte)(UShortOperation.GetBitsValue(RegValue[16], 5, 0) + UShortOperation.GetBitsValue(RegValue[19], 3, 3)*64 + UShortOperation.GetBitsValue(RegValue[20], 2, 2)*128); }
            set
            {
                RegValue[16] = UShortOperation.SetBitsValue(RegValue[16], 5, 0, (ushort)(value & 0x3F));
                RegValue[19] = UShortOperation.SetBitsValue(RegValue[19], 3, 3, (ushort)(value>>0x6 & 0x01));
                RegValue[20] = UShortOperation.SetBitsValue(RegValue[20], 2, 2, (ushort)(value>>0x7 & 0x01));
            }
        }

        /// <summary>
        /// 恒流输出拐点灰度
        /// </summary>
        /// <remarks>
        ///  对应170-192: PWML低灰拐点灰度设置
        /// </remarks>
        public byte ConstantCurrentOutputInflectPointLevel                                             //9（7：5）
        {
            // Three bits, 7..5 of RegValue[9]; EliminateShadowLevel uses bits 4..0 of the same
            // word.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 7, 5); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 7, 5, value); }
        }

        /// <summary>
        /// 消影时刻
        /// </summary>
        /// <remarks>
        /// 默认值是1，可设置范围是0~31，按1为步进增加，不同设置值对应的消影时刻为(0~31)×0.5T
        /// </remarks>
        public byte EliminateShadowLevel                                             //9（4：0）
        {
            get { return (byte)UShortOperation.GetBitsValue(RegValue[9], 4, 0); }
            set { RegValue[9] = UShortOperation.SetBitsValue(RegValue[9], 4, 0, value); }
        }

        /// <summary>
        /// 去坏点使能
        /// </summary>
        public bool RemoveBadPoints                                             //10（1：1）
        {
            // Bit 1 of RegValue[10], next to the OpenFaster high bit (2) and OpenAdd (3).
            get { return UShortOperation.GetBitsValue(RegValue[10], 1, 1) == 1; }
            set { RegValue[10] = UShortOperation.SetBitsValue(RegValue[10], 1, 1, (ushort)(value ? 1 : 0)); }
        }

        /// <summary>
        /// 耦合优化水平
        /// </summary>
        /// <remarks>
        /// 默认值是1，可设置范围是0~31，按1为步进增加，不同设置值对应的消影时刻为(0~31)×0.5T。
        /// (2) 水平时钟或清零脉冲=XCLK(7:0)时钟个数 / 2；
        /// (3) ③=(0~15)*0.5T
        /// </remarks>
        public byte CouplingOptimizationLevel                                             //11（4：0）
        {
            // Bits 4..0 of RegValue[11]; bit 5 of the same word is CouplingOptimizationLevelEn.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[11], 4, 0); }
            set { RegValue[11] = UShortOperation.SetBitsValue(RegValue[11], 4, 0, value); }
        }

        /// <summary>
        /// GammaSmooth系数
        /// </summary>
        /// <remarks>
        /// 8位无符号数，默认值0，可设置范围0~255
        /// </remarks>
        public bool GammaTwoEnable                                           //5（7：0）
        {
            // True whenever the GammaSmooth byte is nonzero. Setting true writes GammaSmooth back
            // and leaves the byte as it is, so a zero byte stays false. Setting false clears the
            // byte, which also zeroes GammaSmoothR.
            get { return UShortOperation.GetBitsValue(RegValue[5], 7, 0) != 0x00; }
            set { RegValue[5] = UShortOperation.SetBitsValue(RegValue[5], 7, 0, value ? GammaSmooth : (ushort)0x00); }
        }

        /// <summary>
        /// 电流增益编号
        /// </summary>
        /// <remarks>
        /// 默认值0，设置范围为0~255；CurrentGain_no=输入电流增益/0.0254166996288seg(Exsegt最后一位为2)。
        /// </remarks>
        public byte CurrentGainTwo                                          //13（6：0）
        {
            // Bits 6..0 of RegValue[13], a seven-bit field holding 0 to 127.
            get { return (byte)UShortOperation.GetBitsValue(RegValue[13], 6, 0); }
            set { RegValue[13] = UShortOperation.SetBitsValue(RegValue[13], 6, 0, value); }
        }
    }
}
