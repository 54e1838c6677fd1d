/*
 * Copies dehumidification strategy values in both directions between integer lists and the text
 * boxes of the strategy setting window. List index i maps to a text box found by name:
 * textBox_Bright{i} for brightness and textBox_Time{i} for duration. The search covers all nested
 * controls. The lists are updated in place, so callers see the edits through the same list objects
 * they passed in.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.UI.src.entity;
using SyveTra.GigabitSystem.UI.src.view;
using System.Windows.Forms;


namespace SyveTra.GigabitSystem.UI.src.service
{
    /// <summary>
    /// 除湿亮度策略设置界面数据在内存和窗口间的传递
    /// </summary>
    public class DehumiditionStrategySetService
    {
        /// <summary>
        /// 将窗口内修改后的策略数据更新到对应的参数实体类中
        /// </summary>
        /// <param name="dehumidificationStrategySet">窗口对象</param>
        /// <param name="brightness">亮度值set值列表</param>
        /// <param name="valueOfTime">时长值set值列表</param>
        public void TransferringEditedDataToStrategyEntity(Frm_DehumidificationStrategySet dehumidificationStrategySet,List<int> brightness ,List<int>  valueOfTime)
        {
            // If the window or either list is null, the call does nothing.
            if(null != dehumidificationStrategySet
                && brightness != null && valueOfTime != null)
            {
                for (int i = 0; i < brightness.Count; i++)
                {
                    // Find with searchAllChildren true matches boxes at any depth. Because the
                    // first match is taken directly, the window must contain a box with this name
                    // for every index in the list.
                    string text = ((TextBox)(dehumidificationStrategySet.Controls.Find("textBox_Bright" + i.ToString(), true)[0])).Text;

                    int parsedValue;
                    // The TryParse result is not checked, so empty or non-numeric text leaves
                    // parsedValue at 0 and stores 0. For example, "abc" or "" becomes 0.
                    int.TryParse(text, out parsedValue);
                    brightness[i] = parsedValue;
                }

                for (int i = 0; i < valueOfTime.Count; i++)
                {
                    // Duration boxes follow the same rule, and the duration count is independent
                    // of the brightness count.
                    string text = ((TextBox)(dehumidificationStrategySet.Controls.Find("textBox_Time" + i.ToString(), true)[0])).Text;
                    
                    int parsedValue;
                    int.TryParse(text, out parsedValue);
                    valueOfTime[i] = parsedValue;
                 }    
            } 
        }

        /// <summary>
        /// 将策略数据传入窗口
        /// </summary>
        /// <param name="dehumidificationStrategySet">窗口对象</param>
        /// <param name="brightness">亮度值set值列表</param>
        /// <param name="valueOfTime">时长值set值列表</param>
        public void TransferringStrategyDataToSetUI(Frm_DehumidificationStrategySet dehumidificationStrategySet,List<int> brightness, List<int> valueOfTime)
        {

            if (null != dehumidificationStrategySet
                 && brightness != null && valueOfTime != null)
            {
                // Each value is written as decimal text, so reading the boxes back with the method
                // above gives the same integers.
                for (int i = 0; i < brightness.Count; i++)
                {
                    ((TextBox)(dehumidificationStrategySet.Controls.Find("textBox_Bright" + i.ToString(), true)[0])).Text = brightness[i].ToString();
                }

                for (int i = 0; i < valueOfTime.Count; i++)
                {
                    ((TextBox)(dehumidificationStrategySet.Controls.Find("textBox_Time" + i.ToString(), true)[0])).Text = valueOfTime[i].ToString();
                } 
            }
        }
    }
}
