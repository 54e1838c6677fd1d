/*
 * Declares completion callback signatures for loading, saving and clearing common info, for
 * reading port software space info and for general actions, plus a serializable record of a screen
 * index and four X/Y pairs that Newtonsoft.Json writes under short keys.
 */
using System;
using Nova.Message;
using SyveTra.LCTServerProxy;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.DataClass;
using Newtonsoft.Json;
namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    // 获取所有通讯硬件基本信息完成委托
    public delegate void CompleteReadAllComHWBaseInfoCallback(CompleteReadAllComHWBaseInfoParams allBaseInfo, object userToken);

    #region 通用信息读取代理

    /// <summary>
    /// The load, save and clear delegates share one parameter list, so one handler method can be
    /// bound to any of them.
    /// </summary>
    public delegate void LoadCommonInfoCompeleteCallBack(object sender, CommonInfoCompeleteArgs args);

    #endregion 通用信息读取代理

    #region 通用信息保存代理

    public delegate void SaveCommonInfoCompeleteCallBack(object sender, CommonInfoCompeleteArgs args);

    #endregion 通用信息保存代理

    #region 通用信息清除代理

    public delegate void ClearCommonInfoCompleteCallBack(object sender, CommonInfoCompeleteArgs args);

    #endregion 通用信息清除代理

    // 读取端口扫描卡软件地址空间信息完成委托
    public delegate void CompletedReadPortsSoftwareSpaceInfoDele(object sender, CompletedReadPortsSoftwareSpaceEventArgs args);

    // 动作完成后回调
    public delegate void CompeleteCallBack(object sender, CompeleteCallBackArgs args);

    /// <summary>
    /// Marked for runtime serialization as well as carrying JSON attributes.
    /// </summary>
    [Serializable]
    public class DVI1600Info
    {
        /// <summary>
        /// The JSON key, not the property name, is what goes on the wire, so renaming the property
        /// keeps stored data readable while changing this key does not.
        /// </summary>
        [JsonProperty(PropertyName = "si")]
        public Int32 ScreenIndex { get; set; }
        [JsonProperty(PropertyName = "x1")]
        public Int32 X1 { get; set; }
        [JsonProperty(PropertyName = "y1")]
        public Int32 Y1 { get; set; }
        [JsonProperty(PropertyName = "x2")]
        public Int32 X2 { get; set; }
        [JsonProperty(PropertyName = "y2")]
        public Int32 Y2 { get; set; }
        [JsonProperty(PropertyName = "x3")]
        public Int32 X3 { get; set; }
        [JsonProperty(PropertyName = "y3")]
        public Int32 Y3 { get; set; }
        [JsonProperty(PropertyName = "x4")]
        public Int32 X4 { get; set; }
        [JsonProperty(PropertyName = "y4")]
        public Int32 Y4 { get; set; }
    }
}
