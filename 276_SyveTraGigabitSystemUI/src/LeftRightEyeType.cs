namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Which eye's frame a 3D sender sends first (Sender3DService writes 0x64 for left, 0x32 for
    /// right to register 0x02000041).
    /// </summary>
    public enum LeftRightEyeType
    {
        LeftFrist = 0x3B02,
        RightFrist = 0x3B03,
    }
}
