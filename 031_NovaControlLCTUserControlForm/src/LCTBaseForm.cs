/*
 * Base Windows Forms window that builds paths to two language .resources files and translates its
 * own controls from them. The paths are built from the startup folder, a language code and two
 * function names. Setting LangExtern, LangFileFunctionName or LangProxyFunctionName rebuilds the
 * paths, so they should be set before the form loads. On load and on every activation,
 * UpdateLanguage applies the function file to the form and reloads two key/value tables, one from
 * each file. GetLangMessageValue reads the protocol table first, then the function table, then
 * falls back to a default.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;

namespace Nova.Control.LCTUserControlForm
{
    public class LCTBaseForm : Form
    {
        string _langFileFunctionName;
        string _langProxyFunctionName;
        /// <summary>
        /// Defaults to zh-CN, so setting a function name alone is enough to produce a path.
        /// </summary>
        string _langExtern = "zh-CN";

        /// <summary>
        /// Table read from LangFileName; GetLangMessageValue uses it only when a key is missing
        /// from the protocol table.
        /// </summary>
        Hashtable _hsLangTable;

        private System.ComponentModel.IContainer components = null;

        public LCTBaseForm()
        {
            InitializeComponent();
        }

        public string LangExtern
        {
            get { return _langExtern; }
            set { _langExtern = value; SetLangFileName(); }
        }
        public string LangFileFunctionName
        {
            get { return _langFileFunctionName; }
            set { _langFileFunctionName = value; SetLangFileName(); }
        }
        public string LangFileName
        {
            get;
            private set;
        }

        protected string FunctionName
        {
            get;
            set;
        }

        public string LangProxyFunctionName
        {
            get { return _langProxyFunctionName; }
            set { _langProxyFunctionName = value; SetLangFileName(); }
        }
        public string LangProxyName
        {
            get;
            private set;
        }
        /// <summary>
        /// Table read from LangProxyName; GetLangMessageValue searches it before the
        /// function-language table.
        /// </summary>
        Hashtable _hsProtocalTable;

        public string LangFileHsName
        {
            get;
            set;
        }

        public string LangFileHsPName
        {
            get;
            set;
        }
        public Font WindowFont
        {
            get;
            set;
        }

        private void LCTBaseForm_Load(object sender, EventArgs e)
        {
            //更新字体
            UpdateFont();
            //更新语言
            UpdateLanguage();
        }

        /// <summary>
        /// Runs again each time the form gains focus, so any language change appears then, at the
        /// cost of re-reading both files.
        /// </summary>
        protected override void OnActivated(EventArgs e)
        {
            UpdateLanguage();
            base.OnActivated(e);
        }

        private void SetLangFileName()
        {
            // An empty language code leaves both paths as they were, even if they are null or out
            // of date.
            if (string.IsNullOrEmpty(_langExtern))
            {
                return;
            }

            if (!string.IsNullOrEmpty(_langFileFunctionName))
            {
                // For example, startup folder C:\App, zh-CN and function name Main give
                // C:\App\Lang\zh-CN\Main.zh-CN.resources.
                LangFileName = string.Format("{0}\\Lang\\{1}\\{2}.{1}.resources", 
                    Application.StartupPath, _langExtern, _langFileFunctionName);
            }

            if (!string.IsNullOrEmpty(_langProxyFunctionName))
            {
                LangProxyName = string.Format("{0}\\Lang\\{1}\\{2}.{1}.resources",
                    Application.StartupPath, _langExtern, _langProxyFunctionName);
            }
        }
        /// <summary>
        /// Override point that UpdateLanguage calls last, after both tables are reloaded, so
        /// overrides can use GetLangMessageValue.
        /// </summary>
        protected virtual void UpdateOtherLanguage()
        {

        }

        public virtual bool UpdateFont()
        {
            return true;
        }
        public bool UpdateLanguage()
        {
            // An empty FunctionName selects the overload that is not scoped to a function.
            if (string.IsNullOrEmpty(FunctionName))
            {
                MultiLanguageUtils.UpdateLanguage(LangFileName, this);
            }
            else
            {
                MultiLanguageUtils.UpdateLanguage(LangFileName, FunctionName, this);
            }
            MultiLanguageUtils.ReadLanguageResource(LangFileName, LangFileHsName, out _hsLangTable);
            MultiLanguageUtils.ReadLanguageResource(LangProxyName, LangFileHsPName, out _hsProtocalTable);
            UpdateOtherLanguage();
            return true;
        }

        /// <summary>
        /// 获取键对应的值（键不存在返回默认值）
        /// <para>如果通信协议语言文件中存在，读取该文件，否则读取功能语言文件中的值</para>
        /// </summary>
        /// <param name="messageKey">键</param>
        /// <param name="messageDefault">默认值</param>
        /// <returns></returns>
        public string GetLangMessageValue(string messageKey, string messageDefault)
        {
            string messageLangValue = "";
            // A key found in the protocol table wins, even if the function table also has it.
            if (!CustomTransform.GetLanguageString(messageKey, _hsProtocalTable, out  messageLangValue))
            {
                if (!CustomTransform.GetLanguageString(messageKey, _hsLangTable, out messageLangValue))
                {
                    messageLangValue = messageDefault;
                }
            }

            return messageLangValue;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hooks Load, which applies the font before the language.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(403, 251);
            this.Name = "LCTBaseForm";
            this.Text = "LCTBaseForm";
            this.Load += new EventHandler(this.LCTBaseForm_Load);
            this.ResumeLayout(false);
        }

    }
}
