/*
 * Shows the cabinet properties chosen for export in a grid. From each row the user can save that
 * cabinet to its own .cabinet file or open a read-only view of its details. The constructor
 * creates no columns, and SetSelectOutputInfo writes straight into cells 0 to 2, so a caller
 * should call UpdateLanguage to set the header texts, then InitiDataGirdView to build the columns,
 * then SetSelectOutputInfo to fill the rows. Grid rows and the private cabinet list are kept
 * index-aligned, so a saved entry leaves both at once. The dialog closes itself when the last row
 * has been saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;

using Nova.Resource.Language;
using SyveTra.GigabitSystem.Files;

using Nova.Drawing;
using Nova.Windows.Forms;

namespace Nova.Control.ModuleCabinetControl
{
    public partial class Form_OutputCabinetInfo : Form,ILCTFunctionForm
    {
        /// <summary>
        /// Header and button texts shared by every instance. UpdateLanguage overwrites them in
        /// place, and the click handler finds the save and details columns by comparing a column's
        /// HeaderText with entries 4 and 3, so the columns must be built from these same values.
        /// </summary>
        public static string[] CabinetListHeader = { "名称", "类型", "大小", "查看详情", "保存" };
        /// <summary>
        /// One adjuster shared by all instances of this form; each form attaches itself on Load,
        /// and UpdateFont passes a new font through it.
        /// </summary>
        public static FontAdjuster FontAdjuster = new FontAdjuster();

        /// <summary>
        /// Table from lower-case key to localized text, filled by UpdateLanguage and read by
        /// GetLanguageInfo.
        /// </summary>
        Hashtable _infoTable;
        /// <summary>
        /// Copy of the list passed to SetSelectOutputInfo whose index i matches grid row i, so a
        /// row click indexes straight into it.
        /// </summary>
        List<ICabinetProperty> _cabinetList;

        /// <summary>
        /// Builds only the designer controls; the grid has no columns until InitiDataGirdView runs.
        /// </summary>
        public Form_OutputCabinetInfo()
        {
            InitializeComponent();
        }

        public void SetSelectOutputInfo(List<ICabinetProperty> cabinetList)
        {
            // A new list is made so that removing saved entries later does not shrink the caller's
            // list; the elements are the same interface references.
            _cabinetList = new List<ICabinetProperty>(cabinetList);
            // Clearing first lets the method be called again to replace the contents, keeping rows
            // 0..n-1 in line with _cabinetList.
            DataGridView_CabinetList.Rows.Clear();
                for (int i = 0; i < cabinetList.Count; i++)
                {
                    DataGridView_CabinetList.Rows.Add(1);
                    DataGridView_CabinetList[0, i].Value = cabinetList[i].Name;
                    // The integer value of the cabinet type indexes the shared CabinetStr table to
                    // get its display text.
                    DataGridView_CabinetList[1, i].Value = SyveTra.GigabitSystem.Common.CabinetInfo.CabinetStr[(int)cabinetList[i].CabinetType];
                    // Size shows height before width; for example, Height 320 and Width 160 give
                    // "320*160".
                    DataGridView_CabinetList[2, i].Value = cabinetList[i].Height .ToString() + "*" + cabinetList[i].Width.ToString();
                    DataGridView_CabinetList.Rows[i].Height = 29;
                }

        }

        /// <summary>
        /// Recreates five columns in order: three read-only text columns, then the details and save
        /// button columns, all using the current CabinetListHeader texts. Each button shows its
        /// header text as its caption. Turning off AutoGenerateColumns and user-added rows limits
        /// the grid to the rows SetSelectOutputInfo adds.
        /// </summary>
        public void InitiDataGirdView()
        {
            DataGridView_CabinetList.Columns.Clear();

            DataGridViewTextBoxColumn DGTextColumn1 = new DataGridViewTextBoxColumn();
            DGTextColumn1.DataPropertyName = "Name";
            DGTextColumn1.HeaderText = CabinetListHeader[0];
            DGTextColumn1.Name = "Name";
            DGTextColumn1.Width = 50;
            DGTextColumn1.ReadOnly = true;
            DataGridView_CabinetList.Columns.Add(DGTextColumn1);

            DataGridViewTextBoxColumn DGTextColumn2 = new DataGridViewTextBoxColumn();
            DGTextColumn2.DataPropertyName = "CabinetType";
            DGTextColumn2.HeaderText = CabinetListHeader[1];
            DGTextColumn2.Name = "Type";
            DGTextColumn2.Width = 100;
            DGTextColumn2.ReadOnly = true;
            DataGridView_CabinetList.Columns.Add(DGTextColumn2);

            DataGridViewTextBoxColumn DGTextColumn3 = new DataGridViewTextBoxColumn();
            DGTextColumn3.DataPropertyName = "Size";
            DGTextColumn3.HeaderText = CabinetListHeader[2];
            DGTextColumn3.Name = "Size";
            DGTextColumn3.Width = 50;
            DGTextColumn3.ReadOnly = true;
            DataGridView_CabinetList.Columns.Add(DGTextColumn3);

            DataGridViewButtonColumn DGButtonColumn1 = new DataGridViewButtonColumn();
            DGButtonColumn1.DataPropertyName = "DetailsInfo";
            DGButtonColumn1.HeaderText = CabinetListHeader[3];
            DGButtonColumn1.Name = "DetailsInfo";
            DGButtonColumn1.Text = CabinetListHeader[3];
            DGButtonColumn1.Width = 75;
            DGButtonColumn1.UseColumnTextForButtonValue = true;
            DataGridView_CabinetList.Columns.Add(DGButtonColumn1);

            DataGridViewButtonColumn DGButtonColumn2 = new DataGridViewButtonColumn();
            DGButtonColumn2.DataPropertyName = "Save";
            DGButtonColumn2.HeaderText = CabinetListHeader[4];
            DGButtonColumn2.Name = "Save";
            DGButtonColumn2.Text = CabinetListHeader[4];
            DGButtonColumn2.Width = 75;
            DGButtonColumn2.UseColumnTextForButtonValue = true;
            DataGridView_CabinetList.Columns.Add(DGButtonColumn2);

            DataGridView_CabinetList.RowHeadersWidth = 20;
            DataGridView_CabinetList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DataGridView_CabinetList.AutoGenerateColumns = false;
            DataGridView_CabinetList.AllowUserToAddRows = false;
        }

        /// <summary>
        /// Applies the language file named on Form_ModuleCabinet to this form and loads its string
        /// table. It then rewrites the shared headers from keys CabinetListHeader0 to
        /// CabinetListHeader4; a missing key leaves that header empty. InitiDataGirdView reads
        /// these headers, so calling this first gives the columns localized texts.
        /// </summary>
        public void UpdateLanguage()
        {
            MultiLanguageUtils.UpdateLanguage(Form_ModuleCabinet.LanguageFileName, this);
            MultiLanguageUtils.ReadLanguageResource(Form_ModuleCabinet.LanguageFileName, "Form_OutputCabinetInfo_String",out _infoTable);
            for (int i = 0; i < CabinetListHeader.Length; i++)
            {
                CabinetListHeader[i] = GetLanguageInfo("CabinetListHeader" + i);
            }
        }

        /// <summary>
        /// Same steps as the parameterless overload with a caller-supplied language file, and
        /// always reports success.
        /// </summary>
        public bool UpdateLanguage(string languageFileName,string proxyLang)
        {
            MultiLanguageUtils.UpdateLanguage(languageFileName, this);
            MultiLanguageUtils.ReadLanguageResource(languageFileName, "Form_OutputCabinetInfo_String",out _infoTable);
            for (int i = 0; i < CabinetListHeader.Length; i++)
            {
                CabinetListHeader[i] = GetLanguageInfo("CabinetListHeader" + i);
            }
            return true;
        }

        /// <summary>
        /// Passes the font to the adjuster shared by all instances and returns true whatever
        /// happens.
        /// </summary>
        public bool UpdateFont(Font font)
        {
            
            FontAdjuster.UpdateFont(font);
           
            return true;
        }

        /// <summary>
        /// Handles clicks on button cells; a RowIndex below zero is the header row and is ignored.
        /// The column is recognised by its header text, not by its index.
        /// </summary>
        private void DataGridView_CabinetList_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (DataGridView_CabinetList.Columns[e.ColumnIndex].HeaderText == CabinetListHeader[4])
                {
                    // The user picks a .cabinet path; cancelling the dialog does nothing and
                    // leaves the row in place.
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    saveFileDialog.CheckPathExists = true;
                    saveFileDialog.AddExtension = true;
                    saveFileDialog.DefaultExt = ".cabinet";
                    saveFileDialog.FileName = "CabinetFile";
                    saveFileDialog.Filter = "(箱体文件)*.cabinet|*.cabinet";
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        bool result;
                        // Opens or creates the chosen file for reading and writing; result reports
                        // whether that worked.
                        CabinetXml CabinetXmlFile = new CabinetXml(saveFileDialog.FileName, Nova.Xml.XmlFile.XmlFileFlag.ReadWrite, out result);
                        // The cabinet is added only when the file opened. Either failure shows the
                        // localized failure message and keeps the row.
                        if (result && CabinetXmlFile.AddCabinetItem(_cabinetList[e.RowIndex]))
                        {
	                        // Stamps the saved file with the shared cabinet version after the item
	                        // has been added.
	                        CabinetXmlFile.Tag = Form_ModuleCabinet.CabinetVersion;
                            // The row and the list entry are removed at the same index so later
                            // rows stay aligned; for example, saving row 1 of 3 moves the old row
                            // 2 to index 1 in both.
                            DataGridView_CabinetList.Rows.RemoveAt(e.RowIndex);
                            _cabinetList.RemoveAt(e.RowIndex);
                            // Once every cabinet has been saved, the dialog closes itself.
                            if (DataGridView_CabinetList.Rows.Count == 0)
                            {
                                Close();
                            }
                        }
                        else
                        {
                            string info = GetLanguageInfo("OutPutSelectCabinetFail");
                            CustomMessageBox.ShowCustomMessageBox(this, info);
                        }
                    }
                    saveFileDialog.Dispose();
                }
                else if (DataGridView_CabinetList.Columns[e.ColumnIndex].HeaderText == CabinetListHeader[3])
                {
                    // Shows the selected cabinet in the input form with its name locked; nothing
                    // from that form is written back.
                    Form_InputCabinetInfo displayCabinetInfo = new Form_InputCabinetInfo();
                    string info = GetLanguageInfo("OutPutCabinetText");
                    displayCabinetInfo.Text = info;
                    displayCabinetInfo.CabinetNameReadOnly = true;
                    displayCabinetInfo.DisplayCabinetInfo(_cabinetList[e.RowIndex]);
                    displayCabinetInfo.ShowDialog();
                    displayCabinetInfo.Dispose();
                }
            }
        }

        /// <summary>
        /// Looks up a localized string by lower-casing the key, so "OutPutSelectCabinetFail"
        /// becomes "outputselectcabinetfail". Returns an empty string when no table is loaded or
        /// the key is absent.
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
        /// Attaches this form to the shared font adjuster when it loads.
        /// </summary>
        private void Form_OutputCabinetInfo_Load(object sender, EventArgs e)
        {
            FontAdjuster.Attach(this);
        }
    }
}
