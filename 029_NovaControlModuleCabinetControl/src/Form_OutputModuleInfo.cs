/*
 * Lists the LED module properties chosen for export in a grid. From each row the user can save
 * that module to its own .module file or open its details in a separate dialog. The constructor
 * already builds the columns, so the header texts are whatever the shared ModuleListHeader holds
 * at that moment; SetSelectOutputInfo then fills one row per module. Grid rows and the private
 * module list stay index-aligned, a saved module leaves both, and the dialog closes when none
 * remain. On OK, the details dialog's ModuleName is copied back onto the listed module.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;

using Nova.Resource.Language;
using SyveTra.GigabitSystem.Files;

using System.Collections;
using Nova.Drawing;
using Nova.Windows.Forms;

namespace Nova.Control.ModuleCabinetControl
{
    public partial class Form_OutputModuleInfo : Form
    {
        /// <summary>
        /// Header and button texts shared by every instance. The constructor builds columns from
        /// them, and the click handler matches a column's HeaderText against entry 3 for save and
        /// entry 2 for details.
        /// </summary>
        public static string[] ModuleListHeader = { "名称", "大小", "查看详情", "保存" };
        /// <summary>
        /// Font adjuster shared by all instances; each form attaches itself on Load.
        /// </summary>
        public static FontAdjuster FontAdjuster = new FontAdjuster();

        /// <summary>
        /// Localized strings keyed by lower-case names, loaded by UpdateLanguage and read by
        /// GetLanguageInfo.
        /// </summary>
        Hashtable _infoTable;
        /// <summary>
        /// Private copy of the passed modules; index i matches grid row i, so a row click indexes
        /// straight into it.
        /// </summary>
        List<LEDModuleProperty> _modulePropList;

        public Form_OutputModuleInfo()
        {
            InitializeComponent();
            // Columns are created here, so SetSelectOutputInfo can be called right after
            // construction.
            InitiDataGirdView();
        }
        public void SetSelectOutputInfo(List<LEDModuleProperty> moduleProp)
        {
            // Copying the list lets saved entries be removed without changing the caller's list.
            // The module objects themselves are shared, so a name set through the details dialog
            // also shows in the caller's objects.
            _modulePropList = new List<LEDModuleProperty>(moduleProp);
            DataGridView_ModuleList.Rows.Clear();
            for (int i = 0; i < moduleProp.Count; i++)
            {
                DataGridView_ModuleList.Rows.Add(1);
                DataGridView_ModuleList[0, i].Value = moduleProp[i].Name;
                // Size is pixel columns by pixel rows; for example, 64 columns and 32 rows give
                // "64*32".
                DataGridView_ModuleList[1, i].Value = moduleProp[i].ModulePixelCols.ToString() + "*" + moduleProp[i].ModulePixelRows.ToString();
                DataGridView_ModuleList.Rows[i].Height = 29;
            }
        }

        public void InitiDataGirdView()
        {
            DataGridView_ModuleList.Columns.Clear();

            DataGridViewTextBoxColumn DGTextColumn1 = new DataGridViewTextBoxColumn();
            DGTextColumn1.DataPropertyName = "Name";
            DGTextColumn1.HeaderText = ModuleListHeader[0];
            DGTextColumn1.Name = "Name";
            DGTextColumn1.Width = 50;
            DGTextColumn1.ReadOnly = true;
            DataGridView_ModuleList.Columns.Add(DGTextColumn1);

            DataGridViewTextBoxColumn DGTextColumn2 = new DataGridViewTextBoxColumn();
            DGTextColumn2.DataPropertyName = "Size";
            DGTextColumn2.HeaderText = ModuleListHeader[1];
            DGTextColumn2.Name = "Size";
            DGTextColumn2.Width = 50;
            DGTextColumn2.ReadOnly = true;
            DataGridView_ModuleList.Columns.Add(DGTextColumn2);

            DataGridViewButtonColumn DGButtonColumn1 = new DataGridViewButtonColumn();
            DGButtonColumn1.DataPropertyName = "DetailsInfo";
            DGButtonColumn1.HeaderText = ModuleListHeader[2];
            DGButtonColumn1.Name = "DetailsInfo";
            DGButtonColumn1.Text = ModuleListHeader[2];
            DGButtonColumn1.Width = 75;
            DGButtonColumn1.UseColumnTextForButtonValue = true;
            DataGridView_ModuleList.Columns.Add(DGButtonColumn1);

            DataGridViewButtonColumn DGButtonColumn2 = new DataGridViewButtonColumn();
            DGButtonColumn2.DataPropertyName = "Save";
            DGButtonColumn2.HeaderText = ModuleListHeader[3];
            DGButtonColumn2.Name = "Save";
            DGButtonColumn2.Text = ModuleListHeader[3];
            DGButtonColumn2.Width = 75;
            DGButtonColumn2.UseColumnTextForButtonValue = true;
            DataGridView_ModuleList.Columns.Add(DGButtonColumn2);

            DataGridView_ModuleList.RowHeadersWidth = 20;
            DataGridView_ModuleList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridView_ModuleList.AutoGenerateColumns = false;
            DataGridView_ModuleList.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Ignores header-row clicks, where RowIndex is -1, and tells the save and details buttons
        /// apart by header text.
        /// </summary>
        private void DataGridView_ModuleList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (DataGridView_ModuleList.Columns[e.ColumnIndex].HeaderText == ModuleListHeader[3])
                {
                    // The using block disposes the dialog on every path, including the early
                    // return after a successful save.
                    using (SaveFileDialog saveFileDialog = new SaveFileDialog())
                    {
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.DefaultExt = ".module";
                    saveFileDialog.FileName = "ModuleFile";
                    saveFileDialog.Filter = "(灯板文件)*.module|*.module";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        bool result;
                        // Opens or creates the chosen .module file; result is false when that
                        // fails.
                        ModuleXml ModuleXmlFile = new ModuleXml(saveFileDialog.FileName, Nova.Xml.XmlFile.XmlFileFlag.ReadWrite, out result);
                        if (result)
                        {
							// The version tag is set before the module is added.
							ModuleXmlFile.Tag = Form_ModuleCabinet.ModuleVersion;
                            // On success the row and list entry are removed at the same index, and
                            // the method returns, skipping the failure message below.
                            if (ModuleXmlFile.AddModuleItem(_modulePropList[e.RowIndex]))
                            {
                                DataGridView_ModuleList.Rows.RemoveAt(e.RowIndex);
                                _modulePropList.RemoveAt(e.RowIndex);
                                // Closes the dialog once the last module has been saved.
                                if (DataGridView_ModuleList.Rows.Count == 0)
                                {
                                    Close();
                                }
                                return;
                            }
                        }
                        // Reached when the file could not be opened or the module could not be
                        // added; a cancelled save dialog never gets here.
                        string info = GetLanguageInfo("OutPutSelectModuleFail");
                        CustomMessageBox.ShowCustomMessageBox(this, info);
                    }
                    }
                }
                else if (DataGridView_ModuleList.Columns[e.ColumnIndex].HeaderText == ModuleListHeader[2])
                {
                    Form_InputModuleInfo displayModuleInfo = new Form_InputModuleInfo();
                    string info = GetLanguageInfo("OutPutModuleText");
                    displayModuleInfo.Text = info;
                    displayModuleInfo.ModuleNameReadOnly = true;
                    // Localizes the details dialog with the shared language settings before its
                    // grid is built and the module shown.
                    displayModuleInfo.UpdateLanguage(Form_ModuleCabinet.LanguageFileName, Form_ModuleCabinet.ProxyLanName);
                    displayModuleInfo.InitiDataGirdView();
                    displayModuleInfo.DisplayModuleInfo(_modulePropList[e.RowIndex]);
                    // Only an OK result copies the dialog's ModuleName onto the listed module
                    // object.
                    if (displayModuleInfo.ShowDialog() == DialogResult.OK)
                    {
                        _modulePropList[e.RowIndex].Name = displayModuleInfo.ModuleName;
                    }
                    displayModuleInfo.Dispose();

                }
            }
        }

        /// <summary>
        /// Applies the shared language file to this form, loads its string table and rewrites
        /// ModuleListHeader from keys ModuleListHeader0 to ModuleListHeader3; a missing key leaves
        /// that header empty.
        /// </summary>
        public void UpdateLanguage()
        {
            MultiLanguageUtils.UpdateLanguage(Form_ModuleCabinet.LanguageFileName, this);
            MultiLanguageUtils.ReadLanguageResource(Form_ModuleCabinet.LanguageFileName, "Form_OutputModuleInfo_String",out _infoTable);
            for (int i = 0; i < ModuleListHeader.Length; i++)
            {
                ModuleListHeader[i] = GetLanguageInfo("ModuleListHeader" + i);
            }
        }

        /// <summary>
        /// Same as the parameterless overload with a caller-chosen file; always returns true.
        /// </summary>
        public bool UpdateLanguage(string languageFileName, string proxyLang)
        {
            MultiLanguageUtils.UpdateLanguage(languageFileName, this);
            MultiLanguageUtils.ReadLanguageResource(languageFileName, "Form_OutputModuleInfo_String",out _infoTable);
            for (int i = 0; i < ModuleListHeader.Length; i++)
            {
                ModuleListHeader[i] = GetLanguageInfo("ModuleListHeader" + i);
            }
            return true;
        }

        /// <summary>
        /// Hands the font to the shared adjuster and always returns true.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            FontAdjuster.UpdateFont(font);
            return true;
        }

        /// <summary>
        /// Case-insensitive lookup done by lower-casing the key. Gives an empty string if no table
        /// is loaded or the key is missing.
        /// </summary>
        private string GetLanguageInfo(string mark)
        {
            if (_infoTable != null && _infoTable.Contains(mark.ToLower()))
            {
                return (string)_infoTable[mark.ToLower()];
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Registers this form with the shared font adjuster when it loads.
        /// </summary>
        private void Form_OutputModuleInfo_Load(object sender, EventArgs e)
        {
            FontAdjuster.Attach(this);
        }
    }
}
