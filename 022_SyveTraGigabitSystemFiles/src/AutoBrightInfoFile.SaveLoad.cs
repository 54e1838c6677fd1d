/*
 * Converts an AutoBrightInfo object to and from the XML document held in the base class's Doc.
 * Saving serializes the object to an XML string and parses it. It then rebuilds the text with
 * every element on its own line, indented by nesting depth, and replaces Doc only if that text
 * parses again. Loading deserializes from Doc's OuterXml and returns false, with a new empty
 * object, when Doc is null. The static constructor sets ROOT_NAME and FIRST_NAME once for the
 * type.
 */
using SyveTra.GigabitSystem.DataClass;
using Nova.Xml;
using System.Text;
using System.Xml;
using System;
using System.Runtime.CompilerServices;

namespace SyveTra.GigabitSystem.Files
{
    public partial class AutoBrightInfoFile : XmlFile
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static AutoBrightInfoFile()
        {
            // Set once per type, before any instance is created.
            ROOT_NAME = "AutoBrightConfigInfo";
            FIRST_NAME = "AutoBrightAdjustInfo";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SaveAutoBrightInfo(AutoBrightInfo info)
        {
            bool result = false;
            // A null string here means serialization threw, so Doc is left unchanged and false is
            // returned.
            string tempXml = SerializeTimeInfo(info);

            if (tempXml != null)
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(tempXml);
                // Clean returns null when the indented text fails to parse, which also keeps the
                // old Doc.
                XmlDocument newdoc = Clean(doc);

                if (newdoc == null)
                {
                    return false;
                }
                else
                {
                    result = true;
                    base.Doc = newdoc;
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool LoadAutoBrightInfo(out AutoBrightInfo info)
        {
            // Assigned up front so the out parameter holds an empty object when Doc is null.
            info = new AutoBrightInfo();
            bool result = false;
            if (base.Doc != null)
            {
                result = true;
                // The return value reports only that Doc existed; the deserialized result is not
                // checked.
                DeSerializeTimeInfo(base.Doc.OuterXml, out info);
            }
            return result;
        }

        # region SL 自动系数序列化接口方法

        /// <summary>
        /// 将 数据 序列化为 xml
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string SerializeTimeInfo(AutoBrightInfo info)
        {
            string result = null;
            try
            {
                result = DataClass.XmlOperation<AutoBrightInfo>.Serializer(info);
            }
            catch (Exception)
            {
                // Any serializer exception is turned into null, which SaveAutoBrightInfo treats as
                // failure.
                result = null;
            }
            return result;
        }

        /// <summary>
        /// 将读取的xml 转换为结构体
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="info"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DeSerializeTimeInfo(string xml, out AutoBrightInfo info)
        {
            info = DataClass.XmlOperation<AutoBrightInfo>.DeSerializer(xml);
        }

        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        XmlDocument Clean(XmlDocument doc)
        {
            XmlDocument result = null;

            try
            {
                result = new XmlDocument();
                string xml = doc.OuterXml;
                // Two spaces per nesting level.
                xml = DoIndentation(xml, 2);

                result.LoadXml(xml);
            }
            catch (Exception e)
            {
                result = null;
            }

            return result;
        }

        /// <summary>
        /// 把已有的xml文件通过加缩进的方式，使其看起来更容易看出层级结构关系
        /// </summary>
        /// <param name="sorXml"></param>
        /// <param name="indentationLength"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        string DoIndentation(string sorXml, int indentationLength)
        {
            StringBuilder strBuild = new StringBuilder();
            int startPos = 0;
            int endPos = 0;
            int indentationCount = 0;

            //先忽略最开始的 <?xml version="1.0" encoding="UTF-16"?>
            startPos = sorXml.IndexOf('<', 1);

            // Searching from index 1 skips a '<' at position 0, so a leading XML declaration is
            // left out of the output.
            while (startPos != -1)
            {
                endPos = sorXml.IndexOf('>', startPos);

                // 节点带有文本内容时，把文本和结束标签一起取出
                if ((endPos + 1 < sorXml.Length) && (sorXml[endPos + 1] != '<'))
                {
                    // A character other than '<' after '>' means text follows, so the piece runs
                    // to the next tag's '>'; "<A>1</A>" becomes one piece.
                    endPos = sorXml.IndexOf('>', sorXml.IndexOf('<', endPos + 1));
                }

                string rest = sorXml.Substring(startPos, endPos - startPos + 1);

                //以 </ 结尾的，并且下一个存在 </ 结尾的
                if ((rest.StartsWith("</")) && (endPos + 3 <= sorXml.Length) && (sorXml.Substring(endPos + 1, 2) == "</"))
                {
                    // Example: after "<R><B>" the depth is 2, so "</B>" followed by "</R>" drops
                    // the depth to 1 and is written with 2 spaces.
                    indentationCount--;
                    if (indentationCount < 0)
                    {
                        indentationCount = 0;
                    }
                    strBuild.Append("".PadRight(indentationCount * indentationLength));
                    strBuild.AppendLine(rest);
                }
                //以 <xxxxx"</xxxxx"> 这种方式形成的， 或者 以<xxxxx/>形成的
                else if ((sorXml.Substring(endPos - 1, 2) == "/>") || rest.Contains("</"))
                {
                    // Self-closing tags, pieces holding text and a closing tag, and closing tags
                    // not followed by "</" are written at the current depth without changing it.
                    strBuild.Append("".PadRight(indentationCount * indentationLength));
                    strBuild.AppendLine(rest);
                }
                //没有子项 的节点
                else
                {
                    strBuild.Append("".PadRight(indentationCount * indentationLength));
                    strBuild.AppendLine(rest);
                    // An opening tag whose next piece is a child raises the depth for the pieces
                    // that follow.
                    indentationCount++;
                }
                // endPos points at '>', so this finds the next tag; -1 ends the loop.
                startPos = sorXml.IndexOf('<', endPos);
            }

            return strBuild.ToString();
        }
    }
}
