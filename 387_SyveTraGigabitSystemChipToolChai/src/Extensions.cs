/*
 * Extension helpers for WinForms controls, the command collection, value arrays, XML nodes, RGBV
 * item lists and reflected properties; each method stands alone and none of them shares state with
 * another.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;
using RalsaTia.Common;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.ChipToolChainML
{
    //扩展方法 定义在静态类中
    public static class Extensions
    {

        /// <summary>
        /// Climbs the Parent chain to the topmost ancestor and returns it only when that root is a
        /// Form; a null control, or a control whose root is not a Form (for example one not yet
        /// placed on a form), gives null.
        /// </summary>
        public static Form GetParentForm(this Control control)
        {
            if (control == null) { return null; }
            Control parent = control;
            while (parent.Parent != null)
            {
                parent = parent.Parent;
            }
            if (parent is Form)
            {
                return parent as Form;
            }
            else return null;
        }

        public static void AddCommand(this ICommandsCollection collection, string cmdName, CustomEventHandler eventHandler)
        {
            collection.Commands.Add(new UICommand(cmdName, eventHandler));
        }

        /// <summary>
        /// Builds an array holding count copies of element, e.g. 5.Repeat(3) gives {5, 5, 5}; a
        /// count of zero or less never enters the loop and gives an empty array.
        /// </summary>
        public static T[] Repeat<T>(this T element, int count) where T : struct
        {
            List<T> result = new List<T>();
            for (int i = 0; i < count; i++)
            {
                result.Add(element);
            }
            return result.ToArray();
        }

        public static XmlNode AddNode(this XmlNode node, string name)
        {
            XmlNode newNode = null;
            // An XmlDocument has no OwnerDocument, so the root case must create the element from
            // the document itself; any other node uses its owner document, and either way the new
            // element is appended as the last child.
            XmlDocument doc = node as XmlDocument;
            if (doc != null) //如果node是根节点
            {
                newNode = doc.CreateElement(name);
            }
            else //普通节点
            {
                newNode = node.OwnerDocument.CreateElement(name);
            }
            node.AppendChild(newNode);
            return newNode;
        }

        public static XmlNode AddNode(this XmlNode node, string name, string innerText)
        {
            XmlNode newNode = AddNode(node, name);
            newNode.InnerText = innerText;
            return newNode;
        }

        /// <summary>
        /// Convert IEnumerable to List
        /// </summary>
        /// <param name="items">source collection</param>
        /// <returns>result</returns>
        public static List<ushort[]> ToArrayList(this IEnumerable<HexRGBVItem> items)
        {
            // Splits the items into four arrays in the fixed order r, g, b, vr, each in the
            // source's enumeration order; the source is enumerated once per array.
            List<ushort[]> result = new List<ushort[]>()
            {
                {items.Select(x =>x.r).ToArray()},
                {items.Select(x =>x.g).ToArray()},
                {items.Select(x =>x.b).ToArray()},
                {items.Select(x =>x.vr).ToArray()}
            };
            return result;
        }

        /// <summary>
        /// Get Whether Is property with value
        /// </summary>
        /// <param name="propertyInfo">属性信息</param>
        /// <returns>是/否true/false</returns>
        /// <history>2016-04-28 首次实现</history>
        public static Boolean IsSimpleProperty(this PropertyInfo propertyInfo)
        {
            // True only for a readable and writable property whose type is not a class, interface
            // or array (so string properties are excluded), and which has no XmlIgnore attribute
            // declared directly on it.
            if (propertyInfo == null) return false;
            return propertyInfo.CanRead && propertyInfo.CanWrite
                && !propertyInfo.PropertyType.IsInterface
                && !propertyInfo.PropertyType.IsClass
                && !propertyInfo.PropertyType.IsArray
                && !propertyInfo.IsDefined(typeof(XmlIgnoreAttribute), false);
        }
    }

}
