/*
 * Exposes a read-only GridType so callers can tell which kind of grid an object belongs to.
 */
namespace SyveTra.GigabitSystem.UI
{
    public interface IGridBiningObject
    {
        GridType Type { get; }
    }
}
