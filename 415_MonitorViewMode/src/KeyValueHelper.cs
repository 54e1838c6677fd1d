/*
 * Stores values as JSON text under string keys in the database service's key-value store. Save and
 * Clear report any exception as false.
 */
using Monitor.BLL.Service;
using Monitor.Ioc;
using Newtonsoft.Json;
using System;

namespace Monitor.View.Mode
{
    //如何使用方法为：KeyValueHelper.Get<T>(key) T为key对应的数据类型 返回类型为null则无匹配的key 
    //KeyValueHelper.Save(key, object o);返回是否存储成功
    //对数据库层古旧数据的维护
    public class KeyValueHelper
    {
        static IMonitorDBService dbService = Ioc.Ioc.Get<IMonitorDBService>();

        //通过key获取获取T类型的序列化数据，若数据出问题或者匹配不到则返回null
        public static T Get<T>(string key)
        {
            // The lookup sits outside the try, so a failing service call propagates. Only a failed
            // deserialize falls back to default.
            string value = dbService.GetKeyValue(key);
            try
            {
                return JsonConvert.DeserializeObject<T>(value);
            }
            catch (Exception)
            {
                // For value types the default is zero or false, so Get<int> on bad data returns 0,
                // the same as a stored 0.
                return default(T);
            }
        }
        //将o序列化，保存成key的形式，返回是否成功
        public static bool Save(string key, object o)
        {
            try
            {
                return dbService.SetKeyValue(key, JsonConvert.SerializeObject(o));
            }
            catch (Exception)
            {
                return false;
            }
        }
        public static bool Clear(string key)
        {
            try
            {
                return dbService.ClearKeyValue(key);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
