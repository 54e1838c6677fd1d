/*
 * Opens an encrypted firmware package and checks image checksums. DecryptData reads a 2-byte
 * length, a UTF-8 JSON summary of that length and then an encrypted payload passed to the
 * data-file codec. VerifyChecksum compares header bytes 254-255 with CalculateChecksum over the
 * content, which is how DeserializeFileData validates group 0.
 */
using System;
using System.Text;
using Nova.SampleFrameWork.Utilities;

namespace Nova.SILayer.HardwareWrapper.Object
{
    /// <summary>
    /// 固件解密与校验
    /// </summary>
    public class FourthGenerationReceiverCardFirmwareDecrypt
    {
        /// <summary>
        /// 解密数据
        /// </summary>
        /// <param name="fileData"></param>
        /// <returns></returns>
        public static bool DecryptData(byte[] fileData, out byte[] decryptData, out int moduleID)
        {
            // Outputs start empty and zero so callers get defined values when the method returns
            // false early.
            decryptData = new byte[0];
            moduleID = 0;
            try
            {
                if (fileData.Length < 2)
                {
                    return false;
                }
                // Length is little-endian: bytes 0x10 0x00 give 16, so the JSON occupies offsets 2
                // to 17 and the encrypted payload starts at 18.
                int summaryLength = fileData[0];
                summaryLength += fileData[1] << 8;
                if (fileData.Length < 2 + summaryLength)
                {
                    return false;
                }
                var summaryData = ArrayUtils.Slice(fileData, 2, 2 + summaryLength);
                string summaryJson = System.Text.Encoding.UTF8.GetString(summaryData);
                var summary = Nova.SampleFrameWork.Utilities.JsonUtils.ToObject<FourthGenerationReceiverCardFirmwareSummary>(summaryJson);
                // moduleID is set before decryption, so it can hold the summary's value even when
                // the method returns false.
                moduleID = summary.ModuleID;
                byte[] encryptData = ArrayUtils.Slice(fileData, 2 + summaryLength);
                if (!Nova.SampleFrameWork.Utilities.DataFileKeyCodec.DataFileKeyCodecUtils.DecryptData(encryptData, out decryptData))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                // Any exception, such as malformed JSON, becomes a false result.
                return false;
            }
        }

        /// <summary>
        /// 验证文件校验
        /// </summary>
        /// <param name="programHeadInfoArr"></param>
        /// <param name="programDataArr"></param>
        /// <returns></returns>
        public static bool VerifyChecksum(byte[] programHeadInfoArr, byte[] programDataArr)
        {
            try
            {
                // A header shorter than 256 bytes throws here and ends in a false result.
                byte[] checkSumArr = new byte[] { programHeadInfoArr[254], programHeadInfoArr[255] };
                byte[] verifyChecksumArr = CalculateChecksum(programDataArr);
                for (int i = 0; i < 2; i++)
                {
                    if (checkSumArr[i] != verifyChecksumArr[i])
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// 计算校验和
        /// </summary>
        /// <param name="programDataArr"></param>
        /// <returns></returns>
        public static byte[] CalculateChecksum(byte[] programDataArr)
        {
            // 65535/3 = 21845
            ushort checkSum = 21845;
            for (int i = 0; i < programDataArr.Length; i++)
            {
                // Addition wraps modulo 65536 because checkSum is a ushort: data {1, 2} gives
                // 21848, which is 0x5558.
                checkSum += programDataArr[i];
            }

            byte[] checkSumArr = new byte[2];
            // Low byte first, so 0x5558 becomes {0x58, 0x55}, matching the order of header bytes
            // 254 and 255.
            checkSumArr[0] = (byte)checkSum;
            checkSumArr[1] = (byte)(checkSum >> 8);
            return checkSumArr;
        }
    }
}
