using System.Windows.Forms;

using Nova.Control;

namespace SyveTra.GigabitSystem.Control
{
    /// <summary>
    /// 用于计算显示时的发送端口号位置
    /// </summary>
    /// <param name="isUseDistribute">是否启用自动分配（需要进入后判断）(主要用于该控件内部调用)</param>
    public delegate int CalculateShowSenderPortIndexHandle(int oldPortIndex, ref bool isUseDistribute);
}
