using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI.Chip
{
    /// <summary>
    /// 选择解码芯片 (written for the build: the tree does not hold this dialog; its caller, the
    /// decode view of the irregular module editor, opens it with the shown decode chip and reads
    /// the choice back). It lists the decode chips that have a name in the protocol language
    /// section, as the decode combo boxes do, with the shown one selected.
    /// </summary>
    public class Form_ChooseDecodeType : Form
    {
        private readonly List<DecodeChipSource> _decodeChips;
        private readonly ListBox listBox_DecodeType;
        private readonly Button button_OK;
        private readonly Button button_Cancel;

        public Form_ChooseDecodeType(string decodeChipStr, string lanFileNameStr, string proxyLangFileNameStr)
        {
            Text = "选择解码芯片";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 360);

            listBox_DecodeType = new ListBox { Name = "listBox_DecodeType", Location = new Point(10, 10), Size = new Size(280, 300) };
            button_OK = new Button { Name = "button_OK", Text = "确定", DialogResult = DialogResult.OK, Location = new Point(120, 320), Size = new Size(80, 28) };
            button_Cancel = new Button { Name = "button_Cancel", Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(210, 320), Size = new Size(80, 28) };
            listBox_DecodeType.DoubleClick += (s, e) => { if (listBox_DecodeType.SelectedIndex != -1) { DialogResult = DialogResult.OK; } };
            Controls.Add(listBox_DecodeType);
            Controls.Add(button_OK);
            Controls.Add(button_Cancel);
            AcceptButton = button_OK;
            CancelButton = button_Cancel;

            if (!string.IsNullOrEmpty(lanFileNameStr))
            {
                MultiLanguageUtils.UpdateLanguage(lanFileNameStr, this);
            }
            CommonFunc.GetDecodeChipsFromLanguageResource(proxyLangFileNameStr, "ProtocolEnum_Interface", out _decodeChips);
            foreach (DecodeChipSource chip in _decodeChips)
            {
                int index = listBox_DecodeType.Items.Add(chip.DecodeChipTypeStr);
                if (chip.DecodeChipTypeStr == decodeChipStr)
                {
                    listBox_DecodeType.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// 选中的解码芯片名称与类型；没有选中时为空串与 Chip5026（解码视图的默认类型）
        /// </summary>
        public string GetCurrutDecodeTypeStr(out DecodeType decodeType)
        {
            decodeType = DecodeType.Chip5026;
            int index = listBox_DecodeType.SelectedIndex;
            if (index < 0 || index >= _decodeChips.Count)
            {
                return string.Empty;
            }
            decodeType = _decodeChips[index].DecodeChipType;
            return _decodeChips[index].DecodeChipTypeStr;
        }
    }
}
