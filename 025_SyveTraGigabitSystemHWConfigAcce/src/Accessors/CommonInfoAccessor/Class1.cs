/*
 * Holds the shared data and base plumbing for accessors that load, save and clear common info on a
 * device port. DVI1600Info is a JSON record for one screen's crop rectangle and output rectangle,
 * and HWSoftwareSpaceRes gives the results of software-space operations. SoftWareSpaceBaseAccessor
 * keeps a server proxy, a module id and a port name. It turns package request begin and complete
 * events into two virtual hooks, looks up a port's module id in the proxy's equipment table, and
 * raises the load, save and clear callbacks asynchronously.
 */
using System;
using SyveTra.GigabitSystem.Common;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.Message.Client;
using Newtonsoft.Json;
namespace SyveTra.GigabitSystem.HWConfigAccessor.Accessors.CommonInfoAccessor
{
    /// <summary>
    /// Newtonsoft.Json reads and writes these properties under the short keys si and x1 to y4, so a
    /// key "x3" fills X3. The class keeps no relation between the corners, so any ordering is left
    /// to whoever fills it.
    /// </summary>
    [Serializable]
    public class DVI1600Info
    {

        /// <summary>
        /// 屏序号
        /// </summary>
        [JsonProperty(PropertyName = "si")]
        public int ScreenIndex { get; set; }
        /// <summary>
        ///截取区域左上角X坐标
        /// </summary>
        [JsonProperty(PropertyName = "x1")]
        public int X1 { get; set; }
        /// <summary>
        ///截取区域左上角Y坐标
        /// </summary>
        [JsonProperty(PropertyName = "y1")]
        public int Y1 { get; set; }
        /// <summary>
        ///截取区域右下角X坐标
        /// </summary>
        [JsonProperty(PropertyName = "x2")]
        public int X2 { get; set; }
        /// <summary>
        ///截取区域右下角Y坐标
        /// </summary>
        [JsonProperty(PropertyName = "y2")]
        public int Y2 { get; set; }
        /// <summary>
        ///输出位置左上角X坐标
        /// </summary>
        [JsonProperty(PropertyName = "x3")]
        public int X3 { get; set; }
        /// <summary>
        ///输出位置左上角Y坐标
        /// </summary>
        [JsonProperty(PropertyName = "y3")]
        public int Y3 { get; set; }
        /// <summary>
        ///输出位置右下角X坐标
        /// </summary>
        [JsonProperty(PropertyName = "x4")]
        public int X4 { get; set; }
        /// <summary>
        ///输出位置右下角Y坐标
        /// </summary>
        [JsonProperty(PropertyName = "y4")]
        public int Y4 { get; set; }
    }
    public delegate void CompeleteCallBack(object sender, CompeleteCallBackArgs args); //扇区管理器获取结果通知委托
    /// <summary>
    /// The load, save and clear callbacks share one signature. The base accessor below starts them
    /// with BeginInvoke, so they run on a thread-pool thread rather than on the caller's thread.
    /// </summary>
    public delegate void LoadCommonInfoCompeleteCallBack(object sender, CommonInfoCompeleteArgs args);
    public delegate void SaveCommonInfoCompeleteCallBack(object sender, CommonInfoCompeleteArgs args);
    public delegate void ClearCommonInfoCompleteCallBack(object sender, CommonInfoCompeleteArgs args);
    public delegate void CompletedReadPortsSoftwareSpaceInfoDele(object sender, CompletedReadPortsSoftwareSpaceEventArgs args);

    /// <summary>
    /// 获取系统所有基础硬件信息
    /// </summary>
    public delegate void CompleteReadAllComHWBaseInfoCallback(CompleteReadAllComHWBaseInfoParams allBaseInfo, object userToken);

    /// <summary>
    /// 软件空间操作结果
    /// </summary>
    public enum HWSoftwareSpaceRes
    {
        OK = 0,
        NotSupportDevice = 1,
        NoServerObject = 2,
        FileError = 3,
        DataError = 4,
        Busy = 5,
        Unknown = 255,
        // Names the monitor screen reader (405) uses: success, and the two results it still counts as a read screen
        // (parameters not renewed, info not in the database); nothing in the tree returns them, so they are numbered apart (0x3E00 block).
        Success = OK,
        ParamterNotRenew = 0x3E00,
        NotExistedInfo = 0x3E01,
    }

