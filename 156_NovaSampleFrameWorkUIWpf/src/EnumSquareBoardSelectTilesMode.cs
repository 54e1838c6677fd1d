namespace Nova.SampleFrameWork.UI.Wpf
{
    /// <summary>
    /// 画板（SquareBoard板）中选择格子（Tiles）的模式。
    /// </summary>
    public enum EnumSquareBoardSelectTilesMode
    {
        /// <summary>
        /// 单格子（Tile）选择模式。
        /// </summary>
        SingleSelect,

        /// <summary>
        /// 多个格子（Tiles）选择模式。
        /// </summary>
        MultiSelect
    }
}
