namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// 芯片的Gamma类型: the chip code that the CFD8385 plug-in's info, scanner configuration and
    /// special-IC data give (363, the code its other classes write as ChipType(363)).
    /// </summary>
    public enum GammaEnum
    {
        CFD_8385 = 363,
    }
}
