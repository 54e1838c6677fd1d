/*
 * Holds one module's id, position and size as public fields.
 */
namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模组拓扑信息
    /// </summary>
    public class ModuleTopologyInfo
    {
        public string id;
        public int x;
        public int y;
        public int width;
        public int height;
    }
}
