/*
 * Adapts scan-board settings for LS chips. Outside smart mode it resets the shift units and
 * reloads the chip extension's parameters. It exports the extension's OE table into the board and
 * a file, and maps the smart flag to a mode byte. The remaining overrides return null or the board
 * unchanged.
 */
using System;
using System.Linq;
using System.IO;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipLSScannerConfigData : ChipScannerConfigDataBase
    {
        public ChipLSScannerConfigData()
        {

        }
        #region 重写实现父类方法

        public override void UpdateScanBoardPropertyConfig(bool isSmartMode, ref ScanBoardProperty scanProperty)
        {
            // Nothing happens when there is no board or no chip extension.
            if (scanProperty == null || scanProperty.ChipPropey == null)
            {
                return;
            }

            if (!isSmartMode)// 是否为智能设定
            {
                // Outside smart mode both shift counts equal the points per driver.
                // ReadParamaters, UpdateParamaters and SetGammaMaxAndGrayDepth then run in that
                // order. ChipPropey must be a ChipLSExtendProperty here, because the casts are not
                // checked.
                scanProperty.ShiftUnitNum = scanProperty.PointNumberPerDriver;
                scanProperty.LogicalShiftUnitNum = scanProperty.PointNumberPerDriver;
                (scanProperty.ChipPropey as ChipLSExtendProperty).ReadParamaters(false, scanProperty.StandardLedModuleProp.DecType);
                (scanProperty.ChipPropey as ChipLSExtendProperty).UpdateParamaters(true);
                (scanProperty.ChipPropey as ChipLSExtendProperty).SetGammaMaxAndGrayDepth(scanProperty);
            }
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            if (scanBoardProp == null || scanBoardProp.ChipPropey == null || !(scanBoardProp.ChipPropey is ChipLSExtendProperty) || (scanBoardProp.ChipPropey as ChipLSExtendProperty).OEData == null || (scanBoardProp.ChipPropey as ChipLSExtendProperty).OEData.Length == 0)
            {
                return false;
            }

            // The board buffer is always MAX_OETABLE_LENGHT bytes. A shorter OE table fills its
            // start and leaves zeros after it, a longer one is cut at that length, and the whole
            // buffer is saved.
            scanBoardProp.OEData = new byte[MaxValue.MAX_OETABLE_LENGHT];

            int length = Math.Min((scanBoardProp.ChipPropey as ChipLSExtendProperty).OEData.Length, MaxValue.MAX_OETABLE_LENGHT);
            Array.Copy((scanBoardProp.ChipPropey as ChipLSExtendProperty).OEData, scanBoardProp.OEData, length);
            return SaveOEDataToFile(oefilename, scanBoardProp.OEData);
        }        

        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Gives 2 for smart setup and 0 otherwise; the screen type does not change it.
            byte smartMode = 2;

            if (!isSmartMode)// 是否为智能设定
            {
                smartMode = 0;
            }
            return smartMode;
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            return scanBoardProperty;
        }
        #endregion
        #region 保存数据

        /// <summary>
        /// 将数据写入文件
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="OEData">写入的数据</param>
        private bool SaveOEDataToFile(string fileName, byte[] OEData)
        {
            // Null or empty data writes nothing and returns false.
            if (OEData == null || OEData.Length == 0)
            {
                return false;
            }

            FileStream fs = null;
            // A missing parent directory is created first; a bare file name has no directory part
            // and skips this.
            try
            {
                //判断目录是否存在
                if (!string.IsNullOrEmpty(Path.GetDirectoryName(fileName)) && !Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }

                // FileMode.Create truncates an existing file. Any failure returns false, and the
                // stream is closed in finally.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);
                fs.Write(OEData, 0, OEData.Length);
                return true;
            }
            catch (Exception)
            {
                
                return false;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
        }
        #endregion
    }
}
