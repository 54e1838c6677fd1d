/*
 * A WinForms control that sets up scan board properties for an LED module from the chosen driver
 * chip. It also gives the minimum OE value for that chip and reloads its language tables.
 * UpdateScanBoardProperty first picks a 16- or 32-scan run mode and the decode type. For LS99xx
 * chips it then runs that chip's calculator, clones the calculator's data into ScanBoardProp and
 * copies its timing values out. Last, it fills default content for the chosen run mode. The
 * calculators are fields made once with the control and reused on each call, and every branch
 * reads and writes the shared ScanBoardProp.
 */
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Resource.Language;
using Nova.Control;
using SyveTra.GigabitSystem.LS9918Caculater;
using SyveTra.GigabitSystem.LS9926Caculater;
using SyveTra.GigabitSystem.LS9929Caculater;
using SyveTra.GigabitSystem.LS9960Caculater;
using SyveTra.GigabitSystem.LS9930Caculater;
using SyveTra.GigabitSystem.LS9935Caculater;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_AutpSetStepHomeOld : UC_AutoSetStepHomeBase
    {
        #region//07-IC，未应用
        /// <summary>
        /// 07-IC
        /// </summary>
        private NumericUpDown numericUpDown_SerialConnectModualNum;

        private Label label5;

        private CrystalButton crystalButton1;

        private TextBox textBox_UnitICOrder;

        private Label label6;

        private TextBox textBox_IcCount;

        protected GroupBox groupBox_sc6660;
        #endregion

        /// <summary>
        /// The getter returns the backing field, which starts as Chip_CommonBase.
        /// </summary>
        public override ChipType SelectChipType
        {
            get { return _selectChipType; }
            // Every assignment calls ChipTypeChanged, even when the new value equals the old one,
            // so the reaction to a chip change runs on each set.
            set { _selectChipType = value; ChipTypeChanged(_selectChipType); }
        }

        private BindingSource _codeTypeBs = new BindingSource();
        private BindingSource _scanTypeBs = new BindingSource();
        private BindingSource _oeTypeBs = new BindingSource();
        private BindingSource _moduleDataTypeBs = new BindingSource();

        /// <summary>
        /// One calculator per LS chip family, each made with the control. UpdateScanBoardProperty
        /// reuses them and stores only the object returned by Clone into ScanBoardProp, not the
        /// calculator's own data object.
        /// </summary>
        LS9960SpecialParamterCaculate _ls9960Sepcial = new LS9960SpecialParamterCaculate();
        private LS9918SpecialParamterCaculate _ls9918Sepcial = new LS9918SpecialParamterCaculate();
        LS9929SpecialParamterCaculate _ls9929Sepcial = new LS9929SpecialParamterCaculate();
        LS9935SpecialParamterCaculate _ls9935Sepcial = new LS9935SpecialParamterCaculate();
        LS9926SpecialParamterCaculate _ls9926Sepcial = new LS9926SpecialParamterCaculate();
        LS9930SpecialParamterCaculate _ls9930Sepcial = new LS9930SpecialParamterCaculate();

        private ChipType _selectChipType = ChipType.Chip_CommonBase;
        private IContainer components = null;
        public UC_AutpSetStepHomeOld()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 不同驱动类型芯片OE最小值
        /// </summary>
        /// <param name="minOE"></param>
        /// <returns></returns>
        public override bool ResetMinOE(ref int minOE)
        {
            //原来设计的芯片
            if (SelectChipType ==ChipType.Chip_MY9868 ||
                SelectChipType ==ChipType.Chip_MY9862 ||
                SelectChipType ==ChipType.Chip_SM16207S ||
                SelectChipType ==ChipType.Chip_SM16227 ||
                SelectChipType ==ChipType.Chip_SM16237 ||
                SelectChipType ==ChipType.Chip_ICN2038 ||
                SelectChipType ==ChipType.Chip_MY9868A||
                SelectChipType ==ChipType.Chip_SUM2117||
                SelectChipType == ChipType.Chip_SUM2017TD||
                SelectChipType ==ChipType.Chip_MY9862A||
                SelectChipType ==ChipType.Chip_ICN2038A||
                SelectChipType ==ChipType.Chip_ICN2038S||
                SelectChipType == ChipType.Chip_ICND2046 ||
                SelectChipType ==ChipType.Chip_ICND2047 ||
                SelectChipType == ChipType.Chip_FM6126)
            {
                // The listed chips get 22, so choosing Chip_FM6126 gives minOE = 22.
                minOE = 22;
            }
            //其他芯片
            else
            {
                // Any chip not listed gets 100, including the default Chip_CommonBase.
                minOE = 100;
            }
            // The result is always true, so callers learn the limit only through the ref argument.
            return true;
        }

        /// <summary>
        /// 更换语言
        /// </summary>
        /// <param name="lanFileName">语言文件</param>
        /// <param name="proxyLangFileName"></param>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The base update runs first. The two reads below then fill this control's own tables
            // from the language file and the proxy language file.
            base.UpdateLanguage(lanFileName, proxyLangFileName);
            MultiLanguageUtils.ReadLanguageResource(lanFileName, "Form_LEDScreenConfig_String", ref _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangFileName, "ProtocolEnum_Interface", ref _hsProtocalTable);
            // Applies the language file to this control's child controls, looked up by the
            // control's Name.
            MultiLanguageUtils.UpdateLanguage(lanFileName, this.Name, this);
            // The file names are kept in fields so later code can read the same files again.
            _lanFileName = lanFileName;
            _proxyLanFileName = proxyLangFileName;
            return true;
        }

        /// <summary>
        /// 更新扫描板属性及默认赋值
        /// </summary>
        public override bool UpdateScanBoardProperty()
        {
            #region ————设置扫描模式（解码模式）————
            // The run mode follows SelectChipType, but the chip branches further down test
            // ScanBoardProp's DriverChipType. The two can differ.
            if (SelectChipType ==ChipType.Chip_MBI5052 ||
           SelectChipType ==ChipType.Chip_MBI5152 ||
           SelectChipType ==ChipType.Chip_MBI5252 ||
           SelectChipType ==ChipType.Chip_MY9366 ||
           SelectChipType ==ChipType.Chip_MY9266 ||
           SelectChipType ==ChipType.Chip_SUM2030 ||
           SelectChipType ==ChipType.Chip_SUM2131 ||
           SelectChipType ==ChipType.Chip_SUM2135 ||
           SelectChipType ==ChipType.Chip_SUM2130 ||
           SelectChipType ==ChipType.Chip_SM16158 ||
           SelectChipType ==ChipType.Chip_MBI5050 ||
           SelectChipType ==ChipType.Chip_MBI5051 ||
           SelectChipType ==ChipType.Chip_MBI5051B ||
           SelectChipType ==ChipType.Chip_MBI5151 ||
           SelectChipType ==ChipType.Chip_MY9269 ||
           SelectChipType == ChipType.Chip_GW6202B||
           SelectChipType == ChipType.Chip_GW6205||
           SelectChipType == ChipType.Chip_UCS1912||
           SelectChipType == ChipType.Chip_LD1512||
               SelectChipType == ChipType.Chip_ICND2100 ||
               SelectChipType==ChipType.Chip_MBI6023||
               SelectChipType==ChipType.Chip_MY9221||
               SelectChipType==ChipType.Chip_MY9231||
               SelectChipType==ChipType.Chip_TLS3001||
               SelectChipType == ChipType.Chip_MBI5042)
            {
                // Both settings objects get the same mode, so anything reading either one sees the
                // same value.
                ModuleAutoSetParam.SmartSetRunType = SmartSetRunMode.n16ScanMode;
                ModuleAutoSetting.SmartSetRunType = SmartSetRunMode.n16ScanMode;
            }
            else
            {
                ModuleAutoSetParam.SmartSetRunType = SmartSetRunMode.n32ScanMode;
                ModuleAutoSetting.SmartSetRunType = SmartSetRunMode.n32ScanMode;
            }
            //若用户强制选择1/16扫时，将扫描类型强制为1/16扫。【适用于失效筛查用】
            if (this.GetDecodeType()==DecodeType.DecodeType2)
            {    //将扫描类型强制为1/16扫。【适用于失效筛查用】
                // DecodeType2 overrides the chip choice above. For example, a chip that picked
                // 32-scan still ends in 16-scan mode.
                ModuleAutoSetParam.SmartSetRunType = SmartSetRunMode.n16ScanMode;
                ModuleAutoSetting.SmartSetRunType = SmartSetRunMode.n16ScanMode;
            }
            // The decode type is written before the chip branches because several of them read
            // DecType back as their decType argument.
            ScanBoardProp.StandardLedModuleProp.DecType = GetDecodeType();
            #endregion 扫描模式

            #region ————9929\9935[7.increasing IC_9939模组默认反扫（增亮）]————
            // Reverse output is cleared on each call. Only the LS9926, LS9930, LS9929 and LS9935
            // branches set it again, from GetReverseEnable. LS9960, LS9918 and every other chip
            // keep false.
            ScanBoardProp.IsReverseScanOutput = false;
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935||
                ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930)
            {
                // These three chips are switched to Special_IC before the segment check below,
                // which may replace it.
                ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.Special_IC;
            }
            if ((ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929 || ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926 ||
                   ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
                   && (ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.DecodeType10 || ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.Decode_LS_128_64_2 
                   || ScanBoardProp.StandardLedModuleProp.DecType == DecodeType.DecodeType10 )) //20150531：分解扫解码方式9929\9926 芯片9739，强制为1段式
            {
                // For LS9929 or LS9935 with a matching decode type, this overrides the Special_IC
                // set just above. The LS9929 and LS9935 branches later copy the final ScanType
                // into their calculator data, so this order decides what they see.
                ScanBoardProp.StandardLedModuleProp.ScanType = ScanType.Scan_OneSegment;
            }
            if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9960)
            {
                // Loads the LS9960 parameters first, then overwrites module size and IC fields
                // from ScanBoardProp. ScanBoardProp.LS9960Data must already exist, because its
                // fields are read here.
                _ls9960Sepcial.ReadParamaters (true);
                //更新模组信息
                _ls9960Sepcial.LS9960Data.MoudleWeidth = ScanBoardProp.StandardLedModuleProp.ModulePixelCols;
                _ls9960Sepcial.LS9960Data.MoudleHeight = ScanBoardProp.StandardLedModuleProp.ModulePixelRows;
                //更新模组IC信息
                _ls9960Sepcial.LS9960Data.ConnnectUnitCount = ScanBoardProp.LS9960Data.ConnnectUnitCount;
                _ls9960Sepcial.LS9960Data.UnitIcCount = ScanBoardProp.LS9960Data.UnitIcCount;
                _ls9960Sepcial.LS9960Data.IsSelfMode = ScanBoardProp.LS9960Data.IsSelfMode;
                _ls9960Sepcial.LS9960Data.ICNumberOrder = ScanBoardProp.LS9960Data.ICNumberOrder;
                //更新9960特殊参数
                _ls9960Sepcial.LS9960Data.ScanType = (int)ScanBoardProp.StandardLedModuleProp.ScanType;
                // Fills the 32-entry scan line table in plain order, so entry i holds i (entry 5
                // holds 5).
                _ls9960Sepcial.LS9960Data.ScanLineArray = new byte[32];
                for (int i = 0; i < 32; i++)
                {
                    _ls9960Sepcial.LS9960Data.ScanLineArray[i] = (byte)(i);
                }

                // Recalculates and initialises only after all inputs are set. Calling this before
                // the copies above would work from the values just read.
                _ls9960Sepcial.UpdateParamaters(false);
                _ls9960Sepcial.Initailize();
                //更新扫描板属性
                if (ScanBoardProp.LS9960Data.ScanLineArray == null)
                {
                    ScanBoardProp.LS9960Data.ScanLineArray = new byte[32];
                }
                // The whole LS9960Data object is replaced by the clone of the calculator's data.
                ScanBoardProp.LS9960Data = (LS9960Data)(_ls9960Sepcial.LS9960Data.Clone());
            }
            else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9918 ||
                (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_CommonBase && ScanBoardProp.LS9918orSC6618Flag==2)) //2.1.6.18 解决LSC9618不能配屏问题
            {
                // Also taken for a CommonBase chip whose LS9918orSC6618Flag is 2. This branch only
                // reads, updates and clones. Timing fields and reverse output are not touched.
                _ls9918Sepcial.ReadParamaters(true);
                _ls9918Sepcial.UpdateParamaters(false); 
                ScanBoardProp.LS9918Data = (LS9918Data)(_ls9918Sepcial.ls9918Data.Clone());
            }
            else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9926) 
            {
                // decType is the value written to DecType earlier in this method.
                DecodeType decType = ScanBoardProp.StandardLedModuleProp.DecType;

                //ip赋值
                _ls9926Sepcial.ReadParamaters(true, decType, this.ChipIP);
                // The new PCB version flag comes from the checkbox. SetNewPcbVersion below reads
                // it back from the calculator data.
                _ls9926Sepcial.ls9926Data.IsNewPcbVersion = this.checkBox_IsNewPcbVersion.Checked;

                _ls9926Sepcial.Update9739Mode(decType);
                // The simplified-mode flag is kept from the existing LS9926Data when present.
                // SetJianMode below reads ScanBoardProp.LS9926Data when present, else the
                // calculator's own flag.
                if (ScanBoardProp.LS9926Data != null)
                {
                    _ls9926Sepcial.ls9926Data.IsSimplyfy = ScanBoardProp.LS9926Data.IsSimplyfy;
                }
                _ls9926Sepcial.UpdateParamaters(false);

                _ls9926Sepcial.SetJianMode(ScanBoardProp.LS9926Data != null ? ScanBoardProp.LS9926Data.IsSimplyfy : _ls9926Sepcial.ls9926Data.IsSimplyfy);
                _ls9926Sepcial.SetNewPcbVersion(_ls9926Sepcial.ls9926Data.IsNewPcbVersion);
                // The reverse-scan flag is taken after both mode setters run, so it reflects them.
                ScanBoardProp.IsReverseScanOutput = _ls9926Sepcial.GetReverseEnable();

                ScanBoardProp.LS9926Data = (LS9926Data)(_ls9926Sepcial.ls9926Data.Clone());

                // Phase and duty are cast to byte. In the default unchecked context a value above
                // 255 keeps only its low 8 bits, so 300 becomes 44.
                ScanBoardProp.GCLKPhase = (byte)(_ls9926Sepcial.ls9926Data.PositiveScan);
                ScanBoardProp.GCLKDuty = (byte)(_ls9926Sepcial.ls9926Data.NegetiveScan);

                ScanBoardProp.SubFields = _ls9926Sepcial.ls9926Data.SubFrameNum;
                // The refresh count per VSync comes from the calculator's Factor.
                ScanBoardProp.RefNumPerVs = _ls9926Sepcial.ls9926Data.Factor;
                
                // Every sub-field part gets the same bit count. With a 4-slot array and BitsNum
                // 10, the result is {10, 10, 10, 10}.
                for (int i = 0; i < ScanBoardProp.SubFieldPart.Length; i++)
                {
                    ScanBoardProp.SubFieldPart[i] = (byte)_ls9926Sepcial.ls9926Data.BitsNum;
                }
            }
            else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9930 )            {
                // LS9930 has no PCB version step and no Update9739Mode call. Its mode is set below
                // from the integer mapping.
                DecodeType decType = ScanBoardProp.StandardLedModuleProp.DecType;
                //ip赋值
                _ls9930Sepcial.ReadParamaters(true, decType, this.ChipIP);
                // Mode9739 takes the index from the private mapping at the end of this class, so
                // DecodeType10 stores 2.
                _ls9930Sepcial.ls9930Data.Mode9739 = GetDecodeType(decType);

                if (ScanBoardProp.LS9930Data != null)
                {
                    _ls9930Sepcial.ls9930Data.IsSimplyfy = ScanBoardProp.LS9930Data.IsSimplyfy;
                }
                _ls9930Sepcial.UpdateParamaters(false);
                // SetJianMode reads ScanBoardProp.LS9930Data when present, else the
                // calculator's own flag.
                _ls9930Sepcial.SetJianMode(ScanBoardProp.LS9930Data != null ? ScanBoardProp.LS9930Data.IsSimplyfy : _ls9930Sepcial.ls9930Data.IsSimplyfy);
                // Reverse output is read after SetJianMode, so the simplified flag can affect it.
                ScanBoardProp.IsReverseScanOutput = _ls9930Sepcial.GetReverseEnable();
                ScanBoardProp.LS9930Data = (LS9930Data)(_ls9930Sepcial.ls9930Data.Clone());

                ScanBoardProp.GCLKPhase = (byte)(_ls9930Sepcial.ls9930Data.PositiveScan);
                ScanBoardProp.GCLKDuty = (byte)(_ls9930Sepcial.ls9930Data.NegetiveScan);

                // SubFields and RefNumPerVs come straight from the calculator's sub-frame count
                // and Factor.
                ScanBoardProp.SubFields = _ls9930Sepcial.ls9930Data.SubFrameNum;
                ScanBoardProp.RefNumPerVs = _ls9930Sepcial.ls9930Data.Factor;
                
                // Each SubFieldPart slot gets the same BitsNum value, as in the LS9926 branch.
                for (int i = 0; i < ScanBoardProp.SubFieldPart.Length; i++)
                {
                    ScanBoardProp.SubFieldPart[i] = (byte)_ls9930Sepcial.ls9930Data.BitsNum;
                }
            }
            else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9929)
            {
                // For LS9929 the simplified flag is copied before ReadParamaters and again after
                // Update9739Mode. The second copy sets the flag again after those calls run. Both
                // copies happen only when LS9929Data is present.
                if (ScanBoardProp.LS9929Data != null)
                {
                    _ls9929Sepcial.ls9929Data.IsSimplyfy = ScanBoardProp.LS9929Data.IsSimplyfy;
                }
                DecodeType decType = ScanBoardProp.StandardLedModuleProp.DecType;
                _ls9929Sepcial.ReadParamaters(true, decType, this.ChipIP);
                // The PCB version flag is set after ReadParamaters, so the checkbox value wins
                // over any value loaded there.
                _ls9929Sepcial.ls9929Data.IsNewPcbVersion = this.checkBox_IsNewPcbVersion.Checked;
                // ScanType is the value settled earlier in this method, which may be Special_IC or
                // Scan_OneSegment.
                _ls9929Sepcial.ls9929Data.ScanType = (int)(ScanBoardProp.StandardLedModuleProp.ScanType);
                // The port phase depends on the board's physical data group count and must be set
                // before the mode and parameter updates below.
                _ls9929Sepcial.UpdateNovaPortPhase(ScanBoardProp.PhysicalDataGroupNum);
                _ls9929Sepcial.Update9739Mode(decType);
                if (ScanBoardProp.LS9929Data != null)
                {
                    _ls9929Sepcial.ls9929Data.IsSimplyfy = ScanBoardProp.LS9929Data.IsSimplyfy;
                }

                // Unlike LS9926 and LS9935, SetJianMode runs here before UpdateParamaters and
                // always uses the calculator's own flag.
                _ls9929Sepcial.SetJianMode(_ls9929Sepcial.ls9929Data.IsSimplyfy);  //简化版本决定是否需要强制解码方式为2.0

                _ls9929Sepcial.UpdateParamaters(false);
                _ls9929Sepcial.SetNewPcbVersion(_ls9929Sepcial.ls9929Data.IsNewPcbVersion);
                // Reverse output is taken after UpdateParamaters and SetNewPcbVersion have both
                // run.
                ScanBoardProp.IsReverseScanOutput = _ls9929Sepcial.GetReverseEnable();
                ScanBoardProp.LS9929Data = (LS9929Data)(_ls9929Sepcial.ls9929Data.Clone());
                // These timing copies follow the same byte casts as the LS9926 branch.
                ScanBoardProp.GCLKPhase = (byte)(_ls9929Sepcial.ls9929Data.PositiveScan);
                ScanBoardProp.GCLKDuty = (byte)(_ls9929Sepcial.ls9929Data.NegetiveScan);
                ScanBoardProp.SubFields = _ls9929Sepcial.ls9929Data.SubFrameNum;
                ScanBoardProp.RefNumPerVs = _ls9929Sepcial.ls9929Data.Factor;
                
                // Each SubFieldPart slot gets the LS9929 BitsNum.
                for (int i = 0; i < ScanBoardProp.SubFieldPart.Length; i++)
                {
                    ScanBoardProp.SubFieldPart[i] = (byte)_ls9929Sepcial.ls9929Data.BitsNum;
                }
            }
            else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_LS9935)
            {
                DecodeType decType = ScanBoardProp.StandardLedModuleProp.DecType;
                // decType and the chip IP select which parameters are loaded.
                _ls9935Sepcial.ReadParamaters(true, decType, this.ChipIP);
                _ls9935Sepcial.ls9935Data.IsNewPcbVersion = this.checkBox_IsNewPcbVersion.Checked;

                // ScanType is copied after ReadParamaters, so the value settled above replaces any
                // loaded value.
                _ls9935Sepcial.ls9935Data.ScanType = (int)(ScanBoardProp.StandardLedModuleProp.ScanType);
                _ls9935Sepcial.UpdateNovaPortPhase(ScanBoardProp.PhysicalDataGroupNum);
                _ls9935Sepcial.Update9739Mode(decType);

                if (ScanBoardProp.LS9935Data != null)
                {
                    // The stored simplified flag is copied only after Update9739Mode, so it
                    // replaces whatever that call left.
                    _ls9935Sepcial.ls9935Data.IsSimplyfy = ScanBoardProp.LS9935Data.IsSimplyfy;
                }
                _ls9935Sepcial.UpdateParamaters(false);

                // SetJianMode reads ScanBoardProp.LS9935Data when present, else the
                // calculator's own flag.
                _ls9935Sepcial.SetJianMode(ScanBoardProp.LS9935Data != null ? ScanBoardProp.LS9935Data.IsSimplyfy : _ls9935Sepcial.ls9935Data.IsSimplyfy);
                // SetNewPcbVersion runs after SetJianMode, and reverse output is read after both.
                _ls9935Sepcial.SetNewPcbVersion(_ls9935Sepcial.ls9935Data.IsNewPcbVersion);
                ScanBoardProp.IsReverseScanOutput = _ls9935Sepcial.GetReverseEnable();
                ScanBoardProp.LS9935Data = (LS9935Data)(_ls9935Sepcial.ls9935Data.Clone());
                ScanBoardProp.GCLKPhase = (byte)(_ls9935Sepcial.ls9935Data.PositiveScan);
                ScanBoardProp.GCLKDuty = (byte)(_ls9935Sepcial.ls9935Data.NegetiveScan);
                // SubFields and RefNumPerVs come from this calculator's sub-frame count and
                // Factor.
                ScanBoardProp.SubFields = _ls9935Sepcial.ls9935Data.SubFrameNum;
                ScanBoardProp.RefNumPerVs = _ls9935Sepcial.ls9935Data.Factor;
                
                // Each SubFieldPart slot gets the LS9935 BitsNum.
                for (int i = 0; i < ScanBoardProp.SubFieldPart.Length; i++)
                {
                    ScanBoardProp.SubFieldPart[i] = (byte)_ls9935Sepcial.ls9935Data.BitsNum;
                }
            }
            else if (ScanBoardProp.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124New)
            {
                ///2017-01-06:新增芯片5124new、5124bit，为避免在此方法进入default分支，执行【FillScanBdPropDefaultContent32Scan();】赋值，导致芯片类型未知
                ///从而使系统异常，故尔临时借用5020的扫描参数进行赋值
                ScanBoardProp.StandardLedModuleProp.DriverChipType = ChipType.Chip_CommonBase;
                // The driver chip is rewritten to Chip_CommonBase, so a later call does not enter
                // this branch again. The 5124New flag stays 1, because nothing in this method
                // clears it.
                ScanBoardProp.ChipIs5124NewFlag = 1;
            }
            #endregion 9929\9935[7.increasing IC_9939模组默认反扫（增亮）]

            #region ————填充默认内容————
            // The run mode was set earlier in this method to n16 or n32, so one of the two fills
            // runs. It runs after all chip branches.
            if (ModuleAutoSetParam.SmartSetRunType == SmartSetRunMode.n16ScanMode)
            {
                FillScanBdPropDefaultContent();
            }
            else if (ModuleAutoSetParam.SmartSetRunType == SmartSetRunMode.n32ScanMode)
            {
                FillScanBdPropDefaultContent32Scan();
            }
            #endregion 填充默认内容
            // The result is always true, whichever branch ran.
            return true;
        }

        /// <summary>
        /// Turns a decode type into the integer mode index used for LS9930 Mode9739. For example,
        /// Decode_LS_64_3 maps to 3 and Decode_LS_128_64_2 maps to 11.
        /// </summary>
        private int GetDecodeType(DecodeType decodeTyoe)
        {
            // Starts at 0, the same value DecodeType1 and the default case give.
            int decType = 0;
            switch(decodeTyoe)
            {
                case DecodeType.DecodeType1:
                    decType = 0;
                    break;
                case DecodeType.Decode_LS_6464_1:
                    decType = 1;
                    break;
                case DecodeType.DecodeType10:
                    decType = 2;
                    break;
                case DecodeType.Decode_LS_64_3:
                    decType = 3;
                    break;
                case DecodeType.DecodeType3:
                    decType = 4;
                    break;
                case DecodeType.DecodeType2:
                    decType = 5;
                    break;
                case DecodeType.Decode_LS_128_memory_ZhaoJie:
                    decType = 6;
                    break;
                case DecodeType.Decode_LS_128_64_1_ZhaoJie:
                    decType = 7;
                    break;
                case DecodeType.Decode_LS_128_64_2_ZhaoJie:
                    decType = 8;
                    break;
                case DecodeType.Decode_LS_128_Special:
                    decType = 9;
                    break;
                case DecodeType.Decode_LS_128_Special2:
                    decType = 10;
                    break;
                case DecodeType.Decode_LS_128_64_2:
                    decType = 11;
                    break;
                // Any decode type not listed maps to 0, so it cannot be told apart from
                // DecodeType1.
                default:
                    decType = 0;
                    break;
            }
            // The result is always in the range 0 to 11.
            return decType;
        }
    }

}
