using System;
using System.Drawing;

namespace SyveTra.CorrectionProtocol
{
    /// <summary>
    /// Represents a RGB display section, which contains a reatangle area of modules.
    /// </summary>
    public struct DisplaySectionByRGB
    {
        /// <summary>
        /// The begin window column of modules.
        /// </summary>
        public Int64 BegModCol;

        /// <summary>
        /// The begin window row of modules.
        /// </summary>
        public Int64 BegModRow;

        /// <summary>
        /// The color of this display section, only valid in hardware test. 
        /// </summary>
        public Color color;

        /// <summary>
        /// The end window column of modules.
        /// </summary>
        public Int64 EndModCol;

        /// <summary>
        /// The end winodw row of modules.
        /// </summary>
        public Int64 EndModRow;

        /// <summary>
        /// The display pattern, only valid in hardware test.
        /// </summary>
        public Int64 Pattern;

        /// <summary>
        /// Initializes a new instance of the DisplaySectionByRGB struct.
        /// </summary>
        /// <param name="begModuleCol">Begin window column of module.</param>
        /// <param name="begModuleRow">Begin window row of modules.</param>
        /// <param name="endModuleCol">End window column of modules.</param>
        /// <param name="endModuleRow">End window row of modules.</param>
        public DisplaySectionByRGB(Int64 begModuleCol, Int64 begModuleRow, Int64 endModuleCol, Int64 endModuleRow, Color dispColor, Int64 dispPattern)
        {
            // A struct constructor must assign every field before it returns. A new field
            // therefore needs its own assignment here, or the struct will not compile.
            this.BegModCol = begModuleCol;
            this.BegModRow = begModuleRow;
            this.EndModCol = endModuleCol;
            this.EndModRow = endModuleRow;
            this.color = dispColor;
            this.Pattern = dispPattern;
        }
    }
}
