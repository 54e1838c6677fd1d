/*
 * Supplies fixed HX8964 data to the chip framework. ChipHX8964SpecialICData exposes the chip type
 * and four constant RAM hex strings. ChipHX8964ScannerConfigData adds scanner configuration: it
 * passes most work through unchanged, sets DriverFucntion to 35 after the base configuration, and
 * maps the smart-mode flag to a ControlSmartmode value.
 */
namespace SyveTra.GigabitSystem.ChipDataClass {
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

/// <summary>
/// HX8964 ic专用数据对象
/// </summary>
public class ChipHX8964SpecialICData : ChipSpecialICDataBase {
public ChipHX8964SpecialICData()
{
}

/// <summary>
/// Creates a new ChipType on every read, so two reads return separate objects.
/// </summary>
public override ChipType ChipType { get { return new ChipType((int)ChipDefine.HX8964, false); } }
/// <summary>
/// This string and the three below are constants, the same for every instance and independent of
/// any register state.
/// </summary>
public override string RamAStr {get{ return "018080000186062401808000058E16440180800007111C500180800A4288048101880041408404810080A242008202040080806F00820204018080000186062401808000058E16440180800007111C500180800542880481018080094288048100E100C0018606640180800B428804810180800C42880481008080FF00820204" ;}}
public override string RamBStr {get{ return "0000800001860424000080000207065000008021020707070000A222020706060000c424020706040000805F02070604" ;}}
public override string RamCStr {get{ return "01808010018606200180802007111C5001808030058E16440180804007111C500181024A8288028500008060008102280180807007111C5001808285838A0EB50000809000810440008080A000810285018082B9838A0EB5000080C000810440008080D0408102850180817007111C500180838B828802850000819F00810408" ;}}
public override string RamDStr {get{ return "01808000018606240180800007111C500180800A828804810180800A82880481009900400081061C0180800007111C500180800A038A048100808000028804400080A2430082020C0180800007111C500180800A82880481008080BF00820204" ;}}


}

/// <summary>
/// 芯片扫描板卡配置参数类
/// (LED显示屏信息)
/// </summary>
public class ChipHX8964ScannerConfigData : ChipScannerConfigDataBase
{
        /// <summary>
        /// Set once in the constructor, so ChipType returns the same object on every read.
        /// </summary>
        private ChipType _chipType;
        public override ChipType ChipType { get { return _chipType; } }

        public override byte ChipLibVersion { get { return 0; } }

        public ChipHX8964ScannerConfigData()
        {
            _chipType = new ChipType((int)ChipDefine.HX8964, false);
        }

        public override void ScanBoardPropertyConfigEx(ref SyveTra.GigabitSystem.Common.ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, so DriverFucntion 35 replaces whatever the base
            // assigned. A null scanProperty skips only this override.
            base.ScanBoardPropertyConfigEx(ref scanProperty);
            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 35;
            }
        }

        public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
        {
            // Returns the same object unchanged.
            return scanBoardProperty;
        }

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            // No OE table is produced: this returns null, GetOETableCreateFile returns false and
            // GetOtherSendWriteDataPackages returns null.
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }

    public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
        {
            return  null;
        }

    public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // screenType is not used. The flag alone chooses ModeAdvance or ModeBasic.
            if (isSmartMode)
            {
                return (byte)SyveTra.GigabitSystem.Files.ControlSmartmode.ModeAdvance;
            }
            else
            {
                return (byte)SyveTra.GigabitSystem.Files.ControlSmartmode.ModeBasic ;
            }
        }
    }
}
