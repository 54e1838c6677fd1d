/*
 * Loads, edits and sends per-pixel temperature correction coefficients for an LED display.
 * currentTemperatureCoefs is the shared working copy: importing a .coe file or reading back from
 * hardware replaces it, the +/- buttons change it in place, and writing to hardware or exporting
 * reads it. temperatureCoefsOfHW keeps a separate copy of what was last written or read back.
 * Every hardware call goes through HWService. Writing, reading back, saving to flash and erasing
 * run on a Task; each shows a progress dialog with SetProcCtrlText, closes it with
 * CloseProcessForm, and re-enables its button through Invoke because the task is off the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GalaSoft.MvvmLight.Messaging;
using Nova.Control;
using Nova.Control.ScreenViewLib;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.DataClass;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.Model;
using SyveTra.GigabitSystem.UI.Service;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_TemperatureCoefs:UC_CorrectionBase
    {
        /// <summary>
        /// Hidden from the designer's property grid. When this is null, importing stops with the
        /// NoScreen message and reading back skips the hardware read.
        /// </summary>
        [Browsable(false)]
        public ILEDDisplayInfo LEDDisplayInfo { get; set; }= null;

        /// <summary>
        /// Raised by the return button, and only if a handler has been attached.
        /// </summary>
        public EventHandler CompleteSettingEvent { get; internal set; }

        private const string temperatureFileExtension = ".coe";
        /// <summary>
        /// Built once, when the instance is created, from the language table. Both the open and
        /// save dialogs use it, so only files with the .coe extension are offered.
        /// </summary>
        private string fileFilterText = Frm_CorrectionConfig.GetLanguageInfo("Temperature_CoefFile") + "(*" + temperatureFileExtension + ")|*" + temperatureFileExtension;
        
        /// <summary>
        /// Maps short message keys to localized text, looked up once at construction.
        /// GetLanguangeString falls back to the language table for any key that is not listed here.
        /// </summary>
        private Dictionary<string, string> resourceDefaultStr = new Dictionary<string, string>
        {
            {"OpenDataBaseFail",Frm_CorrectionConfig.GetLanguageInfo("Temperature_OpenDataBaseFail")},
            {"NoScreen",Frm_CorrectionConfig.GetLanguageInfo("Temperature_NoScreen")},
            {"AccessDatabase",Frm_CorrectionConfig.GetLanguageInfo("Temperature_AccessDatabase")},
            {"SizeNotMatch",Frm_CorrectionConfig.GetLanguageInfo("Temperature_SizeNotMatch")},
            {"WriteFail",Frm_CorrectionConfig.GetLanguageInfo("Temperature_WriteFail")},
            {"SwitchFail",Frm_CorrectionConfig.GetLanguageInfo("Temperature_SwitchFail")},
            {"SaveToFlashFail",Frm_CorrectionConfig.GetLanguageInfo("Temperature_SaveToFlashFail")},
            {"SaveFail",Frm_CorrectionConfig.GetLanguageInfo("Temperature_SaveFail")},
            {"ReadFail",Frm_CorrectionConfig.GetLanguageInfo("Temperature_ReadFail")}
        };

        /// <summary>
        /// Maps each step label to the raw coefficient amount that one +/- click adds or subtracts.
        /// For example, "5/255" moves the selected pixels by 5. The keys also fill the stepping
        /// combo box.
        /// </summary>
        private Dictionary<string, float> stepToBitValue = new Dictionary<string, float>()
        {
            { "1/255",1},
            { "2/255",2},
            { "5/255",5}
        };

        private ITemperatureCoefsOfHWService HWService;
        /// <summary>
        /// Copy of the coefficients last read from or written to hardware. It is kept separate from
        /// the working copy, so later edits do not change it.
        /// </summary>
        private RectTemperatureCoefs temperatureCoefsOfHW;
        /// <summary>
        /// Working copy that the view shows and the adjust buttons change. It stays null until an
        /// import or a readback succeeds, and several handlers check for null first.
        /// </summary>
        private RectTemperatureCoefs currentTemperatureCoefs;
        private TemperatureCoefsPersistanceService coefsPersistanceService = new TemperatureCoefsPersistanceService();

        /// <summary>
        /// InitializeComponent must run before the combo box is filled. Selecting index 0 makes
        /// sure SelectedItem is never null when an adjust button is clicked.
        /// </summary>
        public UC_TemperatureCoefs(SyveTra.Message.Client.ILCTServerBaseProxy ServerProxy)
        {
            InitializeComponent();
            comboBox_Stepping.Items.AddRange(stepToBitValue.Keys.ToArray());
            comboBox_Stepping.SelectedIndex = 0;
            HWService = new AjustWithFirstCabinetTemperatureCoefsOfHWService(ServerProxy);
            this.ServerProxy = ServerProxy;
        }

        /// <summary>
        /// Language tables are applied first. The switch checkbox is then set from the state read
        /// from hardware. This runs on the UI thread when the control loads.
        /// </summary>
        private void UC_TemperatureCoefs_Load(object sender, EventArgs e)
        {
            UpdateLanguage(Frm_CorrectionConfig.HsLangTable, Frm_CorrectionConfig.HsProtocalTable);
            this.cb_switch.Checked = HWService.GetTemperatureCoefsSwitch(this.SelectedPortName, LEDDisplayInfo);
            this.Disposed += this.UC_UploadCoef_Disposed;
        }

        /// <summary>
        /// Disposes the screen view when this control is disposed. The handler is attached in the
        /// Load handler.
        /// </summary>
        void UC_UploadCoef_Disposed(object sender, EventArgs e)
        {
            this.screenViewNew1.Dispose();
        }

        #region 从文件导入

        /// <summary>
        /// Order of checks: a display must be set, a file must be chosen, it must import to a
        /// non-null result, and its width and height must equal those of the first scan board. Only
        /// then does it replace the working copy, so any unsent adjustments to the previous copy
        /// are dropped.
        /// </summary>
        private void bt_openDB_Click(object sender, EventArgs e)
        {

            if (null == LEDDisplayInfo)
            {
                ShowErrorMsg("NoScreen");
                return;
            }

            using (OpenFileDialog openFileDialog = new OpenFileDialog())
            {
                string accessText = GetLanguangeString("AccessDatabase");

                openFileDialog.Filter = fileFilterText;
                openFileDialog.DefaultExt = temperatureFileExtension;

                if (DialogResult.OK != openFileDialog.ShowDialog())
                {
                    return;
                }
                RectTemperatureCoefs coefs=null;
                if (!ImportFromDB(openFileDialog.FileName, out coefs) || coefs==null)
                {
                    ShowErrorMsg("OpenDataBaseFail");
                    return;
                }

                ScanBoardRegionInfo firstScanBoard;
                LEDDisplayInfo.GetFirstScanBoardInList(out firstScanBoard);
                // Example: a file of 128x64 against a first scan board of 128x32 shows
                // SizeNotMatch and leaves the working copy unchanged.
                if (coefs.Width != firstScanBoard.Width || coefs.Height != firstScanBoard.Height)
                {
                    ShowErrorMsg("SizeNotMatch");
                    return;
                }

                textBox_databaseName.Text = openFileDialog.FileName.ToString();
                currentTemperatureCoefs = coefs;
                UpdateView();

                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_LoadSuccess"), "", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Never throws. Any exception is logged and reported as false with coefs set to null, and
        /// a null import result also gives false.
        /// </summary>
        private bool ImportFromDB(string filePath, out RectTemperatureCoefs coefs)
        {
            try
            {
                coefs = coefsPersistanceService.Import(filePath);
                return null != coefs;
            }
            catch(Exception e)
            {
                SystemLogCtrl.Error("从文件读取校正系数失败>>" + e.ToString());
                coefs = null;
                return false;
            }
        }

        private void bt_return_Click(object sender, System.EventArgs e)
        {
            if (CompleteSettingEvent != null)
            {
                CompleteSettingEvent.Invoke(sender, e);
            }
        }

        #endregion

        #region 发送校正系数到硬件

        /// <summary>
        /// Does nothing if no coefficients are loaded. The button is disabled before the task
        /// starts, so the write cannot run twice at the same time.
        /// </summary>
        private void bt_saveToHW_Click(object sender, EventArgs e)
        {
            if (null == currentTemperatureCoefs)
            {
                return;
            }

            this.bt_saveToHW.Enabled = false;

            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
            {
                try
                {
                if(HWService.WriteTemperatureCoefs(this.SelectedPortName, LEDDisplayInfo, currentTemperatureCoefs))
                {
                    // After a successful write, the adjustment state is reset and a new
                    // RectTemperatureCoefs is built from ToData(). This keeps temperatureCoefsOfHW
                    // a separate object from the working copy.
                    currentTemperatureCoefs.ResetAjustRow();
                    temperatureCoefsOfHW=new RectTemperatureCoefs(currentTemperatureCoefs.Width,currentTemperatureCoefs.Height,currentTemperatureCoefs.ToData());
                    ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_WriteSuccess"), "", MessageBoxButtons.OK);
                }
                else
                {
                    ShowErrorMsg("WriteFail");
                }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("写入温度系数失败>>" + ex.ToString());
                    ShowErrorMsg("WriteFail");
                }

                // Runs after both success and failure, so the progress dialog always closes once
                // the task gets this far.
                CloseProcessForm(DialogResult.OK);

                this.Invoke(new EventHandler((s, a) =>
                {
                    this.bt_saveToHW.Enabled = true;
                }), sender, e);
            });
            task.Start();
            // Called on the UI thread right after task.Start(). It shows the progress text until
            // the task calls CloseProcessForm.
            DialogResult result = this.SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("Temperature_Writing"), false);
        }

        /// <summary>
        /// Shows the localized text for a resource key as an error message box owned by the parent
        /// form.
        /// </summary>
        private void ShowErrorMsg(string msgResourceName)
        {
            string msgText = GetLanguangeString(msgResourceName);
            ShowCustomMessageBox(this.ParentForm, msgText, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
        }

        /// <summary>
        /// The dictionary indexer throws for an unknown key, and the catch then tries the language
        /// table. If that lookup also fails, the result is an empty string. For example, "ReadFail"
        /// comes from resourceDefaultStr, while a key not listed there comes from HsLangTable.
        /// </summary>
        private string GetLanguangeString(string msgResourceName)
        {
            string text;
            
            try
            {
                text = resourceDefaultStr[msgResourceName];
            }
            catch
            {
                if (!CustomTransform.GetLanguageString(msgResourceName,Frm_CorrectionConfig.HsLangTable,out text))
                    text = string.Empty;
            }

            return text;
        }

        #endregion

        #region 清除

        /// <summary>
        /// Runs synchronously on the UI thread, with no progress dialog. It only reports whether
        /// the clear succeeded.
        /// </summary>
        private void bt_clear_Click(object sender, EventArgs e)
        {
            if(HWService.WriteClearCoefs(this.SelectedPortName, LEDDisplayInfo))
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_ClearSuccess"), "", MessageBoxButtons.OK);
                return;
            }

            ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_ClearFail"), "", MessageBoxButtons.OK);
        }

        #endregion

        #region 导出到文件

        /// <summary>
        /// Export needs a working copy. The Boolean result from the persistence service decides
        /// whether a success or a SaveFail message is shown.
        /// </summary>
        private void bt_export_Click(object sender, EventArgs e)
        {
            if(null==currentTemperatureCoefs)
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_ExportFail"), "", MessageBoxButtons.OK);
                return;
            }

            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
            saveFileDialog.Filter = fileFilterText;
            saveFileDialog.DefaultExt = temperatureFileExtension;

            if (DialogResult.OK != saveFileDialog.ShowDialog())
            {
                return;
            }

            if(coefsPersistanceService.Export(currentTemperatureCoefs,saveFileDialog.FileName))
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_SaveSuccess"), "", MessageBoxButtons.OK);
            }
            else
            {
                ShowErrorMsg("SaveFail");
            }
            }
        }
        #endregion

        #region 设置发送到硬件开关

        /// <summary>
        /// Attached to Click, which a WinForms CheckBox raises after toggling Checked, so
        /// switchStatus is already the new state. The box is disabled during the call to block
        /// repeated clicks.
        /// </summary>
        private void cb_switch_CheckedClick(object sender, EventArgs e)
        {
            cb_switch.Enabled = false;

            bool switchStatus = cb_switch.Checked;
            try
            {
                bool switchResult = HWService.WriteSwitch(this.SelectedPortName, LEDDisplayInfo, switchStatus);

                if (!switchResult)
                {
                    ShowErrorMsg("SwitchFail");
                    // If the hardware rejects the change, the box is flipped back to its previous
                    // state. If an exception is thrown instead, it is only logged and the box
                    // keeps the new state.
                    cb_switch.Checked = !cb_switch.Checked;
                }
            }
            catch(Exception ex)
            {
                SystemLogCtrl.Error("切换校正开关时失败>>"+ex.ToString());
            }

            cb_switch.Enabled = true;
        }
        #endregion

        #region 微调
        /// <summary>
        /// The step amount comes from the combo box and is negated for any minus button. The
        /// channel is chosen by which button sent the click; any button that is not red or green
        /// counts as blue.
        /// </summary>
        private void bt_adjust_Click(object sender, EventArgs e)
        {
            if(null==currentTemperatureCoefs)
            {
                ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_ReduceFail"), "", MessageBoxButtons.OK);
                return;
            }

            List<Rect> selectedRegion;
            screenViewNew1.GetSelectedRegion(out selectedRegion);

            string step = comboBox_Stepping.SelectedItem.ToString();

            Button button = (Button)sender;

            float ajustValue = stepToBitValue[step];

            if (IsReduceButton(button))
            {
                ajustValue = -ajustValue;
            }

            PixelTemperatureCoefsType type;
            if (button == bt_addRed || button == bt_reduceRed)
            {
                type = PixelTemperatureCoefsType.Red;
            }
            else if(button == bt_addGreen || button == bt_reduceGreen)
            {
                type = PixelTemperatureCoefsType.Green;
            }
            else
            {
                type = PixelTemperatureCoefsType.Blue;
            }

            // Each selected Rect is turned into a Rectangle with its top-left at the smaller
            // column and row and its size set to the absolute differences. For example, StartCol
            // 5, StopCol 2, StartRow 1, StopRow 3 gives Rectangle(2, 1, 3, 2). The view is then
            // rebuilt from the updated coefficients.
            currentTemperatureCoefs.UpdateCoefs(selectedRegion.Select(rect=>new System.Drawing.Rectangle(Math.Min(rect.StartCol,rect.StopCol),Math.Min(rect.StartRow,rect.StopRow),
                Math.Abs(rect.StartCol-rect.StopCol),Math.Abs(rect.StartRow-rect.StopRow))),type,ajustValue);

            UpdateDataSource();
        }

        /// <summary>
        /// Sets the grid size before assigning data, so the data source matches the columns and
        /// rows. It needs currentTemperatureCoefs to be non-null.
        /// </summary>
        private void UpdateView()
        {
            screenViewNew1.SetColumnAndRow(currentTemperatureCoefs.Width, currentTemperatureCoefs.Height);
            UpdateDataSource();
        }

        private void UpdateDataSource()
        {
            screenViewNew1.DataSouce = ConvertToDataSource(currentTemperatureCoefs.GetCoefs());
        }


        bool IsReduceButton(Button bt)
        {
            return (bt == bt_reduceRed || bt == bt_reduceGreen || bt == bt_reduceBlue);
        }
        #endregion

        #region 固化

        /// <summary>
        /// The button stays disabled until ResetSaveToFlashAction runs. Both the normal path and
        /// the exception path call it, so the button is always restored.
        /// </summary>
        private void saveToFlash_Click(object sender, EventArgs e)
        {
            saveToFlash.Enabled = false;
            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
            {
                try
                {
                    bool bRet = HWService.WriteSaveToFlash(this.SelectedPortName, LEDDisplayInfo);
                    if (!bRet)
                    {
                        ShowErrorMsg("SaveToFlashFail");
                    }
                    else
                    {
                        ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("SaveScanBoradOK"), "", MessageBoxButtons.OK);
                    }
                    ResetSaveToFlashAction(sender, e);
                }
                catch (Exception ex)
                {
                    
                    SystemLogCtrl.Error(ex.ToString() ?? "");
                    ShowErrorMsg("SaveToFlashFail");
                    ResetSaveToFlashAction(sender, e);
                }
            });
            task.Start();
            DialogResult result = this.SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("Temperature_Curing"), false);
        }

        /// <summary>
        /// Closes the progress dialog, then re-enables the button on the UI thread, because this is
        /// called from the background task.
        /// </summary>
        private void ResetSaveToFlashAction(object sender, EventArgs e)
        {
            CloseProcessForm(DialogResult.OK);
            this.Invoke(new EventHandler((s, a) =>
            {
                saveToFlash.Enabled = true;
            }), sender, e);
        }

        #endregion

        /// <summary>
        /// The array is indexed [row, column]: dimension 0 is the height and dimension 1 is the
        /// width. Each cell gets three strings, added in red, green, blue order.
        /// </summary>
        private ScreenViewDataSource ConvertToDataSource(PixelTemperatureCoefs[,] coefs)
        {
            int width = coefs.GetLength(1);
            int height = coefs.GetLength(0);

            ScreenViewDataSource dataSource = new ScreenViewDataSource(height, width);
            // Offsets and divisors are read from configuration on every call. An empty setting
            // falls back to 768 or 1024F, and a non-numeric setting makes Parse throw.
            int TemperatureRedOffset = string.IsNullOrEmpty(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureRed")) ? 768 : int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureRed"));
            int TemperatureGreenOffset = string.IsNullOrEmpty(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureGreen")) ? 768 : int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureGreen"));
            int TemperatureBlueOffset =  string.IsNullOrEmpty(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureBlue")) ? 768 : int.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureBlue"));
            float TemperatureDivisorRed = string.IsNullOrEmpty(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureDivisorRed")) ? 1024F : float.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureDivisorRed"));
            float TemperatureDivisorGreen = string.IsNullOrEmpty(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureDivisorGreen")) ? 1024F : float.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureDivisorGreen"));
            float TemperatureDivisorBlue = string.IsNullOrEmpty(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureDivisorBlue")) ? 1024F : float.Parse(Nova.Lct.Framework.Common.Config.Config.GetSetting("TemperatureDivisorBlue"));

            for (int i = 0; i < height; i++)
	        {
                for (int j = 0; j < width; j++)
                {
                    // Display value = (raw + offset) / divisor, shown with four decimals. With the
                    // defaults, raw 0 shows 0.7500 and raw 256 shows 1.0000.
                    string strRed = string.Format("{0:F4}", (coefs[i, j].Red+ TemperatureRedOffset) / TemperatureDivisorRed);
                    dataSource.Add(i, j, strRed);

                    string strGreen = string.Format("{0:F4}", (coefs[i, j].Green+ TemperatureGreenOffset) / TemperatureDivisorGreen);
                    dataSource.Add(i, j, strGreen);

                    string strBlue = string.Format("{0:F4}", (coefs[i, j].Blue+ TemperatureBlueOffset) / TemperatureDivisorBlue);
                    dataSource.Add(i, j, strBlue);
                }
	        }

            return dataSource;
        }

        #region 从硬件回读

        /// <summary>
        /// If LEDDisplayInfo is null, nothing is read, but the progress dialog still closes and the
        /// button is re-enabled.
        /// </summary>
        private void bt_readFromHW_Click(object sender, EventArgs e)
        {
            this.bt_readFromHW.Enabled = false;
            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
            {
                try
                {
                if (LEDDisplayInfo != null)
                {
                    temperatureCoefsOfHW=HWService.ReadCoefs(this.SelectedPortName, LEDDisplayInfo);
                    if (null == temperatureCoefsOfHW)
                    {
                        ShowErrorMsg("ReadFail");
                    }
                    else 
                    {
                        // The readback is copied into a new working object, so later adjustments
                        // leave temperatureCoefsOfHW as read. The view must be updated through
                        // Invoke because this runs on the task thread.
                        currentTemperatureCoefs=new RectTemperatureCoefs(temperatureCoefsOfHW.Width,temperatureCoefsOfHW.Height,temperatureCoefsOfHW.ToData());
                        this.Invoke(new EventHandler((s, a) =>
                        {
                            UpdateView();
                        }), sender, e);
                        ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_ReadSuccess"), "", MessageBoxButtons.OK);
                    }
                }
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("从硬件回读温度系数失败>>" + ex.ToString());
                    ShowErrorMsg("ReadFail");
                }
                
                CloseProcessForm(DialogResult.OK);
                this.Invoke(new EventHandler((s, a) =>
                {
                    this.bt_readFromHW.Enabled = true;
                }), sender, e);
            });
            task.Start();
            DialogResult result = this.SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("Temperature_Reading"), false);
        }

        #endregion

        /// <summary>
        /// Erases the coefficients through HWService on a background task. Both the normal path and
        /// the exception path close the progress dialog and re-enable the button on the UI thread.
        /// </summary>
        private void crystalButton_Erase_Click(object sender, EventArgs e)
        {
            this.crystalButton_Erase.Enabled = false;
            System.Threading.Tasks.Task task = new System.Threading.Tasks.Task(() =>
            {
                try
                {
                    bool erase = HWService.TemperatureCoefsErase(this.SelectedPortName, LEDDisplayInfo);
                    if (!erase)
                    {
                        ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_EraseFail"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                    else
                    {
                        ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_EraseSuccess"), "", MessageBoxButtons.OK);
                    }
                    CloseProcessForm(DialogResult.OK);
                    this.Invoke(new EventHandler((s, a) =>
                    {
                        crystalButton_Erase.Enabled = true;
                    }), sender, e);
                }
                catch (Exception ex)
                {
                    SystemLogCtrl.Error("擦除失败>>" + ex.ToString());
                    ShowCustomMessageBox(this.ParentForm, Frm_CorrectionConfig.GetLanguageInfo("Temperature_EraseFail"), "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    CloseProcessForm(DialogResult.OK);
                    this.Invoke(new EventHandler((s, a) =>
                    {
                        crystalButton_Erase.Enabled = true;
                    }), sender, e);
                }
            });
            task.Start();
            DialogResult result = this.SetProcCtrlText(Frm_CorrectionConfig.GetLanguageInfo("Temperature_Eraseing"), false);
        }
    }
}
