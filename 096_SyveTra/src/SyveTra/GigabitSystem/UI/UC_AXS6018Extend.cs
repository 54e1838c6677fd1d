/*
 * Edits the chip register settings of one scan board as a WinForms panel. The ScanBdProp setter
 * clones the board's chip property, copies its three gamma tables into fields, and UpdateUI loads
 * the clone into the controls. GetUI reads the controls back into the clone, and SaveDataParam or
 * the ScanBdProp getter copy the clone, plus any regenerated gamma tables, onto the board. The
 * send button regenerates red, green and blue gamma tables from a cloned board, writes and sends
 * them as files, then sends six register groups and reports the result of the last two writes. A
 * change in the weight control sends the first three register groups at once, and the _isUpdateUI
 * flag blocks that while UpdateUI fills the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipAXS6018;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.Files;
using Nova.Equipment.Protocol.TGProtocol;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The MEF Export attribute publishes this control under its base type, so a composition
    /// container can find it among the other chip extension panels.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public class UC_AXS6018Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        #region 变量定义
        /// <summary>
        /// Working copy cloned in the ScanBdProp setter; control edits land here first and reach
        /// the board only when the getter or SaveDataParam copies it back.
        /// </summary>
        private ChipAXS6018RGBVExtendProperty _extendProperty = null;   //芯片属性（包括与界面对应的控制属性）
        /// <summary>
        /// Held by reference, so SaveDataParam, the getter and the default button change the
        /// caller's board object directly.
        /// </summary>
        private ScanBoardProperty _scanBdProp = null;                   //包含扫描板属性的属性类
        private ChipScannerConfigDataBase _chipScannerConfigData;       //芯片伽玛计算公式
        /// <summary>
        /// Set by UpdateUI around its control writes and checked only by SendWeightValueToHW.
        /// </summary>
        private bool _isUpdateUI = false;                               //此属性为真时不触发控制事件
        /// <summary>
        /// Index i of this array is the value kept in ShadowChargingMode, so the four entries must
        /// stay in this order; Translate replaces them in place before the combo box binds to the
        /// array.
        /// </summary>
        private string[] _strAlgorithm = { "关闭", "换行", "行间", "换行&行间" };

        /// <summary>
        /// The three tables start as copies of the board's tables; GetAndSendGammaTable replaces
        /// them with regenerated ones, and SaveDataParam writes them back to the board.
        /// </summary>
        private byte[] _rGammaTable = null;  //保存红色gamma表格    
        private byte[] _gGammaTable = null;  //保存绿色gamma表格    
        private byte[] _bGammaTable = null;  //保存蓝色gamma表格    

        #endregion

        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies the clone onto the board before returning it, but does not read the
                // controls, so edits made since the last GetUI are not included.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipAXS6018RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // If the board carries another chip property type, the previous clone, possibly
                // null, is kept.
                if (value.ChipPropey is ChipAXS6018RGBVExtendProperty)
                {
                    // Cloning keeps control edits off the caller's object until they are copied
                    // back.
                    _extendProperty = (value.ChipPropey as ChipAXS6018RGBVExtendProperty).Clone() as ChipAXS6018RGBVExtendProperty;
                }

                _scanBdProp = value;                //保留一份，分离时用

                // Tables are copied before UpdateUI, so they are in place by the time any handler
                // can run.
                InitGammaTable(_scanBdProp);

                UpdateUI(_extendProperty);
            }
        }

        public UC_AXS6018Extend()
        {
            InitializeComponent();
            // Must run before InitComponent, because the combo box binds to _strAlgorithm and
            // shows whatever strings it holds at that moment.
            Translate();
            InitComponent();
            base.ChipType = ChipType.MBI5043PWM;
            _chipScannerConfigData = new ChipAXS6018ScannerConfigData();

            base.ChipLibVersion = new byte();
        }

        private void Translate()
        {
            if (base.LanguageTable != null)
            {
                _strAlgorithm[0] = GetLangControlText(LanguageTable, "Shutdown", _strAlgorithm[0]);
                _strAlgorithm[1] = GetLangControlText(LanguageTable, "LineChange", _strAlgorithm[1]);
                _strAlgorithm[2] = GetLangControlText(LanguageTable, "LineSpacing", _strAlgorithm[2]);
                _strAlgorithm[3] = GetLangControlText(LanguageTable, "LineChangeAndSpacing", _strAlgorithm[3]);
            }
        }

        private void InitGammaTable(ScanBoardProperty scanBoard)
        {
            if (scanBoard != null)
            {
                _rGammaTable = new byte[scanBoard.RedGammaTable.Length];
                Array.Copy(scanBoard.RedGammaTable, _rGammaTable, scanBoard.RedGammaTable.Length);

                _gGammaTable = new byte[scanBoard.GreenGammaTable.Length];
                Array.Copy(scanBoard.GreenGammaTable, _gGammaTable, scanBoard.GreenGammaTable.Length);

                _bGammaTable = new byte[scanBoard.BlueGammaTable.Length];
                Array.Copy(scanBoard.BlueGammaTable, _bGammaTable, scanBoard.BlueGammaTable.Length);
            }
        }


        private void InitComponent()
        {
            comboBox_PreFilledMode.DataSource = _strAlgorithm;

            // Every change in the weight control now goes straight to SendWeightValueToHW, which
            // sends registers unless _isUpdateUI is set.
            uC_Axs6018CWeight1.WeightValueChangeEvent += SendWeightValueToHW;
        }


        //刷新显示
        private void UpdateUI(ChipAXS6018RGBVExtendProperty extendProperty)
        {
            // Set first, because Set6018CWeight below can raise WeightValueChangeEvent, which
            // would otherwise send registers while the controls are still being filled.
            _isUpdateUI = true;
            // With no clone or no weight configuration, none of the controls change.
            if ((null != extendProperty) && (null != extendProperty.WeightValueConfig))
            {
                uC_Axs6018CWeight1.Set6018CWeight(extendProperty.WeightValueConfig);                            //权重配置
                // The array order is red, green, blue; GetUI reads the results back by the same
                // indexes 0, 1 and 2.
                uC_Axs6018Gain1.Set6018Gain(new int[]{extendProperty.RedGain, extendProperty.GreenGain,
                                                        extendProperty.BlueGain});                              //电流配置
                uC_Axs6018Gain1.SetRext(new int[]{extendProperty.RextR, extendProperty.RextG, extendProperty.RextB});   //电阻配置

                checkBox_RedOpenDischargeEn.Checked = extendProperty.DischargeR;                                //红灯是否使能放电
                checkBox_GreenOpenDischargeEn.Checked = extendProperty.DischargeG;                              //绿灯是否使能放电
                checkBox_BlueOpenDischargeEn.Checked = extendProperty.DischargeB;                               //蓝灯是否使能放电

                ControlExtend.SetValue(numericUpDown_DischargeLen, extendProperty.DischargeTime);      //放电时间长度，单位4T
                // Only 0 to 3 match items of _strAlgorithm; any other stored value leaves the
                // previous selection in place.
                if (extendProperty.ShadowChargingMode >= 0 & extendProperty.ShadowChargingMode < 4)
                {
                    comboBox_PreFilledMode.SelectedIndex = extendProperty.ShadowChargingMode;       //消影充电模式
                }
                ControlExtend.SetValue(numericUpDown_ChargingOften, extendProperty.ChargingOften);         //充电时长，单位4T
                ControlExtend.SetValue(numericUpDown_FirstLineDark, extendProperty.FirstLineDark);         //首行偏暗
                ControlExtend.SetValue(numericUpDown_LineShadowTime, extendProperty.LineShadowTime);       //行消影时间
                ControlExtend.SetValue(numericUpDown_AdditionalField, extendProperty.AdditionalField);     //附加扫描场数
                ControlExtend.SetValue(numericUpDown_HighGrayGain, extendProperty.HighGrayGain);           //高灰增益
                
                checkBox_MultilevelCurrent.Checked = extendProperty.MultilevelCurrent;                              //多级电流
                ControlExtend.SetValue(numericUpDown_BlackLine, extendProperty.BlackLine);                 //行间黑场

                ControlExtend.SetValue(numericUpDown_lineCP, extendProperty.LineCP);                       //换行时刻
                ControlExtend.SetValue(numericUpDown_ctrlEndPoint, extendProperty.CtrlEndPoint);           //余辉控制结束时刻

                // The gamma controls are filled last, inside the same guarded span.
                Set6018Gamma(extendProperty);

                _isUpdateUI = false;
            }
        }

        private void Set6018Gamma(ChipAXS6018RGBVExtendProperty extendProperty)
        {
            ControlExtend.SetValue(numericUpDown_bright, extendProperty.GammaGloablBright);            //Gamma系数
            ControlExtend.SetValue(numericUpDown_RBright, extendProperty.GammaRBright);                //Gamma分量红
            ControlExtend.SetValue(numericUpDown_GBright, extendProperty.GammaGBright);                //Gamma分量绿
            ControlExtend.SetValue(numericUpDown_BBright, extendProperty.GammaBBright);                //Gamma分量蓝
            ControlExtend.SetValue(numericUpDown_Contrast, extendProperty.Contrast);                   //对比度
        }

        //得到属性
        private void GetUI()
        {
            // Without a clone there is nothing to write into, so the controls are left unread.
            if (null == _extendProperty)
            {
                return;
            }
            // GetUI overwrites every field it sets with the control value, so it has to run before
            // any register bytes are built.
            _extendProperty.WeightValueConfig = uC_Axs6018CWeight1.Get6018CWeight();    //权重配置
            //电流配置
            int[] tempGain = uC_Axs6018Gain1.Get6018Gain();
            _extendProperty.RedGain = tempGain[0];
            _extendProperty.GreenGain = tempGain[1];
            _extendProperty.BlueGain = tempGain[2];
            //电阻配置
            int[] tempRext = uC_Axs6018Gain1.GetRext();
            // Resistor values are narrowed to byte, so a control value of 300 would be stored as
            // 44 (300 minus 256).
            _extendProperty.RextR = (byte)tempRext[0];
            _extendProperty.RextG = (byte)tempRext[1];
            _extendProperty.RextB = (byte)tempRext[2];

            _extendProperty.DischargeR = checkBox_RedOpenDischargeEn.Checked;           //红灯是否使能放电
            _extendProperty.DischargeG = checkBox_GreenOpenDischargeEn.Checked;         //绿灯是否使能放电
            _extendProperty.DischargeB = checkBox_BlueOpenDischargeEn.Checked;          //蓝灯是否使能放电

            // The designer caps these controls at 15, 31 or 255, so the decimal Values fit in a
            // byte.
            _extendProperty.DischargeTime = (byte)numericUpDown_DischargeLen.Value;     //放电时间长度，单位4T
            // SelectedIndex is -1 when nothing is selected, which the unchecked cast turns into
            // 255.
            _extendProperty.ShadowChargingMode = (byte)comboBox_PreFilledMode.SelectedIndex;    //消影充电模式
            _extendProperty.ChargingOften = (byte)numericUpDown_ChargingOften.Value;    //充电时长，单位4T
            _extendProperty.FirstLineDark = (byte)numericUpDown_FirstLineDark.Value;    //首行偏暗
            _extendProperty.LineShadowTime = (byte)numericUpDown_LineShadowTime.Value;  //行消影时间
            _extendProperty.AdditionalField = (byte)numericUpDown_AdditionalField.Value;//附加扫描场数
            _extendProperty.HighGrayGain = (byte)numericUpDown_HighGrayGain.Value;      //高灰增益

            _extendProperty.MultilevelCurrent = checkBox_MultilevelCurrent.Checked;     //多级电流
            _extendProperty.BlackLine = (byte)numericUpDown_BlackLine.Value;            //行间黑场

            _extendProperty.LineCP = (byte)numericUpDown_lineCP.Value;                  //换行时刻
            _extendProperty.CtrlEndPoint = (byte)numericUpDown_ctrlEndPoint.Value;      //余辉控制结束时刻

            Get6018Gamma(_extendProperty);
        }

        private void Get6018Gamma(ChipAXS6018RGBVExtendProperty extendProperty)
        {
            // The contrast control has no Maximum set in the designer, so it keeps the
            // NumericUpDown default range of 0 to 100.
            extendProperty.GammaGloablBright = (byte)numericUpDown_bright.Value;        //Gamma系数
            extendProperty.GammaRBright = (byte)numericUpDown_RBright.Value;            //Gamma分量红
            extendProperty.GammaGBright = (byte)numericUpDown_GBright.Value;            //Gamma分量绿
            extendProperty.GammaBBright = (byte)numericUpDown_BBright.Value;            //Gamma分量蓝
            extendProperty.Contrast = (byte)numericUpDown_Contrast.Value;               //对比度
        }

        public override void SaveDataParam()
        {
            // Controls are read first so the copy below carries the current edits.
            GetUI();
            _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipAXS6018RGBVExtendProperty);
            try
            {
                if ((null != _rGammaTable) && (_rGammaTable.Length > 0))
                {
                    // Copies only as many bytes as the local table holds into the board's existing
                    // array; a local table longer than the board's makes Array.Copy throw, and
                    // channels copied before that point stay updated.
                    Array.Copy(_rGammaTable, _scanBdProp.RedGammaTable, _rGammaTable.Length);
                }
                if ((null != _gGammaTable) && (_gGammaTable.Length > 0))
                {
                    Array.Copy(_gGammaTable, _scanBdProp.GreenGammaTable, _gGammaTable.Length);
                }
                if ((null != _bGammaTable) && (_bGammaTable.Length > 0))
                {
                    Array.Copy(_bGammaTable, _scanBdProp.BlueGammaTable, _bGammaTable.Length);
                }
            }
            catch (System.Exception Exc)
            {
                // A failed table copy is only written to debug output; the register properties
                // copied above stay on the board.
                System.Diagnostics.Debug.WriteLine(Exc.ToString());
            }
        }


        #region 控制消息发送方法
        private void crystalButton_setDefineValue_Click(object sender, EventArgs e)
        {
            if ((null == _extendProperty) || (null == _scanBdProp))
            {
                return;
            }
            // The chip's own register defaults come first, and the values from the default
            // configuration below override some of them.
            _extendProperty.SetChipRegisterDefaultValue();

            // The default set is chosen by the board's DCLK unit cycle and its module scan type.
            AXS6018DefConf conf = AxsChip6018Conf.GetDefConf(_scanBdProp.DclkUnitCycle, (int)_scanBdProp.StandardLedModuleProp.ScanType);

            // Gray depth is written onto the board itself, not onto the clone, so it changes even
            // if the user never saves.
            _scanBdProp.GrayDepth = (byte)conf.BitsCount;

            // Only an EnMultiI of exactly 1 enables multilevel current; 0 or any other value
            // disables it.
            _extendProperty.MultilevelCurrent = conf.EnMultiI == 1 ? true : false;
            _extendProperty.HighGrayGain = (byte)conf.SuperI;
            _extendProperty.AdditionalField = (byte)conf.ExtFrames;

            // If the configuration has no bit weights, the weights set by
            // SetChipRegisterDefaultValue are kept.
            if (conf.BitsWeight != null)
            {
                ushort[] weightValue = new ushort[conf.BitsWeight.Length];
                for (int i = 0; i < conf.BitsWeight.Length; i++)
                {
                    // Each weight is narrowed to ushort, so values above 65535 wrap.
                    weightValue[i] = (ushort)conf.BitsWeight[i];
                }
                
                _extendProperty.WeightValueConfig = weightValue;
            }

            // Only the controls are refreshed; nothing is sent, and because UpdateUI sets
            // _isUpdateUI, the weight control's event does not send either.
            UpdateUI(_extendProperty);
        }

        private void crystalButton_SewndData_Click(object sender, EventArgs e)
        {
            GetUI();

            // If any gamma table cannot be generated, GetAndSendGammaTable returns without sending
            // tables, and the register writes below still go out.
            GetAndSendGammaTable();     //下发Gamma表格

            //根据规格书，只有第二行属性需要下发。2017年11月3日
            //第一行和第三行都是固定的，但是在切换的时候会同步过来，所以需要下发
            byte[] aa = _extendProperty.GetFirstGroupBytes();
            // Groups one to four go to the broadcast sender, port and scan board addresses, and
            // their results are not checked here.
            PackageRequestWriteData requstA = TGProtocolParser.WriteFirstGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, aa, null, null);
            base.ServerProxy.SendRequestWriteData(requstA);

            byte[] bb = _extendProperty.GetSecondGroupBytes();
            PackageRequestWriteData requstB = TGProtocolParser.WriteSecondGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite2", false, bb, null, null);
            base.ServerProxy.SendRequestWriteData(requstB);

            byte[] cc = _extendProperty.GetThirdGroupBytes();
            PackageRequestWriteData requstC = TGProtocolParser.WriteThirdGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3", false, cc, null, null);
            base.ServerProxy.SendRequestWriteData(requstC);

            byte[] dd = _extendProperty.GetFourthGroupBytes();
            PackageRequestWriteData requstD = TGProtocolParser.WriteFourthGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite4", false, dd, null, null);
            base.ServerProxy.SendRequestWriteData(requstD);

            byte[] ee = _extendProperty.GetFifthGroupBytes();
            // Extended address is 0x2000000 plus register address plus start index; for example, a
            // register address of 0x100 and a start index of 4 give 0x2000104.
            uint registorAddrExtendLower = (uint)(0x2000000 + _extendProperty.FifthRegisterAddr + _extendProperty.FifthStartIndex);
            PackageBase returnPackageLower = RxExtendServerProxyHelper.SendExtendWriteData(base.ServerProxy, SelectedPortName, registorAddrExtendLower, ee);

            byte[] ff = _extendProperty.GetSixthGroupBytes();
            uint registorAddrExtendHigh = (uint)(0x2000000 + _extendProperty.SixthRegisterAddr + _extendProperty.SixthStartIndex);
            PackageBase returnPackageHigh = RxExtendServerProxyHelper.SendExtendWriteData(base.ServerProxy, SelectedPortName, registorAddrExtendHigh, ff);

            // Success needs a non-null, verified reply for both extended writes; the results of
            // the gamma files and groups one to four do not affect the message.
            if (!(returnPackageLower != null && RxExtendServerProxyHelper.VerifyRequestPackageIsOk(returnPackageLower) &&
                returnPackageHigh != null && RxExtendServerProxyHelper.VerifyRequestPackageIsOk(returnPackageHigh)))
            {
                string strTmp = "发送失败！";
                // If the language table has no entry, the built-in text is used.
                if (!CustomTransform.GetLanguageString("SendExtendDataFault", base.LanguageTable, out strTmp))
                    strTmp = "发送失败！";
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strTmp, "",
                    MessageBoxButtons.OK, MessageBoxIconType.error);
            }
            else
            {
                string strTmp = "发送成功！";
                if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", base.LanguageTable, out strTmp))
                    strTmp = "发送成功！";
                CustomMessageBox.ShowCustomMessageBox(base.ParentForm, strTmp, "",
                    MessageBoxButtons.OK, MessageBoxIconType.assist);
            }
        }

        //检测Gamma设置参数是否需要更新，若需要更新则获得新的Gamma表格
        private void GetAndSendGammaTable()
        {
            // Without a board or a clone there is nothing to generate tables from.
            if (null == _scanBdProp || null == _extendProperty)
            {
                return;
            }

            // A cloned board with the edited chip properties copied in lets generation use the new
            // gamma and contrast values without changing the real board.
            ScanBoardProperty tempScanBdProp = _scanBdProp.Clone() as ScanBoardProperty;
            _extendProperty.CopyTo(tempScanBdProp.ChipPropey as ChipAXS6018RGBVExtendProperty);

            //红色Gamma表格
            int[] rGamma;
            // On failure for any channel the method returns before sending; tables and files
            // already made for earlier channels stay replaced.
            if (_chipScannerConfigData.GenerateGammaTable(tempScanBdProp, 0, HDEnableMode.IPAxs, false, out rGamma, RGBValue.R))
            {
                // Replaces the local red table, which SaveDataParam later copies to the board.
                _rGammaTable = GammaFileCreator.GammaInts2Bytes(rGamma);    //用来保存Gamma表格，断开连接时，会写到_scanBdProp中
                SaveGammaTableToFile(_rGammaTable, ConstValue.TEMP_GAMMA_FILE);
            }
            else
            {
                return;
            }
            //绿色Gamma表格
            int[] gGamma;
            if (_chipScannerConfigData.GenerateGammaTable(tempScanBdProp, 0, HDEnableMode.IPAxs, false, out gGamma, RGBValue.G))
            {
                _gGammaTable = GammaFileCreator.GammaInts2Bytes(gGamma);    //用来保存Gamma表格，断开连接时，会写到_scanBdProp中
                SaveGammaTableToFile(_gGammaTable, ConstValue.TEMP_GREEN_GAMMA_FILE);
            }
            else
            {
                return;
            }
            //蓝色Gamma表格
            int[] bGamma;
            if (_chipScannerConfigData.GenerateGammaTable(tempScanBdProp, 0, HDEnableMode.IPAxs, false, out bGamma, RGBValue.B))
            {
                _bGammaTable = GammaFileCreator.GammaInts2Bytes(bGamma);    //用来保存Gamma表格，断开连接时，会写到_scanBdProp中
                SaveGammaTableToFile(_bGammaTable, ConstValue.TEMP_BLUE_GAMMA_FILE);
            }
            else
            {
                return;
            }

            //发送Gamma表格数据
            PackageRequestWriteFile requstFileWrite = TGProtocolParser.SetRedGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGammaTable", false, ConstValue.TEMP_GAMMA_FILE, 0, null, null);
            // The requests name the temporary files by path, so all three files must be written
            // before they are sent.
            base.ServerProxy.SendRequestWriteFile(requstFileWrite);
            requstFileWrite = TGProtocolParser.SetGreenGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetGreenGammaTable", false, ConstValue.TEMP_GREEN_GAMMA_FILE, 0, null, null);
            base.ServerProxy.SendRequestWriteFile(requstFileWrite);
            requstFileWrite = TGProtocolParser.SetBlueGammaTable(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetBlueGammaTable", false, ConstValue.TEMP_BLUE_GAMMA_FILE, 0, null, null);
            base.ServerProxy.SendRequestWriteFile(requstFileWrite);
        }

        /// <summary> 权重值修改时触发此方法/// </summary>
        private void SendWeightValueToHW(object sender, EventArgs e)
        {
            // Returns during UpdateUI, and also before the setter has supplied a clone and a
            // board.
            if (_isUpdateUI || null == _extendProperty || null == _scanBdProp)
            {
                return;
            }

            // Only the weights are read from the controls; other fields keep whatever was stored
            // by the last GetUI or UpdateUI.
            _extendProperty.WeightValueConfig = uC_Axs6018CWeight1.Get6018CWeight();    //权重配置

            //根据规格书，只有第二行属性需要下发。2017年11月3日
            //第一行和第三行都是固定的，但是在切换的时候会同步过来，所以需要下发
            byte[] aa = _extendProperty.GetFirstGroupBytes();
            // Only groups one to three go out here; groups four to six and the gamma tables wait
            // for the send button.
            PackageRequestWriteData requstA = TGProtocolParser.WriteFirstGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister", false, aa, null, null);
            base.ServerProxy.SendRequestWriteData(requstA);

            byte[] bb = _extendProperty.GetSecondGroupBytes();
            PackageRequestWriteData requstB = TGProtocolParser.WriteSecondGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite2", false, bb, null, null);
            base.ServerProxy.SendRequestWriteData(requstB);

            byte[] cc = _extendProperty.GetThirdGroupBytes();
            PackageRequestWriteData requstC = TGProtocolParser.WriteThirdGroupRegistorGain(SelectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegisterWrite3", false, cc, null, null);
            base.ServerProxy.SendRequestWriteData(requstC);
        }

        /// <summary>
        /// Returns true only after all bytes are written and the file is closed; a null table or
        /// any exception gives false.
        /// </summary>
        public bool SaveGammaTableToFile(byte[] gammaTable, string fileName)
        {
            FileStream fs = null;
            if (null == gammaTable)
            {
                return false;
            }

            try
            {
                // The target folder is created on demand, so a first write to a new temporary
                // folder succeeds.
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                // FileMode.Create replaces an existing file, so each send overwrites the previous
                // table.
                fs = new FileStream(fileName, FileMode.Create, FileAccess.Write, FileShare.None);
                fs.Write(gammaTable, 0, gammaTable.Length);
                fs.Close();

                return true;
            }
            catch(System.Exception)
            {
                // The stream is closed on failure so the file handle is released before returning
                // false.
                if (fs != null)
                {
                    fs.Close();

                }
            }
            return false;

        }
        #endregion
        #region 组件设计器自动生成的代码
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when disposing managed resources, then lets the base
            // class finish.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.crystalButton_SewndData = new Nova.Control.CrystalButton();
            this.groupBox_GammaSetting = new System.Windows.Forms.GroupBox();
            this.numericUpDown_Contrast = new System.Windows.Forms.NumericUpDown();
            this.label_Contrast = new System.Windows.Forms.Label();
            this.numericUpDown_BBright = new System.Windows.Forms.NumericUpDown();
            this.label_BBright = new System.Windows.Forms.Label();
            this.numericUpDown_GBright = new System.Windows.Forms.NumericUpDown();
            this.label_GBright = new System.Windows.Forms.Label();
            this.numericUpDown_RBright = new System.Windows.Forms.NumericUpDown();
            this.label_RBright = new System.Windows.Forms.Label();
            this.numericUpDown_bright = new System.Windows.Forms.NumericUpDown();
            this.label_bright = new System.Windows.Forms.Label();
            this.groupBox_BasicParameters = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_lineCP = new System.Windows.Forms.NumericUpDown();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_lineCP = new System.Windows.Forms.Label();
            this.numericUpDown_HighGrayGain = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_AdditionalField = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_FirstLineDark = new System.Windows.Forms.NumericUpDown();
            this.checkBox_MultilevelCurrent = new System.Windows.Forms.CheckBox();
            this.label_MultilevelCurrent = new System.Windows.Forms.Label();
            this.label_HighGrayGain = new System.Windows.Forms.Label();
            this.label_AdditionalField = new System.Windows.Forms.Label();
            this.numericUpDown_BlackLine = new System.Windows.Forms.NumericUpDown();
            this.label_BlackLine = new System.Windows.Forms.Label();
            this.numericUpDown_LineShadowTime = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadowTime = new System.Windows.Forms.Label();
            this.label_FirstLineDark = new System.Windows.Forms.Label();
            this.groupBox_PreFilledMode = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ChargingOften = new System.Windows.Forms.NumericUpDown();
            this.label_ChargingOften = new System.Windows.Forms.Label();
            this.numericUpDown_DischargeLen = new System.Windows.Forms.NumericUpDown();
            this.label_DischargeLen = new System.Windows.Forms.Label();
            this.checkBox_BlueOpenDischargeEn = new System.Windows.Forms.CheckBox();
            this.label_PreFilledMode = new System.Windows.Forms.Label();
            this.comboBox_PreFilledMode = new System.Windows.Forms.ComboBox();
            this.checkBox_RedOpenDischargeEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GreenOpenDischargeEn = new System.Windows.Forms.CheckBox();
            this.crystalButton_setDefineValue = new Nova.Control.CrystalButton();
            this.groupBox_CurrentGainSetting = new System.Windows.Forms.GroupBox();
            this.groupBox_WeightConfigSetting = new System.Windows.Forms.GroupBox();
            this.uC_Axs6018Gain1 = new SyveTra.GigabitSystem.ChipAXS6018.UC_Axs6018Gain();
            this.uC_Axs6018CWeight1 = new SyveTra.GigabitSystem.ChipAXS6018.UC_Axs6018CWeight();
            this.panel1.SuspendLayout();
            this.groupBox_GammaSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Contrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBright)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bright)).BeginInit();
            this.groupBox_BasicParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineCP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighGrayGain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdditionalField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlackLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowTime)).BeginInit();
            this.groupBox_PreFilledMode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChargingOften)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLen)).BeginInit();
            this.groupBox_CurrentGainSetting.SuspendLayout();
            this.groupBox_WeightConfigSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.crystalButton_SewndData);
            this.panel1.Controls.Add(this.groupBox_GammaSetting);
            this.panel1.Controls.Add(this.groupBox_BasicParameters);
            this.panel1.Controls.Add(this.groupBox_PreFilledMode);
            this.panel1.Controls.Add(this.crystalButton_setDefineValue);
            this.panel1.Controls.Add(this.groupBox_CurrentGainSetting);
            this.panel1.Controls.Add(this.groupBox_WeightConfigSetting);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(518, 652);
            this.panel1.TabIndex = 0;
            // 
            // crystalButton_SewndData
            // 
            this.crystalButton_SewndData.AutoEllipsis = true;
            this.crystalButton_SewndData.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SewndData.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SewndData.ButtonCornorRadius = 5;
            this.crystalButton_SewndData.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SewndData.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SewndData.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SewndData.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SewndData.IsButtonFoucs = false;
            this.crystalButton_SewndData.Location = new System.Drawing.Point(411, 618);
            this.crystalButton_SewndData.Name = "crystalButton_SewndData";
            this.crystalButton_SewndData.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_SewndData.TabIndex = 214;
            this.crystalButton_SewndData.Text = "发送";
            this.crystalButton_SewndData.Transparency = 50;
            this.crystalButton_SewndData.UseVisualStyleBackColor = false;
            this.crystalButton_SewndData.Click += new System.EventHandler(this.crystalButton_SewndData_Click);
            // 
            // groupBox_GammaSetting
            // 
            this.groupBox_GammaSetting.Controls.Add(this.numericUpDown_Contrast);
            this.groupBox_GammaSetting.Controls.Add(this.label_Contrast);
            this.groupBox_GammaSetting.Controls.Add(this.numericUpDown_BBright);
            this.groupBox_GammaSetting.Controls.Add(this.label_BBright);
            this.groupBox_GammaSetting.Controls.Add(this.numericUpDown_GBright);
            this.groupBox_GammaSetting.Controls.Add(this.label_GBright);
            this.groupBox_GammaSetting.Controls.Add(this.numericUpDown_RBright);
            this.groupBox_GammaSetting.Controls.Add(this.label_RBright);
            this.groupBox_GammaSetting.Controls.Add(this.numericUpDown_bright);
            this.groupBox_GammaSetting.Controls.Add(this.label_bright);
            this.groupBox_GammaSetting.Location = new System.Drawing.Point(261, 239);
            this.groupBox_GammaSetting.Name = "groupBox_GammaSetting";
            this.groupBox_GammaSetting.Size = new System.Drawing.Size(238, 225);
            this.groupBox_GammaSetting.TabIndex = 213;
            this.groupBox_GammaSetting.TabStop = false;
            this.groupBox_GammaSetting.Text = "Gamma参数";
            // 
            // numericUpDown_Contrast
            // 
            this.numericUpDown_Contrast.Location = new System.Drawing.Point(120, 61);
            this.numericUpDown_Contrast.Name = "numericUpDown_Contrast";
            this.numericUpDown_Contrast.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_Contrast.TabIndex = 212;
            // 
            // label_Contrast
            // 
            this.label_Contrast.AutoEllipsis = true;
            this.label_Contrast.Location = new System.Drawing.Point(11, 65);
            this.label_Contrast.Name = "label_Contrast";
            this.label_Contrast.Size = new System.Drawing.Size(97, 16);
            this.label_Contrast.TabIndex = 211;
            this.label_Contrast.Text = "对比度：";
            // 
            // numericUpDown_BBright
            // 
            this.numericUpDown_BBright.Location = new System.Drawing.Point(120, 148);
            this.numericUpDown_BBright.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BBright.Name = "numericUpDown_BBright";
            this.numericUpDown_BBright.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BBright.TabIndex = 210;
            // 
            // label_BBright
            // 
            this.label_BBright.AutoEllipsis = true;
            this.label_BBright.Location = new System.Drawing.Point(11, 152);
            this.label_BBright.Name = "label_BBright";
            this.label_BBright.Size = new System.Drawing.Size(97, 16);
            this.label_BBright.TabIndex = 209;
            this.label_BBright.Text = "Gamma分量蓝：";
            // 
            // numericUpDown_GBright
            // 
            this.numericUpDown_GBright.Location = new System.Drawing.Point(120, 120);
            this.numericUpDown_GBright.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GBright.Name = "numericUpDown_GBright";
            this.numericUpDown_GBright.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_GBright.TabIndex = 208;
            // 
            // label_GBright
            // 
            this.label_GBright.AutoEllipsis = true;
            this.label_GBright.Location = new System.Drawing.Point(11, 124);
            this.label_GBright.Name = "label_GBright";
            this.label_GBright.Size = new System.Drawing.Size(97, 16);
            this.label_GBright.TabIndex = 207;
            this.label_GBright.Text = "Gamma分量绿：";
            // 
            // numericUpDown_RBright
            // 
            this.numericUpDown_RBright.Location = new System.Drawing.Point(120, 90);
            this.numericUpDown_RBright.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_RBright.Name = "numericUpDown_RBright";
            this.numericUpDown_RBright.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_RBright.TabIndex = 206;
            // 
            // label_RBright
            // 
            this.label_RBright.AutoEllipsis = true;
            this.label_RBright.Location = new System.Drawing.Point(11, 94);
            this.label_RBright.Name = "label_RBright";
            this.label_RBright.Size = new System.Drawing.Size(97, 16);
            this.label_RBright.TabIndex = 205;
            this.label_RBright.Text = "Gamma分量红：";
            // 
            // numericUpDown_bright
            // 
            this.numericUpDown_bright.Location = new System.Drawing.Point(120, 31);
            this.numericUpDown_bright.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_bright.Name = "numericUpDown_bright";
            this.numericUpDown_bright.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_bright.TabIndex = 204;
            // 
            // label_bright
            // 
            this.label_bright.AutoEllipsis = true;
            this.label_bright.Location = new System.Drawing.Point(11, 35);
            this.label_bright.Name = "label_bright";
            this.label_bright.Size = new System.Drawing.Size(97, 16);
            this.label_bright.TabIndex = 203;
            this.label_bright.Text = "全局Gamma系数：";
            // 
            // groupBox_BasicParameters
            // 
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_ctrlEndPoint);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_lineCP);
            this.groupBox_BasicParameters.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_BasicParameters.Controls.Add(this.label_lineCP);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_HighGrayGain);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_AdditionalField);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_FirstLineDark);
            this.groupBox_BasicParameters.Controls.Add(this.checkBox_MultilevelCurrent);
            this.groupBox_BasicParameters.Controls.Add(this.label_MultilevelCurrent);
            this.groupBox_BasicParameters.Controls.Add(this.label_HighGrayGain);
            this.groupBox_BasicParameters.Controls.Add(this.label_AdditionalField);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_BlackLine);
            this.groupBox_BasicParameters.Controls.Add(this.label_BlackLine);
            this.groupBox_BasicParameters.Controls.Add(this.numericUpDown_LineShadowTime);
            this.groupBox_BasicParameters.Controls.Add(this.label_LineShadowTime);
            this.groupBox_BasicParameters.Controls.Add(this.label_FirstLineDark);
            this.groupBox_BasicParameters.Location = new System.Drawing.Point(9, 4);
            this.groupBox_BasicParameters.Name = "groupBox_BasicParameters";
            this.groupBox_BasicParameters.Size = new System.Drawing.Size(245, 229);
            this.groupBox_BasicParameters.TabIndex = 212;
            this.groupBox_BasicParameters.TabStop = false;
            this.groupBox_BasicParameters.Text = "基本参数";
            // 
            // numericUpDown_ctrlEndPoint
            // 
            this.numericUpDown_ctrlEndPoint.Location = new System.Drawing.Point(140, 202);
            this.numericUpDown_ctrlEndPoint.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ctrlEndPoint.Name = "numericUpDown_ctrlEndPoint";
            this.numericUpDown_ctrlEndPoint.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_ctrlEndPoint.TabIndex = 215;
            // 
            // numericUpDown_lineCP
            // 
            this.numericUpDown_lineCP.Location = new System.Drawing.Point(140, 175);
            this.numericUpDown_lineCP.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_lineCP.Name = "numericUpDown_lineCP";
            this.numericUpDown_lineCP.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_lineCP.TabIndex = 214;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(6, 204);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(125, 16);
            this.label_ctrlEndPoint.TabIndex = 213;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻：";
            // 
            // label_lineCP
            // 
            this.label_lineCP.AutoEllipsis = true;
            this.label_lineCP.Location = new System.Drawing.Point(6, 179);
            this.label_lineCP.Name = "label_lineCP";
            this.label_lineCP.Size = new System.Drawing.Size(125, 16);
            this.label_lineCP.TabIndex = 212;
            this.label_lineCP.Text = "换行时刻：";
            // 
            // numericUpDown_HighGrayGain
            // 
            this.numericUpDown_HighGrayGain.Location = new System.Drawing.Point(140, 124);
            this.numericUpDown_HighGrayGain.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_HighGrayGain.Name = "numericUpDown_HighGrayGain";
            this.numericUpDown_HighGrayGain.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_HighGrayGain.TabIndex = 211;
            // 
            // numericUpDown_AdditionalField
            // 
            this.numericUpDown_AdditionalField.Location = new System.Drawing.Point(140, 97);
            this.numericUpDown_AdditionalField.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_AdditionalField.Name = "numericUpDown_AdditionalField";
            this.numericUpDown_AdditionalField.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_AdditionalField.TabIndex = 210;
            // 
            // numericUpDown_FirstLineDark
            // 
            this.numericUpDown_FirstLineDark.Location = new System.Drawing.Point(140, 16);
            this.numericUpDown_FirstLineDark.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_FirstLineDark.Name = "numericUpDown_FirstLineDark";
            this.numericUpDown_FirstLineDark.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_FirstLineDark.TabIndex = 209;
            // 
            // checkBox_MultilevelCurrent
            // 
            this.checkBox_MultilevelCurrent.AutoSize = true;
            this.checkBox_MultilevelCurrent.Location = new System.Drawing.Point(140, 151);
            this.checkBox_MultilevelCurrent.Name = "checkBox_MultilevelCurrent";
            this.checkBox_MultilevelCurrent.Size = new System.Drawing.Size(42, 16);
            this.checkBox_MultilevelCurrent.TabIndex = 208;
            this.checkBox_MultilevelCurrent.Text = "   ";
            this.checkBox_MultilevelCurrent.UseVisualStyleBackColor = true;
            // 
            // label_MultilevelCurrent
            // 
            this.label_MultilevelCurrent.AutoEllipsis = true;
            this.label_MultilevelCurrent.Location = new System.Drawing.Point(6, 151);
            this.label_MultilevelCurrent.Name = "label_MultilevelCurrent";
            this.label_MultilevelCurrent.Size = new System.Drawing.Size(125, 16);
            this.label_MultilevelCurrent.TabIndex = 207;
            this.label_MultilevelCurrent.Text = "多级电流：";
            // 
            // label_HighGrayGain
            // 
            this.label_HighGrayGain.AutoEllipsis = true;
            this.label_HighGrayGain.Location = new System.Drawing.Point(6, 126);
            this.label_HighGrayGain.Name = "label_HighGrayGain";
            this.label_HighGrayGain.Size = new System.Drawing.Size(125, 16);
            this.label_HighGrayGain.TabIndex = 205;
            this.label_HighGrayGain.Text = "高灰电流增益：";
            // 
            // label_AdditionalField
            // 
            this.label_AdditionalField.AutoEllipsis = true;
            this.label_AdditionalField.Location = new System.Drawing.Point(6, 101);
            this.label_AdditionalField.Name = "label_AdditionalField";
            this.label_AdditionalField.Size = new System.Drawing.Size(125, 16);
            this.label_AdditionalField.TabIndex = 203;
            this.label_AdditionalField.Text = "附加场数：";
            // 
            // numericUpDown_BlackLine
            // 
            this.numericUpDown_BlackLine.Location = new System.Drawing.Point(140, 70);
            this.numericUpDown_BlackLine.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_BlackLine.Name = "numericUpDown_BlackLine";
            this.numericUpDown_BlackLine.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_BlackLine.TabIndex = 202;
            // 
            // label_BlackLine
            // 
            this.label_BlackLine.AutoEllipsis = true;
            this.label_BlackLine.Location = new System.Drawing.Point(6, 74);
            this.label_BlackLine.Name = "label_BlackLine";
            this.label_BlackLine.Size = new System.Drawing.Size(125, 16);
            this.label_BlackLine.TabIndex = 201;
            this.label_BlackLine.Text = "行间黑场：";
            // 
            // numericUpDown_LineShadowTime
            // 
            this.numericUpDown_LineShadowTime.Location = new System.Drawing.Point(140, 43);
            this.numericUpDown_LineShadowTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LineShadowTime.Name = "numericUpDown_LineShadowTime";
            this.numericUpDown_LineShadowTime.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_LineShadowTime.TabIndex = 200;
            // 
            // label_LineShadowTime
            // 
            this.label_LineShadowTime.AutoEllipsis = true;
            this.label_LineShadowTime.Location = new System.Drawing.Point(6, 45);
            this.label_LineShadowTime.Name = "label_LineShadowTime";
            this.label_LineShadowTime.Size = new System.Drawing.Size(125, 16);
            this.label_LineShadowTime.TabIndex = 185;
            this.label_LineShadowTime.Text = "行消影时间：";
            // 
            // label_FirstLineDark
            // 
            this.label_FirstLineDark.AutoEllipsis = true;
            this.label_FirstLineDark.Location = new System.Drawing.Point(6, 19);
            this.label_FirstLineDark.Name = "label_FirstLineDark";
            this.label_FirstLineDark.Size = new System.Drawing.Size(125, 16);
            this.label_FirstLineDark.TabIndex = 183;
            this.label_FirstLineDark.Text = "首行偏暗：";
            // 
            // groupBox_PreFilledMode
            // 
            this.groupBox_PreFilledMode.Controls.Add(this.numericUpDown_ChargingOften);
            this.groupBox_PreFilledMode.Controls.Add(this.label_ChargingOften);
            this.groupBox_PreFilledMode.Controls.Add(this.numericUpDown_DischargeLen);
            this.groupBox_PreFilledMode.Controls.Add(this.label_DischargeLen);
            this.groupBox_PreFilledMode.Controls.Add(this.checkBox_BlueOpenDischargeEn);
            this.groupBox_PreFilledMode.Controls.Add(this.label_PreFilledMode);
            this.groupBox_PreFilledMode.Controls.Add(this.comboBox_PreFilledMode);
            this.groupBox_PreFilledMode.Controls.Add(this.checkBox_RedOpenDischargeEn);
            this.groupBox_PreFilledMode.Controls.Add(this.checkBox_GreenOpenDischargeEn);
            this.groupBox_PreFilledMode.Location = new System.Drawing.Point(260, 4);
            this.groupBox_PreFilledMode.Name = "groupBox_PreFilledMode";
            this.groupBox_PreFilledMode.Size = new System.Drawing.Size(239, 229);
            this.groupBox_PreFilledMode.TabIndex = 211;
            this.groupBox_PreFilledMode.TabStop = false;
            this.groupBox_PreFilledMode.Text = "预充模式";
            // 
            // numericUpDown_ChargingOften
            // 
            this.numericUpDown_ChargingOften.Location = new System.Drawing.Point(116, 89);
            this.numericUpDown_ChargingOften.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ChargingOften.Name = "numericUpDown_ChargingOften";
            this.numericUpDown_ChargingOften.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_ChargingOften.TabIndex = 199;
            this.numericUpDown_ChargingOften.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // label_ChargingOften
            // 
            this.label_ChargingOften.Location = new System.Drawing.Point(9, 93);
            this.label_ChargingOften.Name = "label_ChargingOften";
            this.label_ChargingOften.Size = new System.Drawing.Size(100, 23);
            this.label_ChargingOften.TabIndex = 198;
            this.label_ChargingOften.Text = "充电时长：";
            // 
            // numericUpDown_DischargeLen
            // 
            this.numericUpDown_DischargeLen.Location = new System.Drawing.Point(116, 55);
            this.numericUpDown_DischargeLen.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numericUpDown_DischargeLen.Name = "numericUpDown_DischargeLen";
            this.numericUpDown_DischargeLen.Size = new System.Drawing.Size(79, 21);
            this.numericUpDown_DischargeLen.TabIndex = 197;
            // 
            // label_DischargeLen
            // 
            this.label_DischargeLen.AutoEllipsis = true;
            this.label_DischargeLen.Location = new System.Drawing.Point(9, 60);
            this.label_DischargeLen.Name = "label_DischargeLen";
            this.label_DischargeLen.Size = new System.Drawing.Size(97, 16);
            this.label_DischargeLen.TabIndex = 196;
            this.label_DischargeLen.Text = "放电时长：";
            // 
            // checkBox_BlueOpenDischargeEn
            // 
            this.checkBox_BlueOpenDischargeEn.AutoSize = true;
            this.checkBox_BlueOpenDischargeEn.Location = new System.Drawing.Point(128, 142);
            this.checkBox_BlueOpenDischargeEn.Name = "checkBox_BlueOpenDischargeEn";
            this.checkBox_BlueOpenDischargeEn.Size = new System.Drawing.Size(36, 16);
            this.checkBox_BlueOpenDischargeEn.TabIndex = 195;
            this.checkBox_BlueOpenDischargeEn.Text = "蓝";
            this.checkBox_BlueOpenDischargeEn.UseVisualStyleBackColor = true;
            // 
            // label_PreFilledMode
            // 
            this.label_PreFilledMode.AutoEllipsis = true;
            this.label_PreFilledMode.Location = new System.Drawing.Point(9, 27);
            this.label_PreFilledMode.Name = "label_PreFilledMode";
            this.label_PreFilledMode.Size = new System.Drawing.Size(97, 16);
            this.label_PreFilledMode.TabIndex = 182;
            this.label_PreFilledMode.Text = "消影充电模式：";
            // 
            // comboBox_PreFilledMode
            // 
            this.comboBox_PreFilledMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PreFilledMode.FormattingEnabled = true;
            this.comboBox_PreFilledMode.Location = new System.Drawing.Point(116, 23);
            this.comboBox_PreFilledMode.Name = "comboBox_PreFilledMode";
            this.comboBox_PreFilledMode.Size = new System.Drawing.Size(79, 20);
            this.comboBox_PreFilledMode.TabIndex = 181;
            // 
            // checkBox_RedOpenDischargeEn
            // 
            this.checkBox_RedOpenDischargeEn.AutoSize = true;
            this.checkBox_RedOpenDischargeEn.Location = new System.Drawing.Point(11, 142);
            this.checkBox_RedOpenDischargeEn.Name = "checkBox_RedOpenDischargeEn";
            this.checkBox_RedOpenDischargeEn.Size = new System.Drawing.Size(36, 16);
            this.checkBox_RedOpenDischargeEn.TabIndex = 193;
            this.checkBox_RedOpenDischargeEn.Text = "红";
            this.checkBox_RedOpenDischargeEn.UseVisualStyleBackColor = true;
            // 
            // checkBox_GreenOpenDischargeEn
            // 
            this.checkBox_GreenOpenDischargeEn.AutoSize = true;
            this.checkBox_GreenOpenDischargeEn.Location = new System.Drawing.Point(70, 142);
            this.checkBox_GreenOpenDischargeEn.Name = "checkBox_GreenOpenDischargeEn";
            this.checkBox_GreenOpenDischargeEn.Size = new System.Drawing.Size(36, 16);
            this.checkBox_GreenOpenDischargeEn.TabIndex = 194;
            this.checkBox_GreenOpenDischargeEn.Text = "绿";
            this.checkBox_GreenOpenDischargeEn.UseVisualStyleBackColor = true;
            // 
            // crystalButton_setDefineValue
            // 
            this.crystalButton_setDefineValue.AutoEllipsis = true;
            this.crystalButton_setDefineValue.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_setDefineValue.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_setDefineValue.ButtonCornorRadius = 5;
            this.crystalButton_setDefineValue.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_setDefineValue.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_setDefineValue.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_setDefineValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_setDefineValue.IsButtonFoucs = false;
            this.crystalButton_setDefineValue.Location = new System.Drawing.Point(296, 618);
            this.crystalButton_setDefineValue.Name = "crystalButton_setDefineValue";
            this.crystalButton_setDefineValue.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_setDefineValue.TabIndex = 209;
            this.crystalButton_setDefineValue.Text = "恢复默认值";
            this.crystalButton_setDefineValue.Transparency = 50;
            this.crystalButton_setDefineValue.UseVisualStyleBackColor = false;
            this.crystalButton_setDefineValue.Click += new System.EventHandler(this.crystalButton_setDefineValue_Click);
            // 
            // groupBox_CurrentGainSetting
            // 
            this.groupBox_CurrentGainSetting.Controls.Add(this.uC_Axs6018Gain1);
            this.groupBox_CurrentGainSetting.Location = new System.Drawing.Point(9, 469);
            this.groupBox_CurrentGainSetting.Name = "groupBox_CurrentGainSetting";
            this.groupBox_CurrentGainSetting.Size = new System.Drawing.Size(490, 142);
            this.groupBox_CurrentGainSetting.TabIndex = 2;
            this.groupBox_CurrentGainSetting.TabStop = false;
            this.groupBox_CurrentGainSetting.Text = "电流配置";
            // 
            // groupBox_WeightConfigSetting
            // 
            this.groupBox_WeightConfigSetting.Controls.Add(this.uC_Axs6018CWeight1);
            this.groupBox_WeightConfigSetting.Location = new System.Drawing.Point(9, 239);
            this.groupBox_WeightConfigSetting.Name = "groupBox_WeightConfigSetting";
            this.groupBox_WeightConfigSetting.Size = new System.Drawing.Size(245, 225);
            this.groupBox_WeightConfigSetting.TabIndex = 1;
            this.groupBox_WeightConfigSetting.TabStop = false;
            this.groupBox_WeightConfigSetting.Text = "权重配置";
            // 
            // uC_Axs6018Gain1
            // 
            this.uC_Axs6018Gain1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uC_Axs6018Gain1.Location = new System.Drawing.Point(3, 17);
            this.uC_Axs6018Gain1.Name = "uC_Axs6018Gain1";
            this.uC_Axs6018Gain1.Size = new System.Drawing.Size(484, 122);
            this.uC_Axs6018Gain1.TabIndex = 0;
            // 
            // uC_Axs6018CWeight1
            // 
            this.uC_Axs6018CWeight1.Location = new System.Drawing.Point(6, 17);
            this.uC_Axs6018CWeight1.Name = "uC_Axs6018CWeight1";
            this.uC_Axs6018CWeight1.Size = new System.Drawing.Size(234, 201);
            this.uC_Axs6018CWeight1.TabIndex = 0;
            // 
            // UC_AXS6018Extend
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panel1);
            this.Name = "UC_AXS6018Extend";
            this.Size = new System.Drawing.Size(518, 657);
            this.panel1.ResumeLayout(false);
            this.groupBox_GammaSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Contrast)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RBright)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_bright)).EndInit();
            this.groupBox_BasicParameters.ResumeLayout(false);
            this.groupBox_BasicParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lineCP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighGrayGain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_AdditionalField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FirstLineDark)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_BlackLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadowTime)).EndInit();
            this.groupBox_PreFilledMode.ResumeLayout(false);
            this.groupBox_PreFilledMode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ChargingOften)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DischargeLen)).EndInit();
            this.groupBox_CurrentGainSetting.ResumeLayout(false);
            this.groupBox_WeightConfigSetting.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox_CurrentGainSetting;
        private System.Windows.Forms.GroupBox groupBox_WeightConfigSetting;
        private Nova.Control.CrystalButton crystalButton_setDefineValue;
        private System.Windows.Forms.Label label_PreFilledMode;
        /// <summary>
        /// DropDownList style allows only the four strings from _strAlgorithm, so its SelectedIndex
        /// is the stored mode value.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_PreFilledMode;
        private System.Windows.Forms.CheckBox checkBox_BlueOpenDischargeEn;
        private System.Windows.Forms.CheckBox checkBox_GreenOpenDischargeEn;
        private System.Windows.Forms.CheckBox checkBox_RedOpenDischargeEn;
        private System.Windows.Forms.GroupBox groupBox_PreFilledMode;
        /// <summary>
        /// Raises WeightValueChangeEvent, which InitComponent connects to SendWeightValueToHW.
        /// </summary>
        private SyveTra.GigabitSystem.ChipAXS6018.UC_Axs6018CWeight uC_Axs6018CWeight1;
        /// <summary>
        /// Holds three gain and three resistor values in red, green, blue order.
        /// </summary>
        private SyveTra.GigabitSystem.ChipAXS6018.UC_Axs6018Gain uC_Axs6018Gain1;
        private System.Windows.Forms.Label label_DischargeLen;
        /// <summary>
        /// Limited to 0 to 15 in the designer.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_DischargeLen;
        private System.Windows.Forms.GroupBox groupBox_BasicParameters;
        /// <summary>
        /// Starts at 6 in the designer, but UpdateUI replaces that once a board is assigned.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ChargingOften;
        private System.Windows.Forms.Label label_ChargingOften;
        private System.Windows.Forms.CheckBox checkBox_MultilevelCurrent;
        private System.Windows.Forms.Label label_MultilevelCurrent;
        private System.Windows.Forms.Label label_HighGrayGain;
        private System.Windows.Forms.Label label_AdditionalField;
        private System.Windows.Forms.NumericUpDown numericUpDown_BlackLine;
        private System.Windows.Forms.Label label_BlackLine;
        private System.Windows.Forms.NumericUpDown numericUpDown_LineShadowTime;
        private System.Windows.Forms.Label label_LineShadowTime;
        private System.Windows.Forms.Label label_FirstLineDark;
        /// <summary>
        /// Limited to 0 to 15, like the additional field count below.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_HighGrayGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_AdditionalField;
        /// <summary>
        /// Limited to 0 to 31.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_FirstLineDark;
        private System.Windows.Forms.GroupBox groupBox_GammaSetting;
        /// <summary>
        /// No Maximum is set, so it allows 0 to 100.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_Contrast;
        private System.Windows.Forms.Label label_Contrast;
        private System.Windows.Forms.NumericUpDown numericUpDown_BBright;
        private System.Windows.Forms.Label label_BBright;
        private System.Windows.Forms.NumericUpDown numericUpDown_GBright;
        private System.Windows.Forms.Label label_GBright;
        private System.Windows.Forms.NumericUpDown numericUpDown_RBright;
        private System.Windows.Forms.Label label_RBright;
        private System.Windows.Forms.NumericUpDown numericUpDown_bright;
        private System.Windows.Forms.Label label_bright;
        /// <summary>
        /// Connected to crystalButton_SewndData_Click, which sends the gamma tables and all six
        /// register groups.
        /// </summary>
        private Nova.Control.CrystalButton crystalButton_SewndData;
        /// <summary>
        /// The end point and line change controls both allow 0 to 255.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_ctrlEndPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_lineCP;
        private System.Windows.Forms.Label label_ctrlEndPoint;
        private System.Windows.Forms.Label label_lineCP;

        #endregion
    }
}
