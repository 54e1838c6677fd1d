/*
 * Fills and binds the SUM2033 extension panel and keeps its gain and gamma controls in step with
 * the scan board properties. InitControl copies two flags from ExtendProperty into check boxes and
 * sends a gamma-switch read request. It then builds three parallel red/green/blue item lists per
 * setting and binds each combo box or check box to _extendProperty or its per-channel sub-objects,
 * and finishes with InitialGain. InitialGain looks up the driver chip in
 * _chipBuildInAttributeDict, records it in _curDisplayChipInfo, sets scroll bar ranges, applies
 * the chip default step, and then, if the chip supports gain, maps the stored gains to steps. The
 * gamma buttons load a table from file or from a dialog into _gammaTable, mark the chosen button,
 * and copy the table into _scanBdProp.RedGammaTable. The label prefixes InitControl concatenates
 * come from UpdateLanguage, so labels carry localized text only if that has run first.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Log;
using Nova.Control.Button;
using Nova.Control;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_SUM2033Extend : UserControl
    {
        /// <summary>
        /// Initial value of control
        /// </summary>
        private void InitControl()
        {
            // These are one-time copies, not bindings, so later changes to ExtendProperty are not
            // shown here by this code.
            checkBox_UseBright.Checked = ExtendProperty.UsingBright;
            checkBox_UsingGamma.Checked = ExtendProperty.UsingSUM2033Gamma;
            // Builds the gamma-switch read request for SelectedPortName with the simple-command
            // timeout, passing the tag string and CompletereQuestDealing as the callback; the next
            // line hands it to the server proxy.
            var msg = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.ReadSUM2033GammaSwitchState(
              SelectedPortName, 0, 0, 0,
              CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "ReadSUM2033GammaSwitchStateInit", 1, null, CompletereQuestDealing);
            _serverProxy.SendRequestReadData(msg);

            // One Binding variable is reused; each control receives a new Binding instance, so no
            // binding object is shared between controls.
            Binding binding = null;
            // Blanking labels are numbered from 0, unlike the compensation labels further down,
            // which restart at 1.
            int blanking = 0;
            // Enum.GetValues returns members ordered by their numeric value, so list order follows
            // BlankingSetting's values; e.g. the third member gets the label BlankingStr + "2" and
            // the byte from GetBlankingSettingValue.
            foreach (BlankingSetting tmp in Enum.GetValues(typeof(BlankingSetting)))
            {
                string language = BlankingStr + blanking.ToString();
                blanking++;
                byte value = GetBlankingSettingValue(tmp);
                // A separate ComboBoxDataSet with the same name and value is created for each
                // channel list, so the three lists never hold the same object.
                ComboBoxDataSet dataset = new ComboBoxDataSet(language, value);
                _redVanishingLevel.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _greenVanishinglevel.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _blueVanishingLevel.Add(dataset);
            }
            // "Name" and "Data" must match ComboBoxDataSet's property names. DisplayMember and
            // ValueMember are set before DataSource, and the binding is added after it, so the
            // bound value is matched against a populated list.
            this.comboBox_RblankingSetting.DisplayMember = "Name";
            this.comboBox_RblankingSetting.ValueMember = "Data";
            this.comboBox_RblankingSetting.DataSource = _redVanishingLevel;
            // The bound property's value must equal one of the Data bytes for an item to be
            // selected; with OnPropertyChanged, picking an item writes back to RedVanishingRating
            // at once, without waiting for validation.
            binding = new Binding("SelectedValue", _extendProperty, "RedVanishingRating", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RblankingSetting.DataBindings.Add(binding);

            this.comboBox_GblankingSetting.DisplayMember = "Name";
            this.comboBox_GblankingSetting.ValueMember = "Data";
            this.comboBox_GblankingSetting.DataSource = _greenVanishinglevel;
            binding = new Binding("SelectedValue", _extendProperty, "GreenVanishingRating", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GblankingSetting.DataBindings.Add(binding);

            this.comboBox_BblankingSetting.DisplayMember = "Name";
            this.comboBox_BblankingSetting.ValueMember = "Data";
            this.comboBox_BblankingSetting.DataSource = _blueVanishingLevel;
            binding = new Binding("SelectedValue", _extendProperty, "BlueVanishingRating", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BblankingSetting.DataBindings.Add(binding);

            // Eight blanking modes: labels run BlankingMode + "1" to "8" while values run 0 to 7,
            // e.g. the label ending in "3" stores byte 2.
            for (int i = 0; i < 8; i++)
            {
                string language = BlankingMode + (i + 1).ToString();
                ComboBoxDataSet dataset = new ComboBoxDataSet(language, (byte)i);
                _redSetVanishing.Add(dataset);
                dataset = new ComboBoxDataSet(language, (byte)i);
                _greenSetVanishing.Add(dataset);
                dataset = new ComboBoxDataSet(language, (byte)i);
                _blueSetVanishing.Add(dataset);
            }
            this.comboBox_RblankingMode.DisplayMember = "Name";
            this.comboBox_RblankingMode.ValueMember = "Data";
            this.comboBox_RblankingMode.DataSource = _redSetVanishing;
            // The mode bindings target the per-channel RedProperty object, while the blanking
            // ratings above bind directly on _extendProperty.
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "VanishingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RblankingMode.DataBindings.Add(binding);

            this.comboBox_GblankingMode.DisplayMember = "Name";
            this.comboBox_GblankingMode.ValueMember = "Data";
            this.comboBox_GblankingMode.DataSource = _greenSetVanishing;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "VanishingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GblankingMode.DataBindings.Add(binding);

            this.comboBox_BblankingMode.DisplayMember = "Name";
            this.comboBox_BblankingMode.ValueMember = "Data";
            this.comboBox_BblankingMode.DataSource = _blueSetVanishing;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "VanishingMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BblankingMode.DataBindings.Add(binding);

            // Reuses the counter so compensation labels start at CompensationStr + "1".
            blanking = 1;
            foreach (CompensationLevel tmp in Enum.GetValues(typeof(CompensationLevel)))
            {
                string language = CompensationStr + blanking.ToString();
                blanking++;
                // Each byte comes from GetCompensationLevelValue, so the stored value can differ
                // from the label number.
                byte value = GetCompensationLevelValue(tmp);
                ComboBoxDataSet dataset = new ComboBoxDataSet(language, value);
                _redCompensationLevel.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _greenCompensationlevel.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _blueCompensationLevel.Add(dataset);
            }
            this.comboBox_RVanishingcompensation.DisplayMember = "Name";
            this.comboBox_RVanishingcompensation.ValueMember = "Data";
            this.comboBox_RVanishingcompensation.DataSource = _redCompensationLevel;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CompensationLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RVanishingcompensation.DataBindings.Add(binding);

            this.comboBox_GVanishingcompensation.DisplayMember = "Name";
            this.comboBox_GVanishingcompensation.ValueMember = "Data";
            this.comboBox_GVanishingcompensation.DataSource = _greenCompensationlevel;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CompensationLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GVanishingcompensation.DataBindings.Add(binding);

            this.comboBox_BVanishingcompensation.DisplayMember = "Name";
            this.comboBox_BVanishingcompensation.ValueMember = "Data";
            this.comboBox_BVanishingcompensation.DataSource = _blueCompensationLevel;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CompensationLevel", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BVanishingcompensation.DataBindings.Add(binding);

            // Four compensation modes labeled 1 to 4; the stored byte comes from
            // GetCompensationMode(i), not from i itself.
            for (int i = 0; i < 4; i++)
            {
                string language = CompensationMode + (i + 1).ToString();
                byte value = GetCompensationMode(i);
                ComboBoxDataSet dataset = new ComboBoxDataSet(language, value);
                _redCompensationMode.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _greenCompensationMode.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _blueCompensationMode.Add(dataset);
            }
            this.comboBox_RcompensationMode.DisplayMember = "Name";
            this.comboBox_RcompensationMode.ValueMember = "Data";
            this.comboBox_RcompensationMode.DataSource = _redCompensationMode;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RcompensationMode.DataBindings.Add(binding);

            this.comboBox_GcompensationMode.DisplayMember = "Name";
            this.comboBox_GcompensationMode.ValueMember = "Data";
            this.comboBox_GcompensationMode.DataSource = _greenCompensationMode;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GcompensationMode.DataBindings.Add(binding);

            this.comboBox_BcompensationMode.DisplayMember = "Name";
            this.comboBox_BcompensationMode.ValueMember = "Data";
            this.comboBox_BcompensationMode.DataSource = _blueCompensationMode;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CompensationMode", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BcompensationMode.DataBindings.Add(binding);

            // Check boxes bind "Checked" directly to each channel's OpenCircuitProtection, with no
            // item list.
            binding = new Binding("Checked", _extendProperty.RedProperty, "OpenCircuitProtection", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_ROpenCircuitProtection.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.GreenProperty, "OpenCircuitProtection", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GOpenCircuitProtection.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.BlueProperty, "OpenCircuitProtection", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BOpenCircuitProtection.DataBindings.Add(binding);


            // Four constant settings; the value is the index, so voltage falls as the value rises:
            // 0 is "0.4V" and 3 is "0.1V".
            for (int i = 0; i < 4; i++)
            {
                // The empty default is never shown, because i stays within 0 to 3 and every case
                // assigns a label.
                string language = "";
                switch (i)
                {
                    case 0:
                        language = "0.4V";
                        break;

                    case 1:
                        language = "0.3V";
                        break;

                    case 2:
                        language = "0.2V";
                        break;

                    case 3:
                        language = "0.1V";
                        break;
                }
                byte value = (byte)i;
                ComboBoxDataSet dataset = new ComboBoxDataSet(language, value);
                _redConstantSettings.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _greenConstantSettings.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _blueConstantSettings.Add(dataset);
            }
            this.comboBox_RConstantSettings.DisplayMember = "Name";
            this.comboBox_RConstantSettings.ValueMember = "Data";
            this.comboBox_RConstantSettings.DataSource = _redConstantSettings;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "ConstantSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RConstantSettings.DataBindings.Add(binding);

            this.comboBox_GConstantSettings.DisplayMember = "Name";
            this.comboBox_GConstantSettings.ValueMember = "Data";
            this.comboBox_GConstantSettings.DataSource = _greenConstantSettings;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "ConstantSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GConstantSettings.DataBindings.Add(binding);

            this.comboBox_BConstantSettings.DisplayMember = "Name";
            this.comboBox_BConstantSettings.ValueMember = "Data";
            this.comboBox_BConstantSettings.DataSource = _blueConstantSettings;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "ConstantSettings", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BConstantSettings.DataBindings.Add(binding);

            // The i.ToString() label is overwritten in each of the four cases; the value is again
            // the index, e.g. 2 stores "1.213-2.426K".
            for (int i = 0; i < 4; i++)
            {
                string language = i.ToString();
                byte value = (byte)i;
                switch (i)
                {
                    case 0:
                        language = ">=4.753K";
                        break;

                    case 1:
                        language = "2.426-4.753K";
                        break;

                    case 2:
                        language = "1.213-2.426K";
                        break;

                    case 3:
                        language = "<=1.213K";
                        break;
                }
                ComboBoxDataSet dataset = new ComboBoxDataSet(language, value);
                _redCurrentSynchronou.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _greenCurrentSynchronou.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _blueCurrentSynchronou.Add(dataset);
            }
            this.comboBox_RCurrentSynchronou.DisplayMember = "Name";
            this.comboBox_RCurrentSynchronou.ValueMember = "Data";
            this.comboBox_RCurrentSynchronou.DataSource = _redCurrentSynchronou;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "CurrentSynchronou", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_RCurrentSynchronou.DataBindings.Add(binding);

            this.comboBox_GCurrentSynchronou.DisplayMember = "Name";
            this.comboBox_GCurrentSynchronou.ValueMember = "Data";
            this.comboBox_GCurrentSynchronou.DataSource = _greenCurrentSynchronou;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "CurrentSynchronou", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GCurrentSynchronou.DataBindings.Add(binding);

            this.comboBox_BCurrentSynchronou.DisplayMember = "Name";
            this.comboBox_BCurrentSynchronou.ValueMember = "Data";
            this.comboBox_BCurrentSynchronou.DataSource = _blueCurrentSynchronou;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "CurrentSynchronou", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BCurrentSynchronou.DataBindings.Add(binding);

            // Two entries: value 0 is labeled OpenCircuitCheckClose and value 1
            // OpenCircuitCheckOpen.
            for (int i = 0; i < 2; i++)
            {
                string language = "";
                if (i == 0)
                {
                    language = OpenCircuitCheckClose;
                }
                else
                {
                    language = OpenCircuitCheckOpen;
                }
                byte value = (byte)i;
                ComboBoxDataSet dataset = new ComboBoxDataSet(language, value);
                _redOpenCircuitCheck.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _greenOpenCircuitCheck.Add(dataset);
                dataset = new ComboBoxDataSet(language, value);
                _blueOpenCircuitCheck.Add(dataset);
            }
            this.comboBox_ROpenCircuitCheck.DisplayMember = "Name";
            this.comboBox_ROpenCircuitCheck.ValueMember = "Data";
            this.comboBox_ROpenCircuitCheck.DataSource = _redOpenCircuitCheck;
            binding = new Binding("SelectedValue", _extendProperty.RedProperty, "OpenCircuitCheck", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_ROpenCircuitCheck.DataBindings.Add(binding);

            this.comboBox_GOpenCircuitCheck.DisplayMember = "Name";
            this.comboBox_GOpenCircuitCheck.ValueMember = "Data";
            this.comboBox_GOpenCircuitCheck.DataSource = _greenOpenCircuitCheck;
            binding = new Binding("SelectedValue", _extendProperty.GreenProperty, "OpenCircuitCheck", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_GOpenCircuitCheck.DataBindings.Add(binding);

            this.comboBox_BOpenCircuitCheck.DisplayMember = "Name";
            this.comboBox_BOpenCircuitCheck.ValueMember = "Data";
            this.comboBox_BOpenCircuitCheck.DataSource = _blueOpenCircuitCheck;
            binding = new Binding("SelectedValue", _extendProperty.BlueProperty, "OpenCircuitCheck", false, DataSourceUpdateMode.OnPropertyChanged);
            this.comboBox_BOpenCircuitCheck.DataBindings.Add(binding);

            // CurrentWork is bound per channel the same way as OpenCircuitProtection above.
            binding = new Binding("Checked", _extendProperty.RedProperty, "CurrentWork", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_RCurrentWork.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.GreenProperty, "CurrentWork", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_GCurrentWork.DataBindings.Add(binding);
            binding = new Binding("Checked", _extendProperty.BlueProperty, "CurrentWork", false, DataSourceUpdateMode.OnPropertyChanged);
            this.checkBox_BCurrentWork.DataBindings.Add(binding);


            // The gain check boxes are copied from ScanBdProp, not bound, so edits to them reach
            // the properties only through other handlers.
            this.checkBox_openGainSet.Checked = ScanBdProp.IsOpenSetGainValue;
            this.checkBox_RBValue.Checked = ScanBdProp.RPositiveNegativeValue; 
            this.checkBox_GBValue.Checked = ScanBdProp.GPositiveNegativeValue;
            this.checkBox_BBValue.Checked = ScanBdProp.BPositiveNegativeValue;
            // Enables or disables the gain-set controls to match the check box just loaded.
            EnableopenGainSetControl(checkBox_openGainSet.Checked);
            // Gain setup runs last, after all bindings are in place.
            InitialGain();
        }

        /// <summary>
        /// Initial the driver current.
        /// </summary>
        private void InitialGain()
        {
            // Any exception below is logged and swallowed, so a failure part way through leaves
            // the remaining steps undone without stopping the caller.
            try
            {
                // A ScrollBar throws ArgumentOutOfRangeException for a value outside
                // Minimum..Maximum, so a stored gain beyond the current range jumps straight to
                // the catch. The LostFocus hookup and chip lookup are then skipped.
                this.hScrollBar_RGain.Value = _scanBdProp.RedGain;
                this.hScrollBar_GGain.Value = _scanBdProp.GreenGain;
                this.hScrollBar_BGain.Value = _scanBdProp.BlueGain;
                // The text boxes' LostFocus handlers are attached here, after the scroll bars get
                // their first values.
                this.floatNumberTextbox_RedGain.LostFocus += floatNumberTextbox_RedGain_LostFocus;
                this.floatNumberTextbox_GreenGain.LostFocus += floatNumberTextbox_GreenGain_LostFocus;
                this.floatNumberTextbox_BlueGain.LostFocus += floatNumberTextbox_BlueGain_LostFocus;

                // With no chip dictionary, the scroll bars keep the raw gains set above and no
                // chip-specific range is applied.
                if (_chipBuildInAttributeDict != null)
                {

                    // The order matters: FindDriverChipType sets the scroll bar maxima and
                    // _curDisplayChipInfo first, GetDefaulCurrentGainStep then applies the chip
                    // default step, and UpdataUIData finally replaces the defaults with the stored
                    // gains when gain is supported.
                    FindDriverChipType(_scanBdProp.StandardLedModuleProp.DriverChipType);
                    GetDefaulCurrentGainStep(_scanBdProp.StandardLedModuleProp.DriverChipType);
                    // The flag is set by FindDriverChipType only when the chip type is found in
                    // the dictionary.
                    if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                    {
                        UpdataUIData();
                    }
                }
            }
            catch (Exception error)
            {

                SystemLogCtrl.Error(error.ToString());
            }
        }

        /// <summary>
        /// Update the data of scanning plate display
        /// </summary>
        private void UpdataUIData()
        {
            // Each (byte) cast keeps only the low 8 bits in an unchecked context; a gain of 300,
            // for example, would arrive as 44.
            UpdateGain((byte)_scanBdProp.RedGain, (byte)_scanBdProp.GreenGain, (byte)_scanBdProp.BlueGain);
        }

        /// <summary>
        /// Update the driver current gain
        /// </summary>
        /// <param name="redGain">Red Gain</param>
        /// <param name="greenGain">Green Gain</param>
        /// <param name="blueGain">Blue Gain</param>
        private void UpdateGain(byte redGain, byte greenGain, byte blueGain)
        {
            // Both outputs are overwritten by each call; currentGain is not used here.
            Int32 stepValue = 0;
            float currentGain = 0;

            // GetStepCurrentGain turns the 8-bit gain into a scroll bar step. The Scroll handler
            // is called directly with nulls because setting Value in code does not raise Scroll,
            // so these handlers must accept null arguments.
            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(redGain, out stepValue, out currentGain);
            this.hScrollBar_RGain.Value = stepValue;
            hScrollBar_RGain_Scroll(null, null);

            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(greenGain, out stepValue, out currentGain);
            this.hScrollBar_GGain.Value = stepValue;
            hScrollBar_GGain_Scroll(null, null);

            this._curDisplayChipInfo.DriverChipInfo.GetStepCurrentGain(blueGain, out stepValue, out currentGain);
            this.hScrollBar_BGain.Value = stepValue;
            hScrollBar_BGain_Scroll(null, null);

        }

        /// <summary>
        /// Get driver chips default gain
        /// </summary>
        /// <param name="getChipType"></param>
        /// <returns></returns>
        private bool GetDefaulCurrentGainStep(ChipType getChipType)
        {
            // Only the red step from GetDefaultGain is used; the same default step goes to all
            // three bars, and the other two outputs are ignored.
            Int32 redGainStep;
            Int32 default8Bitdata;
            float defaultGainValue;

            // For an unknown chip type, the bars are left untouched and false is returned;
            // InitialGain ignores the result.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {
                _chipBuildInAttributeDict[getChipType].GetDefaultGain(out redGainStep, out default8Bitdata, out defaultGainValue);

                // 8-bit default value between 0~255
                this.hScrollBar_RGain.Value = (byte)redGainStep;
                this.hScrollBar_GGain.Value = (byte)redGainStep;
                this.hScrollBar_BGain.Value = (byte)redGainStep;
                // The handlers run only after all three values are set, so each sees its own bar
                // already updated.
                hScrollBar_RGain_Scroll(null, null);
                hScrollBar_GGain_Scroll(null, null);
                hScrollBar_BGain_Scroll(null, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Find the chip display information.
        /// </summary>
        /// <param name="getChipType">chip type</param>
        /// <returns></returns>
        private bool FindDriverChipType(ChipType getChipType)
        {
            // Stores the chip's built-in attributes as the current display chip; an unknown type
            // changes nothing and returns false.
            if (_chipBuildInAttributeDict.ContainsKey(getChipType))
            {

                // Gain support starts from the chip's IsSupportCurrentGain flag and is cleared
                // below if there is no step table.
                _curDisplayChipInfo.ReadChipSucAndSupportGain = _chipBuildInAttributeDict[getChipType].IsSupportCurrentGain;
                _curDisplayChipInfo.DriverChipInfo = _chipBuildInAttributeDict[getChipType];
                _curDisplayChipInfo.ChipType = getChipType;
                if (_curDisplayChipInfo.ReadChipSucAndSupportGain)
                {
                    // Without step info there is no GainStepMapping to size the bars from, so the
                    // chip is treated as not supporting gain and the maxima are left alone.
                    if (_chipBuildInAttributeDict[getChipType].CurrentGainStepInfo == null)
                    {
                        _curDisplayChipInfo.ReadChipSucAndSupportGain = false;
                    }
                    else
                    {
                        //The maximum value for this driver chip progress bar
                        hScrollBar_BGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_GGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        hScrollBar_RGain.Maximum = _chipBuildInAttributeDict[getChipType].CurrentGainStepInfo.GainStepMapping.Count - 1;
                        // With a 64-entry GainStepMapping, for example, each bar runs from 0 to
                        // 63, one position per mapping entry; the handlers are then called to
                        // refresh the display for the new range.
                        hScrollBar_RGain_Scroll(null, null);
                        hScrollBar_GGain_Scroll(null, null);
                        hScrollBar_BGain_Scroll(null, null);
                    }

                }
                // Returns true whenever the type is found, even if gain support was cleared.
                return true;

            }
            return false;

        }

        /// <summary>
        /// Update the string properties with the current language version.
        /// </summary>
        private void UpdateLanguage()
        {
            string languageStr = "";
            // The table is read from Form_LEDScreenConfig's static HsLangTable and kept in
            // _hsTable.
            Hashtable table = Form_LEDScreenConfig.HsLangTable;
            this._hsTable = table;
            // Each key's text becomes a label prefix or item name used when InitControl builds the
            // combo box lists.
            CustomTransform.GetLanguageString("BlankingStr", table, out languageStr);
            this.BlankingStr = languageStr;
            CustomTransform.GetLanguageString("BlankingMode", table, out languageStr);
            this.BlankingMode = languageStr;
            CustomTransform.GetLanguageString("CompensationStr", table, out languageStr);
            this.CompensationStr = languageStr;
            CustomTransform.GetLanguageString("CompensationMode", table, out languageStr);
            this.CompensationMode = languageStr;
            CustomTransform.GetLanguageString("OpenCircuitCheckOpen", table, out languageStr);
            this.OpenCircuitCheckOpen = languageStr;
            CustomTransform.GetLanguageString("OpenCircuitCheckClose", table, out languageStr);
            this.OpenCircuitCheckClose = languageStr;
        }

        /// <summary>
        /// Loads the A-type table from the common data folder, converts it into _gammaTable, marks
        /// this button, and pushes the table into the red gamma table.
        /// </summary>
        private void popButton_AType_Click(object sender, EventArgs e)
        {

            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(
               ConstValue.COMMONDATA_PATH + GammaTableInfo.AGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            AllowSenderSingleRidge(popButton_AType);
            ChangeGammaValue();
        }

        private void popButton_BType_Click(object sender, EventArgs e)
        {
            // Same sequence as the A type, using the B-type file.
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(
            ConstValue.COMMONDATA_PATH + GammaTableInfo.BGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            AllowSenderSingleRidge(popButton_BType);
            ChangeGammaValue();
        }

        private void popButton_CType_Click(object sender, EventArgs e)
        {
            // Same sequence, using the C-type file.
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(
             ConstValue.COMMONDATA_PATH + GammaTableInfo.CGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            AllowSenderSingleRidge(popButton_CType);
            ChangeGammaValue();
        }

        private void popButton_DType_Click(object sender, EventArgs e)
        {
            // Same sequence, using the D-type file.
            int[] gammaTable = GammaTableInfo.LoadGammaTableForFile(
                ConstValue.COMMONDATA_PATH + GammaTableInfo.DGAMMANAME);
            _gammaTable = GammaTableInfo.GetGammaTableValue(gammaTable);
            AllowSenderSingleRidge(popButton_DType);
            ChangeGammaValue();
        }

        /// <summary>
        /// Clears the border on all six gamma buttons and gives only the chosen one a solid border.
        /// It remembers that button in _popButton, so a cancelled manual dialog can re-mark it.
        /// </summary>
        private void AllowSenderSingleRidge(PopButton popButton)
        {
            popButton_AType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_BType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_CType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_DType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_DefaultType.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton_ManuallySet.ButtonBorderStyle = ButtonBorderStyleType.None;
            popButton.ButtonBorderStyle = ButtonBorderStyleType.Solid;
            _popButton = popButton;
        }

        private void popButton_ManuallySet_Click(object sender, EventArgs e)
        {
            // The using block disposes the dialog after it closes, whichever way it ends.
            using (Frm_SetGammaTable gammaTableFrom = new Frm_SetGammaTable())
            {
                // The dialog receives the current gray depth, brightness, gamma table, SUM2033
                // flag and driver chip type before it is shown.
                gammaTableFrom.GrayDepth = ScanBdProp.GrayDepth;
                gammaTableFrom.Brightness = ScanBdProp.Brightness;
                gammaTableFrom.GammaTable = _gammaTable;
                gammaTableFrom.UsingSUM2033Gamma = ExtendProperty.UsingSUM2033Gamma;
                gammaTableFrom.DriverType = ScanBdProp.StandardLedModuleProp.DriverChipType;
                // IsEnable is forced on only when the SUM2033 gamma is in use; otherwise it keeps
                // the form's own setting.
                if (gammaTableFrom.UsingSUM2033Gamma) gammaTableFrom.IsEnable = true;
                gammaTableFrom.StartPosition = FormStartPosition.CenterScreen;
                // On any result other than OK, _gammaTable is left unchanged and the previously
                // chosen button is marked again, if there is one.
                if (gammaTableFrom.ShowDialog() != DialogResult.OK)
                {
                    if (_popButton != null)
                    {
                        AllowSenderSingleRidge(_popButton);
                    }
                    return;
                }
                // On OK, the dialog's table replaces _gammaTable before the button is marked and
                // the table is copied out.
                _gammaTable = gammaTableFrom.GammaTable;
                AllowSenderSingleRidge(popButton_ManuallySet);
                ChangeGammaValue();
            }
        }

        private void ChangeGammaValue()
        {
            // With no scan board properties, only _gammaTable holds the new table.
            if (_scanBdProp != null)
            {
                // Copies _gammaTable.Length entries into RedGammaTable only. Array.Copy throws if
                // the destination is shorter or if either array is null.
                Array.Copy(_gammaTable, 0, _scanBdProp.RedGammaTable, 0, _gammaTable.Length);
            }

        }


    }
}
