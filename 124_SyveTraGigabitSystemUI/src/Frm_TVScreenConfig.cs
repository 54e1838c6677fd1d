using System.Collections;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// TV卡配屏界面：这里只有界面共用的多语言文本（TV卡性能参数界面从这里取文本）。
    /// </summary>
    public class Frm_TVScreenConfig : Form
    {
        /// <summary>
        /// 多语言表（键为小写的控件名/文本名）
        /// </summary>
        public static Hashtable HsLangTable { get; set; }

        // 从语言资源中获取控件文本，找不到时返回默认文本
        public static string GetLangControlText(string controlName, string defaultText)
        {
            if (HsLangTable != null && HsLangTable.Contains(controlName.ToLower()))
            {
                return (string)HsLangTable[controlName.ToLower()];
            }
            return defaultText;
        }

        /// <summary>
        /// 电视卡配屏 (the main program opens it for a port whose one screen is a complex screen): the TV card's
        /// capability page on the port's chip table and field rate.
        /// </summary>
        public Frm_TVScreenConfig(string commPort, SyveTra.Message.Client.ILCTServerBaseProxy proxy, Common.ComplexLEDDisplayInfo displayInfo,
            System.Collections.Generic.Dictionary<Common.ChipType, Common.ChipInfo> chipInfoDict, int fieldFrequence)
        {
            Name = "Frm_TVScreenConfig";
            UC_TVCardCapability page = new UC_TVCardCapability(chipInfoDict, fieldFrequence) { Dock = DockStyle.Fill };
            ClientSize = page.Size;
            Controls.Add(page);
        }
    }
}
