namespace Nova.Control.PopButtonPannel
{
    /// <summary>
    /// Which kind of choice a pop button panel reports: a quick-wiring (fast line) direction.
    /// </summary>
    public enum PopType
    {
        PopType_FastLine = 0x3B19,
    }
}
