/*
 * Creates and applies identifiers for cabinet configuration. GenerateFileIDBytes yields the 16
 * bytes of a new random GUID. SetCabinetFileId either keeps a receiver card's existing identifier
 * or stores a new one, then copies it into the card's NcpSpace. ToHexStrFromByte is an extension
 * method that prints any byte array as hex.
 */
using Nova.SampleFrameWork.Utilities.Helper;
using Nova.DMLayer.Object.ScanBoard;
using Nova.DMLayer.Object.ScanBoard.Mode;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Nova.DMLayer.Object.Helper
{
    /// <summary>
    /// 文件Id 生产帮助器
    /// </summary>
    public static class FileIdHelper
    {

        /// <summary>
        /// 生产新的文件Id
        /// </summary>
        /// <returns></returns>
        public static byte[] GenerateFileIDBytes()
        {
            return Guid.NewGuid().ToByteArray();
        }

        /// <summary>
        /// 将byte[] 转换为 16进制字符串:"1234 A678"
        /// </summary>
        /// <param name="byteDatas"></param>
        /// <returns></returns>
        public static string ToHexStrFromByte(this byte[] byteDatas)
        {
            if (byteDatas == null || byteDatas.Length == 0)
            {
                return String.Empty;
            }

            // Each byte becomes two uppercase hex digits with no separator, so { 0x12, 0xAB }
            // gives 12AB; a null or empty array gives an empty string.
            StringBuilder builder = new StringBuilder();
            for (int i = 0; i < byteDatas.Length; i++)
            {
                builder.Append(String.Format("{0:X2}", byteDatas[i]));
            }
            return builder.ToString().Trim();
        }

        /// <summary>
        /// 文件Id 生产
        /// </summary>
        /// <param name="receiverCard"></param>
        public static void SetCabinetFileId(ref DMLayer.Object.ScanBoard.ReceiverCard receiverCard, bool forceGenerate = false)
        {
            // A null or empty existing identifier counts as missing, because ?.Any() == true fails
            // for both, and forceGenerate replaces even a present one. Both branches turn on the
            // same three flags, so only the source of the identifier differs.
            if (!forceGenerate && receiverCard.CabinetConfigGuid?.Any() == true)
            {
                receiverCard.GuidEnabled = true;
                receiverCard.NcpSpace.GuidEnabled = true;
                receiverCard.NcpSpace.ImageQuality21NewEnable = true;
                receiverCard.NcpSpace.CabinetGUID = receiverCard.CabinetConfigGuid;
            }
            else
            {
                receiverCard.GuidEnabled = true;
                receiverCard.NcpSpace.GuidEnabled = true;
                receiverCard.NcpSpace.ImageQuality21NewEnable = true;
                receiverCard.CabinetConfigGuid = GenerateFileIDBytes();
                receiverCard.NcpSpace.CabinetGUID = receiverCard.CabinetConfigGuid;
            }
        }
    }
}
