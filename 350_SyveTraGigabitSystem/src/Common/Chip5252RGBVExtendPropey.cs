namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 继承Chip5153RGBVExtendPropey 用于RGBV
    /// </summary>
    public class Chip5252RGBVExtendPropey : Chip5153RGBVExtendPropey
    {
    }
}
