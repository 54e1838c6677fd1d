namespace Monitor.BLL.Common
{
    public class CombineDisplayInfo
    {
        public int SubItemIndex { get; set; }
        public int X { get; set; }
        public int Y { get; set; }

        /// <summary>
        /// Matches on SubItemIndex, X and Y only. GetHashCode is not overridden, so equal instances
        /// can still hash differently in dictionaries and sets.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == null || obj == null)
            {
                return false;
            }
            if (!(obj is CombineDisplayInfo))
            {
                return false;
            }
            var temp = obj as CombineDisplayInfo;
            if (this.SubItemIndex == temp.SubItemIndex &&
                this.X == temp.X &&
                this.Y == temp.Y)
            {
                return true;
            }
            else
            {
                return false;
            }

        }
    }

}
