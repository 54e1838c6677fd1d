/*
 * Groups double and int settings as public mutable fields of a value type, so assigning it copies
 * every value.
 */
namespace PelriVia
{
    public partial struct GammaParameter
    {
        public double gammaValue;
        public int input_source_bit;
        public int data_path_bit_depth;
        public int panel_bit_depth;
        public double lumratio;
        public double lowgray_set;
        public int gamma_max;
        public int precision_gray;
        public int low_effect;
        public int new_data_path_process;
    }
}
