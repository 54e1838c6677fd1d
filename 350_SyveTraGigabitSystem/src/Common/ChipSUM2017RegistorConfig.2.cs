/*
 * Holds the SUM2017/MBI5153 ghost-clearing setting and turns it into fixed register words. GetMask
 * is the only method here that builds bytes: under a full 0xFFFF mask it picks one of two constant
 * four-word sets according to _isClearGhost. FromBytes reads that choice back from bit 15 of the
 * first word.
 */
using System;

namespace SyveTra.GigabitSystem.Common
{
    ///<summary>
    /// SUM2017/MBI5153芯片寄存器配置
    /// 注意，这里已经固定SRM90，PM65等寄存器配置
    ///</summary>
    public class ChipSUM2017RegistorConfig : ChipRegistorConfigBase
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipSUM2017RegistorConfig()
        {
            // Ghost clearing is marked as supported, but _isClearGhost keeps its base value here.
            _isUseThreshold = false;
            _isSupportGhostClear = true;

        }

        /// <summary>
        /// 构造函数
        /// <param name="isClearGhost">是否消隐</param>
        /// </summary>
        public ChipSUM2017RegistorConfig(bool isClearGhost)
        {
            _isUseThreshold = false;
            _isSupportGhostClear = true;
            _isClearGhost = isClearGhost;
        }
        #endregion

        #region 公开方法
        /// <summary>
        /// 将<see cref="ChipSUM2017RegistorConfig"/>转换为字节数组结构
        /// </summary>
        /// <returns>字节数组结构，字节数组固定长度为12</returns>
        public override byte[] ToBytes()
        {
            // No gain record is built; callers get null.
            return null;
        }

        /// <summary>
        /// 将字节数组结构转换为<see cref="ChipSUM2017RegistorConfig"/>
        /// </summary>
        /// <param name="data">字节数组结构，字节数组长度必须为12，
        /// 不符合此条件将无法使用此方法转换为<see cref="ChipSUM2017RegistorConfig"/></param>
        /// <returns>成功，返回true，失败返回false</returns>
        public override bool FromBytes(byte[] data)
        {
            // Null, wrong-length or other-chip records return false and leave _isClearGhost
            // unchanged.
            if (data == null || (data.Length != DATA_LEN))
            {
                return false;
            }
            int iChipType = data[0];
            if (!ChipTypeHelper.IsDefined(iChipType))
            {
                return false;
            }
            ChipType chipType = ChipTypeHelper.Parse(iChipType.ToString());
            if (chipType != this._configChipType)
            {
                return false;
            }
            UInt16 data0 = 0;
            // Only the first word is read. Bit 15 is the high bit of data[4], which GetMask sets
            // to 0x83 when clearing and 0x03 otherwise. Gains are not touched.
            data0 = (UInt16)((data[4] << 8) + data[3]);
            if ((data0 & 0x8000) != 0)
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
        /// 获取此<see cref="ChipSUM2017RegistorConfig"/>扩展的mask
        /// </summary>
        /// <param name="data">返回mask字节数组</param>
        /// <returns>成功返回true，失败返回false</returns>
        public override bool GetMask(out byte[] data)
        {
            data = new byte[DATA_LEN];
            //chip type
            data[0] = (byte)_configChipType;
            //mask            
            if (_isClearGhost)
            {
                // With clearing on, the red and VRed words are 0x833F and green and blue 0x883F,
                // all written in full by the 0xFFFF mask.
                data[1] = 0xFF;
                data[2] = 0xFF;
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
                // With clearing off, every word is 0x033F, so bit 15 is clear and FromBytes reads
                // false.
                data[1] = 0xFF;
                data[2] = 0xFF;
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
        /// 获取阀值配置数据，默认不可用
        /// </summary>
        public override bool GetThresholdByte(out byte[] data)
        {
            // No threshold data for this chip: data is null and the result is false.
            data = null;
            return false;
        }

        public override void SetConfigChipType()
        {
            // Supplies the type byte that GetMask writes and FromBytes compares.
            _configChipType = ChipType.Chip_SUM2017;
        }
        #endregion
    }
}
