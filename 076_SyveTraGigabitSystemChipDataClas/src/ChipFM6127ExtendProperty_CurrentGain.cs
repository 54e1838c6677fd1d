/*
 * Maps the per-colour current gain onto the first-group words and supplies the gain step table,
 * range, default and send command. Each gain is a six-bit field split across bits 10..7 and 3..2
 * and shown with an offset of -15, the same layout ErrRedGain uses on the fourth word. A 49-entry
 * table maps register value i to a gain fraction from 0.25 to 1.0. GetStepCurrentGain reads the
 * table built in the constructor, while the CurrentGainStepInfo getter builds a new one on each
 * call. SetChipRegisterDefaultValue restores the red, green and blue words of all four groups to
 * their initial values.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using RegisterAddress = SyveTra.GigabitSystem.ChipDataClass.ChipCommonData.RegisterAddress;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipFM6127ExtendProperty
    {
        #region 增益映射

        [System.Xml.Serialization.XmlIgnore]
        public int RedGain
        {
            // The default word 0xFFC2 reads as 45. Example: setting 0 stores raw 15, which is 3 in
            // bits 10..7 and 3 in bits 3..2, turning 0xFFC2 into 0xF9CE. The getter then returns
            // (3<<2 | 3) - 15 = 0.
            get => (UShortOperation.GetBitsValue(RedRegValueConfigFirst, 10, 7) << 2 |
                   UShortOperation.GetBitsValue(RedRegValueConfigFirst, 3, 2)) - 15;
            set
            {
                RedRegValueConfigFirst = UShortOperation.SetBitsValue(RedRegValueConfigFirst, 10, 7, (ushort)((value + 15 & 0x3C) >> 2));
                RedRegValueConfigFirst = UShortOperation.SetBitsValue(RedRegValueConfigFirst, 3, 2, (ushort)((value + 15) & 0x03));
            }

        }
        [System.Xml.Serialization.XmlIgnore]
        public int GreenGain
        {
            get => (UShortOperation.GetBitsValue(GreenRegValueConfigFirst, 10, 7) << 2 |
                    UShortOperation.GetBitsValue(GreenRegValueConfigFirst, 3, 2)) - 15;
            set
            {
                GreenRegValueConfigFirst = UShortOperation.SetBitsValue(GreenRegValueConfigFirst, 10, 7, (ushort)((value + 15 & 0x3C) >> 2));
                GreenRegValueConfigFirst = UShortOperation.SetBitsValue(GreenRegValueConfigFirst, 3, 2, (ushort)((value + 15) & 0x03));
            }

        }
        [System.Xml.Serialization.XmlIgnore]
        public int BlueGain
        {
            get => (UShortOperation.GetBitsValue(BlueRegValueConfigFirst, 10, 7) << 2 |
                    UShortOperation.GetBitsValue(BlueRegValueConfigFirst, 3, 2)) - 15;
            set
            {
                BlueRegValueConfigFirst = UShortOperation.SetBitsValue(BlueRegValueConfigFirst, 10, 7, (ushort)((value + 15 & 0x3C) >> 2));
                BlueRegValueConfigFirst = UShortOperation.SetBitsValue(BlueRegValueConfigFirst, 3, 2, (ushort)((value + 15) & 0x03));
            }

        }
        [System.Xml.Serialization.XmlIgnore]
        public int VRedGain
        {
            get => (UShortOperation.GetBitsValue(VRedRegValueConfigFirst, 10, 7) << 2 |
                    UShortOperation.GetBitsValue(VRedRegValueConfigFirst, 3, 2)) - 15;
            set
            {
                VRedRegValueConfigFirst = UShortOperation.SetBitsValue(VRedRegValueConfigFirst, 10, 7, (ushort)((value + 15 & 0x3C) >> 2));
                VRedRegValueConfigFirst = UShortOperation.SetBitsValue(VRedRegValueConfigFirst, 3, 2, (ushort)((value + 15) & 0x03));
            }

        }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsNeedReadRegistorBeforeSendGain => true;
        private int _gainMappingScale = 0;
        [System.Xml.Serialization.XmlIgnore]
        public int GainMappingScale
        {
            get => _gainMappingScale;
            set => _gainMappingScale = value;
        }
        /// <summary>
        /// Filled by the constructor or the setter and read by GetStepCurrentGain. The getter below
        /// does not return it.
        /// </summary>
        private CurrentGainStepInfo _currentGainStepInfo = null;
        [System.Xml.Serialization.XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                // Returns a newly built table every time, so changes made to the returned object
                // do not reach GetStepCurrentGain.
                return CreateDefineCurrentGainStepInfo();
            }
            set => _currentGainStepInfo = value;
        }

        /// <summary>
        /// 档位数及档位值映射关系
        /// </summary>
        /// <returns></returns>
        private CurrentGainStepInfo CreateDefineCurrentGainStepInfo()
        {
            CurrentGainStepInfo stepGainInfo = new CurrentGainStepInfo();
            stepGainInfo.TotalStep = 49;
            //从25到100，每次递增1.5625
            for (int i = 0; i < stepGainInfo.TotalStep; i++)
            {

                RegistorGainMapping stepGain = new RegistorGainMapping();
                //寄存器值为索引即从0开始
                stepGain.RegistorValue = (byte)i;
                // Dividing by 48.0 keeps the division in floating point. For example, i = 24 gives
                // 62.5 / 100 = 0.625, and i = 48 gives 1.0.
                stepGain.CurrentGain = (float)(25 + (i / 48.0) * 75) / 100f;
                stepGainInfo.GainStepMapping.Add(i, stepGain);
            }
            return stepGainInfo;
        }
        #endregion

        #region 相互映射关系

        /// <param name="resitanceValue">自动配阻的值</param>
        /// <param name="currentGain"></param>
        /// <returns></returns>
        public float GetCurrentFromGain(float resitanceValue, float currentGain)
        {
            return 0;
        }


        public float GetGainFromCurrent(float resitanceValue, float current)
        {
            return 0;
        }

        #endregion
        #region 增益接口

        /// <summary>
        /// 可用电流范围
        /// </summary>
        /// <param name="maxGain"></param>
        /// <param name="minGain"></param>
        public void GetGainRange(out float maxGain, out float minGain)
        {
            // These are fixed bounds, independent of the step table.
            maxGain = 2;
            minGain = 0f;
        }

        /// <summary>
        /// 获取默认增益及映射值档位
        /// </summary>
        /// <param name="defalutStep">默认档位</param>
        /// <param name="registorValue">默认寄存器值</param>
        /// <param name="currentGain">默认值</param>
        public void GetDefaultGain(out int defalutStep, out int registorValue, out float currentGain)
        {
            // Step 0 with register value 0 matches table entry 0, whose gain is 0.25.
            defalutStep = 0;
            registorValue = 0;
            currentGain = 0.25f;
        }

        /// <summary>
        /// 中接口主要用于支持芯片档位数不为256个，
        /// </summary>
        /// <param name="registorValue"></param>
        /// <param name="step"></param>
        /// <param name="currentGain"></param>
        public void GetStepCurrentGain(int registorValue, out int step, out float currentGain)
        {
            // The register value doubles as the step index. Values above 48 clamp to 48, so 60
            // yields step 48 and gain 1.0. Only the upper end is clamped.
            step = registorValue;
            if (step > _currentGainStepInfo.TotalStep - 1)
            {
                step = _currentGainStepInfo.TotalStep - 1;
            }
            currentGain = _currentGainStepInfo.GainStepMapping[step].CurrentGain;
        }

        //SC发送模组增益寄存器，PC形成大数组发送命令
        public List<RegisterCmdInfo> GetCurrentGainSendCmds()
        {
            // Builds one write command carrying the eight first-group bytes, where the gain bits
            // live. LowAddress 141 equals FirstRegisterAddr but is a separate literal, so the two
            // must change together.
            List<RegisterCmdInfo> list_register = new List<RegisterCmdInfo>();
            RegisterCmdInfo cmd_first = new RegisterCmdInfo()
            {
                RegisterType = RegisterGroupType.First,
                RegisterData = GetFirstGroupBytes(),
                Address = new RegisterAddress()
                {
                    HightAddress = 512,
                    LowAddress = 141
                },
            };

            list_register.Add(cmd_first);

            return list_register;
        }

        public List<ScanParamRegisterReadCmd> GetCurrentGainReadCmds()
        {
            // Returns null rather than an empty list.
            return null;
        }
        #endregion

        #region SetDefaultValue
        /// <summary>
        /// 恢复寄存器默认值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            #region 第一组寄存器

            // Only red, green and blue are reset. The VRed words and IsAdvancedMode keep their
            // current values.
            RedRegValueConfigFirst = 0xFFC2;
            GreenRegValueConfigFirst = 0xFFC2;
            BlueRegValueConfigFirst = 0xFFC2;

            #endregion 第一组寄存器

            #region 第二组寄存器

            RedRegValueConfigSecond = 0x7862;
            GreenRegValueConfigSecond = 0x7062;
            BlueRegValueConfigSecond = 0x6862;

            #endregion 第二组寄存器

            #region 第三组寄存器

            RedRegValueConfigThird = 0x0F01;
            GreenRegValueConfigThird = 0x0F01;
            BlueRegValueConfigThird = 0x0F01;

            #endregion 第三组寄存器

            #region 第四组寄存器

            RedRegValueConfigFourth = 0xFFC2;
            GreenRegValueConfigFourth = 0xFFC2;
            BlueRegValueConfigFourth = 0xFFC2;

            #endregion 第四组寄存器
        }
        #endregion
    }
}
