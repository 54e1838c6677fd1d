/*
 * A settings panel for the G_ICND1068 chip's auto-set home step that adds a single/double edge
 * selector to the base layout. UpdateLanguage fills the combo box with one localized entry per
 * SingleOrDoubleMode value, and the item's position equals the enum value. On Load, the selection
 * is read from the scan board's extended chip property into both the combo box and
 * ChipCoreICND1068.AutoSetSelectedDrivedDclkMode. Later user picks write only to
 * ChipCoreICND1068.AutoSetSelectedDrivedDclkMode.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// ICND1068AutoSetStepHome接口
    /// </summary>
    public partial class UC_ICND1068AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        #region 初始化接口相关

        /// <summary>
        /// 芯片型号
        /// </summary>
        public override ChipType SelectChipType
        {
            get { return ChipType.G_ICND1068; }
        }

        /// <summary>
        /// ICND1068信息的封装
        /// </summary>
        private readonly ChipICND1068Info _chipInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_ICND1068AutoSetStepHome()
        {
            InitializeComponent();

            #region 初始化芯片信息
            _chipInfo = new ChipICND1068Info();
            // Copies the chip's PWM flag into the base class's IsPWMChip property.
            IsPWMChip = _chipInfo.IsPWMChip;
            #endregion

            this.Load += UC_ICND1068AutoSetStepHome_Load;
        }

        #endregion

        #region 单双沿切换

        /// <summary>
        /// 初始化相关控件 
        /// True:初始化相关控件
        /// False:正常使用控件
        /// </summary>
        private bool _bInitControl;

        /// <summary>
        /// 单双沿切换
        /// </summary>
        private readonly string[] _strSingleOrDoubleEdge = new string[2];       

        #endregion

        #region 界面语言更新

        /// <summary>
        /// Updates the language.
        /// </summary>
        /// <param name="lanFileName">Name of the lan file.</param>
        /// <param name="proxyLangFileName"></param>
        /// <returns></returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            bool result = base.UpdateLanguage(lanFileName, proxyLangFileName);

            #region 驱动接口更新

            String strTemp;
            // 单双沿切换
            CustomTransform.GetLanguageString("_single", _hsLangTable, out strTemp);
            // Each string is stored at the index given by its mode's enum value, so the combo box
            // index later converts straight to the mode byte.
            _strSingleOrDoubleEdge[(int) SingleOrDoubleMode.DoubleDrive] = strTemp;
            CustomTransform.GetLanguageString("_noSingle", _hsLangTable, out strTemp);
            _strSingleOrDoubleEdge[(int) SingleOrDoubleMode.SingleDrive] = strTemp;

            #region 刷新控件

            // Clearing first keeps repeated language updates from adding duplicate entries, but it
            // also resets SelectedIndex to -1 until a selection is set again.
            comboBox_SingleOrDoubleEdge.Items.Clear();
            foreach (string t in _strSingleOrDoubleEdge)
            {
                comboBox_SingleOrDoubleEdge.Items.Add(t);
            }

            #endregion

            #endregion
            return result;
        }
        #endregion

        #region 事件

        /// <summary>
        /// 页面载入事件
        /// </summary>
        private void UC_ICND1068AutoSetStepHome_Load(object sender, EventArgs e)
        {
            // The handler is attached just before the first sync, and that sync's own index change
            // is stopped by _bInitControl.
            comboBox_SingleOrDoubleEdge.SelectedIndexChanged += ComboBox_SingleOrDoubleEdge_SelectedIndexChanged;
            UpdateSingleOrDoubleEdge();
        }

        /// <summary>
        /// 更新单双沿设置
        /// </summary>
        private void UpdateSingleOrDoubleEdge()
        {
            // This flag stays true while the selection is set from code, so the
            // SelectedIndexChanged it raises is ignored by SaveSingleOrDoubleEdge.
            _bInitControl = true;

            if (null != ScanBoardProp)
            {
                var propExtend = ScanBoardProp.ChipPropey as ChipICND1068RGBVExtendProperty;
                if (null != propExtend)
                {
                    // Any stored byte other than SingleDrive, including an unknown one, is shown
                    // and applied as DoubleDrive. Setting the index needs UpdateLanguage to have
                    // filled the items first.
                    comboBox_SingleOrDoubleEdge.SelectedIndex = propExtend.DrivedDclkMode == (byte) SingleOrDoubleMode.SingleDrive
                        ? (int) SingleOrDoubleMode.SingleDrive : (int) SingleOrDoubleMode.DoubleDrive;
                    ChipCoreICND1068.AutoSetSelectedDrivedDclkMode =
                        propExtend.DrivedDclkMode == (byte) SingleOrDoubleMode.SingleDrive
                           ? (byte) SingleOrDoubleMode.SingleDrive : (byte) SingleOrDoubleMode.DoubleDrive;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存单双驱动设置
        /// </summary>
        private void SaveSingleOrDoubleEdge()
        {
            // A missing board property, no selection, or a sync in progress leaves the current
            // setting unchanged.
            if (null == ScanBoardProp || comboBox_SingleOrDoubleEdge.SelectedIndex == -1 || _bInitControl)
            {
                return;
            }
            // This cast works because each item's index equals its SingleOrDoubleMode value.
            ChipCoreICND1068.AutoSetSelectedDrivedDclkMode = (byte) comboBox_SingleOrDoubleEdge.SelectedIndex;
        }

        /// <summary>
        /// 单双沿下拉框选择事件
        /// </summary>
        private void ComboBox_SingleOrDoubleEdge_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveSingleOrDoubleEdge();
        }

        #endregion
    }
}
