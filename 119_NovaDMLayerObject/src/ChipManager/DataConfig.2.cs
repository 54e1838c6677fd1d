/*
 * A mutable struct grouping gamma, bit-depth, luminance and low-gray settings as public fields.
 * Every field is a value type, so a copy made by assignment is fully independent.
 */
namespace Nova.DMLayer.Object.ChipManager
{
    public struct DataConfig
    {
        public double gamma;
        public int input_source_bit;
        public int data_path_bit_depth;
        public int panel_bit_depth;
        public double lumratio;
        public double lowgray_set;
        public bool low_effect;
        public int gamma_max;
        public bool precision_gray;
        /// <summary>
        /// 控制是否启用新数据通道处理逻辑的开关
        /// </summary>
        public bool new_data_path_process;
    }
}
