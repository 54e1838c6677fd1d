/*
 * Combines a gamma value register and one or three gamma table registers into a single read, write
 * and parse unit. The constructor fixes which tables exist from GammaPart: R, G or B creates just
 * that table, RGB creates all three, and any other part fills only the R_GammaTableHW slot with
 * that part. GetReadData and GetWriteData always put the value descriptor first, then the tables
 * in R, G, B order. FromArray expects replies in that same order, so the constructor and the three
 * switches must stay in step.
 */
using Nova.Equipment.Protocol.TGProtocol;
using System.Collections.Generic;

namespace Monitor.HWAccesser.Common.SmartBright
{
    public class GammaHW : ICombinedHWInteract
    {
        public GammaMode GammaMode;
        public GammaPart GammaPart;

        public GammaValueHW GammaValueHW = null;
        public GammaTableHW R_GammaTableHW = null;
        public GammaTableHW G_GammaTableHW = null;
        public GammaTableHW B_GammaTableHW = null;
        public GammaHW(GammaMode gammaMode, GammaPart gammaPart)
        {
            GammaPart = gammaPart;
            GammaMode = gammaMode;
            // The value object is always created and gets the same mode as the tables, so both
            // resolve their addresses from one GammaMode.
            GammaValueHW = new GammaValueHW(gammaMode);
            switch (gammaPart)
            {
                case GammaPart.R:
                    {
                        R_GammaTableHW = new GammaTableHW(gammaMode, gammaPart);
                        break;
                    }
                case GammaPart.G:
                    {
                        G_GammaTableHW = new GammaTableHW(gammaMode, gammaPart);
                        break;
                    }
                case GammaPart.B:
                    {
                        B_GammaTableHW = new GammaTableHW(gammaMode, gammaPart);
                        break;
                    }
                case GammaPart.RGB:
                    {
                        G_GammaTableHW = new GammaTableHW(gammaMode, GammaPart.G);
                        B_GammaTableHW = new GammaTableHW(gammaMode, GammaPart.B);
                        R_GammaTableHW = new GammaTableHW(gammaMode, GammaPart.R);
                        break;
                    }
                default:
                    {
                        // GammaTableHW maps a part that is neither B nor G to the red table
                        // address, and the default branches below read and write this same slot.
                        R_GammaTableHW = new GammaTableHW(gammaMode, gammaPart);
                        break;

                    }
            }
        }

        public List<HWReadDate> GetReadData()
        {
            var ret = new List<HWReadDate>();
            var partType = GammaPart;
            // The value comes first. For RGB the list is value, R, G, B (four entries); for a
            // single part it is the value and then that table (two entries).
            ret.Add(GammaValueHW.GetReadData());
            switch (partType)
            {
                case GammaPart.G:
                    {
                        ret.Add(G_GammaTableHW.GetReadData());
                        break;
                    }
                case GammaPart.B:
                    {
                        ret.Add(B_GammaTableHW.GetReadData());
                        break;
                    }
                case GammaPart.RGB:
                    {
                        ret.Add(R_GammaTableHW.GetReadData());
                        ret.Add(G_GammaTableHW.GetReadData());
                        ret.Add(B_GammaTableHW.GetReadData());
                        break;
                    }
                case GammaPart.R:
                default:
                    {
                        ret.Add(R_GammaTableHW.GetReadData());
                        break;
                    }
            }

            return ret;
        }

        public List<HWWriteDate> GetWriteData()
        {
            var ret = new List<HWWriteDate>();
            var partType = GammaPart;

            // Writes follow the read order. Each table's bytes come from its GammeTable, which
            // must be set before this call, for example by FromArray or by the three-argument
            // GammaTableHW constructor.
            ret.Add(GammaValueHW.GetWriteData());
            switch (partType)
            {
                case GammaPart.G:
                    {
                        ret.Add(G_GammaTableHW.GetWriteData());
                        break;
                    }
                case GammaPart.B:
                    {
                        ret.Add(B_GammaTableHW.GetWriteData());
                        break;
                    }
                case GammaPart.RGB:
                    {
                        ret.Add(R_GammaTableHW.GetWriteData());
                        ret.Add(G_GammaTableHW.GetWriteData());
                        ret.Add(B_GammaTableHW.GetWriteData());
                        break;
                    }
                case GammaPart.R:
                default:
                    {
                        ret.Add(R_GammaTableHW.GetWriteData());
                        break;
                    }
            }
            return ret;
        }

        public bool FromArray(List<byte[]> data)
        {
            // Null or empty input fails before any object is changed.
            if (data == null || data.Count == 0)
            {
                return false;
            }

            var partType = GammaPart;
            switch (partType)
            {
                case GammaPart.RGB:
                    {
                        // The reply count must match the read list exactly: 4 for RGB and 2 for
                        // any other part. For example, a G read of the value plus the green table
                        // yields two arrays.
                        if (data.Count != 4)
                        {
                            return false;
                        }
                        break;
                    }
                case GammaPart.R:
                case GammaPart.G:
                case GammaPart.B:
                default:
                    {
                        if (data.Count != 2)
                        {
                            return false;
                        }
                        break;
                    }
            }

            // The value byte is stored before the tables are checked, so it stays updated even
            // when a table reply is rejected below.
            GammaValueHW.FromArray(data[0]);
            switch (partType)
            {
                case GammaPart.G:
                    {
                        if (!G_GammaTableHW.FromArray(data[1]))
                        {
                            return false;
                        }

                        break;
                    }
                case GammaPart.B:
                    {
                        if (!B_GammaTableHW.FromArray(data[1]))
                        {
                            return false;
                        }

                        break;
                    }
                case GammaPart.RGB:
                    {
                        // The || chain stops at the first table that rejects its bytes. Tables
                        // before it keep their new contents, and the later ones keep their old
                        // ones.
                        if (!R_GammaTableHW.FromArray(data[1])
                            || !G_GammaTableHW.FromArray(data[2])
                            || !B_GammaTableHW.FromArray(data[3]))
                        {
                            return false;
                        }
                        break;
                    }
                case GammaPart.R:
                default:
                    {
                        if (!R_GammaTableHW.FromArray(data[1]))
                        {
                            return false;
                        }

                        break;
                    }
            }

            return true;
        }
    }
}
