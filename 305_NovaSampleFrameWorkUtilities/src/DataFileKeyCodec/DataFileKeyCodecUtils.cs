using System;
using System.Linq;
using System.Text;
using System.IO;
using Nova.SampleFrameWork.Utilities.CRC;

namespace Nova.SampleFrameWork.Utilities.DataFileKeyCodec
{
    public class DataFileKeyCodecUtils
    {
        private static readonly int KBytes = 1024;

        /// <summary>
        /// Get File Specified CRC Code.This specification is :
        /// 1.If File Length number is smaller than or Equals 2K,
        ///    then CrcCode=FileNameWithOutExt(FileName without extension)+FileLength+
        ///    LeadingFileData(at most the first 1K bytes)+CustomInfo.
        /// 2.If File Length number is larger than 2K,
        ///    then CrcCode=FileNameWithOutExt(FileName without extension)+FileLength+
        ///    Among Data(from 1K to 2K)+CustomInfo.
        /// </summary>
        /// <param name="sFilePath">File Specified Path</param>
        /// <param name="sCustomInfo">Custom Information Text</param>
        /// <returns></returns>
        public static long GetFileSpecCRCCode(string sFilePath, string sCustomInfo)
        {
            if (!File.Exists(sFilePath))
            {
                return 0;
            }

            String sFileNameWithOutExt = Path.GetFileNameWithoutExtension(sFilePath);
            FileInfo fi = new FileInfo(sFilePath);

            CRC32Utils crc32 = new CRC32Utils();
            FileStream fs = new FileStream(sFilePath, FileMode.Open, FileAccess.Read);
            byte[] byContent;
            //Set Buffer Size:1K
            if (fi.Length > KBytes * 2)
            {
                byContent = new byte[KBytes];
                fs.Seek(KBytes, SeekOrigin.Begin);
                fs.Read(byContent, 0, KBytes);
            }
            else
            {
                int buffSize = (int)fi.Length > KBytes ? KBytes : (int)fi.Length;
                byContent = new byte[buffSize];
                fs.Read(byContent, 0, buffSize);
            }

            //sFileNameWithOutExt(FileName without extension)+FileLength+ FileData
            string sContent = Encoding.Default.GetString(byContent);
            string sInfo = sFileNameWithOutExt + fi.Length.ToString() + sContent + sCustomInfo;

            //Calculate CRC code
            byte[] sData = Encoding.Default.GetBytes(sInfo);
            crc32.Crc(sData);
            fs.Close();

            //Return CRC code
            long CRCCode = crc32.Value;
            return CRCCode;
        }

        /// <summary>
        /// Get String Specified CRC Code.
        /// </summary>
        /// <param name="sData">String Data</param>
        /// <returns></returns>
        public static long GetStringSpecCRCCode(string sData)
        {
            //Calculate CRC code
            CRC32Utils crc32 = new CRC32Utils();
            byte[] byData = Encoding.Default.GetBytes(sData);
            crc32.Crc(byData);

            //Return CRC code
            long CRCCode = crc32.Value;
            return CRCCode;
        }

        /// <summary>
        ///Get or Set Custom Encrypt Key.
        /// </summary>
        public static String _CustomEncryptKey
        {
            set { TextCodecUtils.sCustomKey = value; }

            get { return TextCodecUtils.sCustomKey; }
        }

        /// <summary>
        ///Get or Set Encrypt Block Size.
        /// </summary>
        public static int EncryptBlockSize
        {
            set { TextCodecUtils.NoEncryptBlockSize = value; }

            get { return TextCodecUtils.NoEncryptBlockSize; }
        }

        /// <summary>
        /// Encrypt File
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns>True or False</returns>
        public static bool EncryptFile(string sSorFilePath, string sDesFilePath, int nEncryptLength)
        {
            return TextCodecUtils.EncryptFile(sSorFilePath, sDesFilePath, nEncryptLength);
        }

        /// <summary>
        /// Encrypt File
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <returns>True or False</returns>
        public static bool EncryptFile(string sSorFilePath, string sDesFilePath)
        {
            return TextCodecUtils.EncryptFile(sSorFilePath, sDesFilePath, 0);
        }

        /// <summary>
        /// Encrypt Data
        /// </summary>
        /// <param name="bySorData">Source Data</param>
        /// <param name="byDesData">Destination Data</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns></returns>
        public static bool EncryptData(byte[] bySorData, out byte[] byDesData, int nEncryptLength)
        {
            return TextCodecUtils.EncryptData(bySorData, out byDesData, nEncryptLength);
        }

