/*
 * Computes MBI5754B timing for a scan board and writes the results back into it. The public
 * UpdateParameters keeps the board, counts shift units with ChipMBI5754BCaculator, copies the
 * board's extended chip property into a private copy and picks the field wait time. The private
 * overload then derives the field period, blanking, per-subfield unit budget, clock counts and
 * bright efficiency. The getters return values cached by the last call and read zero before the
 * first call.
 */
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.ChipDataClass
{
	public class ChipMBI5754BScannerCapability : IScanBoardNewCapability
	{
		protected int _totalGclkUintNumPerScan;
		protected float _tTotalGclkUintNumPerScan;
		private byte _dclkUnitCycle = 0;
		private int _scanCount = 0;
		private float _fieldPeriod = 0.0F;
		private float _vsFreq = 60;
		private int _shiftNumPerSubField = 0;
		private int _blackingTime = 0;
		private float _fieldWaitTime = 0.1f;
		private int _m1TranCntNum = 3;
		private int _m2TranCntNum = 3;
		private ScanBoardProperty _scanBdProperty = null;
		private ChipMBI5754BCaculator _chipCaculator = new ChipMBI5754BCaculator();
		private ChipMBI5754BRGBVExtendProperty _extendProperty = new ChipMBI5754BRGBVExtendProperty();        
        protected int _totalUnitNumPerSubField = 0;
		private float _brightEfficiency = 0;
		protected int _gclkNumPerRef = 0;
		protected int _refNumPerVs = 0;

		public int TotalUnitNumPerSubField
		{
			get { return _totalUnitNumPerSubField; }
		}

		public int MaxLoadedPixels
		{
			// Returns three units below the per-subfield total, so 200 gives 197.
			get { return _totalUnitNumPerSubField - 3; }
		}

		public float BrightEfficiency
		{
			get { return _brightEfficiency; }
		}

		public bool IsHasMinimumOE
		{
			get { return false; }
		}

		public int MinimumOE
		{
			get { return 0; }
		}

		public int GclkNumPerRef
		{
			get { return _gclkNumPerRef; }
		}

		public int RefNumPerVs
		{
			get { return _refNumPerVs; }
		}

		public int TotalGclkUnitNumPerScan
		{
			get { return _totalGclkUintNumPerScan; }
		}

		public int LightTimePerSubField
		{
			get { return 0; }
		}

		public int TotalLightCdfResault
		{
			get { return 0; }
		}

		public int LightTimeNum2
		{
			get { return 0; }
		}

		public bool UpdateParameters(ScanBoardProperty scanBdProperty, float vsFreq)
		{
			_scanBdProperty = scanBdProperty;
			_shiftNumPerSubField = _chipCaculator.CaculateShiftUnitNum(scanBdProperty);
            // A board without this property type leaves the copy from an earlier call in place,
            // which is initially a default instance; only its red GclkMode is read later.
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipMBI5754BRGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipMBI5754BRGBVExtendProperty).CopyTo(_extendProperty);
            }
			// The wait time shares the field period's scale, milliseconds for a rate in hertz:
			// 0.03 with blank-line clearing and 0.1 otherwise.
			if (scanBdProperty.IsOpenClearBlankLine)
			{
				_fieldWaitTime = 0.03f;
			}
			else
			{
				_fieldWaitTime = 0.1f;
			}

			UpdateParameters(vsFreq, ref scanBdProperty.RefNumPerVs, ref scanBdProperty.GCLKRate);  


			// The cached results are copied onto the board; the transfer counters are fixed at 3,
			// and TotalGclkUnitNumPerScan passes through a ushort cast.
			scanBdProperty.TotalUnitNum = _totalUnitNumPerSubField;
			scanBdProperty.TotalGclkUnitNumPerScan = (ushort)_totalGclkUintNumPerScan;
			scanBdProperty.IsEnableTranCntNum = true;
			scanBdProperty.M1TranCntNum = _m1TranCntNum;
			scanBdProperty.M2TranCntNum = _m2TranCntNum;

			return true;
		}

        private void UpdateParameters(float vsFreq, ref int refNumPerVs, ref byte gclkRate)
		{
			int gclkNumPerScan, validGclkNumPerScan, calcRefNumPerVs;
			// At 60 Hz the period is about 16.667.
			_fieldPeriod = 1000 / vsFreq;                                //场周期
			_dclkUnitCycle = _scanBdProperty.DclkUnitCycle;
			_scanCount = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
			_vsFreq = vsFreq;


			//显示第一点时 
			//1-2为mode承接不发送算扣除时间
			//行切换要先关驱动消影 增加 行切换时间 因为时钟影响而导致的上行残影问题
			if (_scanCount == 1)
			{
				// Static scan (scan count 1) uses a fixed blanking of 5 units, while other scans
				// take BlankUnitNumPerScan.
				_blackingTime = 5;    //数据行消影时间固定为5 
				_refNumPerVs = 1;
			}
			else
			{
				_blackingTime = _scanBdProperty.BlankUnitNumPerScan;
			}

			// The budget depends only on the period, wait time, shift count, DCLK cycle and scan
			// count, so it is computed before the clock lookup.
			_totalUnitNumPerSubField = GetToalUnitShiftNumPerSubField();   //一个子场数据的shiftNum

			_chipCaculator.GetGclkInfoByPartNumPerRef(_scanBdProperty, out gclkNumPerScan, out validGclkNumPerScan, out calcRefNumPerVs);

			// The calculator's refresh count goes to both the cache and the board, replacing the
			// value the caller set.
			_refNumPerVs = _scanBdProperty.RefNumPerVs = calcRefNumPerVs;

			_scanBdProperty.GclkNumPerScan = (ushort)gclkNumPerScan;

			float lockTime = 125 * (_fieldPeriod - 0.1f) * 1000;
			float k1 = 9 * _dclkUnitCycle + _blackingTime * _scanBdProperty.GCLKRate + _scanBdProperty.GCLKRate + 3 * (_m2TranCntNum + 1);
			float k2 = _scanBdProperty.GCLKRate + (_m2TranCntNum + 1);
			// The available clock time, less the fixed overheads k1 and k2, is split across
			// refreshes and scan lines, converted to GCLK units through GCLKRate, and the blanking
			// is removed. At 60 Hz, lockTime is about 2,070,833, and the int cast below truncates
			// toward zero.
			_tTotalGclkUintNumPerScan = ((((lockTime - k1) / _refNumPerVs) - k2) / _scanCount - 2 * (_m2TranCntNum + 1)) / _scanBdProperty.GCLKRate - _blackingTime;
			_totalGclkUintNumPerScan = (int)_tTotalGclkUintNumPerScan;

			//计算一帧内点亮时长与一帧时时长之比
			if (!_extendProperty.RedProperty.GclkMode)
			{
				// Example: a period of 16.667, 256 valid units, a total of 300 and blanking of 20
				// give 0.994 × 256 / 320, about 0.795; in GclkMode the efficiency is taken as 1.
				_brightEfficiency = (_fieldPeriod - 0.1f) / _fieldPeriod * validGclkNumPerScan / (_totalGclkUintNumPerScan + _blackingTime); //总点数均分，导致效率有误差
			}
			else
			{
				_brightEfficiency = 1.0f;
			}
		}

		private int GetToalUnitShiftNumPerSubField()
		{
			float availableTime = System.Convert.ToSingle(125 * (_fieldPeriod - _fieldWaitTime) * 1000);
			float d1 = (9 + (20 + _shiftNumPerSubField + 8)) * _dclkUnitCycle + _dclkUnitCycle + 4 * (_dclkUnitCycle + 1);               //1次移位  行切换时间预留一个移位时钟
			float d2 = _dclkUnitCycle + (_dclkUnitCycle + 1);    //1行时间
			// Example at 60 Hz with wait 0.1, 512 shift units, DCLK cycle 10 and 1/64 scan:
			// available is about 2,070,833, d1 = 5544 and d2 = 21, giving ((2,065,289 / 64 − 21) /
			// 16 − 11) / 10, about 200.46, truncated to 200.
			int totalUnitShiftNum = (int)((((availableTime - d1) / _scanCount - d2) / 16 - (_dclkUnitCycle + 1)) / _dclkUnitCycle);//一帧有16Y数据
			if (_scanCount == 1)
			{
				// Static scan gives up 160 units of the budget.
				totalUnitShiftNum = totalUnitShiftNum - 160;      //1/1扫 扣除移位时间适应排版                
			}
			return totalUnitShiftNum;
		}
	}
}
