/*
 * Supplies MBI5754B-specific scanner configuration and is exported through MEF as
 * ChipScannerConfigDataBase. It fixes the driver function code, writes red, green and blue gamma
 * tables to temporary files and copies a generated table into the board's gamma arrays. It
 * provides no OE tables and no extra write packages.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	[Export(typeof(ChipScannerConfigDataBase))]
	public class ChipMBI5754BScannerConfigData : ChipScannerConfigDataBase
	{
		private ChipType _chipType;
		public override ChipType ChipType
		{
			get
			{
				return _chipType;
			}
		}

		public ChipMBI5754BScannerConfigData()
		{
			_chipType = ChipType.Chip_MBI5754B;
		}     

		public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
		{
			scanProperty.DriverFucntion = 0x23;
		}

		public override byte[] GetGammaTableCreateFile(bool isSmartMode
		  , bool isInCalibration, string filename, ScanBoardProperty scanBoardProp)
		{
			byte[] nGrayTable = null;

			// Outside smart mode, the board's gamma value is first converted to a logical gamma
			// plus flags that choose between the custom tables and a generated curve.
			if (!isSmartMode)
			{
				bool bNovaCustom = false;
				bool bDirectToCurve = false;
				bool bOppToCurve = false;
				byte lggamma = 0x1c;
				lggamma = CustomTransform.RealGammaToLogicalGamma(scanBoardProp.GammaValue, out bNovaCustom, out bDirectToCurve, out bOppToCurve);


				// Calibration, or a custom gamma with a red table present, writes the board's own
				// three tables to file unchanged, so nGrayTable stays null and null is returned.
				// The single | evaluates both operands, which has no side effects here.
				if ((bNovaCustom && scanBoardProp.RedGammaTable != null) | isInCalibration)
				{
					GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
					scanBoardProp.RedGammaTable, true);
					GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
						scanBoardProp.GreenGammaTable, true);
					GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
					  scanBoardProp.BlueGammaTable, true);
				}
				else
				{
					// The generated curve uses the logical gamma divided by ten (25 becomes 2.5),
					// with brightness 1.0 and the board's gray depth.
					byte nGrayDepth = scanBoardProp.GrayDepth;
					//数据文件一行行的处理
					nGrayTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE,
					  lggamma / 10f, nGrayDepth, 1.0,//亮度为1.0
					  bDirectToCurve, bOppToCurve,
					  scanBoardProp.LowGrayQuery,
					  scanBoardProp.GrayRealize);

					nGrayTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE,
					   lggamma / 10f, nGrayDepth, 1.0,
					   bDirectToCurve, bOppToCurve,
					   scanBoardProp.LowGrayQuery,
					   scanBoardProp.GrayRealize);

					nGrayTable = GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE,
						lggamma / 10f, nGrayDepth, 1.0,
						bDirectToCurve, bOppToCurve,
						scanBoardProp.LowGrayQuery,
						scanBoardProp.GrayRealize);

					// The three calls take identical curve arguments, so the blue result is copied
					// into all three channel arrays; each array must exist and hold at least
					// nGrayTable.Length bytes, or Array.Copy throws.
					System.Array.Copy(nGrayTable, scanBoardProp.RedGammaTable, nGrayTable.Length);
					System.Array.Copy(nGrayTable, scanBoardProp.GreenGammaTable, nGrayTable.Length);
					System.Array.Copy(nGrayTable, scanBoardProp.BlueGammaTable, nGrayTable.Length);
				}

			}
			else
			{
				// Smart mode skips the logical conversion and divides GammaValue by ten directly;
				// again only the last table is kept for copying.
				GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out nGrayTable);
				GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out nGrayTable);
				GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.GammaValue / 10f, true, out nGrayTable);

				System.Array.Copy(nGrayTable, scanBoardProp.RedGammaTable, nGrayTable.Length);
				System.Array.Copy(nGrayTable, scanBoardProp.GreenGammaTable, nGrayTable.Length);
				System.Array.Copy(nGrayTable, scanBoardProp.BlueGammaTable, nGrayTable.Length);
			}
			// Returns the table copied into the channels, or null when the existing tables were
			// written.
			return nGrayTable;
		}

		public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
		{
			// No OE table is generated here, and GetOETableCreateFile below returns false.
			return null;
		}

		public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
		{
			return false;
		}

		public override List<SendWriteDataPackages> GetOtherSendWriteDataPackages()
		{
			return null;
		}

		public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
		{
			// Returns 1 for smart mode and 0 otherwise; the screen drive type does not affect it.
			byte byMode = 1;
			if (!isSmartMode)
			{
				byMode = 0;
			}
			return byMode;
		}

		public override ScanBoardProperty UpDataExtendParam(ScanBoardProperty scanBoardProperty)
		{
			// The board property is returned unchanged.
			return scanBoardProperty;
		}
	}
}
