namespace SyveTra.GigabitSystem.Common.Chip
{
    using System;
    using System.Xml;

    /// <summary>
    /// 芯片类型兼容：参数文件中的芯片类型可能以芯片名称（如Chip_MBI5153）、芯片编号或
    /// ChipCode子元素保存，这里从文件中读出该节点并换算为当前的芯片类型。
    /// </summary>
    public static class ChipTypeCompatible
    {
        /// <summary>
        /// 读取文件中第一个名为nodeName的节点的芯片类型。文件或节点不存在、内容不是已知芯片时返回false。
        /// </summary>
        public static bool GetChipType(string fileName, string nodeName, out ChipType chipType)
        {
            chipType = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                XmlNodeList nodes = doc.GetElementsByTagName(nodeName);
                if (nodes.Count == 0)
                {
                    return false;
                }
                XmlNode node = nodes[0];
                XmlNode codeNode = node.SelectSingleNode("ChipCode");
                string text = (codeNode != null ? codeNode.InnerText : node.InnerText).Trim();
                if (text.Length == 0)
                {
                    return false;
                }

                ChipType chip = ChipTypeHelper.ParseWithNameStr(text);
                if (!ChipTypeHelper.IsDefined(chip.ChipCode) || chip == ChipType.Unknown)
                {
                    return false;
                }
                chipType = chip;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
