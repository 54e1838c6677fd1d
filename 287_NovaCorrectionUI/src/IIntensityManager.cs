namespace Nova.Correction.UI
{
    /// <summary>
    /// 红绿蓝亮度调节控件
    /// </summary>
    internal interface IIntensityManager
    {
        event IntensityChangedEventHandler IntensityChangedEvent;

        event ColorChangedEvenHandler ColorChangedEvent;

        ValueShowType ValueShow { get; set; }

        AdjustResType SetRGBIntensity(RGBIntensity intensityValue, bool isAddStepAction);

        AdjustResType GetRGBIntensity(out RGBIntensity intensityValue);

        bool SetUndoStep(UCIntensityAction action);
    }
}
