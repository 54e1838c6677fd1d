// Stand-in for the player device access layer (an outside host library): the layout picture that
// the correction screens send to the player to show on the LED screen (screen, boards, modules).
namespace Evtavo.Platform.DAL.Player.Access.SyveTra.Correction
{
    using System.Collections.Generic;
    using Evtavo.Platform.DAL.Player.Access.SyveTra.CommonData;

    /// <summary>What the player shows: the screen rectangle, its background and the board layout.</summary>
    public class DisplayInfo
    {
        public CRectangle Rect { get; set; }

        public int BackColor { get; set; }

        public DisplayType DisplayMode { get; set; }

        public List<BoardAreaInfo> ScanBDTopology { get; set; }
    }

    public enum DisplayType
    {
        Cabinet,
    }

    /// <summary>One receiving board in the layout, with its modules.</summary>
    public class BoardAreaInfo
    {
        public CRectangle Rect { get; set; }

        public int BackColor { get; set; }

        public BorderLineInfo BorderLine { get; set; }

        public CoordsInfo CoordsInfo { get; set; }

        public List<ModuleAreaInfo> ModuleAreaInfo { get; set; }
    }

    /// <summary>One module inside a board, placed by its 1-based column and row.</summary>
    public class ModuleAreaInfo
    {
        public CRectangle Rect { get; set; }

        public int Col { get; set; }

        public int Row { get; set; }

        public int BackColor { get; set; }

        public BorderLineInfo BorderLine { get; set; }
    }

    public class BorderLineInfo
    {
        public int Color { get; set; }

        public int Size { get; set; }
    }

    /// <summary>The row/column label drawn on a board.</summary>
    public class CoordsInfo
    {
        public int Col { get; set; }

        public int Row { get; set; }

        public int Color { get; set; }

        public int Size { get; set; }

        public bool Visible { get; set; }
    }
}
