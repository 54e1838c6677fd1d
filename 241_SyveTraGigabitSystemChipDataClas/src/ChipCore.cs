/*
 * Holds one driver chip's register settings as 21 16-bit words and registers a chip group strategy
 * for these chips. The static core keeps four shared property instances, one each for red, green,
 * blue and virtual red. Its static constructor registers group strategy 242 before any of its
 * members is first used. Each named property getter reads a bit range from one RegisterArray word,
 * and each setter writes that range back into the same word. The array therefore holds all of
 * these settings, and CopyTo and Clone reproduce the whole register image.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipGroupManager;
using SyveTra.GigabitSystem.ChipGroupManager.Interfaces;
using System;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 5262芯片的核心
    /// </summary>
    static class ChipCoreMBI5262
    {
        /// <summary>
        /// 红通道属性
        /// </summary>
        public static ChipMBI5269ExtendProperty RedProperty = new ChipMBI5269ExtendProperty();
        /// <summary>
        /// 绿通道属性
        /// </summary>
        public static ChipMBI5269ExtendProperty GreenProperty = new ChipMBI5269ExtendProperty();
        /// <summary>
        /// 蓝通道属性
        /// </summary>
        public static ChipMBI5269ExtendProperty BlueProperty = new ChipMBI5269ExtendProperty();
        /// <summary>
        /// 虚拟红通道属性
        /// </summary>
        public static ChipMBI5269ExtendProperty VRedProperty = new ChipMBI5269ExtendProperty();

        /// <summary>
        /// Runs once, before the first access to any static member. The four channel field
        /// initializers above have already run by then, so the strategy is registered alongside
        /// ready channel objects.
        /// </summary>
        static ChipCoreMBI5262()
        {
            //芯片组策略初始化
            InitChipGroupStrategies();
        }

        /// <summary>
        /// 芯片寄存器Id升级号
        /// </summary>
        public static int CurrentChipIdPro { get; internal set; }

        /// <summary>
        /// The lookup goes through the shared ChipGroupManagerCore registry. Calling this method
        /// triggers the static constructor, so group 242 is already registered by the time of the
        /// first lookup.
        /// </summary>
        public static ChipGroupStrategy GetChipGroupStrategy(int groupId)
        {
            return ChipGroupManagerCore.Strategies.GetChipGroupStrategy(groupId);
        }

        private static void InitChipGroupStrategies()
        {
            // Registers group 242 with a callback that names the group and installs its single
            // behaviour list. How a repeated id is handled is up to the registry.
            ChipGroupManagerCore.Strategies.InitChipGroupStrategy(242, (chipgroupStrategy) =>
            {
                chipgroupStrategy.Name = "MBI5269组策略";
                chipgroupStrategy.SetBehaviours(new IChipStrategyBehaviour[]
                {
                    //MBI5262的扫数寄存器值上下限
                    chipgroupStrategy.Behaviour<ChipStrategyBehaviour>("MBI5262扫数寄存器值调整", behaviour =>
                    {
                        // Marks the behaviour as one that belongs after a register write rather
                        // than before it.
                        behaviour.BehaviourType = EnumBehaviourType.AfterSettingRegister;
                        // The single condition limits the behaviour to chips whose type is MBI5262
                        // or MBI5269.
                        behaviour.SetConditions(new ChipStrategyCondition[]
                        {
                            //判断芯片是MBI5262
                           ChipGroupManagerCore.ChipTypeCondition(ChipType.Chip_MBI5262, ChipType.Chip_MBI5269)
                        });
                        // The action receives the source object and returns false without reading
                        // or changing it.
                        behaviour.SetAction<object, bool>((src) =>
                        {
                            return false;
                        });
                    })
                });
            });
        }
    }

    /// <summary>
    /// 5269芯片的扩展属性类
    /// </summary>
    [Serializable]
    public class ChipMBI5269ExtendProperty : ChipBaseExtendPropey
    {
        #region 构造函数

        /// <summary>
        /// Accessors below index words 0 to 20, so every one stays inside a default-sized array.
        /// </summary>
        public const int REG_LENGTH = 21;

        /// <summary>
        /// The public setter lets callers replace the array. Accessors index up to word 20, and
        /// CopyTo copies this array's full length into the target, so a shorter replacement makes
        /// them throw.
        /// </summary>
        public ushort[] RegisterArray { get; set; } = new ushort[REG_LENGTH];

        public ChipMBI5269ExtendProperty()
        {
            // Tags every instance as an MBI5269 in the base class, including the shared channel
            // instances used by the MBI5262 core.
            ChipType = ChipType.Chip_MBI5269;
        }

        #endregion


        #region 实体的赋值拷贝方法

        /// <summary>
        /// 拷贝实体的所有成员
        /// </summary>
        public override bool CopyTo(object obj)
        {
            // Null input returns false and changes nothing.
            if (obj == null) return false;

            // A target of another type is rejected the same way, before any field is written.
            if (!(obj is ChipMBI5269ExtendProperty)) return false;

            var ep = (ChipMBI5269ExtendProperty)obj;

            // Each property copy rewrites only its own bit range in the target's words.
            ep.AdvancedRLowAshColorCastCompensation1 = this.AdvancedRLowAshColorCastCompensation1;
            ep.AdvancedRLowAshColorCastCompensation3 = this.AdvancedRLowAshColorCastCompensation3;
            ep.DarkBlockCompensationOneEn = this.DarkBlockCompensationOneEn;
            ep.DarkBlockCompensationOne = this.DarkBlockCompensationOne;
            ep.DarkBlockCompensationTwo = this.DarkBlockCompensationTwo;
            ep.DarkBlockCompensationThree = this.DarkBlockCompensationThree;
            ep.FirstSweepEliminationEn = this.FirstSweepEliminationEn;
            ep.FirstSweepElimination = this.FirstSweepElimination;

            ep.GrayHorizontalStripesEliminateEn = this.GrayHorizontalStripesEliminateEn;
            ep.LowAshColorCastCompensation = this.LowAshColorCastCompensation;
            ep.LowAshColorCastCompensationMode = this.LowAshColorCastCompensationMode;

            ep.UnderEliminateGhost = this.UnderEliminateGhost;

            ep.LowAshUniformityImproved1 = this.LowAshUniformityImproved1;
            ep.LowAshUniformityImproved2 = this.LowAshUniformityImproved2;
            ep.DislodgeBadPointsGrade = this.DislodgeBadPointsGrade;
            ep.CurrentGain = this.CurrentGain;

            // Overwrites the target's words with this object's words across the whole length,
            // including bits no property maps. The result therefore matches the source array
            // exactly, and a shorter target array makes Array.Copy throw.
            Array.Copy(RegisterArray, ep.RegisterArray, RegisterArray.Length);

            return true;
        }

        /// <summary>
        /// 克隆
        /// </summary>
        public override object Clone()
        {
            // The fresh instance has its own 21-word array, so the clone shares no storage with
            // this object.
            var obj = new ChipMBI5269ExtendProperty();

            if (CopyTo(obj))
            {
                return obj;
            }
            else
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// 暗块补偿点1使能
        /// </summary>
        public bool DarkBlockCompensationOneEn
        {
            get
            {
                // Word 12 packs four fields: enable in bit 15, point 1 in bits 14..10, point 2 in
                // bits 9..5 and point 3 in bits 4..0. For example, enable true with points 3, 0
                // and 1 gives 0x8000 + (3<<10) + 1 = 0x8C01.
                return (RegisterArray[12].GetBitsValue(15, 15) > 0);
            }
            set
            {
                RegisterArray[12] = RegisterArray[12].SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 暗块补偿点1
        /// </summary>
        public byte DarkBlockCompensationOne
        {
            get
            {
                // A five-bit field, so it reads back as 0 to 31.
                return (byte)RegisterArray[12].GetBitsValue(14, 10);
            }
            set
            {
                RegisterArray[12] = RegisterArray[12].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 暗块补偿点2
        /// </summary>
        public byte DarkBlockCompensationTwo
        {
            get
            {
                return (byte)RegisterArray[12].GetBitsValue(9, 5);
            }
            set
            {
                RegisterArray[12] = RegisterArray[12].SetBitsValue(9, 5, value);
            }
        }

        /// <summary>
        /// 暗块补偿点3
        /// </summary>
        public byte DarkBlockCompensationThree
        {
            get
            {
                return (byte)RegisterArray[12].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[12] = RegisterArray[12].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 一扫消除使能
        /// </summary>
        public bool FirstSweepEliminationEn
        {
            get
            {
                // Word 13 packs bit 15 as the enable, bits 14..10 for this elimination level, bits
                // 9..5 for AdvancedRLowAshColorCastCompensation3 and bits 4..0 for
                // UnderEliminateGhost.
                return (RegisterArray[13].GetBitsValue(15, 15) > 0);
            }
            set
            {
                RegisterArray[13] = RegisterArray[13].SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 一扫消除(控制鬼影消除程度)
        /// </summary>
        public byte FirstSweepElimination
        {
            get
            {
                return (byte)RegisterArray[13].GetBitsValue(14, 10);
            }
            set
            {
                RegisterArray[13] = RegisterArray[13].SetBitsValue(14, 10, value);
            }
        }

        /// <summary>
        /// 下泄消鬼影(控制下泄消鬼影程度)
        /// </summary>
        public byte UnderEliminateGhost
        {
            get
            {
                return (byte)RegisterArray[13].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[13] = RegisterArray[13].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 灰阶水平条纹消除使能
        /// </summary>
        public bool GrayHorizontalStripesEliminateEn
        {
            get
            {
                // For a one-bit field, comparing with 1 gives the same result as the
                // greater-than-zero test used elsewhere.
                return (RegisterArray[14].GetBitsValue(15, 15) == 1);
            }
            set
            {
                RegisterArray[14] = RegisterArray[14].SetBitsValue(15, 15, (ushort)(value ? 1 : 0));
            }
        }

        /// <summary>
        /// 低灰颜色偏补偿模式选择
        /// </summary>
        public byte LowAshColorCastCompensationMode
        {
            get
            {
                // A two-bit field in bits 9..8, giving 0 to 3. Bits 14..10 and 7..5 of word 14
                // have no property here, so they change only through RegisterArray or CopyTo's
                // array copy.
                return (byte)RegisterArray[14].GetBitsValue(9, 8);
            }
            set
            {
                RegisterArray[14] = RegisterArray[14].SetBitsValue(9, 8, value);
            }
        }

        /// <summary>
        ///  低灰颜色偏补偿
        /// </summary>
        public byte LowAshColorCastCompensation
        {
            get
            {
                // Six bits, 15..10 of word 16, giving 0 to 63. The byte cast loses nothing because
                // no field here is wider than six bits.
                return (byte)RegisterArray[16].GetBitsValue(15, 10);
            }
            set
            {
                RegisterArray[16] = RegisterArray[16].SetBitsValue(15, 10, value);
            }
        }

        /// <summary>
        /// 高级版R值低灰颜色偏补偿(0)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation1
        {
            get
            {
                // Occupies bits 4..0 of word 14, the same word as the stripe enable and the
                // compensation mode.
                return (byte)RegisterArray[14].GetBitsValue(4, 0);
            }
            set
            {
                RegisterArray[14] = RegisterArray[14].SetBitsValue(4, 0, value);
            }
        }

        /// <summary>
        /// 高级版R值低灰颜色偏补偿(0)
        /// </summary>
        public byte AdvancedRLowAshColorCastCompensation3
        {
            get
            {
                // Fills bits 9..5 of word 13, between FirstSweepElimination and
                // UnderEliminateGhost.
                return (byte)RegisterArray[13].GetBitsValue(9, 5);
            }
            set
            {
                RegisterArray[13] = RegisterArray[13].SetBitsValue(9, 5, value);
            }
        }

        /// <summary>
        /// 低灰均匀性改进(1)
        /// </summary>
        public byte LowAshUniformityImproved1
        {
            get
            {
                return (byte)RegisterArray[0].GetBitsValue(1, 0);
            }
            set
            {
                // Writes bits 1..0 of word 0. The repeated write stores the same value, so word 0
                // ends as it would after one write.
                RegisterArray[0] = RegisterArray[0].SetBitsValue(1, 0, value);
                RegisterArray[0] = RegisterArray[0].SetBitsValue(1, 0, value);

            }
        }

        /// <summary>
        /// 低灰均匀性改进(2)
        /// </summary>
        public byte LowAshUniformityImproved2
        {
            get
            {
                // Bits 14..13 of word 20, giving 0 to 3.
                return (byte)RegisterArray[20].GetBitsValue(14, 13);
            }
            set
            {
                RegisterArray[20] = RegisterArray[20].SetBitsValue(14, 13, value);
            }
        }

        /// <summary>
        /// 剔除坏点等级控制
        /// </summary>
        public byte DislodgeBadPointsGrade
        {
            get
            {
                // Bits 8..6 of word 17, giving 0 to 7.
                return (byte)RegisterArray[17].GetBitsValue(8, 6);
            }
            set
            {
                RegisterArray[17] = RegisterArray[17].SetBitsValue(8, 6, value);
            }
        }

        /// <summary>
        /// 当前电流档位
        /// </summary>
        public byte CurrentGain
        {
            get
            {
                // Bits 5..0 of word 19. For example, writing 10 stores 001010 in the low six bits
                // and leaves bits 15..6 as they were.
                return (byte)RegisterArray[19].GetBitsValue(5, 0);
            }
            set
            {
                RegisterArray[19] = RegisterArray[19].SetBitsValue(5, 0, value);
            }
        }
    }
}
