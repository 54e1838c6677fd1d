/*
 * Runs a modal dialog for cutting an LED module. The form owns one ModuleContext, puts it in cut
 * mode and hands it to the drawing canvas, and its buttons drive that context's CutController.
 * Load reads the module property passed to the constructor, so that property must be set before
 * the form is shown. Cut, undo and redo change the controller state and then refresh the canvas.
 * Apply stores the controller's result and closes the dialog with OK, after which
 * GetResultModuleProperty returns it.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.IrregularModule;
using SyveTra.GigabitSystem.UI.IrregularModule.Controller;
using SyveTra.GigabitSystem.UI.IrregularModule.View;
using Nova.Resource.Language;
using ModuleContext = SyveTra.GigabitSystem.UI.IrregularModule.ModuleContext;

namespace SyveTra.GigabitSystem.UI
{
    public partial class FrmCutIrregularModule : Form
    {
        #region 成员变量

        /// <summary>
        /// Maps control names to translated text for this form; GetLangControlText looks keys up in
        /// lower case.
        /// </summary>
        private Hashtable _hsLangTable = null;
        private Hashtable _hsProtocalTable = null;
        private string _langFileName = "";
        private string _proxyLangFileName = "";
        private LEDModuleProperty _moduleProperty = null;
        /// <summary>
        /// Used by the buttons' controller calls, and by the canvas once Load assigns it.
        /// </summary>
        private readonly ModuleContext _context = new ModuleContext();

        #endregion

        #region BASE METHOD

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmCutIrregularModule()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        public FrmCutIrregularModule(LEDModuleProperty moduleProperty)
        {
            _moduleProperty = moduleProperty;

            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            // Turns off automatic scaling for the canvas, so its grid is not resized with the
            // form's font.
            moduleDrawCanvas.AutoScaleMode = AutoScaleMode.None;
        }

        /// <summary>
        /// 更新语言
        /// </summary>
        /// <param name="langFileName"></param>
        /// <returns></returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            _langFileName = langFileName;
            _proxyLangFileName = proxyLangName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            //hashTable
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FrmModuleDraw_String", out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(proxyLangName, "ProtocolEnum_Interface", out _hsProtocalTable);

            label_Tip.Text = GetLangControlText("label_Tip", "追加选择: ↑↓←→; 行或列选择: Shift+↑↓←→; 取消选择: Ctrl+↑↓←→; 删除: Delete; 回撤: Ctrl+Z; 重做: Ctrl+Y; 缩放: Ctrl+鼠标选中+滚轮;");
            return true;
        }

        /// <summary>
        /// 获取控件多语言文本
        /// </summary>
        /// <param name="controlName"></param>
        /// <param name="defaultText"></param>
        /// <returns></returns>
        public string GetLangControlText(string controlName, String defaultText)
        {
            // A missing table and a missing key both return defaultText, so the built-in text
            // still shows before any language file has been read.
            if (_hsLangTable != null && _hsLangTable.Contains(controlName.ToLower()))
            {
                return (string)_hsLangTable[controlName.ToLower()];
            }
            else
                return defaultText;
        }
        #endregion

        private void crystalButton_Apply_Click(object sender, EventArgs e)
        {
            // Replaces the input property with the controller's result; setting OK closes the
            // modal form.
            _moduleProperty = _context.CutController.Apply();
            DialogResult = DialogResult.OK;
        }

        public LEDModuleProperty GetResultModuleProperty()
        {
            return _moduleProperty;
        }

        private void crystalButton_Redo_Click(object sender, EventArgs e)
        {
            _context.CutController.Redo();
            moduleDrawCanvas.RefreshPanels();
            // The designer gives each button DialogResult.Cancel, so a click would close the
            // dialog; setting None keeps it open after the edit.
            DialogResult = DialogResult.None;
        }

        private void crystalButton_CutRetracement_Click(object sender, EventArgs e)
        {
            _context.CutController.Retracement();
            moduleDrawCanvas.RefreshPanels();
            DialogResult = DialogResult.None;
        }

        private void crystalButton_Cut_Click(object sender, EventArgs e)
        {
            // The canvas checks the selected cut points before the controller deletes them.
            // Afterwards the current grid and the selected blocks are cleared, so the refreshed
            // canvas shows no leftover selection.
            moduleDrawCanvas.WorkModeCut.CheckSelectedCutPoints();
            _context.CutController.DeleteSelectedCutPoints(true);
            _context.CutController.View.CurrentGrid = null;
            _context.CutController.View.SelectedBlockManager.BlockList.Clear();
            moduleDrawCanvas.RefreshPanels();
            DialogResult = DialogResult.None;
        }

        private void FrmCutIrregularModule_Load(object sender, EventArgs e)
        {
            // The context is initialised and switched to cut mode before the canvas receives it
            // and refreshes. The column and row counts come from the module's pixel size.
            _context.InitCut(_moduleProperty, false);
            _context.Mode = ModuleDrawMode.Cut;
            moduleDrawCanvas.SetColumnAndRow(_moduleProperty.ModulePixelCols, _moduleProperty.ModulePixelRows);
            moduleDrawCanvas.Context = _context;
            moduleDrawCanvas.RefreshPanels();
        }
    }
}