    /// <summary>
    /// BeginRequestDealing and CompleteRequestDealing match the package request event signatures
    /// and only forward to the virtual RequestBegin and RequestComplete, whose base bodies do
    /// nothing. Request handling therefore lives in overrides, keyed by the request's Tag.
    /// </summary>
    public class SoftWareSpaceBaseAccessor
    {
        /// <summary>
        /// Must be set before GetPortModulelID runs, because that method reads EquipmentTable from
        /// this field without a null check.
        /// </summary>
        protected ILCTServerBaseProxy _serverProxy = null;
        public ILCTServerBaseProxy LCTServerProxy
        {
            get { return _serverProxy; }
            set { _serverProxy = value; }
        }
        /// <summary>
        /// Starts at 1, and the constructor without a module id leaves it at that value.
        /// </summary>
        protected int _modelId = 1;
        public int ModelId
        {
            get { return _modelId; }
            set { _modelId = value; }
        }
        protected string _selectedPortName = string.Empty;
        public string SelectedPortName
        {
            get { return _selectedPortName; }
            set { _selectedPortName = value; }
        }
        /// <summary>
        /// These are null until assigned, and each On...Complete method skips raising when its
        /// field is null.
        /// </summary>
        protected LoadCommonInfoCompeleteCallBack _loadCompleteCallBack = null;
        protected SaveCommonInfoCompeleteCallBack _saveCompeleteCallBack = null;
        protected ClearCommonInfoCompleteCallBack _clearCompleteCallBack = null;


        public SoftWareSpaceBaseAccessor(ILCTServerBaseProxy serverProxy, int modelId, string selectedPortName)
        {
            _serverProxy = serverProxy;
            _modelId = modelId;
            _selectedPortName = selectedPortName;
        }
        public SoftWareSpaceBaseAccessor(ILCTServerBaseProxy serverProxy,string selectedPortName)
        {
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
        }
        protected void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
            // Reads e.Request.Tag directly, so an event whose Request is null throws here. The
            // completion path checks for null instead.
            RequestBegin(e.Request.Tag, e.Request);
        }
        protected virtual void RequestBegin(string strTag, PackageBase request)
        {

        }
        protected void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            PackageBase tmpRequest = e.Request;
            // Completions without a request are dropped, so RequestComplete always receives a
            // non-null request.
            if (tmpRequest != null)
            {
                string tag = tmpRequest.Tag;

                // AckCode is cast straight to AckResults with no range check, so a code outside
                // the enum reaches the hook as an undefined enum value.
                this.RequestComplete(tmpRequest.PackResult, tmpRequest.CommResult, (AckResults)tmpRequest.AckCode, tag, tmpRequest);

            }
        }
        protected virtual void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {

        }
        #region 获取端口模块ID PortModuleID
        /// <summary>
        /// Returns -1 when the equipment table is null, when it lacks the port name, or when the
        /// entry's EquipTypeCount is 0; otherwise it returns the entry's ModuleID. For example, an
        /// entry with EquipTypeCount 2 and ModuleID 7 yields 7.
        /// </summary>
        protected int GetPortModulelID(ILCTServerBaseProxy serverProxy,string selectedPortName)
        {
            int moudleID = -1;
            if (_serverProxy.EquipmentTable != null && _serverProxy.EquipmentTable.ContainsKey(selectedPortName))
            {
                EquipmentInfo equip = _serverProxy.EquipmentTable[selectedPortName];
                if (equip.EquipTypeCount > 0)
                {
                    moudleID = equip.ModuleID;
                }
            }
            return moudleID;
        }
        #endregion
        #region 方法、事件
        protected virtual void OnLoadComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if (_loadCompleteCallBack != null)
            {
                _loadCompleteCallBack.BeginInvoke(sender, args, callBack, @object);
            }
        }
        protected virtual void OnSaveComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if (_saveCompeleteCallBack != null)
            {
                _saveCompeleteCallBack.BeginInvoke(sender, args, callBack, @object);
            }
        }
        protected virtual void OnClearComplete(object sender, CommonInfoCompeleteArgs args, AsyncCallback callBack, object @object)
        {
            if (_clearCompleteCallBack != null)
            {
                _clearCompleteCallBack.BeginInvoke(sender, args, callBack, @object);
            }
        }
        #endregion

        #region 输出调试信息
        protected void OutputDebugInfo(string msg)
        {
        }
        #endregion
    }
}
