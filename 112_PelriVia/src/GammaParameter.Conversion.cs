namespace PelriVia
{
    public partial struct GammaParameter
    {
        /// <summary>
        /// The display adjustment page (030) fills 237's parameter for the TBS processor: the same
        /// fields, gamma as gammaValue (its gamma_comp has no field here; GetGammaArr does not pass it).
        /// </summary>
        public static implicit operator GammaParameter(SyveTra.Common.Gamma.GammaParameter p)
        {
            return new GammaParameter
            {
                gammaValue = p.gamma,
                input_source_bit = p.input_source_bit,
                data_path_bit_depth = p.data_path_bit_depth,
                panel_bit_depth = p.panel_bit_depth,
                lumratio = p.lumratio,
                lowgray_set = p.lowgray_set,
                gamma_max = p.gamma_max,
                precision_gray = p.precision_gray,
                low_effect = p.low_effect,
                new_data_path_process = p.new_data_path_process,
            };
        }
    }
}
