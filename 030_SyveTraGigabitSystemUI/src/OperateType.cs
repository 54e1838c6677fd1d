namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// What the display adjustment page sends (BegeinSendDataToHardWareEvent); written for the build, numbered apart (0x58C0 block).
    /// </summary>
    public enum OperateType
    {
        SendBrightness = 0x58C8,
        SendRedBright = 0x58C9,
        SendGreenBright = 0x58CA,
        SendBlueBright = 0x58CB,
        SendVRedBright = 0x58CC,
        SendConfigRegister = 0x58CD,
    }
}
