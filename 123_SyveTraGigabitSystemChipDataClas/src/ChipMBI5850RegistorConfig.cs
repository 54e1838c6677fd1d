/*
 * Reads and writes the MBI5850 register block for one scan board. The work is delegated to the
 * ChipMBI5850RGBVExtendProperty attached to that board's ChipPropey.
 */
using System.Linq;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipMBI5850RegistorConfig
    {
        private ChipMBI5850RGBVExtendProperty _chipMBI5850RGBVExtendProperty;
        private ScanBoardProperty _scanBoardProperty;

        public ChipMBI5850RegistorConfig(ScanBoardProperty scanBoardProperty)
        {
            _scanBoardProperty = scanBoardProperty;
            // The as-cast leaves the field null when ChipPropey is another type, so both methods
            // below would then throw NullReferenceException.
            _chipMBI5850RGBVExtendProperty = scanBoardProperty.ChipPropey as ChipMBI5850RGBVExtendProperty;
        }

        #region 发送给硬件数据
        /// <summary>
        /// 从字节流解析
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool FromBytes(byte[] data)
        {
            // A null or empty buffer is rejected before parsing.
            if (data == null || data.Length == 0)
            {
                return false;
            }

            // The ScanBoardProperty is passed by ref, so the parse may update or replace the
            // stored board.
            if (!_chipMBI5850RGBVExtendProperty.FromArray(data, ref _scanBoardProperty))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 转化为REGS数组
        /// </summary>
        /// <returns></returns>
        public byte[] ToREGArray()
        {
            // This one-byte array is only a starting buffer: ToArray receives it by ref and may
            // replace it with the full register block.
            byte[] resultConfig = new byte[1];

            _chipMBI5850RGBVExtendProperty.ToArray(_scanBoardProperty, ref resultConfig);

            return resultConfig;
        }
        #endregion
    }
}
