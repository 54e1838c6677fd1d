/*
 * Edits and saves the timing and row-elimination parameters of a chip on an LED scan board, using
 * a WinForms user control that sits over a ChipLSExtendProperty (_extendProperty) and a
 * ScanBoardProperty (_scanBdProperty). UpdateParamtersUI copies the property values into the
 * controls while the shared _isChange flag is raised, so the change handlers stay inert during
 * that refill. Afterwards each handler passes the user's edit to one of the property's Update*
 * methods and refreshes the derived brightness-efficiency text or the control ranges. The decode
 * type decides which of the three row-elimination columns show and which captions the mode boxes
 * offer, and SetRange applies limits chosen by chip type. SaveParameter first reads the IC number
 * from the first linked port, blocking for up to five seconds. It then copies the derived values,
 * the gamma tables and the chip property into the scan board and writes a gamma text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipCommonData;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.Threading;
using SyveTra.GigabitSystem.HWConfigAccessor;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.LEDConfigAccessor;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// The derived class can extend this control through the virtual hooks SaveParameter,
    /// SaveGammaTable, UpdateUIShowByDecodeType, UpdateUCDataByDecodeType, UpdateCapability and
    /// UpdateParamtersUI. Both _extendProperty and _scanBdProperty must be set before
    /// UpdateParamtersUI or SaveParameter run. SaveParameter checks only _extendProperty for null,
    /// so a null _scanBdProperty throws there.
    /// </summary>
    public class UC_Capability_ChipLS : UC_Capability_Base
    {
        /// <summary>
        /// These separators make up the gamma file format that SaveGammaTable writes: the gamma
        /// value ends with '*', the four range fields end with '#', and the table entries are
        /// joined by ','.
        /// </summary>
        public static char GAMMADIVIDE = '*';
        public static char GAMMARANGEDIVIDE = '#';
        public static char GAMMATABLEDIVIDE = ',';
        /// <summary>
        /// _scanBdProperty is the scan-board model that SaveParameter, GetDataToScanBP and
        /// UpdateParamtersUI write into, and its decode type drives which controls are visible.
        /// </summary>
        public ClockAndPhaseValue _clkAndPhase;
        public ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// _senderProperty is only tested for null, in the shift-clock handler, which pushes values
        /// to the scan board only when it is set.
        /// </summary>
        public SenderProperty _senderProperty = null;

        public ChipInfoBase _chipInfo = null;
        /// <summary>
        /// Raised while code writes values into the controls. Every value handler except the
        /// pulse-modify checkbox returns early while it is set, so programmatic updates are not
        /// sent back into _extendProperty.
        /// </summary>
        public bool _isChange = false;
        /// <summary>
        /// Read only by textBox_moveStepLength_TextChanged, which ignores edits while it is true.
        /// The shift-clock handler leaves it true after its scan-board push.
        /// </summary>
        public bool _isIntialUI = false;
        /// <summary>
        /// The chip model that every handler edits; SaveParameter copies it into the scan board's
        /// chip property.
        /// </summary>
        public ChipLSExtendProperty _extendProperty = null;
        /// <summary>
        /// Holds the captions used by all three row-elimination mode boxes, in order. The position
        /// of a caption is the index sent to UpdateRowEliminateMode, so the order is the encoding.
        /// UpdateUCDataByDecodeType replaces this array for each decode type.
        /// </summary>
        public string[] _rowEliminateMode = { "关闭", "默认", "增强", "最强" };

        #region UC_Capability_ChipLS
        public UC_Capability_ChipLS()
        {
            InitializeComponent();

            // Double buffering reduces flicker when the many labels and boxes are repainted or
            // moved together.
            this.DoubleBuffered = true;
        }

        #endregion

        #region 保存
        /// <summary>
        /// Order matters here. The scan type and port phase are set first, then the IC read, then
        /// UpdateParamaters(true), then the scan-board push, and the gamma output comes last
        /// because it reads values produced by the earlier steps. Returns without doing anything
        /// when no extend property is attached.
        /// </summary>
        public virtual void SaveParameter()
        {
            if (_extendProperty == null)
            {
                return;
            }
            // The scan type and the physical data group count come from the scan board so the
            // property recomputes with the board's current module layout.
            _extendProperty.ScanType = (int)_scanBdProperty.StandardLedModuleProp.ScanType;
            _extendProperty.UpdateNovaPortPhase(_scanBdProperty.PhysicalDataGroupNum);
            // Both the board's shift-unit count and the property's shift length start at
            // points-per-driver. GetDataToScanBP later sets ShiftUnitNum again from ShiftLenth, in
            // case UpdateParamaters changed it.
            _scanBdProperty.ShiftUnitNum = _scanBdProperty.PointNumberPerDriver;
            _extendProperty.ShiftLenth = _scanBdProperty.PointNumberPerDriver;
            // This blocks for up to five seconds while the IC number is read, and the save goes on
            // whether the read succeeded or timed out.
            GetLS99xxChipIP();
            _extendProperty.UpdateParamaters(true);
            GetDataToScanBP();
            
            // The scan board's chip property is cast with 'as', so CopyTo receives null if that
            // object is some other type.
            _extendProperty.CopyTo(_scanBdProperty.ChipPropey as ChipLSExtendProperty);
            // The computed gamma table is copied only when GammaValue is neither 255 nor 254. For
            // those two values the board's colour tables are left unchanged, but the gamma file is
            // still written below.
            if (_scanBdProperty.GammaValue != 255 && _scanBdProperty.GammaValue !=254)
            {
                if (_extendProperty.GammaTable.Length > Constants.GamaDataLength)
                {
                    // A long table is split with a chunk size of 512. If that gives three lists,
                    // they feed red, green and blue in that order; for example, a table split into
                    // three lists fills red from the first, green from the second and blue from
                    // the third.
                    List<List<Byte>> comList = _extendProperty.GammaTable.SplitEnumerable(512);
                    // With any count other than three, the first list is copied into all three
                    // colour tables. The copy length is always the first list's count.
                    bool IsThreeMoudle = comList.Count == 3;
                    Array.Copy(comList[0].ToArray(), 0, _scanBdProperty.RedGammaTable, 0, comList[0].Count);
                    Array.Copy(comList[IsThreeMoudle ? 1 : 0].ToArray(), 0, _scanBdProperty.GreenGammaTable, 0, comList[0].Count);
                    Array.Copy(comList[IsThreeMoudle ? 2 : 0].ToArray(), 0, _scanBdProperty.BlueGammaTable, 0, comList[0].Count);
                }
                else
                {
                    // A short table goes only into the red table, starting at index 0, and the
                    // green and blue tables are left as they were.
                    Array.Copy(_extendProperty.GammaTable, 0, _scanBdProperty.RedGammaTable, 0, _extendProperty.GammaTable.Length);
                }
            }
            SaveGammaTable();
        }
        #endregion
        #region 文件夹
        /// <summary>
        /// Writes a fixed-name gamma file in the config folder. The file is rebuilt from GammaValue
        /// and the property's start, shift and maximum values, whatever happened to the board
        /// tables in SaveParameter.
        /// </summary>
        public virtual void SaveGammaTable()
        {
            string strPath = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat";
            // Deleting first means the file holds only what is written below. File.Delete does not
            // throw when the file is absent.
            System.IO.File.Delete(strPath);
            System.Diagnostics.TextWriterTraceListener writer = new System.Diagnostics.TextWriterTraceListener(strPath, "GammaValueFile");
            writer.Flush();
            try
            {
                // GammaValue is stored in tenths, so a stored 28 asks for a curve of 2.8. The last
                // argument is always 0 here.
                int[] gamaTable = _extendProperty.GetNewGammaTable(_scanBdProperty.GammaValue / 10d, _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);
                // The output has the form "gamma*0#255#start#max#v0,v1,...,vn". For example, gamma
                // 28, start 0 and max 100 with a table of 1, 2, 3 gives "28*0#255#0#100#1,2,3".
                writer.Write(_scanBdProperty.GammaValue.ToString() + GAMMADIVIDE);
                writer.Write(0.ToString() + GAMMARANGEDIVIDE);
                writer.Write(255.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_extendProperty.GammaStartValue.ToString() + GAMMARANGEDIVIDE);
                writer.Write(_extendProperty.GammaMaxValue.ToString() + GAMMARANGEDIVIDE);
                if (gamaTable != null)
                {
                    // Every entry but the last is followed by a comma, so the list has no trailing
                    // separator. An empty table would throw on the last-element read, and the
                    // catch closes the writer.
                    for (int i = 0; i < gamaTable.Length - 1; i++)
                    {
                        writer.Write(gamaTable[i].ToString() + GAMMATABLEDIVIDE);
                    }
                    writer.Write(gamaTable[gamaTable.Length - 1].ToString());
                }
                writer.Flush();
                writer.Close();
            }
            catch
            {
                writer.Flush();
                writer.Close();
            }
        }
        #endregion
        #region 译码类型对应
        /// <summary>
        /// Shows or hides the second and third row-elimination columns for the decode type, then
        /// moves each range label so it sits just right of the last visible box in its row. It also
        /// controls the line-noise controls and, for one chip name, hides most parameter controls.
        /// </summary>
        public virtual void UpdateUIShowByDecodeType(DecodeType decodeType)
        {
            switch (decodeType)
            {
                // These three decode types use all three columns. With the designer layout, each
                // limit label moves to 239 + 51 = 290, just past the third box.
                case DecodeType.DS_96_138_194:
                case DecodeType.DS_90_140_190:
                case DecodeType.DS_64:
                    {
                        comboBox_RowEliminateModeTwo.Visible = true;
                        comboBox_RowEliminateModeThree.Visible = true;
                        numericUpDown_RowDownVoltagePointTwo.Visible = true;
                        numericUpDown_RowDownVoltagePointThree.Visible = true;
                        label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(numericUpDown_RowDownVoltagePointThree.Location.X + numericUpDown_RowDownVoltagePointThree.Size.Width, label_RowDownVoltagePointLimit.Location.Y);
                        numericUpDown_RowDownClampTwo.Visible = true;
                        numericUpDown_RowDownClampThree.Visible = true;
                        label_RowDownClampLimit.Location = new System.Drawing.Point(numericUpDown_RowDownClampThree.Location.X + numericUpDown_RowDownClampThree.Size.Width, label_RowDownClampLimit.Location.Y);
                    }
                    break;
                // Here only voltage point two stays visible beside point one. The voltage label
                // takes the third box's slot at X 239, and the clamp label takes the second clamp
                // box's slot at X 182 because both extra clamp boxes are hidden.
                case DecodeType.DS_128_182:
                case DecodeType.DS_192_364:
                    {
                        comboBox_RowEliminateModeTwo.Visible = false;
                        comboBox_RowEliminateModeThree.Visible = false;
                        numericUpDown_RowDownVoltagePointTwo.Visible = true;
                        numericUpDown_RowDownVoltagePointThree.Visible = false;
                        label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(numericUpDown_RowDownVoltagePointThree.Location.X, label_RowDownVoltagePointLimit.Location.Y);
                        numericUpDown_RowDownClampTwo.Visible = false;
                        numericUpDown_RowDownClampThree.Visible = false;
                        label_RowDownClampLimit.Location = new System.Drawing.Point(numericUpDown_RowDownClampTwo.Location.X, label_RowDownClampLimit.Location.Y);
                    }
                    break;
                // Every other decode type shows only column one, so each label moves to 129 + 51 =
                // 180 with the designer layout.
                default:
                    {
                        comboBox_RowEliminateModeTwo.Visible = false;
                        comboBox_RowEliminateModeThree.Visible = false;
                        numericUpDown_RowDownVoltagePointTwo.Visible = false;
                        numericUpDown_RowDownVoltagePointThree.Visible = false;
                        label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(numericUpDown_RowDownVoltagePointOne.Location.X + numericUpDown_RowDownVoltagePointOne.Size.Width, label_RowDownVoltagePointLimit.Location.Y);
                        numericUpDown_RowDownClampTwo.Visible = false;
                        numericUpDown_RowDownClampThree.Visible = false;
                        label_RowDownClampLimit.Location = new System.Drawing.Point(numericUpDown_RowDownClampOne.Location.X + numericUpDown_RowDownClampOne.Size.Width, label_RowDownClampLimit.Location.Y);
                    }
                    break;
            }

            string stChipName = "";
            // For base chip types above 255 the full helper name is used. Otherwise the second
            // '_'-separated part is used, for example "A_B" gives "B", so such names must contain
            // an underscore.
            if ((int)this.ChipType > 255)
            {
                stChipName = ChipTypeHelper.ChipName(_extendProperty.ChipType);
            }
            else
            {
                stChipName = ChipTypeHelper.ChipName(_extendProperty.ChipType).Split('_')[1];
            }

            // The line-noise checkbox, box and label appear only when the chip name is listed in
            // SDKRelation.SetLineNose and the decode type is SM_128, SM_144 or SM_256.
            checkBox_LineNoise.Visible = numericUpDown_LineNoise.Visible = label_LineNoise.Visible = SDKRelation.SetLineNose.Contains(stChipName) && (decodeType == DecodeType.SM_128 || decodeType == DecodeType.SM_144 || decodeType == DecodeType.SM_256);

            // One chip name, compared literally, hides the phase, duty, shift-length and clock
            // controls and both row groups. Nothing in this method makes them visible again.
            if (stChipName.Equals("LS9005"))
            {
                label_Phase.Visible = numericUpDown_Conpensate.Visible = label_ClockPhase1.Visible = crystalButton_Default.Visible = label11.Visible = comboBoxWithTooltip_DutyCycle.Visible = groupBox_RowDecoding.Visible = LineCullingParameters.Visible = label_Duty.Visible = label_moveStepLength.Visible = textBox_moveStepLength.Visible = label_Occupy.Visible = false;
            }
        }
        #endregion
        #region 根据译码类型更新UI
        /// <summary>
        /// Chooses which mode captions the three row-elimination boxes offer for each decode type.
        /// UpdateParamtersUI then fills the boxes from _rowEliminateMode, so this must run before
        /// that fill.
        /// </summary>
        public virtual void UpdateUCDataByDecodeType(DecodeType decodeType)
        {
            int min = 0;
            int max = 7;
            string stCloseCaption;
            // Each caption comes from the language table _hsTable, and the literal is the fallback
            // when the key is missing.
            if (!CustomTransform.GetLanguageString("Close", _hsTable, out stCloseCaption))
            {
                stCloseCaption = "关闭";
            }
            string stDeFaultCaption;
            if (!CustomTransform.GetLanguageString("Default", _hsTable, out stDeFaultCaption))
            {
                stDeFaultCaption = "默认";
            }
            string stEnhancedCaption;
            if (!CustomTransform.GetLanguageString("Ehanced", _hsTable, out stEnhancedCaption))
            {
                stEnhancedCaption = "增强";
            }
            string stMostEnhancedCaption;
            if (!CustomTransform.GetLanguageString("MostEhanced", _hsTable, out stMostEnhancedCaption))
            {
                stMostEnhancedCaption = "最强";
            }
            string stMostDecreaseCaption;
            if (!CustomTransform.GetLanguageString("MostDecrease", _hsTable, out stMostDecreaseCaption))
            {
                stMostDecreaseCaption = "最弱";
            }
            switch (decodeType)
            {
                case DecodeType.DS_160_300:
                    {
                        min = 0;
                        max = 7;
                        // The captions differ in count and order between decode types. For
                        // DS_160_300 index 0 means the default caption and index 1 the enhanced
                        // one, while for SM_96 index 3 is the default caption.
                        _rowEliminateMode = new string[] { stDeFaultCaption, stEnhancedCaption };
                    }
                    break;
                case DecodeType.SM_96:
                    {
                        min = 0;
                        max = 3;
                        _rowEliminateMode = new string[] { stMostDecreaseCaption, stEnhancedCaption, stMostEnhancedCaption, stDeFaultCaption };
                    }
                    break;
                case DecodeType.DS_33_000_390_0:
                case DecodeType.DS_33_000_ExtraClk:
                case DecodeType.DS_Decoding_MBI6033:
                    {
                        min = 0;
                        max = 7;
                        _rowEliminateMode = new string[] { stDeFaultCaption, stEnhancedCaption };
                    }
                    break;
                case DecodeType.DS_320_528:
                    {
                        min = 0;
                        max = 15;
                        // DS_320_528 lists the enhanced caption before the default, which is the
                        // reverse of DS_160_300.
                        _rowEliminateMode = new string[] { stEnhancedCaption, stDeFaultCaption };
                    }
                    break;
                case DecodeType.DS_11209:
                    {
                        min = 0;
                        max = 15;
                        _rowEliminateMode = new string[] { stMostDecreaseCaption, stDeFaultCaption, stEnhancedCaption, stMostEnhancedCaption };
                    }
                    break;
                case DecodeType.DS_6023:
                case DecodeType.DS_6028:
                    {
                        min = 0;
                        max = 63;
                        _rowEliminateMode = new string[] { stMostDecreaseCaption, stDeFaultCaption, stEnhancedCaption, stMostEnhancedCaption };
                    }
                    break;
                case DecodeType.DS_5958:
                case DecodeType.DS_5366:
                case DecodeType.DS_5369:
                case DecodeType.DS_9560:
                    {
                        min = 0;
                        max = 3;
                        _rowEliminateMode = new string[] { stMostDecreaseCaption, stDeFaultCaption, stEnhancedCaption, stMostEnhancedCaption };
                    }
                    break;
                case DecodeType.DS_5806:
                case DecodeType.DS_64:
                    {
                        min = 0;
                        max = 3;
                        _rowEliminateMode = new string[] { stCloseCaption, stDeFaultCaption, stEnhancedCaption, stMostEnhancedCaption };
                    }
                    break;
                // Any decode type not listed gets the four captions close, default, enhanced and
                // strongest, at indices 0 to 3.
                default:
                    {
                        min = 0;
                        max = 7;
                        _rowEliminateMode = new string[] { stCloseCaption, stDeFaultCaption, stEnhancedCaption, stMostEnhancedCaption };
                    }
                    break;

            }
            // The ranges are reapplied because decode-type changes come with a full UI refresh.
            SetRange();
        }
        #endregion 

        #region 将_chipExtendProperty属性赋值给ScanBoardProperty
        /// <summary>
        /// Pushes the values computed by the extend property into the scan-board fields that the
        /// hardware configuration reads, then calls the UpdateCapability hook.
        /// </summary>
        private void GetDataToScanBP()
        {
            _scanBdProperty.RefNumPerVs = _extendProperty.Factor;
            _scanBdProperty.SubFields = _extendProperty.SubFrameNum;
            // These byte casts keep only the low 8 bits in an unchecked context, so a division
            // value of 300 would be stored as 44.
            _scanBdProperty.DclkUnitCycle = (byte)_extendProperty.FrequenceDivsion;
            Byte cByte = (byte)_extendProperty.BitsNum;
            // The same bit count is repeated into all eight sub-field part slots.
            Byte[] arraySF = new byte[] { cByte, cByte, cByte, cByte, cByte, cByte, cByte, cByte };
            _scanBdProperty.SubFieldPart = arraySF;
            _scanBdProperty.ShiftUnitNum = _extendProperty.ShiftLenth;
            // PositiveScan feeds GCLKPhase and NegetiveScan feeds GCLKDuty, both as bytes.
            _scanBdProperty.GCLKPhase=(byte)_extendProperty.PositiveScan;
            _scanBdProperty.GCLKDuty=(byte)_extendProperty.NegetiveScan;
            UpdateCapability();
        }
        #endregion

        #region 更新带载能力
        /// <summary>
        /// Empty hook that runs after every scan-board push, so a derived control can recompute its
        /// load capacity.
        /// </summary>
        public virtual void UpdateCapability()
        {

        }
        #endregion

        #region 扩展芯片发送卡ip
        /// <summary>
        /// Asks for the sender port status on SelectedPortName, then reads the IC number from the
        /// first scan board behind the first linked port. It waits on an AutoResetEvent for at most
        /// five seconds, and returns after that even if no reply came.
        /// </summary>
        private void GetLS99xxChipIP()
        {
            AutoResetEvent autoReset = new AutoResetEvent(false);

            SenderPortLinkStatusAccessor portLinkAccessor = new SenderPortLinkStatusAccessor(ServerProxy);
            // The status callback builds and sends the IC read itself, so the wait below covers
            // both the status query and the IC read.
            Boolean ret = portLinkAccessor.GetSenderPortStatusByCom(SelectedPortName,
                (List<SenderPortStatus> senderPortStatusList) =>
                {
                    Action updataUI = delegate
                    {
                        ScanBoardPosition pos;
                        // The result of FindFirstLinkedPort is not checked. If no port is linked,
                        // the request goes to whatever the freshly made position holds.
                        FindFirstLinkedPort(senderPortStatusList, out pos);

                        string strComName = SelectedPortName;  //通讯的端口名称
                        // The sender, port and scan-board indices are narrowed to byte, byte and
                        // ushort to match the protocol's address fields.
                        byte devIndex = (byte)pos.SenderIndex;  //目标卡的第一级索引号
                        byte portIndex = (byte)pos.PortIndex;  //目标卡的第二级索引号
                        ushort boardCascadeIndex = (ushort)pos.ScanBdIndex; //目标卡的第三级索引号
                        int timeout = CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT;
                        string taskName = "ReadLS99xxChipIP";
                        Nova.Message.Common.CompletePackageRequestEventHandler callback = (object sender, Nova.Message.Common.CompletePackageRequestEventArgs obj) =>
                        {
                            // The IC number is used only when packaging, communication and the ack
                            // code all report success.
                            if (obj.Request.PackResult == Nova.Message.Common.PackageResults.ok
                                && obj.Request.CommResult == Nova.IO.Port.CommResults.OK
                                && obj.Request.AckCode == 0)
                            {
                                // Because ParseICNumber takes this as an out argument, the
                                // starting value is always replaced.
                                int num = 204;
                                if (TGProtocolParser.ParseICNumber((Nova.Message.Common.PackageRequestReadData)obj.Request, out num))
                                {
                                    unsafe
                                    {
                                        int iVersion = 0;
                                        // The parsed IC number and the address of a local int are
                                        // passed to SDK.SetIPVersion. After that, the property
                                        // rebuilds its version list and version from the SDK.
                                        SDK.SetIPVersion(num, &iVersion);
                                        _extendProperty.Get16To16VersionListSelf();
                                        _extendProperty.Get16To16VersionSelf();
                                    }
                                }
                            }
                            // The event is signalled whether or not the read succeeded, so a
                            // failed reply ends the wait at once instead of after five seconds.
                            autoReset.Set();
                        };

                        Nova.Message.Common.PackageRequestReadData request = TGProtocolParser.ReadICNumber(strComName, devIndex, portIndex, boardCascadeIndex, timeout, taskName, null, callback);
                        ServerProxy.SendRequestReadData(request);
                    };
                    updataUI();
                }
            );
            // The five-second timeout bounds how long SaveParameter stays blocked when no reply or
            // no status callback arrives.
            autoReset.WaitOne(5000);
        }
        #endregion

        #region FindFirstLinkedPort
        /// <summary>
        /// Scans senders in list order and each sender's links by index, and returns the first link
        /// marked true. For example, a first sender whose links are [false, true] gives port 1 on
        /// that sender. The scan-board index is always 0, and the method returns false with a
        /// default position when no link is up.
        /// </summary>
        private bool FindFirstLinkedPort(List<SyveTra.GigabitSystem.HWConfigAccessor.SenderPortStatus> sendPortStatus, out SyveTra.GigabitSystem.Common.ScanBoardPosition scanBoardInfo)
        {
            scanBoardInfo = new SyveTra.GigabitSystem.Common.ScanBoardPosition();
            foreach (SenderPortStatus portStatus in sendPortStatus)
            {
                for (int i = 0; i < portStatus.LinkList.Count; i++)
                {
                    if (portStatus.LinkList[i])
                    {
                        scanBoardInfo.SenderIndex = portStatus.SenderIndex;
                        scanBoardInfo.PortIndex = i;
                        scanBoardInfo.ScanBdIndex = 0;
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Event Reactions
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // During a programmatic refill, when _isChange is set, the selection is not sent to
            // UpdateShiftClock. Instead, if all three properties are attached, the current derived
            // values are pushed to the scan board. The flags are cleared for the push and both set
            // to true afterwards.
            if (_isChange || _extendProperty == null)
            {
                if (_extendProperty != null && _scanBdProperty != null && _senderProperty != null)
                {
                    _isChange = false;
                    _isIntialUI = false;

                    GetDataToScanBP();

                    _isChange = true;
                    _isIntialUI = true;
                }
                return;
            }
            // The item is a "0.00" string built by UpdateParamtersUI, so it parses back to the
            // listed clock. A zero result means the property accepted the clock, and the whole UI
            // is then rebuilt from it.
            int ret = _extendProperty.UpdateShiftClock(Convert.ToDouble(comboBox_ShiftClock.SelectedItem));
            if (ret == 0)
            {
                UpdateParamtersUI();
            }
        }


        /// <summary>
        /// Sends the phase compensation value straight to UpdateClockPhase.
        /// </summary>
        private void numericUpDown_Conpensate_ValueChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }
            int val = (int)numericUpDown_Conpensate.Value;
            _extendProperty.UpdateClockPhase(val);
        }

        private void crystalButton_Default_Click(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }
            // The default phase is written into the box. That box's own handler then forwards it,
            // unless _isChange is set.
            int def = _extendProperty.GetDefaultPhase9929Self();
            SetNumericUpDownControlValue(numericUpDown_Conpensate, def);

        }

        /// <summary>
        /// The selected index is sent as is, so the duty list order must match the property's
        /// DutyRationList.
        /// </summary>
        private void comboBoxWithTooltip_DutyCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int idx = comboBoxWithTooltip_DutyCycle.SelectedIndex;
            _extendProperty.UpdateDutyRation(idx);
        }

        private void comboBox_MaxRefresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null)
            {
                return;
            }
            int maxRefVal = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
            // The refresh rate is applied only when it differs from the stored rate, and the
            // efficiency text follows. The default DeltaK is recomputed on every user selection.
            if (maxRefVal != _extendProperty.MaxRefreshRate)
            {
                _extendProperty.UpdateMaxRefresh(maxRefVal);
                textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
            }
            _extendProperty.GetDefaultDeltaK9929Self();
        }

        /// <summary>
        /// Only shows or hides the pulse panel and does not look at _isChange, so it also runs
        /// during refills.
        /// </summary>
        private void checkBox_PulseModify_CheckedChanged(object sender, EventArgs e)
        {
            this.panel_PulseModify.Visible = this.checkBox_PulseModify.Checked;
        }

        /// <summary>
        /// A new minimum pulse width changes brightness efficiency, so the read-only text is
        /// refreshed right after.
        /// </summary>
        private void numericUpDown_minPulse_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int m = (int)numericUpDown_minPulse.Value;
            _extendProperty.UpdateMinPlus(m);
            textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
        }

        /// <summary>
        /// Changing the OE high level can shift the shadow points and the minimum width inside the
        /// property, so those boxes are rewritten from the property and their ranges reapplied.
        /// </summary>
        private void numericUpDown_OEHiLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int level = (int)numericUpDown_OEHiLevel.Value;
            _extendProperty.UpdateOEHiLevel(level);
            textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ShadowThree, _extendProperty.ShadowThree);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_shadow, _extendProperty.ShadowZone);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineShadow, _extendProperty.RowShadow);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_minPulse, _extendProperty.MinWidth);
            SetRange();
        }

        /// <summary>
        /// Mirrors the OE high-level handler for the low level, with the same refresh of the
        /// shadow, minimum-pulse and range values.
        /// </summary>
        private void numericUpDown_OELoLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int level = (int)numericUpDown_OELoLevel.Value;
            _extendProperty.UpdateOELoLevel(level);
            textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_ShadowThree, _extendProperty.ShadowThree);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_shadow, _extendProperty.ShadowZone);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_LineShadow, _extendProperty.RowShadow);
            ExtendFunction.SetNumericUpDownControlValueEx(numericUpDown_minPulse, _extendProperty.MinWidth);
            SetRange();
        }

        private void SetminPulseLimit1(int valHight, int valLow)
        {
            this.label_LineShadowLimit.Text = "( >=" + (valHight + valLow).ToString() + ")";
            this.label_ShadowThreeArange.Text = String.Format("( >={0})", valHight + valLow);
            this.label_shadowArange.Text = "( >=" + (valHight + valLow).ToString() + ")";
            this.label_minPulseL.Text = String.Format("({0}~63)", valLow);
            this.numericUpDown_LineShadow.Minimum = valHight + valLow;
            this.numericUpDown_ShadowThree.Minimum = valHight + valLow;
            this.numericUpDown_shadow.Minimum = valHight + valLow;
            this.numericUpDown_minPulse.Minimum = valLow;
        }

        /// <summary>
        /// Empty text is ignored, and non-numeric text is replaced by "64". Setting Text raises
        /// this handler again, and 64 then passes the check: 64 is at least 16 and 64 % 16 is 0.
        /// </summary>
        protected void textBox_moveStepLength_TextChanged(object sender, EventArgs e)
        {
            if (_isChange || _extendProperty == null || _isIntialUI)
            {
                return;
            }
            if (this.textBox_moveStepLength.Text == "" )
            {
                return;

            }
            int parsedStepLength;
            // The earlier guards also keep this handler idle while _isIntialUI is true.
            if (!int.TryParse(this.textBox_moveStepLength.Text, out parsedStepLength))
            {
                this.textBox_moveStepLength.Text = "64";
            }
            else
            {
                int  i = Convert.ToInt32(this.textBox_moveStepLength.Text);
                // Only a whole multiple of 16 that is at least 16 is applied. For example, 48 is
                // applied, while 40 leaves a remainder of 8, is not applied, and the box is reset
                // by UpdateParamtersUI to the stored ShiftLenth.
                if ((i >= 16) && ((i % 0x10) == 0))
                {

                    int ret = _extendProperty.UpdateShiftLength(Convert.ToInt32(this.textBox_moveStepLength.Text));
                    _extendProperty.GetMCupSelf();
                    // A non-zero result from UpdateShiftLength raises a warning and returns before
                    // the UI refresh. GetMCupSelf has already run by then.
                    if (ret != 0)
                    {
                        string strMsg = "移位时钟太小，请提高移位时钟！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strMsg, "", MessageBoxButtons.OK,
                            MessageBoxIconType.Warning);
                        return;
                    }
                }
                UpdateParamtersUI();

            }
        }

        /// <summary>
        /// Row shadow, shadow three and shadow zone each change brightness efficiency, so all three
        /// handlers refresh the efficiency text after their update.
        /// </summary>
        private void numericUpDown_LineShadow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int level = (int)numericUpDown_LineShadow.Value;
            _extendProperty.UpdateRowShadow(level);
            textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
        }

        private void numericUpDown_ShadowThree_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int level = (int)numericUpDown_ShadowThree.Value;
            _extendProperty.UpdateShadowThree(level);
            textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
        }

        private void numericUpDown_shadow_ValueChanged(object sender, EventArgs e)
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int level = (int)numericUpDown_shadow.Value;
            _extendProperty.UpdateShadowZone(level);
            textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
        }

        /// <summary>
        /// The three mode boxes share one setter, so changing any one of them sends all three
        /// indices together.
        /// </summary>
        private void comboBox_RowEliminateModeOne_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
        }

        private void comboBox_RowEliminateModeTwo_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
        }

        private void comboBox_RowEliminateModeThree_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRowEliminateMode();
        }

        /// <summary>
        /// Sends the three selected indices together. A hidden box still passes its own index.
        /// </summary>
        private void SetRowEliminateMode()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int rowEliminateModeOne = comboBox_RowEliminateModeOne.SelectedIndex;
            int rowEliminateModeTwo = comboBox_RowEliminateModeTwo.SelectedIndex;
            int rowEliminateModeThree = comboBox_RowEliminateModeThree.SelectedIndex;
            _extendProperty.UpdateRowEliminateMode(rowEliminateModeOne ,rowEliminateModeTwo,rowEliminateModeThree);

        }

        private void numericUpDown_RowDownVoltagePointOne_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
        }

        private void numericUpDown_RowDownVoltagePointTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
        }

        private void numericUpDown_RowDownVoltagePointThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownVoltagePoint();
        }

        /// <summary>
        /// Sends all three row-down voltage points at once, whichever box changed, so the property
        /// always gets a consistent set.
        /// </summary>
        private void SetRowDownVoltagePoint()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int rowDownVoltagePointOne = (int)numericUpDown_RowDownVoltagePointOne.Value;
            int rowDownVoltagePointTwo = (int)numericUpDown_RowDownVoltagePointTwo.Value;
            int rowDownVoltagePointThree = (int)numericUpDown_RowDownVoltagePointThree.Value;
            _extendProperty.UpdateRowDownVoltagePoint(rowDownVoltagePointOne, rowDownVoltagePointTwo, rowDownVoltagePointThree);
        }

        private void numericUpDown_RowDownClampOne_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
        }

        private void numericUpDown_RowDownClampTwo_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
        }

        private void numericUpDown_RowDownClampThree_ValueChanged(object sender, EventArgs e)
        {
            SetRowDownClamp();
        }

        /// <summary>
        /// Sends all three row-down clamp points at once, the same way as the voltage points.
        /// </summary>
        private void SetRowDownClamp()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int rowDownVoltageClampPointOne = (int)numericUpDown_RowDownClampOne.Value;
            int rowDownVoltageClampPointTwo = (int)numericUpDown_RowDownClampTwo.Value;
            int rowDownVoltageClampPointThree = (int)numericUpDown_RowDownClampThree.Value;
            _extendProperty.UpdateRowDownVoltageClampPoint(rowDownVoltageClampPointOne, rowDownVoltageClampPointTwo, rowDownVoltageClampPointThree);
        }
        #endregion

        /// <summary>
        /// Rebuilds every control from _extendProperty and copies the derived sub-field, refresh
        /// and clock values to the scan board first. _isChange stays set throughout, so the
        /// ValueChanged and SelectedIndexChanged events raised by these writes do not send anything
        /// back to the property.
        /// </summary>
        public virtual void UpdateParamtersUI()
        {
            try
            {

                _isChange = true;
                if (_scanBdProperty != null && _extendProperty != null)
                {
                    // The scan board gets the same derived values as GetDataToScanBP, except the
                    // clock division and shift unit, and without calling UpdateCapability.
                    _scanBdProperty.SubFields = _extendProperty.SubFrameNum;
                    Byte cByte = (byte)_extendProperty.BitsNum;
                    Byte[] arraySF = new byte[] { cByte, cByte, cByte, cByte, cByte, cByte, cByte, cByte };
                    _scanBdProperty.SubFieldPart = arraySF;
                    _scanBdProperty.RefNumPerVs = _extendProperty.Factor;
                    _scanBdProperty.GCLKPhase = (byte)_extendProperty.PositiveScan;
                    _scanBdProperty.GCLKDuty = (byte)_extendProperty.NegetiveScan;
                    // Visibility is set before the captions so that the decode type shapes both
                    // the layout and the caption array used below.
                    UpdateUIShowByDecodeType(_scanBdProperty.StandardLedModuleProp.DecType);
                    UpdateUCDataByDecodeType(_scanBdProperty.StandardLedModuleProp.DecType);
                    textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
                    SetNumericUpDownControlValue(numericUpDown_Conpensate, _extendProperty.ClockPhase);
                    textBox_moveStepLength.Text = _extendProperty.ShiftLenth.ToString();
                    //comboBox_ShiftClock
                    comboBox_ShiftClock.Items.Clear();
                    // sel counts the list entries before the one whose "0.00" text matches
                    // ShiftClock. For example, with a list of 10, 12.5 and 15, a clock of 12.5
                    // gives 1, while 20 matches nothing and ends at 3.
                    int sel = 0;
                    foreach (double val in _extendProperty.ShiftClockList)
                    {
                        comboBox_ShiftClock.Items.Add(val.ToString("0.00"));

                    }
                    foreach (double val in _extendProperty.ShiftClockList)
                    {
                        string strVal = val.ToString("0.00");
                        if (strVal != _extendProperty.ShiftClock.ToString("0.00"))
                        {
                            sel++;
                        }
                        else
                        {
                            break;
                        }

                    }
                    if (comboBox_ShiftClock.Items.Count > 0)
                    {
                        // When nothing matched, sel equals the count, so the last clock is
                        // selected instead, for example index 2 for the three-item list. Setting
                        // the index raises the shift-clock handler, which does the guarded
                        // scan-board push.
                        if (sel == _extendProperty.ShiftClockList.Count)
                        {
                            comboBox_ShiftClock.SelectedIndex = sel - 1;
                        }
                        else
                        {
                            comboBox_ShiftClock.SelectedIndex = sel;
                        }
                    }
                    //comboBoxWithTooltip_DutyCycle
                    comboBoxWithTooltip_DutyCycle.Items.Clear();
                    foreach (double val in _extendProperty.DutyRationList)
                    {
                        comboBoxWithTooltip_DutyCycle.Items.Add(val.ToString("f2"));
                    }
                    if (comboBoxWithTooltip_DutyCycle.Items.Count > 0)
                    {
                        // DutyRation is used directly as the index, so it must be within the duty
                        // list, or the catch below reports the error.
                        comboBoxWithTooltip_DutyCycle.SelectedIndex = _extendProperty.DutyRation;

                    }
                    //comboBox_MaxRefresh
                    if (comboBox_MaxRefresh.Items.Count > 0)
                    {
                        // This compares against the selection from the previous list, before the
                        // refill. If it differs, the stored rate is applied again so the
                        // efficiency text matches the stored rate.
                        int maxRefVal = Convert.ToInt32(comboBox_MaxRefresh.SelectedItem);
                        if (maxRefVal != _extendProperty.MaxRefreshRate)
                        {
                            _extendProperty.UpdateMaxRefresh(_extendProperty.MaxRefreshRate);
                            textBox_BrightEfficiency.Text = _extendProperty.BrightnessEfficiency.ToString();
                        }
                    }
                    // maxRefreshIndex follows the same match-or-fall-back-to-last rule as sel for
                    // the shift clock.
                    int maxRefreshIndex = 0;
                    comboBox_MaxRefresh.Items.Clear();
                    foreach (int val in _extendProperty.MaxRefreshRateList)
                    {
                        comboBox_MaxRefresh.Items.Add(val.ToString());
                    }
                    foreach (int val in _extendProperty.MaxRefreshRateList)
                    {
                        string strVal = val.ToString();
                        if (strVal != _extendProperty.MaxRefreshRate.ToString())
                        {
                            maxRefreshIndex++;
                        }
                        else
                        {
                            break;
                        }

                    }
                    if (comboBox_MaxRefresh.Items.Count > 0)
                    {
                        if (maxRefreshIndex == _extendProperty.MaxRefreshRateList.Count)
                        {
                            comboBox_MaxRefresh.SelectedIndex = maxRefreshIndex - 1;
                        }
                        else
                        {
                            comboBox_MaxRefresh.SelectedIndex = maxRefreshIndex;
                        }

                    }
                    //numericUpDown_minPulse
                    SetNumericUpDownControlValue(numericUpDown_minPulse, _extendProperty.MinWidth);
                    //numericUpDown_OEHiLevel
                    SetNumericUpDownControlValue(numericUpDown_OEHiLevel, _extendProperty.OEHiLevel);
                    //numericUpDown_OELoLevel
                    SetNumericUpDownControlValue(numericUpDown_OELoLevel, _extendProperty.OELoLevel);
                    //comboBox_RowEliminateModeOne
                    comboBox_RowEliminateModeOne.Items.Clear();
                    comboBox_RowEliminateModeTwo.Items.Clear();
                    comboBox_RowEliminateModeThree.Items.Clear();
                    // All three mode boxes get the same captions in the same order, so a stored
                    // mode index means the same caption in each.
                    for (int i = 0; i < _rowEliminateMode.Length; i++)
                    {
                        comboBox_RowEliminateModeOne.Items.Add(_rowEliminateMode[i]);
                        comboBox_RowEliminateModeTwo.Items.Add(_rowEliminateMode[i]);
                        comboBox_RowEliminateModeThree.Items.Add(_rowEliminateMode[i]);
                    }
                    // The stored mode indices must fall inside the current caption array, which
                    // has two or four entries depending on the decode type.
                    if (comboBox_RowEliminateModeOne.Items.Count > 0)
                        comboBox_RowEliminateModeOne.SelectedIndex = _extendProperty.RowEliminateModeOne;
                    if (comboBox_RowEliminateModeTwo.Items.Count > 0)
                        comboBox_RowEliminateModeTwo.SelectedIndex = _extendProperty.RowEliminateModeTwo;
                    if (comboBox_RowEliminateModeThree.Items.Count > 0)
                        comboBox_RowEliminateModeThree.SelectedIndex = _extendProperty.RowEliminateModeThree;
                    //numericUpDown_RowDownVoltagePointOne
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointOne, _extendProperty.RowDownVoltagePointOne);
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointTwo, _extendProperty.RowDownVoltagePointTwo);
                    SetNumericUpDownControlValue(numericUpDown_RowDownVoltagePointThree, _extendProperty.RowDownVoltagePointThree);
                    SetNumericUpDownControlValue(numericUpDown_RowDownClampOne, _extendProperty.RowDownVoltageClampPointOne);
                    SetNumericUpDownControlValue(numericUpDown_RowDownClampTwo, _extendProperty.RowDownVoltageClampPointTwo);
                    SetNumericUpDownControlValue(numericUpDown_RowDownClampThree, _extendProperty.RowDownVoltageClampPointThree);

                    SetNumericUpDownControlValue(numericUpDown_ShadowThree, _extendProperty.ShadowThree);
                    SetNumericUpDownControlValue(numericUpDown_shadow, _extendProperty.ShadowZone);
                    SetNumericUpDownControlValue(numericUpDown_LineShadow, _extendProperty.RowShadow);
                    checkBox_LineNoise.Checked = _extendProperty.LineNoiseCheck;
                    SetNumericUpDownControlValue(numericUpDown_LineNoise, _extendProperty.LineNoiseNum);
                    //更新范围
                    SetRange();
                }
                // The guard is cleared only after every control write, so the last writes also
                // reach the handlers while they are still inert.
                _isChange = false;
            }
            catch (Exception ex)
            {
                // The guard is also cleared when a control write throws, so later user edits still
                // reach the property, and the exception message is shown.
                _isChange = false;
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }
        #region 控件的限制不同芯片范围不一样
        /// <summary>
        /// Applies chip-specific limits. minRange holds label texts chosen by base ChipType, and
        /// maxRange holds ValueRange entries applied to the boxes, fetched without a chip argument.
        /// Both arrays are read at the same positions: 1 phase, 2 row shadow, 3 shadow, 4 shadow
        /// three, 5 voltage, 6 clamp, 12 minimum pulse and 13 OE, so each needs at least 14
        /// entries.
        /// </summary>
        public void SetRange()
        {
            String[] minRange = SDKRange.GetRangeStrArr(base.ChipType);
            ValueRange[] maxRange = SDKRange.GetMinMaxValueArr();

            label_ClockPhase1.Text = minRange[1];//时钟相位
            ExtendFunction.SetRange(numericUpDown_Conpensate, maxRange[1]);

            label_LineShadowLimit.Text = minRange[2];//行消影
            ExtendFunction.SetRange(numericUpDown_LineShadow, maxRange[2]);

            label_ShadowThreeArange.Text = minRange[4];//过渡余辉时间点
            ExtendFunction.SetRange(numericUpDown_ShadowThree, maxRange[4]);

            label_shadowArange.Text = minRange[3];//余辉时间点
            ExtendFunction.SetRange(numericUpDown_shadow, maxRange[3]);

            label_RowDownVoltagePointLimit.Text = minRange[5];//行消影电位
            // The three voltage boxes share entry 5 and the three clamp boxes share entry 6, so
            // each column has the same bounds.
            ExtendFunction.SetRange(numericUpDown_RowDownVoltagePointOne, maxRange[5]);
            ExtendFunction.SetRange(numericUpDown_RowDownVoltagePointTwo, maxRange[5]);
            ExtendFunction.SetRange(numericUpDown_RowDownVoltagePointThree, maxRange[5]);

            label_RowDownClampLimit.Text = minRange[6];//行消影钳位
            ExtendFunction.SetRange(numericUpDown_RowDownClampOne, maxRange[6]);
            ExtendFunction.SetRange(numericUpDown_RowDownClampTwo, maxRange[6]);
            ExtendFunction.SetRange(numericUpDown_RowDownClampThree, maxRange[6]);

            label_minPulseL.Text = minRange[12];//最小脉宽
            ExtendFunction.SetRange(numericUpDown_minPulse, maxRange[12]);

            label_OEHiLevelLimit.Text = minRange[13];//LI_OE脉宽高 
            ExtendFunction.SetRange(numericUpDown_OEHiLevel, maxRange[13]);
            // The OE high and low boxes both use entry 13 and share the one limit label.
            ExtendFunction.SetRange(numericUpDown_OELoLevel, maxRange[13]);
        }
        #endregion 
        void UC_Capability_ChipLS_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where SDK range lookups are not wanted while the form is
            // being laid out.
            if (!DesignMode)
            {
                SetRange();
            }
        }

        private void numericUpDown_LineNoise_ValueChanged(object sender, EventArgs e)
        {   
            
            SetLineNoiseValue();
        }

        private void checkBox_LineNoise_CheckedChanged(object sender, EventArgs e)
        {
            SetLineNoiseValue();
        }

        /// <summary>
        /// The checkbox becomes 1 or 0 and is sent with the line-noise count. The third value, the
        /// low-grey noise count, is always 0 here. The ranges are reapplied afterwards.
        /// </summary>
        private void SetLineNoiseValue()
        {
            if (_extendProperty == null || _isChange)
            {
                return;
            }
            int checkOne = checkBox_LineNoise.Checked ? 1 : 0;
            int lineNoiseNum = (int)numericUpDown_LineNoise.Value;
            int lowGreyNoiseNum = 0;
            _extendProperty.UpdateRowOEPara(checkOne, lineNoiseNum, lowGreyNoiseNum);
            this.SetRange();
        }

        #region Component Designer generated code
        /// <summary>
        /// Holds designer components for disposal. No designer code here adds to it, so it stays
        /// null unless set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. Its starting ranges, labels and the colour-order items in
        /// the mode boxes are placeholders that SetRange, UpdateParamtersUI and
        /// UpdateUCDataByDecodeType overwrite at run time. The label X positions moved by
        /// UpdateUIShowByDecodeType start from the box positions set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_minPulseL = new System.Windows.Forms.Label();
            this.numericUpDown_OELoLevel = new System.Windows.Forms.NumericUpDown();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.label_ShadowThreeArange = new System.Windows.Forms.Label();
            this.numericUpDown_shadow = new System.Windows.Forms.NumericUpDown();
            this.label_shadowArange = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.label_lineCP = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineShadow = new System.Windows.Forms.NumericUpDown();
            this.label_LineShadowLimit = new System.Windows.Forms.Label();
            this.label_LineShadowTime = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.numericUpDown_ICNumPerLine = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_ICNumTotal = new System.Windows.Forms.NumericUpDown();
            this.label_ICNum = new System.Windows.Forms.Label();
            this.textBox_moveStepLength = new System.Windows.Forms.TextBox();
            this.label_moveStepLength = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_DutyCycle = new Nova.Control.ComboBoxWithTooltip();
            this.label_Occupy = new System.Windows.Forms.Label();
            this.label_Duty = new System.Windows.Forms.Label();
            this.label_ShiftClock = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.label_MaxRefresh = new System.Windows.Forms.Label();
            this.label_danweiHZ = new System.Windows.Forms.Label();
            this.comboBox_MaxRefresh = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_Conpensate = new System.Windows.Forms.NumericUpDown();
            this.label_Phase = new System.Windows.Forms.Label();
            this.label_ClockPhase1 = new System.Windows.Forms.Label();
            this.crystalButton_Default = new Nova.Control.CrystalButton();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox_BrightEfficiency = new System.Windows.Forms.TextBox();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label_OEHiLevel = new System.Windows.Forms.Label();
            this.LineCullingParameters = new System.Windows.Forms.GroupBox();
            this.label_LineNoise = new System.Windows.Forms.Label();
            this.numericUpDown_LineNoise = new System.Windows.Forms.NumericUpDown();
            this.checkBox_LineNoise = new System.Windows.Forms.CheckBox();
            this.comboBox_RowEliminateModeThree = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RowEliminateModeTwo = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_RowEliminateModeOne = new Nova.Control.ComboBoxWithTooltip();
            this.label_RowDownClampLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RowDownClampThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownClampTwo = new System.Windows.Forms.NumericUpDown();
            this.checkBox_PulseModify = new System.Windows.Forms.CheckBox();
            this.numericUpDown_RowDownClampOne = new System.Windows.Forms.NumericUpDown();
            this.label_RowEliminationClamp = new System.Windows.Forms.Label();
            this.label_RowDownVoltagePointLimit = new System.Windows.Forms.Label();
            this.numericUpDown_RowDownVoltagePointThree = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownVoltagePointTwo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_RowDownVoltagePointOne = new System.Windows.Forms.NumericUpDown();
            this.label_RowEliminateVoltage = new System.Windows.Forms.Label();
            this.label_RowEliminateMode = new System.Windows.Forms.Label();
            this.panel_PulseModify = new System.Windows.Forms.Panel();
            this.numericUpDown_minPulse = new System.Windows.Forms.NumericUpDown();
            this.label_MinPlus = new System.Windows.Forms.Label();
            this.label_OEHiLevelLimit = new System.Windows.Forms.Label();
            this.numericUpDown_OEHiLevel = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumPerLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            this.LineCullingParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineNoise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).BeginInit();
            this.panel_PulseModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            this.SuspendLayout();
            // 
            // label_minPulseL
            // 
            this.label_minPulseL.AutoEllipsis = true;
            this.label_minPulseL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_minPulseL.Location = new System.Drawing.Point(202, 6);
            this.label_minPulseL.Name = "label_minPulseL";
            this.label_minPulseL.Size = new System.Drawing.Size(55, 21);
            this.label_minPulseL.TabIndex = 332;
            this.label_minPulseL.Text = "(4~63)";
            this.label_minPulseL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OELoLevel
            // 
            this.numericUpDown_OELoLevel.Location = new System.Drawing.Point(153, 36);
            this.numericUpDown_OELoLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_OELoLevel.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OELoLevel.Name = "numericUpDown_OELoLevel";
            this.numericUpDown_OELoLevel.Size = new System.Drawing.Size(38, 21);
            this.numericUpDown_OELoLevel.TabIndex = 324;
            this.numericUpDown_OELoLevel.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_OELoLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OELoLevel_ValueChanged);
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.label_ShadowThreeArange);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_shadow);
            this.groupBox_RowDecoding.Controls.Add(this.label_shadowArange);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_ShadowThree);
            this.groupBox_RowDecoding.Controls.Add(this.numericUpDown_LineShadow);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineShadowLimit);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineShadowTime);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(7, 135);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(623, 75);
            this.groupBox_RowDecoding.TabIndex = 342;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // label_ShadowThreeArange
            // 
            this.label_ShadowThreeArange.AutoEllipsis = true;
            this.label_ShadowThreeArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ShadowThreeArange.Location = new System.Drawing.Point(544, 16);
            this.label_ShadowThreeArange.Name = "label_ShadowThreeArange";
            this.label_ShadowThreeArange.Size = new System.Drawing.Size(65, 20);
            this.label_ShadowThreeArange.TabIndex = 338;
            this.label_ShadowThreeArange.Text = "(>=7)";
            this.label_ShadowThreeArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_shadow
            // 
            this.numericUpDown_shadow.Location = new System.Drawing.Point(129, 46);
            this.numericUpDown_shadow.Maximum = new decimal(new int[] { 8191, 0, 0, 0 });
            this.numericUpDown_shadow.Name = "numericUpDown_shadow";
            this.numericUpDown_shadow.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_shadow.TabIndex = 336;
            this.numericUpDown_shadow.ValueChanged += new System.EventHandler(this.numericUpDown_shadow_ValueChanged);
            // 
            // label_shadowArange
            // 
            this.label_shadowArange.AutoEllipsis = true;
            this.label_shadowArange.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_shadowArange.Location = new System.Drawing.Point(200, 47);
            this.label_shadowArange.Name = "label_shadowArange";
            this.label_shadowArange.Size = new System.Drawing.Size(66, 20);
            this.label_shadowArange.TabIndex = 337;
            this.label_shadowArange.Text = "(>=7)";
            this.label_shadowArange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(13, 46);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 335;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP
            // 
            this.label_lineCP.AutoEllipsis = true;
            this.label_lineCP.Location = new System.Drawing.Point(356, 17);
            this.label_lineCP.Name = "label_lineCP";
            this.label_lineCP.Size = new System.Drawing.Size(83, 20);
            this.label_lineCP.TabIndex = 333;
            this.label_lineCP.Text = "换行时刻";
            this.label_lineCP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowThree
            // 
            this.numericUpDown_ShadowThree.Location = new System.Drawing.Point(462, 16);
            this.numericUpDown_ShadowThree.Maximum = new decimal(new int[] { 8191, 0, 0, 0 });
            this.numericUpDown_ShadowThree.Name = "numericUpDown_ShadowThree";
            this.numericUpDown_ShadowThree.Size = new System.Drawing.Size(72, 21);
            this.numericUpDown_ShadowThree.TabIndex = 334;
            this.numericUpDown_ShadowThree.ValueChanged += new System.EventHandler(this.numericUpDown_ShadowThree_ValueChanged);
            // 
            // numericUpDown_LineShadow
            // 
            this.numericUpDown_LineShadow.Location = new System.Drawing.Point(129, 19);
            this.numericUpDown_LineShadow.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_LineShadow.Name = "numericUpDown_LineShadow";
            this.numericUpDown_LineShadow.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_LineShadow.TabIndex = 134;
            this.numericUpDown_LineShadow.ValueChanged += new System.EventHandler(this.numericUpDown_LineShadow_ValueChanged);
            // 
            // label_LineShadowLimit
            // 
            this.label_LineShadowLimit.AutoEllipsis = true;
            this.label_LineShadowLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineShadowLimit.Location = new System.Drawing.Point(200, 19);
            this.label_LineShadowLimit.Name = "label_LineShadowLimit";
            this.label_LineShadowLimit.Size = new System.Drawing.Size(54, 18);
            this.label_LineShadowLimit.TabIndex = 135;
            this.label_LineShadowLimit.Text = "(>=7)";
            this.label_LineShadowLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LineShadowTime
            // 
            this.label_LineShadowTime.AutoEllipsis = true;
            this.label_LineShadowTime.Location = new System.Drawing.Point(13, 17);
            this.label_LineShadowTime.Name = "label_LineShadowTime";
            this.label_LineShadowTime.Size = new System.Drawing.Size(80, 20);
            this.label_LineShadowTime.TabIndex = 133;
            this.label_LineShadowTime.Text = "行消影时间";
            this.label_LineShadowTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ICNumPerLine);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ICNumTotal);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ICNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_moveStepLength);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_moveStepLength);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBoxWithTooltip_DutyCycle);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Occupy);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Duty);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MHZ36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_danweiHZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_MaxRefresh);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_Conpensate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_Phase);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ClockPhase1);
            this.groupBox_PerformanceParameter.Controls.Add(this.crystalButton_Default);
            this.groupBox_PerformanceParameter.Controls.Add(this.label11);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_BrightEfficiency);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency36);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(7, 7);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(623, 122);
            this.groupBox_PerformanceParameter.TabIndex = 341;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // numericUpDown_ICNumPerLine
            // 
            this.numericUpDown_ICNumPerLine.Location = new System.Drawing.Point(210, 98);
            this.numericUpDown_ICNumPerLine.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_ICNumPerLine.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ICNumPerLine.Name = "numericUpDown_ICNumPerLine";
            this.numericUpDown_ICNumPerLine.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ICNumPerLine.TabIndex = 449;
            this.numericUpDown_ICNumPerLine.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ICNumPerLine.Visible = false;
            // 
            // numericUpDown_ICNumTotal
            // 
            this.numericUpDown_ICNumTotal.Location = new System.Drawing.Point(129, 98);
            this.numericUpDown_ICNumTotal.Maximum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_ICNumTotal.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ICNumTotal.Name = "numericUpDown_ICNumTotal";
            this.numericUpDown_ICNumTotal.Size = new System.Drawing.Size(67, 21);
            this.numericUpDown_ICNumTotal.TabIndex = 448;
            this.numericUpDown_ICNumTotal.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_ICNumTotal.Visible = false;
            // 
            // label_ICNum
            // 
            this.label_ICNum.AutoEllipsis = true;
            this.label_ICNum.Location = new System.Drawing.Point(13, 96);
            this.label_ICNum.Name = "label_ICNum";
            this.label_ICNum.Size = new System.Drawing.Size(100, 20);
            this.label_ICNum.TabIndex = 447;
            this.label_ICNum.Text = "IC数:";
            this.label_ICNum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ICNum.Visible = false;
            // 
            // textBox_moveStepLength
            // 
            this.textBox_moveStepLength.Location = new System.Drawing.Point(462, 73);
            this.textBox_moveStepLength.Name = "textBox_moveStepLength";
            this.textBox_moveStepLength.Size = new System.Drawing.Size(72, 21);
            this.textBox_moveStepLength.TabIndex = 315;
            this.textBox_moveStepLength.Visible = false;
            this.textBox_moveStepLength.WordWrap = false;
            this.textBox_moveStepLength.TextChanged += new System.EventHandler(this.textBox_moveStepLength_TextChanged);
            // 
            // label_moveStepLength
            // 
            this.label_moveStepLength.AutoEllipsis = true;
            this.label_moveStepLength.Location = new System.Drawing.Point(356, 73);
            this.label_moveStepLength.Name = "label_moveStepLength";
            this.label_moveStepLength.Size = new System.Drawing.Size(85, 20);
            this.label_moveStepLength.TabIndex = 314;
            this.label_moveStepLength.Text = "移位长度:";
            this.label_moveStepLength.Visible = false;
            // 
            // comboBoxWithTooltip_DutyCycle
            // 
            this.comboBoxWithTooltip_DutyCycle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_DutyCycle.FormattingEnabled = true;
            this.comboBoxWithTooltip_DutyCycle.Items.AddRange(new object[] {
            "增强",
            "关闭",
            "默认",
            "减弱"});
            this.comboBoxWithTooltip_DutyCycle.Location = new System.Drawing.Point(462, 15);
            this.comboBoxWithTooltip_DutyCycle.MaxDropDownItems = 60;
            this.comboBoxWithTooltip_DutyCycle.Name = "comboBoxWithTooltip_DutyCycle";
            this.comboBoxWithTooltip_DutyCycle.Size = new System.Drawing.Size(72, 20);
            this.comboBoxWithTooltip_DutyCycle.TabIndex = 312;
            this.comboBoxWithTooltip_DutyCycle.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_DutyCycle_SelectedIndexChanged);
            // 
            // label_Occupy
            // 
            this.label_Occupy.Location = new System.Drawing.Point(356, 14);
            this.label_Occupy.Name = "label_Occupy";
            this.label_Occupy.Size = new System.Drawing.Size(85, 23);
            this.label_Occupy.TabIndex = 311;
            this.label_Occupy.Text = "DCLK占空比";
            this.label_Occupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Duty
            // 
            this.label_Duty.AutoEllipsis = true;
            this.label_Duty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_Duty.Location = new System.Drawing.Point(544, 15);
            this.label_Duty.Name = "label_Duty";
            this.label_Duty.Size = new System.Drawing.Size(20, 20);
            this.label_Duty.TabIndex = 313;
            this.label_Duty.Text = "%";
            this.label_Duty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(129, 17);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(68, 20);
            this.comboBox_ShiftClock.TabIndex = 273;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(206, 20);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(33, 15);
            this.label_MHZ36.TabIndex = 275;
            this.label_MHZ36.Text = "MHz";
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.AutoEllipsis = true;
            this.label_MaxRefresh.Location = new System.Drawing.Point(356, 45);
            this.label_MaxRefresh.Name = "label_MaxRefresh";
            this.label_MaxRefresh.Size = new System.Drawing.Size(85, 20);
            this.label_MaxRefresh.TabIndex = 276;
            this.label_MaxRefresh.Text = "最高刷新率:";
            this.label_MaxRefresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_danweiHZ
            // 
            this.label_danweiHZ.AutoEllipsis = true;
            this.label_danweiHZ.Location = new System.Drawing.Point(544, 45);
            this.label_danweiHZ.Name = "label_danweiHZ";
            this.label_danweiHZ.Size = new System.Drawing.Size(33, 20);
            this.label_danweiHZ.TabIndex = 280;
            this.label_danweiHZ.Text = "Hz";
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_MaxRefresh.FormattingEnabled = true;
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(462, 45);
            this.comboBox_MaxRefresh.MaxDropDownItems = 60;
            this.comboBox_MaxRefresh.Name = "comboBox_MaxRefresh";
            this.comboBox_MaxRefresh.Size = new System.Drawing.Size(72, 20);
            this.comboBox_MaxRefresh.TabIndex = 306;
            this.comboBox_MaxRefresh.SelectedIndexChanged += new System.EventHandler(this.comboBox_MaxRefresh_SelectedIndexChanged);
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(129, 44);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_Conpensate.Name = "numericUpDown_Conpensate";
            this.numericUpDown_Conpensate.Size = new System.Drawing.Size(68, 21);
            this.numericUpDown_Conpensate.TabIndex = 308;
            this.numericUpDown_Conpensate.ValueChanged += new System.EventHandler(this.numericUpDown_Conpensate_ValueChanged);
            // 
            // label_Phase
            // 
            this.label_Phase.AutoEllipsis = true;
            this.label_Phase.Location = new System.Drawing.Point(13, 44);
            this.label_Phase.Name = "label_Phase";
            this.label_Phase.Size = new System.Drawing.Size(100, 20);
            this.label_Phase.TabIndex = 307;
            this.label_Phase.Text = "DCLK相位:";
            this.label_Phase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ClockPhase1
            // 
            this.label_ClockPhase1.AutoEllipsis = true;
            this.label_ClockPhase1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_ClockPhase1.Location = new System.Drawing.Point(206, 44);
            this.label_ClockPhase1.Name = "label_ClockPhase1";
            this.label_ClockPhase1.Size = new System.Drawing.Size(42, 20);
            this.label_ClockPhase1.TabIndex = 309;
            this.label_ClockPhase1.Text = "(0~63)";
            this.label_ClockPhase1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Default
            // 
            this.crystalButton_Default.AutoEllipsis = true;
            this.crystalButton_Default.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Default.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_Default.ButtonCornorRadius = 3;
            this.crystalButton_Default.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_Default.ButtonSelectedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_Default.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_Default.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Default.IsButtonFoucs = false;
            this.crystalButton_Default.Location = new System.Drawing.Point(256, 44);
            this.crystalButton_Default.Name = "crystalButton_Default";
            this.crystalButton_Default.Size = new System.Drawing.Size(43, 20);
            this.crystalButton_Default.TabIndex = 310;
            this.crystalButton_Default.Text = "默认";
            this.crystalButton_Default.Transparency = 50;
            this.crystalButton_Default.UseVisualStyleBackColor = false;
            this.crystalButton_Default.Click += new System.EventHandler(this.crystalButton_Default_Click);
            // 
            // label11
            // 
            this.label11.AutoEllipsis = true;
            this.label11.Location = new System.Drawing.Point(206, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 18);
            this.label11.TabIndex = 284;
            this.label11.Text = "%";
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Enabled = false;
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(129, 71);
            this.textBox_BrightEfficiency.Name = "textBox_BrightEfficiency";
            this.textBox_BrightEfficiency.Size = new System.Drawing.Size(68, 21);
            this.textBox_BrightEfficiency.TabIndex = 283;
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(13, 71);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(100, 20);
            this.label_BrightEfficiency36.TabIndex = 282;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            this.label_BrightEfficiency36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OEHiLevel
            // 
            this.label_OEHiLevel.AutoEllipsis = true;
            this.label_OEHiLevel.Location = new System.Drawing.Point(2, 39);
            this.label_OEHiLevel.Name = "label_OEHiLevel";
            this.label_OEHiLevel.Size = new System.Drawing.Size(80, 20);
            this.label_OEHiLevel.TabIndex = 320;
            this.label_OEHiLevel.Text = "通讯脉宽高：";
            this.label_OEHiLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LineCullingParameters
            // 
            this.LineCullingParameters.Controls.Add(this.label_LineNoise);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_LineNoise);
            this.LineCullingParameters.Controls.Add(this.checkBox_LineNoise);
            this.LineCullingParameters.Controls.Add(this.comboBox_RowEliminateModeThree);
            this.LineCullingParameters.Controls.Add(this.comboBox_RowEliminateModeTwo);
            this.LineCullingParameters.Controls.Add(this.comboBox_RowEliminateModeOne);
            this.LineCullingParameters.Controls.Add(this.label_RowDownClampLimit);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_RowDownClampThree);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_RowDownClampTwo);
            this.LineCullingParameters.Controls.Add(this.checkBox_PulseModify);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_RowDownClampOne);
            this.LineCullingParameters.Controls.Add(this.label_RowEliminationClamp);
            this.LineCullingParameters.Controls.Add(this.label_RowDownVoltagePointLimit);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_RowDownVoltagePointThree);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_RowDownVoltagePointTwo);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_RowDownVoltagePointOne);
            this.LineCullingParameters.Controls.Add(this.label_RowEliminateVoltage);
            this.LineCullingParameters.Controls.Add(this.label_RowEliminateMode);
            this.LineCullingParameters.Controls.Add(this.panel_PulseModify);
            this.LineCullingParameters.Location = new System.Drawing.Point(7, 224);
            this.LineCullingParameters.Name = "LineCullingParameters";
            this.LineCullingParameters.Size = new System.Drawing.Size(623, 130);
            this.LineCullingParameters.TabIndex = 343;
            this.LineCullingParameters.TabStop = false;
            this.LineCullingParameters.Text = "行消影参数";
            // 
            // label_LineNoise
            // 
            this.label_LineNoise.AutoEllipsis = true;
            this.label_LineNoise.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_LineNoise.Location = new System.Drawing.Point(186, 101);
            this.label_LineNoise.Name = "label_LineNoise";
            this.label_LineNoise.Size = new System.Drawing.Size(54, 20);
            this.label_LineNoise.TabIndex = 340;
            this.label_LineNoise.Text = "(0~15)";
            this.label_LineNoise.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_LineNoise
            // 
            this.numericUpDown_LineNoise.Location = new System.Drawing.Point(129, 100);
            this.numericUpDown_LineNoise.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
            this.numericUpDown_LineNoise.Name = "numericUpDown_LineNoise";
            this.numericUpDown_LineNoise.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LineNoise.TabIndex = 339;
            this.numericUpDown_LineNoise.ValueChanged += new System.EventHandler(this.numericUpDown_LineNoise_ValueChanged);
            // 
            // checkBox_LineNoise
            // 
            this.checkBox_LineNoise.Location = new System.Drawing.Point(15, 100);
            this.checkBox_LineNoise.Name = "checkBox_LineNoise";
            this.checkBox_LineNoise.Size = new System.Drawing.Size(104, 19);
            this.checkBox_LineNoise.TabIndex = 338;
            this.checkBox_LineNoise.Text = "行降噪";
            this.checkBox_LineNoise.UseVisualStyleBackColor = true;
            this.checkBox_LineNoise.CheckedChanged += new System.EventHandler(this.checkBox_LineNoise_CheckedChanged);
            // 
            // comboBox_RowEliminateModeThree
            // 
            this.comboBox_RowEliminateModeThree.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeThree.FormattingEnabled = true;
            this.comboBox_RowEliminateModeThree.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeThree.Location = new System.Drawing.Point(239, 18);
            this.comboBox_RowEliminateModeThree.Name = "comboBox_RowEliminateModeThree";
            this.comboBox_RowEliminateModeThree.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeThree.TabIndex = 337;
            this.comboBox_RowEliminateModeThree.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeThree_SelectedIndexChanged);
            // 
            // comboBox_RowEliminateModeTwo
            // 
            this.comboBox_RowEliminateModeTwo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeTwo.FormattingEnabled = true;
            this.comboBox_RowEliminateModeTwo.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeTwo.Location = new System.Drawing.Point(182, 18);
            this.comboBox_RowEliminateModeTwo.Name = "comboBox_RowEliminateModeTwo";
            this.comboBox_RowEliminateModeTwo.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeTwo.TabIndex = 336;
            this.comboBox_RowEliminateModeTwo.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeTwo_SelectedIndexChanged);
            // 
            // comboBox_RowEliminateModeOne
            // 
            this.comboBox_RowEliminateModeOne.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RowEliminateModeOne.FormattingEnabled = true;
            this.comboBox_RowEliminateModeOne.Items.AddRange(new object[] {
            "RGB",
            "BGR",
            "RBG",
            "GRB",
            "GBR",
            "BRG"});
            this.comboBox_RowEliminateModeOne.Location = new System.Drawing.Point(129, 18);
            this.comboBox_RowEliminateModeOne.Name = "comboBox_RowEliminateModeOne";
            this.comboBox_RowEliminateModeOne.Size = new System.Drawing.Size(51, 20);
            this.comboBox_RowEliminateModeOne.TabIndex = 335;
            this.comboBox_RowEliminateModeOne.SelectedIndexChanged += new System.EventHandler(this.comboBox_RowEliminateModeOne_SelectedIndexChanged);
            // 
            // label_RowDownClampLimit
            // 
            this.label_RowDownClampLimit.AutoEllipsis = true;
            this.label_RowDownClampLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownClampLimit.Location = new System.Drawing.Point(294, 73);
            this.label_RowDownClampLimit.Name = "label_RowDownClampLimit";
            this.label_RowDownClampLimit.Size = new System.Drawing.Size(54, 20);
            this.label_RowDownClampLimit.TabIndex = 278;
            this.label_RowDownClampLimit.Text = "(0~7)";
            this.label_RowDownClampLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RowDownClampThree
            // 
            this.numericUpDown_RowDownClampThree.Location = new System.Drawing.Point(239, 73);
            this.numericUpDown_RowDownClampThree.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RowDownClampThree.Name = "numericUpDown_RowDownClampThree";
            this.numericUpDown_RowDownClampThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownClampThree.TabIndex = 277;
            this.numericUpDown_RowDownClampThree.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampThree_ValueChanged);
            // 
            // numericUpDown_RowDownClampTwo
            // 
            this.numericUpDown_RowDownClampTwo.Location = new System.Drawing.Point(182, 73);
            this.numericUpDown_RowDownClampTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RowDownClampTwo.Name = "numericUpDown_RowDownClampTwo";
            this.numericUpDown_RowDownClampTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownClampTwo.TabIndex = 276;
            this.numericUpDown_RowDownClampTwo.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampTwo_ValueChanged);
            // 
            // checkBox_PulseModify
            // 
            this.checkBox_PulseModify.Location = new System.Drawing.Point(354, 19);
            this.checkBox_PulseModify.Name = "checkBox_PulseModify";
            this.checkBox_PulseModify.Size = new System.Drawing.Size(104, 19);
            this.checkBox_PulseModify.TabIndex = 334;
            this.checkBox_PulseModify.Text = "脉宽修改";
            this.checkBox_PulseModify.UseVisualStyleBackColor = true;
            this.checkBox_PulseModify.CheckedChanged += new System.EventHandler(this.checkBox_PulseModify_CheckedChanged);
            // 
            // numericUpDown_RowDownClampOne
            // 
            this.numericUpDown_RowDownClampOne.Location = new System.Drawing.Point(129, 73);
            this.numericUpDown_RowDownClampOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RowDownClampOne.Name = "numericUpDown_RowDownClampOne";
            this.numericUpDown_RowDownClampOne.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownClampOne.TabIndex = 275;
            this.numericUpDown_RowDownClampOne.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownClampOne_ValueChanged);
            // 
            // label_RowEliminationClamp
            // 
            this.label_RowEliminationClamp.AutoEllipsis = true;
            this.label_RowEliminationClamp.Location = new System.Drawing.Point(13, 73);
            this.label_RowEliminationClamp.Name = "label_RowEliminationClamp";
            this.label_RowEliminationClamp.Size = new System.Drawing.Size(87, 20);
            this.label_RowEliminationClamp.TabIndex = 274;
            this.label_RowEliminationClamp.Text = "行消影钳位";
            this.label_RowEliminationClamp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowDownVoltagePointLimit
            // 
            this.label_RowDownVoltagePointLimit.AutoEllipsis = true;
            this.label_RowDownVoltagePointLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(294, 44);
            this.label_RowDownVoltagePointLimit.Name = "label_RowDownVoltagePointLimit";
            this.label_RowDownVoltagePointLimit.Size = new System.Drawing.Size(56, 20);
            this.label_RowDownVoltagePointLimit.TabIndex = 273;
            this.label_RowDownVoltagePointLimit.Text = "(0~7)";
            this.label_RowDownVoltagePointLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_RowDownVoltagePointThree
            // 
            this.numericUpDown_RowDownVoltagePointThree.Location = new System.Drawing.Point(239, 44);
            this.numericUpDown_RowDownVoltagePointThree.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RowDownVoltagePointThree.Name = "numericUpDown_RowDownVoltagePointThree";
            this.numericUpDown_RowDownVoltagePointThree.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownVoltagePointThree.TabIndex = 272;
            this.numericUpDown_RowDownVoltagePointThree.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointThree_ValueChanged);
            // 
            // numericUpDown_RowDownVoltagePointTwo
            // 
            this.numericUpDown_RowDownVoltagePointTwo.Location = new System.Drawing.Point(182, 44);
            this.numericUpDown_RowDownVoltagePointTwo.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RowDownVoltagePointTwo.Name = "numericUpDown_RowDownVoltagePointTwo";
            this.numericUpDown_RowDownVoltagePointTwo.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownVoltagePointTwo.TabIndex = 271;
            this.numericUpDown_RowDownVoltagePointTwo.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointTwo_ValueChanged);
            // 
            // numericUpDown_RowDownVoltagePointOne
            // 
            this.numericUpDown_RowDownVoltagePointOne.Location = new System.Drawing.Point(129, 44);
            this.numericUpDown_RowDownVoltagePointOne.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDown_RowDownVoltagePointOne.Name = "numericUpDown_RowDownVoltagePointOne";
            this.numericUpDown_RowDownVoltagePointOne.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_RowDownVoltagePointOne.TabIndex = 270;
            this.numericUpDown_RowDownVoltagePointOne.ValueChanged += new System.EventHandler(this.numericUpDown_RowDownVoltagePointOne_ValueChanged);
            // 
            // label_RowEliminateVoltage
            // 
            this.label_RowEliminateVoltage.AutoEllipsis = true;
            this.label_RowEliminateVoltage.Location = new System.Drawing.Point(13, 44);
            this.label_RowEliminateVoltage.Name = "label_RowEliminateVoltage";
            this.label_RowEliminateVoltage.Size = new System.Drawing.Size(83, 20);
            this.label_RowEliminateVoltage.TabIndex = 269;
            this.label_RowEliminateVoltage.Text = "行消影电位";
            this.label_RowEliminateVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RowEliminateMode
            // 
            this.label_RowEliminateMode.AutoEllipsis = true;
            this.label_RowEliminateMode.Location = new System.Drawing.Point(13, 18);
            this.label_RowEliminateMode.Name = "label_RowEliminateMode";
            this.label_RowEliminateMode.Size = new System.Drawing.Size(83, 20);
            this.label_RowEliminateMode.TabIndex = 264;
            this.label_RowEliminateMode.Text = "行消影模式";
            this.label_RowEliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_PulseModify
            // 
            this.panel_PulseModify.Controls.Add(this.numericUpDown_minPulse);
            this.panel_PulseModify.Controls.Add(this.label_MinPlus);
            this.panel_PulseModify.Controls.Add(this.label_OEHiLevelLimit);
            this.panel_PulseModify.Controls.Add(this.numericUpDown_OEHiLevel);
            this.panel_PulseModify.Controls.Add(this.label_minPulseL);
            this.panel_PulseModify.Controls.Add(this.label_OEHiLevel);
            this.panel_PulseModify.Controls.Add(this.numericUpDown_OELoLevel);
            this.panel_PulseModify.Location = new System.Drawing.Point(354, 39);
            this.panel_PulseModify.Name = "panel_PulseModify";
            this.panel_PulseModify.Size = new System.Drawing.Size(258, 65);
            this.panel_PulseModify.TabIndex = 333;
            this.panel_PulseModify.Visible = false;
            // 
            // numericUpDown_minPulse
            // 
            this.numericUpDown_minPulse.Location = new System.Drawing.Point(109, 6);
            this.numericUpDown_minPulse.Maximum = new decimal(new int[] { 63, 0, 0, 0 });
            this.numericUpDown_minPulse.Minimum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_minPulse.Name = "numericUpDown_minPulse";
            this.numericUpDown_minPulse.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_minPulse.TabIndex = 333;
            this.numericUpDown_minPulse.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_minPulse.ValueChanged += new System.EventHandler(this.numericUpDown_minPulse_ValueChanged);
            // 
            // label_MinPlus
            // 
            this.label_MinPlus.AutoEllipsis = true;
            this.label_MinPlus.Location = new System.Drawing.Point(2, 5);
            this.label_MinPlus.Name = "label_MinPlus";
            this.label_MinPlus.Size = new System.Drawing.Size(78, 22);
            this.label_MinPlus.TabIndex = 330;
            this.label_MinPlus.Text = "最小脉宽";
            this.label_MinPlus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OEHiLevelLimit
            // 
            this.label_OEHiLevelLimit.AutoEllipsis = true;
            this.label_OEHiLevelLimit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_OEHiLevelLimit.Location = new System.Drawing.Point(202, 39);
            this.label_OEHiLevelLimit.Name = "label_OEHiLevelLimit";
            this.label_OEHiLevelLimit.Size = new System.Drawing.Size(55, 21);
            this.label_OEHiLevelLimit.TabIndex = 322;
            this.label_OEHiLevelLimit.Text = "(3~31)";
            this.label_OEHiLevelLimit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_OEHiLevel
            // 
            this.numericUpDown_OEHiLevel.Location = new System.Drawing.Point(109, 36);
            this.numericUpDown_OEHiLevel.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
            this.numericUpDown_OEHiLevel.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown_OEHiLevel.Name = "numericUpDown_OEHiLevel";
            this.numericUpDown_OEHiLevel.Size = new System.Drawing.Size(38, 21);
            this.numericUpDown_OEHiLevel.TabIndex = 321;
            this.numericUpDown_OEHiLevel.Value = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDown_OEHiLevel.ValueChanged += new System.EventHandler(this.numericUpDown_OEHiLevel_ValueChanged);
            // 
            // UC_Capability_ChipLS
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.LineCullingParameters);
            this.Name = "UC_Capability_ChipLS";
            this.Size = new System.Drawing.Size(639, 368);
            this.Load += new System.EventHandler(this.UC_Capability_ChipLS_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumPerLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ICNumTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            this.LineCullingParameters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineNoise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).EndInit();
            this.panel_PulseModify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// These controls are public, so derived controls and outside code can read and change them
        /// directly. Such changes bypass the _isChange guard unless the caller sets it.
        /// </summary>
        public System.Windows.Forms.Label label_minPulseL;
        public System.Windows.Forms.NumericUpDown numericUpDown_OELoLevel;
        public System.Windows.Forms.GroupBox groupBox_RowDecoding;
        public System.Windows.Forms.Label label_ShadowThreeArange;
        public System.Windows.Forms.NumericUpDown numericUpDown_shadow;
        public System.Windows.Forms.Label label_shadowArange;
        public System.Windows.Forms.Label label_ctrlEndPoint;
        public System.Windows.Forms.Label label_lineCP;
        public System.Windows.Forms.NumericUpDown numericUpDown_ShadowThree;
        public System.Windows.Forms.NumericUpDown numericUpDown_LineShadow;
        public System.Windows.Forms.Label label_LineShadowLimit;
        public System.Windows.Forms.Label label_LineShadowTime;
        public System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        public Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_DutyCycle;
        public System.Windows.Forms.Label label_Occupy;
        public System.Windows.Forms.Label label_Duty;
        public System.Windows.Forms.Label label_ShiftClock;
        public Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        public System.Windows.Forms.Label label_MHZ36;
        public System.Windows.Forms.Label label_MaxRefresh;
        public System.Windows.Forms.Label label_danweiHZ;
        public Nova.Control.ComboBoxWithTooltip comboBox_MaxRefresh;
        public System.Windows.Forms.NumericUpDown numericUpDown_Conpensate;
        public System.Windows.Forms.Label label_Phase;
        public System.Windows.Forms.Label label_ClockPhase1;
        public Nova.Control.CrystalButton crystalButton_Default;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox textBox_BrightEfficiency;
        public System.Windows.Forms.Label label_BrightEfficiency36;
        public System.Windows.Forms.Label label_OEHiLevel;
        public System.Windows.Forms.GroupBox LineCullingParameters;
        public Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeThree;
        public Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeTwo;
        public Nova.Control.ComboBoxWithTooltip comboBox_RowEliminateModeOne;
        public System.Windows.Forms.Label label_RowDownClampLimit;
        public System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampThree;
        public System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampTwo;
        public System.Windows.Forms.CheckBox checkBox_PulseModify;
        public System.Windows.Forms.NumericUpDown numericUpDown_RowDownClampOne;
        public System.Windows.Forms.Label label_RowEliminationClamp;
        public System.Windows.Forms.Label label_RowDownVoltagePointLimit;
        public System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointThree;
        public System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointTwo;
        public System.Windows.Forms.NumericUpDown numericUpDown_RowDownVoltagePointOne;
        public System.Windows.Forms.Label label_RowEliminateVoltage;
        public System.Windows.Forms.Label label_RowEliminateMode;
        public System.Windows.Forms.Panel panel_PulseModify;
        public System.Windows.Forms.NumericUpDown numericUpDown_minPulse;
        public System.Windows.Forms.Label label_MinPlus;
        public System.Windows.Forms.Label label_OEHiLevelLimit;
        public System.Windows.Forms.NumericUpDown numericUpDown_OEHiLevel;
        public System.Windows.Forms.TextBox textBox_moveStepLength;
        public System.Windows.Forms.Label label_moveStepLength;
        public System.Windows.Forms.Label label_LineNoise;
        public System.Windows.Forms.NumericUpDown numericUpDown_LineNoise;
        public System.Windows.Forms.CheckBox checkBox_LineNoise;
        private System.Windows.Forms.NumericUpDown numericUpDown_ICNumPerLine;
        private System.Windows.Forms.NumericUpDown numericUpDown_ICNumTotal;
        private System.Windows.Forms.Label label_ICNum;
        #endregion

    }

}
