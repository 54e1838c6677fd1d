using System.Collections.Generic;

namespace Nova.Monitoring.Common
{
    /// <summary>
    /// 一个屏体的色温表名称 (UpdateColorTempTable, as JSON)
    /// </summary>
    public class ColorTempTableData
    {
        public string SN { get; set; }

        public List<string> ColorTempNames { get; set; }
    }
}
