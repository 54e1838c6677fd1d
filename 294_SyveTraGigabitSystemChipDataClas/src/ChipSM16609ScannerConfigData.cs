/*
 * Supplies SM16609-specific scanner configuration: the chip type, driver function 3 on the board
 * property, gamma tables that are built and written to temporary files, and smart-mode encoding.
 * No OE table is produced: GetNewOETable returns null and GetOETableCreateFile returns false.
 */
using System;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    public class ChipSM16609ScannerConfigData : ChipScannerConfigDataBase
    {
        #region FIELDS

        private readonly ChipType _chipType;

        #endregion // FIELDS

        public override ChipType ChipType
        {
            get { return _chipType; }
        }

        public override byte ChipLibVersion
        {
            get { return 0; }
        }

		#region CONSTRUCTOR

        public ChipSM16609ScannerConfigData()
		{
            // The chip type is fixed at construction and read back through ChipType.
            this._chipType = new ChipType(ChipType.SM16609);
		}

		#endregion // CONSTRUCTOR

		#region ChipScannerConfigDataBase 成员

		/// <summary>
        /// 配置扫描板属性（用于特殊/定制组态（增加芯片组态的详细描述））
        /// </summary>
        /// <param name="scanProperty"></param>
        public override void ScanBoardPropertyConfigEx(ref ScanBoardProperty scanProperty)
        {
            // The base configuration runs first, then the driver function is overridden with 3,
            // matching ChipSM16609Info.DriverFunction.
            base.ScanBoardPropertyConfigEx(ref scanProperty);

            if (scanProperty != null)
            {
                scanProperty.DriverFucntion = 3;
            }
        }

		public override byte[] GetGammaTableCreateFile(bool isSmartMode, bool isInCalibration, string filename,
			ScanBoardProperty scanBoardProp)
		{
			byte[] realValue = null;
			// Outside smart mode, gamma values 255 and 254 keep the board's existing red, green
			// and blue tables. Those tables are only written out, and the method returns null.
			if (!isSmartMode)
			{
				if (scanBoardProp.GammaValue != 255 &&
					scanBoardProp.GammaValue != 254)
				{
					int[] regValues;
					// Generates the register values in SCF16200HD mode. If generation fails,
					// nothing is copied or written and null is returned.
					if (GenerateGammaTable(scanBoardProp, HDEnableMode.SCF16200HD, out regValues))
					{
						realValue = GammaTableInfo.GetGammaTableValue(regValues);
						// One generated table is copied into all three colour tables, so red,
						// green and blue are identical before each is written to its own temporary
						// file.
						Array.Copy(realValue, scanBoardProp.RedGammaTable, realValue.Length);
						Array.Copy(realValue, scanBoardProp.GreenGammaTable, realValue.Length);
						Array.Copy(realValue, scanBoardProp.BlueGammaTable, realValue.Length);
						GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
						GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
						GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
					}
				}
				else
				{
					GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
					GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
					GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
				}
			}
			else
			{
				int[] regValues;
				// Smart mode ignores GammaValue and always regenerates the table.
				if (GenerateGammaTable(scanBoardProp, HDEnableMode.SCF16200HD, out regValues))
				{
					realValue = GammaTableInfo.GetGammaTableValue(regValues);
				}
				Array.Copy(realValue, scanBoardProp.RedGammaTable, realValue.Length);
				Array.Copy(realValue, scanBoardProp.GreenGammaTable, realValue.Length);
				Array.Copy(realValue, scanBoardProp.BlueGammaTable, realValue.Length);
				GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GAMMA_FILE, scanBoardProp.RedGammaTable, true);
				GammaFileCreator.WriteGammaTable(ConstValue.TEMP_GREEN_GAMMA_FILE, scanBoardProp.GreenGammaTable, true);
				GammaFileCreator.WriteGammaTable(ConstValue.TEMP_BLUE_GAMMA_FILE, scanBoardProp.BlueGammaTable, true);
			}
			return realValue;
		}

        public override byte[] GetNewOETable(ScanBoardProperty scanBoardProp, int minOE)
        {
            return null;
        }

        public override bool GetOETableCreateFile(string oefilename, ScanBoardProperty scanBoardProp)
        {
            return false;
        }
        
        public override byte GetSmartMode(bool isSmartMode, ScreenDriveType screenType)
        {
            // Smart mode is encoded as 1 and anything else as 0; the screen drive type has no
            // effect.
            return (byte)(isSmartMode ? 1 : 0);
        }

        #endregion
    } // ChipSM16609ScannerConfigData
}   // namespace SyveTra.GigabitSystem.ChipDataClass
