using System.Collections.Generic;

namespace SyveTra.GigabitSystem.CloudServerManager.Service
{
    /// <summary>
    /// 云端返回的文件信息, 以tree_id对应树节点
    /// </summary>
    public class Tree_fileV2
    {
        public int id { get; set; }
        public int tree_id { get; set; }
        public string sn { get; set; }
        public string file_size { get; set; }
        public long create_time { get; set; }
        public long update_time { get; set; }
        public string describe { get; set; }
        public string file_path { get; set; }
        public string lamp_id { get; set; }
        public string lct_version { get; set; }
        public string model { get; set; }
        public int type { get; set; }
        public string local_path { get; set; }
        public string original_path { get; set; }
        public string parsed_decode_ic { get; set; }
        public string parsed_driver_ic { get; set; }
        public List<string> lamp_number_list { get; set; }
    }
}
