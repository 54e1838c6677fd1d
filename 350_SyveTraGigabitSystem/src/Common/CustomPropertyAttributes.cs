/*
 * Wraps an object as an ICustomTypeDescriptor so that its properties show localized display names,
 * categories and descriptions taken from a Hashtable. Every member except
 * GetProperties(Attribute[]) passes straight through to TypeDescriptor on the wrapped object. That
 * overload wraps each property descriptor in an OverridePropertyDescriptor and calls
 * SetPropertyDescriptor, which looks up keys built from the lowercased property name plus a
 * suffix. The parameterless GetProperties returns the plain descriptors, so the table's names
 * apply only through the overload that takes attributes.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;

namespace SyveTra.GigabitSystem.Common
{
     /// <summary>
     /// 自定义属性的名称和描述
     /// </summary>
     public class CustomPropertyAttributes : ICustomTypeDescriptor
     {
          #region //属性  

         /// <summary>
         /// 当前需要重用多语言属性类的类对象
         /// </summary>
         private object _mCurrentObject;
       
          /// <summary>
          ///多语言属性列表，这里包括了「显示名称」和「说明」，以类的属性名称称为前缀，
          ///加上 _displayname 和 _description 这两组 key，
          ///例如：“ Address_displayname = 地址 ”代表 PropertyInfo類的 Address 属性，设置显示名称为「地址」。
          ///例如：“ Adress_description = 帐户地址 ”代表 PropertyInfo類的 Address 属性，设置说明为「帐户地址」。
     
          /// </summary>
          private Hashtable _attributesLangList;

          /// <summary>
          /// 当前需要重用多语言属性类的类对象
          /// </summary>
          public object CurrentObject
          {
               get { return _mCurrentObject; }
          }

          #endregion

          #region //构造和析构 

          /// <summary>
          /// 一个设置属性的多语言类，通过传入一个列表这个类的实例化信息，来为属性进行设置信息
          /// </summary>
          /// <param name="mCurrentObject">本类中的多语言设置属性，认为设置的对象</param>
          /// <param name="attributes">一个多语言的列表，传入的时候需要传入前缀_属性_描述，_属性_名字，进行设置</param>
          public CustomPropertyAttributes(object mCurrentObject, Hashtable attributes)
          {
               // Both references are kept as given. The Hashtable is not copied, so later changes
               // to it affect the next GetProperties call.
               _mCurrentObject = mCurrentObject;
               // This must not be null, because SetPropertyDescriptor calls ContainsKey on it for
               // every property and would throw NullReferenceException.
               _attributesLangList = attributes;
          }

         #endregion

          #region //重写

          /// <summary>
          /// 重载类属性获取
          /// </summary>
          /// <returns></returns>
          public AttributeCollection GetAttributes()
          {
               return TypeDescriptor.GetAttributes(_mCurrentObject);
          }

          /// <summary>
          /// 重载类名获取
          /// </summary>
          /// <returns></returns>
          public string GetClassName()
          {
               return TypeDescriptor.GetClassName(_mCurrentObject);
          }

          /// <summary>
          /// 重载组件名称获取
          /// </summary>
          /// <returns></returns>
          public string GetComponentName()
          {
               return TypeDescriptor.GetComponentName(_mCurrentObject);
          }

          /// <summary>
          /// 重载类型转换器获取
          /// </summary>
          /// <returns></returns>
          public TypeConverter GetConverter()
          {
               return TypeDescriptor.GetConverter(_mCurrentObject);
          }

          /// <summary>
          /// 重载获取类的事件
          /// </summary>
          /// <returns></returns>
          public EventDescriptor GetDefaultEvent()
          {
               return TypeDescriptor.GetDefaultEvent(_mCurrentObject);
          }

          /// <summary>
          /// 重载获取默认属性
          /// </summary>
          /// <returns></returns>
          public PropertyDescriptor GetDefaultProperty()
          {
               return TypeDescriptor.GetDefaultProperty(_mCurrentObject);
          }

          /// <summary>
          /// 重载获取编辑器
          /// </summary>
          /// <param name="editorBaseType"></param>
          /// <returns></returns>
          public object GetEditor(Type editorBaseType)
          {
               return TypeDescriptor.GetEditor(_mCurrentObject, editorBaseType);
          }

          /// <summary>
          /// 重载获取事件列表
          /// </summary>
          /// <param name="attributes"></param>
          /// <returns></returns>
          public EventDescriptorCollection GetEvents(Attribute[] attributes)
          {
               return TypeDescriptor.GetEvents(_mCurrentObject, attributes);
          }

          /// <summary>
          /// 重载获取事件列表
          /// </summary>
          /// <returns></returns>
          public EventDescriptorCollection GetEvents()
          {
               return TypeDescriptor.GetEvents(_mCurrentObject);
          }

          /// <summary>
          /// 重载获取属性值
          /// </summary>
          /// <param name="attributes"></param>
          /// <returns></returns>
          public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
          {
               List<PropertyDescriptor> arr = new List<PropertyDescriptor>();
               // Only the properties that match the attribute filter are wrapped, and the new
               // collection keeps their order.
               foreach( PropertyDescriptor pd in TypeDescriptor.GetProperties(_mCurrentObject, attributes))
               {
                    OverridePropertyDescriptor opd = new OverridePropertyDescriptor(pd);
                    // The property name is lowercased before the lookup, so the table keys must be
                    // lowercase too. A property named Address is matched by "address_displayname",
                    // not "Address_displayname", because Hashtable compares string keys
                    // case-sensitively by default.
                    SetPropertyDescriptor(opd, pd.Name.ToLower());
                    arr.Add(opd);
               }

               return new PropertyDescriptorCollection(arr.ToArray());
          }

          /// <summary>
          /// 重载获取属性信息
          /// </summary>
          /// <returns></returns>
          public PropertyDescriptorCollection GetProperties()
          {
               // Returns unwrapped descriptors, so the localized names, categories and
               // descriptions from the table are not applied here.
               return TypeDescriptor.GetProperties(_mCurrentObject);
          }

          /// <summary>
          /// 重载获取属性对象
          /// </summary>
          /// <param name="pd"></param>
          /// <returns></returns>
          public object GetPropertyOwner(PropertyDescriptor pd)
          {
               // Returning the wrapped object, not this wrapper, makes reads and writes through
               // the descriptors act on the real instance.
               return _mCurrentObject;
          }

         #endregion

          #region  //内部方法

          /// <summary>
         /// 重置类属性的显示名称和说明 
         /// </summary>
         /// <param name="opd">重写属性类</param>
         /// <param name="strKey">重载语言的键</param>
          private void SetPropertyDescriptor(OverridePropertyDescriptor opd, string strKey)
          {
               
               // Each of the three suffixes is checked on its own, and a missing key leaves that
               // aspect unset. Values go through ToString, so any value type works, but a key
               // present with a null value throws.
               if(_attributesLangList.ContainsKey(strKey + "_displayname") )
               {
                    //设置类显示的多语言名称
                    opd.SetDisplayName(_attributesLangList[strKey + "_displayname"].ToString());
               }

               if(_attributesLangList.ContainsKey(strKey + "_category"))
               {
                    //设置类别
                    opd.SetCategory(_attributesLangList[strKey + "_category"].ToString());
               }
               
               if( _attributesLangList.ContainsKey(strKey + "_description"))
               {
                    //设置描述多语言
                    opd.SetDescription(_attributesLangList[strKey + "_description"].ToString());
               }
          }

         #endregion

     }

}
