/*
 * Packages the outcome of a DVI sender refresh for event handlers: a success flag plus per-key
 * dictionaries of retry bytes, work states, refresh rates, reported and real redundancy states,
 * versions, input sources, bridge firmware versions and port link states. The full constructor
 * builds its own dictionaries from the ones passed in. List-valued inputs are copied into new
 * lists with null or empty entries skipped, and redundancy maps are rebuilt from fresh
 * SenderRedundantStateInfo objects. Input sources, firmware versions and port links are added by
 * reference into public dictionaries created at declaration. The short constructor passes only the
 * flag and retry data, leaving the rest null or empty.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using Nova.Xml.Serialization;
#endregion 引用声明

namespace SyveTra.GigabitSystem.Monitor
{
    /// <summary>
    /// DVI发送卡数据刷新完成后激发的事件所携带的参数类
    /// </summary>
    public class CompleteRefreshSenderDviEventArgs : EventArgs
    {
        #region Variables
        /// <summary>
        /// Holds only the keys whose byte list was non-empty. The lists themselves are the caller's
        /// instances, not copies.
        /// </summary>
        private SerializableDictionary<string, List<byte>> _retrySenderInfos;
        private SerializableDictionary<string, List<WorkStatusType>> _statusDic;
        /// <summary>
        /// Outer key is a string and inner key an int index. Each inner value is a new object built
        /// in the constructor, so later changes to the caller's objects do not reach it.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> _redundantStateType;
        /// <summary>
        /// Built exactly like the reported redundancy map but from a separate argument, so handlers
        /// can compare the two.
        /// </summary>
        private SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> _redundantStateTypeReal;
        private SerializableDictionary<string, List<VersionItem>> _senderVisioninfos;
        private SerializableDictionary<string, List<ValueInfo>> _refreshRateDic;
        private bool _isRefreshSuccess;
        #endregion

        #region PropertyDefine
        /// <summary>
        /// 需要再次刷新的发送卡数据
        /// </summary>
        public SerializableDictionary<string, List<byte>> RetrySenderInfos { get { return _retrySenderInfos; } }

        /// <summary>
        /// 发送卡工作状态字典
        /// </summary>
        public SerializableDictionary<string, List<WorkStatusType>> StatusDic { get { return _statusDic; } }        

        /// <summary>
        /// 发送卡版本字典
        /// </summary>
        public SerializableDictionary<string, List<VersionItem>> SenderVisionDic { get { return _senderVisioninfos; } }

        /// <summary>
        /// 发送卡冗余状态
        /// </summary>
        public SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> RedundantState { get { return _redundantStateType; } }

        /// <summary>
        /// 发送卡真实冗余状态信息
        /// </summary>
        public SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> RedundantStateReal { get { return _redundantStateTypeReal; } }

        /// <summary>
        /// 发送卡刷新码率字典
        /// </summary>
        public SerializableDictionary<string, List<ValueInfo>> RefreshRateDic { get { return _refreshRateDic; } }

        /// <summary>
        /// 信号源（key = SenderAddress）
        /// </summary>
        public SerializableDictionary<string, List<string>> InputSourceDic = new SerializableDictionary<string, List<string>>();

        /// <summary>
        /// 桥片固件版本（key = SenderAddress）
        /// </summary>
        public SerializableDictionary<string, List<int>> SenderPCBVersionDic = new SerializableDictionary<string, List<int>>();

        /// <summary>
        /// Filled by reference from the last constructor argument. It stays empty when that
        /// argument is null or empty, and it is never null.
        /// </summary>
        public SerializableDictionary<string, List<List<bool>>> SenderPortLinkDic = new SerializableDictionary<string, List<List<bool>>>();

        /// <summary>
        /// 刷新是否成功
        /// </summary>
        public bool IsRefreshSuccess { get { return _isRefreshSuccess; } }
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isRefreshSuccess">刷新是否成功，true-成功；false-失败</param>
        /// <param name="retrySenderInfos">需要再次刷新的发送卡数据</param>
        /// <param name="statusDic">状态字典</param>
        /// <param name="refreshRateDic">刷新字典</param>
        /// <param name="redundantStateType">冗余状态信息</param>
        /// <param name="redundantStateTypeReal">冗余状态信息</param>
        /// <param name="senderVisioninfos">版本字典</param>
        /// <param name="senderInputSources">信号源</param>
        /// <param name="_senderPCBVersionDic">桥片固件版本（key = SenderAddress）</param>
        public CompleteRefreshSenderDviEventArgs(bool isRefreshSuccess,
            SerializableDictionary<string, List<byte>> retrySenderInfos,
            SerializableDictionary<string, List<WorkStatusType>> statusDic,
            SerializableDictionary<string, List<ValueInfo>> refreshRateDic,
            SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> redundantStateType,
            SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>> redundantStateTypeReal,
            SerializableDictionary<string, List<VersionItem>> senderVisioninfos,
            SerializableDictionary<string, List<string>> senderInputSources,
            SerializableDictionary<string, List<int>> _senderPCBVersionDic,
            SerializableDictionary<string, List<List<bool>>> senderPortListDic)
        {
            // The flag is stored as given and is independent of the dictionaries, so a failed
            // refresh may still carry data.
            _isRefreshSuccess = isRefreshSuccess;
            // A null argument leaves the property null rather than empty, so handlers must check
            // for null before enumerating.
            if (retrySenderInfos == null)
            {
                _retrySenderInfos = null;
            }
            else
            {
                _retrySenderInfos = new SerializableDictionary<string, List<byte>>();
                foreach (KeyValuePair<string, List<byte>> item in retrySenderInfos)
                {
                    // Null or empty lists are dropped, e.g. {"A":[1,2], "B":[]} yields only "A".
                    if (item.Value != null && item.Value.Count > 0)
                    {
                        _retrySenderInfos.Add(item.Key, item.Value);
                    }
                }
            }

            #region 工作状态
            if (statusDic == null)
            {
                _statusDic = null;
            }
            else
            {
                _statusDic = new SerializableDictionary<string, List<WorkStatusType>>();
                List<WorkStatusType> workStatusTypeList = null;
                foreach (string key in statusDic.Keys)
                {
                    // Count is never negative, so this skips exactly the null and empty lists, the
                    // same filter as for retry data.
                    if (statusDic[key] == null || statusDic[key].Count <= 0)
                        continue;

                    // A new list is made per key so later edits to the caller's list do not show
                    // here. The elements themselves are the same ones the caller holds.
                    workStatusTypeList = new List<WorkStatusType>();
                    for (int iSender = 0; iSender < statusDic[key].Count; iSender++)
                    {
                        workStatusTypeList.Add(statusDic[key][iSender]);
                    }
                    _statusDic.Add(key, workStatusTypeList);
                }
            }
            #endregion

            #region 刷新率
            // Same null handling as work status: a null argument gives a null property.
            if (refreshRateDic == null)
            {
                _refreshRateDic = null;
            }
            else
            {
                _refreshRateDic = new SerializableDictionary<string, List<ValueInfo>>();
                List<ValueInfo> valueInfoList = null;
                foreach (string key in refreshRateDic.Keys)
                {
                    if (refreshRateDic[key] == null || refreshRateDic[key].Count <= 0)
                        continue;

                    // Copies element by element into a fresh list, like the work status section.
                    valueInfoList = new List<ValueInfo>();
                    for (int iSender = 0; iSender < refreshRateDic[key].Count; iSender++)
                    {
                        valueInfoList.Add(refreshRateDic[key][iSender]);
                    }
                    _refreshRateDic.Add(key, valueInfoList);
                }
            }
            #endregion

            #region 冗余状态
            // A null argument leaves RedundantState null.
            if (redundantStateType == null)
            {
                _redundantStateType = null;
            }
            else
            {
                _redundantStateType = new SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>>();
                SerializableDictionary<int, SenderRedundantStateInfo> item = null;
                SenderRedundantStateInfo info = null;
                foreach (string key in redundantStateType.Keys)
                {
                    // Only a null inner dictionary is skipped. An empty one is kept as an empty
                    // entry, unlike the list sections where empty lists are dropped.
                    if (redundantStateType[key] == null)
                        continue;

                    item = new SerializableDictionary<int, SenderRedundantStateInfo>();
                    foreach (int index in redundantStateType[key].Keys)
                    {
                        // Only SenderIndex, CommPort and the channel map are carried over to the
                        // new object. The Add call below needs the SenderRedundantStateInfo
                        // constructor to have created RedundantStateTypeList.
                        info = new SenderRedundantStateInfo();
                        // A null inner value would throw a NullReferenceException here, since only
                        // the inner dictionary itself is null-checked.
                        info.SenderIndex = redundantStateType[key][index].SenderIndex;
                        info.CommPort = redundantStateType[key][index].CommPort;
                        foreach (int channelIndex in redundantStateType[key][index].RedundantStateTypeList.Keys)
                        {
                            // Channel keys come from an existing dictionary and so are unique,
                            // which keeps Add from throwing on duplicates.
                            info.RedundantStateTypeList.Add(channelIndex, redundantStateType[key][index].RedundantStateTypeList[channelIndex]);
                        }
                        item.Add(index, info);
                    }
                    _redundantStateType.Add(key, item);
                }
            }
            #endregion

            #region 真实冗余状态
            // A null argument leaves RedundantStateReal null, independently of RedundantState.
            if (redundantStateTypeReal == null)
            {
                _redundantStateTypeReal = null;
            }
            else
            {
                _redundantStateTypeReal = new SerializableDictionary<string, SerializableDictionary<int, SenderRedundantStateInfo>>();
                SerializableDictionary<int, SenderRedundantStateInfo> item = null;
                SenderRedundantStateInfo info = null;
                foreach (string key in redundantStateTypeReal.Keys)
                {
                    // As with the reported state, a null inner dictionary is skipped and an empty
                    // one is kept.
                    if (redundantStateTypeReal[key] == null)
                        continue;

                    item = new SerializableDictionary<int, SenderRedundantStateInfo>();
                    foreach (int index in redundantStateTypeReal[key].Keys)
                    {
                        // Each info object is rebuilt from the same three members as in the
                        // reported-state section.
                        info = new SenderRedundantStateInfo();
                        info.SenderIndex = redundantStateTypeReal[key][index].SenderIndex;
                        info.CommPort = redundantStateTypeReal[key][index].CommPort;
                        foreach (int channelIndex in redundantStateTypeReal[key][index].RedundantStateTypeList.Keys)
                        {
                            info.RedundantStateTypeList.Add(channelIndex, redundantStateTypeReal[key][index].RedundantStateTypeList[channelIndex]);
                        }
                        item.Add(index, info);
                    }
                    _redundantStateTypeReal.Add(key, item);
                }
            }
            #endregion

            #region 版本信息
            // A null argument leaves SenderVisionDic null.
            if (senderVisioninfos == null)
            {
                _senderVisioninfos = null;
            }
            else
            {
                _senderVisioninfos = new SerializableDictionary<string, List<VersionItem>>();
                List<VersionItem> versionItemList = null;
                foreach (string key in senderVisioninfos.Keys)
                {
                    // Keys with null or empty version lists are left out of SenderVisionDic.
                    if (senderVisioninfos[key] == null || senderVisioninfos[key].Count <= 0)
                        continue;

                    // A fresh list per key, with the same version items as the source.
                    versionItemList = new List<VersionItem>();
                    for(int iIndex = 0;iIndex < senderVisioninfos[key].Count;iIndex++)
                    {
                        versionItemList.Add(senderVisioninfos[key][iIndex]);
                    }
                    _senderVisioninfos.Add(key, versionItemList);
                }
            }
            #endregion

            #region 信号源组装
            // Unlike the sections above, a null or empty argument leaves InputSourceDic empty
            // rather than null, because it is created at declaration.
            if (senderInputSources != null && senderInputSources.Count > 0)
            {
                senderInputSources.ToList().ForEach((item) =>
                {
                    // Each value list is added as is, so it may be null or empty and is shared
                    // with the caller. The target starts empty for every instance, and source keys
                    // are unique, so Add cannot hit a duplicate.
                    InputSourceDic.Add(item.Key, item.Value);
                });
            }
            #endregion

            #region 桥片固件版本
            // The argument with the leading underscore is the incoming dictionary, and
            // SenderPCBVersionDic is the target. Null or empty input leaves the target empty.
            if (_senderPCBVersionDic != null && _senderPCBVersionDic.Count > 0)
            {
                _senderPCBVersionDic.ToList().ForEach((item) =>
                {
                    // Lists are added by reference without any null or empty filter.
                    SenderPCBVersionDic.Add(item.Key, item.Value);
                });
            }
            #endregion

            #region 端口连接
            // Port link lists are nested lists of bools and are added as given. Null or empty
            // input leaves SenderPortLinkDic empty.
            if (senderPortListDic != null && senderPortListDic.Count > 0)
            {
                senderPortListDic.ToList().ForEach((item) =>
                {
                    // The nested lists are shared with the caller, so changes the caller makes to
                    // them later also show up here.
                    SenderPortLinkDic.Add(item.Key, item.Value);
                });
            }
            #endregion
        }

        /// <summary>
        /// 刷新失败时：只带结果与重读的发送卡
        /// </summary>
        public CompleteRefreshSenderDviEventArgs(bool isRefreshSuccess, SerializableDictionary<string, List<byte>> retrySenderInfos = null)
            : this(isRefreshSuccess, retrySenderInfos, null, null, null, null, null, null, null, null)
        {
        }
    }
}
