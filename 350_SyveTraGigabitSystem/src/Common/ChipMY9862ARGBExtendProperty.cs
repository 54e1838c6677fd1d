namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// ChipMY9862ARGB扩展属性数据类
    /// </summary>
    public class ChipMY9862ARGBExtendProperty : ChipMY9862RGBExtendProperty
    {
    }
}
