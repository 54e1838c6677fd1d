namespace SyveTra.GigabitSystem.UI.NewChip
{
    /// <summary>
    /// 译码参数变化的通知：芯片画面据此重新计算能力集
    /// </summary>
    public delegate void DecodeValueChangedHandler();
}
