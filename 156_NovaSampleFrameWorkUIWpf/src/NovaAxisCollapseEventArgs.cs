/*
 * Carries an axis collapse notification: which axis it concerns (X when IsXAxis is true), whether
 * it collapses, and a list of integers.
 */
using System.Collections.Generic;

namespace Nova.SampleFrameWork.UI.Wpf
{
    public class NovaAxisCollapseEventArgs
    {
        public bool IsXAxis { get; set; } = false;
        public bool IsCollapse { get; set; } = false;
        public List<int> CollapseList { get; set; } = new List<int>();

        public NovaAxisCollapseEventArgs(bool isXAxis, bool isCollapse, List<int> collapseList)
        {
            this.IsXAxis = isXAxis;
            this.IsCollapse = isCollapse;
            // The list is stored as passed, not copied, so a null argument replaces the empty
            // default with null.
            this.CollapseList = collapseList;
        }
    }
}
