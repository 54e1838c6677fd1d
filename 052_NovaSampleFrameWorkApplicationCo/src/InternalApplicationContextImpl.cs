/*
 * Keeps named attributes for the running application in a concurrent table. Configuration queries
 * are answered by delegating through ApplicationCoreWrapper back to the core, which merges all
 * registered configurations.
 */
using Nova.SampleFrameWork.Common;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace Nova.SampleFrameWork.ApplicationCore
{
   internal class InternalApplicationContextImpl:IApplicationContext
    {

        private ConcurrentDictionary<String, InternalApplicationAttribute> _attributeTable = new ConcurrentDictionary<String, InternalApplicationAttribute>();

        public void AddAttribute(String attributeName, Object attributeObject)
        {
            // Wraps the value together with its name before storing it under that name.
            InternalApplicationAttribute applicationAttribute = new InternalApplicationAttribute(attributeName, attributeObject);
            _attributeTable.AddOrUpdate(attributeName, applicationAttribute);
        }

        public object GetAttributeObject(string attributeName)
        {
            InternalApplicationAttribute applicationAttribute = null;
            if (_attributeTable.TryGetValue(attributeName, out applicationAttribute))
            {
                return applicationAttribute.TheObject;
            }

            return null ;
        }


        public T GetAttributeObject<T>(string attributeName) where T: class
        {
            Object theObjOut = GetAttributeObject(attributeName);
            if (theObjOut != null)
            {
                // A stored object that is not a T yields null here, so a type mismatch looks the
                // same as a missing attribute.
                return theObjOut as T;
            }
            return default(T);
        }

        public Dictionary<string, object> GetConfigurationsTable()
        {
            // Goes through the wrapper rather than holding a reference to the core, so each result
            // reflects the core's current configuration bag.
            return NormalSingleton<ApplicationCoreWrapper>.Instance.GetConfigurationsTable();
        }

        public Object GetConfig(string key)
        {
            return NormalSingleton<ApplicationCoreWrapper>.Instance.GetConfig(key);
        }
    }
}
