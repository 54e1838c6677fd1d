// Stand-in for the player device access layer (an outside host library): a plain rectangle.
namespace Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData
{
    public class CRectangle
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }
    }
}
