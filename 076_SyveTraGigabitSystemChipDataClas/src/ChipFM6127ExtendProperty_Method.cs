/*
 * Packs this chip's register groups, the mode flag and two scan timing values into the fixed
 * parameter table carried with ScanBoardProperty, and unpacks them again. Both directions use each
 * group's register address as its byte offset, byte 362 for LatDelay, and byte 240 for the mode
 * flag.
 */
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class ChipFM6127ExtendProperty
    {
        //其他参数方法
        #region 方法

        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data != null && data.Length > 352)
            {
                data[35] = 0;
                //低有效，前移前增加前影消除功能，PWM周期要靠前
                int value = scanProperty.TotalGclkUnitNumPerScan - scanProperty.LatDelay;
                // Example: 300 units per scan with LatDelay 20 gives 280 (0x118), stored as 0x18
                // and then 0x01.
                data[79] = (byte)value;//回写行信号脉宽低8位
                data[80] = (byte)(value >> 8);
                // Only the low byte of LatDelay is kept.
                data[362] = (byte)(scanProperty.LatDelay);
                byte[] frist = GetFirstGroupBytes();
                if (frist != null && frist.Length > 0)
                {
                    System.Array.Copy(frist, 0, data, FirstRegisterAddr, frist.Length);
                }
                byte[] second = GetSecondGroupBytes();
                if (second != null && second.Length > 0)
                {
                    System.Array.Copy(second, 0, data, SecondRegisterAddr, second.Length);
                }
                byte[] third = GetThirdGroupBytes();
                if (third != null && third.Length > 0)
                {
                    System.Array.Copy(third, 0, data, ThirdRegisterAddr, third.Length);
                }

                byte[] fourth = GetFourthGroupBytes();
                if (fourth != null && fourth.Length > 0)
                {
                    System.Array.Copy(fourth, 0, data, FourthRegisterAddr, fourth.Length);
                }
                // Byte 240 falls inside the second group's span 234..241, so this write must come
                // after that copy. It writes the same flag that GetSecondGroupBytes already placed
                // there.
                data[240] = (byte)(IsAdvancedMode ? 1 : 0);
                return true;
            }
            else
            {
                return false;
            }
        }

        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            // Any length other than the full table is rejected before any field changes.
            if (data.Length != MaxValueInfo.MAX_PARAMETER_TABLE_LEN)
            {
                return false;
            }
            byte[] levelDataArray = null;
            //解析消隐寄存器
            scanProperty.LatDelay = data[362];
            //解析第一组寄存器
            levelDataArray = new byte[8];
            System.Array.Copy(data, FirstRegisterAddr, levelDataArray, 0, 8);
            // The return values of the group readers are not checked.
            FromFirstGroupBytes(levelDataArray);
            //解析第二组寄存器
            System.Array.Copy(data, SecondRegisterAddr, levelDataArray, 0, 8);
            FromSecondGroupBytes(levelDataArray);
            //解析第三组寄存器
            System.Array.Copy(data, ThirdRegisterAddr, levelDataArray, 0, 8);
            FromThirdGroupBytes(levelDataArray);
            //解析第四组寄存器
            System.Array.Copy(data, FourthRegisterAddr, levelDataArray, 0, 6);
            // The reused buffer still holds the third group's last two bytes in positions 6..7.
            // FromFourthGroupBytes passes its eight-byte check but reads only bytes 0..5.
            FromFourthGroupBytes(levelDataArray);
            //强光弱光切换
            IsAdvancedMode = data[240] > 0 ? true : false;

            // Attaches this instance, now holding the parsed values, to the scan property.
            scanProperty.ChipPropey = this;
            return true;
        }

        #endregion
    }
}
