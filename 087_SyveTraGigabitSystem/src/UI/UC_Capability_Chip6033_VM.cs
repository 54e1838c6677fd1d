/*
 * Backs an MBI6033 scan-board capability panel. It holds five selectable lists (gray depth, data
 * clock divider, data phase, GCLK and duty cycle) with a selected value for each, plus a derived
 * static refresh rate and GCLK unit label. InUIFromData loads a sender and scan-board property
 * pair into its own ScanBoardProperty instance and builds each list before selecting its value.
 * While it loads, it keeps _isInital true so the setters skip recalculation until one final
 * update. After loading, every selection setter calls UpdateCapability, which writes the
 * selections into that instance, passes it with the sender field rate to
 * ChipMBI6033ScannerCapability, and raises CapValueChanged.
 */
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_Capability_Chip6033_VM : NotificationObject
    {
        #region PROPERTY
        /// <summary>
        /// 静态刷新率
        /// </summary>
        public int StaticRefreshRate
        {
            get { return _staticRefreshRate; }
            // Setting it also runs UpdateCapability, so the SelectedGrayBit and SelectedGCLK
            // setters trigger a capability update through here before their own field is stored.
            set
            {
                _staticRefreshRate = value;
                UpdateCapability();
                this.NotifyPropertyChanged("StaticRefreshRate");
            }
        }

        /// <summary>
        /// 灰度位数
        /// </summary>
        public int SelectedGrayBit
        {
            get { return _selectedGrayBit; }
            set
            {
                //更新刷新率
                if (value != _selectedGrayBit)
                {
                    // Recalculates from the current GCLK only, since CalculateRefreshRate takes no
                    // gray depth. The UpdateCapability run by StaticRefreshRate still sees the old
                    // _selectedGrayBit here; the call after the assignment below picks up the new
                    // one.
                    StaticRefreshRate = CalculateRefreshRate(this.SelectedGCLK);
                }

                _selectedGrayBit = value;
                //更新能力集
                UpdateCapability();

                this.NotifyPropertyChanged("SelectedGrayBit");
            }
        }

        /// <summary>
        /// 数据时钟
        /// </summary>
        public int SelectedDataClock
        {
            get { return _selectedDataClock; }
            set
            {
                //更新数据相位
                if (value != _selectedDataClock)
                {
                    // Keeps the current phase so it can be restored if the new divider still
                    // offers it.
                    int phase = _selectedDCLKPhase;     //记录选中的相位
                    // The new list holds phases 0 to value - 1, so value must be at least 1 for
                    // the fallback below to find a last item.
                    BindingSource bsPhase = GetDataPhaseBindingSource(value);
                    BSDataPhase = bsPhase;//新的上限

                    // The probe has an empty name and only the phase as Data, so finding a match
                    // depends on ComboBoxDataSet equality.
                    if (bsPhase.IndexOf(new ComboBoxDataSet("", phase)) != -1)
                    {
                        SelectedDCLKPhase = phase;                  //将之前的相位赋值会去
                    }
                    else
                    {
                        // Otherwise clamps to the largest phase: with phase 4 and a new divider of
                        // 3 the list is 0, 1, 2 and the phase becomes 2.
                        SelectedDCLKPhase = (int)((ComboBoxDataSet)bsPhase[bsPhase.Count - 1]).Data;
                    }
                }
                // Stored after the phase change, so the UpdateCapability from SelectedDCLKPhase
                // saw the old divider; the call below sends the new pair.
                _selectedDataClock = value;
                //更新能力集
                UpdateCapability();

                this.NotifyPropertyChanged("SelectedDataClock");
            }
        }

        /// <summary>
        /// 数据相位
        /// </summary>
        public int SelectedDCLKPhase
        {
            get { return _selectedDCLKPhase; }
            set
            {
                _selectedDCLKPhase = value;
                //更新能力集
                UpdateCapability();
                this.NotifyPropertyChanged("SelectedDCLKPhase");
            }
        }

        /// <summary>
        /// 行定位
        /// </summary>
        public int SelectedGCLK
        {
            get { return _selectedGCLK; }
            set
            {
                if (value != _selectedGCLK)
                {
                    StaticRefreshRate = CalculateRefreshRate(value);
                    // BSGclk labels the slower settings in KHz (625 for the 0.625 MHz used by
                    // CalculateRefreshRate), so the unit text is refreshed together with the rate.
                    GclkUnit = CalculateGclkUnit(value);
                }

                _selectedGCLK = value;
                //更新能力集
                UpdateCapability();
                this.NotifyPropertyChanged("SelectedGCLK");
            }
        }

        /// <summary>
        /// 行 定位 单位
        /// </summary>
        public string GclkUnit
        {
            get { return _gclkUnit; }
            set
            {
                _gclkUnit = value;
                this.NotifyPropertyChanged("GclkUnit");
            }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        public int SelectedOccupy
        {
            get { return _selectedOccupy; }
            set
            {
                _selectedOccupy = value;
                //更新能力集
                UpdateCapability();
                this.NotifyPropertyChanged("SelectedOccupy");
            }
        }

        /// <summary>
        /// 灰度位数
        /// </summary>
        public BindingSource BSGrayBit
        {
            get { return _bsGrayBit; }
            set
            {
                _bsGrayBit = value;
                this.NotifyPropertyChanged("BSGrayBit");
            }
        }

        /// <summary>
        /// 数据时钟
        /// </summary>
        public BindingSource BSDataClock
        {
            get { return _bsDataClock; }
            set
            {
                _bsDataClock = value;
                this.NotifyPropertyChanged("BSDataClock");
            }
        }

        /// <summary>
        /// 数据相位
        /// </summary>
        public BindingSource BSDataPhase
        {
            get { return _bsDataPhase; }
            set
            {
                _bsDataPhase = value;
                this.NotifyPropertyChanged("BSDataPhase");
            }
        }

        /// <summary>
        /// GCLK
        /// </summary>
        public BindingSource BSGclk
        {
            get { return _bsGclk; }
            set
            {
                _bsGclk = value;
                this.NotifyPropertyChanged("BSGclk");
            }
        }

        /// <summary>
        /// 占空比
        /// </summary>
        public BindingSource BSOccupy
        { 
            get { return _bSOccupy; } 
            set 
            { 
                _bSOccupy = value;
                this.NotifyPropertyChanged("BSOccupy");
            }
        }
        
        /// <summary>
        /// The same instance is updated in place by UpdateCapability; read it after CapValueChanged
        /// fires.
        /// </summary>
        public ChipMBI6033ScannerCapability ScanBdCapability
        {
            get { return _scanBdCapability; }
        } 
        #endregion

        #region FIELD
        /// <summary>
        /// Stays 0 until a GCLK or gray-depth change or InUIFromData computes it.
        /// </summary>
        private int _staticRefreshRate = 0;
        /// <summary>
        /// Differs from the 16 that InUIFromData selects, so the first load goes through the
        /// gray-depth setter's recalculation branch.
        /// </summary>
        private int _selectedGrayBit = 8;
        /// <summary>
        /// Matches the smallest divider, 0x0F, offered by GetDataClockBindingSource.
        /// </summary>
        private int _selectedDataClock = 15;
        private int _selectedDCLKPhase = 4;
        private int _selectedGCLK = 5;               //默认156.25
        private string _gclkUnit = "MHz";
        /// <summary>
        /// Percent of the data clock divider kept high; converted to DclkHigh in GetDataFromUI.
        /// </summary>
        private int _selectedOccupy = 50;

        private BindingSource _bsGrayBit = null;
        private BindingSource _bsDataClock = null;
        private BindingSource _bsDataPhase = null;
        private BindingSource _bsGclk = null;
        private BindingSource _bSOccupy = null;

        ///<summary> 固定 客户端选择125M </summary>
        private float _fixClock = 125f;

        private Hashtable _hsLang = null;
        private Hashtable _proxyLang = null;
        private ChipMBI6033ScannerCapability _scanBdCapability = new ChipMBI6033ScannerCapability();

        /// <summary>
        /// Raised after each capability update that actually runs, never while _isInital is set.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        private ScanBoardProperty _scanBdProp = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Fallback unit text used when the language table gives no BitsOfGray entry.
        /// </summary>
        private string LANG_BitsOfGray = "位灰度";
        /// <summary>
        /// Divisor applied to the GCLK frequency in CalculateRefreshRate.
        /// </summary>
        private static int NGray = 1024;
        #endregion

        #region CONSTRUCTOR
        public UC_Capability_Chip6033_VM()
        {
            _scanBdCapability = new ChipMBI6033ScannerCapability();
        } 
        #endregion

        #region METHOD

        /// <summary>
        /// 根据数据时钟修占空比
        /// </summary>
        /// <param name="dataClockCycle"></param>
        private void SetSelectedOccupy(int dataClockCycle)
        {
        }


        /// <summary>
        /// Offers only 16-bit gray depth; each item's Data is the bit count and its Name the
        /// localized label.
        /// </summary>
        private BindingSource GetGrayBitBindingSource()
        {
            BindingSource bs = new BindingSource();
            List<int> grayBits = new List<int>() { 16 };
            for (int i = 0; i < grayBits.Count; i++)
            {
                int val = grayBits[i];
                string strGrayBit = GetGrayBitString(val);
                ComboBoxDataSet item = new ComboBoxDataSet(strGrayBit, val);
                bs.Add(item);
            }

            return bs;
        }

        /// <summary>
        /// 重置灰度绑定数据源
        /// </summary>
        private void ResetGrayBitBinding()
        {
            // Nothing to rename before InUIFromData has built the list.
            if (this.BSGrayBit == null) { return; }

            foreach (ComboBoxDataSet item in this.BSGrayBit)
            {
                int val = (int)item.Data;
                // Renames items in place and keeps their Data, so a language switch neither
                // replaces the list nor changes the selection.
                item.Name = GetGrayBitString(val);
            }
        }

        private string GetGrayBitString(int bit)
        {
            string BitsOfGray = "";
            // Looks up the BitsOfGray text in the table given to UpdateLanguage; 16 becomes "16 "
            // followed by that text or by LANG_BitsOfGray.
            if (!CustomTransform.GetLanguageString("BitsOfGray", _hsLang, out BitsOfGray))
            {
                BitsOfGray = this.LANG_BitsOfGray;
            }
            string s = bit.ToString() + " " + BitsOfGray;
            return s;
        }

        /// <summary>
        /// 数据时钟数据绑定源
        /// </summary>
        /// <returns></returns>
        private BindingSource GetDataClockBindingSource()
        {
            BindingSource bs = new BindingSource();
            byte minclk = 0x0F;
            byte maxclk = 0x40;
            List<string> frequencyList = new List<string>();

            // Walks dividers from 64 down to 15, so labels come out in rising frequency; each
            // item's Data is the divider, not the frequency.
            for (int pll = maxclk; pll >= minclk; pll--)
            {
                float ClkFrequency = _fixClock / pll;
                // One decimal place groups nearby dividers: 125/64 = 1.95 and 125/63 = 1.98 both
                // give 2.0, and only the first, 64, is kept; 125/15 gives 8.3 at the top.
                string strFrequency = ClkFrequency.ToString("f1");
                if (!frequencyList.Contains(strFrequency))
                {
                    ComboBoxDataSet item = new ComboBoxDataSet(strFrequency, pll);
                    frequencyList.Add(strFrequency);
                    bs.Add(item);
                }
            }

            return bs;
        }

        private BindingSource GetDataPhaseBindingSource(int dataClockCycle)
        {
            BindingSource bs = new BindingSource();

            // Phases run from 0 to dataClockCycle - 1; a cycle of 0 or less gives an empty list.
            for (int i = 0; i < dataClockCycle; i++)
            {
                ComboBoxDataSet item = new ComboBoxDataSet(i.ToString(), i);
                bs.Add(item);
            }

            return bs;
        }

        private BindingSource GetGclkBindingSource()
        {
            // Builds eight fixed GCLK entries labelled with four decimals, from 10.0000 to
            // 39.0625; Data is the EGCLK value that CalculateRefreshRate and CalculateGclkUnit map
            // back.
            BindingSource bs = new BindingSource();

            float val = 10f;
            ComboBoxDataSet item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon10);
            bs.Add(item);

            val = 5f;
            item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon9);
            bs.Add(item);

            val = 2.5f;
            item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon8);
            bs.Add(item);

            val = 1.25f;
            item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon7);
            bs.Add(item);

            // 625, 156.25, 78.125 and 39.0625 are the 0.625, 0.15625, 0.078125 and 0.0390625 MHz
            // of CalculateRefreshRate times 1000.
            val = 625f;
            item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon6);
            bs.Add(item);

            val = 156.25f;
            item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon5);
            bs.Add(item);

            val = 78.125f;
            item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon4);
            bs.Add(item);

            val = 39.0625f;
            item = new ComboBoxDataSet(val.ToString("f4"), (int)EGCLK.CYCLE_2pon3);
            bs.Add(item);

            return bs;
        }

        /// <summary>
        /// 获取占空比绑定源
        /// </summary>
        /// <returns></returns>
        private BindingSource GetSelectedOccupy()
        {
            BindingSource bs = new BindingSource();

            // Duty cycle choices run from 25 to 80 percent, 56 items; the percent computed in
            // InUIFromData is not limited to this range.
            for (int i = 25; i <= 80; i++)
            {
                ComboBoxDataSet item = new ComboBoxDataSet(i.ToString(), i);
                bs.Add(item);
            }
            return bs;
        }

        /// <summary>
        /// 根据灰度位数取一个倍数值
        /// </summary>
        /// <param name="grayBit"></param>
        /// <returns></returns>
        private int GetRefreshMultipleVal(int grayBit)
        {
            int baseVal = 8192;
            // grayBit 16 gives 8192 / 1 = 8192, and 13 gives 8192 / 8 = 1024. Above 16 the power
            // is below 1, casts to 0, and the division throws DivideByZeroException.
            int refreshRateMultipleVal = baseVal / (int)Math.Pow(2, (16 - grayBit));
            return refreshRateMultipleVal;
        }

        /// <summary>
        /// 计算刷新率
        /// </summary>
        /// <param name="gclkCycle"></param>
        /// <returns></returns>
        private int CalculateRefreshRate(int gclkCycle)
        {
            ///先根据GCLK算出输出时钟
            float CLKfeq = 0;
            // Maps each EGCLK setting to its clock in MHz; any value not listed falls through to
            // 0.0390625.
            if (gclkCycle == (byte)EGCLK.CYCLE_2pon10)
            {
                CLKfeq = 10f;
            }
            else if (gclkCycle == (byte)EGCLK.CYCLE_2pon9)
            {
                CLKfeq = 5f;
            }
            else if (gclkCycle == (byte)EGCLK.CYCLE_2pon8)
            {
                CLKfeq = 2.5f;
            }
            else if (gclkCycle == (byte)EGCLK.CYCLE_2pon7)
            {
                CLKfeq = 1.25f;
            }
            else if (gclkCycle == (byte)EGCLK.CYCLE_2pon6)
            {
                CLKfeq = 0.625f;
            }
            else if (gclkCycle == (byte)EGCLK.CYCLE_2pon5)
            {
                CLKfeq = 0.15625f;
            }
            else if (gclkCycle == (byte)EGCLK.CYCLE_2pon4)
            {
                CLKfeq = 0.078125f;
            }
            else
            {
                CLKfeq = 0.0390625f;
            }

            // Converts MHz to Hz, divides by NGray and truncates: 10 MHz gives 10000000 / 1024 =
            // 9765.6, so 9765; 0.15625 MHz gives 152.
            int refreshRate = (int)(CLKfeq * 1000000 / NGray);

            return refreshRate;
        }

        private string CalculateGclkUnit(int gclkCycle)
        {
            // Compares raw enum values, so which settings get KHz depends on EGCLK's numbering.
            if (gclkCycle > (byte)EGCLK.CYCLE_2pon7)
            {
                return "KHz";
            }
            return "MHz";
        }

        private void NotifyCapChanged()
        {
            // Does nothing when no handler has subscribed.
            if(this.CapValueChanged!=null)
            {
                CapValueChanged(this, EventArgs.Empty);
            }
        }

        public void UpdateCapability()
        {
            // _scanBdProp is assigned only in InUIFromData, so nothing happens before the first
            // load, and _isInital defers the many setter calls made during loading.
            if (_scanBdProp != null && !_isInital)
            {
                // Writes the current selections into this view model's own ScanBoardProperty
                // before the capability reads it.
                GetDataFromUI(ref _scanBdProp);
                // _senderProperty is set by the same InUIFromData call that set _scanBdProp.
                _scanBdCapability.UpdateParameters(_scanBdProp, _senderProperty.FieldRate);
                NotifyCapChanged();
            }            
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="hsLang"></param>
        public void UpdateLanguage(Hashtable hsLang, Hashtable proxyLang)
        {
            _hsLang = hsLang;
            _proxyLang = proxyLang;
            // Only the gray-depth labels use the language table here.
            ResetGrayBitBinding();
        }

        /// <summary>
        /// True while InUIFromData assigns the properties; UpdateCapability checks it to defer work
        /// until loading finishes.
        /// </summary>
        bool _isInital = false;
        /// <summary>
        /// 将数据传入界面
        /// </summary>
        /// <param name="senderProp"></param>
        /// <param name="scanBdProp"></param>
        public void InUIFromData(SenderProperty senderProp, ScanBoardProperty scanBdProp)
        {
            _isInital = true;
            _senderProperty =  senderProp;
            // A fresh instance receives scanBdProp through CopyTo; later updates write into this
            // instance, not into the object passed in.
            _scanBdProp = new ScanBoardProperty();
            scanBdProp.CopyTo(_scanBdProp);
            //灰度位数
            this.BSGrayBit = GetGrayBitBindingSource();
            // Always 16, the only entry in BSGrayBit; the GrayDepth of scanBdProp is not read
            // here.
            this.SelectedGrayBit = 16;

            //GCLK
            this.BSGclk = GetGclkBindingSource();
            // The SelectedGCLK setter recalculates the rate only when the value differs from the
            // current one. The field starts at 5, so loading 5 would skip it, and the rate and
            // unit are therefore recalculated explicitly on the next lines.
            this.SelectedGCLK = _scanBdProp.GCLKRate;
            this.StaticRefreshRate = CalculateRefreshRate(this.SelectedGCLK);
            this.GclkUnit = CalculateGclkUnit(this.SelectedGCLK);

            //数据时钟
            this.BSDataClock = GetDataClockBindingSource();
            // Set after BSDataClock exists; if the divider differs from the current one, the
            // setter also rebuilds the phase list.
            this.SelectedDataClock = _scanBdProp.DclkUnitCycle;

            //数据相位
            this.BSDataPhase = GetDataPhaseBindingSource(_selectedDataClock);
            // The list above is rebuilt from the loaded divider in case the setter skipped it, and
            // the loaded phase is assigned as is, without the clamp that the SelectedDataClock
            // setter applies.
            this.SelectedDCLKPhase = _scanBdProp.DclkPhase;

            //占空比
            this.BSOccupy = GetSelectedOccupy();
            // Integer percent of the divider, truncated: DclkHigh 8 with divider 15 gives 800 / 15
            // = 53; a divider of 0 would divide by zero.
            this.SelectedOccupy = ((_scanBdProp.DclkHigh * 100) / _selectedDataClock);


            _isInital = false;
            // One capability update with all loaded values, replacing those skipped while
            // _isInital was true.
            UpdateCapability();
        }

        /// <summary>
        /// 从界面收集参数 ---点击下发时
        /// </summary>
        /// <param name="scanBdProp"></param>
        public void GetDataFromUI(ref ScanBoardProperty scanBdProp)
        {
            //芯片属性
            scanBdProp.RefNumPerVs = 1;
            // Selections are narrowed to byte; the lists built here keep them small (dividers up
            // to 64, phases below the divider).
            scanBdProp.DclkUnitCycle = (byte)this.SelectedDataClock;
            scanBdProp.DclkPhase = (byte)this.SelectedDCLKPhase;
            scanBdProp.GrayDepth = (byte)this.SelectedGrayBit;
            scanBdProp.GCLKRate = (byte)this.SelectedGCLK;
            // Turns the percent back into high cycles with Math.Round's default
            // round-half-to-even: 53% of 15 is 7.95, so 8, matching the load example; 50% of 13 is
            // 6.5, so 6.
            scanBdProp.DclkHigh = (byte)(Math.Round(SelectedOccupy * SelectedDataClock / 100f));

            //芯片拓展属性
            if (scanBdProp.ChipPropey != null && scanBdProp.ChipPropey is ChipMBI6033RGBVExtendProperty)
            {
                (scanBdProp.ChipPropey as ChipMBI6033RGBVExtendProperty).GclkUnitCycle = (byte)this.SelectedGCLK;
                (scanBdProp.ChipPropey as ChipMBI6033RGBVExtendProperty).ICNumber = (ushort)(scanBdProp.ShiftUnitNum / 3 / 4);
            }
        }
        #endregion
    }
}
