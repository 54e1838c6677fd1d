/*
 * Adds to the partial user control a protected enum whose four color members are numbered 0 to 3.
 */
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI.ExtendCapability
{
public partial class UC_MBI5354Extend : UserControl {

    /// <summary>
    /// 颜色类型
    /// </summary>
    protected enum ColorType
    {
        Red = 0,
        Green = 1,
        Blue = 2,
        VRed = 3
    }

}

}
