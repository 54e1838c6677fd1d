using System;
using System.Collections.Generic;
using Nova.DMLayer.Object;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// Packing of colour-management values into the image-engine colour block: a value with four
    /// decimals as two base-100 digits (low byte = hundredths of a hundredth, high byte = the rest),
    /// so 0.6400 gives 0x00, 0x40 (64, 0). The chip pages read it back with
    /// ColorManageConvert.CovertToDouble(high, low).
    /// </summary>
    public static class ColorManagerDataConvert
    {
        public static byte[] CovertDoubleToBtye(double d)
        {
            byte[] bytes = new byte[2];
            int temp = (int)Math.Round(d * 10000, 0);
            bytes[0] = (byte)(temp % 100);
            bytes[1] = (byte)(temp / 100);
            return bytes;
        }

        /// <summary>
        /// A gamut of a calibration file (its list of LED colours) as the red, green, blue and
        /// white points of a ColorGamut, under the same name; a colour missing from the list gives
        /// a zero point. Null for null.
        /// </summary>
        public static ColorGamut ConvertGamutExtendToColorGamut(ColorGamutExtend extend)
        {
            if (extend == null)
            {
                return null;
            }
            var gamut = new ColorGamut { ColorGamutName = extend.ColorGamutName };
            gamut.RLxy = Point(extend, LedType.RedLed);
            gamut.GLxy = Point(extend, LedType.GreenLed);
            gamut.BLxy = Point(extend, LedType.BlueLed);
            gamut.WLxy = Point(extend, LedType.WhiteLed);
            return gamut;
        }

        private static OneColorPoint Point(ColorGamutExtend extend, LedType type)
        {
            ColorItem item = extend.ColorItemList?.Find(c => c != null && c.ColLedType == type);
            return item == null ? new OneColorPoint() : new OneColorPoint { Lum = item.LedLum, Cx = item.LedCx, Cy = item.LedCy };
        }
    }

    /// <summary>
    /// Colour-temperature conversions of the colour-management block.
    /// </summary>
    public static class ColorManagerCoefConvert
    {
        /// <summary>
        /// The correlated colour temperature of the chromaticity (x, y) by McCamy's formula:
        /// (0, CCT in kelvin), or (-1, 0) when y is 0.1858 (the formula's pole) or the point is
        /// not a chromaticity (x or y outside 0..1).
        /// </summary>
        public static Tuple<double, double> GetTemperatureFromXY(double x, double y)
        {
            if (x <= 0 || x >= 1 || y <= 0 || y >= 1 || Math.Abs(0.1858 - y) < 1e-9)
            {
                return Tuple.Create(-1d, 0d);
            }
            double n = (x - 0.3320) / (0.1858 - y);
            double cct = 449 * n * n * n + 3525 * n * n + 6823.3 * n + 5520.33;
            return Tuple.Create(0d, Math.Round(cct));
        }

        /// <summary>
        /// How the LED gamut compares with the target gamut on the xy chromaticity diagram:
        /// (LED triangle area / target area, share of the target triangle that the LED triangle
        /// covers); (0, 0) when either gamut is missing or the target has no area.
        /// </summary>
        public static Tuple<double, double> GetICCgamutCoverge(LEDColorGamutInfo info)
        {
            var led = Triangle(info?.LEDColorGamnut);
            var target = Triangle(info?.TargetColorGamnut);
            if (led == null || target == null || Area(target) == 0)
            {
                return Tuple.Create(0d, 0d);
            }
            // The target triangle clipped by each edge of the LED triangle (Sutherland-Hodgman).
            var clip = new List<Tuple<double, double>>(target);
            double orientation = Math.Sign(Cross(led[0], led[1], led[2]));
            for (int i = 0; i < 3 && clip.Count > 0; i++)
            {
                var a = led[i];
                var b = led[(i + 1) % 3];
                var input = clip;
                clip = new List<Tuple<double, double>>();
                for (int j = 0; j < input.Count; j++)
                {
                    var p = input[j];
                    var q = input[(j + 1) % input.Count];
                    bool pIn = Cross(a, b, p) * orientation >= 0;
                    bool qIn = Cross(a, b, q) * orientation >= 0;
                    if (pIn)
                    {
                        clip.Add(p);
                    }
                    if (pIn != qIn)
                    {
                        double t = Cross(a, b, p) / (Cross(a, b, p) - Cross(a, b, q));
                        clip.Add(Tuple.Create(p.Item1 + t * (q.Item1 - p.Item1), p.Item2 + t * (q.Item2 - p.Item2)));
                    }
                }
            }
            return Tuple.Create(Area(led) / Area(target), Area(clip) / Area(target));
        }

        private static List<Tuple<double, double>> Triangle(ColorGamut gamut)
        {
            if (gamut == null || gamut.RLxy == null || gamut.GLxy == null || gamut.BLxy == null)
            {
                return null;
            }
            return new List<Tuple<double, double>>
            {
                Tuple.Create(gamut.RLxy.Cx, gamut.RLxy.Cy),
                Tuple.Create(gamut.GLxy.Cx, gamut.GLxy.Cy),
                Tuple.Create(gamut.BLxy.Cx, gamut.BLxy.Cy),
            };
        }

        private static double Cross(Tuple<double, double> a, Tuple<double, double> b, Tuple<double, double> p)
        {
            return (b.Item1 - a.Item1) * (p.Item2 - a.Item2) - (b.Item2 - a.Item2) * (p.Item1 - a.Item1);
        }

        private static double Area(List<Tuple<double, double>> polygon)
        {
            double sum = 0;
            for (int i = 0; i < polygon.Count; i++)
            {
                var p = polygon[i];
                var q = polygon[(i + 1) % polygon.Count];
                sum += p.Item1 * q.Item2 - q.Item1 * p.Item2;
            }
            return Math.Abs(sum) / 2;
        }
    }
}
