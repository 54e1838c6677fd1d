/*
 * Event data carrying the rectangular area from which correction coefficients are to be read.
 */
using SyveTra.CorrectionProtocol;
using System.Drawing;

namespace SyveTra.Correction
{
    public class GetRectAverCoefsEventArgs : CorrectionEventArgs
    {
        /// <summary>
        /// 矩形修正系数读取区域
        /// </summary>
        public System.Drawing.Rectangle AreaRead { get; set; }
    }
} 
