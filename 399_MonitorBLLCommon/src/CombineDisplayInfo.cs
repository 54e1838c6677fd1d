/*
 * Identifies one cell of a combined display by sub-item index and X/Y position, with value
 * equality so that two instances naming the same cell match as dictionary or set keys.
 */
namespace Monitor.BLL.Common
{
    public class CombineDisplayInfo
    {
        public int SubItemIndex { get; set; }
        public int X { get; set; }
        public int Y { get; set; }

        /// <summary>
        /// Matches on SubItemIndex, X and Y only. GetHashCode uses the same fields, so equal instances
        /// hash alike in dictionaries and sets.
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

        public override int GetHashCode()
        {
            // unchecked lets the multiply-and-add wrap on overflow rather than throw when the
            // project builds with overflow checking turned on.
            unchecked
            {
                // Example: SubItemIndex 1, X 2, Y 3 give 17*31+1=528, then 528*31+2=16370, then
                // 16370*31+3=507473.
                int hash = 17;
                hash = hash * 31 + SubItemIndex;
                hash = hash * 31 + X;
                hash = hash * 31 + Y;
                return hash;
            }
        }
    }

}
