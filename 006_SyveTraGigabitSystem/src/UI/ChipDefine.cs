/*
 * Defines a fixed lookup table that pairs an input triple of frequency, scramble and scan number
 * with a record of timing values. InputCls is the immutable key, whose Match compares all three
 * numbers; ResultCls is the record, whose setters are internal; Define.IRList lists the pairs. The
 * table covers frequencies 60, 120 and 144, scrambles 1, 8, 16 and 32 and scan numbers 1 to 4, one
 * row per combination, 48 rows in all.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The three values are set once in the constructor and have getters only, so a key cannot
    /// change after it is built.
    /// </summary>
    public class InputCls
    {
        public InputCls(int freq, int scram,int scanNum)
        {
            Freq = freq;
            Scramble = scram;
            ScanNum = scanNum;
        }

        public int Freq { get; }
        public int Scramble { get; }
        public int ScanNum { get; }
        /// <summary>
        /// Compares by value on all three fields; a null argument throws NullReferenceException
        /// when its Freq is read, and since Equals and GetHashCode are not overridden here, plain
        /// equality between two keys is still by reference.
        /// </summary>
        public bool Match(InputCls inputCls)
        {
            return Freq == inputCls.Freq && Scramble == inputCls.Scramble && ScanNum == inputCls.ScanNum;
        }
    }

    public class ResultCls
    {
        /// <summary>
        /// Runs the callback on the new object so code in the same assembly can fill the internal
        /// setters; a null callback leaves the defaults, N 6, O 3, TLDM 1, TLDT 1 and every other
        /// value 0.
        /// </summary>
        public ResultCls(System.Action<ResultCls> action)
        {
            if (action == null)
                return;
            action(this);
        }

        /// <summary>
        /// Sets seven values but not N, O, TLDM or TLDT, so every row built this way keeps N 6, O
        /// 3, TLDM 1 and TLDT 1.
        /// </summary>
        public ResultCls(int dm, int dt, int m, int doufen, int tlpd, double gclk, double led)
        {
            DM = dm;
            DT = dt;
            M = m;
            DouFen = doufen;
            TLPD = tlpd;
            GCLK = gclk;
            LED = led;
        }

        /// <summary>
        /// Property initializers run before either constructor body, so these defaults hold unless
        /// a callback overwrites them.
        /// </summary>
        public int N { get; internal set; } = 6;
        public int O { get; internal set; } = 3;

        public int DM { get; internal set; }
        public int DT { get; internal set; }
        public int M { get; internal set; }
        public int DouFen { get; internal set; }
        public int TLDM { get; internal set; } = 1;
        public int TLDT { get; internal set; } = 1;
        public int TLPD { get; internal set; }
        public double GCLK { get; internal set; }
        public double LED { get; internal set; }
    }

    /// <summary>
    /// The table is built once, when Define is first used; each input triple appears exactly once,
    /// so a search comparing keys with InputCls.Match finds at most one row, and a triple outside
    /// the listed values finds none.
    /// </summary>
    public static class Define
    {
        /// <summary>
        /// In every row DM equals DT, TLPD depends only on scramble (1 gives 211, 8 gives 27, 16
        /// gives 14, 32 gives 7), and GCLK is M divided by DouFen to five decimals, e.g. 51 / 192 =
        /// 0.265625 stored as 0.26563 and 77 / 24 stored as 3.20833; DouFen is 192 divided by scan
        /// number at 60 and 96 divided by it at 120. Readonly fixes only the reference, so the list
        /// itself can still be changed through Add or Remove.
        /// </summary>
        public static readonly List<System.Tuple<InputCls, ResultCls>> IRList = new List<System.Tuple<InputCls, ResultCls>>
        {
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 1,1),new ResultCls(2, 2, 51, 192, 211, 0.26563, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 1,2),new ResultCls(3, 3, 51, 96, 211, 0.53125, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 1,3),new ResultCls(4, 4, 51, 64, 211, 0.79688, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 1,4),new ResultCls(5, 5, 51, 48, 211, 1.0625, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 8,1),new ResultCls(2, 2, 52, 192, 27, 0.27083, 92.74)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 8,2),new ResultCls(3, 3, 52, 96, 27, 0.54167, 92.74)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 8,3),new ResultCls(4, 4, 52, 64, 27, 0.8125, 92.74)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 8,4),new ResultCls(5, 5, 52, 48, 27, 1.08333, 92.74)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 16,1),new ResultCls(2, 2, 53, 192, 14, 0.27604, 89.03)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 16,2),new ResultCls(3, 3, 53, 96, 14, 0.55208, 89.03)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 16,3),new ResultCls(4, 4, 54, 64, 14, 0.84375, 87.38)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 16,4),new ResultCls(5, 5, 54, 48, 14, 1.125, 87.38)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 32,1),new ResultCls(2, 2, 56, 192, 7, 0.29167, 84.26)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 32,2),new ResultCls(3, 3, 56, 96, 7, 0.58333, 84.26)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 32,3),new ResultCls(4, 4, 57, 64, 7, 0.89063, 82.78)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(60, 32,4),new ResultCls(5, 5, 58, 48, 7, 1.20833, 81.36)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 1,1),new ResultCls(3, 3, 51, 96, 211, 0.53125, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 1,2),new ResultCls(5, 5, 51, 48, 211, 1.0625, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 1,3),new ResultCls(7, 7, 51, 32, 211, 1.59375, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 1,4),new ResultCls(9, 9, 51, 24, 211, 2.125, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 8,1),new ResultCls(3, 3, 52, 96, 27, 0.54167, 92.74)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 8,2),new ResultCls(5, 5, 52, 48, 27, 1.08333, 92.74)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 8,3),new ResultCls(7, 7, 53, 32, 27, 1.65625, 89.03)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 8,4),new ResultCls(9, 9, 53, 24, 27, 2.20833, 89.03)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 16,1),new ResultCls(3, 3, 54, 96, 14, 0.5625, 87.38)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 16,2),new ResultCls(5, 5, 54, 48, 14, 1.125, 87.38)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 16,3),new ResultCls(7, 7, 55, 32, 14, 1.71875, 85.79)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 16,4),new ResultCls(10, 10, 56, 24, 14, 2.33333, 84.26)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 32,1),new ResultCls(3, 3, 57, 96, 7, 0.59375, 82.78)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 32,2),new ResultCls(5, 5, 58, 48, 7, 1.20833, 81.36)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 32,3),new ResultCls(7, 7, 60, 32, 7, 1.875, 78.64)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(120, 32,4),new ResultCls(11, 11, 63, 24, 7, 2.625, 74.9)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 1,1),new ResultCls(3, 3, 51, 80, 211, 0.6375, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 1,2),new ResultCls(6, 6, 51, 40, 211, 1.275, 92.52)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 1,3),new ResultCls(8, 8, 48, 24, 211, 2, 88.47)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 1,4),new ResultCls(10, 10, 61, 24, 211, 2.54167, 92.82)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 8,1),new ResultCls(3, 3, 52, 80, 27, 0.65, 90.74)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 8,2),new ResultCls(6, 6, 53, 40, 27, 1.325, 89.03)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 8,3),new ResultCls(8, 8, 48, 24, 27, 2, 88.47)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 8,4),new ResultCls(11, 11, 64, 24, 27, 2.66667, 88.47)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 16,1),new ResultCls(3, 3, 54, 80, 14, 0.675, 87.38)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 16,2),new ResultCls(6, 6, 55, 40, 14, 1.375, 85.79)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 16,3),new ResultCls(8, 8, 50, 24, 14, 2.08333, 84.93)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 16,4),new ResultCls(12, 12, 68, 24, 14, 2.83333, 83.27)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 32,1),new ResultCls(3, 3, 57, 80, 7, 0.7125, 82.78)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 32,2),new ResultCls(6, 6, 59, 40, 7, 1.475, 79.98)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 32,3),new ResultCls(8, 8, 56, 24, 7, 2.33333, 75.83)),
            new System.Tuple<InputCls, ResultCls>(new InputCls(144, 32,4),new ResultCls(13, 13, 77, 24, 7, 3.20833, 73.54)),
        };
    }
}
