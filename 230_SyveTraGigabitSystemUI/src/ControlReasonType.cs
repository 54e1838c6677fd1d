namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 控制原因(监控指标)
    /// </summary>
    public enum ControlReasonType
    {
        /// <summary>温度高于阀值 (Frm_AddOneCtrlInfo's type list shows the value as its item index: 0 temperature)</summary>
        TemperatureHigh,
        /// <summary>烟雾报警(阀值为箱体数), item 1</summary>
        SmokeAlarm,
        /// <summary>温度降到阀值以下</summary>
        TemperatureDecrease
    }
}
