/*
 * Keeps an MBI5166 chip's per-colour extension settings and converts them to and from register
 * frames. The settings live in one Chip5166RGBVExtendPropey, reached through a property that
 * copies in both directions, plus a single ghost-clear flag shared by all colours. ToBytes sends
 * only the chip type. GetMask builds each colour word from a fixed low part and a high byte
 * holding colour compensation, blanking and ghost clear. FromBytes reads those high bytes back
 * after the usual length and chip-type checks.
 */
using System;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 芯片5166寄存器配置
    /// </summary>
    public class ChipMBI5166RegistorConfig : ChipRegistorConfigBase
    {
        private enum LEDColorType
        {
            Red = 0,
            Green,
            Blue,
            VRed
        }
        /// <summary>
        /// 5166 扩展属性
        /// </summary>
        private Chip5166RGBVExtendPropey _extendProperty = new Chip5166RGBVExtendPropey();

        public Chip5166RGBVExtendPropey ExtendProperty
        {
            // The getter returns a clone and the setter copies into the existing instance, so the
            // stored object itself is never handed out or replaced.
            get { return (Chip5166RGBVExtendPropey)_extendProperty.Clone(); }
            set
            {
                value.CopyTo(_extendProperty);
            }
        }

        /// <summary>
        /// 用扩展属性初始化
        /// </summary>
        /// <param name="extendProperty"></param>
        public ChipMBI5166RegistorConfig(Chip5166RGBVExtendPropey extendProperty, bool isGhostClear)
            : base()
        {
            _isUseThreshold = false;
            // Only this constructor marks ghost clearing as supported; the parameterless one does
            // not set that flag.
            _isSupportGhostClear = true;
            _isClearGhost = isGhostClear;

             // The values are copied into the field's own instance rather than the caller's object
             // being stored.
             extendProperty.CopyTo(_extendProperty);
        }

        public ChipMBI5166RegistorConfig() :base()
        {
            _isUseThreshold = false;
        }

        /// <summary>
        /// 芯片配置属性转换为32上位机通讯数据
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Apart from the chip type every byte is zero; the extension settings travel only in
            // the GetMask frame.
            byte[] result = new byte[DATA_LEN];
            result[0] = (byte)(_configChipType);

            result[1] = 0x00;   // movoption.dtformat为非1分支；
            result[2] = 0x00;   // movoption.dtformat为非1分支；

            return result;
        }

        /// <summary>
        /// 32上位机通讯数据转换为芯片配置属性
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }

            int chipTypeInt = data[0];

            if (!ChipTypeHelper.IsDefined(chipTypeInt))
            {
                return false;
            }

            if (ChipTypeHelper.Parse(chipTypeInt.ToString()) != _configChipType)
            {
                return false;
            }

            UInt16 redValue = 0;
            UInt16 greenValue = 0;
            UInt16 blueValue = 0;
            UInt16 vredValue = 0;

            // Words are assembled low byte first, and GetHWData uses only their high bytes.
            redValue = (UInt16)((data[4] << 8) + data[3]);
            greenValue = (UInt16)((data[6] << 8) + data[5]);
            blueValue = (UInt16)((data[8] << 8) + data[7]);
            vredValue = (UInt16)((data[10] << 8) + data[9]);

            // Arguments passed by ref must be fields or variables, so these calls update the
            // extension object's fields in place. Each call also overwrites _isClearGhost, so the
            // flag ends up taken from the remote-red word.
            GetHWData(redValue, ref _extendProperty.RedProperty);
            GetHWData(greenValue, ref _extendProperty.GreenProperty);
            GetHWData(blueValue, ref _extendProperty.BlueProperty);
            GetHWData(vredValue, ref _extendProperty.VRedProperty);

            return true;

        }


        /// <summary>
        /// 获取掩码数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)(_configChipType);
            data[1] = 0xFF;
            data[2] = 0xFF;
            UInt16 extendPropertyData = GetExtendPropertyData(_extendProperty.RedProperty);
            data[3] = (byte)(extendPropertyData);
            data[4] = (byte)(extendPropertyData >> 8);

            extendPropertyData = GetExtendPropertyData(_extendProperty.GreenProperty);
            data[5] = (byte)(extendPropertyData);
            data[6] = (byte)(extendPropertyData >> 8);

            extendPropertyData = GetExtendPropertyData(_extendProperty.BlueProperty);
            data[7] = (byte)(extendPropertyData);
            data[8] = (byte)(extendPropertyData >> 8);

            extendPropertyData = GetExtendPropertyData(_extendProperty.VRedProperty);
            data[9] = (byte)(extendPropertyData);
            data[10] = (byte)(extendPropertyData >> 8);

            return true;
        }

        private void GetHWData(UInt16 data, ref ChipMBI5166ExtendProperty extendProperty)
        {
            // In the high byte, bits 2–4 give SetBlanking (0–7), bits 6–7 give ColorCompensate
            // (0–3) and bit 5 gives ghost clear. Bits 0–1 and the low byte are ignored.
            byte HWData = (byte)(data >> 8);

            extendProperty.SetBlanking = (byte)((HWData >> 2) & 0x07);
            extendProperty.ColorCompensate = (byte)((HWData >> 6) & 0x03);
            if ((HWData & 0x20) == 0x20)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }
        }

        /// <summary>
        /// 获取扩展属性的值;
        /// 得到高八位
        /// </summary>
        /// <param name="extendProperty"></param>
        /// <returns></returns>
        private UInt16 GetExtendPropertyData(ChipMBI5166ExtendProperty extendProperty)
        {
            byte data = 0x00;
            UInt16 resultData = 0x00;
            // The fixed low part is 0x16B. Its bit 8 lands in bit 0 of the high byte, which
            // GetHWData does not read.
            UInt16 presetData = 0x16B;

            // ColorCompensate must be 0–3 and SetBlanking 0–7 to stay in their bits; larger values
            // spill into neighbouring bits or are cut off by the byte cast.
            data = (byte)(extendProperty.ColorCompensate << 6);
            data = (byte)(data | (extendProperty.SetBlanking << 2)); //需左移两位，因为延时值在高8位的位2到位4；            
            if (_isClearGhost)
            {
                data = (byte)(data | 0x20);
            }

            // Example: ColorCompensate 1, SetBlanking 3 and ghost clear on give 0x40 | 0x0C | 0x20
            // = 0x6C. Then 0x6C00 | 0x16B = 0x6D6B, written as 0x6B, 0x6D.
            resultData = (UInt16)((data << 8) | presetData);
            return resultData;
        }
        /// <summary>
        /// 获取寄存器下发设置灰阶配置值
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip has no threshold grades, so callers get null and false.
            data = null;
            return false;
        }
        /// <summary>
        /// 设置芯片类型
        /// </summary>
        override public void SetConfigChipType()
        {
            // ChipMBI5266RegistorConfig overrides this and reuses all of the encoding above.
            _configChipType = ChipType.Chip_MBI5166;
        }
    }
}
