/*
 * Provides the MEF-exported panel for editing and sending SM16017DS first-group registers. Setting
 * ScanBdProp clones the board's extended property into a working copy; the panel shows and edits
 * that copy, and reading ScanBdProp copies the edits back into the board's own property. The Send
 * button first stores the editor's bytes into the copy, then sends its 8 register bytes to the
 * hardware, and CompleteRequestDealing reports the outcome on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
namespace SyveTra.GigabitSystem.ChipDataClass
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_SM16017DSExtend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        public override ScanBoardProperty ScanBdProp
        {
            set
            {
                // If the board carries another property type, the previous working copy is kept.
                if (value.ChipPropey is ChipSM16017DSRGBVExtendProperty)
                {
                    ChipSM16017DSRGBVExtendProperty pro = value.ChipPropey as ChipSM16017DSRGBVExtendProperty;

                    // Edits go to a clone, so the board's property changes only when the getter
                    // copies them back.
                    this._extendProperty = (ChipSM16017DSRGBVExtendProperty)pro.Clone();
                }
                this._scanBoardProperty = value;
            }
            get
            {
                // Writes the working copy into the board's property; if that property is of
                // another type the cast gives null and CopyTo leaves it unchanged.
                this._extendProperty.CopyTo(this._scanBoardProperty.ChipPropey as ChipSM16017DSRGBVExtendProperty);
                
                return this._scanBoardProperty;
            }
        }

        public UC_SM16017DSExtend()
        {
            InitializeComponent();
            ChipType = ChipType.NSM16017DS;
        }
        private ChipSM16017DSRGBVExtendProperty _extendProperty = null;
        private ScanBoardProperty _scanBoardProperty = new ScanBoardProperty();

        public override void SaveDataParam()
        {
            // Takes the bytes currently in the register editor into the working copy, without
            // sending anything.
            GetDataFromAdvance();
        }

        private void UC_SM16017DSExtend_Load(object sender, EventArgs e)
        {
            UpdateAdvanceUC();
        }

        /// <summary>
        /// 默认值按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_DefaultValue_Click(object sender, EventArgs e)
        {
            if (this._extendProperty == null)
            {
                return;
            }
            // Only red, green and blue are reset, then the editor is refreshed to show them.
            this._extendProperty.SetChipRegisterDefaultValue();
            UpdateAdvanceUC();
        }

        /// <summary>
        /// 发送按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            SendRegData();
        }

        private void UpdateAdvanceUC()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Shows all 8 bytes, so VRed appears in the editor even though reading back skips it.
            byte[] value = _extendProperty.GetFirstGroupBytes();
            ChipExtReg1.UpdataRegValue(value);
        }
        private void GetDataFromAdvance()
        {
            if (_extendProperty == null)
            {
                return;
            }
            byte[] value = ChipExtReg1.GetRegValue();
            // Fewer than 6 bytes from the editor are ignored and the working copy stays as it was.
            _extendProperty.FromFirstGroupBytes(value);
        }

        private void SendRegData()
        {
            if (_extendProperty == null)
            {
                return;
            }

            // Storing the editor's bytes first makes the sent data match what is shown on screen.
            SaveDataParam();

            byte[] vaule = this._extendProperty.GetFirstGroupBytes();
            if (vaule != null)
            {
                // 0x200008D is FirstStartIndex 0x2000000 plus register offset 141 (0x8D); the tag
                // is what CompleteRequestDealing matches to show the success message.
                SendRegDataToHW(0x200008D, vaule, "SendRegistorDataToHW");
            }
        }

        protected override void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Completion can arrive off the UI thread, so the call is re-run on it through Invoke
            // before any message box is shown.
            if (InvokeRequired)
            {
                CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(this.CompleteRequestDealing);
                this.Invoke(d, new object[] { sender, e });
            }
            else
            {
                string strShow = string.Empty;
                // Success needs an ACK code of 0, a successful port result and an ok package
                // result; any other combination shows the failure message, whatever the tag.
                if ((e.Request.AckCode == 0) && e.Request.CommResult == Nova.IO.Port.CommResults.Successed && e.Request.PackResult == Nova.Message.Common.PackageResults.ok)
                {
                    if (e.Request.Tag == "SendRegistorDataToHW")
                    {
                        // Falls back to a built-in Chinese message when the language table has no
                        // entry for this key.
                        if (!CustomTransform.GetLanguageString("SendExtendDataSuccessd", LanguageTable, out strShow))
                        {
                            strShow = "发送成功！";
                        }
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strShow, "",
                                        MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                }
                else
                {
                    if (!CustomTransform.GetLanguageString("SendExtendDataFault", LanguageTable, out strShow))
                    {
                        strShow = "发送失败！";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strShow, "",
                                        MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
        }
    }
}
