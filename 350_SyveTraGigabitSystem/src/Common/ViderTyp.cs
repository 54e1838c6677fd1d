/*
 * Names video types by fixed codes: UpAndDown is 8, FramePacking 24 and None 25, so no member has
 * the default value 0.
 */
namespace SyveTra.GigabitSystem.Common
{
    public enum ViderTyp
    {
        UpAndDown = 8,
        FramePacking = 24,
        None = 25
    }
}
