/*
 * Stores application objects in a keyed cache and reads them back, serializing each one as XML or
 * JSON and saving a format tag with the data so that loading picks the matching deserializer.
 * InitializeCache sets up the cache with database and table names read from the application
 * config, and CloseCache shuts it down. SaveCache chooses the format from the formatter interface
 * the object implements. LoadCache fetches the data and its tag together. Typed wrappers pair each
 * save with a load under one fixed cache id.
 */
using Nova.DMLayer.Object;
using Nova.DMLayer.Object.ScanBoard;
using Nova.SampleFrameWork.ApplicationCore;
using Nova.SampleFrameWork.Cache;
using Nova.SampleFrameWork.Common;
using Nova.SampleFrameWork.Utilities;
using Nova.SampleFrameWork.Utilities.Serializer;
using System;
using System.Windows;

namespace Nova.DeviceManager
{
    /// <summary>
    /// 整个应用的Context
    /// </summary>
    public class CoreContext : NormalSingleton<CoreContext>
    {
        /// <summary>
        /// 自定义初始化配置方法
        /// </summary>
        public void InitializeConfig()
        {
        }

        /// <summary>
        /// 初始化缓存
        /// </summary>
        public void InitializeCache()
        {
            // `as string` yields null when a config value is not a string, and that null is passed
            // straight to Init.
            ObjectCacheManager.Instance.Init(ApplicationCoreWrapper.Instance.GetConfig("CacheDatabaseName") as string, ApplicationCoreWrapper.Instance.GetConfig("CacheTableName") as string);
        }

        /// <summary>
        /// 关闭缓存
        /// </summary>
        public void CloseCache()
        {
            ObjectCacheManager.Instance.Close();
        }

        /// <summary>
        /// 保存缓存
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cacheId"></param>
        /// <param name="obj"></param>
        public void SaveCache<T>(string cacheId, T obj)
        {
            // XML is tested first, so an object implementing both interfaces is stored as XML. A
            // null, or an object implementing neither interface, is silently not stored.
            if (obj is IXmlFormatter)
            {
                SaveCacheOnXmlFormat(cacheId, obj);
            }
            else if (obj is IJsonFormatter)
            {
                SaveCacheOnJsonFormat(cacheId, obj);
            }
        }

        private void SaveCacheOnJsonFormat<T>(string cacheId, T obj)
        {
            // The third argument is the format tag that LoadCache compares against "Xml". Renaming
            // either tag would misroute entries already stored.
            ObjectCacheManager.Instance.AddOrUpdateCache(cacheId, JsonUtils.ToJson(obj), "Json");
        }

        private void SaveCacheOnXmlFormat<T>(string cacheId, T obj)
        {
            ObjectCacheManager.Instance.AddOrUpdateCache(cacheId, ObjectSerializerUtils.SerializeXml(obj), "Xml");
        }

        /// <summary>
        /// 装载缓存
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="cacheId"></param>
        /// <returns></returns>
        public T LoadCache<T>(string cacheId)
        {
            try
            {
                string cacheData;
                string cacheType;
                ObjectCacheManager.Instance.FindCache(cacheId, out cacheData, out cacheType);
                // Any tag other than exactly "Xml" falls through to JSON deserialization.
                if (cacheType == "Xml")
                {
                    return ObjectSerializerUtils.XmlDeserializeObject<T>(cacheData);
                }
                else
                {
                    return JsonUtils.ToObject<T>(cacheData);
                }
            }
            catch (Exception)
            {
                // Every exception from lookup or deserialization is swallowed here. Callers get
                // null for reference types, or the zero value otherwise.
                return default(T);
            }
        }

        public void SaveReceiverCardCache(ReceiverCard receiverCard)
        {
            // This id must stay identical to the one used in LoadReceiverCardCache.
            SaveCache("ReceiverCardCacheId", receiverCard);
        }

        public ReceiverCard LoadReceiverCardCache()
        {
            return LoadCache<ReceiverCard>("ReceiverCardCacheId");
        }

        public void SaveEquipmentManagerUICacheModelCache(EquipmentManagerUICacheModel model)
        {
            // This id must stay identical to the one used in
            // LoadEquipmentManagerUICacheModelCache.
            SaveCache("EquipmentManagerUICacheModel", model);
        }

        public EquipmentManagerUICacheModel LoadEquipmentManagerUICacheModelCache()
        {
            return LoadCache<EquipmentManagerUICacheModel>("EquipmentManagerUICacheModel");
        }
    }
}
