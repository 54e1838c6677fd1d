/*
 * Handler signature for events whose data is a GraphicsDVIInfoChangedEventArgs.
 */
namespace SyveTra.GigabitSystem.UI
{
    public delegate void GraphicsDVIInfoChangedEventHandler(object sender, GraphicsDVIInfoChangedEventArgs e);
}