        /// <summary>
        /// Encrypt Data
        /// </summary>
        /// <param name="bySorData">Source Data</param>
        /// <param name="byDesData">Destination Data</param>
        /// <returns></returns>
        public static bool EncryptData(byte[] bySorData, out byte[] byDesData)
        {
            return TextCodecUtils.EncryptData(bySorData, out byDesData, 0);
        }

        /// <summary>
        /// Encrypt File to Memory Data
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="byDesData">Destination Memory Data</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns></returns>
        public static bool EncryptFiletoData(string sSorFilePath, out byte[] byDesData, int nEncryptLength)
        {
            return TextCodecUtils.EncryptFiletoData(sSorFilePath, out byDesData, nEncryptLength);
        }

        /// <summary>
        /// Encrypt File to Memory Data
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="byDesData">Destination Memory Data</param>
        /// <returns></returns>
        public static bool EncryptFiletoData(string sSorFilePath, out byte[] byDesData)
        {
            return TextCodecUtils.EncryptFiletoData(sSorFilePath, out byDesData, 0);
        }

        /// <summary>
        /// Encrypt Memory Data to File
        /// </summary>
        /// <param name="bySorData">Source Memory Data</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns></returns>
        public static bool EncryptDatatoFile(byte[] bySorData, string sDesFilePath, int nEncryptLength)
        {
            return TextCodecUtils.EncryptDatatoFile(bySorData, sDesFilePath, nEncryptLength);
        }

        /// <summary>
        /// Encrypt Memory Data to File
        /// </summary>
        /// <param name="bySorData">Source Memory Data</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <returns></returns>
        public static bool EncryptDatatoFile(byte[] bySorData, string sDesFilePath)
        {
            return TextCodecUtils.EncryptDatatoFile(bySorData, sDesFilePath, 0);
        }

        /// <summary>
        /// Decrypt File
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns></returns>
        public static bool DecryptFile(string sSorFilePath, string sDesFilePath, int nEncryptLength)
        {
            return TextCodecUtils.DecryptFile(sSorFilePath, sDesFilePath, nEncryptLength);
        }

        /// <summary>
        /// Decrypt File
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <returns></returns>
        public static bool DecryptFile(string sSorFilePath, string sDesFilePath)
        {
            return TextCodecUtils.DecryptFile(sSorFilePath, sDesFilePath, 0);
        }

        /// <summary>
        /// Decrypt Data
        /// </summary>
        /// <param name="bySorData">Source Data</param>
        /// <param name="byDesData">Destination Data</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns></returns>
        public static bool DecryptData(byte[] bySorData, out byte[] byDesData, int nEncryptLength)
        {
            return TextCodecUtils.DecryptData(bySorData, out byDesData, nEncryptLength);
        }

        /// <summary>
        /// Decrypt Data
        /// </summary>
        /// <param name="bySorData">Source Data</param>
        /// <param name="byDesData">Destination Data</param>
        /// <returns></returns>
        public static bool DecryptData(byte[] bySorData, out byte[] byDesData)
        {
            return TextCodecUtils.DecryptData(bySorData, out byDesData, 0);
        }

        /// <summary>
        /// Decrypt File to Memory Data
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="byDesData">Destination Memory Data</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns></returns>
        public static bool DecryptFiletoData(string sSorFilePath, out byte[] byDesData, int nEncryptLength)
        {
            return TextCodecUtils.DecryptFiletoData(sSorFilePath, out byDesData, nEncryptLength);
        }

        /// <summary>
        /// Decrypt File to Memory Data
        /// </summary>
        /// <param name="sSorFilePath">Source File Path</param>
        /// <param name="byDesData">Destination Memory Data</param>
        /// <returns></returns>
        public static bool DecryptFiletoData(string sSorFilePath, out byte[] byDesData)
        {
            return TextCodecUtils.DecryptFiletoData(sSorFilePath, out byDesData, 0);
        }

        /// <summary>
        /// Decrypt Memory Data to File
        /// </summary>
        /// <param name="bySorData">Source Memory Data</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <param name="nEncryptLength">Encrypt Length</param>
        /// <returns></returns>
        public static bool DecryptDatatoFile(byte[] bySorData, string sDesFilePath, int nEncryptLength)
        {
            return TextCodecUtils.DecryptDatatoFile(bySorData, sDesFilePath, nEncryptLength);
        }

        /// <summary>
        /// Decrypt Memory Data to File
        /// </summary>
        /// <param name="bySorData">Source Memory Data</param>
        /// <param name="sDesFilePath">Destination File Path</param>
        /// <returns></returns>
        public static bool DecryptDatatoFile(byte[] bySorData, string sDesFilePath)
        {
            return TextCodecUtils.DecryptDatatoFile(bySorData, sDesFilePath, 0);
        }
    }
}
