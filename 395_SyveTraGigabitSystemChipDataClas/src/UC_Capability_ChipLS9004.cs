/*
 * Physical-configuration panel for the LS9004 chip. It shows the shift clock, maximum refresh rate
 * and IC counts from a ChipLS9004ExtendProperty, and writes user edits back to the scan board
 * data. Setting ScanBdProperty or SenderProperty runs UpdateParameters, which loads a clone of the
 * chip property into the controls; UpdateCapability then recomputes the capability and raises
 * CapValueChanged. Control handlers change the clone, recompute it in OpUpdateParam, copy it onto
 * the scan board and refresh the controls. _isIntialUI lets UpdateCapability resync field rate and
 * 3D state, and _isChange stops the combo handlers from reacting to the panel's own refreshes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI;
using Nova.Windows.Forms;
using System.Diagnostics;

///<summary>
///物理配置UI
///</summary>

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The class is exported to MEF under UC_Capability_Base, so a host that imports capability
    /// panels by that base type can find it.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipLS9004 :
        UC_Capability_Base,ICapabilityUserControl  //采用基类UC_Capability_Base UI刷新方式
    {
        /// <summary>
        /// 是否正在从数据初始化界面
        /// </summary>
        private bool _isIntialUI = false;
        /// <summary>
        /// This flag is true while UpdateParamtersUI refills the controls. The combo handlers read
        /// it and skip recalculating the chip property.
        /// </summary>
        bool _isChange = false;
        #region 成员变量定义

        /// <summary>
        /// 创建对应的型号数据的操作类
        /// </summary>
        private ChipLS9004Info chipInfo = null;
        /// <summary>
        /// 与属性面板相关联
        /// </summary>
        ChipLS9004ExtendProperty extendProperty = null;
        /// <summary>
        /// 扫描板数据
        /// </summary>
        ScanBoardProperty scanBoardProperty;
        /// <summary>
        /// 发送卡数据
        /// </summary>
        SenderProperty senderProperty;
        /// <summary>
        /// 时钟和相位值
        /// </summary>
        ClockAndPhaseValue clkAndPhase;
        #endregion

        #region 控件定义
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.Label label_ShiftClock;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_MHZ36;
        private System.Windows.Forms.Label label_MaxRefresh;
        private System.Windows.Forms.Label label1;
        private Nova.Control.ComboBoxWithTooltip comboBox_MaxRefresh;
        private System.Windows.Forms.Label label_ICNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_ICNumTotal;
        private System.Windows.Forms.NumericUpDown numericUpDown_ICNumPerLine;
        #endregion

        #region UI定义
        ///<summary>
        ///类的构造函数
        ///</summary>
        public UC_Capability_ChipLS9004()
        {
            // 初始化UI界面布局和数据
            this.InitializeComponent();
            // This must run after InitializeComponent, because AddEventHandlers subscribes to
            // controls that InitializeComponent creates.
            this.Initialization();

        }
        /// <summary>
        /// 添加EventHandler
        /// </summary>
        void AddEventHandlers()
        {
            //窗体加载事件
            this.Load+= (s, e) => { OpCapValueChanged(); };

            //移位时钟
            comboBox_ShiftClock.
              SelectedIndexChanged += (s, e) => { WhenCBShiftClockSelectedIndexChanged(); };

            //最高刷新率
            comboBox_MaxRefresh.
              SelectedIndexChanged += (s, e) => { WhenCBMaxRefershSelectedIndexChanged(); };

            //IC芯片总数
            this.numericUpDown_ICNumTotal.ValueChanged += (s, e) =>
            { this.WhenICNumChanged("Total", (int)numericUpDown_ICNumTotal.Value); };

            //IC芯片每行数量
            this.numericUpDown_ICNumPerLine.ValueChanged += (s, e) =>
            { this.WhenICNumChanged("PerLine", (int)this.numericUpDown_ICNumPerLine.Value); };

        }
        #endregion

        #region 属性

        /// <summary>
        /// Returns the capability object held by the ChipLS9004Info created in the constructor;
        /// UpdateCapability keeps it up to date.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return this.chipInfo.ScanBdCap;
            }
        }
        ///<summary>
        ///扫描板属性
        ///<summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return scanBoardProperty; }
            set
            {
                this.scanBoardProperty = value;

                // Only a ChipLS9004ExtendProperty is taken. Null or any other chip property type
                // sets extendProperty to null, and then SaveParameter and the control handlers
                // skip their work.
                if (this.scanBoardProperty.ChipPropey != null
                    && this.scanBoardProperty.ChipPropey is ChipLS9004ExtendProperty)
                {
                    this.extendProperty = this.scanBoardProperty.ChipPropey as ChipLS9004ExtendProperty;
                }
                else
                {
                    this.extendProperty = null;
                }

                // Reloads the controls from the new data and recomputes the capability.
                this.UpdateParameters();
            }
        }

        public SenderProperty SenderProperty
        {
            // Setting the sender also reloads everything, because UpdateCapability uses the field
            // rate and 3D state it carries.
            set { this.senderProperty = value; this.UpdateParameters(); }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set { this.clkAndPhase = value; }
        }

        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid();
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            // An explicit interface member that forwards to the base property, so callers through
            // ICapabilityUserControl share the same value.
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        public event EventHandler CapValueChanged;
        #endregion

        #region 方法
        /// <summary>
        /// 保存 物理配置 界面参数
        /// </summary>
        public void SaveParameter()
        {
            // A null extendProperty means the scan board has no LS9004 chip property, so there is
            // nothing to commit.
            if (this.extendProperty == null)
            {
                return;
            }


            this.extendProperty.ScanType = (int)this.scanBoardProperty.StandardLedModuleProp.ScanType;   //更新扫描方式。
            this.extendProperty.UpdateParamaters(true);
            // The working extendProperty is a clone (see InitializationFromData). This CopyTo is
            // what makes the edits reach the scan board's own chip property.
            this.extendProperty.CopyTo(this.scanBoardProperty.ChipPropey as ChipLS9004ExtendProperty);

            // The colour gamma tables are overwritten only when GammaValue is neither 255 nor 254.
            if (this.scanBoardProperty.GammaValue != 255
                && this.scanBoardProperty.GammaValue != 254)
            {
                // GammaTable is cut into 512-byte chunks. Exactly three chunks (for example 1536
                // bytes) give separate red, green and blue tables; any other count copies chunk 0
                // into all three. Every copy uses the length of the first chunk.
                List<List<byte>> newGammaTableList = this.extendProperty.GammaTable.SplitEnumerable(512);
                bool isSame = newGammaTableList.Count == 3 ? true : false;

                Array.Copy(newGammaTableList[0].ToArray(), 0, this.scanBoardProperty.RedGammaTable, 0, newGammaTableList[0].Count);
                Array.Copy(newGammaTableList[isSame ? 1 : 0].ToArray(), 0, this.scanBoardProperty.GreenGammaTable, 0, newGammaTableList[0].Count);
                Array.Copy(newGammaTableList[isSame ? 2 : 0].ToArray(), 0, this.scanBoardProperty.BlueGammaTable, 0, newGammaTableList[0].Count);
            }

            // The gamma file is written whatever the gamma value, after any table copy above.
            this.SaveGammaTable();
        }

        /// <summary>
        /// 当GUI参数发生改变时，更新SCANBOARD数据，同时根据发送卡的场频和3D使能更新扫描板参数
        /// </summary>
        #region 从 UI 生成数据层

        public void UpdateCapability()
        {
            // Both scan board and sender data are required. Until both setters have run, this
            // method does nothing.
            if (this.scanBoardProperty != null && this.senderProperty != null)
            {
                // Recomputes the chip capability from the scan board data and the sender's field
                // rate.
                this.chipInfo.ScanBdCap.UpdateParameters(this.scanBoardProperty, this.senderProperty.FieldRate);

                //仅在从数据初始化界面时，根据发送卡帧率修改扫描板刷新率
                if (this.extendProperty != null&&_isIntialUI)
                {
                    //发送卡帧率变化时更新最高刷新率
                    if (this.extendProperty.FriedFreuquance != (int)this.senderProperty.FieldRate)
                    {
                        // Example: the stored frequency is 60 and the sender now reports 120. The
                        // property is recomputed for 120, and the refresh-rate combo is reloaded
                        // from the new list.
                        this.extendProperty.UpdateFieldFrequency((int)this.senderProperty.FieldRate);
                        this.UpdateMaxRefresh(extendProperty);
                    }

                    //3D使能状态不一致时更新3D参数
                    if ((this.extendProperty.Value3D == -1) != (this.senderProperty.Is3DEnable))
                    {
                        // Here a Value3D of -1 means 3D is on. If the sender has 3D enabled and
                        // Value3D is 0, it is set to -1. If the sender has 3D disabled and Value3D
                        // is -1, it is set to 0.
                        this.extendProperty.UpDate3DParam(this.senderProperty.Is3DEnable ? -1 : 0);
                    }

                }

                if (this.CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                    if (this.extendProperty != null)
                    {
                        // ShiftLenth is taken back from PointNumberPerDriver only when a handler
                        // is subscribed, and only after the handlers have run.
                        this.extendProperty.ShiftLenth = this.scanBoardProperty.PointNumberPerDriver;
                    }
                }
            }


        }
        #endregion

        /// <summary>
        /// 更新所有参数
        /// </summary>
        public void UpdateParameters()
        {

            // Marks this as a reload so UpdateCapability resyncs field rate and 3D. The flag is
            // cleared afterwards so later user edits skip that resync.
            this._isIntialUI = true;
            this.InitializationFromData();
            this.UpdateCapability();
            this._isIntialUI = false;
        }

        /// <summary>
        /// 初始化芯片类型和数据
        /// </summary>
        private void Initialization()
        {
            // Tells the base class which chip this panel serves. It is set before chipInfo is
            // created and before any handler is attached.
            this.ChipType = ChipType.en_GRAYSCALE9004;

            this.chipInfo = new ChipLS9004Info();
            this.DoubleBuffered = true;
            this.AddEventHandlers();
        }
        #endregion

        #region Updating
        /// <summary>
        /// 更新GAMMA参数
        /// </summary>
        private void UpdateGammaParam()
        {
            int startValue, shiftValue;
            // Gets default gamma start and shift values. Each one is stored in its field and then
            // passed to its update method.
            this.extendProperty.GetGammaDefaultClock(out startValue, out shiftValue);
            this.extendProperty.GammaStartValue = startValue;
            this.extendProperty.UpdateGammaStartValue(startValue);
            this.extendProperty.GammaShift = shiftValue;
            this.extendProperty.UpdateGammaLengthValue(shiftValue);
        }
        /// <summary>
        /// 软件界面修改参数，将界面参数更新到扫描板数据
        /// </summary>
        private void GetDataToScanBP()
        {
            // Copies the chip property's factor, divisor and shift length into the scan board
            // fields, then recomputes the capability. SubFields is fixed at 1, and the first
            // sub-field part at 16.
            this.scanBoardProperty.RefNumPerVs = this.extendProperty.Factor;
            this.scanBoardProperty.SubFields = 1;
            this.scanBoardProperty.DclkUnitCycle = (byte)this.extendProperty.FrequenceDivsion;
            this.scanBoardProperty.SubFieldPart[0] = 16;
            this.scanBoardProperty.ShiftUnitNum = this.extendProperty.ShiftLenth;

            this.UpdateCapability();
        }

        /// <summary>
        /// 刷新最大刷新率
        /// </summary>
        void UpdateMaxRefresh(ChipLS9004ExtendProperty lsData)
        {
            try
            {
                if (lsData == null)
                {
                    return;
                }


                // Index search example: with list [60, 120, 240] and MaxRefreshRate 120, the loop
                // stops at index 1. With 100, nIndex reaches 3, the list count, so the last item
                // (index 2) is selected.
                int nIndex = 0;

                #region 计算下拉框数据
                comboBox_MaxRefresh.Items.Clear();
                //加载下拉框枚举字符串
                foreach (int item in lsData.MaxRefreshRateList)
                {
                    comboBox_MaxRefresh.Items.Add(item.ToString());
                }
                #endregion


                #region 设置选中项
                foreach (int item in lsData.MaxRefreshRateList)
                {
                    //如果找到相同参数，就退出循环
                    if (item.ToString() == lsData.MaxRefreshRate.ToString())
                    {
                        break;
                    }
                    nIndex++;
                }

                //没有找到时选择最后一项
                if (nIndex == lsData.MaxRefreshRateList.Count)
                {
                    // With an empty list, nIndex is 0, so SelectedIndex becomes -1 and the combo
                    // shows no selection.
                    comboBox_MaxRefresh.SelectedIndex = nIndex - 1;
                }
                else
                {
                    this.comboBox_MaxRefresh.SelectedIndex = nIndex;
                }


                #endregion
            }
            catch (Exception ex)
            {
                // Any exception is swallowed, and the combo keeps whatever state it had reached.
                ex.ToString();
            }
        }


        #endregion

        #region UI加载刷新
        /// <summary>
        /// 从数据更新界面
        /// </summary>
        private void InitializationFromData()
        {
            // Nothing is loaded until both the scan board and an LS9004 chip property are present.
            if (this.extendProperty == null||this.scanBoardProperty==null)
            {
                return;
            }
            // Works on a clone of the scan board's chip property, so edits stay off the original
            // until CopyTo in SaveParameter or OpUpdateParam.
            this.extendProperty = (ChipLS9004ExtendProperty)(this.scanBoardProperty.ChipPropey as ChipLS9004ExtendProperty).Clone();  //点击物理配置时，刷新层数据
            this.extendProperty.ReadParamaters(false, this.scanBoardProperty.StandardLedModuleProp.DecType);

            //UI层数据更新
            this.UpdateParamtersUI(this.extendProperty);

            // The scan board gamma value is divided by ten; for example, 22 becomes 2.2.
            this.extendProperty.GammaValue = this.scanBoardProperty.GammaValue / 10f;
        }

        /// <summary>
        /// 判断扫描板数据和扩展属性是否有效
        /// </summary>
        bool IsVaildProperties
        {
            get
            {
                return this.scanBoardProperty != null && this.extendProperty != null;
            }
        }

        void SaveGammaTable()
        {
            // ConstValue.CONFIG_FOLDER is joined directly to the file name, so it must already end
            // with a path separator.
            string filePathName = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            // Deleting the file first means it holds only what this call writes.
            System.IO.File.Delete(filePathName);

            //保存到文件中
            TextWriterTraceListener textWriter = new TextWriterTraceListener(filePathName, "GammaValueFile");
            textWriter.Flush();
            try
            {
                // Rebuilds the table from the gamma value divided by ten, plus the current start,
                // shift and maximum values.
                int[] gammaTable = extendProperty.GetNewGammaTable(scanBoardProperty.GammaValue / 10f, this.extendProperty.GammaStartValue, this.extendProperty.GammaShift, this.extendProperty.GammaMaxValue, 0);
                // The text layout is the gamma value then "*", then "0#", "255#", the start value
                // and "#", the maximum and "#", then the table entries.
                textWriter.Write(scanBoardProperty.GammaValue + "*");
                textWriter.Write(0 + "#");
                textWriter.Write(255 + "#");
                textWriter.Write(extendProperty.GammaStartValue + "#");
                textWriter.Write(extendProperty.GammaMaxValue + "#");

                if (gammaTable != null)
                {
                    // Every entry except the last is followed by a comma; for example, {5, 9, 14}
                    // is written as "5,9,14".
                    for (int i = 0; i < gammaTable.Length - 1; i++)
                    {
                        textWriter.Write(gammaTable[i] + ",");
                    }
                    textWriter.Write(gammaTable[gammaTable.Length - 1]);
                }

                textWriter.Flush(); //使写入数据有效
                textWriter.Close();
            }
            catch
            {
                // The file is flushed and closed even when building or writing the table throws.
                textWriter.Flush(); //使写入数据有效
                textWriter.Close();
            }
        }


        private void UpdateParamtersUI(ChipLS9004ExtendProperty extendProperty)
        {
            try
            {
                #region  移位时钟

                #region 移位时钟1
                // This flag is set before the refill, so SelectedIndexChanged events raised by
                // Items.Clear and by setting SelectedIndex take the handlers' early-return path.
                _isChange = true;
                if (this.IsVaildProperties)
                {
                    //加载下拉框枚举字符串
                    this.comboBox_ShiftClock.Items.Clear();
                    int nIndex = 0;
                    foreach (double item in extendProperty.ShiftClockList)
                    {
                        this.comboBox_ShiftClock.Items.Add(item.ToString("f4"));
                    }
                    //查找含有移位时钟值的下拉菜单项
                    foreach (double item in extendProperty.ShiftClockList)
                    {
                        // Values are compared at four decimals, so 12.5 and 12.50001 both match
                        // "12.5000". If nothing matches, the last item is selected.
                        if (item.ToString("f4") == extendProperty.ShiftClock.ToString("f4"))
                        {
                            break;
                        }
                        nIndex++;
                    }
                    //如果没有找到，选择最后一项
                    this.comboBox_ShiftClock.SelectedIndex = ((nIndex == extendProperty.ShiftClockList.Count) ? (nIndex - 1) : nIndex);
                    #endregion
                    #region 最高刷新率
                    int nRefreshRateIndex = 0;
                    //加载下拉框枚举字符串
                    comboBox_MaxRefresh.Items.Clear();

                    foreach (int item in extendProperty.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add(item.ToString());
                    }

                    foreach (int item in extendProperty.MaxRefreshRateList)
                    {
                        //如果找到相同参数，就退出循环
                        if (item.ToString() == extendProperty.MaxRefreshRate.ToString())
                        {
                            break;
                        }
                        nRefreshRateIndex++;
                    }

                    this.comboBox_MaxRefresh.SelectedIndex = ((nRefreshRateIndex == extendProperty.MaxRefreshRateList.Count) ? (nRefreshRateIndex - 1) : nRefreshRateIndex);

                }

                // The per-line box shows ICNumPerLine, and the total box shows ShiftLenth.
                SetNumericUpDownControlValue(numericUpDown_ICNumPerLine, extendProperty.ICNumPerLine);
                SetNumericUpDownControlValue(numericUpDown_ICNumTotal, extendProperty.ShiftLenth);
                #endregion
                _isChange = false;//完成修改用户界面停止修改
                #endregion
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        #endregion

        #region 参数修改事件

        /// <summary>
        /// 触发能力值改变事件
        /// </summary>
        private void OpCapValueChanged()
        {
            // The flag is set around the event so that any UpdateCapability run by a handler
            // counts as a reload and resyncs field rate and 3D.
            this._isIntialUI = true;

            if (this.CapValueChanged != null)
            {

                this.CapValueChanged(this, new EventArgs());
            }
            this._isIntialUI = false;
        }

        /// <summary>
        /// 重新计算参数，保存到扫描板数据并刷新界面
        /// </summary>
        private void OpUpdateParam()
        {
            // Recomputes the clone's derived values, copies them to the scan board's chip
            // property, then refreshes the controls. During that refresh, the shift-clock handler
            // can fire with _isChange set and call GetDataToScanBP.
            this.extendProperty.Initailize(false);
            this.extendProperty.CopyTo(this.scanBoardProperty.ChipPropey as ChipLS9004ExtendProperty);
            this.UpdateParamtersUI(this.extendProperty); //更新到UI
        }
        /// <summary>
        /// 移位时钟选择改变
        /// </summary>
        private void WhenCBShiftClockSelectedIndexChanged()
        {
            // During a refresh, or with no chip property, the handler only pushes data into the
            // scan board, and only when scan board, chip property and sender are all present.
            if (_isChange || this.extendProperty == null)
            {
                if (this.IsVaildProperties && this.senderProperty != null)
                {
                    this.GetDataToScanBP();
                }
                return;
            }
            // The selected item is the "f4" text, so "12.5000" parses to 12.5.
            this.extendProperty.ShiftClock = Convert.ToDouble((this.comboBox_ShiftClock).SelectedItem);//得到下拉列表里的字符串，用来表示移位时钟
            this.extendProperty.UpdateShiftClock(this.extendProperty.ShiftClock);
            this.UpdateGammaParam();

            this.OpUpdateParam();
        }
        /// <summary>
        /// 最高刷新率选择改变
        /// </summary>
        private void WhenCBMaxRefershSelectedIndexChanged()
        {
            if (_isChange || this.extendProperty == null)
            {
                return;
            }
            // Combo items are integer strings, so "120" becomes 120.
            int value = Convert.ToInt32(this.comboBox_MaxRefresh.SelectedItem);
            this.extendProperty.MaxRefreshRate = value;
            this.extendProperty.UpdateMaxRefresh(value);

            this.OpUpdateParam();
        }

        /// <summary>
        /// IC点数切换触发
        /// </summary>
        private void WhenICNumChanged(string srcName, int value)
        {
            if (!this.IsVaildProperties)
            {
                return;
            }
            //IC芯片数量

            if (srcName == "PerLine")//修改单行数量
            {
                this.extendProperty.ICNumPerLine = value;
                this.extendProperty.SetPerLineICNumber(value);
            }
            else if (srcName == "Total")//修改总数量
            {
                this.extendProperty.ShiftLenth = value;
                this.extendProperty.UpdateShiftLength(value);
            }
            this.OpUpdateParam();
        }
        #endregion

        #region 窗体自动生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.label_MaxRefresh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_MaxRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.label_ICNum = new System.Windows.Forms.Label();
            this.numericUpDown_ICNumTotal = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ICNumPerLine = new System.Windows.Forms.NumericUpDown();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumPerLine)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ICNumPerLine);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ICNumTotal);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ICNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MHZ36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label1);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_MaxRefresh);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(11, 10);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(606, 213);
            this.groupBox_PerformanceParameter.TabIndex = 339;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // label_ShiftClock
            // 
            this.label_ShiftClock.AutoEllipsis = true;
            this.label_ShiftClock.Location = new System.Drawing.Point(13, 17);
            this.label_ShiftClock.Name = "label_ShiftClock";
            this.label_ShiftClock.Size = new System.Drawing.Size(100, 20);
            this.label_ShiftClock.TabIndex = 274;
            this.label_ShiftClock.Text = "DCLK频率:";
            this.label_ShiftClock.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(129, 18);
            this.comboBox_ShiftClock.MaxDropDownItems = 60;
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(107, 20);
            this.comboBox_ShiftClock.TabIndex = 273;
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(244, 21);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 15);
            this.label_MHZ36.TabIndex = 275;
            this.label_MHZ36.Text = "MHz";
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.AutoEllipsis = true;
            this.label_MaxRefresh.Location = new System.Drawing.Point(14, 83);
            this.label_MaxRefresh.Name = "label_MaxRefresh";
            this.label_MaxRefresh.Size = new System.Drawing.Size(100, 20);
            this.label_MaxRefresh.TabIndex = 276;
            this.label_MaxRefresh.Text = "最高刷新率:";
            this.label_MaxRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoEllipsis = true;
            this.label1.Location = new System.Drawing.Point(243, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 20);
            this.label1.TabIndex = 280;
            this.label1.Text = "Hz";
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRefresh.FormattingEnabled = true;
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(129, 84);
            this.comboBox_MaxRefresh.MaxDropDownItems = 60;
            this.comboBox_MaxRefresh.Name = "comboBox_MaxRefresh";
            this.comboBox_MaxRefresh.Size = new System.Drawing.Size(107, 20);
            this.comboBox_MaxRefresh.TabIndex = 306;
            // 
            // label_ICNum
            // 
            this.label_ICNum.AutoEllipsis = true;
            this.label_ICNum.Location = new System.Drawing.Point(13, 49);
            this.label_ICNum.Name = "label_ICNum";
            this.label_ICNum.Size = new System.Drawing.Size(100, 20);
            this.label_ICNum.TabIndex = 307;
            this.label_ICNum.Text = "IC数:";
            this.label_ICNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ICNumTotal
            // 
            this.numericUpDown_ICNumTotal.Location = new System.Drawing.Point(129, 51);
            this.numericUpDown_ICNumTotal.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_ICNumTotal.Name = "numericUpDown_ICNumTotal";
            this.numericUpDown_ICNumTotal.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ICNumTotal.TabIndex = 443;
            // 
            // numericUpDown_ICNumPerLine
            // 
            this.numericUpDown_ICNumPerLine.Location = new System.Drawing.Point(219, 51);
            this.numericUpDown_ICNumPerLine.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this.numericUpDown_ICNumPerLine.Name = "numericUpDown_ICNumPerLine";
            this.numericUpDown_ICNumPerLine.Size = new System.Drawing.Size(75, 21);
            this.numericUpDown_ICNumPerLine.TabIndex = 444;
            // 
            // UC_Capability_ChipLS9004
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Name = "UC_Capability_ChipLS9004";
            this.Size = new System.Drawing.Size(629, 232);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumPerLine)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
