using System;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.DataClass
{
    /// <summary>
    /// 自动亮度调节时间段配置信息（AutoBrightInfoFile整体序列化保存）
    /// </summary>
    [Serializable]
    [XmlRoot("AutoBrightConfigInfo")]
    public class AutoBrightInfo
    {
    }
}
