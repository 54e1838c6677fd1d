/*
 * Mirrors four chip capability parameters (row blanking time, ctr end point, row change point and
 * blank finetuning) between bindable view-model properties and the shared receiver card's
 * CapabilityParam. Each setter first narrows the maximum of dependent number fields on the page,
 * then raises change notification, writes the value back to the card, and calls the virtual
 * UpdateCapability hook. Loading from the card also goes through these setters, so loading
 * triggers the same write-back and hook calls. For LS9708S and LS9708H decode chips, the ctr and
 * row change values are neither loaded nor saved, and only blank finetuning is shown. The class
 * also builds frame headers, register byte buffers and package lists for sending.
 */
namespace Nova.PDLayer.Plugins.ChipCommon.Abstracts
{
    using System;
    using System.Collections.Generic;
    using GalaSoft.MvvmLight;
    using Common.Controls;
    using ChipCommon.Helper;
    using global::ChipCommon.Helper;
    using Nova.DMLayer.Object;
    using Nova.DMLayer.Object.ScanBoard;
    using global::ChipCommon.Interfaces;
    using global::ChipCommon.Enums;
    using global::PDLayer.Bin;
    using Nova.DMLayer.Common.Data;
    using Nova.SILayer.HardwareWrapper;
    using global::ChipCommon.Model;

    /// <summary>
    /// Chip能力基类：配置整屏动态校正
    /// </summary>
    public abstract class Chip_CapabilityBase : ViewModelBase, ICapabilityBase, ICommunication2
    {
        /// <summary>
        /// 行消隐时间
        /// </summary>
        public int RowBlankingTime
        {
            get { return _rowBlankingTime; }
            // The caps keep row change point below ctr end point, and ctr end point below blanking
            // time; with the default 25, the ctr field gets max 24 and the row field gets max 23.
            set
            {
                _rowBlankingTime = value;
                var ctr = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                var row = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                if (ctr != null)
                {
                    NovaNumFiledControlOperation.SetControlMaxValue(ctr, RowBlankingTime - 1);
                }
                if (row != null)
                {
                    NovaNumFiledControlOperation.SetControlMaxValue(row, RowBlankingTime - 2);
                }
                RaisePropertyChanged("RowBlankingTime");
                // Every assignment, including one made while loading from the card, writes
                // straight back to the receiver card.
                SaveRowBlankingTime();
                // Runs on every change with vsfreq left at -1f; derived classes override it to
                // recompute their settings.
                UpdateCapability();
            }
        }

