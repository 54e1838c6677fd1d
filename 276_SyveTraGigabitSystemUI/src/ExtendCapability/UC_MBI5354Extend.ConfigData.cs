/*
 * Moves LED driver chip settings for the MBI5354 extension control between the board property
 * (_scanBdProp/ScanBdProp), ExtendProperty, and the UI: gain scroll bars, gamma pop buttons and
 * hex register text boxes. On load, the preset gamma file names are set, the pop button whose file
 * matches the board's red gamma table is selected, and EnabledControl either shows the advanced
 * panel and fills the register boxes through GetConfigData, or (when _isClick is set) parses them
 * back through GetFormToBytes. GetExtendPropertyFormCommonUI packs per-colour feature fields into
 * 16-bit register words, which GetConfigData turns into a register configuration built from a
 * clone of the board property. Gain setup maps raw gains to scroll positions through the current
 * chip's step table. The bad-point checkbox and button send data through SendDataSpecial and
 * SendData unless there is no server proxy while a port name is set.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using Nova.Control.Button;
using System.IO;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_MBI5354Extend : UserControl
    {
        #region 增益功能
        /// <summary>
        /// 初始化增益
        /// </summary>
        private void InitialGain()
        {
            // Raw board gains go straight onto the scroll bars first; when the chip table below
            // applies, these values are replaced by table steps.
            hScrollBar_RGain.Value = _scanBdProp.RedGain;
            hScrollBar_GGain.Value = _scanBdProp.GreenGain;
            hScrollBar_BGain.Value = _scanBdProp.BlueGain;
            this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(floatNumberTextbox_RedGain_LostFocus);
            this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(floatNumberTextbox_GreenGain_LostFocus);
            this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(floatNumberTextbox_BlueGain_LostFocus);
            //判断新特性
            if (_chipBuildInAttributeDict != null)
            {
                // Order matters: FindDriverChipType fills _curDisplayChipInfo and sets the scroll
                // bars' Maximum from the chip's step table, and the next two calls rely on both; a
                // WinForms scroll bar rejects a Value above its Maximum.
                FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                // Defaults are applied first, so when the chip supports gain, the board's own
                // values from UpdataUIData override them; otherwise the scroll bars keep the
                // default step.
                GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    //實現從芯片讀取數據更新界面
                    UpdataUIData();
                }
            }
        }
        /// <summary>
        /// 更新UI上的数值
        /// </summary>
        private void UpdataUIData()
        {
            // Each gain is cast to byte, so only its low 8 bits are looked up in the step table.
            UpdateGain((byte)_scanBdProp.RedGain, (byte)_scanBdProp.GreenGain, (byte)_scanBdProp.BlueGain);
        }

        /// <summary>
        /// 根据换算表，将原始的增益值，换算成真实的电流值，且作用到每个通道上
        /// </summary>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            // step is shared by all three lookups and each call overwrites it before use; CurrentG
            // receives the table current for the same gain.
            int step = 0;
            var CurrentG = 0f;

            //按照查表将模块真实电流反映到UI上
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out step, out CurrentG);
            hScrollBar_RGain.Value = step;//经查表换算后，赋予滚动条其所在下标（表示真实的电流，下同）
            // Calling the scroll handler with null sender and args runs the same refresh a user
            // drag would, so whatever that handler updates follows the new position.
            this.hScrollBar_RGain_Scroll(null, null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out step, out CurrentG);
            hScrollBar_GGain.Value = step;
            this.hScrollBar_GGain_Scroll(null, null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out step, out CurrentG);
            hScrollBar_BGain.Value = step;
            this.hScrollBar_BGain_Scroll(null, null);
        }

        /// <summary>
        /// 获取芯片的默认电流增益档位，并更新到各颜色的滚动条
        /// </summary>
        /// <param name="getChipType">驱动芯片类型</param>
        /// <returns>true 为找到该芯片</returns>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            int defaultR = 0;
            int defaultGStep = 0;
            float defaultGainValue = 0;
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                // GetDefaultGain yields the default step index, and that one step is given to red,
                // green and blue alike after a byte cast; e.g. a default step of 12 puts all three
                // scroll bars at 12.
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out defaultGStep, out defaultR, out defaultGainValue);
                _colorTempBrightInfo.RedGain = (byte)defaultGStep;
                _colorTempBrightInfo.GreenGain = (byte)defaultGStep;
                _colorTempBrightInfo.BlueGain = (byte)defaultGStep;
                //根据计算出来的默认增益，将电流更新到按钮所对应的电流
                hScrollBar_RGain.Value = _colorTempBrightInfo.RedGain;//表示真实的电流（下同）
                hScrollBar_GGain.Value = _colorTempBrightInfo.GreenGain;
                hScrollBar_BGain.Value = _colorTempBrightInfo.BlueGain;
                this.hScrollBar_RGain_Scroll(null, null);
                this.hScrollBar_GGain_Scroll(null, null);
                this.hScrollBar_BGain_Scroll(null, null);
                // Returns true only when the chip is in the dictionary; otherwise nothing on the
                // control changes.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 查看该驱动芯片是否为新的芯片，且支持电流增益
        /// </summary>
        /// <param name="getChipType">驱动芯片类型</param>
        /// <returns>true 为支持 </returns>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // A chip missing from the dictionary leaves _curDisplayChipInfo as it was and returns
            // false.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                // Support is first taken from the chip's flag and cleared again below if the chip
                // has no step table, so ReadChipSucAndSupportGain ends true only when both are
                // present.
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        // Maximum is Count - 1 so that each scroll position 0..Count-1 indexes one
                        // GainStepMapping entry; e.g. a 32-entry table gives Maximum 31.
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }
                }
                // True means the chip is known, not that it supports gain; callers read
                // ReadChipSucAndSupportGain for that.
                return true;
            }
            return false;
        }
        #endregion

        #region Gamma

        /// <summary>
        /// 初始化PopButton
        /// </summary>
        private void InitialPopButton()
        {
            if (_scanBdProp != null)
            {
                // Presets are tried in order A, B, C, D, then the custom file. The first table
                // equal to the board's red gamma table picks its button; only the red table is
                // compared.
                byte[] csolression = GetFileGammaTable(GammaTableInfo.AGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, csolression))
                {
                    AllowSenderSingleRidge(popButton_AType);
                    return;
                }
                 csolression = GetFileGammaTable(GammaTableInfo.BGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, csolression))
                {
                    AllowSenderSingleRidge(popButton_BType);
                    return;
                }
                 csolression = GetFileGammaTable(GammaTableInfo.CGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, csolression))
                {
                    AllowSenderSingleRidge(popButton_CType);
                    return;
                }
                 csolression = GetFileGammaTable(GammaTableInfo.DGAMMANAME);
                if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, csolression))
                {
                    AllowSenderSingleRidge(popButton_DType);
                    return;
                }
                // Only the custom file is checked for existence before loading; the four preset
                // files are loaded directly.
                if (File.Exists(ConstValue.COMMONDATA_PATH + GammaTableInfo.CUSTOMGAMMANAME))
                {
                    csolression = GetFileGammaTable(GammaTableInfo.CUSTOMGAMMANAME);
                    if (GammaTableInfo.CompareGetSelectedType(_scanBdProp.RedGammaTable, csolression))
                    {
                        AllowSenderSingleRidge(popButton_ManuallySet);
                        return;
                    }
                }
            }
            // Reached when _scanBdProp is null or no table matches, so A is the fallback
            // selection.
            AllowSenderSingleRidge(popButton_AType);
        }

        private byte[] GetFileGammaTable(string name)
        {
            // The name is appended directly to COMMONDATA_PATH, with no separator added between
            // them.
            return GammaTableInfo.GetGammaTableValue(GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + name));
        }

        /// <summary>
        /// 允许单一势力
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Every button is reset to the designer's Rectangle style first, so only the chosen one shows the
            // Normal border. _popButton records the current selection.
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.Rectangle;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.Rectangle;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.Rectangle;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.Rectangle;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Rectangle;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Normal;
            _popButton = popButton;
        }
        #endregion

        #region 数据处理
        /// <summary>
        /// 基础的隐藏和显示按钮的属性
        /// </summary>
        /// <param name="enable"></param>
        /// <param name="isInital">true:使用通用界面的参数，而不是界面中的参数</param>
        private void EnabledControl(bool enable, bool isInital)
        {
            // btText receives the localized caption; the Chinese literals are used only when the
            // lookup in _hsTable fails.
            string btText = string.Empty;
            // The button caption names the mode the user can switch to: with the advanced panel
            // shown it offers ordinary mode, and vice versa.
            if (enable)
            {
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out btText))
                    btText = "普通模式";
                crystalButton_expert.Text = btText;
                panel_expert.Visible = true;
                // Showing the panel rebuilds the register text boxes from the current properties.
                GetConfigData(isInital);//初始化本界面配置
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out btText))
                    btText = "高级模式";
                panel_expert.Visible = false;
                crystalButton_expert.Text = btText;

                // Leaving advanced mode parses the text boxes back into ExtendProperty only when
                // _isClick is set.
                if (_isClick)
                {
                    GetFormToBytes();
                }
            }
        }

        /// <summary>
        /// 从公共界面中去处必要的数据
        /// </summary>
        private void GetExtendPropertyFormCommonUI()
        {
            // Every word below follows one pattern: an AND mask clears the target bits and keeps
            // the rest, then the new fields are ORed in. Here 0xF7FF clears only bit 11, which
            // receives the Y compensation flag. For example, data 0x1234 with the flag true gives
            // 0x1234 | 0x0800 = 0x1A34.
            UInt16 data = ExtendProperty.RedRegValueConfigFirst;
            ExtendProperty.RedRegValueConfigFirst =
                (UInt16)((data & 0xF7FF) |
                (Convert.ToByte(ExtendProperty.RedProperty.LowAshdimLineConpensentionY) << 11));//(进行选择的区域低灰补偿行)低灰Y方向的补偿点
            data = ExtendProperty.GreenRegValueConfigFirst;//写入其他数据
            ExtendProperty.GreenRegValueConfigFirst =
                (UInt16)((data & 0xF7FF) |
                (Convert.ToByte(ExtendProperty.GreenProperty.LowAshdimLineConpensentionY) << 11));
            data = ExtendProperty.BlueRegValueConfigFirst;
            ExtendProperty.BlueRegValueConfigFirst =
                (UInt16)((data & 0xF7FF) |
                (Convert.ToByte(ExtendProperty.BlueProperty.LowAshdimLineConpensentionY) << 11));
            // The VRed channel's words are packed the same way as red, green and blue.
            data = ExtendProperty.VRedRegValueConfigFirst;
            ExtendProperty.VRedRegValueConfigFirst =
                (UInt16)((data & 0xF7FF) |
                (Convert.ToByte(ExtendProperty.VRedProperty.LowAshdimLineConpensentionY) << 11));
            // 0xF0C1 clears bits 1-5 and 8-11. DeGhostLevel lands in bits 8-11,
            // FirstSweepEliminateFirst in bits 1-4 and EnhancedMode in bit 5. The two levels are
            // not masked, so each must already fit its field (0 to 15) or it spills into
            // neighbouring bits.
            data = ExtendProperty.RedRegValueConfigSecond;
            ExtendProperty.RedRegValueConfigSecond =
                (UInt16)((data & 0xF0C1) |
                (ExtendProperty.RedProperty.DeGhostLevel << 8) | //消鬼影（除6651, 5153算法芯片外，5154以前的算法芯片均有2灰度）
                (ExtendProperty.RedProperty.FirstSweepEliminateFirst << 1) |//消第一行1灰度
                (Convert.ToByte(ExtendProperty.RedProperty.EnhancedMode) << 5));//增强模式，防止低灰闪烁
            data = ExtendProperty.GreenRegValueConfigSecond;
            ExtendProperty.GreenRegValueConfigSecond =
                (UInt16)((data & 0xF0C1) |
                (ExtendProperty.GreenProperty.DeGhostLevel << 8) | //消鬼影（除6651, 5153算法芯片外，5154以前的算法芯片均有2灰度）
                (ExtendProperty.GreenProperty.FirstSweepEliminateFirst << 1) | //消第一行1灰度
                (Convert.ToByte(ExtendProperty.GreenProperty.EnhancedMode) << 5));//增强模式，防止低灰闪烁
            data = ExtendProperty.BlueRegValueConfigSecond;
            ExtendProperty.BlueRegValueConfigSecond =
                (UInt16)((data & 0xF0C1) |
                (ExtendProperty.BlueProperty.DeGhostLevel << 8) | //消鬼影（除6651, 5153算法芯片外，5154以前的算法芯片均有2灰度）
                (ExtendProperty.BlueProperty.FirstSweepEliminateFirst << 1) |//消第一行1灰度
                (Convert.ToByte(ExtendProperty.BlueProperty.EnhancedMode) << 5));//增强模式，防止低灰闪烁
            data = ExtendProperty.VRedRegValueConfigSecond;
            ExtendProperty.VRedRegValueConfigSecond =
                (UInt16)((data & 0xF0C1) |
                (ExtendProperty.VRedProperty.DeGhostLevel << 8) | //消鬼影（除6651, 5153算法芯片外，5154以前的算法芯片均有2灰度）
                (ExtendProperty.VRedProperty.FirstSweepEliminateFirst << 1) | //消第一行1灰度
                (Convert.ToByte(ExtendProperty.VRedProperty.EnhancedMode) << 5));//增强模式，防止低灰闪烁
            // 0xE600 keeps bits 9, 10 and 13-15. Shift binds tighter than &, so
            // FirstSweepEliminateTwo is shifted and then cut to bits 4-6; e.g. 9 gives 0x90 & 0x70
            // = 0x10. LowAshImprovementFirst fills the low bits, OpenDetectPower starts at bit 7
            // and LowAshImprovementTwo at bit 11, all unmasked.
            data = ExtendProperty.RedRegValueConfigThird;
            ExtendProperty.RedRegValueConfigThird =
                (UInt16)((data & 0xE600) | //第三组寄存器
                (ExtendProperty.RedProperty.FirstSweepEliminateTwo << 4 & 0x70) |//消第一行2灰度补偿
                (ExtendProperty.RedProperty.LowAshImprovementFirst) |//低灰效果提升1
                (ExtendProperty.RedProperty.LowAshImprovementTwo << 11) |//低灰效果提升2（最好为20-60）
                (ExtendProperty.RedProperty.OpenDetectPower << 7));
            data = ExtendProperty.GreenRegValueConfigThird;
            ExtendProperty.GreenRegValueConfigThird =
                (UInt16)((data & 0xE600) |
                (ExtendProperty.GreenProperty.FirstSweepEliminateTwo << 4 & 0x70) |
                (ExtendProperty.GreenProperty.LowAshImprovementFirst) |
                (ExtendProperty.GreenProperty.LowAshImprovementTwo << 11) |
                (ExtendProperty.GreenProperty.OpenDetectPower << 7));
            data = ExtendProperty.BlueRegValueConfigThird;
            ExtendProperty.BlueRegValueConfigThird =
                (UInt16)((data & 0xE600) |
                (ExtendProperty.BlueProperty.FirstSweepEliminateTwo << 4 & 0x70) |
                (ExtendProperty.BlueProperty.LowAshImprovementFirst) |
                (ExtendProperty.BlueProperty.LowAshImprovementTwo << 11) |
                (ExtendProperty.BlueProperty.OpenDetectPower << 7));
            data = ExtendProperty.VRedRegValueConfigThird;
            ExtendProperty.VRedRegValueConfigThird =
                (UInt16)((data & 0xE600) |
                (ExtendProperty.VRedProperty.FirstSweepEliminateTwo << 4 & 0x70) |
                (ExtendProperty.VRedProperty.LowAshImprovementFirst) |
                (ExtendProperty.VRedProperty.LowAshImprovementTwo << 11) |
                (ExtendProperty.VRedProperty.OpenDetectPower << 7));
            // With low-ash uniformity on, 0xFFE0 clears bits 0-4 and 0x06 forces bits 1-2 on, so
            // bit 0 ends at 0. With it off, 0xFFE7 clears only bits 3-4, and bits 0-2 keep their
            // old value. For example, data 0x0001 with both flags false gives 0x0006 when on and
            // 0x0001 when off.
            data = ExtendProperty.RedRegValueConfigSpecial;
            if (ExtendProperty.EnableLowAshUniformity)
            {
                ExtendProperty.RedRegValueConfigSpecial =
               (UInt16)((data & 0xFFE0) |
               (Convert.ToByte(ExtendProperty.EnableLowImprovement) << 3) |
               (Convert.ToByte(ExtendProperty.EnableGCLKMutiplier) << 4) |
               0x06);
            }
            else
            {
                ExtendProperty.RedRegValueConfigSpecial =
               (UInt16)((data & 0xFFE7) |
               (Convert.ToByte(ExtendProperty.EnableLowImprovement) << 3) |
               (Convert.ToByte(ExtendProperty.EnableGCLKMutiplier) << 4));
            }
            // 0xFE1E clears bits 0 and 5-8. EnableEnergyConserve goes to bit 0,
            // FailureLEDElimination to bit 5 (the 0x20 bit the checkbox handler toggles) and
            // GlobalCurrentGainAdjust to bit 6, while bits 7-8 end cleared. The blue special word
            // is not repacked here.
            data = ExtendProperty.GreenRegValueConfigSpecial;
            ExtendProperty.GreenRegValueConfigSpecial =
            (UInt16)((data & 0xFE1E) |
            Convert.ToByte(ExtendProperty.EnableEnergyConserve) |
            (Convert.ToByte(ExtendProperty.FailureLEDElimination) << 5) |
            (Convert.ToByte(ExtendProperty.GlobalCurrentGainAdjust) << 6));
        }


        /// <summary>
        /// 从界面获取配置信息，并进行初始化
        /// </summary>
        /// <param name="isInital">true：使用通用界面的参数，而不是界面中的参数</param>
        private void GetConfigData(bool isInital)
        {
            // Only when isInital is false are the feature fields repacked into register words
            // before the configuration is built.
            if (!isInital)//使用本界面的参数
            {
                GetExtendPropertyFormCommonUI();
            }
            // The configuration is built from a clone that has ExtendProperty copied into its chip
            // property, so the bytes reflect the newest settings.
            ScanBoardProperty scanBdPropNew = (ScanBoardProperty)ScanBdProp.Clone();//新的属性

            ExtendProperty.CopyTo(scanBdPropNew.ChipPropey as Chip5354RGBVExtendPropey);//最新配置

            ChipRegistorConfigBase chipExtendConfigNew = ChipRegistorConfigFactory.GetChipRegistorConfig(scanBdPropNew);//生成一个新的扫描板管理器对象来测试

            chipExtendConfigNew.RedGain = _sendGainInfo.RedGain;//确定用于发送配置的增益信息（与UI上用户拖动的无关）
            chipExtendConfigNew.GreenGain = _sendGainInfo.GreenGain;
            chipExtendConfigNew.BlueGain = _sendGainInfo.BlueGain;
            chipExtendConfigNew.VRedGain = _sendGainInfo.VRedGain;

            byte[] mask;
            byte[] maskSecondReg;
            byte[] maskThirdReg;
            byte[] maskSpecialReg;
            // ToBytes gives the register values, and each GetMask call fills a byte array for one
            // register group. Initialize reads them by index: the low byte sits at 3, 5 and 7 and
            // the high byte at 4, 6 and 8, for red, green and blue.
            byte[] data = chipExtendConfigNew.ToBytes();//寄存器具体的值
            chipExtendConfigNew.GetMask(out mask);
            chipExtendConfigNew.GetMaskSecondReg(out maskSecondReg);
            chipExtendConfigNew.GetMaskThirdReg(out maskThirdReg);
            chipExtendConfigNew.GetMaskSpecialReg(out maskSpecialReg);

            (chipExtendConfigNew as ChipMBI5354RegistorConfig).ChipExtend.CopyTo(ExtendProperty);

            // Before this merge, the configuration's ChipExtend is copied back into
            // ExtendProperty. Indexes 0-2 are skipped; in the arrays GetFormToBytes builds, index
            // 0 holds the chip type and 1-2 stay zero. The loop assumes mask is at least as long
            // as data. Only the first-group mask receives data; the other three masks reach
            // Initialize unchanged.
            for (int i = 0; i < data.Length; i++)
            {
                if (i > 2) // 12bit= 7bit mask +5bit数据 , 6651 之前的算法芯片也支持， 我们全部支持
                {
                    mask[i] |= data[i];    //将数据填充到控制的寄存器mask
                }
            }
            //生成各个寄存器的配置信息 进行界面初始化
            Initialize(isInital, mask, maskSecondReg, maskThirdReg, maskSpecialReg);
        }


        private void Initialize(bool isInital, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] specialRegData)
        {
            // Both branches fill the same 24 text boxes. This one reads the byte arrays as
            // lower-case hex, low byte at the odd index and high byte at the even one.
            if (!isInital)//使用本界面的参数
            {
                //第一组寄存器
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");
                //第二组寄存器
                textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");
                //第三组寄存器
                textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");
                textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");
                textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");
                //特征点(固定的)
                textBox_FirstGroupHigh.Text = specialRegData[4].ToString("x2");
                textBox_FirstGroupLow.Text = specialRegData[3].ToString("x2");
                textBox_SecondGroupHigh.Text = specialRegData[6].ToString("x2");
                textBox_SecondGroupLow.Text = specialRegData[5].ToString("x2");
                textBox_ThirdGroupHigh.Text = specialRegData[8].ToString("x2");
                textBox_ThirdGroupLow.Text = specialRegData[7].ToString("x2");
            }
            else
            {
                //第一组寄存器
                textBox_redHighReg.Text = (ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((Byte)(ExtendProperty.RedRegValueConfigFirst)).ToString("X2");
                textBox_greenHighReg.Text = (ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((Byte)(ExtendProperty.GreenRegValueConfigFirst)).ToString("X2");
                textBox_blueHighReg.Text = (ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((Byte)(ExtendProperty.BlueRegValueConfigFirst)).ToString("X2");

                //第二组寄存器
                textBox_redHighRegs.Text = (ExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegs.Text = ((Byte)(ExtendProperty.RedRegValueConfigSecond)).ToString("X2");
                textBox_greenHighRegs.Text = (ExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegs.Text = ((Byte)(ExtendProperty.GreenRegValueConfigSecond)).ToString("X2");
                textBox_blueHighRegs.Text = (ExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegs.Text = ((Byte)(ExtendProperty.BlueRegValueConfigSecond)).ToString("X2");

                //第三组寄存器
                textBox_RthirdhightByte.Text = (ExtendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                textBox_RthirdlowByte.Text = ((Byte)(ExtendProperty.RedRegValueConfigThird)).ToString("X2");
                textBox_GthirdhightByte.Text = (ExtendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
                textBox_GthirdLowByte.Text = ((Byte)(ExtendProperty.GreenRegValueConfigThird)).ToString("X2");
                textBox_BthirdhightByte.Text = (ExtendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
                textBox_BthirdLowByte.Text = ((Byte)(ExtendProperty.BlueRegValueConfigThird)).ToString("X2");

                //特征点(固定的)
                textBox_FirstGroupHigh.Text = (ExtendProperty.RedRegValueConfigSpecial >> 8).ToString("X2");
                textBox_FirstGroupLow.Text = ((byte)(ExtendProperty.RedRegValueConfigSpecial)).ToString("X2");
                textBox_SecondGroupHigh.Text = (ExtendProperty.GreenRegValueConfigSpecial >> 8).ToString("X2");
                textBox_SecondGroupLow.Text = ((byte)(ExtendProperty.GreenRegValueConfigSpecial)).ToString("X2");
                textBox_ThirdGroupHigh.Text = (ExtendProperty.BlueRegValueConfigSpecial >> 8).ToString("X2");
                textBox_ThirdGroupLow.Text = ((byte)(ExtendProperty.BlueRegValueConfigSpecial)).ToString("X2");
            }
        }



        /// <summary>
        /// 将UI上的数据传递给 ExtendProperty
        /// </summary>
        private void GetFormToBytes()
        {
            //第一组寄存器
            byte[] firstRegData = new byte[11];
            // Index 0 carries the chip type, indexes 1-2 stay zero, and bytes 3-8 are the red,
            // green and blue low/high pairs that Initialize displays. Convert.ToByte with base 16
            // throws on text that is not hex or is above FF, and nothing here catches it.
            firstRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            firstRegData[3] = Convert.ToByte(textBox_redLowReg.Text, 16);
            firstRegData[4] = Convert.ToByte(textBox_redHighReg.Text, 16);
            firstRegData[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            firstRegData[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);
            firstRegData[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            firstRegData[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);

            //第二组寄存器
            byte[] secondRegData = new byte[11];
            secondRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            secondRegData[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondRegData[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);
            secondRegData[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
            secondRegData[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);
            secondRegData[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
            secondRegData[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);
            // Indexes 9-10 of the second and third groups repeat the red low and high bytes; the
            // first group leaves them zero.
            secondRegData[9] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            secondRegData[10] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            //第三组寄存器
            byte[] thirdRegData = new byte[11];
            thirdRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            thirdRegData[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdRegData[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);
            thirdRegData[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
            thirdRegData[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);
            thirdRegData[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16);
            thirdRegData[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);
            thirdRegData[9] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            thirdRegData[10] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);

            //特征点(固定的)
            byte[] SpecialRegData = new byte[9];
            // The special group array has only 9 bytes, ending at the blue high byte.
            SpecialRegData[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            SpecialRegData[3] = Convert.ToByte(textBox_FirstGroupLow.Text, 16);
            SpecialRegData[4] = Convert.ToByte(textBox_FirstGroupHigh.Text, 16);
            SpecialRegData[5] = Convert.ToByte(textBox_SecondGroupLow.Text, 16);
            SpecialRegData[6] = Convert.ToByte(textBox_SecondGroupHigh.Text, 16);
            SpecialRegData[7] = Convert.ToByte(textBox_ThirdGroupLow.Text, 16);
            SpecialRegData[8] = Convert.ToByte(textBox_ThirdGroupHigh.Text, 16);


            //将UI上的值赋予base寄存器，传递给底层
            ChipRegistorConfigBase chipExtendConfigNew = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp.Clone() as ScanBoardProperty);
            chipExtendConfigNew.FromBytes(firstRegData);
            chipExtendConfigNew.FromBytesSecondReg(secondRegData);
            chipExtendConfigNew.FromBytesThirdReg(thirdRegData);
            chipExtendConfigNew.FromBytesSpecialReg(SpecialRegData);
            // Only an MBI5354 configuration passes its parsed values on to ExtendProperty; for any
            // other type the text box values are dropped.
            if (chipExtendConfigNew is ChipMBI5354RegistorConfig)
            {
                (chipExtendConfigNew as ChipMBI5354RegistorConfig).ChipExtend.CopyTo(ExtendProperty);//更改特性值
            }
        }
        #endregion

        #region UI数据处理

        void UC_MBI5354Extend_Load(object sender, EventArgs e)
        {
            // The four preset gamma file names are set here, before InitialPopButton loads files
            // by them.
            GammaTableInfo.AGAMMANAME = "AAAAA.gamdat";
            GammaTableInfo.BGAMMANAME = "BBBBB.gamdat";
            GammaTableInfo.CGAMMANAME = "CCCCC.gamdat";
            GammaTableInfo.DGAMMANAME = "DDDDD.gamdat";

            // Assigning Checked raises CheckedChanged when the value changes, so this can run the
            // bad-point handler and its send during load.
            this.checkBox_SetConfig.Checked = ScanBdProp.IsStarSwipPoint;
            //拷贝数据
            Array.Copy(_scanBdProp.RedGammaTable, 0, _gammaTable, 0, _gammaTable.Length);
            // Order: InitialUI, then the gamma button choice, then the mode panel with isInital
            // true, so the register boxes show ExtendProperty's stored words.
            InitialUI();//初始化界面
            InitialPopButton();
            this.EnabledControl(_extendProperty.IsAdvancedMode, true);
        }

        private void checkBox_SetConfig_CheckedChanged(object sender, EventArgs e)//产测开关线路特征点
        {
            // The label, FailureLEDElimination and IsStarSwipPoint are updated before the early
            // return, so they follow the checkbox even when nothing is sent.
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;
            ScanBdProp.IsStarSwipPoint = checkBox_SetConfig.Checked;
            // No server proxy with a port name set means the serial path. The handler stops here,
            // and SetBadPointEnToHW at the end is skipped too.
            if (_serverProxy == null && this.SelectedPortName != null)//串口
            {
                return;
            }
            if (this.checkBox_SetConfig.Checked)
            {
                (ScanBdProp.ChipPropey as Chip5354RGBVExtendPropey).FailureLEDElimination = true;
                // Bit 5 (0x20) of the green special word is the FailureLEDElimination bit packed
                // in GetExtendPropertyFormCommonUI. For example, 0x0041 becomes 0x0061 here and
                // returns to 0x0041 when cleared below.
                _extendProperty.GreenRegValueConfigSpecial = (UInt16)(_extendProperty.GreenRegValueConfigSpecial | 0x20);
                this.textBox_SecondGroupLow.Text = ((Byte)(_extendProperty.GreenRegValueConfigSpecial) | 0x20).ToString("X2");
                // The updated properties are copied into ScanBdProp's chip property so that the
                // configuration built next yields a special mask with the new bit.
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
                ChipRegistorConfigBase chipExtendConfigNew = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
                byte[] maskSpecialReg;
                chipExtendConfigNew.GetMaskSpecialReg(out maskSpecialReg);
                // The first three mask bytes are dropped before sending, so the mask must be at
                // least 3 bytes long; e.g. a 9-byte mask sends 6 bytes.
                byte[] br = new byte[maskSpecialReg.Length - 3];
                Array.Copy(maskSpecialReg, 3, br, 0, br.Length);
                SendDataSpecial(br, "EnableSwipErrorPoint0");
            }
            else
            {
                (ScanBdProp.ChipPropey as Chip5354RGBVExtendPropey).FailureLEDElimination = false;
                // ~0x0020 clears only bit 5 and leaves every other bit of the word.
                _extendProperty.GreenRegValueConfigSpecial = (UInt16)(_extendProperty.GreenRegValueConfigSpecial & (~0x0020));
                this.textBox_SecondGroupLow.Text = (((Byte)(_extendProperty.GreenRegValueConfigSpecial)) & (~0x0020)).ToString("X2");
                _extendProperty.CopyTo(ScanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
                ChipRegistorConfigBase chipExtendConfigNew = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);
                byte[] maskSpecialReg;
                chipExtendConfigNew.GetMaskSpecialReg(out maskSpecialReg);
                byte[] br = new byte[maskSpecialReg.Length - 3];
                Array.Copy(maskSpecialReg, 3, br, 0, br.Length);
                SendDataSpecial(br, "EnableSwipErrorPoint0");
            }
            // Runs for both checkbox states, after the send.
            _badPointEnToHW.SetBadPointEnToHW(this.checkBox_SetConfig.Checked);
        }

        private void crystalButton_SetConfig_Click(object sender, EventArgs e)
        {
            // Same local updates as the checkbox handler, made before the send.
            this.label_Prompt.Visible = this.checkBox_SetConfig.Checked;
            _extendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;
            // The button is disabled before sending, and nothing in this method turns it back on.
            this.crystalButton_SetConfig.Enabled = false;
            SendDataToHW();
        }
        #endregion


        #region 与底层的交互
        private void SendDataToHW()
        {
            // Same guard as the checkbox handler: with no server proxy and a port name set,
            // nothing below runs.
            if (_serverProxy == null && this.SelectedPortName != null)
            {
                return;
            }
            // IsStarSwipPoint is cleared and the properties are copied into ScanBdProp before the
            // write command goes out.
            ScanBdProp.IsStarSwipPoint = false;
            _extendProperty.CopyTo(ScanBdProp.ChipPropey as Chip5354RGBVExtendPropey);
            ChipRegistorConfigBase chipExtendConfigNew = ChipRegistorConfigFactory.GetChipRegistorConfig(ScanBdProp);//生成一个新的扫描板管理器对象来测试

            // The payload is a single zero byte, sent under the "SetConfigSwipErrorPointWrite0"
            // command name.
            byte[] b = new byte[1];
            b[0] = 0;
            SendData(b, "SetConfigSwipErrorPointWrite0");
        }
        #endregion
    }
}
