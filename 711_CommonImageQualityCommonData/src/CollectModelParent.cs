using Newtonsoft.Json;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 图像质量采集项的公共部分；箱体文件中作为 ChipListImageQuality 的键保存，
    /// 键以其 JSON 文本写出，读回时再由该文本还原
    /// </summary>
    public class CollectModelParent
    {
        /// <summary>
        /// 采集是否完成（未采集时为空）
        /// </summary>
        public bool? IsComplete { get; set; }

        /// <summary>
        /// 采集的帧频（固定帧频，或帧频范围的上限）
        /// </summary>
        public float CollectHz { get; set; }

        /// <summary>
        /// 所属的芯片模式名
        /// </summary>
        public string ModeName { get; set; }

        /// <summary>
        /// 作为字典键写出时使用的 JSON 文本
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
