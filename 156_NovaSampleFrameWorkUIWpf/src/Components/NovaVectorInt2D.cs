/*
 * Holds a mutable pair of integers with component-wise addition and subtraction and equality by X
 * and Y. Arithmetic runs in the default unchecked context, so results past int range wrap.
 */
using System;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    /// <summary>
    /// 整数二维向量。
    /// </summary>
    public struct NovaVectorInt2D : IEquatable<NovaVectorInt2D>
    {
        public NovaVectorInt2D(int x, int y)
        {
            X = x;
            Y = y;
        }

        public int X { get; set; }

        public int Y { get; set; }

        public static NovaVectorInt2D Zero { get { return new NovaVectorInt2D(0, 0); } }

        /// <summary>
        /// Adds component by component, e.g. (3,4) + (1,-2) gives (4,2); subtraction mirrors this,
        /// so (3,4) - (1,1) gives (2,3).
        /// </summary>
        public static NovaVectorInt2D operator +(NovaVectorInt2D d, NovaVectorInt2D other)
            => new NovaVectorInt2D(d.X + other.X, d.Y + other.Y);

        public static NovaVectorInt2D operator -(NovaVectorInt2D d, NovaVectorInt2D other)
            => new NovaVectorInt2D(d.X - other.X, d.Y - other.Y);

        public bool Equals(NovaVectorInt2D other)
        {
            // Two vectors are equal only when both components match.
            return X == other.X && Y == other.Y;
        }

        public override string ToString()
        {
            return $"Vector2D:[{X},{Y}]";
        }
    }
}
