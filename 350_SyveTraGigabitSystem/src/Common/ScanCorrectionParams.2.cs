/*
 * Holds scan-card correction settings and converts them to and from the byte layouts exchanged
 * with the card. Each Set method checks the exact length of its array, then reads little-endian
 * fields into properties. Each matching Get method packs the same properties back into that
 * layout, so values in range round-trip. A wrong length leaves every property unchanged, and only
 * SetDynamicCrrectionGray logs the failure. SetDynamicCrrectionGray and SetDynamicRangeValue
 * finish with CheckLegalValue, which resets any gray or range value above the 18-bit maximum to
 * its declared default. GetUpTran and GetDownTran derive transition widths from the stored range
 * and gray limits.
 */
using SyveTra.GigabitSystem.Log;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyveTra.GigabitSystem.Common
{
    [Serializable]
    public class ScanCorrectionParams
    {
        #region Propetry
        /// <summary>
        /// 扫描卡校正模式
        /// 0:打开手动阈值校正模式，1.打开被动阈值校正模式，2.关闭校正模式
        /// </summary>
        public byte CorrectionThresholdState { get; set; } = 0X00;
        /// <summary>
        /// 扫描卡校正参数
        /// 校正偏移系数
        /// 8部分
        /// </summary>
        public byte CorrectionTransitionRange_R { get; set; } = (byte)8;
        /// <summary>
        /// G, B and VR work like R. GetTranRangeByteArr gives each channel 5 bits, so only values
        /// from 0 to 31 survive a round trip.
        /// </summary>
        public byte CorrectionTransitionRange_G { get; set; } = (byte)8;
        public byte CorrectionTransitionRange_B { get; set; } = (byte)8;
        public byte CorrectionTransitionRange_VR { get; set; } = (byte)8;
        
        /// <summary>
        /// 扫描卡校正参数
        /// Gamma校正阈值
        /// 16部分
        /// </summary>
        public ushort CorrectionThresholdGamma_R { get; set; } = (ushort)8;
        /// <summary>
        /// G, B and VR work like R. Each is sent as two little-endian bytes by GetSendGammaByteArr.
        /// </summary>
        public ushort CorrectionThresholdGamma_G { get; set; } = (ushort)8;
        public ushort CorrectionThresholdGamma_B { get; set; } = (ushort)8;
        public ushort CorrectionThresholdGamma_VR { get; set; } = (ushort)8;

        /// <summary>
        /// 扫描卡校正参数
        /// 全局校正系数
        /// 16部分
        /// </summary>
        public ushort CorrectionCommCoef_R { get; set; } = 2048;
        /// <summary>
        /// All four channels default to 2048 and are serialized as little-endian ushorts by
        /// GetSendCommCoefByteArr.
        /// </summary>
        public ushort CorrectionCommCoef_G { get; set; } = 2048;
        public ushort CorrectionCommCoef_B { get; set; } = 2048;
        public ushort CorrectionCommCoef_VR { get; set; } = 2048;

        /// <summary>
        /// 扫描卡校正参数
        /// 分区校正系数
        /// 16部分
        /// </summary>
        public ushort CorrectionMulitCoef_R { get; set; } = 2048;
        /// <summary>
        /// All four channels default to 2048 and are serialized by GetSendMulitCoefByteArr in the
        /// same R, G, B, VR order.
        /// </summary>
        public ushort CorrectionMulitCoef_G { get; set; } = 2048;
        public ushort CorrectionMulitCoef_B { get; set; } = 2048;
        public ushort CorrectionMulitCoef_VR { get; set; } = 2048;

        /// <summary>
        /// 校正过渡范围值
        /// 2部分
        /// 取值范围从以下值里选择（给下拉选择）
        /// 0x01=[50-512],
        /// 0x02=[51-(512+(512-51))],
        /// 0x03=[51-(512+(256-51))],
        /// 0x04=[51-(512+(128-51))],
        /// 0x05=[51-(512+(64-51))],
        /// 0x06=[51-(512+(32-51))],
        /// 0x07=[51-(512+(16-51))]
        /// </summary>
        public byte DynamicTranRangeValue { get; set; } = 0x02;
        /// <summary>
        /// 自适应灰阶范围上限值
        /// 虎贲上限115237 （24bit）
        /// </summary>
        public int CorrectionDynamicRangeUp { get; set; } = 115237;
        /// <summary>
        /// 自适应灰阶范围下限值
        /// 虎贲下限2513
        /// </summary>
        public int CorrectionDynamicRangeDown { get; set; } = 2513;
        /// <summary>
        /// 最小自适应灰阶
        /// </summary>
        public int MinCrrectionGray { get; set; } = 4561;
        /// <summary>
        /// 最大自适应灰阶
        /// </summary>
        public int MaxCrrectionGray { get; set; } = 98853;
        /// <summary>
        /// 虎贲gamma最大值（18bit）
        /// </summary>
        private const int _maxGammaValue = 262143;
        #endregion

        #region Public Method
        /// <summary>
        /// 获取上过渡范围值
        /// </summary>
        /// <returns></returns>
        public int GetUpTran()
        {
            // The upper width is the range ceiling minus the largest gray. Negative results clamp
            // to 0. With the defaults, 115237 - 98853 = 16384.
            int tmp = CorrectionDynamicRangeUp - MaxCrrectionGray;
            if (tmp < 0) tmp = 0;
            return tmp;
        }

        /// <summary>
        /// 获取下过渡范围值
        /// </summary>
        /// <returns></returns>
        public int GetDownTran()
        {
            // Unlike GetUpTran, this is not clamped: a minimum gray below the range floor gives a
            // negative width. With the defaults, 4561 - 2513 = 2048.
            return MinCrrectionGray - CorrectionDynamicRangeDown;
        }

        /// <summary>
        /// 判断是否是2的幂
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public bool IsPowerOfTwo(int number)
        {
            // number - 1 flips the lowest set bit and every bit below it, so the AND is zero only
            // when exactly one bit is set. For example 8 & 7 = 0 gives true, while 12 & 11 = 8
            // gives false. Zero and negatives return false.
            return number > 0 && (number & (number - 1)) == 0;
        }

        /// <summary>
        /// 取整到2的幂
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public int FloorToPowerOfTwo(int number)
        {
            if (number <= 0)
            {
                return 0; // 处理非正数情况
            }

            // The double logarithm is truncated toward zero to get the largest exponent not above
            // the input. For example 100 gives log2 ≈ 6.64, so 6, so 64.
            int exponent = (int)Math.Log(number, 2);
            return (int)Math.Pow(2, exponent);
        }

        /// <summary>
        /// 将data解析写入参数
        /// </summary>
        /// <param name="data"></param>
        public void SetDynamicCrrectionGray(byte[] data)
        {
            // Only a full 512-byte block is accepted. Anything else is logged and leaves the gray
            // limits unchanged.
            if (data == null || data.Length != 512)
            {
                SystemLogCtrl.Error($"自适应校正阈值设置参数失败，data数据异常!");
                return;
            }
            // Bits 3 to 5 of byte 0x25 hold the layer count, from 0 to 7. For example 0x18 >> 3 =
            // 3, which gives 3 layers.
            int dataSize = (data[0x25] >> 0x03) & 0x7;

            if (dataSize == 0)
            {
                SystemLogCtrl.Error($"自适应校正阈值设置参数失败，自适应校正层数为0!");
                return;
            }
            // Each layer is a 3-byte value starting at offset 0x2C. At most 7 × 3 = 21 bytes are
            // read, which always fits inside the 512-byte block.
            byte[] trBuffer = new byte[dataSize * 3];
            Array.Copy(data, 0x2C, trBuffer, 0, trBuffer.Length);
            List<int> grayList = [];

            for (int i = 0; i < trBuffer.Length; i += 3)
            {
                // The three bytes are combined little-endian into a 24-bit gray. For example 0xD1,
                // 0x11, 0x00 gives 4561.
                int value = trBuffer[i] | (trBuffer[i + 1] << 8) | (trBuffer[i + 2] << 16);
                grayList.Add(value);
            }
            // 从小到大
            grayList.Sort();
            // After the ascending sort, the first entry is the smallest layer gray and the last is
            // the largest. With one layer, both limits get the same value.
            MinCrrectionGray = grayList.First();
            MaxCrrectionGray = grayList.Last();
            // A 24-bit gray can reach 16777215, above the 18-bit limit, so it is range-checked
            // before use.
            CheckLegalValue();
        } 

        /// <summary>
        /// 检查参数是否符合限制
        /// </summary>
        public void CheckLegalValue()
        {
            // Each check only catches values above 262143 and resets them to the property's
            // declared default. 0x11D1 is 4561, 0x18225 is 98853, 0x9D1 is 2513 and 0x1C225 is
            // 115237. Values at or below the limit, negatives included, pass unchanged.
            if (MinCrrectionGray > _maxGammaValue)
            {
                MinCrrectionGray = 0x11D1;
            }

            if (MaxCrrectionGray > _maxGammaValue)
            {
                MaxCrrectionGray = 0x18225;
            }

            if (CorrectionDynamicRangeDown > _maxGammaValue)
            {
                CorrectionDynamicRangeDown = 0x9D1;
            }

            if (CorrectionDynamicRangeUp > _maxGammaValue)
            {
                CorrectionDynamicRangeUp = 0x1C225;
            }
        }

        /// <summary>
        /// 将data解析写入参数
        /// </summary>
        /// <param name="data"></param>
        public void SetGammaInfo(byte[] data)
        {
            // Expects four little-endian ushorts in R, G, B, VR order, the layout
            // GetSendGammaByteArr produces.
            if (data == null || data.Length != 8)
            {
                return;
            }
            // Shift binds tighter than OR, so the high byte is shifted before combining. For
            // example 0x00, 0x08 gives 0x0800 = 2048.
            CorrectionThresholdGamma_R = (ushort)(data[0] | data[1] << 8);
            CorrectionThresholdGamma_G = (ushort)(data[2] | data[3] << 8);
            CorrectionThresholdGamma_B = (ushort)(data[4] | data[5] << 8);
            CorrectionThresholdGamma_VR = (ushort)(data[6] | data[7] << 8);
        }

        /// <summary>
        /// 将data解析写入参数
        /// </summary>
        /// <param name="data"></param>
        public void SetCommCoefInfo(byte[] data)
        {
            // Same 8-byte R, G, B, VR layout as SetGammaInfo. It mirrors GetSendCommCoefByteArr.
            if (data == null || data.Length != 8)
            {
                return;
            }
            CorrectionCommCoef_R = (ushort)(data[0] | data[1] << 8);
            CorrectionCommCoef_G = (ushort)(data[2] | data[3] << 8);
            CorrectionCommCoef_B = (ushort)(data[4] | data[5] << 8);
            CorrectionCommCoef_VR = (ushort)(data[6] | data[7] << 8);
        }

        /// <summary>
        /// 将data解析写入参数
        /// </summary>
        /// <param name="data"></param>
        public void SetMulitCoefInfo(byte[] data)
        {
            // Same 8-byte layout again. It mirrors GetSendMulitCoefByteArr.
            if (data == null || data.Length != 8)
            {
                return;
            }
            CorrectionMulitCoef_R = (ushort)(data[0] | data[1] << 8);
            CorrectionMulitCoef_G = (ushort)(data[2] | data[3] << 8);
            CorrectionMulitCoef_B = (ushort)(data[4] | data[5] << 8);
            CorrectionMulitCoef_VR = (ushort)(data[6] | data[7] << 8);
        }

        /// <summary>
        /// 将data解析写入参数
        /// </summary>
        /// <param name="data"></param>
        public void SetTranRangeInfo(byte[] data)
        {
            // Three bytes form one 24-bit word that holds four 5-bit channel fields.
            if (data == null || data.Length != 3)
            {
                return;
            }
            int tranRange = data[0] | data[1] << 8 | data[2] << 16;
            // The fields sit at bits 0, 5, 10 and 15. Bits 20 to 23 are ignored. For example the
            // word 0x42108 gives 8 for every channel.
            CorrectionTransitionRange_R = (byte)(tranRange & 0x1F);
            CorrectionTransitionRange_G = (byte)((tranRange >> 5) & 0x1F);
            CorrectionTransitionRange_B = (byte)((tranRange >> 10) & 0x1F);
            CorrectionTransitionRange_VR = (byte)((tranRange >> 15) & 0x1F);
        }

        /// <summary>
        /// 将data解析写入参数
        /// </summary>
        /// <param name="data"></param>
        public void SetDynamicRangeValue(byte[] data)
        {
            // Bytes 0 to 2 are the lower range limit and bytes 3 to 5 the upper limit, each 24-bit
            // little-endian, matching GetCorrectionDynamicRangeArr.
            if (data == null || data.Length != 6)
            {
                return;
            }
            int tranRange = data[0] | data[1] << 8 | data[2] << 16;
            int tranUp  = data[3] | data[4] << 8 | data[5] << 16;
            CorrectionDynamicRangeDown = tranRange;
            CorrectionDynamicRangeUp = tranUp;
            // Both limits can reach 24 bits, so the 18-bit clamp is applied here too. It also
            // re-checks the current min and max gray.
            CheckLegalValue();
        }

        /// <summary>
        /// 获取校正Gamm等级数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSendGammaByteArr()
        {
            // Low byte first for each channel. The default 8 per channel gives 08 00 08 00 08 00
            // 08 00.
            byte[] sendByte = new byte[8];
            sendByte[0] = (byte)(CorrectionThresholdGamma_R); 
            sendByte[1] = (byte)((CorrectionThresholdGamma_R >> 8));
            sendByte[2] = (byte)(CorrectionThresholdGamma_G);
            sendByte[3] = (byte)((CorrectionThresholdGamma_G >> 8));
            sendByte[4] = (byte)(CorrectionThresholdGamma_B);
            sendByte[5] = (byte)((CorrectionThresholdGamma_B >> 8));
            sendByte[6] = (byte)(CorrectionThresholdGamma_VR);
            sendByte[7] = (byte)((CorrectionThresholdGamma_VR >> 8));
            return sendByte;
        }

        /// <summary>
        /// 校正通用系数等级数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSendCommCoefByteArr() 
        {
            byte[] sendByte = new byte[8];
            sendByte[0] = (byte)(CorrectionCommCoef_R);
            sendByte[1] = (byte)((CorrectionCommCoef_R >> 8));
            sendByte[2] = (byte)(CorrectionCommCoef_G);
            sendByte[3] = (byte)((CorrectionCommCoef_G >> 8));
            sendByte[4] = (byte)(CorrectionCommCoef_B);
            sendByte[5] = (byte)((CorrectionCommCoef_B >> 8));
            sendByte[6] = (byte)(CorrectionCommCoef_VR);
            sendByte[7] = (byte)((CorrectionCommCoef_VR >> 8));
            return sendByte;
        }

        /// <summary>
        /// 校正多区系数等级数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetSendMulitCoefByteArr()
        {
            byte[] sendByte = new byte[8];
            sendByte[0] = (byte)(CorrectionMulitCoef_R);
            sendByte[1] = (byte)((CorrectionMulitCoef_R >> 8));
            sendByte[2] = (byte)(CorrectionMulitCoef_G);
            sendByte[3] = (byte)((CorrectionMulitCoef_G >> 8));
            sendByte[4] = (byte)(CorrectionMulitCoef_B);
            sendByte[5] = (byte)((CorrectionMulitCoef_B >> 8));
            sendByte[6] = (byte)(CorrectionMulitCoef_VR);
            sendByte[7] = (byte)((CorrectionMulitCoef_VR >> 8));
            return sendByte;
        }

        /// <summary>
        /// 校正过渡系数等级数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetTranRangeByteArr()
        {
            byte[] tranByte = new byte[3];
            // Inverse of SetTranRangeInfo. R fills bits 0 to 4, and the byte cast keeps only G
            // bits 0 to 2 in bits 5 to 7.
            tranByte[0] = (byte)((CorrectionTransitionRange_R & 0x1F) | (CorrectionTransitionRange_G << 5));
            // G bits 3 and 4 go to bits 0 and 1, B goes to bits 2 to 6, and the byte cast leaves
            // only VR bit 0 in bit 7. With all channels at 8, the three bytes are 0x08, 0x21,
            // 0x04.
            tranByte[1] = (byte)((CorrectionTransitionRange_G >> 3 & 0x03) | (CorrectionTransitionRange_B << 2 & 0x7F) | (CorrectionTransitionRange_VR << 7));
            // VR bits 1 to 4 fill the low nibble, so bits 20 to 23 of the packed word are always
            // zero.
            tranByte[2] = (byte)((CorrectionTransitionRange_VR >> 1) & 0xF);
            return tranByte;
        }

        /// <summary>
        /// 校正自适应灰阶范围
        /// </summary>
        /// <returns></returns>
        public byte[] GetCorrectionDynamicRangeArr()
        {
            // Lower limit first, then upper limit, each as 3 little-endian bytes. Bits above 23
            // are dropped, which CheckLegalValue already keeps well below.
            byte[] tranByte = new byte[6];
            tranByte[0] = (byte)(CorrectionDynamicRangeDown);
            tranByte[1] = (byte)(CorrectionDynamicRangeDown >> 8);
            tranByte[2] = (byte)(CorrectionDynamicRangeDown >> 16);
            tranByte[3] = (byte)(CorrectionDynamicRangeUp);
            tranByte[4] = (byte)(CorrectionDynamicRangeUp >> 8);
            tranByte[5] = (byte)(CorrectionDynamicRangeUp >> 16);
            return tranByte;
        }

        /// <summary>
        /// 自适应灰阶数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetCorrectionDynamicRangeStateArr() 
        {
            // The state is a single byte, so it is wrapped in a one-element array to match the
            // other senders.
            return [DynamicTranRangeValue];
        }

        /// <summary>
        /// 颗粒自适应灰阶系数偏移数据
        /// </summary>
        /// <returns></returns>
        public byte[] GetCorrectionThresholdStateArr() 
        {
            return [CorrectionThresholdState];
        }

        /// <summary>
        /// 克隆参数
        /// </summary>
        /// <returns></returns>
        public ScanCorrectionParams IClone()
        {
            // Builds a new instance and copies every property by assignment. All are byte, ushort
            // or int, so the clone shares no state with this object.
            ScanCorrectionParams param = new ScanCorrectionParams();
            param.CorrectionThresholdState = CorrectionThresholdState;
            param.CorrectionTransitionRange_R = CorrectionTransitionRange_R;
            param.CorrectionTransitionRange_G = CorrectionTransitionRange_G;
            param.CorrectionTransitionRange_B = CorrectionTransitionRange_B;
            param.CorrectionTransitionRange_VR = CorrectionTransitionRange_VR;

            param.CorrectionThresholdGamma_R = CorrectionThresholdGamma_R;
            param.CorrectionThresholdGamma_G = CorrectionThresholdGamma_G;
            param.CorrectionThresholdGamma_B = CorrectionThresholdGamma_B;
            param.CorrectionThresholdGamma_VR = CorrectionThresholdGamma_VR;

            param.CorrectionCommCoef_R = CorrectionCommCoef_R;
            param.CorrectionCommCoef_G = CorrectionCommCoef_G;
            param.CorrectionCommCoef_B = CorrectionCommCoef_B;
            param.CorrectionCommCoef_VR = CorrectionCommCoef_VR;

            param.CorrectionMulitCoef_R = CorrectionMulitCoef_R;
            param.CorrectionMulitCoef_G = CorrectionMulitCoef_G;
            param.CorrectionMulitCoef_B = CorrectionMulitCoef_B;
            param.CorrectionMulitCoef_VR = CorrectionMulitCoef_VR;

            param.DynamicTranRangeValue = DynamicTranRangeValue;
            param.CorrectionDynamicRangeUp = CorrectionDynamicRangeUp;
            param.CorrectionDynamicRangeDown = CorrectionDynamicRangeDown;
            param.MinCrrectionGray = MinCrrectionGray;
            param.MaxCrrectionGray = MaxCrrectionGray;
            return param;
        }
        #endregion
    }

}
