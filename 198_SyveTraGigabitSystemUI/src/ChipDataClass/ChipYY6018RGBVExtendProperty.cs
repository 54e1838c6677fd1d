using System;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// YY6018芯片扩展属性：六组寄存器（第一至第三组8字节，第四、第六、第七组6字节，与协议中各组的长度一致），
    /// 界面和能力集读写的参数都落在这些寄存器的位上。
    /// PLACEHOLDER: 各参数在寄存器中的位置和默认值树中没有，这里的排布只是占位。
    /// </summary>
    [Serializable]
    public class ChipYY6018RGBVExtendProperty : ChipBaseExtendPropey
    {
        #region 寄存器
        private const int RegistorDataLen = 8;
        private const int ShortRegistorDataLen = 6;

        public byte[] FirstRegData = new byte[RegistorDataLen];
        public byte[] SecondRegData = new byte[RegistorDataLen];
        public byte[] ThirdRegData = new byte[RegistorDataLen];
        public byte[] FourthRegData = new byte[ShortRegistorDataLen];
        public byte[] SixthRegData = new byte[ShortRegistorDataLen];
        public byte[] SeventhRegData = new byte[ShortRegistorDataLen];
        #endregion

        public ChipYY6018RGBVExtendProperty()
        {
            ChipType = ChipType.Chip_YY6018;
            SetChipRegisterDefaultValue();
        }

        #region 第一组：增益、电阻、开路放电
        [XmlIgnore]
        public int RedGain
        {
            get { return FirstRegData[0].GetBitsValue(3, 0); }
            set { FirstRegData[0] = FirstRegData[0].SetBitsValue(3, 0, (byte)value); }
        }

        [XmlIgnore]
        public int GreenGain
        {
            get { return FirstRegData[1].GetBitsValue(3, 0); }
            set { FirstRegData[1] = FirstRegData[1].SetBitsValue(3, 0, (byte)value); }
        }

        [XmlIgnore]
        public int BlueGain
        {
            get { return FirstRegData[2].GetBitsValue(3, 0); }
            set { FirstRegData[2] = FirstRegData[2].SetBitsValue(3, 0, (byte)value); }
        }

        /// <summary>
        /// 电阻档位（0~15，界面显示250+档位*250欧）
        /// </summary>
        [XmlIgnore]
        public byte RedResistanceValue
        {
            get { return FirstRegData[0].GetBitsValue(7, 4); }
            set { FirstRegData[0] = FirstRegData[0].SetBitsValue(7, 4, value); }
        }

        [XmlIgnore]
        public byte GreenResistanceValue
        {
            get { return FirstRegData[1].GetBitsValue(7, 4); }
            set { FirstRegData[1] = FirstRegData[1].SetBitsValue(7, 4, value); }
        }

        [XmlIgnore]
        public byte BlueResistanceValue
        {
            get { return FirstRegData[2].GetBitsValue(7, 4); }
            set { FirstRegData[2] = FirstRegData[2].SetBitsValue(7, 4, value); }
        }

        [XmlIgnore]
        public bool RedOpenDischargeEn
        {
            get { return FirstRegData[3].GetBitsValue(0, 0) == 1; }
            set { FirstRegData[3] = FirstRegData[3].SetBitsValue(0, 0, (byte)(value ? 1 : 0)); }
        }

        [XmlIgnore]
        public bool GreenOpenDischargeEn
        {
            get { return FirstRegData[3].GetBitsValue(1, 1) == 1; }
            set { FirstRegData[3] = FirstRegData[3].SetBitsValue(1, 1, (byte)(value ? 1 : 0)); }
        }

        [XmlIgnore]
        public bool BlueOpenDischargeEn
        {
            get { return FirstRegData[3].GetBitsValue(2, 2) == 1; }
            set { FirstRegData[3] = FirstRegData[3].SetBitsValue(2, 2, (byte)(value ? 1 : 0)); }
        }
        #endregion

        #region 第二、第三组：16个权重
        /// <summary>
        /// 16个位平面的权重，前8个在第二组，后8个在第三组
        /// </summary>
        [XmlIgnore]
        public byte[] WeightValueConfig
        {
            get
            {
                byte[] weights = new byte[16];
                Array.Copy(SecondRegData, 0, weights, 0, RegistorDataLen);
                Array.Copy(ThirdRegData, 0, weights, RegistorDataLen, RegistorDataLen);
                return weights;
            }
            set
            {
                if (value == null || value.Length < 16)
                {
                    return;
                }
                Array.Copy(value, 0, SecondRegData, 0, RegistorDataLen);
                Array.Copy(value, RegistorDataLen, ThirdRegData, 0, RegistorDataLen);
            }
        }
        #endregion

        #region 第四组：灰度与算法
        /// <summary>
        /// 灰度实现方式：0灰度优先，1刷新率优先，2自定义（权重可编辑）
        /// </summary>
        [XmlIgnore]
        public byte GrayMode
        {
            get { return FourthRegData[0].GetBitsValue(1, 0); }
            set { FourthRegData[0] = FourthRegData[0].SetBitsValue(1, 0, value); }
        }

        [XmlIgnore]
        public byte AlgorithmSelect
        {
            get { return FourthRegData[0].GetBitsValue(3, 2); }
            set { FourthRegData[0] = FourthRegData[0].SetBitsValue(3, 2, value); }
        }

        [XmlIgnore]
        public byte SynMode
        {
            get { return FourthRegData[0].GetBitsValue(4, 4); }
            set { FourthRegData[0] = FourthRegData[0].SetBitsValue(4, 4, value); }
        }

        [XmlIgnore]
        public byte PreFilledMode
        {
            get { return FourthRegData[0].GetBitsValue(6, 5); }
            set { FourthRegData[0] = FourthRegData[0].SetBitsValue(6, 5, value); }
        }

        [XmlIgnore]
        public byte LowGrayCompsention
        {
            get { return FourthRegData[1].GetBitsValue(2, 0); }
            set { FourthRegData[1] = FourthRegData[1].SetBitsValue(2, 0, value); }
        }

        [XmlIgnore]
        public byte FirstLineDark
        {
            get { return FourthRegData[1].GetBitsValue(5, 3); }
            set { FourthRegData[1] = FourthRegData[1].SetBitsValue(5, 3, value); }
        }

        [XmlIgnore]
        public byte LEDStyle
        {
            get { return FourthRegData[2].GetBitsValue(3, 0); }
            set { FourthRegData[2] = FourthRegData[2].SetBitsValue(3, 0, value); }
        }

        [XmlIgnore]
        public byte ISYNCNUM
        {
            get { return FourthRegData[3].GetBitsValue(4, 0); }
            set { FourthRegData[3] = FourthRegData[3].SetBitsValue(4, 0, value); }
        }
        #endregion

        #region 第六组：消影
        [XmlIgnore]
        public byte LineShadowEliminationStrength
        {
            get { return SixthRegData[0].GetBitsValue(4, 0); }
            set { SixthRegData[0] = SixthRegData[0].SetBitsValue(4, 0, value); }
        }

        [XmlIgnore]
        public byte ColumnShadowEliminationStrength
        {
            get { return SixthRegData[1].GetBitsValue(4, 0); }
            set { SixthRegData[1] = SixthRegData[1].SetBitsValue(4, 0, value); }
        }
        #endregion

        #region 第七组：时钟
        /// <summary>
        /// 移位时钟倍频（移位时钟 = DCM_D / 128 * 125 / 8 MHz）
        /// </summary>
        [XmlIgnore]
        public byte DCM_D
        {
            get { return SeventhRegData[0]; }
            set { SeventhRegData[0] = value; }
        }

        /// <summary>
        /// GCLK倍频（128~255）
        /// </summary>
        [XmlIgnore]
        public byte DCM_M
        {
            get { return SeventhRegData[1]; }
            set { SeventhRegData[1] = value; }
        }

        /// <summary>
        /// GCLK分频系数
        /// </summary>
        [XmlIgnore]
        public byte ICLKDIVNum
        {
            get { return SeventhRegData[2]; }
            set { SeventhRegData[2] = value; }
        }
        #endregion

        #region 电流增益
        private CurrentGainStepInfo _currentGainStepInfo;

        /// <summary>
        /// 16档增益，档位即寄存器值
        /// </summary>
        [XmlIgnore]
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                if (_currentGainStepInfo == null)
                {
                    _currentGainStepInfo = new CurrentGainStepInfo();
                    _currentGainStepInfo.TotalStep = 16;
                    for (int i = 0; i < _currentGainStepInfo.TotalStep; i++)
                    {
                        _currentGainStepInfo.GainStepMapping.Add(i, new RegistorGainMapping() { RegistorValue = i, CurrentGain = i });
                    }
                }
                return _currentGainStepInfo;
            }
            set { _currentGainStepInfo = value; }
        }

        /// <summary>
        /// 电阻档位和增益档位下的电流范围(mA)：该档的下沿到上沿，
        /// 满档电流 0.6V * 24000 / 电阻(250 + 档位 * 250 欧)。PLACEHOLDER: 公式取自同类芯片
        /// </summary>
        public void CaculateGainRange(byte resistanceIndex, byte gainStep, ref float min, ref float max)
        {
            float fullCurrent = 0.6f * 24 * 1000 / (250 + resistanceIndex * 250);
            int totalStep = CurrentGainStepInfo.TotalStep;
            min = fullCurrent * gainStep / totalStep;
            max = fullCurrent * (gainStep + 1) / totalStep;
        }
        #endregion

        #region 寄存器组
        public byte[] GetFirstGroupBytes() { return (byte[])FirstRegData.Clone(); }
        public byte[] GetSecondGroupBytes() { return (byte[])SecondRegData.Clone(); }
        public byte[] GetThirdGroupBytes() { return (byte[])ThirdRegData.Clone(); }
        public byte[] GetFourthGroupBytes() { return (byte[])FourthRegData.Clone(); }
        public byte[] GetSixthGroupBytes() { return (byte[])SixthRegData.Clone(); }
        public byte[] GetSeventhGroupBytes() { return (byte[])SeventhRegData.Clone(); }
        #endregion

        #region 接口
        /// <summary>
        /// 默认值。PLACEHOLDER: 树中没有该芯片的默认寄存器值
        /// </summary>
        public override void SetChipRegisterDefaultValue()
        {
            FirstRegData = new byte[RegistorDataLen];
            SecondRegData = new byte[RegistorDataLen];
            ThirdRegData = new byte[RegistorDataLen];
            FourthRegData = new byte[ShortRegistorDataLen];
            SixthRegData = new byte[ShortRegistorDataLen];
            SeventhRegData = new byte[ShortRegistorDataLen];
            RedGain = GreenGain = BlueGain = 15;
            RedResistanceValue = GreenResistanceValue = BlueResistanceValue = 3;
            AlgorithmSelect = 1;
            DCM_D = 128;
            DCM_M = 128;
        }

        public override bool CopyTo(object obj)
        {
            ChipYY6018RGBVExtendProperty temp = obj as ChipYY6018RGBVExtendProperty;
            if (temp == null)
            {
                return false;
            }
            temp.FirstRegData = (byte[])FirstRegData.Clone();
            temp.SecondRegData = (byte[])SecondRegData.Clone();
            temp.ThirdRegData = (byte[])ThirdRegData.Clone();
            temp.FourthRegData = (byte[])FourthRegData.Clone();
            temp.SixthRegData = (byte[])SixthRegData.Clone();
            temp.SeventhRegData = (byte[])SeventhRegData.Clone();
            return true;
        }

        public override object Clone()
        {
            ChipYY6018RGBVExtendProperty newObj = new ChipYY6018RGBVExtendProperty();
            return CopyTo(newObj) ? newObj : null;
        }
        #endregion
    }
}
