/*
 * Read-only dialog that lists the power addresses of one power-on or power-off control entry. The
 * constructor only picks the power list out of the passed entry. The Load handler translates the
 * form, fills one numbered row per entry using MonitorCtrlStaticFunction.GetPowerDetailAddrStr,
 * and then attaches the shared font adjuster. The exit button closes the form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SyveTra.GigabitSystem.UI;
using Nova.Resource.Language;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 查看回路电源详细信息
    /// </summary>
    public partial class Frm_PreviewCtrlPowerInfo : Form
    {
        #region 成员数据
        /// <summary>
        /// 电源配置列表
        /// </summary>
        List<CtrlPowerAddrInfo> _powerList = null;

        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctrlInfo"></param>
        public Frm_PreviewCtrlPowerInfo(IMonitorCtrlInfo ctrlInfo)
        {
            InitializeComponent();

            // Only PowerOff and PowerOn entries supply a list. Any other operate type, or an entry
            // whose runtime type does not match its OperateType, leaves _powerList null, and Load
            // then shows an empty grid.
            if (ctrlInfo.OperateType == ControlOperateType.PowerOff)
            {
                CtrlPowerOffConfigInfo offCtrlCfg = ctrlInfo as CtrlPowerOffConfigInfo;
                if (offCtrlCfg != null)
                    _powerList = offCtrlCfg.CtrlPowerList;
            }
            if (ctrlInfo.OperateType == ControlOperateType.PowerOn)
            {
                CtrlPowerOnConfigInfo onCtrlCfg = ctrlInfo as CtrlPowerOnConfigInfo;
                if (onCtrlCfg != null)
                    _powerList = onCtrlCfg.CtrlPowerList;
            }
        }

        #endregion

        #region 事件处理
        /// <summary>
        /// 退出按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Frm_PreviewCtrlPowerInfo_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(Frm_MonitorStatusDisplay.LanFileName, this);

            if (_powerList != null && _powerList.Count > 0)
            {
                dbfDataGridView_PowerCtrlInfo.RowCount = _powerList.Count;
                string addrStr = "";
                for (int i = 0; i < _powerList.Count; i++)
                {
                    // A null entry leaves its whole row blank, number included, but later rows
                    // keep their positions: entries [a, null, c] give rows "1", empty, "3".
                    if (_powerList[i] == null) continue;

                    //返回电源详细地址(用于显示)
                    addrStr = MonitorCtrlStaticFunction.GetPowerDetailAddrStr(_powerList[i]);

                    dbfDataGridView_PowerCtrlInfo.Rows[i].SetValues(new object[] { (i + 1).ToString(), addrStr, });
                }
            }
            else
                dbfDataGridView_PowerCtrlInfo.Rows.Clear();

            // Clears the current cell so no row appears selected when the dialog opens.
            dbfDataGridView_PowerCtrlInfo.CurrentCell = null;

            Frm_MonitorStatusDisplay.AdjusterFontObj.Attach(this);
        }
        #endregion
    }
}
