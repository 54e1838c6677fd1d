using System.Drawing;

namespace Nova.Control
{
    /// <summary>
    /// 在屏列表中选中一个屏
    /// </summary>
    public delegate void SetScreenInfoForGrid(string commPort, byte screenIndex, string senderSN, Size screenSize);

    /// <summary>
    /// 移除格子上的屏
    /// </summary>
    public delegate void RemoveScreenEventHandler();

    /// <summary>
    /// 超级屏改名
    /// </summary>
    public delegate void RenameSupperDisplayEventHandler(int supperDisplayIndex, string newName);
}
