using System.Windows.Forms;
using Newtonsoft.Json;

namespace SyveTra.GigabitSystem.SystemConfig
{
    /// <summary>
    /// 记录操作Key的类
    /// </summary>
    public class RecordKeyOpt
    {

    }
}
