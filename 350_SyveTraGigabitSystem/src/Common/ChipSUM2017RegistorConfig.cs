/*
 * Handles the SUM2017 configuration, where only the ghost-clear setting is represented. GetMask
 * builds one of two fixed full-width buffers depending on _isClearGhost. FromBytes reads that
 * setting back from bit 15 of the first word. ToBytes returns null, and there are no threshold
 * bytes.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// sum2017配置类
    /// </summary>
    public class ChipSUM2017RegistorConfig : ChipRegistorConfigBase
    {
        /// <summary>
        /// Ghost clearing is supported, but this constructor leaves _isClearGhost as the base class
        /// initialises it.
        /// </summary>
        public ChipSUM2017RegistorConfig()
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
        }

        public ChipSUM2017RegistorConfig(bool isClearGhost)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isClearGhost;
        }

        #region 覆写
        /// <summary>
        /// 获取配置字节
        /// </summary>
        /// <returns></returns>
        public override byte[] ToBytes()
        {
            // Callers must handle a null result here; this chip's register words come from GetMask
            // instead.
            return null;
        }

        /// <summary>
        /// 解析配置字节
        /// </summary>
        /// <returns></returns>
        public override bool FromBytes(byte[] data)
        {
            // Rejects null, wrong length, and undefined or foreign chip types without changing
            // _isClearGhost.
            if (data == null || data.Length != DATA_LEN)
            {
                return false;
            }
            int byChipType = data[0];
            if (!ChipTypeHelper.IsDefined(byChipType))
            {
                return false;
            }
            if (this._configChipType != ChipTypeHelper.Parse(byChipType.ToString()))
            {
                return false;
            }
            ushort regConfigValue = (ushort)((data[4] << 8) + data[3]);

            // Only bit 15 of the red word is examined. A first word of 0x833F, which GetMask
            // produces with ghost clearing on, reads back as true; 0x033F reads back as false.
            if ((regConfigValue & 0x8000) != 0)
            {
                _isClearGhost = true;
            }
            else
            {
                _isClearGhost = false;
            }
            return true;
        }

        /// <summary>
        /// 获取Mask
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            data[0] = (byte)this._configChipType;
            // Bytes 1–2 give 0xFFFF. Both variants put 0x3F in every low byte. Turning ghost
            // clearing on adds bit 15 to all four words, keeps bits 9–8 in the first and fourth
            // words, and replaces bits 9–8 with bit 11 in the second and third.
            if (_isClearGhost)
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                //7-0
                data[3] = 0x3F;
                data[4] = 0x83;
                data[5] = 0x3F;
                data[6] = 0x88;
                data[7] = 0x3F;
                data[8] = 0x88;
                data[9] = 0x3F;
                data[10] = 0x83;
            }
            else
            {
                data[1] = 0xFF;
                data[2] = 0xFF;
                //7-0
                data[3] = 0x3F;
                data[4] = 0x03;
                data[5] = 0x3F;
                data[6] = 0x03;
                data[7] = 0x3F;
                data[8] = 0x03;
                data[9] = 0x3F;
                data[10] = 0x03;
            }

            return true;
        }

        /// <summary>
        /// 获取阈值字节
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool GetThresholdByte(out byte[] data)
        {
            // This chip produces no threshold bytes; callers get null and false.
            data = null;
            return false;
        }

        /// <summary>
        /// 设置芯片类型
        /// </summary>
        public override void SetConfigChipType()
        {
            // Written into byte 0 by GetMask, and the only value FromBytes accepts.
            this._configChipType = ChipType.Chip_SUM2017;
        }

        #endregion
    }
}