        /// <summary>
        /// 解码芯片重设点
        /// </summary>
        public int CtrEndPoint
        {
            get { return _ctrEndPoint; }
            // Lowers the row change field's maximum to value - 1, replacing the blanking-based cap
            // of RowBlankingTime - 2; for example, 20 gives max 19.
            set
            {
                _ctrEndPoint = value;
                if (value <= _ctrEndPoint)
                {
                    var row = ExpandHelper.FindFrequencyControl("RowChangPoint",
                                                       FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                    if (row != null)
                    {
                        NovaNumFiledControlOperation.SetControlMaxValue(row, value - 1);
                    }
                    // The same control is fetched a second time and given the same cap when it is
                    // present.
                    var uiElementTmp = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                    if (uiElementTmp != null)
                    {
                        NovaNumFiledControlOperation.SetControlMaxValue(uiElementTmp, value - 1);
                    }
                }
                RaisePropertyChanged("CtrEndPoint");
                SaveCtrEndPoint();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 行衔接点
        /// </summary>
        public int RowChangPoint
        {
            get { return _rowChangPoint; }
            set
            {
                // Unlike the two setters above, this one changes no control limits.
                _rowChangPoint = value;
                RaisePropertyChanged("RowChangPoint");
                SaveRowChangPoint();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 消隐微调值
        /// </summary>
        public int BlankFinetuning
        {
            get { return _blankFinetuning; }
            set
            {
                // The save only takes effect for LS9708S/H decode chips.
                _blankFinetuning = value;
                RaisePropertyChanged("BlankFinetuning");
                SaveBlankFinetuning();
                UpdateCapability();
            }
        }

        /// <summary>
        /// 设置能力参数的显示
        /// </summary>
        public bool CtrEndPointVisibility { get; set; } = true;

        /// <summary>
        /// These flags are read only by SetDecodeParamVisibility, so changing them has no visible
        /// effect until SetParamStatus runs; they raise no change notification.
        /// </summary>
        public bool RowChangPointVisibility { get; set; } = true;

        public bool RowBlankingTimeVisibility { get; set; } = true;

        /// <summary>
        /// The defaults already satisfy the caps: 20 ≤ 25 - 1 and 3 ≤ 20 - 1.
        /// </summary>
        private int _rowBlankingTime = 25;
        private int _ctrEndPoint = 20;
        private int _rowChangPoint = 3;
        private int _blankFinetuning = 1;
        /// <summary>
        /// Captured once, when the object is constructed, from the shared instance; all Save and
        /// Update methods read and write this card's ConstData.
        /// </summary>
        protected readonly ReceiverCard _receiverCard = CommonConstValue.Instance.ReceiverCardInstance;


        #region Protected methods
        /// <summary>
        /// 设置芯片内存表地址偏移
        /// </summary>
        protected Dictionary<int, uint> FrequencyAddressOffsetMapping = new Dictionary<int, uint> {
        {24, 0X0000},
        {25, 0X2800},
        {30, 0X5000},
        {48, 0X7800},
        {50, 0XA000},
        {60, 0XC800},
        {72, 0XF000},
        {75, 0X11800},
        {100, 0X14000},
        {120, 0X16800},
        {144, 0X19000},
        {240, 0X1B800 } };

        protected Chip_CapabilityBase()
        {
        }

        /// <summary>
        /// 设置扫描数到寄存器
        /// </summary>
        /// <param name="registers"></param>
        /// <param name="index"></param>
        /// <param name="startBit"></param>
        /// <param name="endBit"></param>
        public virtual void SetScanCountToRegister(List<Register> registers, ushort index = 000, byte startBit = 5, byte endBit = 0)
        {
            // A null or empty list returns at once, and neither the list nor the card is written.
            if (registers == null || registers.Count < 1)
                return;
            // The scan type is written as count minus one into bits startBit down to endBit, which
            // by default are bits 5 to 0; for example, 16 is stored as 15.
            var moduleScanCount = (byte)_receiverCard.ConstData.CabinetConstructionInfo.ModuleScanType; // 扫描方式
            WriteRegisterHelper.WriteRegister(registers, RGBType.RGB,
               index, startBit, endBit, (ushort)(moduleScanCount - 1));
            // The same value also goes into the card, whose ChipRegisterGroups is replaced by the
            // helper's result.
            _receiverCard.ConstData.ChipRegisterGroups = WriteRegisterHelper.WriteReceiverRegister(_receiverCard, RGBType.RGB, index, startBit, endBit, (ushort)(moduleScanCount - 1));
        }

        /// <summary>
        /// Applies the same caps as the RowBlankingTime setter without changing any value, so a
        /// derived class can reapply ranges after the page rebuilds.
        /// </summary>
        public virtual void UpdateDecodeParamRange()
        {
            var ctr = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
            var row = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
            if (ctr != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(ctr, RowBlankingTime - 1);
            }
            if (row != null)
            {
                NovaNumFiledControlOperation.SetControlMaxValue(row, RowBlankingTime - 2);
            }
        }

        public void SetParamStatus()
        {
            // The order matters: the generic flags are applied first, then the LS9708 override
            // hides the ctr and row fields, then the subclass hook runs; swapping the first two
            // would let the flags undo the override.
            SetDecodeParamVisibility();
            SetSpecialDecodeVisibility();
            SetControlStatus();
        }

        /// <summary>
        /// 配置解码能力参数的显示状态
        /// </summary>
        private void SetDecodeParamVisibility()
        {
            var ctrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
            var rowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
            var rowBlankingTime = ExpandHelper.FindFrequencyControl("RowBlankingTime", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;

            if (ctrEndPoint != null)
            {
                ctrEndPoint.Visibility = CtrEndPointVisibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            if (rowChangPoint != null)
            {
                rowChangPoint.Visibility = RowChangPointVisibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            if (rowBlankingTime != null)
            {
                rowBlankingTime.Visibility = RowBlankingTimeVisibility ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 对LS9708S/C/H的处理
        /// </summary>
        private void SetSpecialDecodeVisibility()
        {
            // For LS9708S/H the two decode points are hidden and finetuning is shown; for any
            // other chip only finetuning is changed, to collapsed.
            if (IsValidhOfLS9708Common((int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                var ctrEndPoint = ExpandHelper.FindFrequencyControl("CtrEndPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                var rowChangPoint = ExpandHelper.FindFrequencyControl("RowChangPoint", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                if (ctrEndPoint != null)
                {
                    ctrEndPoint.Visibility = System.Windows.Visibility.Collapsed;
                }
                if (rowChangPoint != null)
                {
                    rowChangPoint.Visibility = System.Windows.Visibility.Collapsed;
                }

                var blankFinetuning = ExpandHelper.FindFrequencyControl("BlankFinetuning", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                if (blankFinetuning != null)
                {
                    blankFinetuning.Visibility = System.Windows.Visibility.Visible;
                }
            }
            else
            {
                var blankFinetuning = ExpandHelper.FindFrequencyControl("BlankFinetuning", FreqyencyGroupEnum.NotDivideFreq) as NovaNumberField;
                if (blankFinetuning != null)
                {
                    blankFinetuning.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// 设置相关参数的显示：进入flash page0前的初始化界面（因为有固定值，参数分子和分母的显示状态会随之改变）
        /// </summary>
        public virtual void SetControlStatus()
        {

        }

        /// <summary>
        /// 更新能力配置参数
        /// </summary>
        /// 必要参数，vsfreq默认是-1f代表没有赋值
        public virtual void UpdateCapability(float vsfreq=-1f)
        {
        }
        #endregion

        #region 从ReceiverCard获取参数到UI参数
        /// <summary>
        /// 更新行消隐时间到UI参数
        /// </summary>
        private void UpdateRowBlankingTime()
        {
            if (_receiverCard == null)
                return;
            // Assigning through the property reapplies the control caps, saves the value back, and
            // calls UpdateCapability.
            RowBlankingTime = (int)_receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan;
        }

        /// <summary>
        /// 更新解码chipctr重设点值到UI界面
        /// </summary>
        private void UpdateCtrEndPoint()
        {
            // For LS9708S/H the card value is not loaded, so the property keeps its previous or
            // default value.
            if (IsValidhOfLS9708Common((int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard == null)
                return;
            CtrEndPoint = (int)_receiverCard.ConstData.CapabilityParam.CtrlEndPoint;
        }

        /// <summary>
        /// 更新解码chip行衔接点到UI界面
        /// </summary>
        private void UpdateRowChangPoint()
        {
            if (IsValidhOfLS9708Common((int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard == null)
                return;
            RowChangPoint = (int)_receiverCard.ConstData.CapabilityParam.RowChangePoint;
        }

        /// <summary>
        /// 更新消隐微调值到UI界面
        /// </summary>
        private void UpdateBlankFinetuning()
        {
            if (_receiverCard == null)
                return;
            // Finetuning is loaded only for LS9708S/H; for other chips the property keeps its
            // current value.
            if (IsValidhOfLS9708Common((int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                BlankFinetuning = (int)_receiverCard.ConstData.CapabilityParam.BlankFinetuning;
            }
        }
        #endregion 

        #region 从UI参数更新该接收卡参数
        /// <summary>
        /// 将UI界面的行消隐数保存到接收卡
        /// </summary>
        private void SaveRowBlankingTime()
        {
            if (_receiverCard == null)
                return;
            // Stored as uint, so the value set on the property is written unchanged into the
            // capability parameters.
            _receiverCard.ConstData.CapabilityParam.BlankUintNumPerScan = (uint)RowBlankingTime;
        }

        /// <summary>
        /// 将消隐开始行保存到接收卡参数中
        /// </summary>
        private void SaveCtrEndPoint()
        {
            if (IsValidhOfLS9708Common((int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard == null)
                return;
            _receiverCard.ConstData.CapabilityParam.CtrlEndPoint = (uint)CtrEndPoint;
        }

        /// <summary>
        /// 将行衔接点保存到接收卡参数中
        /// </summary>
        private void SaveRowChangPoint()
        {
            if (IsValidhOfLS9708Common((int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                return;
            }
            if (_receiverCard == null)
                return;
            _receiverCard.ConstData.CapabilityParam.RowChangePoint = (uint)RowChangPoint;
        }

        /// <summary>
        /// 将消隐微调值保存到接收卡参数中
        /// </summary>
        private void SaveBlankFinetuning()
        {
            if (_receiverCard == null)
                return;
            if (IsValidhOfLS9708Common((int)_receiverCard.ConstData.CabinetConstructionInfo.ModuleDecodeChipType))
            {
                // Assigned without a cast, unlike the other three saves.
                _receiverCard.ConstData.CapabilityParam.BlankFinetuning = BlankFinetuning;
            }
        }
        #endregion 
        /// <summary>
        /// The base version ignores all arguments and only pulls card values into the properties;
        /// derived classes override it to use the chip, registers and frequency model.
        /// </summary>
        public virtual void Init(object chipTemp, List<Register> regs, AddFrequencyModel frequencyModel, bool isFirst = true)
        {
            UpdateReceiverCardToUIParam();
        }

        /// <summary>
        /// 保存能力参数配置到ReceiverCard：行消隐时间，ctr重设点，行衔接点，消隐微调值
        /// </summary>
        public virtual void SaveUIParamToReceiverCard()
        {
            // Each save applies its own LS9708 rule, so for those chips only blanking time and
            // finetuning reach the card.
            SaveRowBlankingTime();
            SaveCtrEndPoint();
            SaveRowChangPoint();
            SaveBlankFinetuning();
        }


        /// <summary>
        /// 更新能力参数配置到UI界面
        /// </summary>
        public virtual void UpdateReceiverCardToUIParam()
        {
            // Each step assigns a property, so UpdateCapability can run up to four times. Blanking
            // time goes first so its caps are in place before CtrEndPoint narrows the row change
            // cap.
            UpdateRowBlankingTime();
            UpdateCtrEndPoint();
            UpdateRowChangPoint();
            UpdateBlankFinetuning();
        }

        /// <summary>
        /// Builds a 16-byte header from the FixedValue of the selected frequency default of the
        /// chip selected on the card.
        /// </summary>
        public byte[] HeadToArray(int regeitLen)
        {
            var tempC = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon;
            var chipSelectIndex = tempC.SelectIndex;
            // Only bytes 0 to 4 are filled; bytes 5 to 15 stay zero.
            var writeBuffer = new byte[16];
            var freqInt = (int)Math.Truncate(tempC.FrequencyDefaults[chipSelectIndex].FixedValue);
            // The fraction is scaled by 100 and rounded, so 59.94 gives 59 in byte 0 and 94
            // in byte 1, with the high byte of the whole part in byte 4.
            var freqFloat = (int)Math.Round((tempC.FrequencyDefaults[chipSelectIndex].FixedValue - Math.Truncate(tempC.FrequencyDefaults[chipSelectIndex].FixedValue)) * 100);

            // 帧头
            writeBuffer[0] = (byte)freqInt;
            writeBuffer[1] = (byte)freqFloat;
            // A fixed two-byte marker sits between the fraction byte and the high byte of the
            // whole part.
            writeBuffer[2] = (byte)0x55;
            writeBuffer[3] = (byte)0xAA;
            writeBuffer[4] = (byte)(freqInt >> 8);
            return writeBuffer;
        }

        public AddFrequencyModel GetFrequencyModel()
        {
            var tempC = _receiverCard.ChipList[_receiverCard.SelectChipModelIndex] as IChipCommon;
            var chipSelectIndex = tempC.SelectIndex;
            // A negative SelectIndex means no frequency is selected, so callers such as
            // GetPackages may pass null on.
            if (chipSelectIndex < 0)
            {
                return null;
            }
            return tempC.FrequencyDefaults[chipSelectIndex];
        }

        #region Package

        public virtual List<TSource> GetPackages<TSource>()
        {
            // A null result from the helper is replaced with an empty list, so the method never
            // returns null.
            var packages = global::ChipCommon.Factory.ImageEngineHelper.GetImageEnginePackage<TSource>(_receiverCard,
                GetFrequencyModel());
            if (null == packages)
            {
                packages = new List<TSource>();
            }
            // The exact type is compared, so only PackageRequest and Block get a fixed trailing
            // request appended; any other type receives only the engine packages.
            if (typeof(TSource) == typeof(PackageRequest))
            {
                packages.Add((TSource)GetPackage(new PackageRequest
                {
                    TagAddr = 0xa0,
                    DataFour = new byte[1],
                    Offset = 0x82,
                    Timeout = 2000,
                    AfterTimeout = 50
                }));
            }
            if (typeof(TSource) == typeof(Block))
            {
                // The cast back to TSource works because GetPackage returns its argument
                // unchanged.
                packages.Add((TSource)GetPackage(SendPackage.GetBlock(new byte[] { 2 }, 0x2000082, 0x0, 2000, 100)));
            }
            return packages;
        }

        /// <summary>
        /// 根据ID获取指令包
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="packageRequest"></param>
        /// <returns></returns>
        public object GetPackage<TSource>(TSource packageRequest)
        {
            // No lookup is done; the argument is returned as an object.
            object retObj = packageRequest;
            return retObj;
        }
        #endregion

        /// <summary>
        /// 存储芯片值转换成byte
        /// </summary>
        /// <param name="chipRegGroupList">芯片寄存器组集合</param>
        /// <returns>返回byte数组</returns>
        public byte[] ChipRegValuesToBytes(List<Register> chipRegGroupList)
        {
            // Null or empty input returns null rather than an empty array.
            if (chipRegGroupList == null || chipRegGroupList.Count <= 0)
            {
                return null;
            }
            // Each register takes 8 bytes: R, G, B and V, each as a 16-bit little-endian value.
            // For example, R = 0x1234 gives 0x34 then 0x12; bits above 16 are dropped.
            var bufferList = new byte[chipRegGroupList.Count * 8];
            for (var i = 0; i < chipRegGroupList.Count; i++)
            {
                bufferList[0 + 8 * i] = (byte)(chipRegGroupList[i].R & 0xFF);
                bufferList[1 + 8 * i] = (byte)((chipRegGroupList[i].R >> 8) & 0xFF);
                bufferList[2 + 8 * i] = (byte)(chipRegGroupList[i].G & 0xFF);
                bufferList[3 + 8 * i] = (byte)((chipRegGroupList[i].G >> 8) & 0xFF);
                bufferList[4 + 8 * i] = (byte)(chipRegGroupList[i].B & 0xFF);
                bufferList[5 + 8 * i] = (byte)((chipRegGroupList[i].B >> 8) & 0xFF);
                bufferList[6 + 8 * i] = (byte)(chipRegGroupList[i].V & 0xFF);
                bufferList[7 + 8 * i] = (byte)((chipRegGroupList[i].V >> 8) & 0xFF);
            }
            return bufferList;
        }

        /// <summary>
        /// 判断当前解码芯片是否为LS9708S/C/H
        /// </summary>
        /// <param name="decodeChipType"></param>
        /// <returns></returns>
        private bool IsValidhOfLS9708Common(int decodeChipType)
        {
            // Returns true only for LS9708S and LS9708H.
            if (decodeChipType == (int)DecodeChipType.LS9708S ||
               decodeChipType == (int)DecodeChipType.LS9708H)
            {
                return true;
            }
            return false;
        }
    }
}
