using Nova.Correction.UI;

namespace MatrixLib
{
    /// <summary>
    /// 红绿蓝三色HSI调节控件
    /// </summary>
    internal interface IHSIManager
    {
        event RGBHSIValueChangedEventHandler RGBHSIValueChangedEvent;

        event ColorChangedEvenHandler ColorChangedEvent;

        ValueShowType ValueShow { get; set; }

        bool SetUndoStep(Action action);

        AdjustResType SetRGBHSIValue(RGBHSIValue hsiValue, bool isAddStepAction);

        AdjustResType GetRGBHSIValue(out RGBHSIValue hsiValue);
    }
}
