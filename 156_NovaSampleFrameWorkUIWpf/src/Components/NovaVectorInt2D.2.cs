/*
 * A mutable integer 2D vector with componentwise + and -, equality by components through
 * IEquatable, and a formatted ToString.
 */
using System;
using System.Windows;
using System.Windows.Media.Media3D;

namespace Nova.SampleFrameWork.UI.Wpf.Components
{
    public struct NovaVectorInt2D : IEquatable<NovaVectorInt2D>
    {
        

        public NovaVectorInt2D(int x, int y)
        {
            this.X = x;
            this.Y = y;
        }
        public int X { get; set; }
        public int Y { get; set; }
        public static NovaVectorInt2D Zero
        {
            get { return new NovaVectorInt2D(0, 0); }
        }

        /// <summary>
        /// In the default unchecked context, components wrap on overflow. For example, int.MaxValue
        /// + 1 gives int.MinValue.
        /// </summary>
        public static NovaVectorInt2D operator +(NovaVectorInt2D d, NovaVectorInt2D other)
            => new NovaVectorInt2D(d.X + other.X, d.Y + other.Y);

        public static NovaVectorInt2D operator -(NovaVectorInt2D d, NovaVectorInt2D other)
            => new NovaVectorInt2D(d.X - other.X, d.Y - other.Y);

        /// <summary>
        /// Object.Equals and GetHashCode are not overridden here, so boxed comparisons fall back to
        /// ValueType's field-by-field defaults.
        /// </summary>
        public bool Equals(NovaVectorInt2D other)
        {
            return this.X == other.X && this.Y == other.Y;
        }
        /// <summary>
        /// For example, (3, -2) prints as Vector2D:[3,-2].
        /// </summary>
        public override string ToString()
        {
            return string.Format("Vector2D:[{0},{1}]", this.X, this.Y);
        }
    }
}
