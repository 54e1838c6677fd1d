/*
 * Acts as a static front for the chip tool: each method forwards to InitHelper, SmartSetHelper,
 * NCFOperation, RcfgxFileHelper or CommonFun, catches any exception, logs it and returns a
 * fallback (false, an empty object, null or nothing). The main data path starts at the bound chip
 * control, moves into the receiver card instance and is packed into binary by NCFOperation.
 * RcfgxFileHelper then splits that binary into an address-to-bytes dictionary, and the CommonFun
 * parsers write it into a ScanBoardProperty. Smart-setting steps instead turn an AutoSetParam plus
 * a ScanBoardProperty into an AutoSetStepParam and pass it to the step factory. The only state
 * held here is the chip library version, which SetChipVer stores and InitReceiver hands to
 * InitHelper.Init, so it must be set before initialising.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using SyveTra.GigabitSystem.Common;
using Nova.DMLayer.Common;
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.Cabinet;
using Nova.DMLayer.Object.ScanBoard;
using ScanBoardAccessor;
using Nova.SampleFrameWork.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using Common.SmartSetting.CommonData;
using Nova.DMLayer.Object.ChipManager;
using LCTDataContext;
using BRARARIO.ControllerMode;
using Nova.Windows.Forms;
using Language;
using PDlayer.NCF;
using System.Windows.Media;
using SyveTra.GigabitSystem.Log;
using ChipCommon.Model;

namespace SyveTra.ChipToolCore
{
    /// <summary>
    /// 数据处理类，向外提供的操作接口
    /// </summary>
    public static class DataManipulation
    {
        /// <summary>
        /// Shared across all calls; it keeps the ChipLibVersion constructor defaults until
        /// SetChipVer runs, and is only read by InitReceiver.
        /// </summary>
        static ChipLibVersion _chipVer = new ChipLibVersion();

        /// <summary>
        /// 设置主芯片版本信息
        /// </summary>
        /// <param name="aVer"></param>
        /// <param name="bVer"></param>
        /// <param name="cVer"></param>
        public static void SetChipVer(int aVer, int bVer, int cVer)
        {
            // Only stores the three parts; nothing is reinitialised here, so the new version takes
            // effect at the next InitReceiver call.
            _chipVer.MainVer = aVer;
            _chipVer.SubVer = bVer;
            _chipVer.Revision = cVer;
        }
        /// <summary>
        /// 更新当前多语言配置,主要考虑到工具运行过程中更改了多语言的问题
        /// </summary>
        public static void UpdateLanguage()
        {
            try {
                // The application state is reinitialised before the language is loaded. Only "en"
                // and "zh-CN" are loaded as given, and any other LangType value falls back to
                // English.
                InitHelper.InitApplication();
                if (ConstValue.LangType == "en" || ConstValue.LangType == "zh-CN") {
                    LanguageHelper.LoadLanguage(ConstValue.LangType);
                }
                else {
                    LanguageHelper.LoadLanguage("en");
                }
            } catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("工具链更新多语言异常：{0}", ex));
            }
        }

        /// <summary>
        /// 更新当前芯片选择的版本信息
        /// </summary>
        /// <param name="chipVer"></param>
        public static void UpdateChipVersion(ChipLibVersion chipVer)
        {
            // Failures are logged and swallowed, so the caller gets no signal that the version was
            // not applied.
            try {
                InitHelper.UpdateChipVersionInfo(chipVer);
            } catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("工具链更新当前芯片选择的版本信息异常：{0}", ex));
            }
        }

        /// <summary>
        /// 获取芯片的所有版本信息
        /// </summary>
        public static ChipsVersionInfo GetChipVersion(ChipType chipType)
        {
            try
            {
                // On failure a new, empty ChipsVersionInfo is returned instead of null, so callers
                // can read it without a null check.
                return ChipsVersionHelper.GetChipsVersionInfo(chipType.ChipCode);
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error(String.Format("工具链获取芯片版本信息异常：{0}", ex));
                return new ChipsVersionInfo();
            }
        }



        #region 数据管理类
        public static void InitReceiver(ChipType chipType, int driverTypePro, DecodeType decType)
        {
            try {
                // Tears down any previously bound control before reinitialising: it is detached
                // from its visual parent, cabinet detail resources are released, the control is
                // disposed, and the reference is cleared so later calls do not reuse it.
                if (InitHelper.BindUserControl != null) {
                    // The parent is treated as a Panel; if the cast throws, the catch logs the
                    // exception and the Init call below is not reached.
                    DependencyObject parent = VisualTreeHelper.GetParent((UIElement)InitHelper.BindUserControl);
                    if (parent != null) {
                        ((System.Windows.Controls.Panel)parent).Children.Remove((UIElement)InitHelper.BindUserControl);
                    }

                    CabinetManager.Logic.CabinetManagerHelper.ReleaseCabinetDetailResources();

                    (InitHelper.BindUserControl as IDisposable).Dispose();
                    InitHelper.BindUserControl = null;
                }

                // The chip code is cast to ModuleChipType, the decode enum is passed as its
                // integer value, and the version stored by SetChipVer goes along with them.
                InitHelper.Init((ModuleChipType)chipType.ChipCode, driverTypePro, Convert.ToInt32(decType), _chipVer);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("InitReceiver异常：{0}", ex));
            }
        }
        /// <summary>
        /// 更新芯片控制界面的两端除0控制
        /// </summary>
        /// <param name="isChecked">开关状态</param>
        /// <param name="value">开关方式 =0:两端灭； =1:左端灭 =2:右端灭</param>
        public static void SetBitEighteenSwitch(bool isChecked, int value = 2)
        {
            // Candidates are tried in order: the currently selected common chip, then the receiver
            // card's selected chip, then chip 0, stopping at the first that implements
            // ILctBitEighteen. If none does, nothing happens and no error is reported.
            if (TryInvokeBitEighteenSwitch(ChipCommon.ConstValue.NowSelectChipCommon, isChecked, value)) { return; }

            ReceiverCard receiverCard = CommonConstValue.Instance?.ReceiverCardInstance;
            // With no receiver card, or an empty chip list, the call returns silently.
            if (receiverCard?.ChipList == null || receiverCard.ChipList.Count == 0) { return; }

            var index = receiverCard.SelectChipModelIndex;
            // An out-of-range selection falls back to chip 0; for example, index 5 with 3 chips
            // becomes 0, so chip 0 is tried only once.
            if (index < 0 || index >= receiverCard.ChipList.Count) { index = 0; }
            if (TryInvokeBitEighteenSwitch(receiverCard.ChipList[index], isChecked, value)) { return; }
            // The retry on chip 0 is skipped when index is already 0, so the same chip is never
            // called twice; for index 2 the order is chip 2, then chip 0.
            if (index != 0) { TryInvokeBitEighteenSwitch(receiverCard.ChipList[0], isChecked, value); }
        }

        /// <summary>
        /// Returns true only when the chip implements the interface and the call completes. A
        /// thrown exception is logged and returns false, so the caller moves on to its next
        /// candidate.
        /// </summary>
        private static bool TryInvokeBitEighteenSwitch(object chip, bool isChecked, int value)
        {
            try {
                if (chip is ChipCommon.Interfaces.ILctBitEighteen bitEighteen) {
                    bitEighteen.SetBitEighteenSwitch(isChecked, value);
                    return true;
                }
                return false;
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("TryInvokeBitEighteenSwitch异常：{0}", ex));
                return false;
            }
        }
        /// <summary>
        /// 更新扫描板数据
        /// </summary>
        /// <param name="scanBdRdNoSendParamsList">芯片设置界面缓存记录数据集合</param>
        public static void Refresh(List<ScanBdRecordNoSendParams> scanBdRdNoSendParamsList)
        {
            try {
                // A null result means there is nothing to load, and the receiver card parameters
                // are then left unchanged.
                byte[] binData = CommonFun.GetScannerBinData(scanBdRdNoSendParamsList);
                if (binData != null) {
                    SendScanBoardParameters.Instance.ParamRcfgx.ReadReceiverCardParam(binData);
                }
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("Refresh异常：{0}", ex));
            }
        }

        /// <summary>
        /// 获取数据转换为Dictionary<uint, byte[]>
        /// </summary>
        /// <returns>返回Dictionary<uint, byte[]></returns>
        public static Dictionary<uint, byte[]> GetData()
        {
            // The order matters: DataSync must run before packing so the binary reflects the
            // latest edits in the bound control. Any failure, including the lack of a bound
            // control, yields an empty dictionary.
            try {
                //获取从芯片界面同步上来的数据
                InitHelper.BindUserControl.DataSync();
                //根据界面同步上来的数据重新打包成二进制数据
                byte[] binData = NCFOperation.Instance.GetBinByReceiverCard(CommonConstValue.Instance.ReceiverCardInstance, EquipmentConnectionMode.UNorTB);
                //用以后台之前转换扫描板数据的方式转换数据
                return RcfgxFileHelper.ParseBinData(binData);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("Dictionary<uint, byte[]> GetData异常：{0}", ex));
                return new Dictionary<uint, byte[]>();
            }
        }

        /// <summary>
        /// 获取扫描板数据
        /// </summary>
        /// <param name="scanProp"></param>
        /// <param name="isSmart"></param>
        public static bool GetDataToMaxPixel(ScanBoardProperty scanProp, bool isSmart = true)
        {
            // Forwards to GetData with isPointDistbt left false.
            return GetData(scanProp, isSmart);
        }

        /// <summary>
        /// 获取扫描板数据
        /// </summary>
        /// <param name="scanProp"></param>
        /// <param name="isSmart"></param>
        public static bool GetData(ScanBoardProperty scanProp, bool isSmart = true, bool isPointDistbt = false)
        {
            // Unlike the parameterless GetData, this does not call DataSync, so it packs the
            // receiver card as it stands; isSmart reaches both packing and parsing. A false result
            // can leave scanProp partly filled if a parser throws midway.
            try {
                //根据界面同步上来的数据重新打包成二进制数据
                byte[] binData = NCFOperation.Instance.GetBinByReceiverCard(CommonConstValue.Instance.ReceiverCardInstance, EquipmentConnectionMode.UNorTB,false,isSmart);
                ConvertToBDProperty(scanProp, RcfgxFileHelper.ParseBinData(binData), isSmart, isPointDistbt);
                return true;
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetData异常：{0}", ex));
                return false;
            }
        }

        /// <summary>
        /// 得到一型原始Bin数据
        /// </summary>
        public static Byte[] GetBinData()
        {
            // Also skips DataSync; on failure the exception is logged and null is returned.
            try {
                //根据界面同步上来的数据重新打包成二进制数据
                return NCFOperation.Instance.GetBinByReceiverCard(CommonConstValue.Instance.ReceiverCardInstance, EquipmentConnectionMode.UNorTB);
            } catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetBinData异常：{0}", ex));
            }
            return null;
        }

        /// <summary>
        /// 将前台数据转换为固件协议的数据
        /// </summary>
        /// <param name="scanBdProp"></param>
        /// <param name="binData"></param>
        /// <param name="isSmart"></param>
        private static void ConvertToBDProperty(ScanBoardProperty scanBdProp, Dictionary<UInt32, Byte[]> binData, bool isSmart = true, bool isPointDistbt=false)
        {
            // Every parser reads the same parsed dictionary and writes into scanBdProp in this
            // fixed order; an exception in one parser stops the ones after it.
            CommonFun.PraseScanBdPropOfSmart(scanBdProp, binData, isSmart, isPointDistbt);
            CommonFun.PraseRegister(scanBdProp, binData);
            CommonFun.PraseRAM(scanBdProp, binData);
            CommonFun.PraseAutoRefreshRateData(scanBdProp, binData);
            CommonFun.PraseNewOE(scanBdProp, binData);
            CommonFun.PraseFrequency21Params(scanBdProp, binData);
            CommonFun.PraseFrequency21RAM(scanBdProp,binData);
            CommonFun.PraseAutobyteFrequency21(scanBdProp, binData);
        }

        /// <summary>
        /// 是否是选择CBB分组的芯片
        /// </summary>
        /// <param name="chipType"></param>
        /// <returns></returns>
        public static bool GetChipIsSupportScanCBB(ChipType chipType)
        {
            try {
                // If no base property is found, reading SupportCbb throws; the catch then returns
                // false, the same result as a chip without CBB support.
                ModuleChipType chiptype = new ModuleChipType(chipType.ChipCode);
                Nova.DMLayer.Object.ChipManager.ChipBaseProp chipBaseProp = SmartSetHelper.GetChipBaseProperty((int)chiptype);
                return chipBaseProp.SupportCbb;
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetChipIsSupportScanCBB异常：{0}", ex));
                return false;
            }
        }
        /// <summary>
        /// 根据芯片类型来更新芯片选择界面上芯片指定的属性信息
        /// </summary>
        /// <param name="chipType">芯片类型</param>
        /// <param name="driverTypePro">第三代主驱类型，具体驱动类型要转换得到</param>
        /// <param name="chipSetInfo">芯片控制界面元素</param>
        public static void UpdateChipInfo(ChipType chipType, byte driverTypePro, ChipInfoBase chipSetInfo)
        {
            try
            {
                ModuleChipType chiptype  = new ModuleChipType(chipType.ChipCode);
                Nova.DMLayer.Object.ChipManager.ChipBaseProp chipBaseProp = SmartSetHelper.GetChipBaseProperty((int)chiptype);
                int realchipID;
                // The real chip ID combines the chip type with the driver type, and it becomes the
                // ChipType shown on chipSetInfo.
                LCTDataContext.InitHelper.GetRealChipID((int)chipType, driverTypePro, out realchipID);//获取真实的芯片型号

                // When no base property exists, chipSetInfo is left untouched.
                if (chipBaseProp != null)
                {
                    chipSetInfo.ChipType = new ChipType(realchipID, true);
                    chipSetInfo.IsScanCBB = chipBaseProp.SupportCbb;
                    chipSetInfo.ChannelNumPerChip = chipBaseProp.ChannelCnt;
                    chipSetInfo.DriverFunction = chipBaseProp.ChipFunction;//驱动功能
                    chipSetInfo.IsPWMChip = chipBaseProp.IsPWMChip;
                    // IsCommonChip is always the inverse of IsPWMChip.
                    chipSetInfo.IsCommonChip = !(chipBaseProp.IsPWMChip);
                    chipSetInfo.IntegratedRCChip = chipBaseProp.IntegratedRCChip;
                    chipSetInfo.SupportDoubleRam = chipBaseProp.SupportDoubleRam;
                    chipSetInfo.SupportChannelColor = chipBaseProp.SupportChannelColor;
                    chipSetInfo.IsAutoGamma = chipBaseProp.IsAutoGamma;
                    chipSetInfo.IsNeedConfigureRegister = chipBaseProp.IsNeedConfigureRegister;
                    // The flag maps inverted: a true HighOrLowEffective means Low effective, and
                    // false means High.
                    chipSetInfo.HighOrLowEffective.EffectiveType = chipBaseProp.HighOrLowEffective ? ChipEffectiveType.Low : ChipEffectiveType.High;
                    chipSetInfo.IsForTBS = true;
                    chipSetInfo.RegNum = chipBaseProp.CfgRegNum;
                    // A register configuration mode of 5 selects Signal; any other value selects
                    // All.
                    chipSetInfo.RegConfigMode = chipBaseProp.RegCfgMode == 5 ? RegConfigMode.Signal : RegConfigMode.All;
                    // Each of these three flags is true only for a mode value of 1, while
                    // IsEndRiseEdge is true for any non-zero latch end mode.
                    chipSetInfo.DclkIsSeriesOutput = chipBaseProp.DrivedDclkModeContinuation == 1 ? true : false;
                    chipSetInfo.IsDDRMode = chipBaseProp.DrivedDclkMode == 1 ? true : false;
                    chipSetInfo.IsDoubleEdgeCount = chipBaseProp.LatchCountMode == 1 ? true : false;
                    chipSetInfo.IsEndRiseEdge = chipBaseProp.LacthEndMode == 0 ? false : true;
                }
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("UpdateChipInfo异常：{0}", ex));
            }
        }

        /// <summary>
        /// 设置芯片控制界面上的参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        public static void EnterFirstStepParamSettiing(AutoSetParam param, ScanBoardProperty scanBdProp)
        {
            try {
                // The UI parameters and scan board layout are converted into the shared step
                // parameter before the first step is entered.
                AutoSetStepParam sharedParam = ConvertAutoSetStepParam(param, scanBdProp);
                SmartSetHelper.EnterFirstStepParamSettiing(sharedParam);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("EnterFirstStepParamSettiing异常：{0}", ex));
            }
        }


        /// <summary>
        /// 获取自动设置界面中通道设置界面显示高度
        /// </summary>
        /// <param name="height"></param>
        public static void GetAutoStepRGBShowHeight(ref int height)
        {
            try {
                // The out argument writes straight into the caller's variable; if the factory
                // throws before assigning it, the caller keeps its previous height.
                SmartSetHelper.ChipSmartSettingStepFactory.GetAutoStepRGBShowHeight(out height);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetAutoStepRGBShowHeight异常：{0}", ex));
            }
        }

        /// <summary>
        /// 设置要获取通道信息的序号
        /// </summary>
        /// <param name="index"></param>
        public static void SetAutoStepChannelIndex(byte index)
        {
            try {
                // Only ChannelIndex is set; every other field keeps its default value.
                AutoSetStepParam param = new AutoSetStepParam();
                param.ChannelIndex = index;
                SmartSetHelper.EnterChannelStepParamSettiing(param);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("SetAutoStepChannelIndex异常：{0}", ex));
            }
        }

        /// <summary>
        /// 获取自动设置界面中扫描类型界面显示高度
        /// </summary>
        /// <param name="height"></param>
        public static void GetAutoStepScanTypeShowHeight(ref int height)
        {
            try {
                SmartSetHelper.ChipSmartSettingStepFactory.GetAutoStepScanTypeShowHeight(out height);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetAutoStepScanTypeShowHeight异常：{0}", ex));
            }
        }

        /// <summary>
        /// 判断扫描类型是否支持
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static bool IsSupportScanType(AutoSetParam param)
        {
            try {
                AutoSetStepParam sharedParam = new AutoSetStepParam();
                // Only ScanType is filled, converted through its integer value. An exception
                // returns false, which looks the same as an unsupported scan type.
                sharedParam.ScanType = (ModuleScanType)Convert.ToInt32(param.ScanType);
                return SmartSetHelper.ChipSmartSettingStepFactory.IsSupportScanType(sharedParam);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("IsSupportScanType异常：{0}", ex));
                return false;
            }
        }

        /// <summary>
        /// 获取自动设置界面中点图分组界面显示高度
        /// </summary>
        /// <param name="height"></param>
        public static void GetAutoStepDataGroupShowHeight(ref int height)
        {
            try {
                SmartSetHelper.ChipSmartSettingStepFactory.GetAutoStepDataGroupShowHeight(out height);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetAutoStepDataGroupShowHeight异常：{0}", ex));
            }
        }

        /// <summary>
        /// 将智能界面点图分组的参数设置到扫描板参数中
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        public static void UpdateScanBoardParamAfterDataGroupSetting(AutoSetParam param, ScanBoardProperty scanBdProp)
        {
            try {
                AutoSetStepParam sharedParam = ConvertAutoSetStepParam(param, scanBdProp);
                SmartSetHelper.ChipSmartSettingStepFactory.UpdateScanBoardParamAfterDataGroupSetting(sharedParam);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("UpdateScanBoardParamAfterDataGroupSetting异常：{0}", ex));
            }
        }

        /// <summary>
        /// 将智能界面扫描设置参数设置到扫描板参数中
        /// </summary>
        /// <param name="param"></param>
        /// <param name="scanBdProp"></param>
        public static void UpdateScanBoardParamAfterScanSetting(AutoSetParam param, ScanBoardProperty scanBdProp)
        {
            try {
                AutoSetStepParam sharedParam = ConvertAutoSetStepParam(param, scanBdProp);
                SmartSetHelper.ChipSmartSettingStepFactory.UpdateScanBoardParamAfterScanSetting(sharedParam);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("UpdateScanBoardParamAfterScanSetting异常：{0}", ex));
            }
        }

        /// <summary>
        /// 将智能界面点图分组的参数设置到扫描板参数中
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public static void UpdateScanBoardParamAfterDistributionFinish(AutoSetParam param, ScanBoardProperty scanBdProp)
        {
            try {
                AutoSetStepParam sharedParam = ConvertAutoSetStepParam(param, scanBdProp);
                // Module distribution parameters are saved before the factory updates the scan
                // board parameters.
                SmartSetHelper.SaveModuleDisParm();
                SmartSetHelper.ChipSmartSettingStepFactory.UpdateScanBoardParamAfterDistributionFinish(sharedParam);
            }
            catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("UpdateScanBoardParamAfterDistributionFinish异常：{0}", ex));
            }
        }

        /// <summary>
        /// Builds a new AutoSetStepParam from the UI parameters and the scan board's module
        /// properties. Any exception propagates to the calling method, which logs it.
        /// </summary>
        private static AutoSetStepParam ConvertAutoSetStepParam(AutoSetParam param, ScanBoardProperty scanBdProp)
        {
            AutoSetStepParam sharedParam = new AutoSetStepParam();
            sharedParam.DecodeType = (ModuleDecodeType)Convert.ToInt32(param.DecodeType);
            sharedParam.TotalPointInTable = param.TotalPointInTable;
            sharedParam.OneScanLightLines = param.OneScanLightNum;
            sharedParam.LightRowsOrColum = param.LightRowsOrColum;
            sharedParam.ChipNumPerColor = (UInt16)param.DriverNumPerColor;
            // CopyTo writes into the arrays already held by sharedParam; a source array longer
            // than the destination throws.
            scanBdProp.StandardLedModuleProp.StartPositionOfDataGroup.CopyTo(sharedParam.StartPositionOfDataGroup, 0);
            scanBdProp.StandardLedModuleProp.RowsCtrlByDataGroup.CopyTo(sharedParam.RowsCtrlByDataGroup, 0);
            scanBdProp.StandardLedModuleProp.DataGroupSequence.CopyTo(sharedParam.DataGroupSequence, 0);
            sharedParam.DataDirectionType = (ModuleDataDirectionType)Convert.ToInt32(scanBdProp.StandardLedModuleProp.DataDirectType);
            // IsRowLight is true only for horizontal data direction.
            sharedParam.IsRowLight = sharedParam.DataDirectionType == ModuleDataDirectionType.Horizontal;

            byte[] rgbCode = scanBdProp.StandardLedModuleProp.RGBCode;
            // Packs four 2-bit colour codes into one byte, with element 0 in the low bits; for
            // example {0,1,2,3} gives 0 + 4 + 32 + 192 = 0xE4.
            sharedParam.ConcurrentRGBCode = (byte)(rgbCode[0] | (rgbCode[1] << 2) | (rgbCode[2] << 4) | (rgbCode[3] << 6));
            rgbCode = scanBdProp.StandardLedModuleProp.SerialRGBCode;
            sharedParam.SerialRGBCode = (byte)(rgbCode[0] | (rgbCode[1] << 2) | (rgbCode[2] << 4) | (rgbCode[3] << 6));

            sharedParam.EnterRepeatTimes = param.EnterRepeatTimes;
            sharedParam.DataGroup = param.DataGroup;
            sharedParam.DecodeTypePro = scanBdProp.StandardLedModuleProp.DecodeTypePro;
            sharedParam.IsPWMChip = param.ChipInfo.IsPWMChip;
            sharedParam.OEPolarityType = (ModuleOEPolarityType)Convert.ToInt32(param.OEPolarityType);
            sharedParam.ScanType = (ModuleScanType)Convert.ToInt32(param.ScanType);
            sharedParam.PixRowsInMod = param.PixRowsInMod;
            sharedParam.PixColsInMod = param.PixColsInMod;
            sharedParam.SerialDotsNumPerColor = param.SerialDotsNumPerColor;
            sharedParam.SerialColorNum = param.SerialColorNum;
            sharedParam.ScrDriveType = (ModuleScreenDriverType)Convert.ToInt32(param.ScrDriveType);
            sharedParam.DriverTypePro = scanBdProp.StandardLedModuleProp.DriverTypePro;
            sharedParam.ChipType = new ModuleChipType((int)scanBdProp.StandardLedModuleProp.DriverChipType);
            // A fresh array of the same length is allocated and filled, so the step parameter does
            // not share the scan board's point table array.
            sharedParam.PointTable = new byte[scanBdProp.StandardLedModuleProp.PointTableData.Length];
            scanBdProp.StandardLedModuleProp.PointTableData.CopyTo(sharedParam.PointTable, 0);

            return sharedParam;
        }

        /// <summary>
        /// 获取芯片名称
        /// </summary>
        public static string GetGroupChipName(int ChipID, int DriverTypePro, out ChipType chipType)
        {
            // On failure the name is an empty string and chipType is built from the ChipID as
            // given.
            try {
                string chipName;
                int realchipID;
                chipName = LCTDataContext.InitHelper.GetChipName(ChipID, DriverTypePro, out realchipID);
                chipType = new ChipType(realchipID, true);
                return chipName;
            } catch (Exception ex) {
                chipType = new ChipType(ChipID, true);
                SystemLogCtrl.Error(String.Format("GetGroupChipName异常：{0}", ex));
                return "";
            }
        }
        /// <summary>
        /// 获取设置芯片设置界面的主芯片类型和主驱动类型
        /// </summary>
        /// <param name="chipType"></param>
        /// <param name="mainchipType"></param>
        /// <param name="driverTypePro"></param>
        public static void GetGroupChipID(ChipType chipType, out Int32 mainchipType, out Int32 driverTypePro)
        {
            // Defaults are the input chip's integer value and a driver type of 1; they are kept if
            // the lookup throws, since both are passed by ref.
            mainchipType = (int)chipType;
            driverTypePro = 1;
            try {
                LCTDataContext.InitHelper.GetMainChipID(chipType.ChipCode, ref mainchipType, ref driverTypePro);
            } catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetGroupChipID异常：{0}", ex));
            }
        }

        /// <summary>
        /// 获取真实的芯片类型
        /// </summary>
        /// <param name="driverTypePro">扫描板扫描驱动能力</param>
        public static void GetRealChipID(ChipType chipType, Int32 driverTypePro ,out ChipType realChipType)
        {
            // If the lookup throws, the input chip type is returned unchanged.
            realChipType = chipType;
            try {
                int realchipID;
                LCTDataContext.InitHelper.GetRealChipID(chipType.ChipCode, driverTypePro, out realchipID);//获取真实的芯片型号
                realChipType = new ChipType(realchipID, true);
            } catch (Exception ex) {
                SystemLogCtrl.Error(String.Format("GetRealChipID异常：{0}", ex));
            }
        }


    }

    #endregion
}
