namespace Nova.Control
{
    /// <summary>
    /// 方块鼠标事件
    /// </summary>
    public delegate void RectangularGridMouseEventHandler(object sender, RectangularGridMouseEventArgs e);
}
