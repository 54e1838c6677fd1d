using System.Collections.Generic;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 云端某类型节点下的rcfgx文件列表(服务端返回的原始字段名)
    /// </summary>
    public class ProductResponse
    {
        public List<ProductFile> product_files { get; set; }
    }

    public class ProductFile
    {
        public TagFile tag_file { get; set; }
    }

    public class TagFile
    {
        public string file_name { get; set; }

        public string file_path { get; set; }

        public string file_describe { get; set; }

        public long file_size { get; set; }
    }
}
