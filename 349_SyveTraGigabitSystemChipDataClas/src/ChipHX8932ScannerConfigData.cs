using Nova.GrayLevelFileInfo;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System;
using System.Collections.Generic;
using System.IO;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Scanner configuration for chip type 390. It sets the driver function, builds the
    /// output-enable tables and maps the smart drive mode.
    /// </summary>
    public class ChipHX8932ScannerConfigData : ChipScannerConfigDataBase
    {
        readonly ChipType _chipType = null;

        /// <summary>
        /// 芯片类型
        /// </summary>
        public override ChipType ChipType
        {
            get { return _chipType; }
        }
        #region 属性定义

        /// <summary>
        /// 芯片库报文
        /// </summary>
        public override byte ChipLibVersion
        {
            get { return 0; }
        }

        public ChipHX8932ScannerConfigData()
        {
            _chipType = new ChipType(390);
        }

        #endregion

        #region IChipDefine Members

        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so the driver function assigned after it wins.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = (byte)ScanBoardDriverFuction.HX8932;
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanProperty)
        {
            return scanProperty;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            // 先获得临时文件
            OEFileCreator.SaveLookFileOE(ConstValue.TEMP_OE_FILE, new ChipType(390), scanBoardProp.GrayDepth, scanBoardProp.SubFields, scanBoardProp.GrayRealize);

            // If no temporary file was produced, OEData keeps its old value and the method still
            // returns true.
            if (File.Exists(ConstValue.TEMP_OE_FILE))
            {
                // FileShare.ReadWrite lets the file open while another handle has it open for
                // writing.
                using (FileStream fileStream = new FileStream(ConstValue.TEMP_OE_FILE, FileMode.Open, FileAccess.Read,FileShare.ReadWrite))
                {
                    scanBoardProp.OEData = new byte[fileStream.Length];
                    fileStream.Read(scanBoardProp.OEData, 0, scanBoardProp.OEData.Length);
                }                
            }
            return true;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            IList<GrayLevelList> grayLevelLists = new List<GrayLevelList>();
            BinarySerialize<IList<GrayLevelList>> biSerialize = new BinarySerialize<IList<GrayLevelList>>();
            // When deserialization reports failure, an empty array is returned.
            if (!biSerialize.DeSerialize(ConstValue.COMMONDATA_PATH + "GrayLevelDataInfo.gl", ref grayLevelLists))
                return new byte[0];

            List<GrayLevelData> grayLevelDatas = null;
            for (int i = 0; i < grayLevelLists.Count; i++)
            {
                XmlFileData xmlFileData = grayLevelLists[i].XmlFileDataValue;

                // The first entry matching both gray depth and SubFields wins. int.Parse throws if
                // GrayLevel is not a number.
                if ((int.Parse(xmlFileData.GrayLevel) == scanBoardProp.GrayDepth) && (xmlFileData.RefreshRate == scanBoardProp.SubFields))
                {
                    grayLevelDatas = grayLevelLists[i].GrayLevelDataList;
                    break;
                }
            }

            if (null == grayLevelDatas)
            {
                return new byte[0];
            }

            // Each level takes 4 bytes: DataC×minOE, then DataF×minOE, each low byte first.
            // Example: DataC 3 and minOE 100 give 300 → 0x2C, 0x01; bits above 16 are dropped.
            byte[] datas = new byte[grayLevelDatas.Count * 4];

            for (int i = 0; i < grayLevelDatas.Count; i++)
            {
                datas[i * 4] = (byte)(grayLevelDatas[i].DataC * minOE);
                datas[i * 4 + 1] = (byte)(grayLevelDatas[i].DataC * minOE >> 8);
                datas[i * 4 + 2] = (byte)(grayLevelDatas[i].DataF * minOE);
                datas[i * 4 + 3] = (byte)(grayLevelDatas[i].DataF * minOE >> 8);
            }

            // The result is always 1024 bytes, zero-padded, which fits at most 256 levels. More
            // levels make Array.Copy throw.
            byte[] result = new byte[1024];

            Array.Copy(datas, 0, result, 0, datas.Length);

            return result;
        }

        public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return new List<SendWriteDataPackages>();
        }

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode maps to 2 and normal mode to 0.
            return isSmartMode ? (byte)2 : (byte)0;
        }

        #endregion
    }
}
