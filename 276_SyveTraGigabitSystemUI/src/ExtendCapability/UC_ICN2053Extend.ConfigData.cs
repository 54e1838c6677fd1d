#region 版本更改时间备注

/*
 * 版本：12.20
 * 时间：2017-07-31 
 * 新修改：增加3840Hz、2880Hz、1920Hz、3840刷新Gamma表
 */

#endregion

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Control;
using Nova.Control.Button;
using Nova.Drawing;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.Log;
using Nova.Message.Common;
using SyveTra.GigabitSystem.DataClass;
using Evtavo.Platform.DAL.Player.Access;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
    public partial class UC_ICN2053Extend : UserControl
    {
        #region 2018.8.30新增在切换换驱动芯片的时候需要初始化其电流增益表

        /// <summary>
        /// Rebuilds the current driver chip's gain table as an identity map with 256 entries, keys
        /// 0 to 255, where each entry's CurrentGain equals its key and its RegistorValue is the key
        /// as a byte. The old dictionary is replaced, not merged, so GetGainStepBySetting searches
        /// only this fresh table afterwards.
        /// </summary>
        private void InitCurrentGainList()
        {
            //根据当前选择的驱动芯片来初始化
            if (null == _curDisplayChipInfo.DriverChipInfo)
            {
                // Without driver chip info there is no table to rebuild, so the existing gain step
                // info is left as it is.
                return;
            }
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping =
                new Dictionary<int, RegistorGainMapping>();
            // TotalStep matches the 256 entries the loop adds; change both together if the range
            // changes.
            _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.TotalStep = 256;
            RegistorGainMapping item = null;
            // The bound is inclusive, so i runs from 0 to 255 and the byte cast never wraps.
            // Example: i = 200 gives key 200, CurrentGain 200 and RegistorValue 0xC8.
            for (var i = 0; i <= 255; i++)
            {
                item = new RegistorGainMapping();
                item.CurrentGain = i;
                item.RegistorValue = (byte)i;
                // Dictionary.Add throws on a duplicate key; the new dictionary assigned above
                // starts empty, so each key is added once.
                _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping.Add(i, item);
            }
        }

        /// <summary>获取寄存器值 073
        /// 根输入的增益值获取当前值所占的步进值
        /// 怎加该方法的原因是跟CCU2053以及普通的2053是挂钩的，他们之间的步进值不一样，
        /// 列从255增益值到254增益值的电流变化值是相同的，所以不能直接采用255减去需要的增益值
        /// 来获取寄存器的值
        /// </summary>
        /// <param name="setCurrent">输入的当前电流值</param>
        /// <param name="resistanceValue">当前电阻值</param>
        /// <param name="currentStepIndex">当前电流步进值</param>
        /// <returns>如果存在则返回相应的步进值，不存在则返回为-1</returns>
        private bool GetGainStepBySetting(string setCurrent, float resistanceValue, out int currentStepIndex)
        {
            // The out value is set before any return, so the empty-input path leaves it at 0.
            currentStepIndex = 0;
            // Only an empty string is rejected here, with a localized message box. Any other text
            // goes straight to Convert.ToSingle, which throws on text it cannot parse as a number.
            if (setCurrent == "")
            {
                string strMessage = "";
                //格式不正确！（请输入0x00~0xFF之间两位十六进制数）
                if (!CustomTransform.GetLanguageString("InputDataFormat", _hsTable, out strMessage))
                {
                    strMessage = "格式不正确！（请输入0x00~0xFF之间两位十六进制数）";
                }
                CustomMessageBox.ShowTopMostCustomMessageBox(ParentForm, strMessage, "", MessageBoxButtons.OK);
                return false;
            }

            float gain = 0;
            // The input is read as a decimal number and divided by 100. For example, "12800"
            // becomes gain 128.0, which matches key 128 exactly in the identity table built by
            // InitCurrentGainList.
            float nCurGain = Convert.ToSingle(setCurrent);

            gain = nCurGain / 100.0f;

            //查找对应关系
            var gainMapping = _curDisplayChipInfo.DriverChipInfo.CurrentGainStepInfo.GainStepMapping;

            // Walks the keys in dictionary enumeration order. It relies on the keys being 0 to
            // Count-1, so that k+1 is the next step and Count-1 is the last one.
            foreach (int k in gainMapping.Keys)
            {
                var lowerGain = gainMapping[k];
                // A new empty mapping is the upper neighbour when k is the last key; that case
                // returns in the test below before the upper neighbour is compared.
                var higherGain = new RegistorGainMapping();

                if (k < gainMapping.Count - 1)
                {
                    higherGain = gainMapping[k + 1];
                }

                //比当前值低，则当前值取上方数值
                if (gain == lowerGain.CurrentGain ||
                    k == gainMapping.Count - 1 ||
                    k == 0 && gain < lowerGain.CurrentGain)
                {
                    // Returns this step in three cases: an exact match, reaching the last key, or
                    // being at key 0 with a gain below the first entry. Any gain above the table
                    // therefore settles on the top step, and any gain below it settles on step 0.
                    currentStepIndex = k;
                    return true;
                }
                // Strictly between two neighbouring steps, the nearer one wins. A tie goes to the
                // higher step, because the offset is 0 only when the lower distance is strictly
                // smaller. Example with the identity table: gain 10.4 gives distances 0.4 and 0.6,
                // so step 10; gain 10.5 gives 0.5 and 0.5, so step 11.
                if (gain > lowerGain.CurrentGain && gain < higherGain.CurrentGain)
                {
                    //与上下两数值相近，则选相近的数值
                    int offset = Math.Abs(lowerGain.CurrentGain - gain) <
                        Math.Abs(higherGain.CurrentGain - gain)
                                    ? 0
                                    : 1;

                    currentStepIndex = k + offset;
                    return true;
                }
            }
            // With an empty mapping the loop body never runs, and the method reports true with
            // currentStepIndex still 0.
            return true;
        }

        #endregion

        /// <summary>
        /// When advanced mode is on, the register text boxes are first parsed into ExtendProperty.
        /// ExtendProperty is then copied into the scan board's chip property, so the board data
        /// reflects the UI before anything is built from it.
        /// </summary>
        private void GetScanBordData()
        {
            if (ExtendProperty.IsAdvancedMode)
                GetDataFromUI();
            ExtendProperty.CopyTo(_scanBdProp.ChipPropey as Chip2053ExtendPropety);
        }

        /// <summary>
        /// Fills the register text boxes of the advanced panel. It works on a clone of the scan
        /// board property, so the live property is untouched, and builds a chip register config
        /// from that clone using the current send gains. The four register masks are then read from
        /// the config.
        /// </summary>
        private void GetConfigData(bool isInital)
        {
            var tempscanProp = (ScanBoardProperty)ScanBdProp.Clone();
            // When _isInitalPar is false, advanced mode is switched off only while the clone is
            // prepared, so the copy given to the factory carries IsAdvancedMode false. It is
            // switched back on at the end of the method.
            if (!_isInitalPar)
            {
                ExtendProperty.IsAdvancedMode = false;
            }
            ExtendProperty.CopyTo(tempscanProp.ChipPropey as Chip2053ExtendPropety);
            var curChip2053 = ChipRegistorConfigFactory.GetChipRegistorConfig(tempscanProp);
            // Gains come from _sendGainInfo, so the register image below is built from the gains
            // currently being sent.
            curChip2053.RedGain = _sendGainInfo.RedGain;
            curChip2053.GreenGain = _sendGainInfo.GreenGain;
            curChip2053.BlueGain = _sendGainInfo.BlueGain;
            curChip2053.VRedGain = _sendGainInfo.VRedGain;

            byte[] tryData = null;
            byte[] tryDataTwo = null;
            byte[] tryDataThird = null;
            byte[] tryDataSpecial = null;

            // arrData is the second register's byte image. The four masks below are filled through
            // out parameters.
            var arrData = curChip2053.ToBytesSecondReg();

            curChip2053.GetMask(out tryData);
            curChip2053.GetMaskSecondReg(out tryDataTwo);
            curChip2053.GetMaskThirdReg(out tryDataThird);
            curChip2053.GetMaskSpecialReg(out tryDataSpecial);

            // From index 3 on, each byte of the second-register image is OR-ed into the second
            // mask, so its set bits show up in the second-group boxes; indexes 0 to 2 keep the
            // mask's own bytes. tryDataTwo must be at least as long as arrData.
            for (int i = 0; i < arrData.Length; i++)
            {
                if (i > 2)
                {
                    tryDataTwo[i] = (byte)(tryDataTwo[i] | arrData[i]);
                }
            }

            // isInital chooses whether the boxes show these mask bytes or the values already
            // stored in ExtendProperty.
            Initialize(isInital, tryData, tryDataTwo, tryDataThird, tryDataSpecial);
            if (!_isInitalPar)
            {
                ExtendProperty.IsAdvancedMode = true;
            }
        }

        /// <summary>
        /// Writes four register groups into 24 text boxes, each group holding red, green and blue
        /// as a high byte and a low byte. When isInital is false the bytes come from array indexes
        /// 3 to 8, with the low byte at 3, 5 and 7 and the high byte at the next index. Otherwise
        /// each 16-bit value in ExtendProperty is split with a right shift by 8 and a byte cast.
        /// </summary>
        private void Initialize(bool isInital, byte[] firstRegData, byte[] secondRegData, byte[] thirdRegData, byte[] specialRegData)
        {
            if (!isInital)
            {
                // The array path formats with lowercase "x2" and the property path with uppercase
                // "X2"; Convert.ToByte with base 16 reads both when the boxes are parsed back.
                textBox_redHighReg.Text = firstRegData[4].ToString("x2");
                textBox_redLowReg.Text = firstRegData[3].ToString("x2");
                textBox_greenHighReg.Text = firstRegData[6].ToString("x2");
                textBox_greenLowReg.Text = firstRegData[5].ToString("x2");
                textBox_blueHighReg.Text = firstRegData[8].ToString("x2");
                textBox_blueLowReg.Text = firstRegData[7].ToString("x2");

                textBox_redHighRegs.Text = secondRegData[4].ToString("x2");
                textBox_redLowRegs.Text = secondRegData[3].ToString("x2");
                textBox_greenHighRegs.Text = secondRegData[6].ToString("x2");
                textBox_greenLowRegs.Text = secondRegData[5].ToString("x2");
                textBox_blueHighRegs.Text = secondRegData[8].ToString("x2");
                textBox_blueLowRegs.Text = secondRegData[7].ToString("x2");

                textBox_RthirdhightByte.Text = thirdRegData[4].ToString("x2");
                textBox_RthirdlowByte.Text = thirdRegData[3].ToString("x2");
                textBox_GthirdhightByte.Text = thirdRegData[6].ToString("x2");
                textBox_GthirdLowByte.Text = thirdRegData[5].ToString("x2");
                textBox_BthirdhightByte.Text = thirdRegData[8].ToString("x2");
                textBox_BthirdLowByte.Text = thirdRegData[7].ToString("x2");

                textBox_FirstGroupHigh.Text = specialRegData[4].ToString("x2");
                textBox_FirstGroupLow.Text = specialRegData[3].ToString("x2");
                textBox_SecondGroupHigh.Text = specialRegData[6].ToString("x2");
                textBox_SecondGroupLow.Text = specialRegData[5].ToString("x2");
                textBox_ThirdGroupHigh.Text = specialRegData[8].ToString("x2");
                textBox_ThirdGroupLow.Text = specialRegData[7].ToString("x2");
            }
            else
            {
                // Example: RedRegValueConfigFirst 0x1A2B gives "1A" in the high box and "2B" in
                // the low box, because the byte cast keeps only the low 8 bits.
                textBox_redHighReg.Text = (ExtendProperty.RedRegValueConfigFirst >> 8).ToString("X2");
                textBox_redLowReg.Text = ((byte)ExtendProperty.RedRegValueConfigFirst).ToString("X2");
                textBox_greenHighReg.Text = (ExtendProperty.GreenRegValueConfigFirst >> 8).ToString("X2");
                textBox_greenLowReg.Text = ((byte)ExtendProperty.GreenRegValueConfigFirst).ToString("X2");
                textBox_blueHighReg.Text = (ExtendProperty.BlueRegValueConfigFirst >> 8).ToString("X2");
                textBox_blueLowReg.Text = ((byte)ExtendProperty.BlueRegValueConfigFirst).ToString("X2");

                //下面是第二组寄存器
                textBox_redHighRegs.Text = (ExtendProperty.RedRegValueConfigSecond >> 8).ToString("X2");
                textBox_redLowRegs.Text = ((byte)ExtendProperty.RedRegValueConfigSecond).ToString("X2");
                textBox_greenHighRegs.Text = (ExtendProperty.GreenRegValueConfigSecond >> 8).ToString("X2");
                textBox_greenLowRegs.Text = ((byte)ExtendProperty.GreenRegValueConfigSecond).ToString("X2");
                textBox_blueHighRegs.Text = (ExtendProperty.BlueRegValueConfigSecond >> 8).ToString("X2");
                textBox_blueLowRegs.Text = ((byte)ExtendProperty.BlueRegValueConfigSecond).ToString("X2");

                textBox_RthirdhightByte.Text = (ExtendProperty.RedRegValueConfigThird >> 8).ToString("X2");
                textBox_RthirdlowByte.Text = ((byte)ExtendProperty.RedRegValueConfigThird).ToString("X2");
                textBox_GthirdhightByte.Text = (ExtendProperty.GreenRegValueConfigThird >> 8).ToString("X2");
                textBox_GthirdLowByte.Text = ((byte)ExtendProperty.GreenRegValueConfigThird).ToString("X2");
                textBox_BthirdhightByte.Text = (ExtendProperty.BlueRegValueConfigThird >> 8).ToString("X2");
                textBox_BthirdLowByte.Text = ((byte)ExtendProperty.BlueRegValueConfigThird).ToString("X2");

                // The special group pairs its first, second and third boxes with the red, green
                // and blue special values. GetDataFromUI and GetFormToBytes use the same pairing
                // when they read the boxes back.
                textBox_FirstGroupHigh.Text = (ExtendProperty.RedRegValueConfigSpecial >> 8).ToString("X2");
                textBox_FirstGroupLow.Text = ((byte)ExtendProperty.RedRegValueConfigSpecial).ToString("X2");
                textBox_SecondGroupHigh.Text = (ExtendProperty.GreenRegValueConfigSpecial >> 8).ToString("X2");
                textBox_SecondGroupLow.Text = ((byte)ExtendProperty.GreenRegValueConfigSpecial).ToString("X2");
                textBox_ThirdGroupHigh.Text = (ExtendProperty.BlueRegValueConfigSpecial >> 8).ToString("X2");
                textBox_ThirdGroupLow.Text = ((byte)ExtendProperty.BlueRegValueConfigSpecial).ToString("X2");


            }
        }
        
        /// <summary>
        /// Switches the advanced panel on or off. Turning it on shows the panel, relabels the
        /// button and refills the register boxes through GetConfigData. Turning it off hides the
        /// panel and, only when _isClick is set, parses the boxes back through GetFormToBytes.
        /// </summary>
        private void EnabledControl(bool enable, bool isInital)
        {
            string applyText = string.Empty;
            if (enable)
            {
                // The button is labelled with the mode the user can switch to, using built-in text
                // when the language table lacks the key.
                if (!CustomTransform.GetLanguageString("OrdinaryMode", _hsTable, out applyText))
                {
                    applyText = "普通模式";
                }
                crystalButton_expert.Text = applyText;
                //下面是进入高级模式
                panel_expert.Visible = true;
                GetConfigData(isInital);
            }
            else
            {
                if (!CustomTransform.GetLanguageString("AdvancedMode", _hsTable, out applyText))
                {
                    applyText = "高级模式";
                }
                panel_expert.Visible = false;
                crystalButton_expert.Text = applyText;
                // _isClick is cleared after use, so the boxes are parsed once for each time the
                // flag is set.
                if (_isClick)
                {
                    GetFormToBytes();
                    _isClick = false;
                }
            }
            // The stored mode is written after the panel work, so _extendProperty ends up matching
            // enable.
            _extendProperty.IsAdvancedMode = enable;
        }
        

        /// <summary>
        /// Rebuilds the register configuration from the text boxes as four 11-byte frames, one per
        /// group. Each frame has the driver chip type at index 0 and the red, green and blue low
        /// and high bytes at indexes 3 to 8. All four frames are loaded into one fresh chip config,
        /// and for an ICN2053 config its extended settings are copied back into ExtendProperty.
        /// </summary>
        private void GetFormToBytes()
        {
            // Indexes 1 and 2 stay zero in all four frames. Indexes 9 and 10 are filled only in
            // the second, third and special frames.
            var inital = new byte[11];
            var initalTwo = new byte[11];
            var initalThree = new byte[11];
            var initalSpecial = new byte[11];

            // Convert.ToByte with base 16 throws for text that is not a one-byte hex value, such
            // as "1G" or "100".
            inital[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            //红色高低字节
            inital[3] = Convert.ToByte(textBox_redLowReg.Text, 16);

            inital[4] = Convert.ToByte(textBox_redHighReg.Text, 16);

            inital[5] = Convert.ToByte(textBox_greenLowReg.Text, 16);
            inital[6] = Convert.ToByte(textBox_greenHighReg.Text, 16);

            inital[7] = Convert.ToByte(textBox_blueLowReg.Text, 16);
            inital[8] = Convert.ToByte(textBox_blueHighReg.Text, 16);

            //第二组寄存器读取
            initalTwo[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            initalTwo[3] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            initalTwo[4] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            initalTwo[5] = Convert.ToByte(textBox_greenLowRegs.Text, 16);
            initalTwo[6] = Convert.ToByte(textBox_greenHighRegs.Text, 16);


            initalTwo[7] = Convert.ToByte(textBox_blueLowRegs.Text, 16);
            initalTwo[8] = Convert.ToByte(textBox_blueHighRegs.Text, 16);

            // Indexes 9 and 10 repeat this group's red low and high bytes.
            initalTwo[9] = Convert.ToByte(textBox_redLowRegs.Text, 16);
            initalTwo[10] = Convert.ToByte(textBox_redHighRegs.Text, 16);

            //////第三组寄存器
            initalThree[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            initalThree[3] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            initalThree[4] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);

            initalThree[5] = Convert.ToByte(textBox_GthirdLowByte.Text, 16);
            initalThree[6] = Convert.ToByte(textBox_GthirdhightByte.Text, 16);


            initalThree[7] = Convert.ToByte(textBox_BthirdLowByte.Text, 16);
            initalThree[8] = Convert.ToByte(textBox_BthirdhightByte.Text, 16);

            // As in the second frame, indexes 9 and 10 repeat the red low and high bytes.
            initalThree[9] = Convert.ToByte(textBox_RthirdlowByte.Text, 16);
            initalThree[10] = Convert.ToByte(textBox_RthirdhightByte.Text, 16);

            //特殊字节读取
            initalSpecial[0] = (byte)ScanBdProp.StandardLedModuleProp.DriverChipType;
            initalSpecial[3] = Convert.ToByte(textBox_FirstGroupLow.Text, 16);

            initalSpecial[4] = Convert.ToByte(textBox_FirstGroupHigh.Text, 16);
            initalSpecial[5] = Convert.ToByte(textBox_SecondGroupLow.Text, 16);

            initalSpecial[6] = Convert.ToByte(textBox_SecondGroupHigh.Text, 16);
            initalSpecial[7] = Convert.ToByte(textBox_ThirdGroupLow.Text, 16);

            initalSpecial[8] = Convert.ToByte(textBox_ThirdGroupHigh.Text, 16);
            // Indexes 9 and 10 repeat the first special pair.
            initalSpecial[9] = Convert.ToByte(textBox_FirstGroupLow.Text, 16);
            initalSpecial[10] = Convert.ToByte(textBox_FirstGroupHigh.Text, 16);

            // Working on a clone keeps the live board property unchanged while the frames are
            // parsed.
            var curScan = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)ScanBdProp.Clone());

            // All four frames go into the same config object before its extended settings are read
            // below.
            curScan.FromBytes(inital);
            curScan.FromBytesSecondReg(initalTwo);
            curScan.FromBytesThirdReg(initalThree);
            curScan.FromBytesSpecialReg(initalSpecial);
            //高级模式下，利用新编的方法实现chipRegistorConfig值更新
            if (curScan is ChipICN2053RegistorConfig)
            {
                var tempScan = curScan as ChipICN2053RegistorConfig;
                // The current mode is put onto the parsed settings before CopyTo, so the mode
                // written back into ExtendProperty is the one already there.
                tempScan.ChipExtend.IsAdvancedMode = ExtendProperty.IsAdvancedMode;

                tempScan.ChipExtend.CopyTo(ExtendProperty);
            }

            // Once ExtendProperty is updated, the dependent controls are refreshed: shadow
            // elimination through InitShadowEliminationEnhanced, then the three aberration check
            // boxes from _extendProperty.
            InitShadowEliminationEnhanced();

            checkBox_RAberrationOptimize.Checked = _extendProperty.RAberrationOptimize;
            checkBox_GAberrationOptimize.Checked = _extendProperty.GAberrationOptimize;
            checkBox_BAberrationOptimize.Checked = _extendProperty.BAberrationOptimize;
        }
        
        /// <summary>
        /// 读取界面数据到内存
        /// </summary>
        /// <returns>判断此次读取是否成功</returns>
        public bool GetDataFromUI()
        {
            // Only the three first-group low-byte boxes are checked for empty text. Any other
            // empty or non-hex box makes Convert.ToByte throw, which the catch below logs and
            // turns into false.
            if (string.IsNullOrEmpty(textBox_redLowReg.Text) || string.IsNullOrEmpty(textBox_greenLowReg.Text) || string.IsNullOrEmpty(textBox_blueLowReg.Text))
            {
                return false;
            }
            // Values are assigned one by one, so when a later box fails to parse, the groups
            // before it have already been written into ExtendProperty by the time false is
            // returned.
            try
            {
                // Each 16-bit value is the high byte shifted left by 8 plus the low byte; for
                // example, high "1A" and low "2B" give 0x1A2B, which is 6699.
                ExtendProperty.RedRegValueConfigFirst = (ushort)((Convert.ToByte((textBox_redHighReg.Text), 16) << 8) + Convert.ToByte(textBox_redLowReg.Text, 16));
                ExtendProperty.GreenRegValueConfigFirst = (ushort)((Convert.ToByte((textBox_greenHighReg.Text), 16) << 8) + Convert.ToByte(textBox_greenLowReg.Text, 16));
                ExtendProperty.BlueRegValueConfigFirst = (ushort)((Convert.ToByte((textBox_blueHighReg.Text), 16) << 8) + Convert.ToByte(textBox_blueLowReg.Text, 16));
                // Each group's VRed value is a copy of that group's red value.
                ExtendProperty.VRedRegValueConfigFirst = ExtendProperty.RedRegValueConfigFirst;
                //下面为第二组寄存器的参数
                ExtendProperty.RedRegValueConfigSecond = (ushort)((Convert.ToByte((textBox_redHighRegs.Text), 16) << 8) + Convert.ToByte(textBox_redLowRegs.Text, 16));
                ExtendProperty.GreenRegValueConfigSecond = (ushort)((Convert.ToByte((textBox_greenHighRegs.Text), 16) << 8) + Convert.ToByte(textBox_greenLowRegs.Text, 16));
                ExtendProperty.BlueRegValueConfigSecond = (ushort)((Convert.ToByte((textBox_blueHighRegs.Text), 16) << 8) + Convert.ToByte(textBox_blueLowRegs.Text, 16));
                ExtendProperty.VRedRegValueConfigSecond = ExtendProperty.RedRegValueConfigSecond;

                ////下面为第三组要修改的代码数据
                ExtendProperty.RedRegValueConfigThird = (ushort)((Convert.ToByte((textBox_RthirdhightByte.Text), 16) << 8) + Convert.ToByte(textBox_RthirdlowByte.Text, 16));
                ExtendProperty.GreenRegValueConfigThird = (ushort)((Convert.ToByte((textBox_GthirdhightByte.Text), 16) << 8) + Convert.ToByte(textBox_GthirdLowByte.Text, 16));
                ExtendProperty.BlueRegValueConfigThird = (ushort)((Convert.ToByte((textBox_BthirdhightByte.Text), 16) << 8) + Convert.ToByte(textBox_BthirdLowByte.Text, 16));
                ExtendProperty.VRedRegValueConfigThird = ExtendProperty.RedRegValueConfigThird;

                //下面为特殊字节修改
                ExtendProperty.RedRegValueConfigSpecial = (ushort)((Convert.ToByte((textBox_FirstGroupHigh.Text), 16) << 8) + Convert.ToByte(textBox_FirstGroupLow.Text, 16));
                ExtendProperty.GreenRegValueConfigSpecial = (ushort)((Convert.ToByte((textBox_SecondGroupHigh.Text), 16) << 8) + Convert.ToByte(textBox_SecondGroupLow.Text, 16));
                ExtendProperty.BlueRegValueConfigSpecial = (ushort)((Convert.ToByte((textBox_ThirdGroupHigh.Text), 16) << 8) + Convert.ToByte(textBox_ThirdGroupLow.Text, 16));
                ExtendProperty.VRedRegValueConfigSpecial = ExtendProperty.RedRegValueConfigSpecial;
            }
            catch (Exception e)
            {
                // The exception text is appended to the log message before false is returned.
                SystemLogCtrl.Error("获取寄存器的时候出错" + e);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Reads the UI into the board property, builds a chip config from a clone with advanced
        /// mode off and the current send gains, then merges the second register's gain image into
        /// the second-group boxes.
        /// </summary>
        private void GatGainFormUI()
        {
            GetScanBordData();
            var tempscanProp = (ScanBoardProperty)_scanBdProp.Clone();
            (tempscanProp.ChipPropey as Chip2053ExtendPropety).IsAdvancedMode = false;
            var curChip2053 = ChipRegistorConfigFactory.GetChipRegistorConfig(tempscanProp);
            // The gains are set on both the clone and the config object; only the config's
            // ToBytesSecondReg result is used below.
            tempscanProp.RedGain = _sendGainInfo.RedGain;
            tempscanProp.GreenGain = _sendGainInfo.GreenGain;
            tempscanProp.BlueGain = _sendGainInfo.BlueGain;
            tempscanProp.VRedGain = _sendGainInfo.VRedGain;
            curChip2053.RedGain = _sendGainInfo.RedGain;
            curChip2053.GreenGain = _sendGainInfo.GreenGain;
            curChip2053.BlueGain = _sendGainInfo.BlueGain;
            curChip2053.VRedGain = _sendGainInfo.VRedGain;

            byte[] tryDataTwo = null;
            tryDataTwo = curChip2053.ToBytesSecondReg();
            ////第二组寄存器
            GetSecondRegConfigData(tryDataTwo);
        }
        
        /// <summary>
        /// Merges gain bits into the second-group boxes, using bytes 1 and 2 of secondRegData as
        /// masks for the low and high bytes. Bits set in a mask are cleared in the box value and
        /// replaced by the image byte's bits; bits clear in the mask keep what is in the box.
        /// </summary>
        private void GetSecondRegConfigData(byte[] secondRegData)
        {
            // Returns without any change if any of the six second-group boxes is empty.
            if (string.IsNullOrEmpty(textBox_redLowRegs.Text) || string.IsNullOrEmpty(textBox_greenLowRegs.Text) ||
                string.IsNullOrEmpty(textBox_blueLowRegs.Text) || string.IsNullOrEmpty(textBox_redHighRegs.Text) ||
                string.IsNullOrEmpty(textBox_greenHighRegs.Text) || string.IsNullOrEmpty(textBox_blueHighRegs.Text))
            {
                return;
            }
            // Example: mask 0x0F gives m = 0xF0, so box "A5" with image byte 0x03 becomes (0xA5 &
            // 0xF0) | 0x03 = 0xA3, shown as "a3".
            var m = (byte)~secondRegData[1];
            textBox_redLowRegs.Text = ((Convert.ToByte(textBox_redLowRegs.Text, 16) & m) | secondRegData[3]).ToString("x2");
            textBox_greenLowRegs.Text = ((Convert.ToByte(textBox_greenLowRegs.Text, 16) & m) | secondRegData[5]).ToString("x2");
            textBox_blueLowRegs.Text = ((Convert.ToByte(textBox_blueLowRegs.Text, 16) & m) | secondRegData[7]).ToString("x2");
            var n = (byte)~secondRegData[2];
            textBox_redHighRegs.Text = ((Convert.ToByte(textBox_redHighRegs.Text, 16) & n) | secondRegData[4]).ToString("x2");
            textBox_greenHighRegs.Text = ((Convert.ToByte(textBox_greenHighRegs.Text, 16) & n) | secondRegData[6]).ToString("x2");
            textBox_blueHighRegs.Text = ((Convert.ToByte(textBox_blueHighRegs.Text, 16) & n) | secondRegData[8]).ToString("x2");
        }
        
        /// <summary>
        /// Loads firstRegData through FromBytesSecondReg into a config built from a clone of the
        /// board property. The decoded red, green and blue gains then go to UpdateGain.
        /// </summary>
        private void GetGainFormByte(byte[] firstRegData)
        {
            var curChip2053 = ChipRegistorConfigFactory.GetChipRegistorConfig((ScanBoardProperty)_scanBdProp.Clone());
            curChip2053.FromBytesSecondReg(firstRegData);
            UpdateGain(curChip2053.RedGain, curChip2053.GreenGain, curChip2053.BlueGain);
        }
        
        /// <summary>
        /// For each colour, the driver chip converts the gain into a step index, and that index
        /// becomes the scroll bar position. The resistance output is not used. ScrollBar.Value
        /// throws ArgumentOutOfRangeException if the step lies outside the bar's Minimum and
        /// Maximum.
        /// </summary>
        private void UpdateGain(int redGain, int greenGain, int blueGain)
        {
            int curStep = 0;
            float curResistanceValue = 0f;
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain,out curStep, out curResistanceValue);
            hScrollBar_RGain.Value = curStep;
            // The scroll handler is called directly with null arguments, so its UI updates run
            // even though no user scroll took place.
            hScrollBar_RGain_Scroll(null, null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out curStep, out curResistanceValue);
            hScrollBar_GGain.Value = curStep;
            hScrollBar_GGain_Scroll(null, null);
            _curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out curStep, out curResistanceValue);
            hScrollBar_BGain.Value = curStep;
            hScrollBar_BGain_Scroll(null, null);
        }
        
        /// <summary>
        /// Loads gamma table A only when at least one of the three low-ash-pit improvement values
        /// is zero, then highlights the 3840 button and applies the table. When all three values
        /// are non-zero, it only clears every button highlight and leaves _gammaTable unchanged.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {
            if (numericUpDown_RLowAshPitsImprove.Value == 0 || numericUpDown_gLowAshPitsImprove.Value == 0 || numericUpDown_BLowAshPitsImprove.Value == 0)
            {
                var tempTable =
                    Common.GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEA);

                _gammaTable = Common.GammaTableInfo.GetGammaTableValue(tempTable);
                AllowSenderSingleRidge(popButton_3840);
                ChangeGammaValue();
            }
            else
            {
                AllowSenderSingleRidge();
            }
        }

        /// <summary>
        /// Same pattern as the A button, using table B and the 2880 button.
        /// </summary>
        private void popButton_BType_Click(object sender, EventArgs e)
        {
            if (numericUpDown_RLowAshPitsImprove.Value == 0 || numericUpDown_gLowAshPitsImprove.Value == 0 || numericUpDown_BLowAshPitsImprove.Value == 0)
            {
                var tempTable =
                    Common.GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEB);

                _gammaTable = Common.GammaTableInfo.GetGammaTableValue(tempTable);
                AllowSenderSingleRidge(popButton_2880);
                ChangeGammaValue();
            }
            else
            {
                AllowSenderSingleRidge();
            }
        }
        
        /// <summary>
        /// Same pattern, using table C and the 1920 button.
        /// </summary>
        private void popButton_CType_Click(object sender, EventArgs e)
        {
            if (numericUpDown_RLowAshPitsImprove.Value == 0 || numericUpDown_gLowAshPitsImprove.Value == 0 || numericUpDown_BLowAshPitsImprove.Value == 0)
            {
                var tempTable =
                    Common.GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEC);

                _gammaTable = Common.GammaTableInfo.GetGammaTableValue(tempTable);
                AllowSenderSingleRidge(popButton_1920);
                ChangeGammaValue();
            }
            else
            {
                AllowSenderSingleRidge();
            }
        }
        
        /// <summary>
        /// Same pattern, using table D and the 38402 button.
        /// </summary>
        private void popButton_38402HZ_Click(object sender, EventArgs e)
        {
            if (numericUpDown_RLowAshPitsImprove.Value == 0 || numericUpDown_gLowAshPitsImprove.Value == 0 || numericUpDown_BLowAshPitsImprove.Value == 0)
            {
                var tempTable =
                    Common.GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMED);

                _gammaTable = Common.GammaTableInfo.GetGammaTableValue(tempTable);
                AllowSenderSingleRidge(popButton_38402);
                ChangeGammaValue();
            }
            else
            {
                AllowSenderSingleRidge();
            }
        }

        /// <summary>
        /// Same pattern with table E and the 28802 button, except that it also sets the board's
        /// GammaValue to 255; the other preset buttons leave GammaValue as it is.
        /// </summary>
        private void popButton_28802_Click(object sender, EventArgs e)
        {
            if (numericUpDown_RLowAshPitsImprove.Value == 0 || numericUpDown_gLowAshPitsImprove.Value == 0 || numericUpDown_BLowAshPitsImprove.Value == 0)
            {
                var tempTable =
                    Common.GammaTableInfo.LoadGammaTableForFile(ConstValue.COMMONDATA_PATH + GAMMANAMEE);

                _gammaTable = Common.GammaTableInfo.GetGammaTableValue(tempTable);
                AllowSenderSingleRidge(popButton_28802);
                // The assignment comes before ChangeGammaValue, so that call sees 255.
                _scanBdProp.GammaValue = 255;
                ChangeGammaValue();
            }
            else
            {
                AllowSenderSingleRidge();
            }
        }
        /// <summary>
        /// 当用户自定义设置的时候，利用该方法将界面调整到合适的位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog on every path, including the early return on
            // cancel.
            using (var ocForm = new NewChip.Frm_SetCustomGammaTable())
            {
                ocForm.GammaTable = _scanBdProp.RedGammaTable;
                ocForm.IsEnable = true;
                // This assignment comes after the red-table one, so the dialog is given
                // _gammaTable last.
                ocForm.GammaTable = _gammaTable;
                ocForm.StartPosition = FormStartPosition.CenterScreen;

                //如果点击确定，则保存
                if (ocForm.ShowDialog() != DialogResult.OK)
                {
                    // On cancel, the highlight returns to the last chosen preset if there is one,
                    // and neither the table nor the gamma value changes.
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                    return;
                }
                // On OK, the edited table replaces _gammaTable and is applied, and the manual
                // button becomes the highlighted one.
                _gammaTable = ocForm.GammaTable;

                ChangeGammaValue();
                AllowSenderSingleRidge(popButton_ManuallySet);
            }
        }

        /// <summary>
        /// 在点击列表面板上的按钮，将指定按钮边框显示为特殊色
        /// 将其它按钮边框设置为指定的一直颜色
        /// </summary>
        /// <param name="popButton"></param>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            // Every button is reset to raised before one is marked (pressed), so at most one button is
            // highlighted at a time. The chosen button is remembered so the manual dialog can
            // restore it on cancel.
            popButton_3840.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_2880.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_1920.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_38402.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_28802.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            // popButton must not be null; a null argument throws here after the six resets.
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Groove;
            _popButton = popButton;
        }

        /// <summary>
        /// 重置所有按钮边框样式
        /// （即设置所有的按钮边框为一致的颜色）
        /// </summary>
        private void AllowSenderSingleRidge()
        {
            // Unlike the overload, this version leaves _popButton unchanged, so a later cancel in
            // the manual dialog can still restore that button's highlight.
            popButton_3840.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_2880.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_1920.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_38402.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_28802.ButtonBorderStyle = ButtonBorderStyleType.Raise;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.Raise;
        }


    }
}
