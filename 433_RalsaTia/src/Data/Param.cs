using RalsaTia.Common;

namespace RalsaTia.Data
{
    /// <summary>
    /// 公式或算子的参数：常量、属性路由、算子名或寄存器（[名称-下标-起始位-结束位]）
    /// </summary>
    internal sealed class Param
    {
        private readonly string buffer;

        public Param(EParamTypes paramType, string buffer)
        {
            ParamType = paramType;
            this.buffer = buffer;
        }

        public EParamTypes ParamType { get; }

        public decimal GetConstValue() => buffer.BufferToDecimal();

        public string GetString() => buffer;

        public override string ToString() => $"{ParamType} {buffer}";
    }
}
