/*
 * Maps named system colors to pure full-intensity ARGB colors and copies arrays of packed ARGB
 * values, using static methods with no shared state.
 */
using System.Drawing;
using System ;

namespace SyveTra.GigabitSystem.Common
{
    class TransformColor
    {
        /// <summary>
        /// 判断字体颜色是否是系统颜色，是则进行转换
        /// </summary>
        public static Color Transform(Color color)
        {
            // Color equality also compares names, so the ToArgb check catches unnamed colors with
            // the same value.
            if (color == Color.Green || color.ToArgb() == Color.Green.ToArgb())
            {
                // Green is 0,128,0; this gives pure 0,255,0.
                return Color.FromArgb(255, 0, 255, 0);
            }
            else if (color == Color.Red || color.ToArgb() == Color.Red.ToArgb())
            {
                return Color.FromArgb(255, 255, 0, 0);
            }
            else if (color == Color.Blue || color.ToArgb() == Color.Blue.ToArgb())
            {
                return Color.FromArgb(255, 0, 0, 255);
            }
            else if (color == Color.White || color.ToArgb() == Color.White.ToArgb())
            {
                return Color.FromArgb(255, 255, 255, 255);
            }
            else if (color == Color.Yellow || color.ToArgb() == Color.Yellow.ToArgb())
            {
                return Color.FromArgb(255, 255, 255, 0);
            }
            else if (color == Color.Turquoise || color.ToArgb() == Color.Turquoise.ToArgb())
            {
                // Turquoise 64,224,208 becomes pure cyan 0,255,255.
                return Color.FromArgb(255, 0, 255, 255);
            }
            else if (color == Color.Purple || color.ToArgb() == Color.Purple.ToArgb())
            {
                // Purple 128,0,128 becomes magenta 255,0,255.
                return Color.FromArgb(255, 255, 0, 255);
            }
            // Any other color passes through unchanged.
            return color;
        }

        public static int[] TransformMixtureModColors(Int32[] srccolor)
        {
            // Null and empty input both yield null.
            if (srccolor != null && srccolor.Length > 0)
            {
                Int32[] color = new Int32[srccolor.Length];
                for (int i = 0; i < srccolor.Length; i++)
                {
                    // Converting an int to Color and back yields the same int, so this copies the
                    // input values into a new array.
                    color[i] = Color.FromArgb(srccolor[i]).ToArgb();
                }
                return color;
            }
            return null;
        }
    }
}
