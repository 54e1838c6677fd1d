namespace Nova.Database
{
    /// <summary>
    /// 一种颜色的测量修正值：水平方向三项系数Hx1～Hx3、垂直方向三项系数Vx1～Vx3及其权重。
    /// </summary>
    public struct MeasReviseValue
    {
        public double Hx1;
        public double Hx2;
        public double Hx3;
        public double Vx1;
        public double Vx2;
        public double Vx3;
        public int Weight;

        public MeasReviseValue(double hx1, double hx2, double hx3, double vx1, double vx2, double vx3, int weight)
        {
            Hx1 = hx1;
            Hx2 = hx2;
            Hx3 = hx3;
            Vx1 = vx1;
            Vx2 = vx2;
            Vx3 = vx3;
            Weight = weight;
        }
    }
}
