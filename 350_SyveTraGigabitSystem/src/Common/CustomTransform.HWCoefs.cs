using System;
using System.Text;
using SyveTra.GigabitSystem.ChipMaker;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// The members of CustomTransform that the hardware-config accessors (025) call (written for
    /// the build: the tree does not hold them).
    /// </summary>
    public static partial class CustomTransform
    {
        /// <summary>
        /// Words per pixel of the software coefficients (the 3x3 colour matrix) and the bytes one
        /// pixel takes on the card in the common and the speed-up layout.
        /// </summary>
        private const int SOFT_COEFS_PER_PIXEL = 9;
        private const int HW_COEF_BYTES_PER_PIXEL = 32;
        private const int HW_COEF_NEW_BYTES_PER_PIXEL = 16;

        /// <summary>
        /// 逐字节与密钥异或
        /// </summary>
        public static void DataXor(ref byte[] data, char key)
        {
            if (data == null)
            {
                return;
            }
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = (byte)(data[i] ^ (byte)key);
            }
        }

        /// <summary>
        /// 序列号字节转为十六进制文本（大写，无分隔）
        /// </summary>
        public static string SNToHexString(byte[] snBytes)
        {
            if (snBytes == null)
            {
                return string.Empty;
            }
            StringBuilder sb = new StringBuilder(snBytes.Length * 2);
            foreach (byte b in snBytes)
            {
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 物理屏中第 index 个显示屏的唯一标识：首张发送卡序列号加屏序号 (the tree gives no format;
        /// a placeholder that keeps the serial number in the identifier, as the callers match it).
        /// </summary>
        public static string GetScreenUdid(string firstSenderSN, int index)
        {
            return string.Format("{0}-{1}", firstSenderSN, index);
        }

        /// <summary>
        /// 端口下各发送卡网口数的最大值：the senders the equipment entry lists, else the entry's
        /// own model; 0 when the port is unknown.
        /// </summary>
        public static int GetMaxPortBySenderDic(ILCTServerBaseProxy serverProxy, string commPort)
        {
            EquipmentInfo info;
            if (serverProxy == null || serverProxy.EquipmentTable == null || !serverProxy.EquipmentTable.TryGetValue(commPort, out info))
            {
                return 0;
            }
            int maxPort = 0;
            if (info.EquipmentInfoList != null)
            {
                foreach (EquipmentInfo sender in info.EquipmentInfoList)
                {
                    maxPort = Math.Max(maxPort, GetPortNumber(sender.ModuleID));
                }
            }
            return maxPort > 0 ? maxPort : GetPortNumber(info.ModuleID);
        }

        /// <summary>
        /// 端口下第 senderIndex 张发送卡的网口数 (the entry's own model when the sender is not
        /// listed); 0 when the port is unknown.
        /// </summary>
        public static int GetPortBySenderIndex(ILCTServerBaseProxy serverProxy, string commPort, int senderIndex)
        {
            EquipmentInfo info;
            if (serverProxy == null || serverProxy.EquipmentTable == null || !serverProxy.EquipmentTable.TryGetValue(commPort, out info))
            {
                return 0;
            }
            if (info.EquipmentInfoList != null && senderIndex >= 0 && senderIndex < info.EquipmentInfoList.Count)
            {
                return GetPortNumber(info.EquipmentInfoList[senderIndex].ModuleID);
            }
            return GetPortNumber(info.ModuleID);
        }

        /// <summary>
        /// 该卡型是否把屏配置固化到硬件 (the tree keeps no list of these models; a placeholder: the
        /// HTTP cards (0x96xx), which keep their screen in the device).
        /// </summary>
        public static bool IsSaveScreenCfgToHW(NSCardType cardType)
        {
            return IsBigHttp((int)cardType);
        }

        /// <summary>
        /// 智能模式字节：由驱动芯片的扫描板配置决定 (0 when no plug-in holds the chip, the base
        /// configuration's value).
        /// </summary>
        public static byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType, ChipType chipType)
        {
            ChipScannerConfigDataBase configData = ChipDataMaker.GetChipScannerConfigDataBase(chipType);
            return configData == null ? (byte)0 : configData.GetSmartMode(isSmartMode, screenType);
        }

        /// <summary>
        /// 软件系数（每像素 3x3 共 9 个字）转为硬件系数（每像素 32 字节）。The layout is the one the
        /// common compress strategy shows step by step: bytes 0-5, 8-13 and 16-21 hold the three
        /// rows low byte first, bytes 26-29 repeat words 1-2 and bytes 30-31 word 0, the rest stay 0.
        /// False (and null) when the words are not whole pixels.
        /// </summary>
        public static bool SoftCoefsToHWCoefs(ushort[] softCoefs, out byte[] hwCoefs)
        {
            hwCoefs = null;
            if (softCoefs == null || softCoefs.Length % SOFT_COEFS_PER_PIXEL != 0)
            {
                return false;
            }
            int pixels = softCoefs.Length / SOFT_COEFS_PER_PIXEL;
            hwCoefs = new byte[pixels * HW_COEF_BYTES_PER_PIXEL];
            for (int p = 0; p < pixels; p++)
            {
                int src = p * SOFT_COEFS_PER_PIXEL;
                int dst = p * HW_COEF_BYTES_PER_PIXEL;
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        PutWord(hwCoefs, dst + row * 8 + col * 2, softCoefs[src + row * 3 + col]);
                    }
                }
                PutWord(hwCoefs, dst + 26, softCoefs[src + 1]);
                PutWord(hwCoefs, dst + 28, softCoefs[src + 2]);
                PutWord(hwCoefs, dst + 30, softCoefs[src]);
            }
            return true;
        }

        /// <summary>
        /// 硬件系数（每像素 32 字节）转回软件系数（每像素 9 个字）, the reverse of SoftCoefsToHWCoefs.
        /// False (and null) when the bytes are not whole pixels.
        /// </summary>
        public static bool HWCoefsToSoftCoefs(byte[] hwCoefs, out ushort[] softCoefs)
        {
            softCoefs = null;
            if (hwCoefs == null || hwCoefs.Length % HW_COEF_BYTES_PER_PIXEL != 0)
            {
                return false;
            }
            int pixels = hwCoefs.Length / HW_COEF_BYTES_PER_PIXEL;
            softCoefs = new ushort[pixels * SOFT_COEFS_PER_PIXEL];
            for (int p = 0; p < pixels; p++)
            {
                int src = p * HW_COEF_BYTES_PER_PIXEL;
                int dst = p * SOFT_COEFS_PER_PIXEL;
                for (int row = 0; row < 3; row++)
                {
                    for (int col = 0; col < 3; col++)
                    {
                        int i = src + row * 8 + col * 2;
                        softCoefs[dst + row * 3 + col] = (ushort)(hwCoefs[i] | (hwCoefs[i + 1] << 8));
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 软件系数转为提速上传的硬件系数（每像素 16 字节，每个系数取低 12 位）, packed as the common
        /// correction upload packs its own 16-byte groups: words 0-2 as three low bytes, the high
        /// nibbles of words 1 and 0 in one byte and of word 2 in the next; words 3-5 the same; words
        /// 6-8 as three low bytes and then three high-nibble bytes. False (and null) when the words
        /// are not whole pixels.
        /// </summary>
        public static bool SoftCoefsToHWCoefsNew(ushort[] softCoefs, out byte[] hwCoefs)
        {
            hwCoefs = null;
            if (softCoefs == null || softCoefs.Length % SOFT_COEFS_PER_PIXEL != 0)
            {
                return false;
            }
            int pixels = softCoefs.Length / SOFT_COEFS_PER_PIXEL;
            hwCoefs = new byte[pixels * HW_COEF_NEW_BYTES_PER_PIXEL];
            int o = 0;
            for (int c = 0; c < softCoefs.Length; c += SOFT_COEFS_PER_PIXEL)
            {
                for (int group = 0; group < 2; group++)
                {
                    int g = c + group * 3;
                    hwCoefs[o++] = (byte)softCoefs[g];
                    hwCoefs[o++] = (byte)softCoefs[g + 1];
                    hwCoefs[o++] = (byte)softCoefs[g + 2];
                    hwCoefs[o++] = (byte)(((softCoefs[g + 1] & 0xF00) >> 4) | ((softCoefs[g] & 0xF00) >> 8));
                    hwCoefs[o++] = (byte)((softCoefs[g + 2] & 0xF00) >> 8);
                }
                hwCoefs[o++] = (byte)softCoefs[c + 6];
                hwCoefs[o++] = (byte)softCoefs[c + 7];
                hwCoefs[o++] = (byte)softCoefs[c + 8];
                hwCoefs[o++] = (byte)((softCoefs[c + 6] & 0xF00) >> 8);
                hwCoefs[o++] = (byte)((softCoefs[c + 7] & 0xF00) >> 8);
                hwCoefs[o++] = (byte)((softCoefs[c + 8] & 0xF00) >> 8);
            }
            return true;
        }

        private static void PutWord(byte[] buffer, int index, ushort value)
        {
            buffer[index] = (byte)value;
            buffer[index + 1] = (byte)(value >> 8);
        }
    }
}
