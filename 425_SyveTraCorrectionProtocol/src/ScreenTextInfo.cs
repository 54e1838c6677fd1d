/*
 * Describes text to show on a screen. DisplayScreenTextInfo gives a region, row and column counts,
 * a show mode, a background color and an intensity. It also holds a list of ScreenTextInfo lines,
 * each with its own text, font size and foreground color.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using SyveTra.CorrectionProtocol;

namespace SyveTra.CorrectionProtocol
{
    public class DisplayScreenTextInfo
    {
        #region Property

        public byte ShowMode
        {
            set;
            get;
        }

        public int StartX
        {
            get;
            set;
        }

        public int StartY
        {
            get;
            set;
        }

        public int Width
        {
            get;
            set;
        }

        public int Height
        {
            get;
            set;
        }

        public List<ScreenTextInfo> ScreenTexts
        {
            get;
            set;
        }

        /// <summary>
        /// RowsCount and ColumnsCount are stored apart from ScreenTexts.Count, and nothing here
        /// keeps them in step.
        /// </summary>
        public int RowsCount
        {
            get;
            set;
        }

        public int ColumnsCount
        {
            get;
            set;
        }

        /// <summary>
        /// Colors are held as long values, not System.Drawing.Color, and this class does no
        /// conversion or range check on them.
        /// </summary>
        public long BgColor
        {
            get;
            set;
        }

        public long Intensity
        {
            get;
            set;
        }

        #endregion

        #region Method

        /// <summary>
        /// Starts with an empty text list so lines can be appended directly. The setter can still
        /// replace the list.
        /// </summary>
        public DisplayScreenTextInfo()
        {
            this.ScreenTexts = new List<ScreenTextInfo>();
        }

        #endregion
    }

    public class ScreenTextInfo
    {
        #region Property

        /// <summary>
        /// Starts null until assigned, and FontSize starts at zero.
        /// </summary>
        public string Text
        {
            get;
            set;
        }

        public int FontSize
        {
            get;
            set;
        }

        public long ForeColor
        {
            get;
            set;
        }

        #endregion
    }
}
