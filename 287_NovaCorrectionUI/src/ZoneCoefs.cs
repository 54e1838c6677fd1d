/*
 * A tuning rectangle paired with the coefficient list of the pixels inside it, clonable into an
 * independent copy.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Nova.Correction.UI
{
    /// <summary>
    /// 某个区域内调色后的硬件部件矩阵系数
    /// </summary>
    public class ZoneCoefs : ICloneable
    {
        /// <summary>
        /// 调色区域
        /// </summary>
        public Rectangle Zone = new Rectangle();

        /// <summary>
        /// 矩阵系数列表
        /// </summary>
        public List<PixelCoefs> CoefsList = new List<PixelCoefs>();

        public ZoneCoefs() { }

        /// <summary>
        /// Stores the given list itself, not a copy, so later changes to that list show through
        /// this instance.
        /// </summary>
        public ZoneCoefs(Rectangle zone, List<PixelCoefs> zoneCoefs)
        {
            this.Zone = zone;
            this.CoefsList = zoneCoefs;
        }

        #region ICloneable 成员
        /// <summary>
        /// Copies every PixelCoefs into a new list, so the clone's list can be edited without
        /// touching the original. Rectangle is a struct, so the zone is copied by the assignment
        /// too.
        /// </summary>
        public object Clone()
        {
            Rectangle zone = this.Zone;
            List<PixelCoefs> CoefsList = new List<PixelCoefs>();
            for (int i = 0; i < this.CoefsList.Count; i++)
            {
                PixelCoefs pixelCoef = new PixelCoefs();
                pixelCoef.Rr = this.CoefsList[i].Rr;
                pixelCoef.Gr = this.CoefsList[i].Gr;
                pixelCoef.Br = this.CoefsList[i].Br;

                pixelCoef.Rg = this.CoefsList[i].Rg;
                pixelCoef.Gg = this.CoefsList[i].Gg;
                pixelCoef.Bg = this.CoefsList[i].Bg;

                pixelCoef.Rb = this.CoefsList[i].Rb;
                pixelCoef.Gb = this.CoefsList[i].Gb;
                pixelCoef.Bb = this.CoefsList[i].Bb;
                CoefsList.Add(pixelCoef);
            }
            ZoneCoefs c = new ZoneCoefs(zone, CoefsList);
            return c;
        }

        #endregion
    }
}
