/*
 * Serves as the base user control for decode chip parameter pages. Callers assign the decode type,
 * language table and file names, font adjuster, scan board properties, port name and server proxy
 * through plain properties. Derived pages then read these values. SaveDecodeParam is an empty
 * virtual hook that derived pages can override to write their settings. No property validates or
 * announces changes, so the order of assignment is up to the caller.
 */
using System.Collections;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.FormCommControl;
using SyveTra.Message.Client;
using Nova.Drawing;

namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 所有解码芯片参数设置界面的父类
    /// </summary>
    public partial class UC_DecodeMode_Base : UserControl
    {
        #region 属性

        /// <summary>
        /// 解码IC类型
        /// </summary>
        public Common.DecodeType DecodeType { get; set; }

        /// <summary>
        /// 多语言表资源
        /// </summary>
        public Hashtable LanguageTable
        {
            // A plain pass-through with no copying or change notification, so the caller and the
            // control share the same Hashtable instance.
            get { return _languageTable; }
            set { _languageTable = value; }
        }

        /// <summary>
        /// 多语言资源文件名称
        /// </summary>
        public string LanguageFileName
        {
            get { return _languageFileName; }
            set { _languageFileName = value; }
        }

        /// <summary>
        /// 代理多语言名称
        /// </summary>
        public string ProxyLangName
        {
            get { return _proxyLangName; }
            set { _proxyLangName = value; }
        }

        /// <summary>
        /// 字体适应器
        /// </summary>
        public FontAdjuster FontAdjuster
        {
            get
            {
                // This starts as a new instance and is only null if a caller explicitly assigns
                // null.
                return _fontAdjuster;
            }
            set
            {
                _fontAdjuster = value;
            }
        }

        /// <summary>
        /// 连接卡属性
        /// </summary>
        public virtual ScanBoardProperty ScanBdProp
        {
            // Virtual so a derived page can react when the board properties are assigned, for
            // example by refreshing its controls.
            get { return _scanBdProp; }
            set { _scanBdProp = value; }
        }

        /// <summary>
        /// 端口号
        /// </summary>
        public string SelectedPortName
        {
            // The backing field has no initializer and stays null until assigned. The language
            // file and proxy names, by contrast, default to empty strings.
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        /// <summary>
        /// 数据操作代理接口
        /// </summary>
        public ILCTServerBaseProxy ServerProxy
        {
            // This stays null until a caller assigns it, so code that uses it must run after the
            // proxy is set.
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }

        #endregion 属性

        #region 成员变量
        /// <summary>
        /// 多语言资源
        /// </summary>
        protected Hashtable _hsTable;
        protected Hashtable _hsProtocalTable;

        /// <summary>
        /// 多语言表资源
        /// </summary>
        private Hashtable _languageTable;

        /// <summary>
        /// 多语言资源文件名称
        /// </summary>
        private string _languageFileName = string.Empty;

        /// <summary>
        /// 代理多语言名称
        /// </summary>
        private string _proxyLangName = string.Empty;

        /// <summary>
        /// 字体适应器
        /// </summary>
        private FontAdjuster _fontAdjuster = new FontAdjuster();

        /// <summary>
        /// 连接卡属性
        /// </summary>
        private ScanBoardProperty _scanBdProp;

        /// <summary>
        /// 端口号
        /// </summary>
        private string _selectedPortName;

        /// <summary>
        /// 数据操作代理接口
        /// </summary>
        private ILCTServerBaseProxy _serverProxy;

        #endregion 成员变量

        #region 构造函数
        public UC_DecodeMode_Base()
        {
            // Applies the designer's font-based auto-scaling, with 6x12 base dimensions, before
            // any derived constructor body runs.
            InitializeComponent();
        }
        #endregion
        
        #region 方法

        /// <summary>
        /// 保存解码芯片参数
        /// </summary>
        public virtual void SaveDecodeParam()
        {

        }

        #endregion
    }
}
