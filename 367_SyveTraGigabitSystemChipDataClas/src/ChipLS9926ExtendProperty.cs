/*
 * Holds the LS9926 chip's parameter data and moves it between text files on disk, the native SDK
 * and the PM/DM fields it inherits. Its Export attribute registers it with MEF as a
 * ChipBaseExtendPropey. SetPMDMData asks the SDK for the lengths of four generated sections and
 * reads each one into PmData or one of the three DM arrays at its cumulative offset, then rebuilds
 * the gamma table. Both ReadParamaters overloads start the SDK. They then either parse a
 * comma-separated hex file into a fresh PmData or reuse the current PmData, hand those bytes to
 * loadConfigBuffer6619, and finish with Initailize(true).
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;
using System.IO;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 9926拓展属性类
    /// </summary>
    [Export(typeof(ChipBaseExtendPropey))]
    public class ChipLS9926ExtendProperty : ChipLSExtendProperty
    {
        /// <summary>
        /// Input paths for the PM section and the three DM sections, all under
        /// Constants.PMDataFolder, passed to GetDataFrom9935IC in SetPMDMData.
        /// </summary>
        private static string PmPath = Constants.PMDataFolder + "pm9926.dat";
        private static string DmFirstPath = Constants.PMDataFolder + "dm09926.txt";
        private static string DmSecondPath = Constants.PMDataFolder + "dm19926.txt";
        private static string DmThirdPath = Constants.PMDataFolder + "dm29926.txt";
        private static string FirstPmOutPath = Constants.PMDataFolder + "pm_9926.dat";
        /// <summary>
        /// Hex source files read by ReadParamaters: the 973x file for the four Cathode97 decode
        /// types, the plain pm_9926 file for all other types.
        /// </summary>
        private static string Cathode9736PmOutPath = Constants.PMDataFolder + "pm_9926_973x.dat";
        /// <summary>
        /// 构造函数
        /// </summary>
        public ChipLS9926ExtendProperty()
        {
            // Sets the inherited ChipType so the base class and callers see this instance as an
            // LS9926.
            this.ChipType = ChipType.Chip_LS9926;
        }


        /// <summary>
        /// 设置PM，DM的数据
        /// </summary>
        public override void SetPMDMData()
        {
            // Four slots, one each for PM and DM0 to DM2. The SDK writes the section lengths here
            // and reports how many it filled.
            int[] genParamLength = new int[4];
            unsafe
            {
                fixed (int* intPrt = &genParamLength[0])
                {
                    int totalLength = 0;
                    int genParamCountStruct = 0;
                    // 根据CH项号 拿到分配的buffer
                    SDK.GetGenParamBufLen6619(4, intPrt, &genParamCountStruct);
                    // Sums only the sections the SDK reported. For example, lengths {10, 20, 30,
                    // 40} give a total of 100.
                    for (int i = 0; i < genParamCountStruct; i++)
                    {
                        totalLength += genParamLength[i];
                    }
                    // If the SDK reports no data, the PM/DM fields and the gamma table are left as
                    // they were.
                    if (totalLength == 0)
                    {
                        return;
                    }
                    // Each section starts where the earlier ones end. With lengths {10, 20, 30,
                    // 40}, PM starts at 0, DM0 at 10, DM1 at 30 and DM2 at 60.
                    this.PmData = this.GetDataFrom9935IC(genParamLength, totalLength, 0, 0, PmPath);
                    this.DmFirstData = this.GetDataFrom9935IC(genParamLength, totalLength, 1, genParamLength[0], DmFirstPath);
                    this.DmSecondData = this.GetDataFrom9935IC(genParamLength, totalLength, 2, genParamLength[1] + genParamLength[0], DmSecondPath);
                    this.DmThridData = this.GetDataFrom9935IC(genParamLength, totalLength, 3, genParamLength[2] + genParamLength[1] + genParamLength[0], DmThirdPath);
                    // The gamma maximum is scaled by MaxBrightness as a percentage and truncated.
                    // For example, 4095 at 50 gives 2047.
                    this.GetGamaTable(GammaValue, GammaStartValue, GammaShift, (int)(GammaMaxValue * MaxBrightness / 100.0f));
                }
            }
        }

        /// <summary>
        /// 判断PM数据是否有效
        /// </summary>
        /// <param name="pmData"></param>
        /// <returns></returns>
        public override bool PmDataIsValid(Byte[] pmData)
        {
            // PM data counts as valid only if it exists, holds at least Constants.DataLength
            // bytes, and has at least one non-zero byte.
            if ((pmData == null) || (pmData.Length < Constants.DataLength))
            {
                return false;
            }
            else
            {
                int index = 0;
                // The first non-zero byte returns true. If every byte is zero, the loop runs to
                // the end and index equals the length, so the result is false.
                for (int i = 0; i < pmData.Length; i++)
                {
                    if (pmData[i] != 0)
                    {
                        return true;
                    }
                    index++;
                }
                if (index == pmData.Length)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

       

        /// <summary>
        /// 读取PM参数
        /// </summary>
        /// <param name="isFirstLoad">是否第一次加载</param>
        public override void ReadParamaters(bool isFirstLoad, DecodeType decodeType)
        {
            unsafe
            {
                // The SDK library is started before any config buffer is loaded into it.
                SDK.iniDLL6619(10);
                // The PM file is re-parsed on first load, and also when the current PmData is
                // null, too short or all zeros. Otherwise the existing PmData is sent as it is.
                if (isFirstLoad || !PmDataIsValid(PmData))
                {
                    StreamReader sr = null;

                    // Only the four Cathode97 decode types take the 973x-specific PM file.
                    if (decodeType == DecodeType.Cathode97_12 || decodeType == DecodeType.Cathode97_16 || decodeType == DecodeType.Cathode97_15 || decodeType == DecodeType.Cathode97_38)
                    {
                        sr = File.OpenText(Cathode9736PmOutPath);

                    }
                    else
                    {
                        sr = File.OpenText(FirstPmOutPath);
                    }

                    // The reader is closed as soon as its text is read, so the file handle is
                    // released here.
                    String pmInString = sr.ReadToEnd();
                    sr.Close();

                    // Surrounding whitespace and CRLF pairs are removed so that the lines of the
                    // file join into a single comma-separated list.
                    pmInString = pmInString.Trim();
                    pmInString = pmInString.Replace("\r\n", "");

                    String[] pmStringArray = pmInString.Split(',');

                    Byte[] pmByteArray = new Byte[Constants.DataLength];
                    int iIndex = 0;

                    // Each hex token fills two bytes, so only the first DataLength/2 tokens are
                    // read. A file with fewer tokens throws IndexOutOfRangeException here.
                    for (int i = 0; i < Constants.DataLength / 2; i++)
                    {
                        // The token's value is stored low byte first. For example, token "1A2B"
                        // (0x1A2B) puts 0x2B at the even index and 0x1A at the odd index. Bits
                        // above 16 are dropped.
                        pmByteArray[iIndex] = (byte)Convert.ToInt32(pmStringArray[i], 16);
                        iIndex++;
                        pmByteArray[iIndex] = (byte)(Convert.ToInt32(pmStringArray[i], 16) >> 8);
                        iIndex++;
                    }

                    if (this == null)
                    {
                        return;
                    }
                    //先给PM数据赋值，要不然不配置也会保存下来此值
                    PmData = new byte[Constants.DataLength];
                    // PmData gets its own copy of the parsed bytes. The local array is the one
                    // pinned and passed to the SDK.
                    Array.Copy(pmByteArray, PmData, pmByteArray.Length);
                    // The array is pinned so the garbage collector cannot move it while the native
                    // loader reads DataLength bytes from the pointer.
                    fixed (Byte* pmData = &pmByteArray[0])
                    {
                        SDK.loadConfigBuffer6619(pmData, Constants.DataLength);
                    }
                }
                else
                {
                    if (this == null)
                    {
                        return;
                    }
                    // PmData passed PmDataIsValid, so it holds at least DataLength bytes for the
                    // native read.
                    fixed (Byte* pmData = &PmData[0])
                    {
                        SDK.loadConfigBuffer6619(pmData, Constants.DataLength);
                    }
                }
                // Initailize(true) runs after either branch, once the SDK holds the config buffer.
                Initailize(true);
            }
        }

        /// <summary>
        /// 读取PM参数
        /// </summary>
        /// <param name="isFirstLoad">是否第一次加载</param>
        public override void ReadParamaters(bool isFirstLoad, DecodeType decodeType, int chipIP)
        {
            unsafe
            {
                // This overload matches the one above, except for the chip IP handling on the
                // reload path.
                SDK.iniDLL6619(10);

                if (this == null)
                {
                    return;
                }
                if (isFirstLoad || !PmDataIsValid(PmData))
                {
                    StreamReader sr = null;
                    int iErrorCode = 0;
                    // The chip IP version goes to the SDK only when the file is re-parsed, and
                    // before the file is opened. The branch that reuses PmData does not set it.
                    SDK.SetIPVersion(chipIP, &iErrorCode);
                    if (decodeType == DecodeType.Cathode97_12 || decodeType == DecodeType.Cathode97_16 || decodeType == DecodeType.Cathode97_38 || decodeType == DecodeType.Cathode97_15)
                    {
                        sr = File.OpenText(Cathode9736PmOutPath);
                    }
                    else
                    {
                        sr = File.OpenText(FirstPmOutPath);
                    }

                    String pmInString = sr.ReadToEnd();
                    sr.Close();

                    pmInString = pmInString.Trim();
                    pmInString = pmInString.Replace("\r\n", "");

                    String[] pmStringArray = pmInString.Split(',');

                    Byte[] pmByteArray = new Byte[Constants.DataLength];
                    int iIndex = 0;

                    for (int i = 0; i < Constants.DataLength / 2; i++)
                    {
                        pmByteArray[iIndex] = (byte)Convert.ToInt32(pmStringArray[i], 16);
                        iIndex++;
                        pmByteArray[iIndex] = (byte)(Convert.ToInt32(pmStringArray[i], 16) >> 8);
                        iIndex++;
                    }

                    if (this == null)
                    {
                        return;
                    }
                    //先给PM数据赋值，要不然不配置也会保存下来此值
                    PmData = new byte[Constants.DataLength];
                    Array.Copy(pmByteArray, PmData, pmByteArray.Length);
                    fixed (Byte* pmData = &pmByteArray[0])
                    {
                        SDK.loadConfigBuffer6619(pmData, Constants.DataLength);
                    }
                }
                else
                {
                    if (this == null)
                    {
                        return;
                    }
                    fixed (Byte* pmData = &PmData[0])
                    {
                        SDK.loadConfigBuffer6619(pmData, Constants.DataLength);
                    }
                }
                Initailize(true);
            }
        }

        /// <summary>
        /// Makes a new LS9926 instance and fills it through the inherited CopyTo. Returns null when
        /// CopyTo reports failure, so callers must check for null.
        /// </summary>
        public override object Clone()
        {
            ChipLS9926ExtendProperty data = new ChipLS9926ExtendProperty();

            if (this.CopyTo(data))
            {
                return data;
            }
            else
            {
                return null;
            }

        }
    }
}
