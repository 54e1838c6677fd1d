using System.Collections.Generic;
using Newtonsoft.Json;
using Nova.DMLayer.Object.ScanBoard;

namespace Common.ImageQuality.CommonData
{
    /// <summary>
    /// 读取箱体的图像引擎配置
    /// </summary>
    public static class ImageQuiltyHelper
    {
        /// <summary>
        /// The card's image-quality records (ChipListImageQuality: keys and values as JSON text, or
        /// as the objects) read back as collect keys and collect infos; records that do not read
        /// are skipped. An empty dictionary when the card has none.
        /// </summary>
        public static Dictionary<CollectModelParent, ImageEngineCollectInfo> GetConfigByJson(ReceiverCard card)
        {
            var result = new Dictionary<CollectModelParent, ImageEngineCollectInfo>();
            if (card?.ChipListImageQuality == null)
            {
                return result;
            }
            foreach (KeyValuePair<object, object> item in card.ChipListImageQuality)
            {
                CollectModelParent key = Read<CollectModelParent>(item.Key);
                ImageEngineCollectInfo value = Read<ImageEngineCollectInfo>(item.Value);
                if (key != null && value != null)
                {
                    result[key] = value;
                }
            }
            return result;
        }

        private static T Read<T>(object item) where T : class
        {
            if (item is T typed)
            {
                return typed;
            }
            if (item == null)
            {
                return null;
            }
            try
            {
                return JsonConvert.DeserializeObject<T>(item.ToString());
            }
            catch (JsonException)
            {
                return null;
            }
        }
    }
}
