/*
 * Derives clock figures for the MBI5754B from a scan board property. GetGclkInfoByPartNumPerRef
 * looks up the grayscale clock counts per scan and the refreshes per vertical sync. It bases them
 * on the gray depth and on the red channel's refresh and clock-doubling flags.
 * CaculateShiftUnitNum counts the shift units a board must load from its module layout, and
 * ChipMBI5754BScannerCapability calls both while recomputing timing.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	public class ChipMBI5754BCaculator : ICommonCaculator
	{
		/// <summary>
		/// Ignores the clock count and returns the board's gray depth as stored.
		/// </summary>
		public byte GetGrayScaleByGclkNumPerRef(ScanBoardProperty scanPop, int gclkNumPerRef)
		{
			return scanPop.GrayDepth;
		}

		public bool GetGclkInfoByPartNumPerRef(ScanBoardProperty scanBdProp, out int gclkNumPerScan, out int validGclkNumPerScan, out int myRefNumPerVs)
		{
			// With no board or no extended property, the defaults 257, 256 and 16 are still
			// assigned to every out parameter and false is returned.
			if (scanBdProp == null || scanBdProp.ChipPropey == null)
			{
				gclkNumPerScan = 257;
				myRefNumPerVs = 16;
				validGclkNumPerScan = 256;
				return false;
			}

			// From here on ChipPropey must be a ChipMBI5754BRGBVExtendProperty, and every lookup
			// below reads the red channel only.
			byte nRefreshDouble = (scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.RefrashDouble;
			bool gclkDouble = (scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkDouble;
			byte grayDepth = scanBdProp.GrayDepth;

			//灰度增强
			if ((scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GrayEhanced)
			{
				grayDepth--;
			}

			// In every row the total count is the valid count plus one, and clock doubling halves
			// the valid count. For example, depth 13 with RefrashDouble 2 and no doubling gives
			// 256 valid, 257 total and 32 refreshes, and with doubling it gives 128 and 129. Depth
			// 13 uses more refreshes when RefrashDouble is 1 (64 against 32), while depths 14 to
			// 16 use fewer (32 against 64 at depth 14).
			switch (grayDepth)
			{
				case 13:
					if (nRefreshDouble == 1)
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 128;
							gclkNumPerScan = 129;
							myRefNumPerVs = 64;
						}
						else
						{
							validGclkNumPerScan = 64;
							gclkNumPerScan = 65;
							myRefNumPerVs = 64;
						}
					}
					else
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 256;
							gclkNumPerScan = 257;
							myRefNumPerVs = 32;
						}
						else
						{
							validGclkNumPerScan = 128;
							gclkNumPerScan = 129;
							myRefNumPerVs = 32;
						}
					}

					// When GclkMode is off, GclkNumberAdd is added to the total, so 257 plus 4
					// gives 261; the sum passes through a ushort cast.
					if (!(scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkMode)
					{
						gclkNumPerScan = (ushort)((scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkNumberAdd + gclkNumPerScan);
					}
					return true;
				case 14:
					if (nRefreshDouble == 1)
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 512;
							gclkNumPerScan = 513;
							myRefNumPerVs = 32;
						}
						else
						{
							validGclkNumPerScan = 256;
							gclkNumPerScan = 257;
							myRefNumPerVs = 32;
						}
					}
					else
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 256;
							gclkNumPerScan = 257;
							myRefNumPerVs = 64;
						}
						else
						{
							validGclkNumPerScan = 128;
							gclkNumPerScan = 129;
							myRefNumPerVs = 64;
						}
					}

					if (!(scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkMode)
					{
						gclkNumPerScan = (ushort)((scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkNumberAdd + gclkNumPerScan);
					}
					return true;
				case 15:
					if (nRefreshDouble == 1)
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 1024;
							gclkNumPerScan = 1025;
							myRefNumPerVs = 32;
						}
						else
						{
							validGclkNumPerScan = 512;
							gclkNumPerScan = 513;
							myRefNumPerVs = 32;
						}
					}
					else
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 512;
							gclkNumPerScan = 513;
							myRefNumPerVs = 64;
						}
						else
						{
							validGclkNumPerScan = 256;
							gclkNumPerScan = 257;
							myRefNumPerVs = 64;
						}
					}

					if (!(scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkMode)
					{
						gclkNumPerScan = (ushort)((scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkNumberAdd + gclkNumPerScan);
					}
					return true;
				case 16:
					if (nRefreshDouble == 1)
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 1024;
							gclkNumPerScan = 1025;
							myRefNumPerVs = 64;
						}
						else
						{
							validGclkNumPerScan = 512;
							gclkNumPerScan = 513;
							myRefNumPerVs = 64;
						}
					}
					else
					{
						if (!gclkDouble)
						{
							validGclkNumPerScan = 512;
							gclkNumPerScan = 513;
							myRefNumPerVs = 128;
						}
						else
						{
							validGclkNumPerScan = 256;
							gclkNumPerScan = 257;
							myRefNumPerVs = 128;
						}
					}

					if (!(scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkMode)
					{
						gclkNumPerScan = (ushort)((scanBdProp.ChipPropey as ChipMBI5754BRGBVExtendProperty).RedProperty.GclkNumberAdd + gclkNumPerScan);
					}
					return true;
			}
			// Depths outside 13 to 16 get the same fallback as a missing property (256, 257 and
			// 16) and return false.
			validGclkNumPerScan = 256;
			gclkNumPerScan = 257;
			myRefNumPerVs = 16;
			return false;
		}

		/// <summary>
		/// Irregular boards return ShiftUnitNum unchanged; regular ones count modules along the
		/// data direction by integer division and multiply by the table points per module.
		/// </summary>
		public int CaculateShiftUnitNum(ScanBoardProperty scanBdProperty)
		{
			int loadDataGroupNum = 0;

			LEDModuleProperty module = scanBdProperty.StandardLedModuleProp;
			if (!scanBdProperty.IsIrRegular)
			{
				int moduleCount = 0;
				if (module.DataDirectType == DataDirectionType.DataDirection_Row)
				{
					// A module width or height of zero makes this division throw
					// DivideByZeroException.
					moduleCount = scanBdProperty.Width / module.ModulePixelCols;
				}
				else
				{
					moduleCount = scanBdProperty.Height / module.ModulePixelRows;
				}
				// Example: a width of 256 over 64-column modules in the row direction gives 4
				// modules, and times 128 table points gives 512; all-in-one with 3 serial colors
				// makes 1536, and symmetrical output halves that to 768.
				loadDataGroupNum = moduleCount * module.TotalPointInTable;

				if (module.ScreenDriveType == ScreenDriveType.DriveAllInOne)
				{
					int serialColorNum = module.SerialColorNum;
					loadDataGroupNum = serialColorNum * loadDataGroupNum;
				}

				if (scanBdProperty.IsSymmetricalOutputMode)
				{
					loadDataGroupNum = loadDataGroupNum / 2;
				}
			}
			else
			{
				loadDataGroupNum = scanBdProperty.ShiftUnitNum;
			}
			return loadDataGroupNum;
		}
	}
}
