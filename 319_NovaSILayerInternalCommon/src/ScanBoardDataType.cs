namespace Nova.SILayer.InternalCommon
{
    public enum ScanBoardDataType
    {
        /// <summary>
        /// All is 0, so a default value covers both position and configuration.
        /// </summary>
        All, ///位置和配置都包括
        Position, //只包括位置信息
        Configuration, //只包括配置信息
        // Names 354 (Nova.SILayer.HardwareWrapper) uses: the default (everything) and the object
        // (position/point table) data.
        DataTypeAuto = All,
        DataTypeObject = Position,
    };
}
