namespace Nova.Control
{
    /// <summary>
    /// 行列组合：x rows of y grids, plus last grids on one extra row.
    /// </summary>
    public class item
    {
        public int x;
        public int y;
        public int last;
    }
}
