/*
 * Keeps one configuration byte for the LS9716Common decode chip and lets the user edit it, store
 * it and send it to the scan boards. ChipLS9716CommonDecodeParam holds the byte in Register and
 * exposes one field of it as ShadowEliminationVoltage. It copies the byte to and from offset 0x186
 * of a parameter array and builds the register write for it. UC_LS9716CommonDecode edits a private
 * clone of that object through a 5..15 spinner, writes it back into the scan board property when
 * ScanBdProp is read, and can broadcast the byte on its own. Both paths use register address
 * 0x200/0x186.
 */
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// Parameter object for the LS9716Common decode type, exported through MEF as a
    /// DecodeChipParamBase so it can be found by type.
    /// </summary>
    [Export(typeof(DecodeChipParamBase))]
    [Serializable]
    public class ChipLS9716CommonDecodeParam : DecodeChipParamBase
    {
        public override DecodeType DecodeChipType
        {
            get { return DecodeType.LS9716Common; }
        }

        public override bool IsNewDecodeType
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Reads and writes the Register field bounded by bits 3 and 0 through ByteOperation. The
        /// setter rewrites Register and then raises the change notification.
        /// </summary>
        public byte ShadowEliminationVoltage
        {
            get
            {
                return ByteOperation.GetBitsValue(Register, 3, 0);
            }

            set
            {
                Register = ByteOperation.SetBitsValue(Register, 3, 0, value);
                NotifyPropertyChanged("ShadowEliminationVoltage");
            }
        }
        /// <summary>
        /// The default 0x0C (12) matches the spinner's designer default, which the memo shows as
        /// (12+2)/21 ≈ 0.67×VDD.
        /// </summary>
        public byte Register { get; set; } = 0x0C;

        /// <summary>
        /// Returns false and changes nothing when the target is not the same type.
        /// </summary>
        public override bool CopyTo(object obj)
        {
            if (obj is ChipLS9716CommonDecodeParam == false)
            {
                return false;
            }

            ChipLS9716CommonDecodeParam decodeChip = (ChipLS9716CommonDecodeParam)obj;
            decodeChip.Register = this.Register;

            // Register already carries this field, so this line rewrites the same bits. Its effect
            // is to raise the property-changed notification on the target.
            decodeChip.ShadowEliminationVoltage = this.ShadowEliminationVoltage;

            return true;
        }

        /// <summary>
        /// Returns null only if CopyTo reports failure.
        /// </summary>
        public override object Clone()
        {
            ChipLS9716CommonDecodeParam decodeChip = new ChipLS9716CommonDecodeParam();
            if (this.CopyTo(decodeChip) == false)
            {
                return null;
            }

            return decodeChip;
        }

        public override void SetDecodeChipDefaultParam()
        {
            Register = 0x0C;
        }


        /// <summary>
        /// Needs at least 0x187 (391) bytes and writes the whole register byte at offset 0x186.
        /// </summary>
        public override bool ToArray(ScanBoardProperty scanProperty, ref byte[] data)
        {
            if (data.Length < 0x186 + 1)
            {
                return false;
            }

            data[0x186] = ByteOperation.GetBitsValue(Register, 7, 0);
            return true;
        }

        /// <summary>
        /// Unlike ToArray, this needs at least 0x200 (512) bytes. It returns false without touching
        /// Register when data is null or shorter.
        /// </summary>
        public override bool FromArray(byte[] data, ref ScanBoardProperty scanProperty)
        {
            if (data == null || data.Length < 0x200)
            {
                return false;
            }
            Register = data[0x186];
            return true;
        }


        /// <summary>
        /// Builds a single zero-delay write of the register byte to 0x200/0x186, the same address
        /// SendData uses.
        /// </summary>
        public override List<ScanParamRegisterSendCmd> GetDecodeParamSendList()
        {
            List<ScanParamRegisterSendCmd> ls = new List<ScanParamRegisterSendCmd>();
            ScanParamRegisterSendCmd cmdConfigReg = new ScanParamRegisterSendCmd()
            {
                Address = new RegisterAddress()
                {
                    HightAddress = 0x200,
                    LowAddress = 0x186
                },
                DelayTimeMilllSecond = 0,
                ScanParamDataBytes = new byte[] { Register },
            };
            ls.Add(cmdConfigReg);
            return ls;
        }

    }

    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base))]
    public partial class UC_LS9716CommonDecode : SyveTra.GigabitSystem.UI.NewChip.UC_DecodeMode_Base
    {
        /// <summary>
        /// The setter stores a clone, so later edits in the control never reach the caller's
        /// instance.
        /// </summary>
        public ChipLS9716CommonDecodeParam DecodeChipProperty
        {
            get
            {
                return _decodeChipProperty;
            }
            set
            {
                this._decodeChipProperty = value.Clone() as ChipLS9716CommonDecodeParam;
            }
        }

        /// <summary>
        /// Reading this first copies the edited parameters into the board's extension property. If
        /// that property is another type, the cast gives null, CopyTo returns false and the board
        /// is returned unchanged.
        /// </summary>
        public override ScanBoardProperty ScanBdProp
        {
            get
            {
                this._decodeChipProperty.CopyTo(this._scanBdProp.DecodeChipParamExtendProp as ChipLS9716CommonDecodeParam);
                return this._scanBdProp;
            }
            set
            {
                // A null board is ignored. A board whose extension is another type is stored, but
                // the previously edited parameters are kept.
                if (value != null)
                {
                    if (value.DecodeChipParamExtendProp is ChipLS9716CommonDecodeParam)
                    {
                        ChipLS9716CommonDecodeParam decodeParam = (value.DecodeChipParamExtendProp as ChipLS9716CommonDecodeParam);
                        this._decodeChipProperty = decodeParam.Clone() as ChipLS9716CommonDecodeParam;
                    }
                    this._scanBdProp = value;
                }
            }
        }

        /// <summary>
        /// Only moves the spinner value into the in-memory parameters; nothing is sent.
        /// </summary>
        public override void SaveDecodeParam()
        {
            this.SaveBlankPattern();
        }

        private ChipLS9716CommonDecodeParam _decodeChipProperty = new ChipLS9716CommonDecodeParam();
        private SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProp;
        private System.Windows.Forms.Label lblVoltageMemo;

        public UC_LS9716CommonDecode()
        {
            InitializeComponent();
            this.DecodeType = DecodeType.LS9716Common;
       }


        private void UC_LS9716CommonDecode_Load(object sender, EventArgs e)
        {
            this.InitUI();
        }

        /// <summary>
        /// The memo is updated here as well because NumericUpDown raises no ValueChanged when the
        /// loaded value equals the current one.
        /// </summary>
        private void InitUI()
        {
            // Setting the value fires ValueChanged, which already updates the memo. A stored value
            // outside 5..15 is clamped to the control's range.
            UpdateBlankPattern();
            UpdateVoltageMemo();
        }

        private void nud_ShadowEliminationVoltage_ValueChanged(object sender, EventArgs e)
        {
            UpdateVoltageMemo();
        }
        private void UpdateBlankPattern()
        {
            nud_ShadowEliminationVoltage.SetValue(this._decodeChipProperty.ShadowEliminationVoltage);
        }

        private void UpdateVoltageMemo()
        {
            // Shows (value+2)/21 to two decimals: 5 gives 7/21 ≈ 0.33, and 15 gives 17/21 ≈ 0.81.
            lblVoltageMemo.Text = string.Format("({0:0.00}×VDD)", (float)((float)nud_ShadowEliminationVoltage.Value + 2) / 21);
        }
        private void Bt_Send_Click(object sender, EventArgs e)
        {
            SendData();
        }

        private void SaveBlankPattern()
        {
            // The spinner range of 5..15 always fits the byte cast.
            _decodeChipProperty.ShadowEliminationVoltage = (byte)nud_ShadowEliminationVoltage.Value;
        }

        private void SendData()
        {
            if (this._decodeChipProperty == null)
            {
                return;
            }
            // Saves first so the broadcast byte matches what the spinner shows, even without
            // SaveDecodeParam.
            this.SaveBlankPattern();

            byte[] dataBuffer = new byte[] { this._decodeChipProperty.Register };
            // Broadcasts the one-byte buffer to all senders, ports and scan boards at 0x200/0x186.
            // The "SetRegConfigData" tag is what CompleteRequestDealing switches on.
            Nova.Message.Common.PackageRequestWriteData request = new Nova.Message.Common.PackageRequestWriteData(
                this.SelectedPortName, 254, SystemAddress.SENDER_BROADCAST_ADDRESS, 1, SystemAddress.PORT_BROADCAST_ADDRESS,
                    SystemAddress.SCANBOARD_BROADCAST_ADDRESS, 0x200, 0x186, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                    "SetRegConfigData", false, dataBuffer, dataBuffer.Length, null, CompleteRequestDealing);
            this.ServerProxy.SendRequestWriteData(request);
        }

      
        private void CompleteRequestDealing(object sender, Nova.Message.Common.CompletePackageRequestEventArgs e)
        {
            // The completion can arrive off the UI thread, so it is re-invoked with the same
            // arguments before message boxes are shown.
            if (this.InvokeRequired)
            {
                Nova.Message.Common.CompletePackageRequestEventHandler handler = new Nova.Message.Common.CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(handler, new object[] { sender, e });
            }
            else
            {
                string message = string.Empty;
                // Success requires all three results: AckCode 0, port result Ok and package result
                // ok.
                if ((e.Request.AckCode == 0) && (e.Request.CommResult == Nova.IO.Port.CommResults.Ok) && (e.Request.PackResult == Nova.Message.Common.PackageResults.ok))
                {
                    // Only the "SetRegConfigData" tag shows a success box; other tags succeed
                    // silently.
                    switch (e.Request.Tag)
                    {
                        case "SetRegConfigData":
                            {
                                message = CustomTransform.GetLanguageStringDefault("SendExtendDataSuccessd", this.LanguageTable, "发送成功！");
                                Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Success);
                            }
                            break;
                    }
                }
                else
                {
                    // Any failure shows the error box whatever the tag, using the language table
                    // with the built-in default text.
                    message = CustomTransform.GetLanguageStringDefault("SendExtendDataFault", this.LanguageTable, "发送失败！");
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(ParentForm, message, "", MessageBoxButtons.OK, Nova.Windows.Forms.MessageBoxIconType.Error);
                }
            }
        }
    }
}
