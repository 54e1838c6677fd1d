/*
 * Value types for a 3 × 3 color coefficient set, plus a container pairing one hardware part's
 * address with its per-pixel coefficient list.
 */
using System.Collections.Generic;

namespace Nova.Correction.UI
{
    public struct PixelCoefs
    {
        /// <summary>
        /// Arguments come column by column (rr, gr, br, then rg, gg, bg, then rb, gb, bb) while the
        /// fields are declared row by row, so argument order differs from field order.
        /// </summary>
        public PixelCoefs(ushort rr, ushort gr, ushort br, ushort rg, ushort gg, ushort bg,  ushort rb, ushort gb, ushort bb)
        {
            this.Rr = rr;
            this.Gr = gr;
            this.Br = br;
            this.Rg = rg;
            this.Gg = gg;
            this.Bg = bg;
            this.Rb = rb;
            this.Gb = gb;
            this.Bb = bb;
        }

        public ushort Rr;
        public ushort Rg;
        public ushort Rb;

        public ushort Gr;
        public ushort Gg;
        public ushort Gb;

        public ushort Br;
        public ushort Bg;
        public ushort Bb;

    }
    /// <summary>
    /// Has the same nine fields and argument order as PixelCoefs.
    /// ColorSpaceConvert.ColorMatrixToHSI reads it with the same column mapping.
    /// </summary>
    public struct ColorMatrix
    {
        public ColorMatrix(ushort rr, ushort gr, ushort br, ushort rg, ushort gg, ushort bg, ushort rb, ushort gb, ushort bb)
        {
            this.Rr = rr;
            this.Gr = gr;
            this.Br = br;
            this.Rg = rg;
            this.Gg = gg;
            this.Bg = bg;
            this.Rb = rb;
            this.Gb = gb;
            this.Bb = bb;
        }

        public ushort Rr;
        public ushort Rg;
        public ushort Rb;

        public ushort Gr;
        public ushort Gg;
        public ushort Gb;

        public ushort Br;
        public ushort Bg;
        public ushort Bb;
    }
    public class HardwarePartsCoefs
    {
        public IHardwarePartsAddress AddressInfo;  //某个硬件部件的地址
        public List<PixelCoefs> Coefs = new List<PixelCoefs>(); //硬件部件的参数
    }
}
