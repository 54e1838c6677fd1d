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

        /// <summary>
        /// The card's per-mode common parameters (ModelCommonParams: entries as JSON text or as
        /// the pairs) read as (mode name, parameters) pairs into the list (made when null);
        /// entries that do not read are skipped.
        /// </summary>
        public static void GetModelCommonParams(ReceiverCard card, ref List<System.Tuple<string, ModelCommonParam>> list)
        {
            if (list == null)
            {
                list = new List<System.Tuple<string, ModelCommonParam>>();
            }
            if (card?.ModelCommonParams == null)
            {
                return;
            }
            foreach (object item in card.ModelCommonParams)
            {
                if (item is System.Tuple<string, ModelCommonParam> pair)
                {
                    list.Add(pair);
                    continue;
                }
                if (item == null)
                {
                    continue;
                }
                try
                {
                    string json = item is string s ? s : JsonConvert.SerializeObject(item);
                    var read = JsonConvert.DeserializeObject<System.Tuple<string, ModelCommonParam>>(json);
                    if (read != null)
                    {
                        list.Add(read);
                    }
                }
                catch (JsonException)
                {
                }
            }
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
